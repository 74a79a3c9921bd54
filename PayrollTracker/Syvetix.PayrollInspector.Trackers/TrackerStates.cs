namespace Syvetix.PayrollInspector.Trackers
{
    /// <summary>
    /// A tracker's state. Disabled is the default; the trackers set the OK/Alert/Thinking family,
    /// and the Active*/CheckInProgress names that the main window reads are the same states, as are
    /// None and Stale (a tracker that must be run again) with TrackerMustBeRerun.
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
        Normal,
        ActiveAndResolved = OK,
        ActiveAndAlerting = Alert,
        AlertsOutstanding = Alert,
        Active = Thinking,
        CheckInProgress = Thinking,
        RecentlyEnabled = waitingToEnable,
        None = TrackerMustBeRerun,
        Stale = TrackerMustBeRerun
    }
}
