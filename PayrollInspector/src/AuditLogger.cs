/*
 * Writes and reads audit trail entries in a SQL Server table. AddActionToAuditTrail inserts one
 * entry and writes the new row's identity back into the item. GetLatestAuditForAction runs a
 * stored procedure and maps the first returned row into a new item, or returns null if no row
 * comes back. The module is stored as the enum member's name and read back with Enum.Parse, so
 * renaming an Actions member makes older rows fail to load. The caller supplies the connection:
 * the insert opens it if needed, while the read expects it to be open already.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector {
    public static class AuditLogger {

        public class GeocodeActionItem {
            public int ACTIONID { get; set; }

            public Actions ACTIONMODULE { get; set; }

            public DateTime TIMESTAMPUTC { get; set; }

            public string USERID { get; set; }

            public string DESCRIPTION { get; set; }

            public string GPCODEREFERENCED { get; set; }
        }

        public enum Actions {

            GEOCODING,
            TAXUPDATE,
            SETTINGS,
            MISC,
            HOMEPAGEACTION
        }

        /// <summary>
        /// The connection is opened only when its state is not Open, and nothing here closes it
        /// afterwards.
        /// </summary>
        public static void AddActionToAuditTrail(GeocodeActionItem trail, SqlConnection openConnection) {
            if (openConnection.State != System.Data.ConnectionState.Open) {
                openConnection.Open();
            }

            // The batch ends with SCOPE_IDENTITY cast to int, so ExecuteScalar returns the
            // identity of the row this insert created.
            var command = "INSERT INTO [dbo].[GSAUDITTRAIL] ([ACTIONMODULE], [TIMESTAMPUTC], [USERID], [DESCRIPTION], [GPCODEREFERENCED]) VALUES (@ACTIONMODULE,@TIMESTAMPUTC,@USERID,@DESCRIPTION,@GPCODEREFERENCED); SELECT CAST(SCOPE_IDENTITY() as int);";

            using (SqlCommand sqlCommand = new SqlCommand(command, openConnection)) {
                sqlCommand.Parameters.AddWithValue("@ACTIONMODULE", trail.ACTIONMODULE.ToString());
                sqlCommand.Parameters.AddWithValue("@TIMESTAMPUTC", trail.TIMESTAMPUTC);
                sqlCommand.Parameters.AddWithValue("@USERID", trail.USERID);
                sqlCommand.Parameters.AddWithValue("@DESCRIPTION", trail.DESCRIPTION);

                // A null reference is replaced with DBNull.Value so the column is stored as SQL
                // NULL.
                if (trail.GPCODEREFERENCED != null) {
                    sqlCommand.Parameters.AddWithValue("@GPCODEREFERENCED", trail.GPCODEREFERENCED);
                } else {
                    sqlCommand.Parameters.AddWithValue("@GPCODEREFERENCED", DBNull.Value);
                }

                trail.ACTIONID = (int)sqlCommand.ExecuteScalar();
            }
        }

        /// <summary>
        /// Only the first row is read. GPCODEREFERENCED is never filled in, so it stays null on the
        /// returned item.
        /// </summary>
        public static GeocodeActionItem GetLatestAuditForAction(Actions action, SqlConnection openConnection) {
            var command = "[dbo].[GSGetLatestAuditForAction]";

            using (SqlCommand sqlCommand = new SqlCommand(command, openConnection)) {
                sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCommand.Parameters.AddWithValue("@ACTIONMODULE", action.ToString());

                using (Syvetix.GSSqlDataReader row = (Syvetix.GSSqlDataReader)sqlCommand.ExecuteReader()) {
                    if (row.Read()) {
                        // Enum.Parse throws if the stored module name is not a current Actions
                        // member.
                        return new GeocodeActionItem {
                            ACTIONID = row.GetInt("ACTIONID"),

                            ACTIONMODULE = (Actions)Enum.Parse(typeof(Actions), row.GetString("ACTIONMODULE")),

                            DESCRIPTION = row.GetString("DESCRIPTION"),

                            TIMESTAMPUTC = row.GetDate("TIMESTAMPUTC"),

                            USERID = row.GetString("USERID")
                        };
                    }
                }
            }

            return null;
        }
    }

}
