namespace Syvetix.PayrollInspector.Trackers
{
    /// <summary>
    /// Registration tier a tracker needs. The names are parsed from the registration's level
    /// string, so they must match it exactly.
    /// </summary>
    public enum TrackerRegistrationLevels
    {
        AnyRegistration,
        AnonymousFree,
        LocalTax,
        TrackerSubscription,
        Both,
        CompanyLevel,
        UniqueGSDPICompany,
        AggregateGroup,
        DynamicsAccountingCompanies
    }
}
