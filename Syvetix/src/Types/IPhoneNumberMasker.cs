/*
 * Turns a PhoneNumber into a masked string.
 */
namespace Syvetix.Types {
    public interface IPhoneNumberMasker {
        string Mask(PhoneNumber phoneNumber);
    }
}
