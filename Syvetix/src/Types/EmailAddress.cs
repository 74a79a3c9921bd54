using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Mail;
using Syvetix.Extensions;

namespace Syvetix.Types
{
    /// <summary>
    /// Wraps a MailAddress instance. Used instead of regular MailAddresses to restrict validation semantics.
    /// The Value can be converted to a MailAddress via ToMailAddress.
    /// </summary>
    public class EmailAddress : IEquatable<EmailAddress>
    {
        private static readonly Char[] MULTI_ADDRESS_DELIMITERS = new[] { ';', ',' };
        private static readonly IEnumerable<EmailAddress> EMPTY_ADDRESSES = Enumerable.Empty<EmailAddress>();
        private static readonly IEnumerable<String> EMPTY_STRINGS = Enumerable.Empty<String>();

        /// <summary>
        /// This validator is shared by all instances and is the only format check applied before an
        /// EmailAddress is created.
        /// </summary>
        private static readonly Func<String, Boolean> INCOMPLETE_VALIDATOR =
        // ReSharper disable once SpecifyStringComparison
        // ReSharper disable once PossibleNullReferenceException
        // ReSharper disable once ReturnValueOfPureMethodIsNotUsed
            new EmailAddressAttribute().IsValid;

        /// <summary>
        /// This will return false if there are formatting errors such as double @ signs, etc.
        /// </summary>
        public static Boolean IsValid(String emailAddress)
        {
            // The explicit null check is needed because EmailAddressAttribute treats null as
            // valid.
            return emailAddress != null && INCOMPLETE_VALIDATOR(emailAddress);
        }

        /// <summary>
        /// This will return no value if there are formatting errors such as double @ signs, etc.
        /// </summary>
        public static Optional<EmailAddress> TryParse(String emailAddress)
        {
            // Only TryParse trims. The public constructor validates the string exactly as given.
            var trimmed = emailAddress?.Trim();

            // The null branch converts implicitly to an Optional with no value.
            return IsValid(trimmed) ? new EmailAddress(trimmed, true) : null;
        }

        /// <summary>
        /// This will return false if there are formatting errors such as double @ signs, etc.
        /// </summary>
        public static Boolean TryParse(String emailAddress, out EmailAddress result)
        {
            var trimmed = emailAddress?.Trim();

            var isValid = IsValid(trimmed);
            result = isValid ? new EmailAddress(trimmed, true) : null;

            return isValid;
        }

        public static IEnumerable<EmailAddress> TryParseMany(String emailAddresses, out IEnumerable<String> invalidAddresses)
        {
            if (emailAddresses == null)
            {
                invalidAddresses = EMPTY_STRINGS;
                return EMPTY_ADDRESSES;
            }

            // The list is materialized so that each entry is parsed once, even though both results
            // below enumerate it.
            var all =
                emailAddresses
                    .Split(MULTI_ADDRESS_DELIMITERS, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Trim())
                    .Where(x => x != String.Empty)
                    .Select(x => new
                    {
                        Original = x,
                        Parsed = TryParse(x)
                    })
                    .ToList();

            invalidAddresses = all.Where(x => x.Parsed.HasNoValue).Select(x => x.Original);
            return all.Select(x => x.Parsed).OnlyValues();
        }

        private readonly String _address;

        public EmailAddress(String address)
            : this(address, false)
        { }

        /// <summary>
        /// Callers that pass true must already have run the same validator on the exact string
        /// being stored.
        /// </summary>
        private EmailAddress(String address, Boolean alreadyValidated)
        {
            // ReSharper disable once UseNullPropagation
            if (!alreadyValidated)
            {
                if (address == null)
                {
                    throw new ArgumentNullException(nameof(address));
                }

                if (!INCOMPLETE_VALIDATOR(address))
                {
                    throw new FormatException("Email address is not in a valid form.");
                }
            }

            _address = address;
        }

        public String Value => _address;

        public MailAddress ToMailAddress(String displayName = null)
        {
            // ReSharper disable once UseNameofExpression
            try
            {
                // MailAddress parses independently, so input accepted by the validator can still
                // fail here.
                return new MailAddress(_address, displayName);
            }
            catch (FormatException e)
            {
                throw new FormatException(
                    "There is a validation difference between EmailAddressAttribute.IsValid and MailMessage's internal validation. These need to be resolved somehow.",
                    e);
            }
        }

        public override Boolean Equals(Object obj)
        {
            return Equals(obj as EmailAddress);
        }

        public Boolean Equals(EmailAddress other)
        {
            // ReSharper disable once SuspiciousTypeConversion.Global
            if ((object)other == null || GetType() != other?.GetType())
            {
                return false;
            }

            return _address == other._address;
        }


        public override Int32 GetHashCode()
        {
            return _address.GetHashCode();
        }

        public static Boolean operator ==(EmailAddress address1, EmailAddress address2)
        {
            // Two null references are equal, and a null never equals an instance.
            return (object)address1 == null ? (object)address2 == null : address1.Equals(address2);
        }

        public static Boolean operator !=(EmailAddress address1, EmailAddress address2)
        {
            return !(address1 == address2);
        }
    }
}
