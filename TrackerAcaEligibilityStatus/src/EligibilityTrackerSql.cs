/*
 * Declares an empty class marked obsolete, so any use gives only a warning.
 */
using System;
using System.Data.SqlClient;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    [Obsolete("Deprecated", false)]
    class EligibilityTrackerSql
    {
    }
}
