namespace Syvetix.PayrollInspector.Trackers
{
    /// <summary>
    /// A tracker's state. Disabled is the default; the trackers set the OK/Alert/Thinking family,
    /// and the Active*/CheckInProgress names that the main window reads are the same states.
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
        TrackerMustBeRerun,
        Stale,
        Normal,
        ActiveAndResolved = OK,
        ActiveAndAlerting = Alert,
        AlertsOutstanding = Alert,
        Active = Thinking,
        CheckInProgress = Thinking,
        RecentlyEnabled = waitingToEnable,
        None = TrackerMustBeRerun
    }
}
