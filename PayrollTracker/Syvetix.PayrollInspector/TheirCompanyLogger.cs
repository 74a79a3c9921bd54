/*
 * Records application events, either by sending them to a web service or by inserting them into
 * the GSEVENTLOG table. One logger is kept per company ID in a static registry. InitLogFor builds
 * a logger, which captures this assembly's file name and version, the Windows user and the
 * machine, and opens its own database connection; For then looks the logger up. LogFullEvent does
 * the work: it remembers the context of each call so LogTagOnEvent can reuse it, folds exception
 * text and Exception.Data into the details, then sends or inserts the event. On the web-service
 * path it also makes a one-time parent company ID request, which depends on the ID
 * SetParentCompanyID can change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Syvetix.GSUtils;
using GSClientSecurityCommon;

namespace Syvetix.PayrollInspector {

    public class TheirCompanyLogger {

        private string AppName;
        private string AppVersion;
        private string WindowsUser;
        private string MachineName;
        private string AuthenticatedUser;
        private string DBServer;
        private string DBCatalog;
        private LogTargets logTarget;
        private int ParentCompanyID;
        private string TheirCompanyID;
        /// <summary>
        /// Opened by the constructor; each logger keeps its own connection.
        /// </summary>
        private SqlConnection lcon;
        private string lastProductArea;
        private string lastTrackerID;
        private string lastBatch;
        private EventInitiators lastInitiator;
        /// <summary>
        /// Keyed by the company ID string. Entries are only ever added, by InitLogFor.
        /// </summary>
        private static Dictionary<string, TheirCompanyLogger> loggers = 
            new Dictionary<string, TheirCompanyLogger>();
        public static int LoggerCount { get { return loggers.Count; } }

        public static void SetParentCompanyID(string theirCompanyID, int parentCompanyID) {
            // Throws KeyNotFoundException for an ID that InitLogFor never registered. Raising the
            // ID from zero to a positive value lets the one-time request in LogFullEvent fire on
            // the next web-service event, because the flag is cleared only when the ID is
            // positive.
            loggers[theirCompanyID].ParentCompanyID = parentCompanyID;
        }
        /// <summary>
        /// Guarded by missingIDLockable, and cleared only once the parent company ID request has
        /// been sent.
        /// </summary>
        private bool MissingMyRealParentCompanyID = true;
        public object missingIDLockable = new object();
        private TheirCompanyLogger(int parentCompanyID, string theirCompanyID, string sqlConnectionString, 
            LogTargets logTarget) {
            this.ParentCompanyID = parentCompanyID;
            this.TheirCompanyID = theirCompanyID;
            try {
                // Location holds the full path first so the file version can be read from it. Only
                // after that is it reduced to the bare file name, so these steps must stay in this
                // order.
                this.AppName = Assembly.GetExecutingAssembly().Location;
                this.AppVersion = 
                    System.Diagnostics.FileVersionInfo.GetVersionInfo(this.AppName).FileVersion.ToString();
                this.AppName = Path.GetFileNameWithoutExtension(this.AppName);
                this.WindowsUser = Environment.UserName;
                this.MachineName = Environment.MachineName;
            } catch (Exception ex) {
                // The message shows each value captured before the failure and placeholder text
                // for any that is still null.
                throw new Exception("For some reason we couldn't obtain various information from the windows env: " +
                    "AppName: " + (this.AppName == null ? "unable to init" : this.AppName) +
                    ", AppVersion: " + (this.AppVersion == null ? "unable to init" : this.AppVersion) +
                    ", WindowsUser: " + (this.WindowsUser == null ? "Unable to init" : this.WindowsUser) +
                    ", MachineName: " + (this.MachineName == null ? "unable to init" : this.MachineName), ex);
            }
            lcon = new SqlConnection(sqlConnectionString);
            try {
                if (lcon.State == ConnectionState.Closed) {
                    lcon.Open();
                }
            } catch (SqlException ex) {
                // The connection string in the message is kept up to and including "Password=",
                // and the rest is replaced by asterisks.
                throw new Exception("For some reason we couldn't open connection to the db, connection string used " +
                    "was: " + sqlConnectionString.Substring(0, sqlConnectionString.IndexOf("Password=") + 9) +
                    "*********", ex);
            }
            // Taken from the connection string's User ID, so it is empty when none is given, as
            // with integrated security.
            this.AuthenticatedUser = new SqlConnectionStringBuilder(sqlConnectionString).UserID;
            // Read after Open, so these reflect the server and current catalog of the open
            // connection.
            this.DBServer = lcon.DataSource;
            this.DBCatalog = lcon.Database;
            this.logTarget = logTarget;
        }

        /// <summary>
        /// A second call with the same ID throws from Dictionary.Add. Events go to the web service
        /// (where the audit log is read) unless another target is given.
        /// </summary>
        public static void InitLogFor(int parentCompanyId, string theirCompanyId, string sqlConnectionString, 
            LogTargets logTarget = LogTargets.WebService) {
            loggers.Add(theirCompanyId, new TheirCompanyLogger(parentCompanyId, theirCompanyId, 
                sqlConnectionString, logTarget));
        }
        /// <summary>
        /// With no ID, this polls every two seconds until some logger exists, and returns it if it
        /// is the only one. LocalDBSettingsStore calls For(null), so its logging waits here until
        /// InitLogFor has run. With several loggers and no ID, the lookup below throws
        /// ArgumentNullException; an unknown ID throws KeyNotFoundException.
        /// </summary>
        public static TheirCompanyLogger For(string previouslyInitializedTheirCompanyID = null) {
            if (previouslyInitializedTheirCompanyID == null) {
                while (0 == loggers.Count) {
                    System.Threading.Thread.Sleep(2000);
                }
                if (loggers.Count == 1) {
                    return loggers.Values.ToArray()[0];
                }
            }
            return loggers[previouslyInitializedTheirCompanyID];
        }
        public void LogTagOnEvent(string nativeEmployeeID, string title, string details = null,
                EventReportVisibility eventreportvisibility = EventReportVisibility.AdvancedOnly, 
                string technicaldetails = null, Exception se = null) {
            // Reuses the product area, tracker ID, batch and initiator of the latest LogFullEvent
            // on this logger. Before any such call these are null, and the initiator is the
            // default EventInitiators value.
            LogFullEvent(nativeEmployeeID, this.lastProductArea, this.lastTrackerID, this.lastBatch, 
                this.lastInitiator, title, details, eventreportvisibility, technicaldetails, se);
        }
        public void LogEssentialInfoEvent(string trackerID, string title, string details = null, Exception ex = null) {
            // Passes empty strings, not nulls, so the insert stores empty text rather than NULL.
            // It also overwrites the context that a later LogTagOnEvent would reuse.
            LogFullEvent("", "", trackerID, "", EventInitiators.Unknown, title, details, 
                EventReportVisibility.SyvetixOnly, null, ex);
        }
        public void LogFullEvent(string nativeEmployeeID, string productArea, string trackerID, string batch,
            EventInitiators initiator, string description, string details = null, 
            EventReportVisibility eventreportvisibility = EventReportVisibility.All, string technicalDetails = null,
            Exception ex = null) {

            // Saved before anything else can fail, so LogTagOnEvent sees this call's context.
            this.lastProductArea = productArea;
            this.lastTrackerID = trackerID;
            this.lastBatch = batch;
            this.lastInitiator = initiator;
            // The inner exception wins when present. For a wrapper around a SqlException, only the
            // SqlException's text is kept, and details fall back to its message in the same way.
            string exceptionAsString = ex?.InnerException?.ToString() ?? ex?.ToString();
            if (string.IsNullOrWhiteSpace(details)) {
                details = ex?.InnerException?.Message ?? ex?.Message;
            }
            if (ex != null) {
                // Count > 0 means at least one pair is written, so a trailing ", " always exists
                // to trim. The pairs follow any passed technical details with no separator: "x"
                // and {A: 1} become "xAdditional data: (A: 1)".
                if (ex.Data?.Count > 0) {
                    StringBuilder sb = new StringBuilder(technicalDetails);
                    sb.Append("Additional data: ");
                    foreach (var key in ex.Data.Keys) {
                        sb.Append(string.Format("({0}: {1}), ", key, ex.Data[key]));
                    }
                    sb.Length -= 2; // Remove the last ", "
                    technicalDetails = sb.ToString();
                }
            }

            if (logTarget == LogTargets.WebService) {
                try {
                    // The call is started without await, so the catch sees only exceptions thrown
                    // while starting it, not the outcome of the service call.
                    Utils.GeoWs.LogFullEventAsync(Utils.GeocoderKey, this.AppName, this.AppVersion, this.WindowsUser,
                    this.MachineName, this.AuthenticatedUser, this.ParentCompanyID, this.TheirCompanyID, this.DBServer,
                    this.DBCatalog, nativeEmployeeID, productArea, batch, trackerID, initiator.ToString(), description,
                    details, technicalDetails, eventreportvisibility.ToString(), exceptionAsString);
                } catch {
                    // We don't want ANY exception to halt the data sending bit.  I assume it's just not feasible 
                    // to unable to reach the service right now, so we'll wait until the next log event to try again.
                }
                //we only want to log this once, which would be those first few events.
                lock (this.missingIDLockable) {
                    // Runs at most once per logger, on the first web-service event with a positive
                    // parent ID. With an ID of zero or less the flag stays set.
                    if ((this.ParentCompanyID > 0) && this.MissingMyRealParentCompanyID) {
                        MissingMyRealParentCompanyID = false;
                        Guid myGuid = Guid.NewGuid();
                        Utils.GeoWs.LogFixPCIDsForMeAsync(Utils.GeocoderKey, this.ParentCompanyID, 
                            this.TheirCompanyID, this.MachineName);
                    }
                }
                // With the web-service target, nothing is written to GSEVENTLOG.
                return;
            }
            // Runs on this logger's connection without a using or catch, so a database error
            // here propagates to the caller.
            SqlCommand cmd = new SqlCommand("insert into GSEVENTLOG (EVENTTIME, APPNAME, APPVERSION, WINDOWSUSER, " +
                "MACHINENAME, AUTHENTICATEDUSER, PARENTCOMPANYID, THEIRCOMPANYID, DBSERVER, DBCATALOG, " +
                "NATIVEEMPLOYEEID, PRODUCTAREA, TRACKERID, BATCH,  INITIATOR,  TITLE, DETAILS, TECHNICALDETAILS, " +
                "EVENTREPORTVISIBILITY,  EXCEPTION)  values  (@EVENTTIME, @APPNAME, @APPVERSION, @WINDOWSUSER, " +
                "@MACHINENAME, @AUTHENTICATEDUSER, @PARENTCOMPANYID, @THEIRCOMPANYID, @DBSERVER, @DBCATALOG, " +
                "@NATIVEEMPLOYEEID, @PRODUCTAREA,  @TRACKERID, @BATCH, @INITIATOR, @TITLE,  @DETAILS, " +
                "@TECHNICALDETAILS, @EVENTREPORTVISIBILITY,  @EXCEPTION) ", lcon);
            // The local clock of this machine, not the database server's.
            cmd.Parameters.AddWithValue("@EVENTTIME", DateTime.Now);
            cmd.Parameters.AddWithValue("@APPNAME", this.AppName);
            cmd.Parameters.AddWithValue("@APPVERSION", this.AppVersion);
            cmd.Parameters.AddWithValue("@WINDOWSUSER", this.WindowsUser);
            cmd.Parameters.AddWithValue("@MACHINENAME", this.MachineName);
            cmd.Parameters.AddWithValue("@AUTHENTICATEDUSER", this.AuthenticatedUser);
            cmd.Parameters.AddWithValue("@PARENTCOMPANYID", this.ParentCompanyID);
            cmd.Parameters.AddWithValue("@THEIRCOMPANYID", this.TheirCompanyID);
            cmd.Parameters.AddWithValue("@DBSERVER", this.DBServer);
            cmd.Parameters.AddWithValue("@DBCATALOG", this.DBCatalog);
            // Null inputs are mapped to DBNull so the column stores NULL; a parameter whose Value
            // is null would not be sent.
            cmd.Parameters.AddWithValue("@NATIVEEMPLOYEEID", nativeEmployeeID == null ? DBNull.Value : (object)nativeEmployeeID);
            cmd.Parameters.AddWithValue("@PRODUCTAREA", productArea == null ? DBNull.Value : (object)productArea);
            cmd.Parameters.AddWithValue("@BATCH", batch == null ? DBNull.Value : (object)batch);
            cmd.Parameters.AddWithValue("@TRACKERID", trackerID == null ? DBNull.Value : (object)trackerID);
            cmd.Parameters.AddWithValue("@INITIATOR", initiator.ToString());
            cmd.Parameters.AddWithValue("@TITLE", description);
            cmd.Parameters.AddWithValue("@DETAILS", details == null ? DBNull.Value : (object)details);
            cmd.Parameters.AddWithValue("@TECHNICALDETAILS", technicalDetails == null ? DBNull.Value : (object)technicalDetails);
            cmd.Parameters.AddWithValue("@EVENTREPORTVISIBILITY", eventreportvisibility.ToString());
            cmd.Parameters.AddWithValue("@EXCEPTION", exceptionAsString == null ? DBNull.Value : (object)exceptionAsString);
            // Parameters are matched by name, so BATCH and TRACKERID being added in a different
            // order from the column list has no effect.
            cmd.ExecuteNonQuery();
        }
    }
}
