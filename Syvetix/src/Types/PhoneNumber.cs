/*
 * Parses and formats North American style phone numbers as a three-digit area code, a three-digit
 * exchange, a four-digit line number and an optional extension. The public constructors throw
 * FormatException on input the nested parser rejects. The TryParse overloads return false instead,
 * and build instances through the private constructor from parts already parsed. One parser path
 * splits a single string on an extension marker, the other takes number and extension separately,
 * and both end in the same regular expressions. Instances are immutable, and equality compares all
 * four parts.
 */
using System;
using System.Text.RegularExpressions;
using Syvetix.Conditions;
using Syvetix.Extensions;

namespace Syvetix.Types {
    public class PhoneNumber {
        /// <summary>
        /// Takes the number and an optional extension in one string, such as "555-123-4567 ext.
        /// 89", which TryParseNumberWithPossibleExtension splits on the marker.
        /// </summary>
        public PhoneNumber(string numberWithPossibleExtension) {
            Condition.Requires(numberWithPossibleExtension, "numberWithPossibleExtension").IsNotNullOrWhiteSpace();

            string areaCode, firstThree, lastFour, ext;
            if(!PhoneNumberParser.TryParseNumberWithPossibleExtension(numberWithPossibleExtension, out areaCode, out firstThree, out lastFour, out ext)) {
                ThrowFormatException("numberWithPossibleExtension");
            }

            AreaCode = areaCode;
            FirstThree = firstThree;
            LastFour = lastFour;
            Extension = ext;
            Condition.Ensures(AreaCode, "AreaCode").IsNotNullOrWhiteSpace();
            Condition.Ensures(FirstThree, "FirstThree").IsNotNullOrWhiteSpace();
            Condition.Ensures(LastFour, "LastFour").IsNotNullOrWhiteSpace();
            // Extension stays null when no extension was given, so it is only checked for being
            // whitespace.
            Condition.Ensures(Extension, "Extension").IsNotWhiteSpace();
        }

        /// <summary>
        /// Takes the extension separately: a null or blank extension leaves Extension null, and any
        /// other must be digits, * or #.
        /// </summary>
        public PhoneNumber(string number, string extension) {
            Condition.Requires(number, "number").IsNotNullOrWhiteSpace();

            string areaCode, firstThree, lastFour;
            if(!PhoneNumberParser.TryParseNumber(number, out areaCode, out firstThree, out lastFour)) {
                ThrowFormatException("number");
            }

            AreaCode = areaCode;
            FirstThree = firstThree;
            LastFour = lastFour;

            if(!extension.IsNullOrWhitespace()) {
                string ext;
                if(!PhoneNumberParser.TryParseExtension(extension, out ext)) {
                    ThrowFormatException("extension");
                }
                Extension = ext;
            }

            Condition.Ensures(AreaCode, "AreaCode").IsNotNullOrWhiteSpace();
            Condition.Ensures(FirstThree, "FirstThree").IsNotNullOrWhiteSpace();
            Condition.Ensures(LastFour, "LastFour").IsNotNullOrWhiteSpace();
            Condition.Ensures(Extension, "Extension").IsNotWhiteSpace();
        }

        /// <summary>
        /// Used by TryParse with parts the parser has already produced, so it only rechecks the
        /// postconditions.
        /// </summary>
        private PhoneNumber(string areaCode, string firstThree, string lastFour, string extension) {
            AreaCode = areaCode;
            FirstThree = firstThree;
            LastFour = lastFour;
            Extension = extension;
            Condition.Ensures(AreaCode, "AreaCode").IsNotNullOrWhiteSpace();
            Condition.Ensures(FirstThree, "FirstThree").IsNotNullOrWhiteSpace();
            Condition.Ensures(LastFour, "LastFour").IsNotNullOrWhiteSpace();
            Condition.Ensures(Extension, "Extension").IsNotWhiteSpace();
        }

        private PhoneNumber() {
        }

        public string AreaCode { get; }
        public string FirstThree { get; }
        public string LastFour { get; }
        public string Extension { get; }

        /// <summary>
        /// Returns false instead of throwing when the input is blank or does not parse.
        /// </summary>
        public static bool TryParse(string numberWithPossibleExtension, out PhoneNumber phoneNumber) {
            if(numberWithPossibleExtension.IsNullOrWhitespace()) {
                phoneNumber = null;
                return false;
            }

            string areaCode, firstThree, lastFour, ext;
            if(!PhoneNumberParser.TryParseNumberWithPossibleExtension(numberWithPossibleExtension, out areaCode, out firstThree, out lastFour, out ext)) {
                phoneNumber = null;
                return false;
            }
            // Only this overload also rejects an area code or exchange of 000; the constructors
            // and the two-argument TryParse accept them.
            if(firstThree.Equals("000") || areaCode.Equals("000")) {
                phoneNumber = null;
                return false;
            }
            phoneNumber = new PhoneNumber(areaCode, firstThree, lastFour, ext);
            return true;
        }

        public static bool TryParse(string number, string extension, out PhoneNumber phoneNumber) {
            if(number.IsNullOrWhitespace()) {
                phoneNumber = null;
                return false;
            }

            string areaCode, firstThree, lastFour, ext;
            // A blank extension still succeeds here, leaving ext null.
            if(!PhoneNumberParser.TryParseNumberAndExtension(number, extension, out areaCode, out firstThree, out lastFour, out ext)) {
                phoneNumber = null;
                return false;
            }
            phoneNumber = new PhoneNumber(areaCode, firstThree, lastFour, ext);
            return true;
        }

        private static void ThrowFormatException(string paramName) {
            throw new FormatException(string.Format("{0} is not in expected format.", paramName));
        }

        /// <summary>
        /// Compares all four parts, and null extensions count as equal; the parts hold only digits,
        /// * and #, so ignoring case changes nothing.
        /// </summary>
        public override bool Equals(object obj) {
            if(ReferenceEquals(this, obj))
                return true;
            var other = obj as PhoneNumber;
            return other != null
                   && string.Equals(AreaCode, other.AreaCode, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(FirstThree, other.FirstThree, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(LastFour, other.LastFour, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(Extension, other.Extension, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Combines the parts with the multipliers 17 and 23, and a missing extension adds 0.
        /// Parsed parts hold no letters, so the case-sensitive string hashes agree with the
        /// case-insensitive Equals.
        /// </summary>
        public override int GetHashCode() {
            int hash = 17;
            hash = hash * 23 + AreaCode.GetHashCode();
            hash = hash * 23 + FirstThree.GetHashCode();
            hash = hash * 23 + LastFour.GetHashCode();
            hash = hash * 23 + (Extension?.GetHashCode() ?? 0);
            return hash;
        }

        public override string ToString() {
            return ToString(true);
        }

        public string ToString(bool includeExtension) {
            // Example: 555, 123, 4567 and extension 89 give "(555) 123-4567 x 89"; with
            // includeExtension false or no extension, the " x" suffix is left off.
            return string.Format("({0}) {1}-{2}{3}", AreaCode, FirstThree, LastFour, includeExtension && Extension != null ? string.Format(" x {0}", Extension) : string.Empty);
        }

        private static class PhoneNumberParser {
            public static bool TryParseExtension(string extension, out string ext) {
                Condition.Requires(extension, "extension").IsNotNull();
                extension = extension.Trim();
                // After trimming, the whole extension must be one or more digits, * or #
                // characters.
                var extMatch = Regex.Match(extension, @"^[\d\*#]+$");
                if(extMatch.Success) {
                    ext = extMatch.Value;
                    return true;
                }
                ext = null;
                return false;
            }
            public static bool TryParseNumber(string number, out string areaCode, out string firstThree, out string lastFour) {
                Condition.Requires(number, "number").IsNotNull();
                number = number.Trim();
                // Accepts an optional 1 or +1 prefix with an optional space, dash or dot. Then
                // comes an area code written as "(555)" plus one whitespace character, or as three
                // digits with an optional separator, then three digits, an optional separator and
                // four digits. "+1 (555) 123-4567", "555.123.4567" and "5551234567" all give 555,
                // 123 and 4567, while "(555)123-4567" does not match.
                var numberMatch = Regex.Match(number, @"^(\+?1[\s\-\.]?)?(\((?<areaCode>\d{3})\)\s|(?<areaCode>\d{3})[\s\-\.]?)(?<firstThree>\d{3})[\s\-\.]?(?<lastFour>\d{4})$");
                if(numberMatch.Success) {
                    // Both alternatives name their capture areaCode, so the group holds the digits
                    // from whichever alternative matched.
                    areaCode = numberMatch.Groups["areaCode"].Value;
                    firstThree = numberMatch.Groups["firstThree"].Value;
                    lastFour = numberMatch.Groups["lastFour"].Value;
                    return true;
                }
                areaCode = null;
                firstThree = null;
                lastFour = null;
                return false;
            }
            public static bool TryParseNumberAndExtension(string number, string extension, out string areaCode, out string firstThree, out string lastFour, out string ext) {
                if(!TryParseNumber(number, out areaCode, out firstThree, out lastFour)) {
                    ext = null;
                    return false;
                }

                if(extension.IsNullOrWhitespace()) {
                    ext = null;
                    return true;
                }

                return TryParseExtension(extension, out ext);
            }
            public static bool TryParseNumberWithPossibleExtension(string numberWithPossibleExtension, out string areaCode, out string firstThree, out string lastFour, out string ext) {
                Condition.Requires(numberWithPossibleExtension, "numberWithPossibleExtension").IsNotNull();
                // Splits on "ext", "ext." or "x" in any case, so "555-123-4567 Ext. 89" gives
                // "555-123-4567 " and " 89", which the parsers trim; input with no marker stays
                // one piece.
                var nums = Regex.Split(numberWithPossibleExtension, @"ext\.?|x", RegexOptions.IgnoreCase);
                switch(nums.Length) {
                    case 1:
                        ext = null;
                        return TryParseNumber(nums[0], out areaCode, out firstThree, out lastFour);
                    case 2:
                        // A trailing marker, as in "5551234567x", leaves an empty second piece,
                        // which counts as no extension.
                        return TryParseNumberAndExtension(nums[0], nums[1], out areaCode, out firstThree, out lastFour, out ext);
                    // Two or more markers give three or more pieces, and the input is rejected.
                    default:
                        areaCode = null;
                        firstThree = null;
                        lastFour = null;
                        ext = null;
                        break;
                }
                return false;
            }
        }
    }
}
