/*
 * Holds the data exchanged with the address-verification service. AddressVerificationWorkRecord
 * describes each address sent out, and AddressVerificationWorkRecordResult holds each line parsed
 * back. ValidationResults scores a result: several verdict bits are ORed together during parsing,
 * then reduced to at most one flag.
 */
using System;

namespace Syvetix.PayrollInspector.Utilities
{
    /// <summary>
    /// One employee address to send for verification. Only some fields are written to the upload
    /// file.
    /// </summary>
    public struct AddressVerificationWorkRecord
    {
        /// <summary>
        /// Written as the first column of each upload line.
        /// </summary>
        public int AddressVerificationBatchID { get; set; }
        public string EmployeeID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        /// <summary>
        /// PostProcessResult counts the digits in this value. When there are 5 or fewer and the
        /// user declines ZIP+4, the returned zip is cut back to 5 digits.
        /// </summary>
        public string Zip { get; set; }
        public string County { get; set; }
        public string CountryFIPSCode { get; set; }
        public int EmployeeDexID { get; set; }
        public int AddressDexID { get; set; }
        public string AddressNativeID { get; set; }
        public int ThisAddressChecksum { get; set; }

        public bool BlankAddressLineOne
        {
            get
            {
                // Whitespace-only lines count as not blank.
                return string.IsNullOrEmpty(Address1);
            }
        }

    }
    /// <summary>
    /// One parsed result line. AddressVerificationRecordID is never filled by the parser.
    /// </summary>
    public struct AddressVerificationWorkRecordResult
    {
        public string EmployeeID { get; set; }
        public string AddressVerificationRecordID { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string CountyCode { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// The parser stores either a single flag or None here, never a combination, because the
        /// value has already passed through GetHighestPriority.
        /// </summary>
        public ValidationResults ValidationResult { get; set; }
        /// <summary>
        /// Set only by PostProcessResult, when it turns a verdict into AddressIsCorrect because the
        /// ZIP+4 was declined.
        /// </summary>
        public bool PlusFourOnly { get; set; }
        /// <summary>
        /// Filled by bool.Parse from column 12 of the result line. A value bool.Parse rejects
        /// throws out of the parser and stops the whole result list.
        /// </summary>
        public bool Changed { get; set; }

    }
    /// <summary>
    /// Bit flags, so GetWarnings can OR several verdicts together before GetHighestPriority reduces
    /// them to one.
    /// </summary>
    [Flags]
    public enum ValidationResults
    {
        /// <summary>
        /// GetHighestPriority returns None when none of its ranked flags is set.
        /// </summary>
        None = 0,
        /// <summary>
        /// The bit order does not set priority; the order of checks in GetHighestPriority does.
        /// </summary>
        AddressIsCorrect = 1 << 0,
        InvalidAddress = 1 << 1,
        InternalErrorWhileValidating = 1 << 2,
        MoveUpdateFound = 1 << 3,
        MajorAddressSuggestion = 1 << 4,
        MinorAddressSuggestion = 1 << 5,
        UncertainAddressSuggestion = 1 << 6,
        ForeignAddress = 1 << 7,
        UnableToInspect = 1 << 8,
        Alias = 1 << 9,
        ZipExtentionSuggestion = 1 << 10,
        Combination = 1 << 11,
        BlankAddressLineOne = 1 << 12,
        ValidButNoSuggestions = 1 << 13,
        /// <summary>
        /// These members reuse existing bit values, so they add names, not flags. Which of the
        /// shared names ToString prints is not fixed by these declarations.
        /// </summary>
        OK = AddressIsCorrect,
        Valid = AddressIsCorrect,
        Identical = AddressIsCorrect,
        Bad = InvalidAddress,
        Invalid = InvalidAddress,
        Foreign = ForeignAddress,
        MajorCorrection = MajorAddressSuggestion,
        MajorAddressCorrection = MajorAddressSuggestion,
        MinorCorrection = MinorAddressSuggestion,
        MinorAddressCorrection = MinorAddressSuggestion,
        MovedCorrection = MoveUpdateFound,
        MovedUpdate = MoveUpdateFound,
        Uncertain = UncertainAddressSuggestion,
        SuggestionNotSure = UncertainAddressSuggestion,
        UNINSPECTABLE = UnableToInspect,
        NotInspected = UnableToInspect,
        Error = InternalErrorWhileValidating

    }


}
