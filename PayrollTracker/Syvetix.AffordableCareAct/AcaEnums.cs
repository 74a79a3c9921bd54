/*
 * Declares the status, type, coverage, frequency, hours, safe-harbor and relationship codes the
 * ACA classes pass around, with no logic of their own. Several enums give one value two names, so
 * parsing accepts either spelling while comparisons, switches and casts see a single value.
 */
namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// AcaMonthlyEligibilityBreakdown.IsFullTime counts FullTime, FullTimeAsOfMeasurementPeriod,
    /// MonthlyFullTime and FullTime_AcaStandards as full time; every other member, Eligible
    /// included, counts as not full time there.
    /// </summary>
    public enum AcaEmployeeStatus
    {
        /// <summary>
        /// As the zero member, Unknown is what an unset status holds and what GetStatusForMonth
        /// returns for a month no stability period covers.
        /// </summary>
        Unknown,
        FullTime,
        NonFullTime,
        NewHire,
        NotPayable,
        FullTimeAsOfMeasurementPeriod,
        Undefined,
        MonthlyFullTime,
        FullTime_AcaStandards,
        Ineligible,
        Eligible,
        Undetermined,
        None
    }

    /// <summary>
    /// NEWHIRE and NewHire are one value (4), so a switch can carry only one case label for the
    /// pair.
    /// </summary>
    public enum AcaEmployeeType
    {
        Unknown,
        NewEmployee,
        OngoingEmployee,
        InitialEmployee,
        NEWHIRE,
        NewHire = NEWHIRE,
        Reissued,
        Span
    }

    /// <remarks>
    /// The member order makes ToString give EmployeeOnly, EmployeeSpouse, EmployeeChild and Family.
    /// </remarks>
    public enum CoverageCategory
    {
        /// <summary>
        /// Each alias takes the value it names, and the next unaliased member takes that value plus
        /// one, so the four categories stay 0, 1, 2 and 3.
        /// </summary>
        Employee,
        EmployeeOnly = Employee,
        INDIVIDUAL = Employee,
        EmployeeAndSpouse,
        EmployeeSpouse = EmployeeAndSpouse,
        EmployeeAndChild,
        EmployeeChild = EmployeeAndChild,
        Family,
        EmployeeAndFamily = Family
    }

    /// <summary>
    /// Dynamics GP pay period codes (PAYPEROD, PAYUNPER, DEDNFREQ, BNFTFREQ).
    /// </summary>
    public enum AcaFrequency
    {
        /// <summary>
        /// The values are stored codes and start at 1, so a default AcaFrequency, such as an unset
        /// PayPeriodForPayrate, is 0 and matches none of these names.
        /// </summary>
        Weekly = 1,
        Biweekly = 2,
        Semimonthly = 3,
        MONTH = 4,
        /// <summary>
        /// Monthly and MONTH are both 4.
        /// </summary>
        Monthly = MONTH,
        Quarterly = 5,
        Semiannually = 6,
        Annually = 7,
        Miscellaneous = 8
    }

    /// <summary>
    /// GP pay types whose hours count as hours of service, plus the two ACA-only kinds.
    /// </summary>
    public enum AcaHoursType
    {
        /// <summary>
        /// The zero member is the default for an unset AcaHoursType.
        /// </summary>
        NonAffordableCareActHourTypes,
        EmployeeAbsentWithConfirmationHours,
        Regular,
        Salary,
        Piecework,
        Overtime,
        DoubleTime,
        Vacation,
        Sick,
        Holiday
    }

    public enum AcaSafeHarbor
    {
        None,
        Unknown,
        RateOfPay,
        W2,
        WithholdingTax,
        Afford_PovertyLine,
        MinimumGroup,
        Multiemployer,
        Multiemployer_Interim_Relief
    }

    /// <summary>
    /// Names shared with AcaCoverageAvailability hold different numbers (Upcoming_Offer is 8 here
    /// and 3 there), so converting between the two enums has to go by name, not by cast.
    /// </summary>
    public enum AcaCoverageStatus
    {
        Unspecified,
        NotApplicable,
        Covered,
        IxEmployee,
        IxEmployeeDepIx,
        IxEmployeeDepSpouse,
        IxEmployeeDepChild,
        IxEmployeeDepOther,
        Upcoming_Offer,
        ExpectNoOfferOfCoverage,
        ExpectCoverageToBeOffered,
        Covered_NotOffered,
        Covered_NotEnrolled,
        Covered_InadequateMV,
        Covered_InadequateMEC,
        NoCoverage_NotEligible,
        NoCoverage_NotRequired
    }

    public enum AcaCoverageAvailability
    {
        Unavailable,
        Offered,
        Offered_Past,
        Upcoming_Offer,
        Pending_Offer,
        Offered_Upcoming_Offer,
        NoOfferOfCoverage,
        ExpectNoOfferOfCoverage,
        NoCoverageRequiredLowIncome,
        NoCoverageRequiredOtherReason,
        CoverageOffered,
        ExpectCoverageToBeOffered
    }

    public enum AcaCoverageEnrollmentOption
    {
        NotEnrolled,
        Enrolled,
        OfferedInPlan,
        MemberNotInPlan,
        CanNotBeUsedByAca,
        OnlyChosenCoverage,
        Dependent,
        AddedInMidYear
    }

    public enum AcaShortCoverageStatusForFilter
    {
        None,
        All,
        AllEmployees,
        AdequateOffer,
        EmployeeType,
        NoOfferAffordable,
        NoOfferAndDependents,
        NoOfferAndNotInsured,
        NoOfferMinAsNotValue,
        NotAdequateOffer,
        WasNotEligible,
        NoCoverageRequired,
        NeedOfferOfCoverage,
        NewFullTime,
        NoLongerFullTime,
        ValidAdequateCoverage,
        NotFullTimeSelfInsured,
        NotEnrolledCanBeNonFT,
        NotMEC,
        NotDependentCoverage,
        NotAdequateCoverage,
        NotMV,
        NonAffordableCoverage,
        CoverageRead,
        NeedsSuggestedCoverage,
        ModificationMissing_5F,
        HistoricalCoverageMissing,
        NoCoverageImported,
        NotEligible,
        NotEligible_FormerFT,
        NotEligible_DependentsOffer,
        Not_Enrolled_Reason_Required,
        Unaffordable,
        Unacceptable,
        NonFullTimeSelfInsured,
        Eligible
    }

    /// <summary>
    /// GP dependent relationship codes (UPR00111.RELATIONSHIP), stored by name in GS_AcaDependents.
    /// </summary>
    /// <remarks>
    /// The member order makes ToString give Spouse, Child and Self.
    /// </remarks>
    public enum Relationships
    {
        None = 0,
        SPOUSE = 1,
        Spouse = SPOUSE,
        Child = 2,
        CHILD = Child,
        Parent = 3,
        Sibling = 4,
        Guardian = 5,
        Other = 6,
        Self = 7,
        SelfEmployed = Self
    }
}
