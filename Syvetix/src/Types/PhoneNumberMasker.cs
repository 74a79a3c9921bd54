/*
 * Masks a phone number down to its last four digits and any extension, for example "***-***-4567 x
 * 89", hiding the area code and exchange.
 */
using Syvetix.Conditions;

namespace Syvetix.Types {
    public class PhoneNumberMasker : IPhoneNumberMasker {
        public string Mask(PhoneNumber phoneNumber) {
            phoneNumber.Requires("phoneNumber").IsNotNull();

            return string.Format("***-***-{0}{1}", phoneNumber.LastFour, phoneNumber.Extension != null ? string.Format(" x {0}", phoneNumber.Extension) : string.Empty);
        }
    }
}
