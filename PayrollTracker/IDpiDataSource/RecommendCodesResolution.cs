/*
 * Data carriers for tax code repair: a resolution row pairing an employee's existing and desired
 * tax codes with conflict, error, checksum and W-4 details; the W-4 fields themselves; and a GS
 * tax code paired with its "their" code, whose ToString builds a one-line description.
 */
using System;
using Syvetix.PayrollInspector;

namespace IDpiDataSource
{
    /// <summary>
    /// Contains the information to resolve an error in a list of "Recommend Codes" changes
    /// </summary>
    public class RecommendCodesResolution
    {
        public long BatchOrdinal { get; set; }
        public string EmployeeID { get; set; }  
        public string InspectedBy { get; set; }
        public string RepairOperation { get; set; }
        public string trackerID { get; set; }
        public string ConflictType { get; set; }
        public string TaxType { get; set; }
        public string TaxSubType { get; set; }
        public string ExistingGSTaxCodeID { get; set; }
        public string ExistingFriendlyDescription { get; set; }
        public string ExistingTheirTaxCodeID { get; set; }
        public string ExistingJurisdictionType { get; set; }
        public string DesiredGSTaxCodeID { get; set; }
        public string DesiredTheirTaxCodeID { get; set; }
        public string DesiredJurisdictionType { get; set; }
        public string RepairError { get; set; }
        public long Checksum { get; set; }
        public DateTimeOffset LastChangedDateOffset { get; set; }
        /// <summary>
        /// Null unless a caller assigns it, since nothing here creates one.
        /// </summary>
        public RecommendCodesW4 W4Information { get; set; }  
    }

    /// <summary>
    /// Exemption flags, counts, filing status and extra withholding from a W-4, attached through
    /// W4Information.
    /// </summary>
    public class RecommendCodesW4
    {
        public bool ExemptionForBlind { get; set; }
        public bool ExemptionForBlindSpouse { get; set; }
        public bool ExemptionForOver65 { get; set; }
        public bool ExemptionForSelf { get; set; }
        public bool ExemptionForSpecialAllowance { get; set; }
        public bool ExemptionForSpouse { get; set; }
        public bool ExemptionForSpouseOver65 { get; set; }
        public int NumberOfExemptions { get; set; }
        public int NumberOfDependents { get; set; }
        public int AdditionalAllowances { get; set; }
        public string FilingStatusCode { get; set; }
        public decimal AdditionalWithholding { get; set; }
    }

    public class GSTaxCodeAndType
    {
        public string TaxSubType { get; set; }
        public string GSTaxCode { get; set; }
        public string GSDescription { get; set; }
        public string JurisdictionType { get; set; }
        public string TaxType { get; set; }
        public string TheirTaxCode { get; set; }
        public string TheirDescription { get; set; }

        /// <summary>
        /// Example: TheirTaxCode "T1", GSTaxCode "G1", JurisdictionType "State" and TaxType
        /// "Income" give "T1 (GS G1): a State Income code."; null parts become empty text in the
        /// concatenation.
        /// </summary>
        public override string ToString()
        {
            return TheirTaxCode + " (GS " + GSTaxCode + "): a " + JurisdictionType + " " + TaxType + " code.";
        }
    }
}
