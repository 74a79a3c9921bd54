using System.Net.Mail;
using Syvetix.Conditions;

namespace Syvetix.Types {
    public class EmailAddressMasker : IEmailAddressMasker {
        public string Mask(MailAddress emailAddress) {
            emailAddress.Requires("emailAddress").IsNotNull();
            var user = emailAddress.User;
            // The result keeps only the first and last characters of the local part; a
            // one-character user shows that character twice.
            return string.Format("{0}****{1}@{2}", user[0], user[user.Length - 1], emailAddress.Host);
        }
    }
}
