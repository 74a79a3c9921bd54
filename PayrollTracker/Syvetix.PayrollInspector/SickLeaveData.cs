/*
 * Clears stored sick leave results and their checksum rows as an extra step when a tracker is
 * reset, with one flag for ignored results and one for the rest.
 */
using System;
using System.Data.SqlClient;

namespace Syvetix.PayrollInspector
{
   public class SickLeaveData
    {

        /// <summary>
        /// Opens the connection if it is not already open and leaves it open afterwards; any error
        /// is logged, not rethrown, and deletes that already ran are kept, since no transaction
        /// wraps them.
        /// </summary>
        public void PerformAdditionalResetTrackerAction(string trackerID, bool resetCachedResults, bool resetIgnoredResults, SqlConnection con)
        {
            try
            {
                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }

                using (SqlCommand cmdDelete = new SqlCommand("", con))
                {
                    cmdDelete.Parameters.Add("ID", System.Data.SqlDbType.VarChar, 50).Value = trackerID;
                    if (resetIgnoredResults)
                    {
                        // Checksums are deleted before the results because the join to
                        // GS_SickLeaveResults is what finds them; if the results went first, those
                        // checksum rows could no longer be matched.
                        cmdDelete.CommandText = @"DELETE dpi from GSDPIChecksums dpi
                            JOIN GS_SickLeaveResults r on r.EmployeeID = dpi.PrimaryID and r.RuleName = dpi.SecondaryID
                            WHERE dpi.ChecksumKey = @ID and r.Ignored = 1";
                        cmdDelete.ExecuteNonQuery();

                        // This delete has no tracker condition, so it removes every ignored result
                        // row, while only the checksums keyed by trackerID are removed above.
                        cmdDelete.CommandText = "DELETE FROM GS_SickLeaveResults WHERE Ignored = 1";
                        cmdDelete.ExecuteNonQuery();
                    }

                    if (resetCachedResults)
                    {
                        cmdDelete.CommandText = @"DELETE dpi from GSDPIChecksums dpi
                            JOIN GS_SickLeaveResults r on r.EmployeeID = dpi.PrimaryID and r.RuleName = dpi.SecondaryID
                            WHERE dpi.ChecksumKey = @ID and r.Ignored = 0";
                        cmdDelete.ExecuteNonQuery();

                        cmdDelete.CommandText = "DELETE FROM GS_SickLeaveResults WHERE Ignored = 0";
                        cmdDelete.ExecuteNonQuery();
                    }

                }

            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.AdditionalResetAction", trackerID, Guid.NewGuid().ToString(),
                    EventInitiators.Manual, "Error while resetting sick leave cache.", null,
                    EventReportVisibility.TechTeamVisibility, null, ex);
            }
        }
    }
}
