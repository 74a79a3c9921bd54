/*
 * Carries the last known tracker state in its one DataMember field, the only value a data contract
 * serializer writes for this class.
 */
using System.Runtime.Serialization;

namespace Syvetix.PayrollInspector.Trackers
{
    [DataContract()]
    public class CompanySettings
    {
        [DataMember()]
        TrackerStates lastKnownState;

        public CompanySettings()
        {
        }

        public TrackerStates LastKnownTrackerState
        {
            get { return lastKnownState; }
            set { lastKnownState = value; }
        }
    }
}
