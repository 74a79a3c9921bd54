namespace Syvetix.PayrollInspector.Trackers
{
    /// <summary>
    /// A tracker's state. Disabled is the default; two naming families (OK/Alert/Thinking and
    /// Active*/CheckInProgress) are both in use.
    /// </summary>
    public enum TrackerStates
    {
        Disabled,
        OK,
        Alert,
        Thinking,
        Errored,
        FatalError,
        Cancelling,
        waitingToEnable,
        RecentlyEnabled,
        TrackerMustBeRerun,
        Stale,
        None,
        Normal,
        Active,
        ActiveAndAlerting,
        ActiveAndResolved,
        AlertsOutstanding,
        CheckInProgress
    }
}
