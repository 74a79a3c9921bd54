/*
 * Reads and writes string key/value settings kept in the GSHASH table, through one static instance
 * that InitForConnection builds. In cached mode the constructor loads every row into a dictionary
 * and reads are served from it. In the other mode each indexer read queries the table again, with
 * retries. Writes always update the dictionary first and then replace the row inside one
 * transaction. Keys and ContainsKey look only at the dictionary, so in uncached mode they show
 * only this process's writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using GSClientSecurityCommon.GeocodeSecureService;
using Syvetix.GSUtils;
using Polly;

namespace Syvetix.PayrollInspector {
    public class LocalDBSettingsStore : ILocalDBSettingsStore {

        public enum CacheMode {
            CacheSettingsInMemoryAndExpectOnlyOneUserModifying, //faster, but only when only one user is in the app
            RetrieveCurrentSettingsFromDBEachTimeSoReflectsMultiUserActivity,
            /// <summary>
            /// An alias with the same underlying value as the in-memory mode, so a comparison
            /// against either name gives the same result.
            /// </summary>
            Cached = CacheSettingsInMemoryAndExpectOnlyOneUserModifying
        }

        /// <summary>
        /// Null until InitForConnection runs. A later call replaces the instance and loads the
        /// table again if the mode is cached.
        /// </summary>
        public static LocalDBSettingsStore MySettings { get; private set; }
        private string SqlConnectionString { get; }
        /// <summary>
        /// This is static, so the indexer of an older instance follows the mode set by the latest
        /// InitForConnection call.
        /// </summary>
        private static CacheMode SelectedCacheMode { get; set; }
        /// <summary>
        /// Uses the default string comparer, so keys here are matched case-sensitively.
        /// </summary>
        private Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();
        private LocalDBSettingsStore(string sqlConnectionString) {
            this.SqlConnectionString = sqlConnectionString;
            // InitForConnection stores the mode first, so this sees the mode the store is built
            // for.
            if (SelectedCacheMode == CacheMode.CacheSettingsInMemoryAndExpectOnlyOneUserModifying) { // Use a using to ensure it closes the reader no matter what
                using (SqlConnection cn = new SqlConnection(this.SqlConnectionString)) {
                    cn.Open();
                    var cmd = new SqlCommand("select * from GSHASH", cn);
                    using (var rdr = cmd.ExecuteReader()) {
                        while (rdr.Read()) {
                            // Column 0 is read as the key and column 1 as the value. A NULL in
                            // either column makes GetString throw. When keys repeat, the first row
                            // read wins and later rows are skipped.
                            if (!this.Settings.ContainsKey(rdr.GetString(0))) {
                                this.Settings.Add(rdr.GetString(0), rdr.GetString(1));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The mode is stored before the constructor runs, so the preload decision uses this
        /// call's mode.
        /// </summary>
        public static void InitForConnection(string sqlConnectionString, CacheMode _cacheMode) {
            LocalDBSettingsStore.SelectedCacheMode = _cacheMode;
            LocalDBSettingsStore.MySettings = new LocalDBSettingsStore(sqlConnectionString);
        }
        public bool ContainsKey(string key) {
            return this.Settings.ContainsKey(key);
        }
        public Dictionary<string, string>.KeyCollection Keys { get { return this.Settings.Keys; } }
        public string this[string key] {
            get {
                try {
                    if (SelectedCacheMode == CacheMode.CacheSettingsInMemoryAndExpectOnlyOneUserModifying) {
                        // In cached mode a read never touches the database, and a missing key
                        // gives null instead of throwing.
                        return (this.Settings.ContainsKey(key) ? this.Settings[key] : null);
                    } else {
                        using (SqlConnection scon = new SqlConnection(this.SqlConnectionString)) {
                            // The connection is opened once, outside the policy, so only the query
                            // inside Execute is retried, and every attempt reuses this connection.
                            scon.Open();
                            // Three retries follow the first attempt, each after a ten-second wait
                            // and a log entry. A failure that persists costs about 30 seconds
                            // before the last exception reaches the catch below.
                            return Policy
                                .Handle<Exception>()
                                .WaitAndRetry(3, (attempt) => TimeSpan.FromSeconds(10), (exception, waittime) => { // Report the bad update
                                    TheirCompanyLogger
                                        .For(null)
                                        .LogFullEvent(null, "LocalDBSettingsStore.Get[string key]", null, null, 
                                            EventInitiators.Startup, "Unable to access GSHASH", exception.Message);
                                }).Execute(() => {
                                    var cmd = new SqlCommand("select [VALUE] from GSHASH where [KEY] = @Key", scon);
                                    cmd.Parameters.AddWithValue("@Key", key);
                                    var result = cmd.ExecuteScalar();
                                    // ExecuteScalar gives null when no row matches and DBNull for
                                    // a NULL value; both come back as null.
                                    return result != DBNull.Value ? (string)result : null;
                                });
                        }
                    }
                } catch (Exception exc) {
                    // Every failure ends here, including a failed open or exhausted retries, and
                    // is returned as null. Callers can't tell a missing key from a database error.
                    TheirCompanyLogger
                        .For(null)
                        .LogFullEvent(null, "LocalDBSettingsStore.Get[string key]", null, null, 
                            EventInitiators.Startup, "Unable to access GSHASH", exc.Message);
                    return null;
                }
            }

            set {
                TheirCompanyLogger.For(null).LogFullEvent(null, "LocalDBSettingsStore.Set[string key]", null, null, 
                    EventInitiators.User, "Updating Settings with new value", "Key: " + key + "; Value: " + value);
                // The in-memory copy changes before the database write and keeps the new value
                // even if the transaction below rolls back.
                this.Settings[key] = value;
                using (var scon = new SqlConnection(this.SqlConnectionString)) {
                    scon.Open();
                    using (var transaction = scon.BeginTransaction()) {
                        using (var cmd = new SqlCommand("DELETE GSHASH WHERE [KEY] = @Key;", scon, transaction)) {
                            // DELETE followed by INSERT replaces the row. A null value leaves only
                            // the DELETE, which removes the row, while the dictionary keeps the
                            // key mapped to null.
                            if (value != null) {
                                cmd.CommandText += "insert into GSHASH ([KEY],[VALUE]) values (@Key, @Value)";
                                cmd.Parameters.AddWithValue("@Value", value);
                            }
                            cmd.Parameters.AddWithValue("@Key", key);
                            try {
                                cmd.ExecuteNonQuery();
                                transaction.Commit();
                            } catch (Exception exc) {
                                transaction.Rollback();
                                TheirCompanyLogger.For(null).LogFullEvent(null, "LocalDBSettingsStore.Set[string key]", null, null, 
                                    EventInitiators.User, "Could not update GSHASH", null, EventReportVisibility.All, null, exc);
                            }
                        }
                    }
                }
            }
        }
    }
}
