using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using Syvetix.Conditions;
using Syvetix.Types;

namespace Syvetix.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Truncates the string to the given max length if it is longer than the given max length.
        /// Returns null if the string is null, and empty if the string is empty.
        /// </summary>
        public static string Truncate(this string value, int maxLength)
        {
            Condition.Requires(maxLength, "maxLength").IsGreaterOrEqual(0);

            if (string.IsNullOrEmpty(value))
                return value;

            return value.Substring(0, Math.Min(value.Length, maxLength));
        }


        /// <summary>
        /// Inserts a space before an uppercase letter that follows a non-space, non-uppercase
        /// character, so "CamelCase" becomes "Camel Case". With preserveAcronyms, a capital run
        /// keeps together and breaks before its last capital when a lowercase letter follows, so
        /// "XMLFile" becomes "XML File". Null stays null, and whitespace-only input becomes empty.
        /// </summary>
        public static string Phrasify(this string text, bool preserveAcronyms = false)
        {
            // CamelCase to Camel Case

            if (string.IsNullOrWhiteSpace(text))
                return text == null ? null : string.Empty;

            var newText = new StringBuilder();
            newText.Append(text[0]);

            for (var i = 1; i < text.Length; i++)
            {
                if (char.IsUpper(text[i]))
                    if ((text[i - 1] != ' ' && !char.IsUpper(text[i - 1])) ||
                        (preserveAcronyms && char.IsUpper(text[i - 1]) &&
                         i < text.Length - 1 && !char.IsUpper(text[i + 1])))
                        newText.Append(' ');

                newText.Append(text[i]);
            }

            return newText.ToString();
        }



        public static string CommaJoin(this IEnumerable<string> collection)
        {
            Condition.Requires(collection, "collection").IsNotNull();

            string result;
            // Null and empty entries are dropped before counting, so they never add stray commas.
            var list = collection.Where(x => x != null && x.Length > 0).ToList();

            // Uses a serial comma: ["a","b","c"] gives "a, b, and c", ["a","b"] gives "a and b",
            // and nothing gives "".
            if (list.Count > 2)
                result = string.Join(", ", list.Take(list.Count - 1)) + ", and " + list.LastOrDefault();
            else
                if (list.Count == 2)
                result = list.FirstOrDefault() + " and " + list.LastOrDefault();
            else
                result = list.FirstOrDefault() ?? string.Empty;

            return result;
        }


        /// <summary>
        /// A null s returns false; a null search is passed on to IndexOf.
        /// </summary>
        public static bool ContainsIgnoreCase(this string s, string search) => s != null && s.IndexOf(search, StringComparison.OrdinalIgnoreCase) > -1;


        public static bool EqualsIgnoreCase(this string s, string compareTo) => string.Equals(s, compareTo, StringComparison.OrdinalIgnoreCase);


        /// <summary>
        /// Returns true if the string is null or composed only of spaces.
        /// </summary>
        public static bool IsNullOrWhitespace(this string value) => value == null || value.All(c => char.IsWhiteSpace(c));


        /// <summary>
        /// Returns true if the string is not null and composed only of spaces.
        /// </summary>
        public static bool IsWhiteSpace(this string value) => value == null ? false : value.All(c => char.IsWhiteSpace(c));


        /// <summary>
        /// Computes the SHA-256 hash for the string and converts it to base64.
        /// </summary>
        public static string Sha256(this string str)
        {
            Condition.Requires(str, "str").IsNotNull();

            using (var provider = new SHA256CryptoServiceProvider())
            {
                // Hashes the UTF-8 bytes, unlike Md5, which uses UTF-16.
                var bytes = System.Text.Encoding.UTF8.GetBytes(str);
                return Convert.ToBase64String(provider.ComputeHash(bytes));
            }
        }


        /// <summary>
        /// Computes the MD5 hash for the string and converts it to hexidecimal.
        /// </summary>
        public static string Md5(this string str)
        {
            Condition.Requires(str, "str").IsNotNull();

            // Hashes the UTF-16LE bytes of the string, not UTF-8, so digests differ from tools
            // that hash UTF-8 text. The output is 32 uppercase hex digits.
            var encoder = Encoding.Unicode.GetEncoder();

            var unicodeText = new byte[str.Length * 2];
            encoder.GetBytes(str.ToCharArray(), 0, str.Length, unicodeText, 0, true);

            byte[] result;

            using (var md5 = new MD5CryptoServiceProvider())
                result = md5.ComputeHash(unicodeText);


            // Create a new Stringbuilder to collect the bytes and create a string.
            var sb = new StringBuilder();

            // Loop through each byte of the hashed data and format each one as a hexadecimal string.
            for (var i = 0; i < result.Length; i++)
                sb.Append(result[i].ToString("X2"));

            // Return the hexadecimal string.
            return sb.ToString();
        }


        public static TEnum ParseEnum<TEnum>(this string value, bool ignoreCase = false) where TEnum : struct =>
            (TEnum)Enum.Parse(typeof(TEnum), value, ignoreCase);


        /// <summary>
        /// Returns true if the string is likely some form of "true", false otherwise
        /// </summary>
        /// <remarks>
        /// Adjusted for null handling.
        /// </remarks>
        public static bool IsTrueValue(this string str)
        {
            if (str == null)
                return false;

            // Check the normal string, and then a trimmed and null-trimmed string
            if (bool.TryParse(str, out bool value) && value == true || str == "1" || string.Compare(str, "yes", true) == 0)
                return true;

            str = BoolTryParse_TrimWhiteSpaceAndNull(str);
            return str == "1" || string.Compare(str, "yes", true) == 0;
        }


        /// <summary>
        /// Returns true if the string is likely some form of "false", false otherwise
        /// </summary>
        /// <remarks>
        /// Adjusted for null handling.
        /// </remarks>
        public static bool IsFalseValue(this string str)
        {
            if (str == null)
                return false;

            // Check the normal string, and then a trimmed and null-trimmed string
            if (bool.TryParse(str, out bool value) && value == false || str == "0" || string.Compare(str, "no", true) == 0)
                return true;

            str = BoolTryParse_TrimWhiteSpaceAndNull(str);
            return str == "0" || string.Compare(str, "no", true) == 0;
        }


        /// <summary>
        /// Strips whitespace and '\0' from both ends; input made only of such characters becomes
        /// "".
        /// </summary>
        private static string BoolTryParse_TrimWhiteSpaceAndNull(string value)
        {
            var start = 0;
            var end = value.Length - 1;
            var nullChar = char.MinValue;

            while (start < value.Length && (char.IsWhiteSpace(value[start]) || value[start] == nullChar))
                start++;

            while (end >= start && (char.IsWhiteSpace(value[end]) || value[end] == nullChar))
                end--;

            return value.Substring(start, end - start + 1);
        }


        /// <summary>
        /// Finds the common prefix of a collection of strings.
        /// </summary>
        /// <remarks>
        /// Some snippet code from https://stackoverflow.com/a/2406936
        /// </remarks>
        public static string FindCommonPrefix(this IEnumerable<string> collection)
        {
            if (!collection.Any())
                return string.Empty;

            // Compares the strings column by column and stops at the first mismatch. Transpose
            // ends at the shortest string, so the prefix can be no longer than it. Example:
            // "flower", "flow" and "flight" give "fl".
            return new string(collection
                              .Transpose()
                              .TakeWhile(s => s.All(d => d == s.First()))
                              .Select(s => s.First())
                              .ToArray());
        }


        /// <summary>
        /// Finds the common suffix of a collection of strings.
        /// </summary>
        /// <remarks>
        /// Some snippet code from https://stackoverflow.com/a/2406936
        /// </remarks>
        public static string FindCommonSuffix(this IEnumerable<string> collection)
        {
            if (!collection.Any())
                return string.Empty;

            // Reverses each string, takes the common prefix, and reverses that back. Example:
            // "testing" and "running" give "ing".
            return collection.Select(s => s.Reverse().JoinString()).FindCommonPrefix().Reverse().JoinString();
        }


        // Save some resources, so we don't have to re-allocate for every call on every thread
        private static readonly EmailAddressAttribute EMAIL_ADDRESS_ATTRIBUTE = new EmailAddressAttribute();


        public static bool IsValidEmailAddress(this string str) => EmailAddress.IsValid(str);


        /// <summary>
        /// Returns a MailAddress object from an email address string, or null if the string isn't a valid email address.
        /// </summary>
        public static MailAddress ToMailAddressOrNull(this string str) => str.ToMailAddressOrNull(null, null);


        /// <summary>
        /// Returns a MailAddress object from an email address string, or null if the string isn't a valid email address.
        /// </summary>
        public static MailAddress ToMailAddressOrNull(this string str, string displayName) => str.ToMailAddressOrNull(displayName, null);


        /// <summary>
        /// Returns a MailAddress object from an email address string, or null if the string isn't a valid email address.
        /// </summary>
        public static MailAddress ToMailAddressOrNull(this string str, string displayName, Encoding displayNameEncoding)
        {
            // A displayName is passed to MailAddress only after the address passes validation.
            return !str.IsValidEmailAddress() ? null : new MailAddress(str, displayName, displayNameEncoding);
        }


        public static bool IsValidPhoneNumber(this string str) => PhoneNumber.TryParse(str, out PhoneNumber _);


        public static PhoneNumber ToPhoneNumberOrNull(this string str) => PhoneNumber.TryParse(str, out PhoneNumber number) ? number : null;


        public static PhoneNumber ToPhoneNumberOrNull(this string number, string extension) =>
            PhoneNumber.TryParse(number, extension, out PhoneNumber phoneNumber) ? phoneNumber : null;


        /// <syntax><![CDATA[public static string Between(this string s, string begin, string end)]]></syntax>
        /// <returns> Any text found between first begin and end delimiters. </returns>
        /// <example>
        ///     s := "Here's some text within this string."
        ///     s = s.Between("some text ", " string.");
        ///     // Output string will be "within this"
        /// </example>
        public static string Between(this string s, string begin, string end)
        {
            // Returns null when either delimiter is missing. The end is searched only after the
            // begin delimiter, so "a[x]b[y]" with "[" and "]" gives "x".
            if (s == null || begin == null || end == null)
                return null;

            var fromStart = s.IndexOf(begin);
            var fromEnd = fromStart < 0 ? -1 : s.IndexOf(end, fromStart + begin.Length);

            // With a non-empty begin delimiter, fromEnd always follows fromStart, so this check
            // only matters when begin is empty.
            if (fromStart < 0 || fromEnd <= 0 || fromStart >= fromEnd)
                return null;

            return s.Substring(fromStart + begin.Length, fromEnd - (fromStart + begin.Length));
        }


        /// <syntax><![CDATA[public static string BeforeFirst(this string s, string delimiter)]]></syntax>
        /// <returns> All text within this string before the first indexed delimiter. </returns>
        /// <example>
        ///     s := "Here's some text. And some more."
        ///     s = s.BeforeFirst(".");
        ///     // Output string will be "Here's some text"
        /// </example>
        public static string BeforeFirst(this string s, string delimiter)
        {
            if (s == null || delimiter == null)
                return null;

            var fromStart = s.IndexOf(delimiter);

            if (fromStart == -1)
                return null;

            return s.Substring(0, fromStart);
        }


        /// <syntax><![CDATA[public static string BeforeLast(this string s, string delimiter)]]></syntax>
        /// <returns> All text within this string before the last indexed delimiter. </returns>
        /// <example>
        ///     s := "Here's some text. And some more."
        ///     s = s.BeforeLast(".");
        ///     // Output string will be "Here's some text. And some more"
        /// </example>
        public static string BeforeLast(this string s, string delimiter)
        {
            if (s == null || delimiter == null)
                return null;

            var fromEnd = s.LastIndexOf(delimiter);

            if (fromEnd == -1)
                return null;

            return s.Substring(0, fromEnd);
        }


        /// <syntax><![CDATA[public static string AfterFirst(this string s, string delimiter)]]></syntax>
        /// <returns> All text after the first indexed delimiter in this string. </returns>
        /// <example>
        ///     s := "Here's some text. And some more."
        ///     s = s.AfterFirst(".");
        ///     // Output string will be " And some more."
        /// </example>
        public static string AfterFirst(this string s, string delimiter)
        {
            if (s == null || delimiter == null)
                return null;

            var fromStart = s.IndexOf(delimiter);
            var delimiterLength = delimiter.Length;

            if (fromStart == -1)
                return null;

            // A delimiter at the very end gives "", not null; null means the delimiter was not
            // found.
            return s.Substring(fromStart + delimiterLength);
        }


        /// <syntax><![CDATA[public static string AfterLast(this string s, string delimiter)]]></syntax>
        /// <returns> All text after the last indexed delimiter in this string. </returns>
        /// <example>
        ///     s := "Here's some text. And some more."
        ///     s = s.AfterLast("some");
        ///     // Output string will be " more."
        /// </example>
        public static string AfterLast(this string s, string delimiter)
        {
            if (s == null || delimiter == null)
                return null;

            var fromEnd = s.LastIndexOf(delimiter);

            if (fromEnd == -1)
                return null;

            return s.Substring(fromEnd + delimiter.Length);
        }


        /// <summary>
        /// Shortens a string by removing characters from the middle, replacing them with the given delimiter string.
        /// </summary>
        /// <param name="s">String to shorten.</param>
        /// <param name="maxLength">Maximum length of resulting string. Must be at least one more than delimiter.length.</param>
        /// <param name="delimiter">Delimiter to replace extra characters from middle of string.</param>
        /// <example>
        ///     s := "Here's some text that needs to be shortened.".Shorten(5);
        ///     // Output string will be "H...."
        /// </example>
        public static string Shorten(this string s, int maxLength, string delimiter = "...")
        {
            // maxLength is a target, not a hard cap: both kept ends are forced to at least one
            // character, so with the default "...", a maxLength of 3 or less still returns up to 5
            // characters, such as "H...." for "Hello world".
            Condition.Requires(delimiter, "delimiter").IsNotNullOrEmpty();
            Condition.Requires(maxLength, "maxLength").IsGreaterOrEqual(0);

            if (s == null)
                return null;

            // Keeps the leftover space around the delimiter, with any odd character going to the
            // end. Example: maxLength 10 with "..." keeps 3 leading and 4 trailing characters, so
            // "abcdefghijklmno" becomes "abc...lmno".
            int midSplitStart = (maxLength - delimiter.Length) / 2, midSplitEnd = maxLength - midSplitStart - delimiter.Length;

            if (midSplitStart < 1)
                midSplitStart = 1;

            if (midSplitEnd < 1)
                midSplitEnd = 1;

            var minimumWordLength = midSplitStart + midSplitEnd + delimiter.Length;

            // Strings that already fit are returned unchanged.
            if (s.Length <= minimumWordLength)
                return s;

            return s.Substring(0, midSplitStart) + delimiter + s.Substring(s.Length - midSplitEnd, midSplitEnd);
        }
    }
}
