namespace Syvetix.PayrollInspector
{
    public enum CalculationSteps
    {
        Nothing,
        SubtractExemption,
        CheckMinimumAnnualizedTaxableWages,
        ApplyTaxRate,
        ApplyTaxTable,
        SubtractFlatTaxAmount,
        CheckMaximumWithholding,
        CheckYTDTaxableWageLimit,
        SubtractStandardDeduction,
        CheckMaximumYTDTaxableWages
    }

    /// <summary>
    /// Starts at 1, so a default(DeductionMethods) value of 0 matches no member.
    /// </summary>
    public enum DeductionMethods
    {
        UseAmount = 1,
        UsePercentage,
        Unknown
    }

    public enum EventInitiators
    {
        Unknown,
        User,
        Timer,
        Startup
    }

    /// <summary>
    /// Ordered from widest to narrowest audience; address-verification failures are logged as
    /// AdvancedOnly.
    /// </summary>
    public enum EventReportVisibility
    {
        All,
        AdvancedOnly,
        SyvetixOnly
    }

    public enum LogTargets
    {
        SyvetixCloudDB,
        LocalDB
    }

    /// <summary>
    /// Starts at 1, so 0 is not a defined tax type.
    /// </summary>
    public enum TaxTypes
    {
        CityIncomeTax = 1,
        CountyIncomeTax,
        SchoolDistrictIncomeTax,
        Other
    }
}
