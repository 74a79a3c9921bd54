/*
 * Geocodes the company's employees through a remote geocode service, compares the results with the
 * tax codes on file, and turns the mismatches into this tracker's alerts. InitTracker creates the
 * GeocodeTaxBatcher. TrackerCheckForAlerts then runs in order: start the batch inspection, count
 * the employees, open a geocode batch, submit the employees, poll for results, compare them, and
 * store each set in the data source and in the batcher's Comparisons. At the end,
 * SetAlertsFromCache rebuilds wizState from the data source and batcher and takes the alert count
 * from it. The resolution form is handed whatever wizState the last SetAlertsFromCache built.
 */
using Syvetix.GSUtils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes
{
    public class RecommendTaxCodesBasic : Tracker
    {
        public RecommendTaxCodesBasic() : base() { }
        protected override bool AlertTrackerFromCache { get { return true; } }
        public override void InitTracker(IDpiDataSource initialDataSource, bool isCurrentlyEnabled, LocalDBSettingsStore localDBSettingsHash,
            int parentCompanyID, int childCompanyID, string theirCompanyID, string EIN)
        {
            base.InitTracker(initialDataSource, isCurrentlyEnabled, localDBSettingsHash, parentCompanyID, childCompanyID, theirCompanyID, EIN);
            // The batcher is keyed by this tracker's ID and must stay a GeocodeTaxBatcher.
            // TrackerCheckForAlerts casts it with "as" before calling AddRange, so any other type
            // would fail there with a null reference.
            Batcher = new GeocodeTaxBatcher(ID);
        }

        protected virtual bool ResolutionWizardShouldShowResultsAndOfferChanges { get { return false; } }

        public override TrackerRegistrationLevels SupportedRegistrationLevel
        {
            get { return TrackerRegistrationLevels.AnonymousFree; }
        }

        /// <summary>
        /// Enabled trackers sort ahead of disabled ones: 10 versus 60.
        /// </summary>
        public override int DisplayOrder { get { return this.TrackerIsEnabled ? 10 : 60; } }

        public override String ID { get { return "RecommendTaxCodesBasicTracker"; } }

        public override int[] CRMProductID { get { return new[] { 801 }; } }

        public override string Version
        {
            get { return System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion; }
        }

        Syvetix.PayrollInspector.Geocode.GeoWizardForm resolutionControl;
        /// <summary>
        /// Each read builds a new wizard form and overwrites resolutionControl. The form receives
        /// the current wizState, which is null until SetAlertsFromCache has run.
        /// </summary>
        public override System.Windows.Forms.Form ResolveAlertsDialogForm
        {
            get
            {
                resolutionControl = new Syvetix.PayrollInspector.Geocode.GeoWizardForm(this.localDBSettingsHash, this, wizState);
                return resolutionControl;
            }
        }

        EEsAndTaxCodesMultiWidgetSetup setupControl;
        /// <summary>
        /// The setup control is created once and reused, but its settings bindings are refreshed on
        /// every read.
        /// </summary>
        public override Control SetupControl
        {
            get
            {
                if (setupControl == null)
                {
                    setupControl = new EEsAndTaxCodesMultiWidgetSetup(sqlConnectionString, GeocoderKey, this.localDBSettingsHash, this);
                }
                setupControl.BindUISettingControlsToDataSource();
                return setupControl;
            }
        }

        public override List<TrackerReport> Reports
        {
            get
            {
                // A new list is built on every read. Each of the five reports is scoped to
                // FilteredEmployeesViewName.
                return new List<TrackerReport> {
                    Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes.Reports.EEGeocodingResultsReport(FilteredEmployeesViewName, AppSettings.LastInspected),
                    Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes.Reports.EmployeeLocalsReport(FilteredEmployeesViewName),
                    Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes.Reports.PayrollLocalsReport(FilteredEmployeesViewName),
                    Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes.Reports.EmployeePSDReport(sqlConnectionString, FilteredEmployeesViewName),
                    Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes.Reports.LocationPSDReport(FilteredEmployeesViewName)
                };
            }
        }

        public override void PerformAdditionalResetTrackerAction()
        {
            TrackerDataSource.PerformAdditionalResetTrackerAction(ID, AppSettings.ResetTracker.ResetCachedResults, AppSettings.ResetTracker.ResetIgnoredResults);
        }

        protected override void TrackerCheckForAlerts(string currentLoggingBatchID, CancellationToken cancellationToken)
        {
            int invocationID = 0;
            Batcher.InitializeBatchInspection(TrackerDataSource, ID);
            // Settings are compared as exact strings. The first two flags are true only for
            // "True". The Skip flags are true only for "False", so a missing or differently cased
            // value leaves that tax type alerted. The dictionary is passed to
            // ProcessResultsToDetermineMisMatches.
            Dictionary<string, bool> skipTheseTaxesCommentInterp = new Dictionary<string, bool>
            {
                { "TaxCodeRecommendSkipLSTs",  localDBSettingsHash["TaxCodeRecommendSkipLSTs"] == "True" },
                { "TaxCodeRecommendIncludeInactive", localDBSettingsHash["TaxCodeRecommendIncludeInactive"] == "True" },
                //set SkipTax = true if User chooses NOT to alert that type of tax
                { "SkipStateTax", localDBSettingsHash["AlertStateTax"] == "False" },
                { "SkipSUTATax", localDBSettingsHash["AlertSUTATax"] == "False" },
                { "SkipLocalTax", localDBSettingsHash["AlertLocalTax"] == "False" },
                { "SkipOtherTax", localDBSettingsHash["AlertOtherTax"] == "False" },
            };

            string payrollPSDField = ((IDpiRecommendedCodesTrackerDataSource)TrackerDataSource).EmployeePSDField;
            GSClientSecurityCommon.GeocodeSecureService.GeocodeRecordResult3[] geocodeResults = null;
            List<GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord> originalGCRecords = null;

            thinkingProgressMaximum = 100;
            ThinkingProgressUpdateValue(5, "Checking Dynamics for Changes...");
            Thread.Sleep(100); //give a chance to cancel
            ((IDpiBatching)TrackerDataSource).InitializeBatchInspection(ID, cancellationToken, parentCompanyID);
            if (cancellationToken.IsCancellationRequested) { DoBatchCancel(); return; } //sanity..
            int totalCount = ((IDpiRecommendedCodesTrackerDataSource)TrackerDataSource).GetTotalInspectionCount(ID);
            // The progress scale grows with the workload. For example, 50 employees give 20 + 50 ×
            // 3 = 170.
            thinkingProgressMaximum = 20 + (totalCount * 3);

            // With no employees, no geocode batch is opened. The alert count is zeroed and the
            // state is published straight away.
            if (totalCount == 0)
            {
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, currentLoggingBatchID, EventInitiators.User, "Skipping Tax Recommendation... no employees to deep dive"); //nothing to do..
                AlertCount = 0;
                SetMyTrackerState(GetMyAlertState());
                ThinkingProgressCompleteValue();
                FireStateChangedEvent();
                return;
            }
            ThinkingProgressUpdateValue(8, "Initializing Tax GeoCode Service...");
            // currentLoggingBatchID is passed by ref, so this call may replace it. Every later
            // call and log entry uses the value it leaves behind.
            invocationID = GeocodeMethods.InitializeGeocodeBatch(TrackerDataSource, ref currentLoggingBatchID, totalCount, cancellationToken, ThinkingProgressUpdateValue, false);
            if (cancellationToken.IsCancellationRequested) { DoBatchCancel(); return; } //sanity..
            
            try
            {
                List<string> locationsThatRequireEINs;
                originalGCRecords = GeocodeMethods.StartGeocodingEmployees(TrackerDataSource, Batcher, currentLoggingBatchID, invocationID, out locationsThatRequireEINs, ThinkingProgressUpdateValue, cancellationToken, true);
            }
            catch (Exception ex)
            {
                // A submission failure is reported and the method returns before any polling or
                // finalizing.
                ReportTrackerError("Error Submitting Employees to GeoCode", ex);
                return;
            }
            if (cancellationToken.IsCancellationRequested) { DoBatchCancel(); return; }//sanity..

            // The progress value moves past the submission phase. With 50 employees it reaches 10
            // + 50 = 60.
            ThinkingProgressUpdateValue(10 + totalCount, "Communicating with GeoCode Servers...");
            // If nothing was submitted, polling and FinalizeInspection are skipped and alerts are
            // read straight from the cache.
            if (originalGCRecords.Count > 0)
            {
                try
                {
                    GeocodeMethods.PrepareForGeocodeResults(TrackerDataSource, ID, cancellationToken);
                    if (cancellationToken.IsCancellationRequested) { DoBatchCancel(); return; } //sanity..

                    //poll for the results when they're ready
                    int runCount = 0;
                    // Each pass asks for up to Batcher.InspectionBatchSize results. The loop ends
                    // on "Errored", or on "Processed" once no results remain. Every pass that
                    // returns results is compared and stored, so results arrive in batches.
                    while (true)
                    {
                        if (cancellationToken.IsCancellationRequested) { DoBatchCancel(); return; }
                        GSClientSecurityCommon.GeocodeSecureService.GeocodeStatus aStatus = GeocodeMethods.RetrieveResultsIfProcessed(currentLoggingBatchID, invocationID, Batcher.InspectionBatchSize, out geocodeResults);
                        // A status that could not be read is asked for again after the usual wait.
                        if (aStatus == null) { Thread.Sleep(12000); continue; }
                        // A cancelled service batch disables the tracker and returns without
                        // finalizing or reading the cache.
                        if (aStatus.Status == "Cancelled") { AlertCount = 0; SetMyTrackerState(TrackerStates.Disabled); return; }
                        if (aStatus.Status == "Errored" ||
                            (aStatus.Status == "Processed" && !geocodeResults.Any()))
                        {
                            break;
                        }
                        if (cancellationToken.IsCancellationRequested && (aStatus.Status == "Errored" || aStatus.Status == "Processed"))
                        {
                            DoBatchCancel();
                            return;
                        }
                        int employeesToDeepDive = originalGCRecords.Count;
                        // This counts the records the service has finished. For example, 40
                        // submitted with 10 left gives 30 processed.
                        int processedEmpsToDeepDive = employeesToDeepDive - aStatus.NumberOfYourRecordsLeft;

                        if (aStatus.Status == "Cancelled") { AlertCount = 0; SetMyTrackerState(TrackerStates.Disabled); return; }

                        // A null result set means the batch is not ready yet, so the loop waits
                        // and polls again. Progress text is shown only before the first batch
                        // arrives. For example, with 40 employees the maximum is 140, and 30 of 40
                        // done shows 10 + 0.75 × 140 = 115.
                        if (geocodeResults == null)
                        {
                            Thread.Sleep(12000);
                            if (runCount == 0)
                            {
                                ThinkingProgressUpdateValue(10 + (int)(((double)processedEmpsToDeepDive / (double)employeesToDeepDive) * thinkingProgressMaximum), $"Geocoded {processedEmpsToDeepDive} of {employeesToDeepDive} records");
                            }
                            continue;
                        }
                        // runCount counts the batches received, which stops the waiting-progress
                        // message once results start coming in.
                        runCount++;
                        TheirCompanyLogger.For().LogFullEvent(null, "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, currentLoggingBatchID, EventInitiators.User, "Successfully Retrieved Geocoder Results", $"{geocodeResults.Length.ToString("N0")} results retrieved");
                        int alertCnt;
                        // geocodeResults is passed by ref, so the comparison step may change the
                        // array. alertCnt receives a count that this method does not use.
                        List<Syvetix.PayrollInspector.PayrollInspectorPackageStuffs.GeoTaxCodeComparison> comparisons =
                            GeocodeMethods.ProcessResultsToDetermineMisMatches(currentLoggingBatchID, payrollPSDField, originalGCRecords, ref geocodeResults, out alertCnt, ThinkingProgressUpdateValue, skipTheseTaxesCommentInterp, cancellationToken);
                        if (cancellationToken.IsCancellationRequested) { DoBatchCancel(); return; } //sanity..
                        ThinkingProgressUpdateValue(thinkingProgressMaximum - 10, "Processing Batch...");
                        try
                        {
                            ((IDpiBatching)TrackerDataSource).StoreInspectionResults(ID, comparisons, cancellationToken);
                            if (cancellationToken.IsCancellationRequested) { DoBatchCancel(); return; } //sanity..
                        }
                        catch (Exception ex)
                        {
                            TheirCompanyLogger.For().LogFullEvent(null, "Tracker.RecommendNewTaxCodesBasic", TrackerVariables.MyTrackerID, currentLoggingBatchID, EventInitiators.User, "Unable to save Geocode results to cache", null, default(EventReportVisibility), "", ex);
                            throw;
                        }
                        if (cancellationToken.IsCancellationRequested) { DoBatchCancel(); return; } //sanity..

                        (Batcher as GeocodeTaxBatcher).Comparisons.AddRange(comparisons);
                        if (cancellationToken.IsCancellationRequested) { DoBatchCancel(); return; }
                    }

                    // This is reached only when the loop breaks, so the inspection is finalized
                    // once, after all batches.
                    ThinkingProgressUpdateValue(thinkingProgressMaximum - 10, "Finalizing Inspection...");
                    ((IDpiBatching)TrackerDataSource).FinalizeInspection(ID);
                }
                catch (Syvetix.GSUtils.UserFriendlyException ufe)
                {
                    // A UserFriendlyException's message is shown to the user as-is. Any other
                    // exception gets the generic geocoding message.
                    ReportTrackerError(ufe.Message.ToString(), ufe);
                    return;
                }
                catch (Exception ex)
                {
                    ReportTrackerError("Error GeoCoding Employees to Tax Codes", ex);
                    return;
                }
            }
            
            // This runs both after a completed batch and when no records were submitted, so the
            // alert count always comes from the stored results.
            SetAlertsFromCache();
            this.ThinkingProgressCompleteValue();
            FireStateChangedEvent();
        }

        Syvetix.PayrollInspector.Geocode.GeocodeResultsForWizard wizState;
        public override void SetAlertsFromCache()
        {
            // The wizard state is rebuilt from the data source and batcher. The alert count and
            // tracker state come from that object, and later resolution forms receive it.
            wizState = new Syvetix.PayrollInspector.Geocode.GeocodeResultsForWizard(TrackerDataSource, Batcher);
            AlertCount = wizState.AlertCount;
            this.SetMyTrackerState(this.GetMyAlertState());
        }
    }


}
