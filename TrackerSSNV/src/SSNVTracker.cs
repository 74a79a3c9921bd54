/*
 * Runs a company-level check of employee SSNs and names against a verification web service. Each
 * run rebuilds its in-memory results from the GS_SSNVTrackerResults table, polls the service for
 * batches still marked Pending, and then submits employees whose SSN, name or (optionally) birth
 * date changed as a new batch. Results go back into that table through RefreshSSNVBatchResults,
 * and verified employees get a new checksum through GSUpdateDPIChecksum. SetAlertsFromCache
 * recounts alerts after each stage. ErrorCode is stored as the enum name, so the 'Pending' filter
 * in GetPendingEmployeesByBatch and the enum parse in SetAlertsFromCache both depend on that
 * spelling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;

using GSClientSecurityCommon.GSSecureService;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers.TrackerSSNV;

using System.Threading;

using Syvetix.GSUtils;

namespace Syvetix.PayrollInspector.Trackers.TrackerSSNV
{
    public class SSNVTracker : Tracker
    {
        SSNVSettings setupControl;

        /// <summary>
        /// Rebuilt from the database by SetAlertsFromCache, which clears it first. Holds one entry
        /// per employee, and its non-Valid entries make up AlertCount. The same list instance is
        /// passed to the resolution dialog.
        /// </summary>
        List<WSBriefTypicaEmployee> allCachedSSNVResults = new List<WSBriefTypicaEmployee>();

        /// <summary>
        /// Set by SubmitBatch only after the service returns a batch with a nonzero id. It then
        /// holds the RefreshCacheID that TrackerCheckForAlerts passed in as datapass.
        /// </summary>
        public string DataPasswordSecret { get; private set; }

        const string webserviceKey = "YOUR_WEBSERVICE_KEY";

        const string TPIXAuthenticationKey = "YOUR_TPIX_AUTHENTICATION_KEY";

        /// <summary>
        /// Whether result rows may also be keyed by CommonEmployeeID (GSHASH, like the other SSNV settings).
        /// </summary>
        bool IndexByEECommonEmployeeID => localDBSettingsHash["SSNVIndexByEECommonEmployeeID"] == "True";

        /// <summary>
        /// The minimum batch id to include
        /// </summary>
        private const int minBatchID = 319;

        public SSNVTracker() : base() { }

        /// <summary>
        /// Enabled trackers sort ahead of disabled ones, at 50 against 100.
        /// </summary>
        public override int DisplayOrder => TrackerIsEnabled ? 50 : 100;

        protected override bool AlertTrackerFromCache => true;

        public override TrackerRegistrationLevels SupportedRegistrationLevel
        {
            get { return TrackerRegistrationLevels.CompanyLevel; }
        }

        public override string ID
        {
            get
            {
                return "SSNVTracker";
            }
        }

        public override string Version
        {
            get
            {
                // Reports the file version of the assembly this tracker is loaded from, not the
                // version of the host program.
                return FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
            }
        }

        public override int[] CRMProductID
        {
            get
            {
                return new[] { 746 };
            }
        }

        public override System.Windows.Forms.Control SetupControl
        {
            get
            {
                // Runs on every read of the property, so the settings control always sees the
                // company EIN with dashes and spaces stripped. A null EIN stores null.
                localDBSettingsHash["CompanyEIN"] = EIN?.Replace("-", "").Replace(" ", "");//this is the spacebar
                // The control is created once and reused, but InitSettings runs on every read so
                // it reloads from the settings hash each time.
                if (this.setupControl == null)
                    this.setupControl = new SSNVSettings(base.localDBSettingsHash, this);
                setupControl.InitSettings();
                return setupControl;
            }
        }

        public override void InitTracker(IDpiDataSource initialDataSource, bool isCurrentlyEnabled, LocalDBSettingsStore localDBSettingsHash, int parentCompanyID, int childCompanyID, string theirCompanyID, string EIN)
        {
            base.InitTracker(initialDataSource, isCurrentlyEnabled, localDBSettingsHash, parentCompanyID, childCompanyID, theirCompanyID, EIN);

            // The batcher is created after base initialisation, using this tracker's ID.
            this.Batcher = new SSNVBatcher(ID);
        }

        /// <summary>
        /// Both flags are reloaded from settings at the start of each TrackerCheckForAlerts run.
        /// The DOB flag also decides whether birth date goes into the checksum written for verified
        /// employees.
        /// </summary>
        bool shouldCheckDOBs = false;
        bool includeInactive = false;

        /// <summary>
        /// Inherited method that announces new alerts to the TPC Master
        /// </summary>
        protected override void TrackerCheckForAlerts(string loggingBatchID, CancellationToken cancellationToken)
        {

            #region BEGIN CHECKFORALERTS

            // The progress updates below use steps 1 through 5, and ThinkingProgressCompleteValue
            // finishes the bar.
            thinkingProgressMaximum = 6;

            string checkForAlertsEventID = System.Guid.NewGuid().ToString();

            //try to get the settings values to see if these are supposed to be included
            shouldCheckDOBs = localDBSettingsHash["SSNVCheckDOB"] == "True";
            includeInactive = localDBSettingsHash["SSNVIncludeInactive"] == "True";

            try
            {
                // The same id is used to construct the service client and is later stored in
                // DataPasswordSecret once a batch submission succeeds.
                var RefreshCacheID = System.Guid.NewGuid().ToString();

                GSService gs = new GSService(RefreshCacheID);

                // When the service refuses processing for the parent company, the run stops before
                // any cache or database work. The service's own offline message is shown if it has
                // one, and the fixed maintenance text otherwise. Both are thrown as
                // UserFriendlyException so the catch below shows the message unchanged.
                if (!gs.CanIProcessSSNV(parentCompanyID))
                {
                    string webServiceErrorMessage = gs.GetGsServiceHashValue("YOUR_WEBSERVICE_KEY", "SSNVOfflineMessage");

                    if (!String.IsNullOrEmpty(webServiceErrorMessage))
                    {
                        throw new UserFriendlyException(webServiceErrorMessage);
                    }
                    else
                    {
                        throw new UserFriendlyException("The SSN Verification system is undergoing maintenance. It will be back up as soon as possible.");
                    }
                }

                base.ThinkingProgressUpdateValue(1, "Pre-loading verification results...");
                // Together, these fixed pauses add 6 seconds to a run that submits nothing and 9
                // seconds to one that submits a batch (2+2+2+2+1).
                Thread.Sleep(2000);

                #region Refresh cache from what we had seen last time
                //start out by refreshing what we have cached from last time
                SetAlertsFromCache();

                // Each checkpoint calls DoBatchCancel and returns without reaching
                // ThinkingProgressCompleteValue. Work already done, such as cache refreshes and
                // database writes, is kept.
                if (cancellationToken.IsCancellationRequested)
                {
                    DoBatchCancel();
                    return;
                }
                #endregion Refresh cache from what we had seen last time

                //check on existing batches
                #region Sync existing pending batches
                base.ThinkingProgressUpdateValue(2, "Checking server for status of pending verification batches...");
                Thread.Sleep(2000);

                // The list of employees whose SSN, name or DOB differ from their stored state is
                // read before the pending batches below are synced.
                var eesWithMismatchedSSNsOrNames = PackageStuffs.GetEmployeesWithChangedSSNOrNames(sqlConnectionString, FilteredEmployeesViewName, cancellationToken, includeInactive, shouldCheckDOBs);

                var employeesByBatch = GetPendingEmployeesByBatch();

                // Each pending batch is polled once per run. A batch the service has not finished
                // yet simply keeps its employees at Pending.
                foreach (var batch in employeesByBatch)
                {
                    UpdateEmployeeStatusesFromBatch(gs, batch.Key, checkForAlertsEventID, cancellationToken, batch.Value);
                }

                // Refreshes the counts so alerts reflect any employees the batch sync just
                // verified or failed.
                SetAlertsFromCache();
                #endregion Sync existing pending batches

                #region Submit new batch

                base.ThinkingProgressUpdateValue(3, "Checking for unverified employees...");
                Thread.Sleep(2000);
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.CheckForAlerts", ID, checkForAlertsEventID, EventInitiators.TrackerExecution, "Need to Check for SSNV Alerts",
                    $"Include Inactive? {includeInactive}; Check DOB?{shouldCheckDOBs}");
                if (cancellationToken.IsCancellationRequested)
                {
                    DoBatchCancel();
                    return;
                }

                // Employees already marked Pending are left to the batch sync above rather than
                // submitted again. Example: for changed employees with codes Pending, MisMatch and
                // Valid, only the MisMatch and Valid ones are submitted.
                var employeesWithoutVerifiedStatus = eesWithMismatchedSSNsOrNames.Where(e => e.errCode != SSAVerificationResults.Pending).ToList();

                //if the count > 0 then we have to submit the new batch
                if (employeesWithoutVerifiedStatus.Count > 0)
                {
                    base.ThinkingProgressUpdateValue(4, $"Creating new batch for {employeesWithoutVerifiedStatus.Count} unverified employee(s)...");
                    Thread.Sleep(2000);

                    // Only dashes are removed here, so an EIN with spaces reaches ValidateEIN with
                    // them still in.
                    var ein = EIN.Replace("-", "");

                    if (!PackageStuffs.ValidateEIN(ein))
                    {
                        // An invalid EIN is reported as a tracker error and the run ends without
                        // submitting. The cache refresh from the earlier steps stays in effect.
                        base.ReportTrackerError($"Company EIN ({ein}) is invalid. Please verify that your EIN is 9 digits.", new System.Exception("Created an exception for invalid EIN.  We determined the company EIN was invalid and stopped execution."));
                        return;
                    }


                    if (cancellationToken.IsCancellationRequested)
                    {
                        DoBatchCancel();
                        return;
                    }

                    base.ThinkingProgressUpdateValue(5, "Submitting new verification batch...");
                    Thread.Sleep(1000);

                    //Extended the timeout so it wouldn't die on us any more.
                    gs.InnerChannel.OperationTimeout = new TimeSpan(0, 2, 30);

                    SubmitBatch(employeesWithoutVerifiedStatus, gs, RefreshCacheID, checkForAlertsEventID, cancellationToken);

                    SetAlertsFromCache();
                }
                #endregion Submit new batch

                if (cancellationToken.IsCancellationRequested)
                {
                    DoBatchCancel();
                    return;
                }

                //finish thinking
                base.ThinkingProgressCompleteValue();
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.CheckForAlerts", ID, checkForAlertsEventID, EventInitiators.TrackerExecution, "SSNV tracker completed without error");

            }
            catch (UserFriendlyException ex)
            {
                // UserFriendlyException messages, such as the offline notice above, reach the user
                // as written. Any other exception gets the generic text below, with the exception
                // attached.
                base.ReportTrackerError(ex.Message.ToString(), ex);
            }
            catch (Exception ex)
            {
                base.ReportTrackerError("Syvetix encountered an unexpected error while checking your employees for name/SSN mis-matches.", ex);
            }

            #endregion END CHECKFORALERTS

        }

        public override void SetAlertsFromCache()
        {
            // for this to work, we have to also join with our filtered employees view.
            // but only where BatchID > minBatchID
            allCachedSSNVResults.Clear();

            using (var sql = new SqlConnection(sqlConnectionString))
            {
                sql.Open();

                // Only rows for employees in the filtered view and with BatchID above minBatchID
                // are loaded. Both values are interpolated into the SQL.
                var query = $@"SELECT * FROM GS_SSNVTrackerResults r
                    JOIN {FilteredEmployeesViewName} e on e.EMPLOYID = r.EmployeeID AND r.BatchID > {minBatchID}";

                using (var cmd = new SqlCommand(query, sql))
                {
                    // Allows the join 100 seconds before it times out.
                    cmd.CommandTimeout = 100;

                    using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Despite the variable name, this holds the row's EmployeeID, and it
                            // is what duplicates are checked against.
                            string batchID = reader.GetString("EmployeeID");

                            // An employee with rows in several batches appears once, taken from
                            // whichever row the reader returns first. The query has no ORDER BY,
                            // so the order is not fixed.
                            if (!allCachedSSNVResults.Any(e => e.EmployeeID == batchID))
                            {
                                SSAVerificationResults codeEnum = SSAVerificationResults.Pending;
                                Enum.TryParse(reader.GetString("ErrorCode"), out codeEnum);

                                WSBriefTypicaEmployee ee = new WSBriefTypicaEmployee
                                {
                                    EmployeeID = batchID,
                                    LastName = reader.GetString("LASTNAME"),
                                    FirstName = reader.GetString("FRSTNAME"),
                                    SSN = reader.GetString("SOCSCNUM"),
                                    BirthDate = reader.GetDate("BRTHDATE"),
                                    errCode = codeEnum,
                                    errorString = reader.GetString("ErrorString")
                                };

                                allCachedSSNVResults.Add(ee);
                            }

                        }
                    }
                }

            }

            // Pending counts as an alert along with every failure code. Example: cached codes
            // Valid, Pending and MisMatch give AlertCount 2.
            AlertCount = (from a in allCachedSSNVResults where a.errCode != SSAVerificationResults.Valid select a).Count();

            SetMyTrackerState(GetMyAlertState());
        }

        private Dictionary<int, List<WSBriefTypicaEmployee>> GetPendingEmployeesByBatch()
        {
            Dictionary<int, List<WSBriefTypicaEmployee>> results = new Dictionary<int, List<WSBriefTypicaEmployee>>();

            // Reads employee details from UPR00100 rather than the filtered view, so only the
            // BatchID and Pending filters limit the rows. Dashes, slashes and dots are stripped
            // from the SSN before it is compared with the service results.
            var eesToCheckQuery = $@"
                    SELECT
                        r.BatchID,
	                    u.EMPLOYID AS EmployeeID,
	                    r.ErrorCode,
                        r.ErrorString,
	                    u.FRSTNAME AS FirstName,
	                    u.LASTNAME AS LastName,
	                    replace(replace(replace(SOCSCNUM, '-', ''), '/', ''), '.', '') as SSN,
	                    u.BRTHDATE as BirthDate,
	                    case GENDER when 1 then cast(1 as bit) else cast(0 as bit) end as IsMale
                    FROM UPR00100 u
                    JOIN GS_SSNVTrackerResults r ON u.EMPLOYID = r.EmployeeID
                    WHERE r.ErrorCode = 'Pending'
                    AND r.BatchID > {minBatchID};";

            using (var sql = new SqlConnection(sqlConnectionString))
            {
                sql.Open();

                using (var cmd = new SqlCommand(eesToCheckQuery, sql))
                {
                    using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rows are grouped by batch. Example: rows (320, A), (320, B) and
                            // (325, C) give {320: [A, B], 325: [C]}.
                            var batchID = reader.GetInt("BatchID");

                            SSAVerificationResults codeEnum = SSAVerificationResults.Pending;
                            Enum.TryParse(reader.GetString("ErrorCode"), out codeEnum);


                            if (!results.ContainsKey(batchID))
                                results[batchID] = new List<WSBriefTypicaEmployee>();

                            var obj = new WSBriefTypicaEmployee
                            {
                                EmployeeID = reader.GetString("EmployeeID"),
                                FirstName = reader.GetString("FirstName"),
                                LastName = reader.GetString("LastName"),
                                SSN = reader.GetString("SSN"),
                                BirthDate = reader.GetDate("BirthDate"),
                                errCode = codeEnum,
                                errorString = reader.GetString("ErrorString")
                            };

                            results[batchID].Add(obj);
                        }
                    }
                }
            }



            return results;
        }

        private void UpdateEmployeeStatusesFromBatch(GSService gs, int batchID, string loggingGroup, CancellationToken cancellationToken, IEnumerable<WSBriefTypicaEmployee> eesToCheck)
        {
            //the CheckOnSSNVRequest call will return an empty ProcessedRecords really fast if the batch isn't ready yet

            NewSSNVCheckBatchDTO result = gs.CheckOnSSNVRequest(parentCompanyID, TPIXAuthenticationKey, webserviceKey, batchID);

            TheirCompanyLogger.For().LogFullEvent(null, "Tracker.CheckForAlerts", ID, batchID.ToString(), EventInitiators.TrackerExecution, "Mapping processed records to EEIDs for batch ID " + batchID);
            // The map has a key for every employee in eesToCheck, so the lookup below finds a
            // match for each key.
            var processedEes = MapProcessedRecordsToEmployeeIDs(result.ProcessedRecords, eesToCheck);

            using (var sql = new SqlConnection(sqlConnectionString))
            {
                sql.Open();

                //begin to loop through result empids -> new employee objects
                foreach (var kvp in processedEes)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        DoBatchCancel();
                        return;
                    }

                    var employeeID = kvp.Key;
                    var responseFromSSNV = kvp.Value;


                    //find the known employee with this id
                    var employee = eesToCheck.Where(e => e.EmployeeID.Equals(employeeID)).Select(e => e).First();


                    // The synthesized Pending records carry a VerificationResult, so they also
                    // take the first branch and map back to Pending.
                    employee.errCode = responseFromSSNV.VerificationResult.HasValue ? (SSAVerificationResults)responseFromSSNV.VerificationResult.Value : SSAVerificationResults.Pending;

                    //Use success criteria from the SSNVWebService.
                    if (result.IsProcessed && (employee.errCode) == SSAVerificationResults.Valid)
                    {
                        //they got a result, and they're verified, so why would we display them as jeopardy?
                        var cmd = new SqlCommand("DELETE FROM GS_SSNVTrackerResults WHERE EmployeeID = @EmployeeID", sql);

                        cmd.Parameters.AddWithValue("@EmployeeID", employeeID);
                        cmd.ExecuteNonQuery();

                        //if we are cross referencing with employee id, the employee id needs to actually be the ee number
                        if (IndexByEECommonEmployeeID)
                        {
                            // Reuses the same command and passes the EmployeeID as the
                            // CommonEmployeeID value. The parameters are cleared first because the
                            // parameter name changes.
                            cmd.CommandText = "SELECT COUNT(*) FROM GS_SSNVTrackerResults WHERE CommonEmployeeID = @CommonEmployeeID";

                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@CommonEmployeeID", employeeID);
                            var commonEmployeeCount = (int)cmd.ExecuteScalar();

                            if (commonEmployeeCount > 0)
                            {
                                cmd.CommandText = "DELETE FROM GS_SSNVTrackerResults WHERE CommonEmployeeID = @CommonEmployeeID";
                                cmd.ExecuteNonQuery();

                            }

                        }

                        TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.CheckForAlerts", ID, batchID.ToString(), EventInitiators.TrackerExecution, "Employee passed SSNV Verification");

                        // Insert their Success into our GS_DPIChecksums table, so that we can tell when we need to check them again.
                        using (var chksumcommand = new SqlCommand(@"GSUpdateDPIChecksum", sql))
                        {
                            chksumcommand.CommandType = CommandType.StoredProcedure;

                            chksumcommand.Parameters.AddWithValue("@PrimaryID", employeeID);
                            chksumcommand.Parameters.AddWithValue("@SecondaryID", string.Empty);
                            chksumcommand.Parameters.AddWithValue("@ChecksumKey", "SSNVTracker");

                            // Stores a checksum of the values that were just verified under the
                            // key SSNVTracker, so a later change to the SSN, name or (when
                            // enabled) birth date can be detected.
                            var ChecksumToInsert = 0;

                            if (shouldCheckDOBs)
                                ChecksumToInsert = Utils.GetChecksumOfTheseArguments(sql, employee.SSN, employee.LastName, employee.FirstName, employee.BirthDate);
                            else
                                ChecksumToInsert = Utils.GetChecksumOfTheseArguments(sql, employee.SSN, employee.LastName, employee.FirstName);

                            chksumcommand.Parameters.AddWithValue("@NewChecksum", ChecksumToInsert);

                            chksumcommand.Parameters.AddWithValue("@ReasonForChange", "SucceededVerification");

                            chksumcommand.ExecuteNonQuery();
                        }

                        // Verified employees skip the error string and the failure log below.
                        continue;
                    }

                    // Pending employees also pass through here and get the pending-verification
                    // text, so every non-Valid employee has an error string before the database
                    // refresh.
                    employee.errorString = ConvertSSNVErrorCodeToErrorString(employee.errCode);

                    TheirCompanyLogger.For().LogFullEvent(employee.EmployeeID, "Tracker.CheckForAlerts", ID, loggingGroup, EventInitiators.TrackerExecution, "Employee failed SSNV Verification",
                        employee.errorString);


                }//end foreach


                // This check runs after the loop has finished. A cancellation inside the loop
                // returns early and skips RefreshSSNVBatchResults altogether.
                if (cancellationToken.IsCancellationRequested)
                {
                    DoBatchCancel();
                    return;
                }

                //refresh the database results

                RefreshSSNVBatchResults(eesToCheck, cancellationToken, batchID);
            }//dispose of command object 
        }

        /// <summary>
        /// Pairs each employee to check with the service record that has the same EmployeeID.
        /// Records for other ids are ignored, and a record with a null EmployeeID never matches. An
        /// employee with no match gets a new Pending record carrying their own name and birth date.
        /// eesToCheck must not hold the same EmployeeID twice, because Dictionary.Add throws on a
        /// duplicate key.
        /// </summary>
        private Dictionary<string, SSNRecordResultDto> MapProcessedRecordsToEmployeeIDs(IEnumerable<SSNRecordResultDto> records, IEnumerable<WSBriefTypicaEmployee> eesToCheck)
        {
            Dictionary<string, SSNRecordResultDto> retVal = new Dictionary<string, SSNRecordResultDto>();

            TheirCompanyLogger.For().LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.TrackerExecution, $"Employee records count: {records?.ToList().Count()}", string.Empty);
            foreach (var employee in eesToCheck)
            {
                SSNRecordResultDto result = null;

                if (records != null && records.ToList().Count() > 0)
                {
                    // Find returns the first matching record, so if the service sends two records
                    // for one employee, the later one is ignored.
                    result = records?.ToList().Where(r => r.EmployeeID != null).ToList().Find(r => r.EmployeeID.Equals(employee?.EmployeeID));
                }

                if (result != null)
                {
                    retVal.Add(employee.EmployeeID, result);
                }
                else
                {
                    retVal.Add(employee.EmployeeID, new SSNRecordResultDto()
                    {
                        VerificationResult = (int)SSAVerificationResults.Pending,
                        BirthDate = employee.BirthDate,
                        FirstName = employee.FirstName,
                        LastName = employee.LastName
                    });
                }
            }
            return retVal;
        }

        private void RefreshSSNVBatchResults(IEnumerable<WSBriefTypicaEmployee> results, CancellationToken cancellationToken, int BatchID)
        {
            // Returns before opening a connection when there is nothing to write.
            if (!results.Any())
                return;

            using (var sql = new SqlConnection(sqlConnectionString))
            {
                sql.Open();

                // A null EmployeeID is matched as an empty string in the delete. Distinct ensures
                // each id is deleted only once.
                IEnumerable<string> empids = results.Select(e => e.EmployeeID ?? string.Empty).Distinct().ToList();

                //first clear it out so we don't just build up on one another

                string command = "delete from GS_SSNVTrackerResults where BatchID = @BatchID AND EmployeeID = @EmployeeID";


                var delcmd = new SqlCommand(command, sql);

                delcmd.Parameters.AddWithValue("@BatchID", BatchID);
                // The empty value is a placeholder that the loop below overwrites before each
                // execution.
                delcmd.Parameters.AddWithValue("@EmployeeID", string.Empty);

                foreach (var empid in empids)
                {
                    delcmd.Parameters["@EmployeeID"].Value = empid;
                    delcmd.ExecuteNonQuery();
                }

                foreach (var person in results)
                {
                    // A cancellation here leaves the remaining employees with their rows for this
                    // batch deleted and not rewritten.
                    if (cancellationToken.IsCancellationRequested)
                        return;

                    var cmd = new SqlCommand("GS_RefreshSSNVTrackerResults", sql) { CommandType = CommandType.StoredProcedure };

                    cmd.Parameters.AddWithValue("@EmployeeID", person.EmployeeID);
                    // The enum name is stored, such as Pending or MisMatch, which is the form the
                    // queries and parses elsewhere expect.
                    cmd.Parameters.AddWithValue("@ErrorCode", person.errCode.ToString() ?? "");
                    cmd.Parameters.AddWithValue("@ErrorString", (person.errorString ?? "").ToString());
                    cmd.Parameters.AddWithValue("@BatchID", BatchID);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Submits the employees as a new batch and then checks that batch straight away, which
        /// writes its rows to GS_SSNVTrackerResults. The rows are usually Pending, since a fresh
        /// batch has no processed records yet.
        /// </summary>
        private void SubmitBatch(ICollection<WSBriefTypicaEmployee> EEsToCheck, GSService gs, string datapass, string loggingGroup, CancellationToken cancellationToken)
        {
            NewSSNVSubmitDTO newBatch = null;

            // Counts attempts across loop passes so the retry limit below can be enforced.
            int submissionAttempt = 0;
            while (true)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    DoBatchCancel();
                    return;
                }

                try
                {
                    ++submissionAttempt;

                    newBatch = gs.SubmitSSNVRequest(parentCompanyID, "DPI", webserviceKey, EEsToCheck.ToArray());

                    // A null reply or a batch id of 0 is treated as a failure and retried like any
                    // exception.
                    if ((newBatch == null) || (newBatch.BatchID == 0))
                    {
                        throw new Exception();
                    }

                    DataPasswordSecret = datapass;
                }
                catch (Exception ex)
                {
                    TheirCompanyLogger.For().LogEssentialInfoEvent("SSNV", "failure submitting batch to ssnv", $"EEsToCheck count: {EEsToCheck.Count}", ex);

                    // Allows four attempts in all, with no wait between them. Attempts 1 to 3 log
                    // and retry. The failure on attempt 4 is rethrown and reaches the generic
                    // handler in TrackerCheckForAlerts.
                    if (submissionAttempt > 3)
                    {
                        throw;
                    }

                    continue;
                }

                break;
            }

            TheirCompanyLogger.For().LogFullEvent(null, "Tracker.CheckForAlerts", ID, loggingGroup, EventInitiators.TrackerExecution, "Submitted SSNV Batch", $"BatchID #{newBatch.BatchID} submitted with {EEsToCheck.Count} employees");


            // Uses the batch id the service returned, and hands over a copy of the list because
            // the status update sets errCode and errorString on these same objects.
            UpdateEmployeeStatusesFromBatch(gs, newBatch.BatchID, loggingGroup, cancellationToken, EEsToCheck.ToList());
        }

        public override List<TrackerReport> Reports => new List<TrackerReport>() { TrackerSSNV.Reports.SSNVResultsReport(FilteredEmployeesViewName, AppSettings.LastInspected) };

        /// <summary>
        /// The DOB setting is read from the settings hash each time the form is built, and is not
        /// taken from the value cached by the last check.
        /// </summary>
        public override Form ResolveAlertsDialogForm => new AllEEsResolutionForm(allCachedSSNVResults, sqlConnectionString,
            localDBSettingsHash["SSNVCheckDOB"] == "True");

        public override void PerformAdditionalResetTrackerAction()
        {
            base.PerformAdditionalResetTrackerAction();

            // clear out our cache

            using (var sql = new SqlConnection(sqlConnectionString))
            {
                sql.Open();

                // Clears rows from every batch, including those at or below minBatchID that the
                // other queries ignore.
                var query = $@"delete from GS_SSNVTrackerResults";

                using (var cmd = new SqlCommand(query, sql))
                {
                    cmd.ExecuteNonQuery();
                }

            }
        }

        /// <summary>
        /// Maps each failure code to the message stored as ErrorString. Any code not listed,
        /// including Valid, gets the unknown-error text.
        /// </summary>
        private static string ConvertSSNVErrorCodeToErrorString(SSAVerificationResults errCode) =>
            errCode == SSAVerificationResults.MismatchedDOBAndSex ?
                "Social Security Number Verification determined that both Date of Birth and Gender of this employee are Incorrect." :
            errCode == SSAVerificationResults.MismatchedDOB ?
                "Social Security Number Verification determined that this employees Date of Birth is Incorrect." :
            errCode == SSAVerificationResults.MismatchedSex ?
                "Social Security Number Verification determined that this employees gender is incorrect." :
            errCode == SSAVerificationResults.MisMatch ?
                "Social Security Number Verification determined that this employee's name and Social Security Number do not match." :
            errCode == SSAVerificationResults.Invalid ?
                "Social Security Number Verification determined that this employee has an invalid Social Security Number. " :
            errCode == SSAVerificationResults.NoRecord ?
                "Social Security Number Verification determined that this employee's Record does not match." :
            errCode == SSAVerificationResults.Pending ?
                "Social Security Number Verification is currently pending. We expect verification to be completed within the next 2-3 business days." :
                "Social Security Number Verification determined that there is an unknown error with this employee.";


        #region CODE FOR MOCK TESTING
        /// <summary>
        /// Returns a fixed batch id of 1 without calling the service.
        /// </summary>
        private int SubmitSSNVBatch_Mock(int companyID, string key, string EIN, WSBriefTypicaEmployee[] briefemployees) { return 1; }

        /// <summary>
        /// Returns an empty list regardless of the batch id.
        /// </summary>
        private List<WSBriefTypicaEmployee> GetSSNVBatchResults_Mock(int BatchID) { return new List<WSBriefTypicaEmployee>(); }
        #endregion

    }

}
