/*
 * Turns a MailAddress into a masked string.
 */
using System.Net.Mail;

namespace Syvetix.Types {
    public interface IEmailAddressMasker {
        string Mask(MailAddress emailAddress);
    }
}
