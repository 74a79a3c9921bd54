/*
 * Static helpers shared across the inspector. They lazily create two shared service clients:
 * GeoWs, which the logger uses with GeocoderKey, and a private GSService used for usage reporting.
 * The rest are SQL helpers that write, mark, clear and delete rows of GSDPIChecksums keyed by
 * ChecksumKey, PrimaryID and SecondaryID, and one that asks SQL Server for a CHECKSUM of arbitrary
 * values. Every helper that takes a SqlConnection leaves closing it to the caller. Only the
 * connection-string overload of ClearGSDPIChecksums opens and disposes a connection of its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Contracts;
using Syvetix.GSUtils;
using GSClientSecurityCommon.GSSecureService;
using GSClientSecurityCommon.GeocodeSecureService;

namespace Syvetix.PayrollInspector {
    public class Utils {
        /// <summary>
        /// Public and not readonly, so any code can replace the key that the logger passes as the
        /// first argument to each GeoWs call.
        /// </summary>
        public static string GeocoderKey = "GEOCODER_KEY_PLACEHOLDER";

        /// <summary>
        /// In the shown code this is read and written only inside GeoWs.
        /// </summary>
        private static GeocodeService _geoWSDontUseDirectly = null;
        private static object geowsLockable = new object();
        /// <summary>
        /// Double-checked lock so concurrent first callers share a single service instance.
        /// </summary>
        public static GeocodeService GeoWs {
            get {
                // The unlocked check lets every read after the first skip the lock. The second
                // check inside the lock stops two threads that both saw null from each creating a
                // service.
                if (_geoWSDontUseDirectly == null) {
                    lock (geowsLockable) {
                        if (_geoWSDontUseDirectly == null) {
                            _geoWSDontUseDirectly = new GeocodeService();
                        }
                    }
                }
                return _geoWSDontUseDirectly;
            }
        }
        private static void geows_LogFixPCIDsForMeCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
            e.ToString();
        }
        /// <summary>
        /// UpdateGSDPIChecksum stores these members by name through ToString, so renaming a member
        /// changes the text written to LastChangedReason.
        /// </summary>
        public enum ReasonsToUpdateChecksums {
            SucceededVerification,
            Ignored,
            UserChangedAndMustRecheck,
            ResetAfterFullCheck,
            ForceRemind,
            None,
            ChangeAddress,
            ChangeIgnoreFlags,
            ChecksumWasEnhanced,
            NoReasonOrNoAddress,
            Reset,
            WorkLocationJurisdictionUpdate,
            TaxCodes,
            Preserve,
            /// <summary>
            /// UserSuppressed has the same value as ChangeIgnoreFlags, so both produce one stored
            /// reason, and Enum.ToString does not specify which name it returns for a shared value.
            /// </summary>
            UserSuppressed = ChangeIgnoreFlags
        }
        /// <summary>
        /// Opens the connection if needed but never closes it; the caller owns its lifetime.
        /// </summary>
        public static void UpdateGSDPIChecksum(SqlConnection scon, string ChecksumKey, string PrimaryID, string SecondaryID, int newChecksum, ReasonsToUpdateChecksums reasonForChange = ReasonsToUpdateChecksums.None) {
            if (scon.State != ConnectionState.Open) {
                scon.Open();
            }
            // The GSUpdateDPIChecksum stored procedure performs the write; this method only
            // supplies its five parameters.
            var updateChecksumCmd = new SqlCommand("GSUpdateDPIChecksum", scon);
            updateChecksumCmd.CommandType = CommandType.StoredProcedure;
            updateChecksumCmd.Parameters.AddWithValue("@PrimaryID", PrimaryID);
            updateChecksumCmd.Parameters.AddWithValue("@SecondaryID", SecondaryID);
            updateChecksumCmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
            updateChecksumCmd.Parameters.AddWithValue("@NewChecksum", newChecksum);
            // For example, ReasonsToUpdateChecksums.Ignored is sent as 'Ignored', the same literal
            // that the clear methods and UpdateGSDPIChecksumToIgnored match on.
            updateChecksumCmd.Parameters.AddWithValue("@ReasonForChange", reasonForChange.ToString());
            updateChecksumCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Unlike UpdateGSDPIChecksum, this expects scon to be open already.
        /// </summary>
        public static void UpdateGSDPIChecksumToIgnored(SqlConnection scon, string ChecksumKey,  string PrimaryID, string SecondaryID) {

            // This only changes existing rows. If no row matches the key and the two IDs, nothing
            // is inserted and zero rows are affected.
            var updateChecksumCmd = new SqlCommand("UPDATE GSDPIChecksums SET LastChangedReason = 'Ignored' where PrimaryID= @PrimaryID and SecondaryID=@SecondaryID and ChecksumKey = @ChecksumKey", scon);
            updateChecksumCmd.CommandType = CommandType.Text;
            updateChecksumCmd.Parameters.AddWithValue("@PrimaryID", PrimaryID);
            updateChecksumCmd.Parameters.AddWithValue("@SecondaryID", SecondaryID);
            updateChecksumCmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
            updateChecksumCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The using block closes the connection even when one of the delegated deletes throws.
        /// </summary>
        public static void ClearGSDPIChecksums(string connectionString, string ChecksumKey, bool resetIgnored = true, bool resetCache = true) {
            using (var scon = new SqlConnection(connectionString)) {
                scon.Open();
                ClearGSDPIChecksums(scon, ChecksumKey, resetIgnored, resetCache);
            }
        }
        /// <summary>
        /// resetCache removes every non-Ignored row for the key, and resetIgnored removes the
        /// Ignored ones, so both together clear the key entirely.
        /// </summary>
        public static void ClearGSDPIChecksums(SqlConnection scon, string ChecksumKey, bool resetIgnored=true, bool resetCache=true) {
            // When both flags are false, no command runs. Otherwise the commands run directly on
            // scon, so scon must already be open.
            if (!(resetCache||resetIgnored)) return;
            // The two deletes are separate statements with no transaction. If the second one
            // throws, the rows removed by the first stay removed.
            if (resetCache) {
                // Under SQL Server's default null handling, rows whose LastChangedReason is NULL
                // fail both the <> and = tests, so neither branch removes them.
                var clearChecksumCmd = new SqlCommand("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and LastChangedReason <> 'Ignored'", scon);
                clearChecksumCmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
                clearChecksumCmd.ExecuteNonQuery();
            }
            if (resetIgnored) {
                var clearChecksumCmd = new SqlCommand("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and LastChangedReason = 'Ignored'", scon);
                clearChecksumCmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
                clearChecksumCmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Matches one exact reason for the key across all IDs. For example, "TaxCodes" removes the
        /// rows written with ReasonsToUpdateChecksums.TaxCodes.
        /// </summary>
        public static void ClearGSDPIChecksums(SqlConnection scon, string ChecksumKey, string CheckSumReason) {
            var clearChecksumCmd = new SqlCommand("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and LastChangedReason = @CheckSumReason", scon);
            clearChecksumCmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
            clearChecksumCmd.Parameters.AddWithValue("@CheckSumReason", CheckSumReason);
            clearChecksumCmd.ExecuteNonQuery();
        }
        /// <summary>
        /// resetCache comes before resetIgnored here, the reverse of the other overload, so
        /// swapping positional arguments changes which set of rows is deleted.
        /// </summary>
        public static void ClearGSDPIChecksums(SqlConnection scon, string ChecksumKey, string IdValue, bool valueIsPrimaryIDVsSecondaryID, bool resetCache, bool resetIgnored) {
            if (!(resetCache || resetIgnored)) return;
            // The column name is picked from two fixed literals, so only the ID value travels as a
            // parameter.
            var whichIdColumn = valueIsPrimaryIDVsSecondaryID ? "PrimaryID" : "SecondaryID";
            // For example, with valueIsPrimaryIDVsSecondaryID true and IdValue "E12", this deletes
            // the key's non-Ignored rows whose PrimaryID is 'E12'.
            if (resetCache) {
                var clearChecksumCmd = new SqlCommand(string.Format("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and {0} = @IdValue and LastChangedReason <> 'Ignored'",whichIdColumn), scon);
                clearChecksumCmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
                clearChecksumCmd.Parameters.AddWithValue("@IdValue", IdValue);
                clearChecksumCmd.ExecuteNonQuery();
            }
            if (resetIgnored) {
                var clearChecksumCmd = new SqlCommand(string.Format("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and {0} = @IdValue and LastChangedReason = 'Ignored'", whichIdColumn), scon);
                clearChecksumCmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
                clearChecksumCmd.Parameters.AddWithValue("@IdValue", IdValue);
                clearChecksumCmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Removes the single key and ID pair whatever its LastChangedReason is, including Ignored
        /// rows.
        /// </summary>
        public static void DeleteGSDPIChecksums(SqlConnection scon, string ChecksumKey, string primaryKey, string secondary) {
            var clearChecksumCmd = new SqlCommand("delete from GSDPIChecksums where ChecksumKey = @ChecksumKey and PrimaryID = @Primary and SecondaryID = @Secondary", scon);
            clearChecksumCmd.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
            clearChecksumCmd.Parameters.AddWithValue("@Primary", primaryKey);
            clearChecksumCmd.Parameters.AddWithValue("@Secondary", secondary);
            clearChecksumCmd.ExecuteNonQuery();
        }

        public static int GetChecksumOfTheseArguments(SqlConnection scon, params object[] arguments) {
            var cmd = new SqlCommand("select checksum(", scon);
            for (int i = 0; i < arguments.Length; i++) {
                var arg = arguments[i];
                cmd.CommandText += "@arg" + i + ",";
                if (arg is string) {
                    // Strings are sent as VarChar, not the NVarChar that AddWithValue would infer,
                    // so the checksum treats them as varchar values.
                    cmd.Parameters.Add("@arg" + i, SqlDbType.VarChar).Value = (string)arg;
                } else {
                    // For non-string values, AddWithValue infers the SQL type from the runtime
                    // type of the value.
                    cmd.Parameters.AddWithValue("@arg" + i, arg);
                }
            }
            cmd.CommandText = cmd.CommandText.Substring(0, cmd.CommandText.Length - 1) + ")";
            // SQL Server's CHECKSUM returns int, so the boxed scalar is unboxed straight to int.
            return (int)cmd.ExecuteScalar();
        }

        private static GSService _gsDontUseDirectly = null;

        private static object gsLockObject = new object();
        /// <summary>
        /// Created on first use and then reused by every later LogToMegaVoyeur call.
        /// </summary>
        private static GSService gs {
            get {
                // Locks on every read, unlike GeoWs, which checks first without the lock.
                lock (gsLockObject) {
                    if (_gsDontUseDirectly == null) {
                        _gsDontUseDirectly = new GSService("");
                    }
                    return _gsDontUseDirectly;
                }
            }
        }
        /// <summary>
        /// Sends usage statistics with machine details; any failure is ignored, so callers never
        /// see an error.
        /// </summary>
        public static void LogToMegaVoyeur(string ID, int parentCompanyID, string theirCompanyID, int TotalEntitiesInspected, string UserName, string TrackerState) {
            // CurrentMachineInformation is read before the try, so only failures from building and
            // submitting the record are swallowed.
            MegaVoyeurInformation megaVoyeurInfo = null;
            var machineInfo = GeneralProperties.CurrentMachineInformation;
            try {
                megaVoyeurInfo = new MegaVoyeurInformation();
                megaVoyeurInfo.Product = ID;
                megaVoyeurInfo.ParentCompanyID = parentCompanyID;
                megaVoyeurInfo.ReportedCompanyID = theirCompanyID;
                // Local machine time, not UTC.
                megaVoyeurInfo.ActionTime = DateTime.Now;
                megaVoyeurInfo.NumberOfEntities = TotalEntitiesInspected;

                // Fifteen slots are allocated, but only the first two are filled here: user name
                // and tracker state.
                megaVoyeurInfo.ExtraInformation = new string[15];
                megaVoyeurInfo.ExtraInformation[0] = UserName;
                megaVoyeurInfo.ExtraInformation[1] = TrackerState;

                megaVoyeurInfo.CPUMhz = machineInfo.CPUFrequency;
                megaVoyeurInfo.DotNetVersion = machineInfo.DotNetVersion;
                megaVoyeurInfo.OperatingSystem = machineInfo.OSVersion;
                megaVoyeurInfo.ProductVersion = machineInfo.ExecutingAssemblyVersion;
                megaVoyeurInfo.TotalRAM = machineInfo.RAM;

                // Any exception here, including one from creating gs on its first use, falls into
                // the empty catch below.
                gs.SubmitMegaVoyeur(megaVoyeurInfo);
            } catch (Exception) { }
        }
    }
}
