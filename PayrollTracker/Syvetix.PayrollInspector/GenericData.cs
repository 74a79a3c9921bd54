/*
 * Static helpers that run SQL against a checksum cache table and a batch query for a tracker.
 * UpdateGSDPIChecksum writes a checksum through a stored procedure. The clear and delete methods
 * remove cached rows by checksum key, narrowed by reason, by one ID column, or by both IDs. Rows
 * whose reason is 'Ignored' are kept apart from the rest, so callers can reset the ordinary cache,
 * the ignored marks, or both. Some methods open the connection themselves and others expect it to
 * be open already.
 */
using System.Linq;
using System.Data.SqlClient;
using System.Data;
namespace Syvetix.PayrollInspector
{    
    public class GenericData
    {
        /// <summary>
        /// Counts the rows that GS_TrackerBatch returns for this tracker. The connection is not
        /// opened here, so the caller must open it first.
        /// </summary>
        public static int GetCountForInspection(string trackerID, SqlConnection con)
        {
            string cmdText = "SELECT COUNT(*) FROM GS_TrackerBatch(@TrackerID, @EntityID)";
            using(SqlCommand cmd = new SqlCommand(cmdText, con))
            {
                cmd.Parameters.AddWithValue("@TrackerID", trackerID);
                // The entity ID is read from static filter state when the call runs, so the count
                // depends on whichever filter is current at that moment.
                cmd.Parameters.AddWithValue("@EntityID", Filtering.LimitingFactorFilter.EntityID);
                return SqlUtils.ExecuteScalarInt(cmd);
            }

        }


        /// <summary>
        /// Updates the Checksum cache 
        /// </summary>
        public static void UpdateGSDPIChecksum(SqlConnection con, string ChecksumKey
            , string PrimaryID
            , string SecondaryID
            , int newChecksum
            , Utils.ReasonsToUpdateChecksums reasonForChange)
        {
            // The connection is opened only when its state is not Open, and it is left open
            // afterwards, so closing it stays with the caller.
            if (con.State != ConnectionState.Open)
                con.Open();// sqlconnection open
            SqlCommand cmd = new SqlCommand("GSUpdateDPIChecksum", con)
            { 
                CommandType = CommandType.StoredProcedure
            };
            cmd.Parameters.AddWithValue("@PrimaryID", PrimaryID);
            cmd.Parameters.AddWithValue("@SecondaryID", SecondaryID);
            cmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
            cmd.Parameters.AddWithValue("@NewChecksum", newChecksum);
            // The enum's name is stored as text, and the delete queries below compare
            // LastChangedReason against text such as 'Ignored'.
            cmd.Parameters.AddWithValue("@ReasonForChange", reasonForChange.ToString());
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Forces all checks to be run
        /// </summary>
        public static void ClearGSDPIChecksums(SqlConnection scon, string ChecksumKey, bool resetIgnored = true, bool resetCache = true)
        {
            // If both flags are false, nothing is deleted. If both are true, the two deletes
            // together remove every row for the key. This overload does not open the connection.
            if (!(resetCache | resetIgnored))
                return;
            if (resetCache)
            {
                // In SQL, <> never matches a NULL reason, so a row with a NULL LastChangedReason
                // is removed by neither of these statements.
                SqlCommand scmd = new SqlCommand("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and LastChangedReason <> 'Ignored'", scon);
                scmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
                scmd.ExecuteNonQuery();
            }
            if (resetIgnored)
            {
                SqlCommand scmd = new SqlCommand("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and LastChangedReason = 'Ignored'", scon);
                scmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
                scmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Deletes only the rows whose reason equals the given text exactly, and it expects an
        /// already open connection.
        /// </summary>
        public static void ClearGSDPIChecksums(SqlConnection scon, string ChecksumKey, string CheckSumReason)
        {
            SqlCommand scmd = new SqlCommand("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and LastChangedReason = @CheckSumReason", scon);
            scmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
            scmd.Parameters.AddWithValue("@CheckSumReason", CheckSumReason);
            scmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Clears the checksum cache for the checksums
        /// of a single PrimaryID or SecondaryID value.
        /// </summary>
        public static void ClearGSDPIChecksums(SqlConnection con, string ChecksumKey, string IdValue, bool valueIsPrimaryIDVsSecondaryID, bool resetCache, bool resetIgnored)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            // The connection is opened before this check, so a call with both flags false still
            // leaves it open.
            if (!(resetCache | resetIgnored))
                return;
            // Only one of two fixed column names is formatted into the SQL text, while IdValue
            // stays a parameter. For example, true gives "PrimaryID = @IdValue".
            string id = (valueIsPrimaryIDVsSecondaryID) ? "PrimaryID" : "SecondaryID";
            if (resetCache)
            {
                SqlCommand scmd = new SqlCommand(string.Format("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and {0} = @IdValue and LastChangedReason <> 'Ignored'", id), con);
                scmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
                scmd.Parameters.AddWithValue("@IdValue", IdValue);
                scmd.ExecuteNonQuery();
            }
            if (resetIgnored)
            {
                SqlCommand scmd = new SqlCommand(string.Format("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and {0} = @IdValue and LastChangedReason = 'Ignored'", id), con);
                scmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
                scmd.Parameters.AddWithValue("@IdValue", IdValue);
                scmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Deletes the Checksum cache for a specified DpiEntity's checks, including secondary ID.
        /// </summary>
        public static void DeleteGSDPIChecksums(SqlConnection con, string ChecksumKey, string primaryKey, string secondary)
        {
            if (con.State != ConnectionState.Open)
                con.Open();// sqlconnection open
            // Unlike the overloads above, this removes rows of every reason, but only where both
            // PrimaryID and SecondaryID match.
            SqlCommand cmd = new SqlCommand("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and PrimaryID = @Primary and SecondaryID = @Secondary", con);
            cmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
            cmd.Parameters.AddWithValue("@Primary", primaryKey);
            cmd.Parameters.AddWithValue("@Secondary", secondary);
            cmd.ExecuteNonQuery();
        }
    }
}
