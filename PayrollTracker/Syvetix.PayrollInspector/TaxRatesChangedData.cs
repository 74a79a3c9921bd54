/*
 * Clears cached tax-rate tracker results and their checksum rows in SQL Server, split by whether
 * the checksum row's LastChangedReason is 'Ignored'. One method runs one or both DELETE batches
 * through a single command on a connection the caller supplies.
 */
using System.Data.SqlClient;
using System.Data;
using System.Web;
using Microsoft.Win32;

namespace Syvetix.PayrollInspector
{
    public class TaxRatesChangedData
    {
        public void PerformAdditionalResetTrackerAction(string trackerID, bool resetCachedResults, bool resetIgnoredResults, SqlConnection con)
        {
            using (SqlCommand cmd = con.CreateCommand())
            {
                // Opens the connection only when it is not already open and never closes it, so
                // the caller keeps ownership of it.
                if (con.State != ConnectionState.Open) con.Open();
                if (resetIgnoredResults)
                {

                    // Results are deleted before their checksum rows because the join needs those
                    // rows to find which results were ignored.
                    cmd.CommandText = @"DELETE gs
											FROM GS_TrackerTaxRatesResults gs WITH (NOLOCK)
											JOIN GSDPIChecksums h WITH (NOLOCK) ON gs.GPLocalTaxCodeID = h.PrimaryID AND  
																					h.SecondaryID = '' AND 
																					h.ChecksumKey = 'TaxRatesChangedTracker' AND 
																					h.LastChangedReason = 'Ignored';
											DELETE FROM GSDPIChecksums WHERE SecondaryID = '' AND ChecksumKey = 'TaxRatesChangedTracker' AND LastChangedReason = 'Ignored'";
                    cmd.ExecuteNonQuery();
                }
                if (resetCachedResults)
                {
                    // The LEFT JOIN with ISNULL also removes results that have no checksum row at
                    // all, not only those with a non-'Ignored' reason.
                    cmd.CommandText = @"DELETE gs
											FROM GS_TrackerTaxRatesResults gs WITH (NOLOCK)
											LEFT JOIN GSDPIChecksums h WITH (NOLOCK) ON gs.GPLocalTaxCodeID = h.PrimaryID AND  
																						h.SecondaryID = '' AND 
																						h.ChecksumKey = 'TaxRatesChangedTracker'
											WHERE ISNULL(h.LastChangedReason, '') <> 'Ignored';
											DELETE FROM GSDPIChecksums WHERE SecondaryID = '' AND ChecksumKey = 'TaxRatesChangedTracker' AND LastChangedReason <> 'Ignored'";
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
