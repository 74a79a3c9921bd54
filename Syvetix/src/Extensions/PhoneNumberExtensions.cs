using Syvetix.Conditions;
using Syvetix.Types;

namespace Syvetix.Extensions
{
    public static class PhoneNumberExtensions
    {
        /// <summary>
        /// Converts a <see cref="PhoneNumber"/> to a compact format, not formatted, with no separators
        /// Format: AAAFFFLLLLxEEEE
        ///         Area Code in the form "XXX"
        ///         First Three in the form "XXX"
        ///         Last Four in the form "XXXX"
        ///         The "x" in between last four and extension is not displayed if there is no extension
        ///         Extension in the form "X" or "XXXXXXXX"
        /// </summary>
        public static string ToCompactFormat(this PhoneNumber phoneNumber) =>
            ToCompactFormat(phoneNumber, true);


        /// <summary>
        /// Converts a <see cref="PhoneNumber"/> to a compact format, not formatted, with no separators.
        /// Format: AAAFFFLLLLxEEEE
        ///         Area Code in the form "XXX"
        ///         First Three in the form "XXX"
        ///         Last Four in the form "XXXX"
        ///         The "x" in between last four and extension is not displayed if there is no extension
        ///         Extension in the form "X" or "XXXXXXXX"
        /// </summary>
        public static string ToCompactFormat(this PhoneNumber phoneNumber, bool includeExtension)
        {
            Condition.Requires(phoneNumber, "phoneNumber").IsNotNull();

            // The parts are joined with no padding or checking, so the output is only as regular
            // as the stored parts. Example: 555, 123, 4567 with extension 89 gives
            // "5551234567x89".
            return $"{phoneNumber.AreaCode}{phoneNumber.FirstThree}{phoneNumber.LastFour}" +
                   $"{(includeExtension && phoneNumber.Extension != null ? $"x{phoneNumber.Extension}" : string.Empty)}";
        }


        /// <summary>
        /// Converts a <see cref="PhoneNumber"/> to the E.164 format for phone numbers.
        /// </summary>
        /// <remarks>
        /// This number prepended with +1
        /// </remarks>
        public static string ToE164Format(this PhoneNumber phoneNumber)
        {
            Condition.Requires(phoneNumber, "phoneNumber").IsNotNull();

            // The +1 country code is always prefixed and any extension is dropped. Example: 555,
            // 123, 4567 gives "+15551234567".
            return $"+1{phoneNumber.AreaCode}{phoneNumber.FirstThree}{phoneNumber.LastFour}";
        }
    }
}
