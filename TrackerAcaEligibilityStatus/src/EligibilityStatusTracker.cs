/*
 * Runs the ACA full-time status inspection for an aggregate group and turns its stored results
 * into alerts. InitTracker builds the settings control and batcher. TrackerCheckForAlerts then
 * opens a batch inspection on the data source, recalculates each employee in each returned batch,
 * stores the ones that qualify and finalizes. SetAlertsFromCache reloads the stored results into
 * the shared results list, which ResolveAlertsDialogForm passes to the resolution form, and counts
 * alerts. A cancellation at any checkpoint calls DoBatchCancel and returns without completing
 * progress or refreshing alerts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Linq;
using IDpiDataSource.Models;
using Syvetix.AffordableCareAct;
using System.Diagnostics.CodeAnalysis;
using Syvetix.GSUtils;
using IDpiDataSource;
using static Syvetix.AffordableCareAct.AcaEngine;
using System.Data;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    public class EligibilityStatusTracker : Tracker
    {
        public override int DisplayOrder
        {
            get
            {
                // Returns 1 when the tracker is enabled and 51 when it is not.
                if (this.TrackerIsEnabled)
                {
                    return 1;
                }

                return 51;
            }
        }

        protected override bool AlertTrackerFromCache
        {
            get { return true; }
        }

        public override string FixNowText { get; } = "View Results";

        public override bool AlwaysAllowResultsAccess { get; } = true;

        /// <summary>
        /// Settings control created in InitTracker and returned by SetupControl; its
        /// AggAccessViolation flag is checked once at init.
        /// </summary>
        private EmployeeEligibilitySettings ts;

        private DynamicsAcaAggregateGroup aggGroup;

        /// <summary>
        /// Set from the list of strings returned by FinalizeInspection at the end of a completed
        /// inspection.
        /// </summary>
        private List<string> eesInMultipleMeasurementGroups;

        /// <summary>
        /// Null until SetAlertsFromCache has run, and ResolveAlertsDialogForm hands it to the form
        /// as it stands.
        /// </summary>
        private List<AcaFullTimeStatusResult> results;

        private Dictionary<int, DynamicsAcaMeasurementGroup> availableMeasurementGroups;

        private IAcaSettingsStore settingsStore;

        public override TrackerRegistrationLevels SupportedRegistrationLevel => TrackerRegistrationLevels.AggregateGroup;

        public override string ID
        {
            get { return "EligibilityStatusTracker"; }
        }

        public override int[] CRMProductID
        {
            get
            {
                return new int[] { 1029, 1030, 1031 };
            }
        }

        public override string Version
        {
            get
            {
                // Reads the executing assembly's file version on every access rather than caching
                // it.
                return System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            }
        }

        public override string ObjectBeingVerifiedPlural => "Employee Full-Time Statuses";

        protected IDpiAcaFullTimeStatusDataSource FullTimeDataSource => this.TrackerDataSource;

        public override List<TrackerUpdateInfo> TrackerUpdateInfos
        {
            get
            {
                return new List<TrackerUpdateInfo>()
                {
                    new TrackerUpdateInfo("ACA_REDESIGN", new Version(1,13), "Updates to the Affordable Care Act modules", "With the most recent automatic Payroll Inspector update, the Affordable Care Act modules (Employee Full-Time Status and Coverage) have undergone a redesign to enhance compliance and improve the user experience for the settings and results workflows.")
                };
            }
        }

        public override int YearToIncludeTerminatedEmployees
        {
            get
            {
                // Zero means unset, so the getter fills in the current year. For example, after
                // setting it to 0 the next read returns DateTime.Now.Year.
                if (this.includeEmployeesTerminatedInThisYear == 0)
                {
                    this.includeEmployeesTerminatedInThisYear = DateTime.Now.Year;
                }

                return this.includeEmployeesTerminatedInThisYear;
            }
            set
            {
                includeEmployeesTerminatedInThisYear = value;
            }
        }

        public override void InitTracker(IDpiDataSource initialDataSource, bool isCurrentlyEnabled, LocalDBSettingsStore localDBSettingsHash, int parentCompanyID, int childCompanyID, string theirCompanyID, string EIN)
        {
            base.InitTracker(initialDataSource, isCurrentlyEnabled, localDBSettingsHash, parentCompanyID, childCompanyID, theirCompanyID, EIN);

            this.YearToIncludeTerminatedEmployees = DateTime.Now.Year;

            this.ts = new EmployeeEligibilitySettings(this.TrackerDataSource, this);
            // The error is reported, but initialization goes on and the batcher is still created.
            if (this.ts.AggAccessViolation)
            {
                this.ReportTrackerError("You must have full administrative permissions to all companies within this aggregated group to view eligibility results.", null);
            }
            this.Batcher = new AcaEligibilityBatcher(this.ID);
        }


        public override System.Windows.Forms.Control SetupControl
        {
            get { return this.ts; }
        }

        public override System.Windows.Forms.Form ResolveAlertsDialogForm
        {
            get
            {
                // These static values are set before the form is constructed, and the aggregate
                // group is fetched again on each access.
                TrackerVariables.SettingsHash = localDBSettingsHash;
                TrackerVariables.MyTracker = this;

                this.aggGroup = this.TrackerDataSource.GetDynamicsAcaAggregateGroup();

                return new EligibilityStatusResolutionForm(this.results, this.TrackerDataSource, this.theirCompanyID, this.aggGroup);
            }
        }

        public override List<TrackerReport> Reports
        {
            get
            {
                return new List<TrackerReport>()
                {
                    TrackerAcaEligibilityStatus.Reports.EligibilityStatusReport(base.FilteredEmployeesViewName, this.AppSettings.LastInspected, this.parentCompanyID, this.TrackerDataSource.GetDynamicsAcaAggregateGroup())
                };
            }
        }

        public override void PerformAdditionalResetTrackerAction()
        {
            base.PerformAdditionalResetTrackerAction();
        }


        #region Tracker worker methods

        protected override void TrackerCheckForAlerts(string loggingBatchID, CancellationToken cancellationToken)
        {
            string inspectionSessionID = null;

            
            // The settings store is fetched again for each inspection. Its break-in-service rule
            // and batch size drive the run below.
            this.settingsStore = (IAcaSettingsStore)this.TrackerDataSource.GetSettingsObject(this.ID);

            this.ThinkingProgressUpdateValue(0, "Gathering Eligibility Information...");
        
            try
            {
                // The returned session ID is used only for logging. The parent company ID and
                // break-in-service rule go to the data source as one tuple.
                inspectionSessionID = (string)this.TrackerDataSource.InitializeBatchInspection(this.ID, cancellationToken, new Tuple<int, BreakInServiceRule>(this.parentCompanyID, settingsStore.BreakInServiceRuleToApply));

                try
                {
                    // The progress maximum is six times the reported size. For example, a size of
                    // 500 gives a maximum of 3000.
                    this.thinkingProgressMaximum = ((IDpiAcaTrackerDataSource)this.TrackerDataSource).GetProgressBarSize(this.ID) * 6;
                }
                catch (Exception ex)
                {
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, inspectionSessionID, EventInitiators.System,
                        "Error determining counts for eligibility calc progress", null, EventReportVisibility.None, null, ex);

                    // If the count fails, it is logged and a fixed maximum is used, so the
                    // inspection still runs.
                    this.thinkingProgressMaximum = 28000;
                }

                // Batches come straight from the data source using the settings store's batch
                // size, not through Batcher and its 40 items.
                foreach (var batch in (IEnumerable<object>)TrackerDataSource.GetNextInspectionBatch(ID, settingsStore.BatchSize, cancellationToken))
                {
                    foreach (DynamicsAcaEmployee ee in (List<DynamicsAcaEmployee>)batch)
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            this.DoBatchCancel();

                            return;
                        }

                        this.ThinkingProgressIncrementValue(1, $"Calculating Employee: {ee.EmployeeName}");

                        // The current status is copied into the last-period status before
                        // Calculate runs, which keeps the prior value available for comparison.
                        ee.StatusForLastMeasurementPeriod = ee.StatusForThisMeasurementPeriod;

                        // The employee is recalculated against its measurement group's periods,
                        // with the final argument passed as false.
                        ee.Calculate(ee.MeasurementGroup.MeasurementPeriod,
                                    ee.MeasurementGroup.AdministrativePeriod,
                                    ee.MeasurementGroup.StabilityPeriodForFullTimeStatus,
                                    ee.MeasurementGroup.StabilityPeriodForNonFullTimeStatus,
                                    ee.MeasurementGroup.FirstDayOfWeek,
                                    ee.CalculateAsOfDate,
                                    cancellationToken,
                                    ee.StartInitialMeasurementPeriodAtFirstOfNextMonth,
                                    ee.EducationalEmployee,
                                    settingsStore.BreakInServiceRuleToApply,
                                    false);

                        if (cancellationToken.IsCancellationRequested)
                        {
                            this.DoBatchCancel();

                            return;
                        }

                        this.ThinkingProgressIncrementValue(1, $"Calculating Employee: {ee.EmployeeName}");

                        // The next period starts the day after the group's current period ends;
                        // for example, an end of Dec 31 gives a start of Jan 1. Its end date is
                        // left as cloned.
                        var nextMeasurementPeriod = (AcaPeriod)ee.MeasurementGroup.MeasurementPeriod.Clone();
                        nextMeasurementPeriod.StartDate = ee.MeasurementGroup.MeasurementPeriod.EndDate.AddDays(1);

                        // The ignore flag stays set only while EmpNeedsToBeReSaved returns false
                        // for the current period. Otherwise it is cleared and the employee is
                        // processed below.
                        if (ee.UserWantsToIgnoreEligibilityStatus)
                        {
                            ee.UserWantsToIgnoreEligibilityStatus = !ee.EmpNeedsToBeReSaved(ee.MeasurementGroup.MeasurementPeriod);
                        }

                        if (!ee.UserWantsToIgnoreEligibilityStatus)
                        {

                            // True when the employee was hired on or before the group period's end
                            // and is not in the automatic full-time group.
                            bool eeIsOriginalAutomaticFullTimeEmployee = ee.CalculatedHireDate.Date <= ee.MeasurementGroup.MeasurementPeriod.EndDate.Date && !ee.MemberOfAutomaticFullTimeGroup;
                            // The membership flag counts only when the employee's own measurement
                            // period starts within the group's period; otherwise the value is
                            // false.
                            bool eeWasAddedToAutoFTGroupThisPeriod = ee.MeasurementPeriod.StartDate.Date >= ee.MeasurementGroup.MeasurementPeriod.StartDate.Date && ee.MeasurementPeriod.StartDate.Date <= ee.MeasurementGroup.MeasurementPeriod.EndDate.Date ? ee.MemberOfAutomaticFullTimeGroup : false;
                            // True only while today is before the next period's end date and some
                            // move event falls on or after the next period's start.
                            bool eeWasMovedToFullTimeGroupInCurrentMeasurementPeriod = DateTime.Today < nextMeasurementPeriod.EndDate.Date && ee.MovedToFullTimeGroupEvents.Any(x => x.MoveEventDate >= nextMeasurementPeriod.StartDate.Date);

                            // True when the group's measurement period has not started yet.
                            bool nextMeasurementPeriodBegins = ee.MeasurementGroup.MeasurementPeriod.StartDate > DateTime.Now;

                            bool IncludeWhenInitalMeasurementPeriodBegins = ee.MeasurementGroup.MeasurementPeriod.StartDate.Year == DateTime.Now.Year || ee.MeasurementGroup.MeasurementPeriod.EndDate.Year == DateTime.Now.Year;

                            if (cancellationToken.IsCancellationRequested)
                            {
                                this.DoBatchCancel();

                                return;
                            }

                            // Employees that meet none of these conditions and do not have
                            // NeedsUpdate set are not stored in this pass.
                            if (eeIsOriginalAutomaticFullTimeEmployee || eeWasAddedToAutoFTGroupThisPeriod || eeWasMovedToFullTimeGroupInCurrentMeasurementPeriod
                                || nextMeasurementPeriodBegins || ee.NeedsUpdate)
                            {
                                this.TrackerDataSource.StoreInspectionResults(this.ID, ee, cancellationToken);
                            }

                            if (cancellationToken.IsCancellationRequested)
                            {
                                this.DoBatchCancel();

                                return;
                            }
                        }
                    }

                    this.ThinkingProgressUpdateTextOnly("Retrieving next inspection batch");
                }

                this.ThinkingProgressUpdateTextOnly("Finalizing Inspection...");
                // Only reached when every batch was processed without cancellation or an
                // exception.
                this.eesInMultipleMeasurementGroups = (List<string>)((IDpiBatching)TrackerDataSource).FinalizeInspection(ID);

            }
            catch (UserFriendlyException ex)
            {
                // The user-facing message is reported, and the method returns without completing
                // progress or reloading alerts.
                this.ReportTrackerError(ex.Message, ex);
                return;
            }
            catch (Exception ex)
            {
                // Unexpected errors are reported and logged. Execution then falls through to
                // complete progress and reload alerts from the cache.
                this.ReportTrackerError("Syvetix encountered an unexpected error while inspecting your eligibility statuses.", ex);
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, inspectionSessionID, EventInitiators.System,
                    "Overall error when attempting to inspect Dynamics eligibility statuses.", null, EventReportVisibility.None, null, ex);
            }

            this.ThinkingProgressCompleteValue();
            this.SetAlertsFromCache();
        }


        public override void SetAlertsFromCache()
        {

            // Cast throws if any returned item is not an AcaFullTimeStatusResult.
            results = TrackerDataSource.GetResultsPage(ID, null, 0, 0).Cast<AcaFullTimeStatusResult>().ToList();

            // An alert needs a changed status that is unacknowledged, Eligible or Ineligible, and
            // not ignored. For example, an unacknowledged change to Eligible counts, but the same
            // change with the ignore flag set does not.
            this.AlertCount = results.Count(e => e.StatusChanged && !e.Acknowledged && (e.StatusForThisMeasurementPeriod == AcaEmployeeStatus.Ineligible || e.StatusForThisMeasurementPeriod == AcaEmployeeStatus.Eligible) && !e.UserWantsToIgnoreEligibilityStatus);

            // The tracker state is set after AlertCount, so it reflects the new count.
            this.SetMyTrackerState(GetMyAlertState());
        }

        #endregion Tracker worker methods
    }
}
