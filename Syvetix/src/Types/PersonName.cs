/*
 * Holds a person's first, middle and last names as a value type and formats them for display. The
 * constructor trims each part and stores blank parts as empty strings; in strict mode, the
 * default, it requires a first and a last name. The Has checks test for blank text, so they also
 * work on a default struct whose parts are null.
 */
using System.Text;
using Syvetix.Conditions;
using Syvetix.Extensions;

namespace Syvetix.Types {
    public struct PersonName {
        public string First { get; set; }
        public string Middle { get; set; }
        public string Last { get; set; }

        public PersonName(string first, string middle, string last, bool strict = true) {
            bool firstAvailable = !first.IsNullOrWhitespace(), middleAvailable = !middle.IsNullOrWhitespace(), lastAvailable = !last.IsNullOrWhitespace();
            if(strict) { 
                Condition.Requires(firstAvailable, "first").IsTrue("First name is required when strict is true.");
                Condition.Requires(lastAvailable, "last").IsTrue("Last name is required when strict is true.");
            }
            First = firstAvailable ? first.Trim() : string.Empty;
            Middle = middleAvailable ? middle.Trim() : string.Empty;
            Last = lastAvailable ? last.Trim() : string.Empty;
        }

        public string FullName {
            get {
                // Spaces go only between parts that are present: Ann, empty and Lee give "Ann
                // Lee", and empty, Jo and Lee give "Jo Lee".
                bool hasFirst = HasFirstName, hasMiddle = HasMiddleName;
                return new StringBuilder(First)
                    .AppendIf(hasFirst && hasMiddle, " ")
                    .Append(Middle)
                    .AppendIf((hasFirst || hasMiddle) && HasLastName, " ")
                    .Append(Last)
                    .ToString();
            }
        }

        public string LastCommaFirst {
            get {
                // Lee and Ann give "Lee, Ann"; with only one of the two present, no comma is
                // added.
                return new StringBuilder(Last)
                    .AppendIf(HasLastName && HasFirstName, ", ")
                    .Append(First)
                    .ToString();
            }
        }

        public bool HasFirstName {
            get { return !string.IsNullOrWhiteSpace(First); }
        }

        public bool HasMiddleName {
            get { return !string.IsNullOrWhiteSpace(Middle); }
        }

        public bool HasLastName {
            get { return !string.IsNullOrWhiteSpace(Last); }
        }
    }
}
