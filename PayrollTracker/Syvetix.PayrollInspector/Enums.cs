/*
 * Declares the enumerations shared across the payroll inspector. Its main visible use is in
 * logging: EventInitiators and EventReportVisibility values are passed to each LogFullEvent call
 * in the address-verification and state-lookup code, with User as the initiator and AdvancedOnly
 * or All as the visibility.
 */
namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Nothing is 0, so an unset CalculationSteps variable holds Nothing.
    /// </summary>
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

    /// <summary>
    /// Members that differ only in letter case, such as User, USER and user, are separate values
    /// with different numbers, so a comparison matches only the exact member used.
    /// </summary>
    public enum EventInitiators
    {
        /// <summary>
        /// Unknown is 0 and is the default value.
        /// </summary>
        Unknown,
        User,
        Timer,
        Startup,
        System,
        Software,
        software,
        PayrollInspector,
        USER,
        user,
        Schedule,
        Client,
        Tracker,
        TrackerExecution,
        TrackerEvent,
        TrackerAlert,
        Tracker_TrackerRecommendSickLeave,
        Auditor,
        SyvetixCode,
        Person,
        Undefined,
        Unspecified,
        WindowsService,
        Automated,
        Automatic,
        Developer,
        Manual
    }

    /// <summary>
    /// Ordered from widest to narrowest audience; address-verification failures are logged as
    /// AdvancedOnly.
    /// </summary>
    public enum EventReportVisibility
    {
        All,
        AdvancedOnly,
        SyvetixOnly,
        None,
        ApogeeOnly,
        LegendaryDetail,
        SupportAndCustomers,
        Both,
        Developers,
        NormalUserVisibility,
        Description,
        FileOnly,
        Normal,
        Hidden,
        Visible,
        SyvetixCoder,
        Support,
        Public,
        NotVisible,
        TechAndClientReports,
        InternalTechReport,
        Default,
        Debug,
        Visible_Hidden2FARequired,
        VisibleBoth,
        ThirdParty,
        NoYPD,
        InternalOnly,
        Internal,
        Everyone,
        Analytics,
        Unknown,
        SupportOnly,
        ShowToAll,
        VisibleAndUrgent,
        TooltechOnly,
        TheirError,
        TheirCompanyAdministrator,
        TechTeamVisibility,
        SyvetixInternal,
        Moderate,
        InternalAndCustomer,
        Full,
        DevTeamVisibility,
        Detailed,
        ClientReport,
        ClientCanViewServic,
        Alert,
        VisibleToUpisOnly
    }

    /// <summary>
    /// SyvetixCloudDB is 0, so an unset LogTargets variable selects it.
    /// </summary>
    public enum LogTargets
    {
        SyvetixCloudDB,
        LocalDB,
        WebService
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
