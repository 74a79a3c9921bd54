/*
 * Inspects employee health coverage for one company, or for each company of an aggregated group,
 * and turns the outcome into alerts, a settings screen, a resolution dialog and reports.
 * TrackerCheckForAlerts runs InspectAcaEmployeeCoverages for the previous and the current year.
 * That method switches the connection, TrackerDataSource and the cached settings store to each
 * company in turn. It loads measurement groups and coverage costs, then streams employees in
 * batches through coverage, auto-offer, wage and dependent gathering before storing each result.
 * SetAlertsFromCache then counts the stored results, and callers restore the data source to the
 * original company in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.GSUtils;
using Syvetix.Extensions;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Dto;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages;
using IDpiDataSource;
using static IDpiDataSource.DpiEnums;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    /// <summary>
    /// Each inspection pass overwrites shared fields such as MeasurementGroups, AutoOffers,
    /// aggGroup and _settingsStore. Members that read them afterwards see the state left by the
    /// last company and batch processed.
    /// </summary>
    public class AcaEmployeeCoverageTracker : Tracker
    {
        public override int DisplayOrder => TrackerIsEnabled ? 2 : 52;
        /// <summary>
        /// Each key listed here must exist in localDBSettingsHash. If any is missing,
        /// ClearCacheIfNecessary resets the tracker's stored results and then writes every key, so
        /// the reset happens once per settings store.
        /// </summary>
        List<string> KeysToCheckForCacheInvalidation = new List<string>
        { "2017YearEndCacheClear" };
        protected override bool AlertTrackerFromCache =>
            true;
        public override string FixNowText => "View Results";

        public override bool AlwaysAllowResultsAccess { get; } = true;

        public override TrackerRegistrationLevels SupportedRegistrationLevel =>
            TrackerRegistrationLevels.DynamicsAccountingCompanies;

        public override string ID => "AcaEmployeeCoverageTracker";

        public override int[] CRMProductID => new[] { 1029, 1030, 1031 }; //ACA, Bronze, Silver 

        public override string Version => FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

        public override string ObjectBeingVerifiedPlural => "ACA Employee Coverages";

        /// <summary>
        /// Backed by includeEmployeesTerminatedInThisYear, where 0 means the value has not been
        /// loaded yet.
        /// </summary>
        public override int YearToIncludeTerminatedEmployees
        {
            get
            {
                // Zero is the unloaded marker. The stored setting is read on demand, and when it
                // is absent the current calendar year is used; a stored value of 0 would therefore
                // be read again on every access.
                if (includeEmployeesTerminatedInThisYear == 0)
                {
                    includeEmployeesTerminatedInThisYear = CommonAcaSql.GetIntFromDBACASettings(new SqlConnection(sqlConnectionString), "CoverageYearToCalculate") ?? DateTime.Now.Year; 
                }

                return includeEmployeesTerminatedInThisYear;
            }
            set
            {
                // Updates the cached field, persists the value under the same setting name, and
                // reapplies the data source's filters for this tracker with the new year.
                includeEmployeesTerminatedInThisYear = value;
                CommonAcaSql.SetIntFromDBACASettings(new SqlConnection(sqlConnectionString),
                    "CoverageYearToCalculate", value);
                TrackerDataSource.ApplyTrackerFilters(ID, value);

            }
        }

        private EmployeeCoverageSettings settingsScreen { get; set; }
        public List<AcaCoverageResult> cachedCoverageResults { get; set; }
        /// <summary>
        /// Reassigned each time TrackerDataSource is switched to another company. The settingsStore
        /// property fills it only while it is null.
        /// </summary>
        private IAcaSettingsStore _settingsStore;
        /// <summary>
        /// Casts the data source's settings object for this tracker ID on first use. This direct
        /// cast throws if the object is not an IAcaSettingsStore, whereas the 'as' casts used after
        /// a company switch yield null instead.
        /// </summary>
        private IAcaSettingsStore settingsStore => _settingsStore ??
                                                   (_settingsStore =
                                                       (IAcaSettingsStore)TrackerDataSource.GetSettingsObject(ID));

        IDpiAcaCoverageDataSource dataSource => TrackerDataSource;
        List<DynamicsAcaMeasurementGroup> MeasurementGroups { get; set; }
        Dictionary<int, List<DynamicsAcaEmployee>> aggregateMeasurementGroupIdEmployees = new Dictionary<int, List<DynamicsAcaEmployee>>();
        List<DynamicsAcaEmployee> Employees { get; set; }

        DynamicsAcaAggregateGroup aggGroup { get; set; }
        List<SafeHarborGroup> safeHarborGroups { get; set; }
        List<CoverageInformation> allCoverageInfos { get; set; }
        List<AutoOffer> AutoOffers { get; set; }
        /// <summary>
        /// Runs a full inspection restricted to one social security number and returns the first
        /// employee of the first measurement group that has any employees, or null when every group
        /// is empty.
        /// </summary>
        public DynamicsAcaEmployee GetCompleteEmployeeForSocial(int year, CancellationToken cancellationToken,
            string social)
        {
            DynamicsAcaEmployee requested = null;
            try
            {
                InspectAcaEmployeeCoverages(year, cancellationToken, social);
                foreach (var group in MeasurementGroups)
                {
                    if (group.Employees.Any())
                    {
                        requested = group.Employees.FirstOrDefault() as DynamicsAcaEmployee;
                        break;
                    }
                }

                return requested;
            }
            finally
            {
                ThinkingProgressCompleteValue();
                // The inspection clones and switches the data source per company. Switching back
                // to the catalog in the tracker's own connection string, then reloading the
                // settings store, undoes that even when the inspection throws or is cancelled.
                TrackerDataSource = TrackerDataSource.Clone().ChangeCompany(new SqlConnectionStringBuilder(sqlConnectionString).InitialCatalog, false);
                _settingsStore = TrackerDataSource.GetSettingsObject(ID) as IAcaSettingsStore;
            }
        }


        public override void InitTracker(IDpiDataSource initialDataSource, bool isCurrentlyEnabled,
            LocalDBSettingsStore localDBSettingsHash, int parentCompanyID, int childCompanyID, string theirCompanyID, string EIN)
        {
            base.InitTracker(initialDataSource, isCurrentlyEnabled, localDBSettingsHash, parentCompanyID,
                childCompanyID, theirCompanyID, EIN);
            // Loaded here so the YearToIncludeTerminatedEmployees getter finds a nonzero value.
            // The current year is used when no setting is stored.
            this.includeEmployeesTerminatedInThisYear = CommonAcaSql.GetIntFromDBACASettings(new SqlConnection(sqlConnectionString), "CoverageYearToCalculate") ?? DateTime.Now.Year;

            settingsScreen = new EmployeeCoverageSettings(TrackerDataSource, sqlConnectionString, localDBSettingsHash,
                this);
            // A permission problem on an aggregated group is reported as a tracker error, but
            // initialisation continues. TrackerCheckForAlerts checks the same flag again and
            // returns before inspecting.
            if (settingsScreen.AggAccessViolation)
            {
                ReportTrackerError("You must have full administrative permissions to all companies within this aggregated group to view coverage results.");
            }
                Batcher = new AcaCoverageBatcher(ID);
            // Runs last, after the data source is in place, because a missing invalidation key
            // triggers a reset through TrackerDataSource.
            ClearCacheIfNecessary();
        }

        public override Control SetupControl
        {
            get
            {
                // When the settings screen reports the older setup format, the tracker records a
                // settings error, moves to the alert state and notifies listeners before returning
                // the screen. Otherwise any earlier settings error is cleared. The same flag makes
                // TrackerCheckForAlerts abort its inspection.
                if (settingsScreen.OldSetupWasBeingUsed_UserNeedsToViewSettings)
                {
                    SettingsError =
                        "We have recently changed the settings to add a mapping of all codes to an employee only code. Please review the new settings and ensure your mappings are correct.";
                    trackerState = TrackerStates.AlertsOutstanding;
                    FireStateChangedEvent();
                }
                else
                    SettingsError = null;

                settingsScreen.InitializeForDisplay();
                return settingsScreen;
            }
        }

        public override Form ResolveAlertsDialogForm
        {
            get
            {
                // Measurement groups are loaded on demand when no inspection has filled them. This
                // uses the current aggGroup, which is still null if no inspection has run.
                if (MeasurementGroups == null || !MeasurementGroups.Any())

                {
                    MeasurementGroups = settingsStore.GetDynamicsAcaMeasurementGroups(false, false, null, aggGroup);
                }

                    // The dialog receives cachedCoverageResults as SetAlertsFromCache last loaded
                    // them.
                    return new EmployeeCoverageResolutionForm(cachedCoverageResults, TrackerDataSource, new CoverageManager(settingsStore), this);
            }
        }

        /// <summary>
        /// Constructs a separate settings screen for the given connection string, with the extra
        /// flag set to true, only to read its CoverageInfos. Every call builds a new screen.
        /// </summary>
        private List<CoverageInformation> FillAllCoverageInformationForCompany(string sqlConnectionString)
        {
            //No Saving. This is just here to get the coverage infos for determining what coverages are "Affordable" in the 1095
            return new EmployeeCoverageSettings(TrackerDataSource, sqlConnectionString, localDBSettingsHash, this,
                true).CoverageInfos;
        }

        /// <summary>
        /// Inspects one calendar year across every company database returned by ConfigureAggGroup.
        /// When a social number is given, only that employee's data is requested. Cancellation is
        /// checked between most steps and simply returns, leaving partial state and the data source
        /// on the company being processed.
        /// </summary>
        private void InspectAcaEmployeeCoverages(int year, CancellationToken cancellationToken, string social = null)
        {
            // Every shared collection is recreated so data from a previous year or lookup cannot
            // carry into this pass.
            MeasurementGroups = new List<DynamicsAcaMeasurementGroup>();
            Employees = new List<DynamicsAcaEmployee>();
            var knownLocationCodes = new List<string>();
            var knownPositionCodes = new List<string>();
            aggregateMeasurementGroupIdEmployees = new Dictionary<int, List<DynamicsAcaEmployee>>();
            var aggMeasurementGroups = new List<DynamicsAcaMeasurementGroup>();
            allCoverageInfos = new List<CoverageInformation>();

            ThinkingProgressUpdateValue(0, "Processing Monthly Eligibility");

            using (SqlConnection conn = new SqlConnection(sqlConnectionString))
            {
                conn.Open();
                List<string> companyDatabases = new List<string>();
                List<string> indexedSocial = new List<string>();
                if (cancellationToken.IsCancellationRequested) return;
                // Resolved once from the database the connection opened on. It is reused when
                // reading saved reporting companies for every company in the loop.
                var systemDb = Syvetix.GSUtils.GreatPlains.GetSystemDB(conn.Database, conn);
                aggGroup = dataSource.GetDynamicsAcaAggregateGroup();
                // Returns the company databases to scan and fills indexedSocial by reference. That
                // list later decides which employees join measurement groups and take part in
                // aggregate combining.
                companyDatabases = dataSource.ConfigureAggGroup(ref indexedSocial, social);
                if (cancellationToken.IsCancellationRequested) return;


                for (int companyIndex = 0; companyIndex < companyDatabases.Count; companyIndex++)
                {
                    if (cancellationToken.IsCancellationRequested) return;
                    string company = companyDatabases[companyIndex];


                    // The connection, a data source clone and, below, the settings store are all
                    // switched to this company, so every later query in this iteration reads its
                    // database.
                    conn.ChangeDatabase(company);
                    TrackerDataSource = TrackerDataSource.Clone().ChangeCompany(company, false);

                    // The year, company and optional social number travel as one tuple. An
                    // estimate of zero means there is nothing to inspect, so the company is
                    // skipped before any settings or groups are loaded.
                    int estBatchSize = (int)TrackerDataSource.InitializeBatchInspection(ID, cancellationToken, new Tuple<int, string, string>(year, company, social));
                    if (estBatchSize == 0)
                        continue;
                    thinkingProgressMaximum = estBatchSize;
                    ThinkingProgressUpdateValue(0, "Initializing Inspection" + (aggGroup != null ? $" for {company}" : ""));
                    _settingsStore = TrackerDataSource.GetSettingsObject(ID) as IAcaSettingsStore;
                    // Only for aggregated groups: the terminated-employee year filter is reapplied
                    // to each company's freshly switched data source.
                    if (aggGroup != null)
                        TrackerDataSource.ApplyTrackerFilters(ID, YearToIncludeTerminatedEmployees);
                    // Replaced per company, so after the loop MeasurementGroups holds the groups
                    // of the last company that was not skipped.
                    MeasurementGroups = settingsStore.GetDynamicsAcaMeasurementGroups(false, false, null, aggGroup);

                    if (cancellationToken.IsCancellationRequested) return;
                    // A company without measurement groups stops the whole inspection. This
                    // exception type lets TrackerCheckForAlerts show the message to the user
                    // unchanged.
                    if (!MeasurementGroups.Any())
                        throw new Syvetix.GSUtils.UserFriendlyException("No Measurement Groups exist for this company.  Please configure a Measurement Group in the Full-Time Status Tracker.");
                    safeHarborGroups = DynamicsSafeHarborGroup.GetAllDynamicsSafeHarborGroups(conn, aggGroup);
                    // Ignored suggestions are loaded only for a full inspection. A single-employee
                    // lookup uses an empty dictionary, so nothing is marked ignored.
                    var ignoredDictionary = string.IsNullOrWhiteSpace(social) ? dataSource.GetIgnoredEmployees(year) : new Dictionary<string, string>();

                    ThinkingProgressIncrementValue(0, "Gathering Coverage Information " +
                                                      (companyDatabases.Count > 1
                                                          ? $"for {company} ({companyIndex + 1} of {companyDatabases.Count})"
                                                          : ""));

                    // The coverage lookup needs a connection string for this company, so the live
                    // connection's string is copied with its catalog replaced.
                    SqlConnectionStringBuilder sqlConectionString = new SqlConnectionStringBuilder(conn.ConnectionString);
                    sqlConectionString.InitialCatalog = company;
                    var healthCoverages = FillAllCoverageInformationForCompany(sqlConectionString.ConnectionString);
                    // The screen's weeks setting is copied onto each coverage before
                    // GetHistoricalCosts builds the cost timelines below.
                    if (settingsScreen.UseHigherNumberOfWeeksForCalculatingCost)
                    {
                        for (int j = 0; j < healthCoverages.Count; j++)
                        {
                            if (cancellationToken.IsCancellationRequested) return;
                            healthCoverages[j].UseHigherNumberOfWeeksForCalculatingCost = true;
                        }

                    }


                    for (int i = 0; i < healthCoverages.Count; i++)
                    {
                        if (cancellationToken.IsCancellationRequested) return;
                        GetHistoricalCosts(healthCoverages[i]);
                    }

                    // A setting counts as on only when its stored value equals "True".
                    bool prelimitedNonAssesmentOffered = localDBSettingsHash["PreLimitedNonAssessOffered"] == "True";
                    bool prelimitedOffersWorkforLA =
                        localDBSettingsHash["CoverageOfferedDaysAfterHire"] == "True";
                    bool coverageOfferedFirstOfMonth =
                        localDBSettingsHash["CoverageOfferedFirstOfMonthFollowingHire"] == "True";
                    // The offer day count stays 90 unless both the pre-limited non-assessment and
                    // the days-after-hire settings are on, in which case DaysAfterHireOffered is
                    // parsed. If parsing fails, TryParse sets the count to 0, not 90.
                    var prelimitedNonAssesmentPreOfferDays = 90;
                    if (prelimitedNonAssesmentOffered)
                    {
                        if (prelimitedOffersWorkforLA)
                        {
                            Int32.TryParse(localDBSettingsHash["DaysAfterHireOffered"], out prelimitedNonAssesmentPreOfferDays);
                        }
                    }

                    if (cancellationToken.IsCancellationRequested) return;
                    // Coverages from every company accumulate in allCoverageInfos, while
                    // healthCoverages stays per company for the batch steps below.
                    allCoverageInfos.AddRange(
                            healthCoverages);

                    // Reloaded per company and read by GatherAutoOfferedCoverages through the
                    // AutoOffers field.
                    AutoOffers = dataSource.GetAutoOffers();

                    // Read from the current company's settings store, unlike the screen-level flag
                    // applied to coverages above.
                    var useHigherNumberWeeksSetting  = ((ILocalDBSettingsStore)settingsStore)["UseHigherNumberOfWeeksForCalculatingCost"] == "True";

                    // Employees are streamed batch by batch, and each following step mutates the
                    // employees of the current batch in place.
                    foreach (List<DynamicsAcaEmployee> batch in ((IDpiBatching)dataSource).GetNextInspectionBatch(ID, -1, cancellationToken))
                    {

                        if (cancellationToken.IsCancellationRequested) return;
                        foreach (var emp in batch)
                        {
                            if (cancellationToken.IsCancellationRequested) return;
                            // Written through the connection already switched to the current
                            // company.
                            emp.WriteEmployeeDetailToTable(conn);
                        }

                        if (cancellationToken.IsCancellationRequested) return;
                        // Only for the single year checked here, the first paydate of that year is
                        // filled for the batch using the ignored dictionary.
                        if (year == 2015)
                            dataSource.GetFirstJanuary2015Paydate(batch, ignoredDictionary);
                        if (cancellationToken.IsCancellationRequested) return;

                        // Imported coverages are gathered first. GatherAutoOfferedCoverages then
                        // adds generated entries to the same EmployeeCoverages collection,
                        // creating it if it is still null.
                        dataSource.GatherCurrentEmployeeCoverages(healthCoverages, batch, social);
                        // The day count is passed only when the days-after-hire setting is on;
                        // otherwise -1 disables the pre-limited check. With that setting on but
                        // pre-limited non-assessment off, the value passed is still the default
                        // 90.
                        GatherAutoOfferedCoverages(batch, cancellationToken, healthCoverages, year, prelimitedOffersWorkforLA ? prelimitedNonAssesmentPreOfferDays : -1, coverageOfferedFirstOfMonth);

                        var wages = dataSource.FillAcaWages(year, company, social);
                        if (cancellationToken.IsCancellationRequested) return;
                        foreach (var wage in wages)
                        {
                            // Wages are matched to batch employees by EmployeeID, and wages for
                            // employees outside this batch are ignored.
                            var employee = batch.FirstOrDefault(x => x.EmployeeID == wage.EmployeeID);
                            if (employee != null)
                            {
                                // The wage model's type must agree with the employee's safe-harbor
                                // method. W-2 summaries feed only withholding-tax employees, and
                                // rate-of-pay models feed only rate-of-pay employees; any other
                                // pairing leaves the employee's wages untouched.
                                var w2Wage = wage as AcaW2HoursSummaryModel;
                                if (w2Wage != null && employee.SafeHarborType == AcaSafeHarbor.WithholdingTax)
                                {
                                    employee.FillYearlyWagesFromHistory(w2Wage, year, employee.CalculatedHireDate);
                                }
                                else
                                {
                                    var rateOfPayWage = wage as AcaRateOfPayHoursModel;
                                    if (rateOfPayWage != null && employee.SafeHarborType == AcaSafeHarbor.RateOfPay)
                                    {
                                        // The weeks flag is set on the employee before the yearly
                                        // wages are filled from the rate of pay.
                                        employee.UseHigherNumberOfWeeksForCalculatingCost = useHigherNumberWeeksSetting;
                                        employee.FillYearlyWagesFromRateOfPay(rateOfPayWage, employee.HireDate, company,
                                            aggGroup);
                                    }
                                }
                            }
                            
                        }

                        // Accounting-package dependents are merged into the settings store before
                        // dependents and their coverages are gathered for the batch.
                        settingsStore.FillAcaDependentsWithAccountingPackageDependents();

                        dataSource.GatherDependentsAndTheirCoverages(batch, healthCoverages, company, social);
                        if (cancellationToken.IsCancellationRequested) return;

                        dataSource.LoadApplicationSettings(knownLocationCodes, knownPositionCodes);

                        // Attaches each batch employee to the MeasurementGroups instance with the
                        // same GroupID, because the employee's own group object may be a different
                        // instance. Employees already listed in their group are skipped, so none
                        // is added twice.
                        foreach (var emp in batch)
                        {
                            // In a full inspection only employees whose SSN was indexed by
                            // ConfigureAggGroup are grouped. In a single-social lookup every batch
                            // employee is.
                            if (social == null && !indexedSocial.Contains(emp.SSN)) continue;
                            if (emp.MeasurementGroup.Employees.Contains(emp))
                                continue;

                            var matchingMeasurementGroup = MeasurementGroups.FirstOrDefault(x => x.GroupID == emp.MeasurementGroup.GroupID);
                            if (matchingMeasurementGroup != null)
                            {
                                matchingMeasurementGroup.Employees.Add(emp);
                                emp.MeasurementGroup = matchingMeasurementGroup;
                            }
                        }

                        // Only for aggregated groups: employees are combined across companies, and
                        // the flag tells the combiner whether this is the last company in the
                        // list.
                        aggGroup?.HandleAggregateEmployeeCombining(MeasurementGroups, aggMeasurementGroups,
                            companyIndex == companyDatabases.Count - 1, indexedSocial, false, new SqlConnection(TrackerDataSource.ConnectionPathString));

                        // Batch entries whose SSN matches a combined employee are replaced in
                        // place by that combined object, so the breakdown and stored result below
                        // use the merged data.
                        foreach (var aggMeasurementGroup in aggMeasurementGroups)
                        {
                            foreach (var combinedEmployee in aggMeasurementGroup.Employees.OfType<DynamicsAcaEmployee>())
                            {
                                var matchingBatchEmployee = batch.FirstOrDefault(f => f.SSN == combinedEmployee.SSN);
                                if (matchingBatchEmployee != null)
                                {
                                    var index = batch.IndexOf(matchingBatchEmployee);
                                    batch[index] = combinedEmployee;
                                }
                            }
                        }
                        foreach (var emp in batch)
                        {
                            if (cancellationToken.IsCancellationRequested) return;
                            if (emp.EmployeeCoverages == null)
                                emp.EmployeeCoverages = new EmployeeCoverageCollection();

                            // Pre-limited non-assessment applies only to members of the automatic
                            // full-time group, and only when the setting is on. The day count and
                            // first-of-month flag are copied to every employee before the yearly
                            // breakdown is calculated from them.
                            emp.EmployeeCoverages.PreLimitedNonAssessOffered = emp.MemberOfAutomaticFullTimeGroup && prelimitedNonAssesmentOffered;
                            emp.EmployeeCoverages.DaysAfterHireOffered = prelimitedNonAssesmentPreOfferDays;
                            emp.EmployeeCoverages.CoverageOfferedFirstOfMonthFollowingHire = coverageOfferedFirstOfMonth;
                            emp.EmployeeCoverages.CalculateBreakdownForYear(emp, cancellationToken);

                            if (cancellationToken.IsCancellationRequested) return;
                            // A suggestion counts as ignored only while the status saved as
                            // ignored equals the employee's current overall status. Once the
                            // status changes, the result is calculated and stored again.
                            if (ignoredDictionary.ContainsKey(emp.EmployeeID) &&
                                ignoredDictionary[emp.EmployeeID] == emp.OverallCoverageStatus)
                            {
                                emp.CoverageSuggestionIgnored = true;
                            }

                            if (!emp.CoverageSuggestionIgnored)

                            {
                                ThinkingProgressIncrementValue(0, "Calculating Affordability Compliance for " + emp.EmployeeID);
                                // Saved reporting companies by month are loaded first, then
                                // StoreCoverageResult writes the result through the same company
                                // connection.
                                emp.EmployeeCoverages.CompanyReportingCoverageByMonth = emp.GetSavedReportingCompanies(year, systemDb, conn);
                                emp.StoreCoverageResult(conn, settingsScreen.UsePayrollCodesForHealthVersusHRCodes,
                                    cancellationToken);
                            }
                        }

                        if (cancellationToken.IsCancellationRequested) return;
                    }

                }

            }

        }

        /// <summary>
        /// Returns true after a reset. If any invalidation key is missing, the tracker's stored
        /// results are reset and every key is set to "True", so later calls find the keys and
        /// return false.
        /// </summary>
        private bool ClearCacheIfNecessary()
        {
            bool needToClearCache = false;
            foreach (var key in KeysToCheckForCacheInvalidation)
            {
                if (!localDBSettingsHash.ContainsKey(key))
                    needToClearCache = true;
            }

            if (needToClearCache)
            {
                TrackerDataSource.PerformAdditionalResetTrackerAction(ID, true, true);
                foreach (var key in KeysToCheckForCacheInvalidation)
                {
                    localDBSettingsHash[key] = "True";
                };

                return true;
            }

            return false;
        }
        /// <summary>
        /// Adds generated monthly coverages to employees matching each auto offer, one per run of
        /// consecutive qualifying months. A month qualifies when the employee is full time that
        /// month, when the pre-limited day count has passed, or when first-of-month offering
        /// applies. A run closes at the first non-qualifying month or at index 11. A coverage is
        /// added only if the offer's employee-only plan is found.
        /// </summary>
        public void GatherAutoOfferedCoverages(List<DynamicsAcaEmployee> emps, CancellationToken cancellationToken, List<CoverageInformation> healthCoverages, int year, int prelimitedNonAssesmentPreOfferDays = -1, bool coverageOfferedFirstOfMonth = false)

        {
            foreach (var autoOffer in AutoOffers)

            {
                foreach (var emp in emps.Where(x => autoOffer.IsMember(x.EmployeeClass,
                    x.Position,
                    x.Location, x.EmploymentType)))

                {
                    if (cancellationToken.IsCancellationRequested) return;
                    if (emp.EmployeeCoverages == null)
                        emp.EmployeeCoverages = new EmployeeCoverageCollection();
                    DateTime? startingDate = null;
                    // Index i is the zero-based month, so the month number is i + 1. startingDate
                    // carries the start of the open run across iterations.
                    for (int i = 0; i < emp.EligibilityBreakdown.FullYearFullTimeStatus.Count; i++)
                    {
                        if (cancellationToken.IsCancellationRequested) return;
                        //LA - Original Offer
                        bool isPreLimitedNonAssessed = false;
                        // Each month is compared against its own last day. For a hire on day 10 of
                        // month 3 with 90 days, the shifted date is day 8 of month 6. Month 5 ends
                        // before it, so months 6 onward qualify.
                        if (prelimitedNonAssesmentPreOfferDays > -1)
                        {
                            isPreLimitedNonAssessed = emp.CalculatedHireDate.AddDays(prelimitedNonAssesmentPreOfferDays) <
                                                      new DateTime(year, i + 1, 1).AddMonths(1).AddDays(-1);
                        }

                        bool coverageOfferedAfterFirstOfMonth = false;
                        // First-of-month mode qualifies every month from the month after the hire
                        // month onward; for a hire in month 3, that is month 4.
                        if (coverageOfferedFirstOfMonth)
                        {
                            coverageOfferedAfterFirstOfMonth = emp.CalculatedHireDate.GetFirstDateOfMonth().AddMonths(1) <=
                                                               new DateTime(year, i + 1, 1);
                        }

                        if (emp.EligibilityBreakdown.FullYearFullTimeStatus[i] || isPreLimitedNonAssessed || coverageOfferedAfterFirstOfMonth) //FullTime 
                        {

                            // The start is set only at the first qualifying month of a run.
                            // Outside first-of-month mode, if the hire date plus the day count
                            // lands in this month of this year, the run starts on that exact day,
                            // such as day 8 of month 6 above. Otherwise it starts on the 1st.
                            if (startingDate == null)
                            {
                                if (!coverageOfferedFirstOfMonth)
                                {
                                    if (emp.CalculatedHireDate.AddDays(prelimitedNonAssesmentPreOfferDays)
                                            .Month ==
                                        i + 1
                                        && emp.CalculatedHireDate.AddDays(prelimitedNonAssesmentPreOfferDays)
                                            .Year == year)
                                    {
                                        startingDate =
                                            emp.CalculatedHireDate.AddDays(prelimitedNonAssesmentPreOfferDays);
                                    }
                                    else

                                        startingDate = new DateTime(year, i + 1, 1);
                                }
                                else
                                {
                                    startingDate = new DateTime(year, i + 1, 1);
                                }
                            }

                            // Qualifying months before the last keep the run open. The last month
                            // falls through so an open run is closed at year end.
                            if (i != 11)
                                continue;

                        }

                        if (startingDate.HasValue)

                        {
                            // SingleOrDefault throws if more than one coverage matches the offer's
                            // plan group with its code equal to its employee-only group code. With
                            // no match, the run is dropped without adding a coverage.
                            CoverageInformation healthCoverage =
                                healthCoverages.SingleOrDefault(hc => autoOffer.PlanGroupID.ToString().Equals(hc.PlanGroupID) && hc.EmployeeOnlyGroupCoverage.Code == hc.Code);
                            if (healthCoverage != null)
                            {
                                DateTime endDate = new DateTime();
                                // A run over months 3 to 6, closed at index 6 (month 7), ends the
                                // day before the 1st of month 7, which is the last day of month 6.
                                // A run still open at index 11 ends on the last day of the year.
                                if (emp.EligibilityBreakdown.FullYearFullTimeStatus[i] || isPreLimitedNonAssessed ||
                                    coverageOfferedAfterFirstOfMonth)
                                {
                                    endDate = new DateTime(year + 1, 1, 1).AddDays(-1);
                                }
                                else
                                {
                                    endDate = new DateTime(year, i + 1, 1).AddDays(-1);
                                }


                                // Termination shortens the end only when it falls before the
                                // computed end and after the hire date. Two settings end coverage
                                // on the last day of the termination month. The remaining
                                // settings, and any unknown value, end it on the termination date
                                // itself.
                                if (emp.TerminatedDate < endDate && (emp.CalculatedHireDate < emp.TerminatedDate))
                                {
                                    switch (settingsStore.GetCoverageEndDate())
                                    {
                                        case CoverageEndDate.LastDayOfTerminatedMonth:
                                        case CoverageEndDate.LastDayOfTerminatedYear:
                                            endDate = new DateTime(emp.TerminatedDate.Year, emp.TerminatedDate.Month, 1).AddMonths(1).AddDays(-1);
                                            break;
                                        case CoverageEndDate.LastDayOfOfferPeriod:
                                        case CoverageEndDate.Invalid:
                                        default:
                                            endDate = emp.TerminatedDate;
                                            break;
                                    }
                                }

                                // Uses the first historical offer cost whose period covers the
                                // whole start-to-end span. Otherwise the coverage's default
                                // monthly employee cost is used.
                                var cost = autoOffer.HistoricalAutoOfferCosts.FirstOrDefault(d => d.Start <= startingDate && d.End >= endDate)?.Cost ?? healthCoverage.MonthlyDefaultEmployeeCostFromGP;

                                emp.EmployeeCoverages.Coverages.Add(new EmployeeCoverageInformation(startingDate.Value, endDate,
                        healthCoverage)
                                {
                                    EmployeeCost = cost,
                                    Frequency = AcaFrequency.Monthly,
                                    IsAutoGenerated = true
                                });
                            }

                            // Cleared after every closed run, whether or not a coverage was added,
                            // so the next qualifying month starts a new run.
                            startingDate = null;
                        }



                    }

                }





            }



        }


        /// <summary>
        /// Builds the coverage's employee-only cost timeline from the current company's settings
        /// store, choosing payroll or HR codes by the screen setting. When the resulting timeline
        /// is a GPCoverageCostTimeline, its costs are then updated.
        /// </summary>
        private void GetHistoricalCosts(CoverageInformation cov)
        {
            GPCoverageCostTimeline.GetHistoricalEEOnlyCostTimelineForCode(cov, settingsStore,
                settingsScreen.UsePayrollCodesForHealthVersusHRCodes);
                (cov.HistoricalDefaultEEOnlyPrice as GPCoverageCostTimeline)?.UpdateCosts();
        }

        public override string ChecksumBasedTrackerStatistics => "";

        /// <summary>
        /// Both reports use the aggGroup held from the latest inspection, which is null until an
        /// inspection has set it.
        /// </summary>
        public override List<TrackerReport> Reports
        {
            get
            {
                return new List<TrackerReport>
                {
                    TrackerAcaEmployeeCoverage.Reports.CoverageVerificationReport(FilteredEmployeesViewName, AppSettings.LastInspected,
                        parentCompanyID, aggGroup),
                    TrackerAcaEmployeeCoverage.Reports.DependentCoveragesReport(FilteredEmployeesViewName, AppSettings.LastInspected, aggGroup)
                };
            }
        }

        /// <summary>
        /// Inspects the previous calendar year, then the current one, and loads alerts from the
        /// stored results. Cancellation between years or at the end cancels the batch without
        /// setting alerts.
        /// </summary>
        protected override void TrackerCheckForAlerts(string loggingBatchID, CancellationToken cancellationToken)
        {
            // Checked on every run so a missing invalidation key resets stored results before new
            // ones are written.
            ClearCacheIfNecessary();

            string eventLoggingBatchID = Guid.NewGuid().ToString();
            // The tracker's own catalog is captured before the inspection switches companies, so
            // the finally block can restore it.
            string theirDB = new SqlConnectionStringBuilder(sqlConnectionString).InitialCatalog;
            try
            {
                if (settingsScreen.AggAccessViolation)
                {
                    ReportTrackerError("You must have full administrative permissions to all companies within this aggregated group to view coverage results.");
                    return;
                }

                // Thrown so the catch below handles it, where the same flag selects the message
                // asking the user to view settings.
                if (settingsScreen.OldSetupWasBeingUsed_UserNeedsToViewSettings)
                    throw new Exception("User needs to verify coverage setup");

                aggGroup = dataSource.GetDynamicsAcaAggregateGroup();
                for (int year = DateTime.Now.Year - 1; year <= DateTime.Now.Year; year++)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        DoBatchCancel();
                        return;
                    }
                    ThinkingProgressUpdateValue(0, $"Initializing inspection for {year}...");
                    InspectAcaEmployeeCoverages(year, cancellationToken);
                }

                if (cancellationToken.IsCancellationRequested)
                {
                    DoBatchCancel();
                    return;
                }
                else
                    SetAlertsFromCache();

            }
            catch (Exception ex)
            {

                // UserFriendlyException messages are shown unchanged. Any other error shows a
                // general message, or the view-settings message when the old-setup flag is set.
                // Every error is also logged as an internal event under this run's logging ID.
                if (ex is UserFriendlyException)
                {
                    ReportTrackerError(ex.Message, ex);
                }
                else
                {
                    ReportTrackerError(settingsScreen.OldSetupWasBeingUsed_UserNeedsToViewSettings
                        ? "Updates applied. Please view settings."
                        : "Syvetix encountered an unexpected error while inspecting your employee coverages.", ex);
                }

                TheirCompanyLogger.For(null)
                    .LogFullEvent(null,
                        "Tracker.CheckForAlerts", this.ID, eventLoggingBatchID,
                        EventInitiators.TrackerAlert,
                        "Overall error when attempting to inspect Dynamics employee coverages.", null,
                        EventReportVisibility.SyvetixInternal, null, ex);
            }
            finally
            {
                // Restoring in finally covers success, cancellation and errors alike.
                TrackerDataSource = TrackerDataSource.Clone().ChangeCompany(theirDB, false);
                _settingsStore = TrackerDataSource.GetSettingsObject(ID) as IAcaSettingsStore;
            }
        }

        /// <summary>
        /// Loads all stored results for this tracker and counts alerts only in the latest year
        /// present, or in the current year when there are no results. A result counts once if it
        /// carries any of the five listed statuses. For example, with results for two years, only
        /// flagged results of the later year are counted.
        /// </summary>
        public override void SetAlertsFromCache()
        {
            cachedCoverageResults =
                TrackerDataSource.GetResultsPage(ID, null, 0, 0) as List<AcaCoverageResult>;
            int maxYearInCachedCoverageResults =
                (cachedCoverageResults.Count > 0
                    ? cachedCoverageResults.Max(emp => emp.Year)
                    : DateTime.Now.Year);

            AlertCount =
                    cachedCoverageResults.Count(d => (d.CoverageStatuses.Contains(AcaShortCoverageStatusForFilter.CoverageRead)
                                                      || d.CoverageStatuses.Contains(AcaShortCoverageStatusForFilter.NeedsSuggestedCoverage) || d.CoverageStatuses.Contains(AcaShortCoverageStatusForFilter.ModificationMissing_5F) ||
                                                      d.CoverageStatuses.Contains(AcaShortCoverageStatusForFilter.HistoricalCoverageMissing) ||
                                                      d.CoverageStatuses.Contains(AcaShortCoverageStatusForFilter.NoCoverageImported)) && d.Year ==
                        maxYearInCachedCoverageResults);
            SetMyTrackerState(GetMyAlertState());
        }

        public override void PerformAdditionalResetTrackerAction()

        {
            base.PerformAdditionalResetTrackerAction();
        }
    }
}
