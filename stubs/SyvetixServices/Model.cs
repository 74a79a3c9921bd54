// Stand-in for the vendor's web services: the SOAP data types, mirroring the program's clients
// (element names and order must match theirs).
using System.Xml.Serialization;

namespace SyvetixServices;

public static class Ns
{
    public const string Gs = "http://www.syvetix.com/webservices/gsservice/";
    public const string Geo = "http://www.syvetix.com/webservices/geocodeservice/";
}

[XmlType(Namespace = Ns.Gs)]
public class WSDataRow
{
    public object[] names { get; set; }
    public object[] vals { get; set; }
}

[XmlType(Namespace = Ns.Gs)]
public class WSDPIRegistrationInfo
{
    public bool IsAuthorized { get; set; }
    public string PublicError { get; set; }
    public string PrivateError { get; set; }
    public int ParentCompanyID { get; set; }
    public int ChildCompanyID { get; set; }
    public string TheirCompanyID { get; set; }
    public string EIN { get; set; }
    public string RegistrationKey { get; set; }
    public string RegistrationLevel { get; set; }
    public DateTime RegistrationExpires { get; set; }
    public int NumLocalitiesAuthorized { get; set; }
    public int NumLocalitiesAlreadyUsed { get; set; }
    public int[] AuthorizedProducts { get; set; }
}

[XmlType(Namespace = Ns.Gs)]
public class BriefLocalCode4
{
    public string LocalTax { get; set; }
    public string FullFriendlyName { get; set; }
    public string PSDCode { get; set; }
}

[XmlType(Namespace = Ns.Gs)]
public class MegaVoyeurInformation
{
    public string Product { get; set; }
    public int ParentCompanyID { get; set; }
    public string ReportedCompanyID { get; set; }
    public DateTime ActionTime { get; set; }
    public int NumberOfEntities { get; set; }
    public string[] ExtraInformation { get; set; }
    public int CPUMhz { get; set; }
    public string DotNetVersion { get; set; }
    public string OperatingSystem { get; set; }
    public string ProductVersion { get; set; }
    public int TotalRAM { get; set; }
}

[XmlType(Namespace = Ns.Gs)]
public enum SSAVerificationResults
{
    Valid, Pending, Unknown, MisMatch, MismatchedDOB, MismatchedSex, MismatchedDOBAndSex, Invalid, NoRecord,
    SSNNotFound, NoMatch, Somethingwrongwithinputs, ReceivedForWork,
}

[XmlType(Namespace = Ns.Gs)]
public class WSBriefTypicaEmployee
{
    public string EmployeeID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string SSN { get; set; }
    public DateTime BirthDate { get; set; }
    public SSAVerificationResults errCode { get; set; }
    public string errorString { get; set; }
}

[XmlType(Namespace = Ns.Gs)]
public class NewSSNVSubmitDTO
{
    public int BatchID { get; set; }
}

[XmlType(Namespace = Ns.Gs)]
public class NewSSNVCheckBatchDTO
{
    public bool IsProcessed { get; set; }
    public SSNRecordResultDto[] ProcessedRecords { get; set; }
}

[XmlType(Namespace = Ns.Gs)]
public class SSNRecordResultDto
{
    public string EmployeeID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public DateTime BirthDate { get; set; }
    [XmlElement(IsNullable = true)] public int? VerificationResult { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class GeocodeWorkRecord
{
    [XmlElement(IsNullable = true)] public int? ForeignKey1 { get; set; }
    [XmlElement(IsNullable = true)] public int? ForeignKey2 { get; set; }
    public int GeocodeBatchID { get; set; }
    public string GeocodeStatus { get; set; }
    public string HomeAddressOne { get; set; }
    public string HomeCity { get; set; }
    public string HomeState { get; set; }
    public string HomeZip { get; set; }
    public string HomeZipExtension { get; set; }
    public string WorkAddressOne { get; set; }
    public string WorkCity { get; set; }
    public string WorkState { get; set; }
    public string WorkZip { get; set; }
    public string WorkZipExtension { get; set; }
    public string WorkLocationWithPresetExplicitJurisdictions { get; set; }
    public bool IsMarried { get; set; }
    public bool EligibleForStateReciprocity { get; set; }
    public string PayrollFrequency { get; set; }
    public string GeocodeErrorInformation { get; set; }
    public string PublicErrorMessage { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class GeocodeStatus
{
    public string Status { get; set; }
    public string Error { get; set; }
    public int NumberOfYourRecordsLeft { get; set; }
    public int NumberOfBatchesAheadOfYouInLine { get; set; }
    public int TotalNumberOfRecordsToProcessUntilYourBatchIsFinished { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class GeocodeResultJurisdiction
{
    public string Segment { get; set; }
    public string JurisdictionType { get; set; }
    public string Jurisdiction { get; set; }
    public string JurisdictionName { get; set; }
    public string JurisdictionAbbreviation { get; set; }
    public bool IsCertain { get; set; }
    public string AgencySelfDescriptorName { get; set; }
    public string AgencySelfDescriptorValue { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
[XmlInclude(typeof(GeocodeResultTaxCodeWithUncertainPossibilities))]
public class GeocodeResultTaxCode
{
    public string GSTaxCode { get; set; }
    public string TaxType { get; set; }
    public string TaxSubType { get; set; }
    public string JurisdictionType { get; set; }
    public string Jurisdiction { get; set; }
    public string TaxNameReadable { get; set; }
    public bool IsSpecial { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class GeocodeResultTaxCodeWithUncertainPossibilities : GeocodeResultTaxCode
{
    public bool IsCertain { get; set; }
    public string Explanation { get; set; }
    public GeocodeResultTaxCode[] UncertainPossibilities { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class GeocodeRecordResult2
{
    [XmlElement(IsNullable = true)] public int? ForeignKey1 { get; set; }
    public string GeocodeStatus { get; set; }
    public string GeocodeErrorInformation { get; set; }
    public GeocodeResultJurisdiction[] Jurisdictions { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class GeocodeRecordResult3
{
    [XmlElement(IsNullable = true)] public int? ForeignKey1 { get; set; }
    [XmlElement(IsNullable = true)] public int? ForeignKey2 { get; set; }
    public string GeocodeErrorInformation { get; set; }
    public string PublicErrorMessage { get; set; }
    public GeocodeResultJurisdiction[] Jurisdictions { get; set; }
    public GeocodeResultTaxCodeWithUncertainPossibilities[] TaxCodesWithUncertainPossibilites { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class StateTaxCodeInfo
{
    public string GSTaxCode { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class TaxCodeAndTypeInfo
{
    public string GSTaxCode { get; set; }
    public string TaxType { get; set; }
    public string TaxSubType { get; set; }
    public string TaxNameReadable { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class JurisdictionsWithPSDCode
{
    public string Jurisdiction { get; set; }
    public string Name { get; set; }
    public string JurisdictionType { get; set; }
    public string ParentJurisdiction { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public enum RuleVisibility { Everyone, AtParksOnly, NoYPD }

[XmlType(Namespace = Ns.Geo)]
public class SickLeaveRuleWithEndDate
{
    public int RuleID { get; set; }
    public string RuleName { get; set; }
    public string RuleState { get; set; }
    public RuleVisibility RuleVisibility { get; set; }
    public bool BasedOnHomeAddress { get; set; }
    public bool BasedOnWorkAddress { get; set; }
    public bool BasedOnRuleCities { get; set; }
    public List<string> RuleCities { get; set; }
    public decimal AccrualBasedOnHoursWorked { get; set; }
    public decimal AccrualBasedOnDaysWorked { get; set; }
    public decimal AccrualFactor { get; set; }
    public decimal CalendarYearMaximum { get; set; }
    public decimal CarryOverMaximum { get; set; }
    public decimal EligibleAfterDaysWorked { get; set; }
    public decimal EligibleAfterHoursWorked { get; set; }
    public decimal EligibleAfterPreviousQuarterHoursWorkedPerWeek { get; set; }
    public int AccuralStartDateOffset { get; set; }
    public bool WholeHourIncrements { get; set; }
    public DateTime EffectiveDate { get; set; }
    [XmlElement(IsNullable = true)] public DateTime? EndEffectiveDate { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class LocalTaxJurisdictionForGeocoding
{
    public string LocationID { get; set; }
    public string LocationName { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string Zip { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class LocalTaxJurisdictionForGeocodingResult
{
    public string LocationID { get; set; }
    public string LocationName { get; set; }
    public GetExpectedLocalTaxingJurisdictionsResult[] Results { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class GetExpectedLocalTaxingJurisdictionsResult
{
    public string Name { get; set; }
    public string ParentJurisdiction { get; set; }
    public bool Optional { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class ReciprocityTableFriendly
{
    public string ResidentJurisdiction { get; set; }
    public string ResidentAbbreviation { get; set; }
    public string WorksiteJurisdiction { get; set; }
    public string WorksiteAbbreviation { get; set; }
    public string FormName { get; set; }
    public string FormUrl { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public class AddressVerificationBatchStatus
{
    public string Status { get; set; }
}

[XmlType(Namespace = Ns.Geo)]
public enum GeocodePriorityLevels { High, Trial }

[XmlType(Namespace = Ns.Geo)]
public enum GeocodeServiceLevels { Standard, Lite }
