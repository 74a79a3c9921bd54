/*
 * Checks a company's local tax codes, stored in UPR41400 with bracket rows in UPR41401, against
 * the matching codes returned by GSService, and keeps one LocalTaxMapping per code in the shared
 * mappings list. TrackerCheckForAlerts does a live pass: it streams the mapped codes, skips codes
 * whose checksum and stored reason show no change, compares the rest field by field, then stores
 * checksums and results. SetAlertsFromCache rebuilds the same list from the stored result tables
 * without calling the service. Both set AlertCount from the mismatched mappings and update the
 * tracker state. Reports and ResolveAlertsDialogForm read mappings, so one of those two methods
 * must have run first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using Syvetix.PayrollInspector.Trackers.TrackerRatesChanged.ResolutionWizard;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.GSUtils;
using GSClientSecurityCommon.GSSecureService;

namespace Syvetix.PayrollInspector.Trackers.TrackerRatesChanged
{
    public class RatesChangedTracker : Tracker
    {
        /// <summary>
        /// One entry per inspected code; a mapping with TaxesArePerfectMatch false counts as an
        /// alert. Each live check or cache load replaces the whole list; it is null until one of
        /// them runs.
        /// </summary>
        private List<LocalTaxMapping> mappings;

        public override int DisplayOrder
        {
            get
            {
                // if we're not enabled, then we automatically go to the bottom of the list
                return TrackerIsEnabled ? 20 : 70;
            }
        }

        protected override bool AlertTrackerFromCache => true;

        public override TrackerRegistrationLevels SupportedRegistrationLevel => TrackerRegistrationLevels.LocalTax;

        /// <summary>
        /// The same literal is hard-coded as ChecksumKey in the SetAlertsFromCache query, so
        /// changing this ID would stop that join from matching the checksum rows.
        /// </summary>
        public override string ID => "TaxRatesChangedTracker";

        public override int[] CRMProductID => new int[1] { 801 };

        /// <summary>
        /// Cached count of mapped codes. Zero means "not counted yet", so a real count of zero is
        /// queried again on every read.
        /// </summary>
        private int totalEntitiesToInspect { get; set; }

        /// <summary>
        /// Counts lazily with the count form of the mapped-codes query on its own connection and
        /// keeps the result. TrackerCheckForAlerts overwrites the cache at the start of every run,
        /// so after a check this matches that run.
        /// </summary>
        protected override int TotalEntitiesInspected
        {
            get
            {
                if (totalEntitiesToInspect != 0)
                {
                    return totalEntitiesToInspect;
                }
                using (SqlConnection conn = new SqlConnection(sqlConnectionString))
                {
                    conn.Open();
                    int val = (int)SqlUtils.ExecuteScalar(SqlUtils.GetCountSql(PackageStuffs.SqlOurMappedCodesAndChecksums), conn);
                    totalEntitiesToInspect = val;
                    return val;
                }
            }
        }

        /// <summary>
        /// Reports the file version of the assembly this class is loaded from, not the version of
        /// the calling program.
        /// </summary>
        public override string Version => FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

        /// <summary>
        /// The base initialisation runs first, so ID and the connection settings are in place
        /// before the batcher is created with this tracker's ID.
        /// </summary>
        public override void InitTracker(IDpiDataSource initialDataSource, bool isCurrentlyEnabled, LocalDBSettingsStore localDBSettingsHash, int parentCompanyID, int childCompanyID, string theirCompanyID, string EIN)
        {
            base.InitTracker(initialDataSource, isCurrentlyEnabled, localDBSettingsHash, parentCompanyID, childCompanyID, theirCompanyID, EIN);
            Batcher = new TaxRatesBatcher(ID);
        }

        public override string ObjectBeingVerifiedPlural => "Local Tax Codes";

        /// <summary>
        /// Setting a value whose year is 1900 also clears the last-resolved time on every mapping
        /// row. For example, a 1900-01-01 value runs the reset and is then stored; a value in any
        /// other year is only stored.
        /// </summary>
        public override DateTimeOffset LastShowedResolution
        {
            get
            {
                return base.LastShowedResolution;
            }
            set
            {
                if (value.Year == 1900)
                {
                    // reset last-shown timestamps
                    using (SqlConnection resetConn = new SqlConnection(sqlConnectionString))
                    {
                        resetConn.Open();
                        // The statement has no WHERE clause, so every row in gslmapping is reset,
                        // not just the rows for one company code.
                        SqlCommand resetCommand = new SqlCommand("update gslmapping set lastresolveddto = null", resetConn);
                        resetCommand.ExecuteNonQuery();
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.ResetLastShowedResolution", ID, null, EventInitiators.user, "User Reset Last Resolution", "Updated the last resolved DTO to null for all mapped GS local tax codes", EventReportVisibility.Public);
                    }
                }
                // Reached in both cases, so the sentinel date itself is also stored as the
                // last-shown time.
                base.LastShowedResolution = value;
            }
        }

        /// <summary>
        /// Built again on each read. The first report gets the number of mismatched mappings, and
        /// it reads mappings, so it needs a completed check or cache load.
        /// </summary>
        public override List<TrackerReport> Reports => new List<TrackerReport> { Trackers.TrackerRatesChanged.Reports.TaxRateUpdatesReport(mappings.Where(row => row.TaxesArePerfectMatch == false).Count(), AppSettings.LastInspected), Trackers.TrackerRatesChanged.Reports.AvailableLocalsReport(AppSettings.LastInspected) };

        public override Control SetupControl
        {
            // Reading the setup control also checks a precondition: at least one identified code
            // must be tied to an employee. SettingsError is set when none are and cleared
            // otherwise, before the base control is returned.
            get
            {
                using (SqlConnection checkConn = new SqlConnection(sqlConnectionString))
                {
                    checkConn.Open();
                    string queryAll = PackageStuffs.SqlOurMappedCodesThatAreMappedToAnEE;
                    // Turns the package's row query into a count by replacing the select list and
                    // dropping the ORDER BY, which SQL Server rejects in an aggregate without
                    // GROUP BY. Both replacements match exact text, so a differently written query
                    // would pass through unchanged.
                    string countSql = queryAll.Replace("gs.*", "count(*)").Replace("order by gp.LOCALTAX", "");
                    int mappedCodeCount = (int)SqlUtils.ExecuteScalar(countSql, checkConn);
                    if (mappedCodeCount == 0)
                    {
                        SettingsError = "You have not identified any of your active local codes.  Please use the 'Local Code Identification' setting before attempting to enable this tracker.";
                    }
                    else
                    {
                        SettingsError = null;
                    }
                    return base.SetupControl;
                }
            }
        }

        /// <summary>
        /// Produces one integer fingerprint of a code's header row and all its bracket rows.
        /// CHECKSUM hashes each joined row and CHECKSUM_AGG folds the rows together, so editing any
        /// listed column usually changes the result; different data can still collide. The left
        /// join keeps codes with no brackets, with null bracket columns. A null code becomes an
        /// empty string and single quotes are doubled, so O'NEIL is queried as 'O''NEIL'.
        /// </summary>
        public int GetCompleteLocalTaxCodeChecksum(SqlConnection scon, string localTaxCode)
        {
            string dtlsql = "select CHECKSUM_AGG(CHECKSUM(" +
             @"  ti.DSCRIPTN
, ti.EXMTAMNT
, ti.INACTIVE
, ti.LCLTAXRT
, ti.LCLTXAMT
, ti.LCLTXCAL_1
, ti.LCLTXCAL_2
, ti.LCLTXCAL_3
, ti.LCLTXCAL_4
, ti.LCLTXCAL_5
, ti.LOCALTAX
, ti.MAXPERYR
, ti.MNTXBLWG
, ti.MYTDTXWG
, ti.STDDEDAM
, ti.STDDMTHD
, ti.STDDPCNT
, ti.STDEDMAX
, ti.STDEDMIN
, ti.TAXTYPE
, tr.LOCALTAX
, tr.RXBRKTRT
, tr.TXBREXWG
, tr.TXBRKTAM
, tr.TXBRULMT
, tr.TXTBLSEQ
            " + ")) from UPR41400 ti left join UPR41401 tr on ti.LOCALTAX = tr.LOCALTAX where ti.LOCALTAX = '" + (localTaxCode ?? "").Replace("'", "''") + "'";
            // Runs on the caller's connection, which must already be open; this method neither
            // opens nor closes it.
            return SqlUtils.ExecuteScalarInt(dtlsql, scon);
        }

        /// <summary>
        /// Runs one full inspection. Each mapped code is either skipped as unchanged, recorded as
        /// discontinued or not found, or compared with the service's header and bracket rows. After
        /// the loop it counts alerts, stores checksums for exact matches, stores all results and
        /// signals a state change. Cancellation at any checkpoint stops through DoBatchCancel
        /// before anything is stored, and the list stays partly filled.
        /// </summary>
        protected override void TrackerCheckForAlerts(string loggingBatchID, CancellationToken cancellationToken)
        {
            // One service client is shared by every call in the run.
            GSService gsservice = new GSService("");
            // Every log event of this run carries this id, so one inspection's entries can be
            // grouped.
            string thinkGuid = Guid.NewGuid().ToString();
            // Declared once for the whole run and set through the out parameter of each service
            // call. Each later check reads whatever the most recent call left, which can come from
            // an earlier step for the same code.
            string errorResult = null;
            TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Checking for Tax Rate Change Alerts");
            try
            {
                using (SqlConnection sqlConn = new SqlConnection(sqlConnectionString))
                {
                    sqlConn.Open();
                    // A second connection is needed because readerConn stays busy with the open
                    // data reader. All other queries in the loop go through sqlConn while the
                    // reader is open.
                    using (SqlConnection readerConn = new SqlConnection(sqlConnectionString))
                    {
                        readerConn.Open();
                        // Starts a fresh list, so results from an earlier check or cache load are
                        // dropped even if this run is cancelled.
                        mappings = new List<LocalTaxMapping>();

                        // get all of the our codes from the package and count how many we have so it's valid for the next step and then grab our the codes and their checksums
                        string ourCodesAndChecksums = PackageStuffs.SqlOurMappedCodesAndChecksums;
                        string sqlCountOurRowsWithChecksums = SqlUtils.GetCountSql(ourCodesAndChecksums);
                        totalEntitiesToInspect = (int)SqlUtils.ExecuteScalar(sqlCountOurRowsWithChecksums, sqlConn);

                        //// CONFIGURE PROGRESS PANEL
                        thinkingProgressMaximum = 1 + totalEntitiesToInspect;
                        // The maximum is the code count plus one for the final "Finalizing
                        // Results" step. Each row advances the bar once, including rows skipped
                        // later, so 12 codes give a maximum of 13 and 13 increments.
                        ThinkingProgressUpdateValue(0, null);

                        using (var reader = SqlUtils.GetReader(ourCodesAndChecksums, readerConn))
                        {
                            while (reader.Read())
                            {
                                // Each cancellation check returns right after DoBatchCancel,
                                // without storing checksums or results for the codes already
                                // handled.
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    DoBatchCancel();
                                    return;
                                }
                                LocalTaxCodeObject localTaxCodeToCheck = null;
                                try
                                {
                                    // If loading fails the variable is still null, so the log
                                    // entry has no code id. The wrapped exception leaves the loop
                                    // and is reported by the outer catch, which ends the whole
                                    // run.
                                    localTaxCodeToCheck = PackageStuffs.GetLocalTaxCode(sqlConn, reader.GetString("gplocaltax"));
                                }
                                catch(Exception exc)
                                {
                                    TheirCompanyLogger.For(null).LogFullEvent(localTaxCodeToCheck?.LocalTaxCodeID, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Error Getting Local Tax Code", "their tax code " + localTaxCodeToCheck + ": error while getting local code from package", EventReportVisibility.All, null, exc);
                                    throw new Exception("Error constructing GP code for " + reader.GetString("gplocaltax"), exc);
                                }

                                // Fingerprint of the current company data. It is compared with the
                                // cached value just below and is saved again for exact matches
                                // after the loop.
                                localTaxCodeToCheck.ChecksumOfThisData = GetCompleteLocalTaxCodeChecksum(sqlConn, localTaxCodeToCheck.LocalTaxCodeID);

                                if (cancellationToken.IsCancellationRequested)
                                {
                                    DoBatchCancel();
                                    return;
                                }

                                string ourmatchedcode = reader.GetString("gslocaltax");

                                // Builds the progress label from the code's text. If ToString gave
                                // "ABC: City 1.5 %", the id prefix is removed and the space before
                                // the percent sign closed, giving "Checking City 1.5%...".
                                string nextupcode = "Checking " + localTaxCodeToCheck.ToString().Replace(localTaxCodeToCheck.LocalTaxCodeID + ": ", "").Replace(" %", "%") + "...";
                                ThinkingProgressIncrementValue(1, nextupcode);

                                // The 1900 date is the fallback, so a code with no recorded change
                                // date is asked about changes since 1900.
                                DateTime lastCheckedTime = new DateTime(1900, 1, 1);
                                try
                                {
                                    var localDTO = reader.GetDateTimeOffset("LastChangedDateOffset");
                                    lastCheckedTime = localDTO.DateTime;
                                }
                                catch (Exception)
                                {
                                    // A missing change date keeps the 1900 default set above.
                                    lastCheckedTime = new DateTime(1900, 1, 1);
                                }
                                var reason = reader.GetString("LastChangedReason");
                                var cachedChecksum = reader.GetInt("CachedChecksum");
                                WSDataRow gsLocalTaxRow = null;
                                // Shortcut for codes already inspected: a stored reason must exist
                                // and the local data must be unchanged since the checksum was
                                // saved. Only then is the service asked for changes since the last
                                // change date. A row fetched here is reused below, so the full
                                // fetch is skipped.
                                if (!string.IsNullOrWhiteSpace(reason) && localTaxCodeToCheck.ChecksumOfThisData == cachedChecksum)
                                {
                                    // Up to three attempts with a five-second pause after the
                                    // first and second failures. The filter lets the third failure
                                    // through: retries 0 fails and sleeps, 1 fails and sleeps, and
                                    // at 2 the exception leaves the loop and reaches the outer
                                    // catch.
                                    for (int retries = 0; retries < 3; retries++)
                                    {
                                        try
                                        {
                                            gsLocalTaxRow = gsservice.GetGSLocalTaxCodeRowFilteredChangedSince(out errorResult, PackageStuffs.webkey, reader.GetString("gslocaltax"), lastCheckedTime, true);
                                            break;
                                        }
                                        catch when (retries < 2)
                                        {
                                            Thread.Sleep(TimeSpan.FromSeconds(5));
                                        }
                                    }
                                    // Only this exact text skips the code. It does not reach the
                                    // comparison, is not added to mappings and is not counted as
                                    // an alert.
                                    if (errorResult == "No Updates Since")
                                    {
                                        // we're clean since we last checked, so we can skip it
                                        continue;
                                    }
                                }

                                if (cancellationToken.IsCancellationRequested)
                                {
                                    DoBatchCancel();
                                    return;
                                }

                                TheirCompanyLogger.For(null).LogFullEvent(localTaxCodeToCheck.LocalTaxCodeID, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Checking Tax Code for Updates", string.Format("Gpcode is {0} needs a deep-dive check against GS tax codes.", localTaxCodeToCheck.LocalTaxCodeID));

                                // A code loaded without an id is passed over with no mapping, so
                                // it is neither reported nor counted.
                                if (localTaxCodeToCheck.LocalTaxCodeID != null)
                                {
                                    // Loads the company's bracket rows into the object before the
                                    // comparison, reading the code from the current reader row.
                                    localTaxCodeToCheck.AddAllTableRows(reader.GetString("gplocaltax"), sqlConn);

                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        DoBatchCancel();
                                        return;
                                    }
                                    LocalTaxCodeObject gsLocalTaxCode;
                                    WSDataRow[] gsLocalTaxTableRows;
                                    LocalTaxMapping singleMapping;

                                    // Fetches the whole service row, with DateTime.MinValue
                                    // meaning no date filter, only when the shortcut did not
                                    // already return one. It uses the same three-attempt retry as
                                    // above.
                                    if (gsLocalTaxRow == null)
                                    {
                                        for (int retries = 0; retries < 3; retries++)
                                        {
                                            try
                                            {
                                                gsLocalTaxRow = gsservice.GetGSLocalTaxCodeRowFilteredChangedSince(out errorResult, PackageStuffs.webkey, reader.GetString("gslocaltax"), DateTime.MinValue, true);
                                                break;
                                            }
                                            catch when (retries < 2)
                                            {
                                                Thread.Sleep(TimeSpan.FromSeconds(5));
                                            }
                                        }
                                    }

                                    // here's our error check - if we couldn't find a code, then we're done
                                    if (errorResult != null)
                                    {
                                        TheirCompanyLogger.For(null).LogFullEvent(localTaxCodeToCheck.LocalTaxCodeID, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Error getting details of GS Tax Code from WS", string.Format(" their gpcode is {0}, our code is {1}", localTaxCodeToCheck.LocalTaxCodeID, reader.GetString("gslocaltax")), EventReportVisibility.All, "GetGSLocalTaxCodeRowChangedSince");
                                        ReportTrackerError("There was an error while downloading current local tax information.", new Exception("No tax code details found from WS for mapped code"));
                                        return;
                                    }

                                    // With no service row, codes that start with these prefixes
                                    // get a fixed explanation instead of a not-found message. They
                                    // are counted as alerts without fetching bracket rows.
                                    if (gsLocalTaxRow == null)
                                    {
                                        if (ourmatchedcode.StartsWith("PR") || ourmatchedcode.StartsWith("PS") || ourmatchedcode.StartsWith("LM") || ourmatchedcode.StartsWith("LS"))
                                        {
                                            TheirCompanyLogger.For(null).LogFullEvent(localTaxCodeToCheck.LocalTaxCodeID, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Found Discontinued Tax Code", string.Format("their tax code {0} was mapped to our {1}, which is discontinued. Will be noting at such and not checking for updates.", localTaxCodeToCheck, ourmatchedcode));
                                            LocalTaxMapping tempmapping = new LocalTaxMapping(localTaxCodeToCheck, null);
                                            tempmapping.Differences = @"
As of January 1st, 2012, Pennsylvania accounts for resident taxes only in a combined (i.e. total) fashion.  Dynamics Payroll Inspector does not provide rate updates for the individual resident municipality or school district tax codes (either EITs or LSTs) and users are advised to instead use the combined tax codes available through this product (which will be recommended within the Act32 wizard).  You may wish to deactivate this code within your " + PackageStuffs.ShortName + " system and use this product to add the correct Municipal + School Combined tax code instead.";
                                            tempmapping.TaxesArePerfectMatch = false;
                                            mappings.Add(tempmapping);
                                            continue;
                                        }
                                    }

                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        DoBatchCancel();
                                        return;
                                    }

                                    // Any other code with no service row gets a not-found mapping
                                    // and counts as an alert.
                                    if (gsLocalTaxRow == null)
                                    {
                                        TheirCompanyLogger.For(null).LogFullEvent(localTaxCodeToCheck.LocalTaxCodeID, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Could not find GS Tax Code from WS", string.Format("their gpcode is {0}, our code is {1}", localTaxCodeToCheck.LocalTaxCodeID, reader.GetString("gslocaltax")), EventReportVisibility.All, "GetGSLocalTaxCodeRowChangedSince");
                                        LocalTaxMapping notFoundMapping = new LocalTaxMapping(localTaxCodeToCheck, null);
                                        notFoundMapping.Differences = @"
The Dynamics Payroll Inspector was no longer able to find information on this locality. It is likely no longer an active local tax. Please re-identify your " + PackageStuffs.ShortName + " code to an existing local tax in in the application settings and try updating again.";
                                        notFoundMapping.TaxesArePerfectMatch = false;
                                        mappings.Add(notFoundMapping);
                                        continue;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // The service returns parallel name and value arrays.
                                            // They are turned into a data row so the service code
                                            // can be built the same way as a local one.
                                            gsLocalTaxCode = new LocalTaxCodeObject(SqlUtils.GetDataRowFromWSDataInformation(gsLocalTaxRow.names, gsLocalTaxRow.vals));
                                        }
                                        catch (Exception exc)
                                        {
                                            TheirCompanyLogger.For(null).LogFullEvent(localTaxCodeToCheck.LocalTaxCodeID, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Error constructing GS Code from WS Return", string.Format("their gpcode is {0}, our code is {1}", localTaxCodeToCheck.LocalTaxCodeID, reader.GetString("gslocaltax")), EventReportVisibility.All, null, exc);
                                            throw new Exception("Error contsructing GS Code for " + reader.GetString("gslocaltax"), exc);
                                        }
                                        gsLocalTaxTableRows = null;
                                        // The post-increment gives the body retries values 1, 2
                                        // and 3. Failures at 1 and 2 are logged as "Retrying"; a
                                        // failure at 3 reports the error and ends the run. There
                                        // is no pause between these attempts.
                                        int retries = 0;
                                        while (retries++ < 3)
                                        {
                                            if (cancellationToken.IsCancellationRequested)
                                            {
                                                DoBatchCancel();
                                                return;
                                            }

                                            try
                                            {
                                                // Cleared before each attempt so an error left from
                                                // earlier does not count as a failure of this call.
                                                errorResult = null;
                                                gsLocalTaxTableRows = gsservice.GetGSLocalTaxTableRows(out errorResult, PackageStuffs.webkey, reader.GetString("gslocaltax"));
                                            }
                                            catch (Exception exc)
                                            {
                                                // An exception only fills errorResult if the call
                                                // did not already set one, which keeps the service's
                                                // own message when both happen.
                                                if (errorResult == null)
                                                {
                                                    errorResult = exc.Message + ": " + exc.StackTrace;
                                                }
                                            }
                                            if (errorResult == null)
                                            {
                                                break;
                                            }
                                            TheirCompanyLogger.For(null).LogFullEvent(localTaxCodeToCheck.LocalTaxCodeID, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Error getting GS Tax Table from WS Return", string.Format("their gpcode is {0}, our code is {1}", localTaxCodeToCheck.LocalTaxCodeID, reader.GetString("gslocaltax")) + (retries > 2 ? ". Retries exceeded, aborting." : ". Retrying."), EventReportVisibility.All, null, new Exception(errorResult));
                                            if (retries > 2)
                                            {
                                                ReportTrackerError("There was an error while downloading current local tax information.", new Exception("could not find gs tax table rows. (Max retries exceeded.)" + errorResult));
                                                return;
                                            }
                                        }
                                        // A null result with no error leaves the service code with
                                        // no bracket rows, and it is compared that way.
                                        if (gsLocalTaxTableRows != null)
                                        {
                                            foreach (WSDataRow row in gsLocalTaxTableRows)
                                            {
                                                if (cancellationToken.IsCancellationRequested)
                                                {
                                                    DoBatchCancel();
                                                    return;
                                                }

                                                gsLocalTaxCode.AddTableRow(SqlUtils.GetDataRowFromWSDataInformation(row.names, row.vals));
                                            }
                                        }

                                        if (cancellationToken.IsCancellationRequested)
                                        {
                                            DoBatchCancel();
                                            return;
                                        }

                                        // Pairs the local code with the service code. Compare
                                        // fills in the differences and match flag that the alert
                                        // count reads later.
                                        singleMapping = new LocalTaxMapping(localTaxCodeToCheck, gsLocalTaxCode);
                                        try
                                        {
                                            singleMapping.Compare();
                                        }
                                        catch (Exception exc)
                                        {
                                            TheirCompanyLogger.For(null).LogFullEvent(localTaxCodeToCheck.LocalTaxCodeID, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Overeall Error Comparing GS codes to GP Codes", string.Format("their gpcode is {0}, our code is {1}", localTaxCodeToCheck.LocalTaxCodeID, reader.GetString("gslocaltax")), EventReportVisibility.All, null, exc);
                                            // A comparison failure does not stop the run. The
                                            // mapping keeps a generic message in place of the real
                                            // differences and is still added.
                                            singleMapping.Differences = @"
The Dynamics Payroll Inspector experienced an unexpected error while checking your Local Code for updates.";
                                        }

                                        TheirCompanyLogger.For(null).LogFullEvent(localTaxCodeToCheck.LocalTaxCodeID, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Finished Comparing Tax Code", singleMapping.ToString());

                                        // add to our mappings
                                        mappings.Add(singleMapping);
                                    }
                                }
                            }
                        }

                        // The extra step counted in the progress maximum, reached only when the
                        // loop finishes without cancelling.
                        ThinkingProgressIncrementValue(1, "Finalizing Results...");

                        if (cancellationToken.IsCancellationRequested)
                        {
                            DoBatchCancel();
                            return;
                        }

                        // Records the run with the number of mappings built. Codes skipped as
                        // unchanged are not in that number.
                        VoyeurUtils.SubmitGenericVoyeur(true, false, "DPI", TrackerVariables.RegisteredParentCompanyID, sqlConn.Database, GreatPlains.GPCompanyName(sqlConn), -1, "UpdateCheck", DateTime.Now, mappings.Count, 0, "WizardControl");

                        if (cancellationToken.IsCancellationRequested)
                        {
                            DoBatchCancel();
                            return;
                        }

                        // Reopens the connection if it was closed during the loop, because the
                        // checksum updates and result storage below use it.
                        if (sqlConn.State == ConnectionState.Closed)
                        {
                            sqlConn.Open();
                        }

                        // Mismatches include discontinued and not-found codes, so each of those
                        // counts as an alert just like a real rate difference.
                        AlertCount = mappings.Where(row => row.TaxesArePerfectMatch == false).Count();

                        SetMyTrackerState(GetMyAlertState());

                        // Only exact matches get their new checksum stored. Mismatched codes keep
                        // the previous value, so the next run will not see them as unchanged.
                        foreach (LocalTaxMapping solutionMapping in mappings.Where(row => row.TaxesArePerfectMatch == true))
                        {
                            if (cancellationToken.IsCancellationRequested)
                            {
                                DoBatchCancel();
                                return;
                            }

                            // update our checksums
                            Utils.UpdateGSDPIChecksum(sqlConn, ID, solutionMapping.GPLocalTax.LocalTaxCodeID, "", solutionMapping.GPLocalTax.ChecksumOfThisData);
                        }

                        // Hands over the full list, matches and alerts alike, on the same open
                        // connection. Progress completion and the state-changed event come only
                        // after this succeeds.
                        PackageStuffs.RefreshTrackerTaxRatesResults(sqlConn, mappings);
                        ThinkingProgressCompleteValue();
                        FireStateChangedEvent();
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Finished Checking Tax Codes for Update Alerts", AlertCount + " alerts found on " + mappings.Count + " examined codes");
                    }
                }
            }
            catch (Exception exc)
            {
                // unexpected errors - report that our tracker can't work - encapsulate all exceptions into this single bad event
                ReportTrackerError("Syvetix encountered an unexpected error while checking your local codes for updates.", exc);
                // Every failure that escapes, including a third failed retry or a code that could
                // not be built, ends here as one tracker error plus a log entry. The list stays as
                // far as it got.
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, thinkGuid, EventInitiators.software, "Overall error when attempting to check Dynamics local taxes for updates", null, EventReportVisibility.All, null, exc);
            }
        }

        /// <summary>
        /// Rebuilds mappings and the alert state from stored results, without calling the service.
        /// The inner join drops results for codes no longer in UPR41400. The bracket join returns
        /// one row per stored bracket row. Codes whose checksum row has the reason 'Ignored' are
        /// left out.
        /// </summary>
        public override void SetAlertsFromCache()
        {
            mappings = new List<LocalTaxMapping>();
            using (SqlConnection sqlConn = new SqlConnection(sqlConnectionString))
            {
                sqlConn.Open();
                using (SqlCommand cmd = new SqlCommand(@"SELECT tr.*, tt.*
FROM GS_TrackerTaxRatesResults tr
JOIN UPR41400 t ON t.LOCALTAX = tr.GPLocalTaxCodeID
LEFT JOIN GS_TrackerTaxRateResultsTaxTable tt ON tt.TrackerTaxRatesResultsID = tr.TrackerTaxRatesResultsID
LEFT JOIN GSDPIChecksums h (NOLOCK) ON tr.GPLocalTaxCodeID = h.PrimaryID AND h.SecondaryID = '' AND h.ChecksumKey = 'TaxRatesChangedTracker'
WHERE ISNULL(h.LastChangedReason, '') <> 'Ignored'", sqlConn))
                {
                    using (GSSqlDataReader read = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        while (read.Read())
                        {
                            string gsCode = read.GetString("GSLocalTaxCodeID");
                            string gpCode = read.GetString("GPLocalTaxCodeID");
                            // An empty service code marks a result stored with no service side,
                            // such as discontinued or not-found codes. It counts as a match only
                            // if its stored differences text is empty.
                            if (string.IsNullOrEmpty(gsCode))
                            {
                                mappings.Add(new LocalTaxMapping(new LocalTaxCodeObject() { LocalTaxCodeID = read.GetString("GPLocalTaxCodeID") }, null)
                                {
                                    Differences = read.GetString("Differences"),
                                    TaxesArePerfectMatch = string.IsNullOrEmpty(read.GetString("Differences"))
                                });
                            }
                            else
                            {
                                // Only the first row for a local and service code pair builds the
                                // mapping; repeated rows from the bracket join are skipped here.
                                if (!mappings.Any(m => m.GSLocalTax != null && m.GSLocalTax.LocalTaxCodeID == gsCode && m.GPLocalTax.LocalTaxCodeID == gpCode))
                                {
                                    LocalTaxCodeObject gsLTC = new LocalTaxCodeObject
                                    {
                                        LocalTaxCodeID = gsCode,
                                        Description = read.GetString("Description"),
                                        State = read.GetString("State"),
                                        ReadableLocalTaxName = read.GetString("ReadableLocalTaxName")
                                    };
                                    // Spaces are removed so stored display text matches enum
                                    // member names. If parsing fails, TryParse leaves the value at
                                    // the enum's default without an error. The deduction method
                                    // and tax type below are parsed without removing spaces.
                                    Enum.TryParse(read.GetString("FirstCalculationStep").Replace(" ", string.Empty), out CalculationSteps _fcs);
                                    Enum.TryParse(read.GetString("SecondCalculationStep").Replace(" ", string.Empty), out CalculationSteps _scs);
                                    Enum.TryParse(read.GetString("ThirdCalculationStep").Replace(" ", string.Empty), out CalculationSteps _tcs);
                                    Enum.TryParse(read.GetString("FourthCalculationStep").Replace(" ", string.Empty), out CalculationSteps _fths);
                                    Enum.TryParse(read.GetString("FifthCalculationStep").Replace(" ", string.Empty), out CalculationSteps _ffs);
                                    gsLTC.FirstCalculationStep = _fcs;
                                    gsLTC.SecondCalculationStep = _scs;
                                    gsLTC.ThirdCalculationStep = _tcs;
                                    gsLTC.FourthCalculationStep = _fths;
                                    gsLTC.FifthCalculationStep = _ffs;
                                    gsLTC.ExemptionAmount = read.GetDecimal("ExemptionAmount");
                                    gsLTC.MinimumTaxableWages = read.GetDecimal("MinimumTaxableWages");
                                    gsLTC.YTDTaxableWageLimit = read.GetDecimal("YTDTaxableWageLimit");
                                    gsLTC.LocalTaxRate = read.GetDecimal("LocalTaxRate");
                                    gsLTC.LocalTaxAmount = read.GetDecimal("LocalTaxAmount");
                                    gsLTC.MaximumPerYear = read.GetDecimal("MaximumPerYear");
                                    Enum.TryParse(read.GetString("StandardDeductionMethod"), out DeductionMethods _sdm);
                                    gsLTC.StandardDeductionMethod = _sdm;
                                    gsLTC.StandardDeductionPercent = read.GetDecimal("StandardDeductionPercent");
                                    gsLTC.StandardDeductionAmount = read.GetDecimal("StandardDeductionAmount");
                                    gsLTC.StandardDeductionMaximum = read.GetDecimal("StandardDeductionMaximum");
                                    gsLTC.StandardDeductionMinimum = read.GetDecimal("StandardDeductionMinimum");
                                    Enum.TryParse(read.GetString("TaxType"), out TaxTypes _tt);
                                    gsLTC.TaxType = _tt;
                                    mappings.Add(new LocalTaxMapping(new LocalTaxCodeObject() { LocalTaxCodeID = read.GetString("GPLocalTaxCodeID") }, gsLTC)
                                    {
                                        Differences = read.GetString("Differences"),
                                        TaxesArePerfectMatch = string.IsNullOrEmpty(read.GetString("Differences"))
                                    });
                                }
                                // Finds the mapping for this local and service pair, whether it
                                // was added just above or on an earlier row, so each bracket row
                                // is attached to one shared object.
                                LocalTaxCodeObject ltcGS = mappings.Where(m => m.GSLocalTax != null && m.GSLocalTax.LocalTaxCodeID == gsCode && m.GPLocalTax.LocalTaxCodeID == gpCode).Select(gs => gs.GSLocalTax).FirstOrDefault();
                                // Only rows with a positive result table id carry a bracket row;
                                // the others add nothing to the table.
                                if (read.GetInt("ResultTaxTableID") > 0)
                                {
                                    LocalTaxTableRow _ltt = new LocalTaxTableRow
                                    {
                                        SequenceNumber = read.GetInt("SequenceNumber"),
                                        TaxBracketUpperLimit = read.GetDecimal("TaxBracketUpperLimit"),
                                        TaxBracketAmount = read.GetDecimal("TaxBracketAmount"),
                                        TaxBracketRate = read.GetDecimal("TaxBracketRate"),
                                        TaxBracketExcessWages = read.GetDecimal("TaxBracketExcessWages")
                                    };
                                    // The table is created on the first bracket row, so a code
                                    // with no stored brackets keeps a null table.
                                    if (ltcGS.LocalTaxTable == null)
                                    {
                                        ltcGS.LocalTaxTable = new LocalTaxTable();
                                    }
                                    ltcGS.LocalTaxTable.AddRow(_ltt);
                                }
                            }
                        }
                    }
                }
                // Runs after the reader is disposed, so the connection is free again. It replaces
                // each stub that holds only the id with the full local code loaded from the
                // package.
                mappings.ForEach(m =>
                {
                    m.GPLocalTax = PackageStuffs.GetLocalTaxCode(sqlConn, m.GPLocalTax.LocalTaxCodeID);
                });
            }
            // Same alert rule as the live check: every mapping that is not an exact match counts.
            AlertCount = mappings.Where(row => row.TaxesArePerfectMatch == false).Count();
            SetMyTrackerState(GetMyAlertState());
        }

        /// <summary>
        /// A new form is created on every read and given the current list and this tracker, so it
        /// needs mappings to be filled first.
        /// </summary>
        public override Form ResolveAlertsDialogForm => new SinglePageRateUpdateResolveForm(mappings, this);
    }
}
