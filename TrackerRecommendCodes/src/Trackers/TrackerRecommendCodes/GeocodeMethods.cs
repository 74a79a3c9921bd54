/*
 * Gets a batch from a remote geocode service, uploads employee address records to it, and reads
 * back the tax codes it recommends. Those codes are then compared with the codes each employee
 * already has in the payroll package. State is shared through static fields.
 * StartGeocodingEmployees fills memorizedEmployeeFactsByDexID, PrepareForGeocodeResults fills the
 * two tax-code maps, and ProcessResultsToDetermineMisMatches reads all three, so it must run after
 * both. The usual flow is InitializeGeocodeBatch, then StartGeocodingEmployees, then
 * RetrieveResultsIfProcessed until results arrive, and finally
 * ProcessResultsToDetermineMisMatches. Cancellation is checked at many steps. Once a batch exists,
 * a cancelled step also cancels that batch on the service and returns 0 or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector;
using IDpiDataSource;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using GSClientSecurityCommon.GeocodeSecureService;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes
{
    /// <summary>
    /// Holds all of its working state in static fields, so only one run fits at a time: a second
    /// run started in the same process would overwrite the maps the first one is still reading.
    /// </summary>
    public class GeocodeMethods
    {
        /// <summary>
        /// Maps a work-location ID to the jurisdictions to send explicitly for it.
        /// StartGeocodingEmployees removes each entry as soon as its jurisdictions are sent, so a
        /// location shared by many employees is sent only once per run.
        /// </summary>
        private static Dictionary<string, List<WorkLocationJurInfo>> LocationsAndJurs;
        /// <summary>
        /// Maps an employee dex row ID to the tax codes that employee already has in the package.
        /// SetupExistingEETaxCodeInfo fills it and rewrites the type, subtype and description of
        /// local and state entries from service data.
        /// </summary>
        private static Dictionary<int, List<GSTaxCodeAndType>> eeTaxCodesAndTypesInAP;
        /// <summary>
        /// Key is "code~jurisdictionType~taxType~subType", or "code~LOCAL" for local codes as built
        /// below. Item1 is the package's own tax code ID and Item2 is its description.
        /// </summary>
        private static Dictionary<string, Tuple<string, string>> gsTypesAndCodeToPackageNameAndDescription;
        /// <summary>
        /// Maps an employee dex row ID to that employee's facts. Rebuilt on each upload and read by
        /// ProcessResultsToDetermineMisMatches through each result's ForeignKey1.
        /// </summary>
        private static Dictionary<int, EmployeeMemorizedFacts> memorizedEmployeeFactsByDexID;
        /// <summary>
        /// Requests batch IDs until it gets one the service reports as neither busy nor cancelled,
        /// and returns it. If cancelled, it returns 0 after cancelling the current ID. Each new ID
        /// is written into currentLoggingBatchID as "GeocodeBatch #&lt;id&gt;", so later log
        /// entries carry the same label.
        /// </summary>
        public static int InitializeGeocodeBatch(IDpiDataSource dataSource, ref string currentLoggingBatchID, int maxEmployeesToGeocode, System.Threading.CancellationToken cancellationToken, Tracker.ThinkingProgressUpdateValueDelegate progressEventToUpdate = null, bool ignoreGeocodeCache = false) 
        {
            // The loop only ends through a return. A busy ID is waited out and then replaced, a
            // Cancelled ID is replaced at once, and any other status is accepted.
            while (true)
            {
                // Every request uses Trial priority and the Lite service level. ignoreGeocodeCache
                // is passed through unchanged.
                int geocodeBatchID = Utils.GeoWs.RequestNewGeocodeBatchID3(TrackerVariables.GeocoderKey, TrackerVariables.RegisteredParentCompanyID, TrackerVariables.RegisteredChildCompanyID, null, "Dynamics Payroll Inspector", "Dynamics Payroll Inspector", GeocodePriorityLevels.Trial, GeocodeServiceLevels.Lite, ignoreGeocodeCache);
                currentLoggingBatchID = "GeocodeBatch #" + geocodeBatchID;
                TheirCompanyLogger.For().LogFullEvent(null,
                                                    "Tracker.ResolutionWizard",
                                                    TrackerVariables.MyTrackerID,
                                                    currentLoggingBatchID,
                                                    EventInitiators.System,
                                                    "New Geocoding BatchID Assigned",
                                                    "PCID: " + TrackerVariables.RegisteredParentCompanyID + ", CCID: " + TrackerVariables.RegisteredChildCompanyID + ", GeocodeBatchID:" + geocodeBatchID,
                                                    EventReportVisibility.SupportAndCustomers,
                                                    null);
                // The status is read at once because an assigned ID can already be inserting,
                // pending or processing work.
                GeocodeStatus currentBatchIDStatus = Utils.GeoWs.RequestGeocodeStatus(TrackerVariables.GeocoderKey, geocodeBatchID);
                // Cancellation is tested only after an ID exists, so the ID can be cancelled on
                // the service before 0 is returned.
                if (cancellationToken.IsCancellationRequested)
                {
                    Utils.GeoWs.CancelGeocodeBatchFromProcessing(TrackerVariables.GeocoderKey, geocodeBatchID);
                    return 0;
                }
                // These three statuses are the busy states. Any of them sends the loop into a wait
                // on this same ID.
                if (currentBatchIDStatus.Status == "Inserting" || currentBatchIDStatus.Status == "Pending" || currentBatchIDStatus.Status == "Processing")
                {
                    TheirCompanyLogger.For().LogFullEvent(null,
                                                    "Tracker.ResolutionWizard",
                                                    TrackerVariables.MyTrackerID,
                                                    currentLoggingBatchID,
                                                    EventInitiators.System,
                                                    "Assigned batchID is already in progress. Waiting for 30 seconds to retry",
                                                    "PCID: " + TrackerVariables.RegisteredParentCompanyID + ", CCID: " + TrackerVariables.RegisteredChildCompanyID + ", GeocodeBatchID:" + geocodeBatchID,
                                                    EventReportVisibility.SupportAndCustomers,
                                                    null);

                    // Polls the same batch until it leaves the busy states. Cancellation is seen
                    // only at the top of each pass, so it can take up to one sleep interval to
                    // take effect.
                    while (currentBatchIDStatus.Status == "Inserting" || currentBatchIDStatus.Status == "Pending" || currentBatchIDStatus.Status == "Processing")
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            Utils.GeoWs.CancelGeocodeBatchFromProcessing(TrackerVariables.GeocoderKey, geocodeBatchID);
                            return 0;
                        }
                        // The maxEmployeesToGeocode != 0 test keeps the division below from
                        // dividing by zero. With no callback, the wait still happens but nothing
                        // is reported.
                        if (progressEventToUpdate != null && maxEmployeesToGeocode != 0)
                        {
                            // Fraction of this caller's records already done. For example, 100
                            // employees with 50 left gives (100 - 50) / 100 = 0.5.
                            double progressDoneBasedOnRecordsRemaining = (maxEmployeesToGeocode - (double)currentBatchIDStatus.NumberOfYourRecordsLeft) / maxEmployeesToGeocode;
                            // While other batches are ahead in line, progress stays at 10.
                            // Otherwise fraction times max is the number of records done, so
                            // progress is 10 plus three per record: 0.5 * 100 * 3 = 150, giving
                            // 160.
                            int progressVal =  currentBatchIDStatus.NumberOfBatchesAheadOfYouInLine > 0 ? 10 : 10 + ((int)(progressDoneBasedOnRecordsRemaining * maxEmployeesToGeocode * 3));
                            // The message follows the same split: a generic line while queued,
                            // otherwise "done of total". The example above gives "50 of 100
                            // employees".
                            string progressMsg =  currentBatchIDStatus.NumberOfBatchesAheadOfYouInLine > 0 ? "Initializing Tax GeoCode Service..." : "There is a current batch processing: " + (maxEmployeesToGeocode - (int)(currentBatchIDStatus.NumberOfYourRecordsLeft)) + " of " + maxEmployeesToGeocode + " employees";
                            progressEventToUpdate(progressVal,
                                                  progressMsg);
                        }
                        // Blocks the calling thread for 20000 ms between status polls.
                        System.Threading.Thread.Sleep(20000);
                        // The status is read again after the sleep. A second log entry is written
                        // only if the batch is still busy.
                        currentBatchIDStatus = Utils.GeoWs.RequestGeocodeStatus(TrackerVariables.GeocoderKey, geocodeBatchID);
                        if (currentBatchIDStatus.Status == "Inserting" || currentBatchIDStatus.Status == "Pending" || currentBatchIDStatus.Status == "Processing")
                        {
                            TheirCompanyLogger.For().LogFullEvent(null,
                                                    "Tracker.ResolutionWizard",
                                                    TrackerVariables.MyTrackerID,
                                                    currentLoggingBatchID,
                                                    EventInitiators.System,
                                                    "After retry, Assigned batchID is already in progress. Waiting for 30 seconds to retry",
                                                    "PCID: " + TrackerVariables.RegisteredParentCompanyID + ", CCID: " + TrackerVariables.RegisteredChildCompanyID + ", GeocodeBatchID:" + geocodeBatchID,
                                                    EventReportVisibility.SupportAndCustomers,
                                                    null);
                        }
                        
                    }
                    // Once the busy batch finishes, the loop asks for a fresh ID instead of using
                    // the one it waited on.
                    continue;
                }

                // A cancelled ID is thrown away and a new one requested.
                if (currentBatchIDStatus.Status == "Cancelled") continue;

                // Any status other than the four named above is taken as a usable new batch.
                return geocodeBatchID;
            }
        }

        /// <summary>
        /// Pages through the tracker's employees, passing 300 as the page-size argument. Each
        /// employee's work record is stamped with the batch ID, explicit work-location
        /// jurisdictions are sent, and the home address is adjusted. Each page is then uploaded,
        /// and finally the batch is marked ready with the total count. Returns every uploaded
        /// record, plus the NativeIDs of employees on the default location. On cancellation it
        /// returns null with the out list null.
        /// </summary>
        public static List<GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord> StartGeocodingEmployees(IDpiDataSource dataSource, TrackerBatcher batcher, string currentLoggingBatchID, int geocodeBatchID, out List<string> employeesUsingDefaultHQLocation, Tracker.ThinkingProgressUpdateValueDelegate progressEventToUpdate, CancellationToken cancellationToken, bool actuallyGeoCodeThese = true)
        {
            // A separate service instance is used only for the page uploads below. Every other
            // call in this class goes through Utils.GeoWs.
            GeocodeService geoWS = new GeocodeService();
            List<string> usingDefault = new List<string>();
            // Running count of uploaded records across all pages. It is passed to
            // MarkGeocodeBatchIDReadyForProcessing and used for progress.
            int total = 0;
            // Buffer for the current page only. It is cleared after each upload while
            // allWorkRecords keeps everything.
            List<GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord> geocodingList = new List<GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord>();
            List<GeocodeWorkRecord> allWorkRecords = new List<GeocodeWorkRecord>();
            // Reset on each call. The Add below throws ArgumentException if the same DexID shows
            // up twice in one run.
            memorizedEmployeeFactsByDexID = new Dictionary<int, EmployeeMemorizedFacts>(); //We don't expect this to get huge... hopefully, otherwise we're screwed.
            LocationsAndJurs = dataSource.LocationsAndJurs;
            // Items come back typed as object. Each is expected to be a list of employee facts.
            foreach (object currentBatcher in dataSource.GetNextInspectionBatch(batcher.TrackerID, 300, cancellationToken))
            {
                List<EmployeeMemorizedFacts> batchingList = currentBatcher as List<EmployeeMemorizedFacts>;
                // An item that is not such a list ends paging. Pages already uploaded stay in the
                // batch and are still marked ready below.
                if (batchingList == null)
                {
                    break;
                }
                foreach (EmployeeMemorizedFacts facts in batchingList)
                {
                    // Records from earlier pages are already on the service at this point.
                    // Cancelling the batch there is how they get dropped.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        Utils.GeoWs.CancelGeocodeBatchFromProcessing(TrackerVariables.GeocoderKey, geocodeBatchID);
                        employeesUsingDefaultHQLocation = null;
                        return null;
                    }
                    // Every record in the upload carries this batch ID, which ties it to the batch
                    // that is later marked ready.
                    facts.GeocodeEmployeeRecord.GeocodeBatchID = geocodeBatchID;
                    memorizedEmployeeFactsByDexID.Add(facts.DexID, facts);
                    // NativeIDs collected here go back through employeesUsingDefaultHQLocation
                    // only if the method finishes without cancellation.
                    if (facts.AssignedDefaultLocation)
                    {
                        usingDefault.Add(facts.NativeID);
                    }

                    try
                    {
                        // Dictionary keys are unique, so this yields zero or one entry. ToList
                        // copies it before the Remove below changes the dictionary, which would
                        // otherwise break the enumeration.
                        var WorkLocationsJurs = (from x in LocationsAndJurs where x.Key == facts.GeocodeEmployeeRecord.WorkLocationWithPresetExplicitJurisdictions select x).ToList();

                        for (int i = 0; i < WorkLocationsJurs.Count; i += 1)
                        {
                            KeyValuePair<string, List<WorkLocationJurInfo>> explicitInfo = WorkLocationsJurs[i];
                            string workLocationID = explicitInfo.Key;
                            foreach (WorkLocationJurInfo jur in explicitInfo.Value)
                            {
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    Utils.GeoWs.CancelGeocodeBatchFromProcessing(TrackerVariables.GeocoderKey, geocodeBatchID);
                                    employeesUsingDefaultHQLocation = null;
                                    return null;
                                }
                                TheirCompanyLogger.For().LogFullEvent(null,
                                                        "Tracker.ResolutionWizard",
                                                        TrackerVariables.MyTrackerID,
                                                        currentLoggingBatchID,
                                                        EventInitiators.System,
                                                        "Providing Explicit Work Jurisdiction",
                                                        jur.WorkLocationID + " gets " + jur.Jurisdiction + " for " + jur.JurisdictionType,
                                                        EventReportVisibility.SupportAndCustomers,
                                                        null);

                                Utils.GeoWs.ProvideExplicitWorkLocationJurisdiction(TrackerVariables.GeocoderKey, TrackerVariables.RegisteredParentCompanyID, TrackerVariables.RegisteredChildCompanyID, geocodeBatchID, workLocationID, jur.JurisdictionType, jur.Jurisdiction);
                            }
                            // Removing the location means later employees at the same location
                            // find no entry and send nothing again.
                            LocationsAndJurs.Remove(explicitInfo.Key);
                        }

                    }
                    catch
                    {
                        // A failure while sending explicit jurisdictions cancels the batch, and
                        // the failure is passed on to the caller.
                        Utils.GeoWs.CancelGeocodeBatchFromProcessing(TrackerVariables.GeocoderKey, geocodeBatchID);
                        // A bare throw rethrows the original exception with its stack trace.
                        throw;
                    }

                    // The Indiana history adjustment runs first and the explicit address override
                    // second. Where both apply, the override's home address is what gets uploaded.
                    CheckForEffectiveAddressedBasedOnINCompliance(facts);
                    CheckForGeocodeAddressOverride(facts);

                    geocodingList.Add(facts.GeocodeEmployeeRecord);
                }
                // Logged once per page with the page's record count, before the upload.
                TheirCompanyLogger.For().LogFullEvent(null,
                                                "Tracker.ResolutionWizard",
                                                TrackerVariables.MyTrackerID,
                                                currentLoggingBatchID,
                                                EventInitiators.System,
                                                "Uploading Cached EE Records to Geocoder",
                                                geocodingList.Count.ToString("N0") + " records",
                                                EventReportVisibility.Support);
                // One upload call per page, sending the page buffer as an array.
                geoWS.AddGeocodeWorkRecords(TrackerVariables.GeocoderKey, geocodingList.ToArray());
                allWorkRecords.AddRange(geocodingList);
                total += geocodingList.Count;
                // Clearing the buffer keeps the next page from resending these records. The
                // records themselves remain in allWorkRecords.
                geocodingList.Clear();
            }

            TheirCompanyLogger.For().LogFullEvent(null,
                                            "Tracker.ResolutionWizard",
                                            TrackerVariables.MyTrackerID,
                                            currentLoggingBatchID,
                                            EventInitiators.System,
                                            "Finished Uploading Employee Records for Geocoding.",
                                            "BatchID " + geocodeBatchID + ";  have " + total + " total records",
                                            EventReportVisibility.Support);

            // Progress jumps to 10 plus the number of uploaded records. For example, 250 records
            // gives 260.
            if (progressEventToUpdate != null)
            {
                progressEventToUpdate(10 + total, "Establishing Communication with GeoCode Servers...");
            }

            if (cancellationToken.IsCancellationRequested)
            {
                Utils.GeoWs.CancelGeocodeBatchFromProcessing(TrackerVariables.GeocoderKey, geocodeBatchID);
                employeesUsingDefaultHQLocation = null;
                return null;
            }

            // Blocks the calling thread for 10000 ms before the batch is marked ready.
            // Cancellation is not checked during the pause.
            Thread.Sleep(10000);
            // Passes the total number of uploaded records along with the batch ID.
            Utils.GeoWs.MarkGeocodeBatchIDReadyForProcessing(TrackerVariables.GeocoderKey, geocodeBatchID, total);

            // Even after the batch is marked ready, a cancellation here still cancels it on the
            // service and returns null.
            if (cancellationToken.IsCancellationRequested)
            {
                Utils.GeoWs.CancelGeocodeBatchFromProcessing(TrackerVariables.GeocoderKey, geocodeBatchID);
                employeesUsingDefaultHQLocation = null;
                return null;
            }

            // The out list is assigned only on this success path. Every cancellation return sets
            // it to null.
            employeesUsingDefaultHQLocation = usingDefault;
            return allWorkRecords;
        }

        /// <summary>
        /// Replaces the home address fields only when an override exists with an ID above zero. A
        /// null override makes the ?. expression null, the comparison is false, and nothing
        /// changes. Each field is trimmed, and a null override field becomes null on the record.
        /// </summary>
        private static void CheckForGeocodeAddressOverride(EmployeeMemorizedFacts ef)
        {
            if (ef.EmployeeAddressOverride?.HomeAddressOverrideID > 0)
            {
                ef.GeocodeEmployeeRecord.HomeAddressOne =
                    ef.EmployeeAddressOverride.HomeAddressOne?.Trim();
                ef.GeocodeEmployeeRecord.HomeCity = ef.EmployeeAddressOverride.City?.Trim();
                ef.GeocodeEmployeeRecord.HomeState = ef.EmployeeAddressOverride.State?.Trim();
                ef.GeocodeEmployeeRecord.HomeZip = ef.EmployeeAddressOverride.Zip?.Trim();
            }
        }

        /// <summary>
        /// recordResults stays null unless the batch is Processed or Errored. For any other status,
        /// the caller gets the status back and should poll again; a status that cannot be read
        /// gives null, and the caller polls again as well.
        /// </summary>
        public static GeocodeStatus RetrieveResultsIfProcessed(string currentLoggingBatchID, int geocodeBatchID, int inspectionBatchSize, out GeocodeRecordResult3[] recordResults)
        {
            // Both locals start null, so every early return leaves recordResults null.
            recordResults = null;
            GeocodeStatus geocodeCurrentStatus = null;
            try
            {

             // A failed status request is logged at Support visibility and returns null instead of
             // throwing.
             geocodeCurrentStatus = Utils.GeoWs.RequestGeocodeStatus(TrackerVariables.GeocoderKey, geocodeBatchID);
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For().LogFullEvent(null,
                                                "Tracker.ResolutionWizard",
                                                TrackerVariables.MyTrackerID,
                                                currentLoggingBatchID,
                                                EventInitiators.System,
                                                "Error while attempting to request Geocode status.  Will try back later.",
                                                null,
                                                EventReportVisibility.Support,
                                                null,
                                                ex);
                return null;
            }

            // An Errored batch is logged with the service's error text. It then falls through and
            // its results are fetched just as for Processed.
            if (geocodeCurrentStatus.Status == "Errored")
            {
                TheirCompanyLogger.For().LogFullEvent(null,
                                                "Tracker.ResolutionWizard",
                                                TrackerVariables.MyTrackerID,
                                                currentLoggingBatchID,
                                                EventInitiators.System,
                                                "Geocoder Errored while attempting to process batch.",
                                                null,
                                                EventReportVisibility.Support,
                                                null,
                                                new Exception(geocodeCurrentStatus.Error));
            }
            // Any status other than these two returns the status with no results, for the caller
            // to poll again.
            if (geocodeCurrentStatus.Status != "Processed" && geocodeCurrentStatus.Status != "Errored")
            {
                return geocodeCurrentStatus;
            }
            TheirCompanyLogger.For().LogFullEvent(null,
                                                "Tracker.ResolutionWizard",
                                                TrackerVariables.MyTrackerID,
                                                currentLoggingBatchID,
                                                EventInitiators.System,
                                                "Geocoder Completed Processing Employees.",
                                                null,
                                                EventReportVisibility.Support);
            
            // Results are fetched with inspectionBatchSize as the third argument.
            recordResults = Utils.GeoWs.GetRecordResults4(TrackerVariables.GeocoderKey, geocodeBatchID, inspectionBatchSize);
            return geocodeCurrentStatus;
        }

        /// <summary>
        /// Fills the two static tax-code maps that ProcessResultsToDetermineMisMatches reads. It
        /// must run before that method.
        /// </summary>
        public static void PrepareForGeocodeResults(IDpiDataSource dataSource, string trackerID, System.Threading.CancellationToken cancellationToken)
        {
            //Get the Employee Tax Code information saved so we may compare.
            SetupExistingEETaxCodeInfo(dataSource, trackerID, Utils.GeoWs, out eeTaxCodesAndTypesInAP, out gsTypesAndCodeToPackageNameAndDescription, cancellationToken);
        }

        /// <summary>
        /// Walks each geocode result in turn. An errored result becomes a single error comparison.
        /// Otherwise the recommended codes are filtered by special-code mapping and by the skip
        /// settings. Each remaining code is matched against the employee's package codes. Package
        /// codes that were not recommended become removal comparisons, and the home PSD code may be
        /// written to the package. Each filtered code array is written back into its result object.
        /// Any cancellation returns null.
        /// </summary>
        public static List<GeoTaxCodeComparison> ProcessResultsToDetermineMisMatches(string currentLoggingBatchID, string eePSDField, List<GeocodeWorkRecord> allWorkRecords, ref GeocodeRecordResult3[] recordResults, out int recordsErroredInGeocoder, Tracker.ThinkingProgressUpdateValueDelegate progressEventToUpdate, Dictionary<string, bool> settingsHash, System.Threading.CancellationToken cancellationToken)
        {
            recordsErroredInGeocoder = 0;
            List<GeoTaxCodeComparison> geoConflictTaxCodes = new List<GeoTaxCodeComparison>();
            List<GeocodeResultTaxCode> unCertainTaxCodes = new List<GeocodeResultTaxCode>();
            TheirCompanyLogger.For().LogFullEvent(null,
                                    "Tracker.ResolutionWizard",
                                    TrackerVariables.MyTrackerID,
                                    currentLoggingBatchID,
                                    EventInitiators.System,
                                    "About to Process Geocode Results.",
                                    null,
                                    EventReportVisibility.SupportAndCustomers);

            // The list of special codes is fetched once per call. A code on this list is
            // recommended only if the package has a mapping for it.
            List<string> specialGSTaxCodesThatMustBeMappedToBeRecommended = (from StateTaxCodeInfo row in Utils.GeoWs.GetAllSpecialStateTaxCodes() select row.GSTaxCode).ToList();
            List<string> errored = new List<string>();
            // One-based index of the current result, used only for progress.
            int i = 0;
            foreach (GSClientSecurityCommon.GeocodeSecureService.GeocodeRecordResult3 result in recordResults)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return null;
                }
                i++;

                string employeeID = null;
                string friendlyName = null;

                try
                {
                    // ForeignKey1 is the dex row ID used as the key when the facts were stored. A
                    // failed lookup is logged at Debug and leaves employeeID and friendlyName
                    // null.
                    if (result.ForeignKey1.HasValue)
                    {
                        employeeID = memorizedEmployeeFactsByDexID[result.ForeignKey1.Value].NativeID;
                        friendlyName = memorizedEmployeeFactsByDexID[result.ForeignKey1.Value].NameFirstLast;
                    }
                }
                catch (Exception ex)
                {
                    TheirCompanyLogger.For().LogFullEvent(null,
                        "Tracker.ResolutionWizard",
                        TrackerVariables.MyTrackerID,
                        currentLoggingBatchID,
                        EventInitiators.System,
                        "Errored retrieving memorized friendly EE information for dex rowid " + result.ForeignKey1,
                        null,
                        EventReportVisibility.Debug,
                        null,
                        ex);
                }

                // A result with no ForeignKey1 gets -1. The tax-code comparison block below is
                // skipped for -1.
                int eeDexID = result.ForeignKey1 ?? -1;

                // Replacing a null array with an empty one lets the ToList below run.
                if (result.TaxCodesWithUncertainPossibilites == null) result.TaxCodesWithUncertainPossibilites = new GeocodeResultTaxCodeWithUncertainPossibilities[] {};

                // Progress is 10 plus twice the result count plus the index. For example, with 50
                // results the third one reports 10 + 100 + 3 = 113.
                progressEventToUpdate(10 + (recordResults.Length * 2) + i, "Processed " + friendlyName + "...");
                if (cancellationToken.IsCancellationRequested)
                {
                    return null;
                }

                // Any non-empty error text marks the whole result as errored.
                if (!String.IsNullOrEmpty(result.GeocodeErrorInformation))
                {
                    recordsErroredInGeocoder++;
                    errored.Add(employeeID);
                    TheirCompanyLogger.For().LogFullEvent(employeeID,
                        "Tracker.ResolutionWizard",
                        TrackerVariables.MyTrackerID,
                        currentLoggingBatchID,
                        EventInitiators.System,
                        "The Geocoder Errored while attempting to process an EE Record",
                        "EE #" + result.ForeignKey1 + "/" + result.ForeignKey2 + ". Internal error was " + result.GeocodeErrorInformation + "; public error is: " + result.PublicErrorMessage,
                        EventReportVisibility.SupportAndCustomers,
                        null,
                        new Exception(result.GeocodeErrorInformation));
                    // An errored employee gets one comparison, with IsCertain true and TaxType
                    // "Unknown". The error text is copied onto the matching uploaded work record.
                    // A blank public message is replaced by a fixed support message. The continue
                    // skips all tax-code work for this result.
                    GeoTaxCodeComparison erroredComp = new GeoTaxCodeComparison();
                    erroredComp.WorkRecord = allWorkRecords.FirstOrDefault(r => r.ForeignKey1 == eeDexID);
                    erroredComp.EmployeeFacts = memorizedEmployeeFactsByDexID[eeDexID];
                    erroredComp.WorkRecord.GeocodeErrorInformation = result.GeocodeErrorInformation;
                    erroredComp.WorkRecord.PublicErrorMessage = String.IsNullOrWhiteSpace(result.PublicErrorMessage) ? "An unexpected error occurred while GeoCoding this employee. Please contact Syvetix Support." : result.PublicErrorMessage;
                    erroredComp.EmployeeDexRowID = eeDexID;
                    erroredComp.IsCertain = true;
                    erroredComp.TaxType = "Unknown";
                    geoConflictTaxCodes.Add(erroredComp);
                    continue;
                }

                // A copy is made so the filters below can remove items. The filtered array goes
                // back into the result only if something survives.
                var certainNUncertainTaxCodes = result.TaxCodesWithUncertainPossibilites.ToList();
                // Removes special codes that lack a package mapping under the four-part key. A
                // null subtype joins as empty text, so code "C1", State, Withholding with no
                // subtype looks up "C1~State~Withholding~". RemoveAll returns the count logged
                // below.
                var upsSpecials = certainNUncertainTaxCodes.RemoveAll(r => specialGSTaxCodesThatMustBeMappedToBeRecommended.Contains(r.GSTaxCode) && !gsTypesAndCodeToPackageNameAndDescription.ContainsKey(r.GSTaxCode + "~" + r.JurisdictionType + "~" + r.TaxType + "~" + r.TaxSubType));
                TheirCompanyLogger.For().LogFullEvent(employeeID,
                    "Tracker.ResolutionWizard",
                    TrackerVariables.MyTrackerID,
                    currentLoggingBatchID,
                    EventInitiators.System,
                    $"Pruning Unmapped Special Tax Codes from Geocode Results",
                    $"{upsSpecials.ToString("N0")} code(s) removed. Revised list count: {certainNUncertainTaxCodes.Count.ToString("N0")}",
                    EventReportVisibility.SupportAndCustomers,
                    $"Result Keys: #{result.ForeignKey1}/{result.ForeignKey2}");
                // A missing settings key counts as false. When the setting is on, codes whose
                // TaxType starts with "Total LST" are removed, and a null TaxType is kept.
                if (settingsHash.ContainsKey("TaxCodeRecommendSkipLSTs") && settingsHash["TaxCodeRecommendSkipLSTs"])
                {
                    var remLsts = certainNUncertainTaxCodes.RemoveAll(r => r.TaxType?.StartsWith("Total LST") ?? false);
                    TheirCompanyLogger.For().LogFullEvent(employeeID,
                        "Tracker.ResolutionWizard",
                        TrackerVariables.MyTrackerID,
                        currentLoggingBatchID,
                        EventInitiators.System,
                        $"Pruning Unmapped Special Tax Codes from LSTs (user asked to skip LSTs)",
                        $"{remLsts.ToString("N0")} code(s) removed. Revised list count: {certainNUncertainTaxCodes.Count.ToString("N0")}",
                        EventReportVisibility.SupportAndCustomers,
                        $"Result Keys: #{result.ForeignKey1}/{result.ForeignKey2}");
                }
                if (cancellationToken.IsCancellationRequested)
                {
                    return null;
                }
                // The four skip settings each remove by a case-sensitive prefix. State skips
                // "Withholding" and SUTA skips "Unemployment", both on TaxType. Local skips
                // "Local" on JurisdictionType. Other skips "Other" on TaxType.
                if (settingsHash.ContainsKey("SkipStateTax") && settingsHash["SkipStateTax"])
                {
                    certainNUncertainTaxCodes.RemoveAll(r => r.TaxType != null && r.TaxType.StartsWith("Withholding"));
                }
                if (settingsHash.ContainsKey("SkipSUTATax") && settingsHash["SkipSUTATax"])
                {
                    certainNUncertainTaxCodes.RemoveAll(r => r.TaxType?.StartsWith("Unemployment") ?? false);
                }
                if (settingsHash.ContainsKey("SkipLocalTax") && settingsHash["SkipLocalTax"])
                {
                    certainNUncertainTaxCodes.RemoveAll(r => r.JurisdictionType?.StartsWith("Local") ?? false);
                }
                if (settingsHash.ContainsKey("SkipOtherTax") && settingsHash["SkipOtherTax"])
                {
                    certainNUncertainTaxCodes.RemoveAll(r => r.TaxType?.StartsWith("Other") ?? false);
                }
                
                // When every code was filtered out, this employee gets no comparisons at all. That
                // means no removal proposals for package codes and no PSD update either.
                if (certainNUncertainTaxCodes.Count() != 0)
                {
                    // Writes the filtered list back into the shared result object, so the caller's
                    // recordResults array shows the filtered codes.
                    result.TaxCodesWithUncertainPossibilites = certainNUncertainTaxCodes.ToArray();
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return null;
                    }
                    //This is for the execution of the package only.
                    if (eeDexID != -1)
                    {
                        List<GSTaxCodeAndType> existingAPCodes = new List<GSTaxCodeAndType>();
                        // An employee with no package codes keeps an empty list. Every recommended
                        // code then has no existing match and no removals are produced.
                        if (eeTaxCodesAndTypesInAP.ContainsKey(eeDexID))
                            existingAPCodes = eeTaxCodesAndTypesInAP[eeDexID];
                        foreach (var code in certainNUncertainTaxCodes)
                        {
                            if (cancellationToken.IsCancellationRequested)
                            {
                                return null;
                            }
                            // Uncertain codes are gathered separately here.
                            if (!code.IsCertain)
                            {
                                unCertainTaxCodes.Add(code);
                            }

                            // GSTaxCode, TaxType and JurisdictionType are trimmed with no null
                            // check, so each must be non-null. TaxSubType may be null.
                            code.GSTaxCode = code.GSTaxCode.Trim();
                            code.TaxType = code.TaxType.Trim();
                            code.JurisdictionType = code.JurisdictionType.Trim();
                            if (code.TaxSubType != null)
                                code.TaxSubType = code.TaxSubType.Trim();

                            // The local copies turn null into empty text, so the case-insensitive
                            // comparisons below treat a missing subtype as "".
                            string taxCode = (code.GSTaxCode ?? "").Trim();
                            string taxType = code.TaxType ?? "";
                            string taxSubType = code.TaxSubType ?? "";
                            GeoTaxCodeComparison comp = new GeoTaxCodeComparison();
                            if (cancellationToken.IsCancellationRequested)
                            {
                                return null;
                            }
                            comp.EmployeeFacts = memorizedEmployeeFactsByDexID[eeDexID];
                            comp.EmployeeDexRowID = eeDexID;
                            comp.TaxType = taxType;
                            comp.TaxSubType = taxSubType;
                            comp.JurisdictionType = code.JurisdictionType;
                            comp.EmployeeJurisdictions = result.Jurisdictions.ToList();
                            // A desired code is set when the code is certain, or when its own
                            // GSTaxCode is among its uncertain possibilities. Otherwise it stays
                            // null unless a package match among the possibilities sets it further
                            // down.
                            if (code.IsCertain || (code.UncertainPossibilities?.Any(f => f.GSTaxCode == taxCode) ?? false))
                            {
                                comp.TaxCodeDesired = new TaxCodeInfo
                                {
                                    GSTaxCodeDescriptionReadable = code.TaxNameReadable,
                                    GSTaxCodeID = taxCode,
                                    JurisdictionType = code.JurisdictionType,
                                    TheirTaxCodeDescriptionReadable = null,
                                    TheirTaxCodeID = null,
                                    IsSpecial = code.IsSpecial
                                };
                            }
                            // Every possibility is copied with its code trimmed. The list is
                            // created only when there is at least one possibility, which the
                            // possibility-matching step below relies on.
                            if (code.UncertainPossibilities != null && code.UncertainPossibilities.Any())
                            {
                                if (comp.UncertainTaxCodePossibilities == null)
                                {
                                    comp.UncertainTaxCodePossibilities = new List<TaxCodeInfo>();
                                }
                                foreach (var uncertPossibility in code.UncertainPossibilities)
                                {
                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        return null;
                                    }
                                    comp.UncertainTaxCodePossibilities.Add(new TaxCodeInfo
                                    {
                                        GSTaxCodeDescriptionReadable = uncertPossibility.TaxNameReadable,
                                        GSTaxCodeID = (uncertPossibility.GSTaxCode ?? "").Trim(),
                                        JurisdictionType = uncertPossibility.JurisdictionType,
                                        TheirTaxCodeDescriptionReadable = null,
                                        TheirTaxCodeID = null,
                                        IsSpecial = uncertPossibility.IsSpecial
                                    });
                                }
                            }

                            if (cancellationToken.IsCancellationRequested)
                            {
                                return null;
                            }
                            // Local codes use the shorter key "code~LOCAL", for example
                            // "C9~LOCAL". All other codes use the four-part key.
                            string taxTypeSubTypeAndCode = code.GSTaxCode + "~" + code.JurisdictionType + "~" + code.TaxType + "~" + code.TaxSubType;
                            if (code.JurisdictionType == "Local") taxTypeSubTypeAndCode = code.GSTaxCode + "~LOCAL";
                            // The package's own code ID and description are copied only when a
                            // desired code exists to hold them.
                            if (gsTypesAndCodeToPackageNameAndDescription.ContainsKey(taxTypeSubTypeAndCode))
                            {
                                if (comp.TaxCodeDesired != null)
                                {
                                    comp.TaxCodeDesired.TheirTaxCodeID = gsTypesAndCodeToPackageNameAndDescription[taxTypeSubTypeAndCode].Item1;
                                    comp.TaxCodeDesired.TheirTaxCodeDescriptionReadable = gsTypesAndCodeToPackageNameAndDescription[taxTypeSubTypeAndCode].Item2;
                                }
                            }
                            comp.GeoExplanation = code.Explanation;
                            comp.IsCertain = code.IsCertain;
                            // The work record is found by matching ForeignKey1 with the dex row
                            // ID. It is null if no uploaded record matches.
                            comp.WorkRecord = allWorkRecords.FirstOrDefault(r => r.ForeignKey1 == eeDexID);
                            if (cancellationToken.IsCancellationRequested)
                            {
                                return null;
                            }
                            // An exact match needs the same tax type and code, compared in upper
                            // case, and the same subtype, compared case-insensitively with null as
                            // "". Jurisdiction type is not compared.
                            var apMatch = existingAPCodes.FirstOrDefault(delegate(GSTaxCodeAndType c) { return c.TaxType.ToUpper() == taxType.ToUpper() && c.GSTaxCode.ToUpper() == taxCode.ToUpper() && String.Compare(c.TaxSubType ?? "", taxSubType ?? "", true) == 0; });
                            // With no exact match, each uncertain possibility is tried in order,
                            // and the first one found in the package becomes the existing code.
                            if (apMatch == null && code.UncertainPossibilities?.Count() > 0)
                            {
                                foreach (var possibleMatch in code.UncertainPossibilities)
                                {
                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        return null;
                                    }
                                    apMatch = existingAPCodes.FirstOrDefault(delegate (GSTaxCodeAndType c) { return c.TaxType.ToUpper() == possibleMatch.TaxType.Trim().ToUpper() && c.GSTaxCode.ToUpper() == possibleMatch.GSTaxCode.Trim().ToUpper() && String.Compare(c.TaxSubType ?? "", possibleMatch.TaxSubType ?? "", true) == 0; });
                                    if (apMatch != null)
                                    {
                                        //Well, we found an uncertain exact match.
                                        comp.TaxCodeExisting = new TaxCodeInfo
                                        {
                                            GSTaxCodeID = apMatch.GSTaxCode,
                                            GSTaxCodeDescriptionReadable = possibleMatch.TaxNameReadable,
                                            JurisdictionType = apMatch.JurisdictionType,
                                            TheirTaxCodeDescriptionReadable = apMatch.TheirDescription,
                                            TheirTaxCodeID = apMatch.TheirTaxCode
                                        };

                                        // If the matched code is not among the comparison's
                                        // possibilities, the loop stops. The existing code stays
                                        // set and certainty is left as it was.
                                        if (!comp.UncertainTaxCodePossibilities.Any(t => t.GSTaxCodeID == comp.TaxCodeExisting.GSTaxCodeID)) break;

                                        // When it is among them, the comparison becomes certain
                                        // and the desired code becomes that possibility. Only the
                                        // package code ID is copied onto it, not the description.
                                        comp.IsCertain = true;
                                        comp.TaxCodeDesired =
                                            comp.UncertainTaxCodePossibilities.Where(
                                                t => t.GSTaxCodeID == comp.TaxCodeExisting.GSTaxCodeID)
                                                .FirstOrDefault();
                                        comp.TaxCodeDesired.TheirTaxCodeID = comp.TaxCodeExisting.TheirTaxCodeID;
                                        break;
                                    }
                                }
                            }
                            
                            if (cancellationToken.IsCancellationRequested)
                            {
                                return null;
                            }

                            // With no match of either kind, the first package code with a
                            // non-blank code, the same tax type and the same subtype is taken,
                            // whatever its code. The result is a comparison showing what the
                            // package holds in place of the recommendation.
                            if (apMatch == null)
                            {
                                var similarMatch = existingAPCodes.FirstOrDefault(delegate(GSTaxCodeAndType c)
                                                                                      {
                                                                                          if (!String.IsNullOrWhiteSpace(c.GSTaxCode))
                                                                                              if (c.TaxType.ToUpper() == taxType.ToUpper())
                                                                                                  if (String.Compare(
                                                                                                          c.TaxSubType ?? "",
                                                                                                          taxSubType ?? "",
                                                                                                          true) == 0)
                                                                                                  {
                                                                                                      // For the jurisdiction "US-KY-BooneCounty" only, the
                                                                                                      // similar match must also have the same code.
                                                                                                      if (code.Jurisdiction ==
                                                                                                          "US-KY-BooneCounty")
                                                                                                          return c.GSTaxCode ==
                                                                                                                 code.GSTaxCode;
                                                                                                      else
                                                                                                          return true;
                                                                                                  }
                                                                                          return false;
                                                                                      });
                                if (similarMatch != null)
                                {
                                    string currentGSTaxCode = similarMatch.GSTaxCode;
                                    string currentDescription = similarMatch.GSDescription;
                                    string theirTaxCode = similarMatch.TheirTaxCode;
                                    string theirDescription = similarMatch.TheirDescription;

                                    comp.TaxCodeExisting = new TaxCodeInfo
                                    {
                                        GSTaxCodeDescriptionReadable = currentDescription,
                                        GSTaxCodeID = currentGSTaxCode,
                                        JurisdictionType = code.JurisdictionType,
                                        TheirTaxCodeDescriptionReadable = theirDescription,
                                        TheirTaxCodeID = theirTaxCode
                                    };
                                }
                            }
                            else
                            {
                                //if we already found a match line above here, then this match will have the same values. If we didn't find a match above, then if we found one here, then we have similar, but not matching, recommendations
                                if (comp.TaxCodeExisting == null)
                                {
                                    // Runs only for an exact match from the first lookup, because
                                    // a possibility match has already set TaxCodeExisting. The
                                    // readable name comes from the recommended code.
                                    comp.TaxCodeExisting = new TaxCodeInfo {GSTaxCodeID = apMatch.GSTaxCode, GSTaxCodeDescriptionReadable = code.TaxNameReadable, JurisdictionType = apMatch.JurisdictionType, TheirTaxCodeDescriptionReadable = apMatch.TheirDescription, TheirTaxCodeID = apMatch.TheirTaxCode};
                                }
                            }
                            if (cancellationToken.IsCancellationRequested)
                            {
                                return null;
                            }
                            // Comparisons that already match are kept here too. LogComparisons
                            // leaves AlreadyMatches rows out of its log.
                            geoConflictTaxCodes.Add(comp); //We no longer skip "equals" because, well, for some reason, removing an equals converted it to a withholding and LST code misalignment.
                        }
                        // Second pass over the employee's package codes to find codes the service
                        // did not recommend. Each skip setting is checked again so that a skipped
                        // category is never proposed for removal.
                        foreach (var apCode in existingAPCodes)
                        {
                            if (cancellationToken.IsCancellationRequested)
                            {
                                return null;
                            }

                            if (!String.IsNullOrWhiteSpace(apCode.GSTaxCode)) // safeguard against weird null data.
                            {
                                if (settingsHash.ContainsKey("SkipStateTax") && settingsHash["SkipStateTax"])
                                {
                                    if (apCode.TaxType?.StartsWith("Withholding") ?? false) continue;
                                }

                                if (settingsHash.ContainsKey("SkipSUTATax") && settingsHash["SkipSUTATax"])
                                {
                                    if (apCode.TaxType?.StartsWith("Unemployment") ?? false) continue;
                                }

                                if (settingsHash.ContainsKey("SkipLocalTax") && settingsHash["SkipLocalTax"])
                                {
                                    // Like the recommendation filter above, this skip tests the
                                    // package code's JurisdictionType for a "Local" prefix.
                                    if (apCode.JurisdictionType?.StartsWith("Local") ?? false) continue;
                                }

                                if (settingsHash.ContainsKey("SkipOtherTax") && settingsHash["SkipOtherTax"])
                                {
                                    if (apCode.TaxType?.StartsWith("Other") ?? false) continue;
                                }
                                // An LST package code is logged as pruned before it is skipped, so
                                // the log records why no removal appeared.
                                if (settingsHash.ContainsKey("TaxCodeRecommendSkipLSTs") && settingsHash["TaxCodeRecommendSkipLSTs"])
                                {
                                    if (apCode.TaxType != null && apCode.TaxType.StartsWith("Total LST"))
                                    {
                                        TheirCompanyLogger.For().LogFullEvent(employeeID,
                                            "Tracker.ResolutionWizard",
                                            TrackerVariables.MyTrackerID,
                                            currentLoggingBatchID,
                                            EventInitiators.System,
                                            $"Pruning the recommendation to Remove an LST Local Tax Code (user asked to skip LSTs)",
                                            $"{apCode.ToString()}",
                                            EventReportVisibility.SupportAndCustomers,
                                            $"Result Keys: #{result.ForeignKey1}/{result.ForeignKey2}");
                                        continue;
                                    }
                                }                                
                                string taxCode = apCode.GSTaxCode;
                                // Despite its name, this variable holds the package code's GS
                                // description, which becomes the existing code's readable text.
                                string currentGSTaxCode = apCode.GSDescription;
                                string taxType = apCode.TaxType;
                                string taxSubType = apCode.TaxSubType;
                                string theirTaxCode = apCode.TheirTaxCode;
                                string theirDescription = apCode.TheirDescription;
                                string jType = apCode.JurisdictionType;
                                bool isNotCurrentlyFoundAlready = false;
                                try
                                {
                                    // True when no comparison for this employee already holds the
                                    // same type, subtype and existing code. If the check throws,
                                    // for example on a comparison with a null TaxType, the empty
                                    // catch leaves it false and no removal is added for this code.
                                    isNotCurrentlyFoundAlready = !geoConflictTaxCodes.Any(
                                                               delegate(GeoTaxCodeComparison c)
                                                               {
                                                                   if (c.TaxType.ToUpper() == taxType.ToUpper())
                                                                       if (String.Compare(c.TaxSubType ?? "", taxSubType ?? "", true) == 0)
                                                                           if (c.TaxCodeExisting != null && c.TaxCodeExisting.GSTaxCodeID.ToUpper() == taxCode.ToUpper())
                                                                               return c.EmployeeDexRowID == eeDexID;
                                                                   return false;
                                                               });
                                }
                                catch
                                {
                                }

                                if (cancellationToken.IsCancellationRequested)
                                {
                                    return null;
                                }
                                // Both conditions are needed: no comparison already shows this
                                // code as existing, and no filtered recommendation has the same
                                // type and code, compared in upper case.
                                if (isNotCurrentlyFoundAlready && !certainNUncertainTaxCodes.Any(delegate(GeocodeResultTaxCodeWithUncertainPossibilities c) { return c.TaxType.ToUpper() == taxType.ToUpper() && c.GSTaxCode.ToUpper() == taxCode.ToUpper(); }))
                                {
                                    GeoTaxCodeComparison comp = new GeoTaxCodeComparison();
                                    comp.JurisdictionType = jType;
                                    comp.EmployeeDexRowID = eeDexID;
                                    comp.EmployeeFacts = memorizedEmployeeFactsByDexID[eeDexID];
                                    comp.TaxType = taxType;
                                    comp.TaxSubType = taxSubType;
                                    comp.TaxCodeExisting = new TaxCodeInfo {GSTaxCodeID = taxCode, GSTaxCodeDescriptionReadable = currentGSTaxCode, TheirTaxCodeID = theirTaxCode, TheirTaxCodeDescriptionReadable = theirDescription, JurisdictionType = apCode.JurisdictionType};
                                    // A null desired code with IsCertain true marks this
                                    // comparison as a proposed removal, with a fixed explanation.
                                    comp.TaxCodeDesired = null;
                                    comp.IsCertain = true;
                                    comp.GeoExplanation = "Syvetix does not believe this withholding code is required for the employee";
                                    // The work record is found by ForeignKey1, the same way as for
                                    // the recommended-code comparisons.
                                    if (comp.WorkRecord == null)
                                    {
                                        comp.WorkRecord = allWorkRecords.FirstOrDefault(r => r.ForeignKey1 == eeDexID);
                                    }
                                    geoConflictTaxCodes.Add(comp);
                                }
                            }
                        }

                        if (cancellationToken.IsCancellationRequested)
                        {
                            return null;
                        }
                        //This is for the updating of the user's package only.
                        if (string.Compare(eePSDField,"Nowhere") != 0)
                        {
                            if (result.Jurisdictions != null)
                            {
                                //Get results, search for home psd jurisdiction
                                bool recordExists = false;
                                bool dateChanged = false;
                                foreach (GSClientSecurityCommon.GeocodeSecureService.GeocodeResultJurisdiction juris in result.Jurisdictions)
                                {
                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        return null;
                                    }
                                    // Only the first jurisdiction that is a "Political
                                    // SubDivision", Local (compared in upper case) and in the Home
                                    // segment is used. The break below limits each employee to one
                                    // update.
                                    if (juris.AgencySelfDescriptorName == "Political SubDivision" && juris.JurisdictionType.ToUpper() == "LOCAL" && juris.Segment == "Home")
                                    {
                                        //We did find and retrieve the home PSD code in the non-standard "PSD field".
                                        bool resultIsCertain = juris.IsCertain;

                                        try
                                        {
                                            TheirCompanyLogger.For().LogFullEvent(employeeID,
                                                "Tracker.ResolutionWizard",
                                                TrackerVariables.MyTrackerID,
                                                currentLoggingBatchID,
                                                EventInitiators.System,
                                                $"About to attempt an AP update with the Geocoded home PSD code",
                                                $"EE {result.ForeignKey1}/{result.ForeignKey2} gets {juris.AgencySelfDescriptorValue} in {eePSDField}",
                                                EventReportVisibility.SupportAndCustomers);
                                            // Each update opens its own connection, and the using
                                            // block disposes it when the update ends.
                                            using (SqlConnection conn = new SqlConnection(TrackerVariables.sqlConnectionString))
                                            {
                                                conn.Open();

                                                // Sends both foreign keys, the field name, the PSD
                                                // value and the service's certainty flag. Both
                                                // .Value reads need ForeignKey1 and ForeignKey2 to
                                                // be set.
                                                PackageStuffs.UpdatePackageWithEEPSDs(conn, employeeID, currentLoggingBatchID, TrackerVariables.MyTrackerID, result.ForeignKey1.Value, result.ForeignKey2.Value, eePSDField, juris.AgencySelfDescriptorValue, resultIsCertain, out recordExists, out dateChanged);
                                            }
                                        }
                                         catch (Exception ex)
                                         {
                                             TheirCompanyLogger.For().LogFullEvent(employeeID,
                                                                             "Tracker.ResolutionWizard",
                                                                             TrackerVariables.MyTrackerID,
                                                                             currentLoggingBatchID,
                                                                             EventInitiators.System,
                                                                             "Error Updating AP With EE Home PSD Code.",
                                                                             "Foreignkey1 = " + result.ForeignKey1 + ", fk2 = " + result.ForeignKey2 + ", EEPSDField = " + eePSDField + ", resultpsd = " + juris.AgencySelfDescriptorValue + ", certain?= " + juris.IsCertain,
                                                                             EventReportVisibility.SupportAndCustomers,
                                                                             null,
                                                                             ex);
                                            // A failed update is logged and then rethrown as a
                                            // UserFriendlyException. That ends processing for all
                                            // remaining results, and no comparison list is
                                            // returned.
                                            throw new UserFriendlyException("Error while attempting to update Dynamics with PSD codes", ex);
                                        }
                                        break;
                                    }
                                }
                            }


                        }
                    }
                }
            }
            // Logging runs once after all results. A cancellation during logging stops only the
            // logging, and the full list is still returned.
            LogComparisons(currentLoggingBatchID, geoConflictTaxCodes, cancellationToken);
            return geoConflictTaxCodes;
        }

        /// <summary>
        /// Writes one log entry per comparison, ordered by EmployeeID, and skips rows whose
        /// conflict type is AlreadyMatches.
        /// </summary>
        private static void LogComparisons(string batchID, List<GeoTaxCodeComparison> geoTaxCodeConflicts, System.Threading.CancellationToken cancellationToken)
        {
            foreach (GeoTaxCodeComparison row in geoTaxCodeConflicts.OrderBy(row => row.EmployeeID))
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }
                if (row.ConflictType != GeoTaxCodeConflictType.AlreadyMatches)
                {
                    TheirCompanyLogger.For().LogFullEvent(row.EmployeeID,
                        "Tracker.ResolutionWizard",
                        TrackerVariables.MyTrackerID,
                        batchID,
                        EventInitiators.System,
                        "Logging A Geocode Comparison",
                        row.ToString(),
                        EventReportVisibility.SupportAndCustomers,
                        "Dex Row ID" + row.EmployeeDexRowID);
                }
            }
        }

        /// <summary>
        /// Loads the package's tax-code mapping and each employee's package codes. Local and state
        /// codes are then enriched with type, subtype and description from the geocode service.
        /// Cancellation returns early and leaves the maps only partly enriched.
        /// </summary>
        public static void SetupExistingEETaxCodeInfo(IDpiDataSource dataSource, string trackerID, GeocodeService geoService, out Dictionary<int, List<GSTaxCodeAndType>> eeTaxCodesAndTypesInAP, out Dictionary<string, Tuple<string, string>> gsTypesAndCodeToPackageNameAndDescription, System.Threading.CancellationToken cancellationToken)
        {
            //Let's get the package info first.
            gsTypesAndCodeToPackageNameAndDescription = dataSource.GetGSTaxCodeInfoWithDataSourceMasterTaxInfo(trackerID);
            // The out parameter must be assigned before any return. The early return below
            // therefore hands back an empty dictionary, and the real one replaces it afterward.
            eeTaxCodesAndTypesInAP = new Dictionary<int, List<GSTaxCodeAndType>>();
            List<string> localTaxCodes = new List<string>();
            List<string> stateTaxCodes = new List<string>();
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }
            eeTaxCodesAndTypesInAP = dataSource.GetEmployeeTaxCodeInformation(trackerID);
            //We have to figure out how many Local Tax Codes to query with, we cannot do this arbitrarily
            //local and state tax codes actually aren't really "state" they're within the scope of the PSD, so an interstate traveling outside PA as northern 
            //New Jersey resident working in PA may have an NJ LST code and a PSD code, for example.
            foreach (List<GSTaxCodeAndType> codes in eeTaxCodesAndTypesInAP.Values)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }
                // Codes are grouped by JurisdictionType and de-duplicated below, so each distinct
                // code is queried once.
                localTaxCodes.AddRange((from c in codes where c.JurisdictionType == "Local" select c.GSTaxCode));
                stateTaxCodes.AddRange((from c in codes where c.JurisdictionType == "State" select c.GSTaxCode));
            }
            localTaxCodes = localTaxCodes.Distinct().ToList();
            stateTaxCodes = stateTaxCodes.Distinct().ToList();
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }
            if (localTaxCodes.Count > 0)
            {
                // Codes are sent as one tilde-joined string, for example "A~B~C".
                var localCodesQuery = string.Join("~", localTaxCodes.ToArray());
                TaxCodeAndTypeInfo[] resultCodes = geoService.GetLocalTaxCodeInfoTildad(localCodesQuery);
                Dictionary<string, TaxCodeAndTypeInfo> lookups = new Dictionary<string, TaxCodeAndTypeInfo>();
                foreach (TaxCodeAndTypeInfo result in resultCodes)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    // Service codes are trimmed before use as keys. A duplicate code overwrites
                    // the earlier entry, so the last one wins.
                    result.GSTaxCode = result.GSTaxCode.Trim();
                    lookups[result.GSTaxCode] = result;
                }
                // Walks every employee's package codes, but only entries whose TaxType is exactly
                // "Local" are rewritten.
                foreach (GSTaxCodeAndType ptr1 in eeTaxCodesAndTypesInAP.Values.SelectMany(a => a))
                //We could not repeat the EE tax code list, which realistically would follow EEs through to state taxes and Local taxes.
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    if (ptr1.TaxType == "Local")
                    {
                        // A local code the service does not return is relabelled as obsolete with
                        // a fixed description. A known code takes the service's type, readable
                        // name and subtype.
                        if (!lookups.ContainsKey(ptr1.GSTaxCode))
                        {
                            ptr1.TaxType = "Obsolete Local Tax Code";
                            ptr1.GSDescription = "This tax code is no longer recommended by Syvetix.";
                        }
                        else
                        {
                            ptr1.TaxType = lookups[ptr1.GSTaxCode].TaxType;
                            ptr1.GSDescription = lookups[ptr1.GSTaxCode].TaxNameReadable;
                            ptr1.TaxSubType = lookups[ptr1.GSTaxCode].TaxSubType;
                        }
                    }
                    else if (ptr1.TaxType == "Other")
                    {
                        ptr1.TaxType = "Other";
                    }
                }
            }
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }
            if (stateTaxCodes.Count > 0)
            {
                var stateCodesQuery = string.Join("~", stateTaxCodes);
                // State codes are looked up in both the state list and the other list. Both
                // results are joined, and on a duplicate code the entry from the other list wins
                // at the assignment below.
                TaxCodeAndTypeInfo[] codesFromWithin = geoService.GetStateTaxCodeInfoTildad(stateCodesQuery);
                TaxCodeAndTypeInfo[] codesFromOutside = geoService.GetOtherTaxCodeInfoTildad(stateCodesQuery);
                TaxCodeAndTypeInfo[] retrieveTaxCodeAndTypes = codesFromWithin.Concat(codesFromOutside).ToArray();
                Dictionary<string, TaxCodeAndTypeInfo> lookups = new Dictionary<string, TaxCodeAndTypeInfo>();
                foreach (TaxCodeAndTypeInfo tci in retrieveTaxCodeAndTypes)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    lookups[tci.GSTaxCode] = tci;
                }

                foreach (int dexID in eeTaxCodesAndTypesInAP.Keys)
                {
                    foreach (GSTaxCodeAndType ptr1 in eeTaxCodesAndTypesInAP[dexID])
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return;
                        }
                        // Entries are matched here by JurisdictionType "State", and keys are used
                        // exactly as the service returned them.
                        if (ptr1.JurisdictionType == "State")
                        {
                            // A state code the service does not know throws. That aborts this
                            // setup, and with it PrepareForGeocodeResults.
                            if (!lookups.ContainsKey(ptr1.GSTaxCode))
                            {
                                throw new Exception("DPI has recognized a Package Code'" + ptr1.TheirTaxCode + "' (" + ptr1.TheirDescription + ")  as GS Code '" + ptr1.GSTaxCode + "'.  That either came from the identification screens or from the GetSqlEETaxCodesAndTypes SQL that tries to map Accounting Package codes to GP codes. That GS code is a code that should have been recognized by Atlas.  However, later on when I asked atlas about the friendly name and subtype of this GS code  (method SetupExsitingEETaxCodeInfo) , Atlas claimed it didn't know anything about this code or have any details. This means I don't really recognize this code and I'm not sure how to proceed.");
                            }
                            // A known state code takes the service's tax type, readable name and
                            // subtype, the same as local codes above.
                            ptr1.TaxType = lookups[ptr1.GSTaxCode].TaxType;
                            ptr1.GSDescription = lookups[ptr1.GSTaxCode].TaxNameReadable;
                            ptr1.TaxSubType = lookups[ptr1.GSTaxCode].TaxSubType;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changes the address only when Indiana is involved: current home state, any history
        /// entry, or work state "IN". Even then, an empty history means no change. A current
        /// Indiana home is replaced by the earliest Indiana history entry. Otherwise, if the oldest
        /// history entry of all is in Indiana, that entry is used.
        /// </summary>
        public static void CheckForEffectiveAddressedBasedOnINCompliance(EmployeeMemorizedFacts facts)
        {
            // HomeState, WorkState and every history State are trimmed without a null check, so
            // each must be non-null here.
            if (facts.GeocodeEmployeeRecord.HomeState.Trim() != "IN" && !facts.IndianaHomeAddressHistories.Any(i => i.State.Trim() == "IN") && facts.GeocodeEmployeeRecord.WorkState.Trim() != "IN")
            {
                //ignore, perform the override.
            }
            else
            {
                if (facts.IndianaHomeAddressHistories.Any())
                {
                    // Example: home "IN" with history IN at t1, OH at t2 and IN at t3. Ordering by
                    // Timestamp picks the t1 address.
                    if (facts.GeocodeEmployeeRecord.HomeState == "IN")
                    {
                        //In this case, IN was the current home state.
                        //clearly we need to find the earliest IN entry where we were currently given an IN address (there may have been previous IN entries)
                        var indyHomeAddressHistory =
                            facts.IndianaHomeAddressHistories.OrderBy(i => i.Timestamp).First(i => i.State.Trim() == "IN");
                        facts.GeocodeEmployeeRecord.HomeAddressOne = indyHomeAddressHistory.HomeAddressOne.Trim();
                        facts.GeocodeEmployeeRecord.HomeCity = indyHomeAddressHistory.City.Trim();
                        facts.GeocodeEmployeeRecord.HomeState = indyHomeAddressHistory.State.Trim();
                        string zip;
                        string zipExt;
                        // The history zip is split by the Conversions helper into its two outputs,
                        // which go to HomeZip and HomeZipExtension.
                        Conversions.FixZip(indyHomeAddressHistory.Zip, out zip, out zipExt);
                        facts.GeocodeEmployeeRecord.HomeZip = zip;
                        facts.GeocodeEmployeeRecord.HomeZipExtension = zipExt;
                    }
                    // Checked after the step above. When that step set an Indiana address,
                    // HomeState is now "IN" and this branch does not run.
                    var oldestHomesRecordAtAll = facts.IndianaHomeAddressHistories.OrderBy(i => i.Timestamp).First();
                    // Example: home "OH" and work "IN", with the oldest history entry in IN. The
                    // record takes that oldest Indiana address, even though a later move came
                    // after it.
                    if (facts.GeocodeEmployeeRecord.HomeState != "IN" && oldestHomesRecordAtAll.State == "IN")
                    {
                        //Basically, if we were not from IN, and we were at some point in the IN, then take it regardless of how long we were there (i.e. even before we moved to the state we're currently in)
                        facts.GeocodeEmployeeRecord.HomeAddressOne = oldestHomesRecordAtAll.HomeAddressOne.Trim();
                        facts.GeocodeEmployeeRecord.HomeCity = oldestHomesRecordAtAll.City.Trim();
                        facts.GeocodeEmployeeRecord.HomeState = oldestHomesRecordAtAll.State.Trim();
                        string zip;
                        string zipExt;
                        Conversions.FixZip(oldestHomesRecordAtAll.Zip, out zip, out zipExt);
                        facts.GeocodeEmployeeRecord.HomeZip = zip;
                        facts.GeocodeEmployeeRecord.HomeZipExtension = zipExt;
                    }
                }
            }
        }
    }
}
