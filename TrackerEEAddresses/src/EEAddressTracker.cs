/*
 * Checks employee addresses through an external address verification batch and turns the outcome
 * into tracker alerts. InitTracker must run first, because it builds the settings control and
 * batcher that later calls rely on. TrackerCheckForAlerts reads the employees whose addresses need
 * checking and submits one work record per employee to an AddressVerifyUtils batch. It then polls
 * until the batch is processed, post-processes each result and stores results and suggestions
 * through RefreshEEAddressResults. SetAlertsFromCache rebuilds the same result list from those
 * stored tables without calling the service. The alert count and the resolution dialog both read
 * that shared list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers.TrackerEEAddresses.Properties;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Utilities;

namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    public class EEAddressTracker : Tracker
    {
        /// <summary>
        /// One AddressAndValidation per employee. SetAlertsFromCache and TrackerCheckForAlerts each
        /// replace this list with a new one, and AlertCount and ResolveAlertsDialogForm read
        /// whichever list was built last.
        /// </summary>
        private List<AddressAndValidation> addressValidationResults;
        private List<AddressVerificationWorkRecordResult> addressVerificationResults;

        /// <summary>
        /// Enabled trackers sort at position 5 and disabled ones at 55, which places disabled
        /// trackers after enabled ones.
        /// </summary>
        public override int DisplayOrder
        {
            get
            {
                if (TrackerIsEnabled)
                    return 5;
                return 55;
            }
        }

        protected override bool AlertTrackerFromCache
        {
            get {
                return true;
            }
        }

        public override TrackerRegistrationLevels SupportedRegistrationLevel {
            get {
                return TrackerRegistrationLevels.Both;
            }
        }

        public override string ID {
            get {
                return "EEAddressTracker";
            }
        }

        /// <summary>
        /// Builds a new one-element array on every access, so callers can't change a shared
        /// instance.
        /// </summary>
        public override int[] CRMProductID
        {
            get
            {
                return new[] { 746 };
            }
        }

        /// <summary>
        /// Reads the file version of the assembly that holds this class, looking it up again on
        /// every access.
        /// </summary>
        public override string Version {
            get {
                FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(
                Assembly.GetExecutingAssembly().Location);
                return fileInfo.FileVersion;
            }
        }

        public override string ObjectBeingVerifiedPlural {
            get {
                return "Employee Addresses";
            }
        }
        /// <summary>
        /// Settings control built in InitTracker and returned by SetupControl; it stays null until
        /// InitTracker has run.
        /// </summary>
        TrackerSettings ts;
        /// <summary>
        /// The base call runs before the settings control and batcher are built; both of them use
        /// this.ID, and the settings control also uses the connection string.
        /// </summary>
        public override void InitTracker(IDpiDataSource initialDataSource, bool isCurrentlyEnabled, LocalDBSettingsStore localDBSettingsHash, int parentCompanyID, int childCompanyID, string theirCompanyID, string EIN) {
            base.InitTracker(initialDataSource, isCurrentlyEnabled, localDBSettingsHash, parentCompanyID, childCompanyID, theirCompanyID, EIN);
            // The new SqlConnection is handed to TrackerSettings unopened; this class neither
            // opens nor disposes it.
            this.ts = new TrackerSettings(this.localDBSettingsHash, this, new SqlConnection(this.sqlConnectionString));

            // The batcher is keyed by this tracker's ID string.
            this.Batcher = new AddressBatcher(this.ID);
        }

        /// <summary>
        /// Rebuilds the result list from the stored result and suggestion tables. The query returns
        /// one row per result and suggestion pair, so each employee can appear on several rows. The
        /// first row for an employee creates its entry, and every row that carries a suggestion
        /// adds that suggestion to the entry. Afterwards the alert count and tracker state are set
        /// from the rebuilt list.
        /// </summary>
        public override void SetAlertsFromCache()
        {
            this.addressValidationResults = new List<AddressAndValidation>();
            using (var scon = new SqlConnection(this.sqlConnectionString))
            {
                scon.Open();
                // The left join on the suggestions table keeps stored results that have no
                // suggestion row; HasSuggestion marks whether one was found. The left join on
                // GSDPIChecksums keeps employees without a checksum row and filters out only
                // those marked 'Ignored'.
                using (var command = new SqlCommand(
                    "select *, case when e.AddressTrackerResults_ID is null then 0 else 1 end as HasSuggestion from GS_EEAddressTrackerResults r\n" +
                    $"JOIN {FilteredEmployeesViewName} u on u.EMPLOYID = r.EmployeeID\n" +
                    "LEFT JOIN GS_EEAddressTrackerResultSuggestions e on e.AddressTrackerResults_ID = r.AddressTrackerResults_ID\n"+
                    "left join GSDPIChecksums h (nolock) on u.EMPLOYID = h.PrimaryID and h.SecondaryID = '' and h.ChecksumKey = @ID\n" +
                    "WHERE (h.LastChangedReason IS NULL OR h.LastChangedReason <> 'Ignored')", scon))
                {
                    // The tracker ID is matched against ChecksumKey, so only this tracker's
                    // checksum rows can mark an employee as ignored.
                    command.Parameters.Add("@ID", System.Data.SqlDbType.VarChar, 50).Value = ID;
                    using (var reader = (GSSqlDataReader)command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string eeID = reader.GetString("EmployeeID");
                            // The entry is created only on an employee's first row. For example,
                            // an employee with two suggestions arrives on two rows: the first row
                            // creates the entry and adds suggestion one, and the second row skips
                            // creation and adds suggestion two. The Any check scans the list for
                            // every row read.
                            if (!this.addressValidationResults.Any(a => a.EmployeeNativeID == eeID))
                            {
                                ValidationResults result;
                                // The return value of TryParse is ignored, so an unparsable Result
                                // text leaves result at the enum's default value.
                                Enum.TryParse<ValidationResults>(reader.GetString("Result"), out result);
                                string curAddressCode = reader.GetString("CurrentAddressCode");
                                string curAddress1 = reader.GetString("CurrentAddress1");
                                string curAddress2 = reader.GetString("CurrentAddress2");
                                string curAddress3 = reader.GetString("CurrentAddress3");
                                string curAddressCity = reader.GetString("CurrentCity");
                                string curAddressState = reader.GetString("CurrentState");
                                string curAddressZip = reader.GetString("CurrentZipCode");
                                string curAddressZipExt = reader.GetString("CurrentZipExt");
                                string curAddressCounty = reader.GetString("CurrentCounty");
                                string curAddressCountry = reader.GetString("CurrentCountry");
                                // The display name is the trimmed first and last names joined by
                                // one space, for example "Ann" and "Lee " give "Ann Lee". Both dex
                                // IDs are passed as 0.
                                AddressAndValidation newAddressAndValidation = new AddressAndValidation(
                                    new Address(
                                        $"{reader.GetString("FRSTNAME").Trim()} {reader.GetString("LASTNAME").Trim()}", eeID, 0, 0,
                                        curAddressCode, curAddress1, curAddress2, curAddress3,
                                        curAddressCity, curAddressState, curAddressZip, curAddressZipExt,
                                        "", curAddressCounty)
                                    );
                                newAddressAndValidation.ValidationResult = result;
                                addressValidationResults.Add(newAddressAndValidation);
                            }

                            // An entry always exists at this point, because the block above adds
                            // one when the employee is missing.
                            AddressAndValidation a = addressValidationResults.Where(a1 => a1.EmployeeNativeID == eeID).FirstOrDefault();
                            // A value of 0 means the left join found no suggestion row. The
                            // employee keeps its entry and result but gets no suggestion from this
                            // row.
                            if (reader.GetInt("HasSuggestion") == 0)
                                continue;

                            string sugAddressCode = reader.GetString("SuggestedAddressCode");
                            string sugAddress1 = reader.GetString("SuggestedAddress1");
                            string sugAddress2 = reader.GetString("SuggestedAddress2");
                            string sugAddress3 = reader.GetString("SuggestedAddress3");
                            string sugAddressCity = reader.GetString("SuggestedCity");
                            string sugAddressState = reader.GetString("SuggestedState");
                            string sugAddressZip = reader.GetString("SuggestedZipCode");
                            string sugAddressZipExt = reader.GetString("SuggestedZipExt");
                            string sugAddressCounty = reader.GetString("SuggestedCounty");
                            string sugAddressCountry = reader.GetString("SuggestedCountry");
                            // The suggestion reuses the name already stored on the entry rather
                            // than reading the name columns again.
                            Address sugAddress = new Address(a.EmployeeName, eeID, 0, 0, 
                                sugAddressCode, sugAddress1, sugAddress2, sugAddress3,
                                sugAddressCity, sugAddressState, sugAddressZip, sugAddressZipExt, 
                                "", sugAddressCounty);

                            a.AddressCorrectionSuggestions.Add(sugAddress);
                        }
                    }
                }
            }

            // Counts employees whose entry needs review, not suggestions, so an employee with
            // three suggestions adds 1.
            this.AlertCount = this.addressValidationResults.Count(row => row.AddressNeedsToBeReviewed);
            this.SetMyTrackerState(this.GetMyAlertState());
        }

        /// <summary>
        /// Runs one full inspection. Cancellation is checked between stages, and at each stage it
        /// calls DoBatchCancel and returns before anything is stored. An error reported by the
        /// service or thrown inside the try block is reported and returns early, skipping the alert
        /// count, the checksum updates, the storage step and the state change.
        /// </summary>
        protected override void TrackerCheckForAlerts(string loggingBatchID, System.Threading.CancellationToken cancellationToken)
        {
            bool isPartialBatch = false;
            // Settings compared with "True" are off unless they are exactly "True". Settings
            // compared with "False" are on unless they are exactly "False", so a missing or empty
            // value for AddressSuggestionsUseAbbreviations still turns abbreviation on.
            bool includeInactive = this.localDBSettingsHash["AddressSuggestionsIncludeInactive"] == "True";
            bool abbreviateStreets = this.localDBSettingsHash["AddressSuggestionsUseAbbreviations"] != "False";
            bool toUpper = this.localDBSettingsHash["AddressSuggestionsUpperCase"] == "True";
            bool moveUpdate = this.localDBSettingsHash["AddressSuggestionsMoveUpdates"] == "True";
            bool abbreviateState = this.localDBSettingsHash["AddressSuggestionUseAbbreviationForState"] != "False";
            bool abbreviateCity = this.localDBSettingsHash["AddressSuggestionUseAbbreviationForCity"] != "False";
            bool preferCityName = this.localDBSettingsHash["AddressSuggestionConvertCityToPreferredName"] == "True";
            bool addZip4 = this.localDBSettingsHash["AddressSuggestionAddZipPlus4"] == "True";

            if (cancellationToken.IsCancellationRequested)
            {
                this.DoBatchCancel();
                return;
            }

            // Counts the days since Monday: Sunday gives 6, Monday gives 0 and Wednesday (3) gives
            // 2. Subtracting that count from today gives midnight on this week's Monday.
            double offset = DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? 6 : ((int)DateTime.Today.DayOfWeek) - 1;
            
            DateTime thisWeek = DateTime.Today.AddDays(offset * -1);
            DateTime lastFullCheck = DateTime.MinValue;

            // If reading the setting throws, the error is logged and lastFullCheck stays at
            // DateTime.MinValue, which is earlier than any Monday, so the weekly flag below gets
            // set.
            try
            {
                lastFullCheck = Settings.Default.LastFullAddressCheck;
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", "EEAddressTracker", null, EventInitiators.Tracker, "Error setting lastFullAddressCheck date from settings. ",
                    "Possibly first run", EventReportVisibility.ThirdParty, "setting to Datetime.MinValue", ex);
            }

            // The flag is set when the last recorded weekly run is earlier than this Monday. When
            // it is set and the run succeeds, the timestamp is saved further down, so later runs
            // in the same week leave the flag false.
            if (lastFullCheck < thisWeek)
            {
                //DO FULL CHECK
                isPartialBatch = true;
            }

            // Both lists are replaced before any query runs, so a cancel or error later on leaves
            // addressValidationResults empty or only partly filled.
            this.addressValidationResults = new List<AddressAndValidation>();
            this.addressVerificationResults = new List<AddressVerificationWorkRecordResult>();
            using (SqlConnection scon = new SqlConnection(this.sqlConnectionString))
            {
                scon.Open();

                // The selection query depends on the inactive setting, the weekly flag, the
                // tracker ID and the filtered view; countSQL derives a row count from that same
                // query.
                string getEEAddressesSQL = PackageStuffs.GetSQLEmployeesWithAddressesThatNeedToBeValidated(includeInactive, isPartialBatch, this.ID, this.FilteredEmployeesViewName);
                string countSQL = SqlUtils.GetCountSql(getEEAddressesSQL);

                if (cancellationToken.IsCancellationRequested)
                {
                    this.DoBatchCancel();
                    return;
                }

                // If the count is 0, the whole verification block is skipped and the code goes
                // straight to setting the alert count, storing checksums and saving results for an
                // empty list.
                this.thinkingProgressMaximum = SqlUtils.ExecuteScalarInt(countSQL, scon);
                if (this.thinkingProgressMaximum > 0)
                {
                    // The maximum becomes three times the count. The reading loop uses one step
                    // per employee and the polling loop uses the rest; for example, 40 addresses
                    // give a maximum of 120.
                    this.thinkingProgressMaximum += (this.thinkingProgressMaximum * 2);
                    this.ThinkingProgressUpdateValue(0, "Initializing Address Validator");

                    string errMsg;
                    AddressVerifyUtils avu = new AddressVerifyUtils();
                    // Integer division on the tripled count means move updates are forced off for
                    // fewer than 67 addresses. For example, 66 gives 198 / 2 = 99, which is below
                    // 100, while 67 gives 201 / 2 = 100, which is not.
                    if(this.thinkingProgressMaximum / 2 < 100)
                    {
                        moveUpdate = false;
                    }
                    // A non-null errMsg on return marks a failed batch creation. In that case the
                    // batch ID is not used further, because the block below returns before any
                    // work records are sent.
                    int addressVerificationBatchID = avu.InsertAddressVerificationBatch(this.parentCompanyID, this.theirCompanyID, "Payroll Inspector", 3,
                        moveUpdate, toUpper, abbreviateStreets, abbreviateCity, abbreviateState, preferCityName, out errMsg);

                    if (cancellationToken.IsCancellationRequested)
                    {
                        this.DoBatchCancel();
                        return;
                    }

                    // On failure the batch settings are logged as detail text and the error is
                    // reported; the previous AlertCount and tracker state are left unchanged.
                    if (errMsg != null)
                    {
                        string rabbitHole = string.Format("PCID: {0}, TCID: {1}, MoveUpdate: {2}, UseUppers: {3}, UseRoadAbbrev: {4}, UseCityAbbrev: {5}, UseStateAbbrev: {6}, UseCityPref: {7}",
                            this.parentCompanyID, this.theirCompanyID, moveUpdate, toUpper, abbreviateStreets, abbreviateCity, abbreviateState, preferCityName);
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", "EEAddressTracker", string.Empty, EventInitiators.Tracker,
                            "Error initializing address batch", errMsg, EventReportVisibility.ThirdParty, rabbitHole);
                        this.ReportTrackerError(errMsg, null);
                        return;
                    }

                    // Holds every submitted work record; the results loop later matches each
                    // result back to its record by EmployeeID.
                    List<AddressVerificationWorkRecord> works = new List<AddressVerificationWorkRecord>();
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", "EEAddressTracker", addressVerificationBatchID.ToString(), EventInitiators.Tracker,
                        "Asked to Validate All EE Addresses", $"{thinkingProgressMaximum} addresses found", EventReportVisibility.ThirdParty, getEEAddressesSQL);
                    try
                    {
                        using (GSSqlDataReader reader = SqlUtils.GetReader(getEEAddressesSQL, scon, 300))
                        {
                            while (reader.Read())
                            {
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    this.DoBatchCancel();
                                    return;
                                }
                                string firstName = reader.GetString("FRSTNAME").Trim();
                                string lastName = reader.GetString("LASTNAME").Trim();
                                // The postal extension is passed as null here, so the Zip suffix
                                // block below adds nothing for rows read by this query. The row's
                                // Checksum travels with the address and is stored for correct
                                // addresses after verification.
                                Address address = new Address(
                                    $"{firstName} {lastName}", reader.GetString("EMPLOYID"), reader.GetInt("EEDEXID"), reader.GetInt("ADDDEXID"),
                                    reader.GetString("ADRSCODE"), reader.GetString("ADDRESS1"), reader.GetString("ADDRESS2"), reader.GetString("ADDRESS3"),
                                    reader.GetString("CITY"), reader.GetString("STATE"), reader.GetString("ZIPCODE"), null, reader.GetString("COUNTRY"), reader.GetString("COUNTY"), reader.GetInt("Checksum"));

                                // A name ending in "s" gets only an apostrophe, for example "Ann
                                // Jones'", and any other name gets "'s", for example "Ann Lee's".
                                this.ThinkingProgressIncrementValue(1, $"Compiling {address.EmployeeName}{(address.EmployeeName.EndsWith("s") ? "'" : "'s")} address...");

                                AddressVerificationWorkRecord avwr = new AddressVerificationWorkRecord();
                                avwr.AddressVerificationBatchID = addressVerificationBatchID;
                                // Double quotes are removed from every text field copied into the
                                // work record.
                                avwr.EmployeeID = address.EmployeeNativeID.Replace("\"", string.Empty);
                                avwr.Address1 = address.Street1.Replace("\"", string.Empty);
                                avwr.Address2 = address.Street2.Replace("\"", string.Empty);
                                avwr.Address3 = address.Street3.Replace("\"", string.Empty);
                                avwr.City = address.City.Replace("\"", string.Empty);
                                avwr.State = address.State.Replace("\"", string.Empty);
                                avwr.Zip = address.PostalCode.Replace("\"", string.Empty);

                                // When an extension is present, it is joined to the ZIP code with
                                // a hyphen, for example "12345" and "6789" give "12345-6789".
                                if (!string.IsNullOrEmpty(address.PostalExtension))
                                {
                                    avwr.Zip += $"-{address.PostalExtension.Replace("\"", string.Empty)}";
                                }

                                avwr.FirstName = firstName.Replace("\"", string.Empty);
                                avwr.LastName = lastName.Replace("\"", string.Empty);
                                avwr.MiddleName = string.Empty;
                                avwr.EmployeeDexID = address.EmployeeDexID;
                                avwr.AddressDexID = address.AddressDexID;
                                avwr.AddressNativeID = address.AddressNativeID.Replace("\"", string.Empty);
                                avwr.CountryFIPSCode = address.Country.Replace("\"", string.Empty);
                                avwr.County = address.County.Replace("\"", string.Empty);
                                avwr.ThisAddressChecksum = address.ThisAddressChecksum;
                                works.Add(avwr);
                            }
                        }

                        // All records are sent in one call after the reader has closed. errMsg is
                        // checked only after the cancel check and one progress step.
                        avu.InsertAndProcessAddressVerificationWorkRecords(works, out errMsg);
                        if (cancellationToken.IsCancellationRequested)
                        {
                            this.DoBatchCancel();
                            return;
                        }

                        this.ThinkingProgressIncrementValue(1, "Inspecting Employee Addresses. Please wait...");
                        if (errMsg != null)
                            throw new UserFriendlyException(errMsg);

                        string batchStatus;

                        // Each pass adds one progress step and, unless the batch is processed,
                        // sleeps one second. The status is fetched only when the progress value is
                        // a multiple of 10. On other passes batchStatus stays empty, matches no
                        // case below, and the loop continues.
                        bool awaitBatchCompletion = true;
                        while (awaitBatchCompletion)
                        {
                            if (cancellationToken.IsCancellationRequested)
                            {
                                this.DoBatchCancel();
                                return;
                            }
                            batchStatus = "";
                            if (this.thinkingProgressLastValue % 10 == 0)
                            {
                                batchStatus = avu.GetAddressVerificationBatchStatus(addressVerificationBatchID, out errMsg);
                            }

                            // When the progress bar is one step from full, the maximum grows by
                            // 60, so the bar does not fill while the batch is still running.
                            if ((this.thinkingProgressLastValue + 1) == this.thinkingProgressMaximum)
                            {
                                this.thinkingProgressMaximum += 60;
                            }
                            this.ThinkingProgressIncrementValue(1, "Inspecting Employee Addresses. Please wait...");
                            // errMsg can still hold the value from the most recent status query;
                            // any non-null value ends the wait with an exception.
                            if (errMsg != null)
                                throw new UserFriendlyException(errMsg);

                            // Canceled and Errored throw into the catch below, Processed ends the
                            // loop, and any other status keeps polling.
                            switch (batchStatus)
                            {
                                case "Canceled": throw new UserFriendlyException("Address Verification has been canceled.");
                                case "Errored": throw new UserFriendlyException("An unexpected error occurred while checking for address problems");
                                case "Processed": awaitBatchCompletion = false; break;
                            }

                            if (awaitBatchCompletion)
                                Thread.Sleep(1000);
                        }

                        foreach (AddressVerificationWorkRecordResult res in avu.GetAddressVerificationBatchResults(addressVerificationBatchID))
                        {
                            if (cancellationToken.IsCancellationRequested)
                            {
                                this.DoBatchCancel();
                                return;
                            }
                            AddressVerificationWorkRecord db = works.Where(a => a.EmployeeID == res.EmployeeID).FirstOrDefault();
                            if (db.EmployeeID == null)
                            {
                                //ERROR SOMEWHERE, IGNORE AND CONTINUE
                                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", "EEAddressTracker", addressVerificationBatchID.ToString(), EventInitiators.Unknown,
                                    "Got a result for EE that didn't have a record passed in.", "EEID: " + res.EmployeeID, EventReportVisibility.Unknown);
                                continue;
                            }

                            // Post-processing takes the addZip4 setting together with the
                            // submitted record and the raw result.
                            AddressVerificationWorkRecordResult result = avu.PostProcessResult(addZip4, db, res);
                            AddressAndValidation eeAddressResult = new AddressAndValidation(db, result);
                            // Foreign addresses are kept only when move updates are on; otherwise
                            // they are left out of the alert count, the checksum updates and the
                            // stored results.
                            if (eeAddressResult.ValidationResult != ValidationResults.ForeignAddress || moveUpdate)
                            {
                                this.addressValidationResults.Add(eeAddressResult);
                            }
                        }

                        // Progress is set one step below the maximum;
                        // ThinkingProgressCompleteValue at the end completes it.
                        this.ThinkingProgressUpdateValue(thinkingProgressMaximum - 1, "Finalizing Inspection...");

                        // Only on the weekly run, the current time is saved as
                        // LastFullAddressCheck, and every result that is not AddressIsCorrect gets
                        // its checksum set to -1 with the Reset reason.
                        if (isPartialBatch)
                        {
                            Settings.Default.LastFullAddressCheck = System.DateTime.Now;
                            Settings.Default.Save();

                            this.addressValidationResults.Where(row => row.ValidationResult != ValidationResults.AddressIsCorrect).ToList().ForEach(row => {
                                Utils.UpdateGSDPIChecksum(scon, this.ID, row.EmployeeNativeID, string.Empty,
                                    -1, Utils.ReasonsToUpdateChecksums.Reset);
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        // A UserFriendlyException shows its own message to the user; any other
                        // exception shows the generic text. Both kinds are reported and logged
                        // before returning.
                        string userFacingMsg = "Unexpected error checking for address problems.";
                        UserFriendlyException ufex = ex as UserFriendlyException;
                        if (ufex != null)
                            userFacingMsg = ufex.Message;
                        this.ReportTrackerError(userFacingMsg, ex);
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", "EEAddressTracker", addressVerificationBatchID.ToString(), EventInitiators.Unknown,
                        "Overall error attempting to check for address corrections", null, EventReportVisibility.Unknown, null, ex);
                        return;
                    }
                }

                // Correct addresses get their checksum row updated with the checksum read for
                // them. This comes before the results are stored, so a cancel during storage still
                // leaves these checksum updates in place.
                this.AlertCount = this.addressValidationResults.Count(row => row.AddressNeedsToBeReviewed);
                this.addressValidationResults.Where(row => row.ValidationResult == ValidationResults.AddressIsCorrect).ToList().ForEach(row => {
                    Utils.UpdateGSDPIChecksum(scon, this.ID, row.OriginalAddress.EmployeeNativeID, string.Empty,
                        row.OriginalAddress.ThisAddressChecksum);
                });
                // A cancel inside this call returns without DoBatchCancel, and the state update
                // below still runs.
                this.RefreshEEAddressResults(this.addressValidationResults, scon, cancellationToken);
                
            }

            this.SetMyTrackerState(this.GetMyAlertState());
            this.ThinkingProgressCompleteValue();
            this.FireStateChangedEvent();
        }

        /// <summary>
        /// For each result, the stored procedure writes the result row and returns its new ID
        /// through ExecuteScalar. Each suggestion is then inserted with that ID, which links it to
        /// its result. A cancel can stop the loop between a result and its suggestions, leaving
        /// that result stored with fewer suggestions.
        /// </summary>
        private void RefreshEEAddressResults(List<AddressAndValidation> results, SqlConnection scon, System.Threading.CancellationToken cancellationToken)
        {
            foreach (AddressAndValidation avr in results)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }
                int newResultsID;
                using (var insertResult = new SqlCommand("GS_RefreshEEAddressTrackerResults", scon))
                {
                    insertResult.CommandType = System.Data.CommandType.StoredProcedure;
                    insertResult.Parameters.Add("@EmployeeID", System.Data.SqlDbType.VarChar, 15).Value = avr.EmployeeNativeID;
                    insertResult.Parameters.Add("@CurrentAddressCode", System.Data.SqlDbType.VarChar, 15).Value = avr.OriginalAddress.AddressNativeID;
                    insertResult.Parameters.Add("@Result", System.Data.SqlDbType.VarChar, 50).Value = avr.ValidationResult.ToString();
                    insertResult.Parameters.Add("@CurrentAddressString", System.Data.SqlDbType.VarChar, 500).Value = avr.OriginalAddress.ToString();
                    insertResult.Parameters.Add("@CurrentAddress1", System.Data.SqlDbType.VarChar, 61).Value = avr.OriginalAddress.Street1;
                    insertResult.Parameters.Add("@CurrentAddress2", System.Data.SqlDbType.VarChar, 61).Value = avr.OriginalAddress.Street2;
                    insertResult.Parameters.Add("@CurrentAddress3", System.Data.SqlDbType.VarChar, 61).Value = avr.OriginalAddress.Street3;
                    insertResult.Parameters.Add("@CurrentCity", System.Data.SqlDbType.VarChar, 35).Value = avr.OriginalAddress.City;
                    insertResult.Parameters.Add("@CurrentState", System.Data.SqlDbType.VarChar, 29).Value = avr.OriginalAddress.State;
                    insertResult.Parameters.Add("@CurrentZipCode", System.Data.SqlDbType.VarChar, 11).Value = avr.OriginalAddress.PostalCode;
                    // A null extension is sent as an empty string.
                    insertResult.Parameters.Add("@CurrentZipExt", System.Data.SqlDbType.VarChar, 6).Value = avr.OriginalAddress.PostalExtension ?? string.Empty;
                    insertResult.Parameters.Add("@CurrentCounty", System.Data.SqlDbType.VarChar, 61).Value = avr.OriginalAddress.County;
                    insertResult.Parameters.Add("@CurrentCountry", System.Data.SqlDbType.VarChar, 61).Value = avr.OriginalAddress.Country;
                    newResultsID = Convert.ToInt32(insertResult.ExecuteScalar());
                }

                foreach (Address addr in avr.AddressCorrectionSuggestions)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    using (var insertSugResult = new SqlCommand(
                        "INSERT INTO GS_EEAddressTrackerResultSuggestions\n" +
                        "\t\t\t\t\t\t(EmployeeID, SuggestedAddressCode, SuggestedAddressString, SuggestedAddress1, SuggestedAddress2, " +
                        "SuggestedAddress3, SuggestedCity, SuggestedState, SuggestedZipCode, SuggestedZipExt, SuggestedCounty, " +
                        "SuggestedCountry, Modified, AddressTrackerResults_ID)\n" +
                        "\t\t\t\t\t\tVALUES (@EmployeeID, @SuggestedAddressCode, @SuggestedAddressString, @SuggestedAddress1, @SuggestedAddress2, " +
                        "@SuggestedAddress3, @SuggestedCity, @SuggestedState, @SuggestedZipCode, @SuggestedZipExt, @SuggestedCounty, @SuggestedCountry, " +
                        "CURRENT_TIMESTAMP, @AddressTrackerResults_ID)", scon))
                    {
                        insertSugResult.Parameters.Add("@EmployeeID", System.Data.SqlDbType.VarChar, 15).Value = avr.EmployeeNativeID;
                        insertSugResult.Parameters.Add("@SuggestedAddressCode", System.Data.SqlDbType.VarChar, 15).Value = addr.AddressNativeID;
                        insertSugResult.Parameters.Add("@SuggestedAddressString", System.Data.SqlDbType.VarChar, 500).Value = addr.ToString();
                        insertSugResult.Parameters.Add("@SuggestedAddress1", System.Data.SqlDbType.VarChar, 61).Value = addr.Street1;
                        insertSugResult.Parameters.Add("@SuggestedAddress2", System.Data.SqlDbType.VarChar, 61).Value = addr.Street2;
                        insertSugResult.Parameters.Add("@SuggestedAddress3", System.Data.SqlDbType.VarChar, 61).Value = addr.Street3;
                        insertSugResult.Parameters.Add("@SuggestedCity", System.Data.SqlDbType.VarChar, 35).Value = addr.City;
                        insertSugResult.Parameters.Add("@SuggestedState", System.Data.SqlDbType.VarChar, 29).Value = addr.State;
                        insertSugResult.Parameters.Add("@SuggestedZipCode", System.Data.SqlDbType.VarChar, 11).Value = addr.PostalCode;
                        insertSugResult.Parameters.Add("@SuggestedZipExt", System.Data.SqlDbType.VarChar, 6).Value = addr.PostalExtension ?? string.Empty;
                        insertSugResult.Parameters.Add("@SuggestedCounty", System.Data.SqlDbType.VarChar, 61).Value = addr.County;
                        insertSugResult.Parameters.Add("@SuggestedCountry", System.Data.SqlDbType.VarChar, 61).Value = addr.Country;
                        // This foreign key is what SetAlertsFromCache and the report join on to
                        // pair suggestions with results.
                        insertSugResult.Parameters.Add("@AddressTrackerResults_ID", System.Data.SqlDbType.Int).Value = newResultsID;
                        insertSugResult.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the settings control built in InitTracker, which is null before InitTracker
        /// runs.
        /// </summary>
        public override Control SetupControl {
            get {
                return ts;
            }
        }

        /// <summary>
        /// Builds a new list on every access, holding the single results report for the filtered
        /// view and the last inspection time.
        /// </summary>
        public override List<TrackerReport> Reports {
            get {
                return new List<TrackerReport>() { TrackerEEAddresses.Reports.EEAddressResultsReport(this.FilteredEmployeesViewName, this.AppSettings.LastInspected) };
            }
        }

        /// <summary>
        /// Creates a new dialog on every access. The dialog gets the list the tracker currently
        /// holds, together with the connection string.
        /// </summary>
        public override System.Windows.Forms.Form ResolveAlertsDialogForm {
            get {
                return new AddressResolutionForm(this.addressValidationResults, this.sqlConnectionString);
            }
        }
    }
}
