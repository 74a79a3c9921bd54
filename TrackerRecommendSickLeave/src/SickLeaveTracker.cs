/*
 * Inspects employees' sick leave balances against configurable rules and keeps the recommendations
 * it finds in SQL Server. InitTracker builds the settings control and batcher.
 * TrackerCheckForAlerts then runs any pending one-time database repairs, refreshes the supporting
 * tables, and loads each employee's sick leave rows for the current year. Within the last 30 days
 * it reuses cached results, and otherwise it runs a full check. It passes the employees to the
 * rules engine, caches the engine's results, and refreshes checksums. The ruleSettings and
 * AllSickLeaveResults fields it leaves behind are what the statistics, alert count and resolution
 * dialog read, so the dialog only has data after a check has run that far.
 */
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using Syvetix.Engines.SickLeaveRulesEngine;
using System.Collections.Concurrent;
using System.Threading;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    /// <summary>
    /// Each check writes its results and alert state onto this instance, and the dialog and
    /// settings members read them back from here.
    /// </summary>
    public class SickLeaveTracker : Tracker
    {
        #region Fields
        /// <summary>
        /// Per-key employee counts handed to the rules engine. They are fetched from the database
        /// only when this is null or empty, so later checks on the same instance reuse the first
        /// non-empty set.
        /// </summary>
        private Dictionary<string, int> oregonEmployeeCounts;
        /// <summary>
        /// Settings control created in InitTracker and returned by SetupControl; it is null until
        /// InitTracker has run.
        /// </summary>
        private SickLeaveTrackerSettings ts;

        /// <summary>
        /// Cached and freshly calculated results from the most recent check that got past the
        /// inspection stage; AlertCount and the resolution form both read it.
        /// </summary>
        List<EmployeeSickLeaveRuleResult> AllSickLeaveResults;
        /// <summary>
        /// Rule settings loaded early in each check. The inspection is skipped entirely unless at
        /// least one of them has TrackThisRule set.
        /// </summary>
        List<SickLeaveRuleApplicationSettings> ruleSettings;

        /// <summary>
        /// When true, cached results are read even on a run that is due for a full check.
        /// </summary>
        bool loadFromCacheOnly = false;
        private int alerts;
        #endregion

        #region Properties
        /// <summary>
        /// Enabled trackers report 6 and disabled ones 56, so an enabled tracker always gets the
        /// lower number.
        /// </summary>
        public override int DisplayOrder
        {
            get
            {
                if (TrackerIsEnabled)
                    return 6;
                return 56;
            }
        }
        protected override bool AlertTrackerFromCache { get { return false; } }
        public override TrackerRegistrationLevels SupportedRegistrationLevel { get { return TrackerRegistrationLevels.UniqueGSDPICompany; } }
        public override string ID { get { return "SickLeaveTracker"; } }
        public override int[] CRMProductID { get { return new int[] { 803 }; } }
        /// <summary>
        /// Reads the file version of the executing assembly's file on every get rather than storing
        /// it.
        /// </summary>
        public override string Version { get { return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion; } }
        public override string ObjectBeingVerifiedPlural { get { return "Sick Leave Balances"; } }
        #endregion

        #region Methods
        /// <summary>
        /// The base call runs first. The settings control and batcher are built afterwards from the
        /// instance's connection string and settings store.
        /// </summary>
        public override void InitTracker(IDpiDataSource initialDataSource, bool isCurrentlyEnabled, LocalDBSettingsStore localDBSettingsHash, int parentCompanyID, int childCompanyID, string theirCompanyID, string EIN)
        {
            base.InitTracker(initialDataSource, isCurrentlyEnabled, localDBSettingsHash, parentCompanyID, childCompanyID, theirCompanyID, EIN);
            ts = new SickLeaveTrackerSettings(this.sqlConnectionString, this.localDBSettingsHash, this);
            this.Batcher = new SickLeaveBatcher(this.ID);
        }

        public override Control SetupControl
        {
            get { return ts; }
        }
        /// <summary>
        /// A new list is built on every get, holding one results report tied to the filtered
        /// employee view and the last inspection time.
        /// </summary>
        public override List<TrackerReport> Reports
        {
            get
            {
                var reports = new List<TrackerReport>()
                {
                    global::Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave.Reports.SickLeaveResultsReport(FilteredEmployeesViewName, AppSettings.LastInspected)
                };

                return reports;
            }
        }

        /// <summary>
        /// Counts distinct employees and ignored rows in GS_SickLeaveResults and picks singular or
        /// plural wording for each count. With 1 employee and 3 ignored rows it returns "1 Employee
        /// has been inspected and 3 rule suggestions have been ignored." Any failure, including a
        /// failed connection, is logged and the base text is returned instead.
        /// </summary>
        public override String ChecksumBasedTrackerStatistics
        {
            get
            {
                try
                {
                    using (SqlConnection conn = new SqlConnection(sqlConnectionString))
                    {
                        conn.Open();
                        string statIsAre = "{0} {1} been inspected and {2} {3} been ignored.";

                        int totalEmployees = SqlUtils.ExecuteScalarInt("SELECT COUNT(distinct EmployeeID) from GS_SickLeaveResults", conn);

                        // This counts ignored rows, not employees, so one employee with two
                        // ignored rules adds 2.
                        int totalIgnored = SqlUtils.ExecuteScalarInt("SELECT COUNT(*) FROM GS_SickLeaveResults WHERE Ignored = 1", conn);

                        return string.Format(statIsAre, totalEmployees, totalEmployees == 1 ? "Employee has" : "Employees have", totalIgnored, totalIgnored == 1 ? "rule suggestion has" : "rule suggestions have");
                    }
                }
                catch (Exception err)
                {
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, Guid.NewGuid().ToString(), EventInitiators.PayrollInspector, "Error while getting stats to show on settings.", null, EventReportVisibility.SupportOnly, null, err);
                    return base.ChecksumBasedTrackerStatistics;
                }
            }
        }

        /// <summary>
        /// Runs one full inspection pass. Every cancellation check calls DoBatchCancel and returns
        /// at once, which leaves AlertCount and the tracker state as the previous run set them,
        /// although ruleSettings may already have been replaced.
        /// </summary>
        protected override void TrackerCheckForAlerts(string loggingBatchID, CancellationToken cancellationToken)
        {
            // The year is captured once and passed to the stored procedures; it also filters the
            // YEAR1 column of the info rows.
            int year = DateTime.Now.Year;

            // This id is used only when the final catch logs an overall failure.
            Guid errorID = Guid.NewGuid();

            try
            {
                // One-time reset marked by the "SickLeaveDecimals" key. It rebuilds the work
                // location pay history, empties the results and beginning balance tables, and then
                // runs the extra reset action. The key is written only after every step succeeds,
                // so a failure repeats the whole reset on the next check.
                if (!localDBSettingsHash.ContainsKey("SickLeaveDecimals"))
                {
                    using (SqlConnection conn = new SqlConnection(sqlConnectionString))
                    {
                        conn.Open();

                        // One batch runs the capture procedure, empties GS_WorkLocationPayHistory
                        // and refills it from the view. The truncate must come before the insert,
                        // or the old rows would stay next to the new ones.
                        using (SqlCommand cmd = new SqlCommand(
                            @"EXEC GS_CaptureEEWorkLocationHistory; 
                                                                TRUNCATE TABLE GS_WorkLocationPayHistory; 
                                                                INSERT INTO GS_WorkLocationPayHistory SELECT * FROM GS_WorkLocationPayHistoryView", conn))
                        {
                            // A timeout of 3600 seconds gives each of these statements up to one
                            // hour.
                            cmd.CommandTimeout = 3600;
                            cmd.ExecuteNonQuery();
                        }

                        using (SqlCommand cmd = new SqlCommand(
                            "truncate table GS_SickLeaveResults", conn))
                        {
                            cmd.CommandTimeout = 3600;
                            cmd.ExecuteNonQuery();
                        }

                        using (SqlCommand cmd = new SqlCommand(
                            "truncate table GS_SickLeaveBeginningBalances", conn))
                        {
                            cmd.CommandTimeout = 3600;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    PerformAdditionalResetTrackerAction();

                    localDBSettingsHash["SickLeaveDecimals"] = "True";
                }

                // One-time repair marked by "SickLeaveBegBalFix". It keeps one row per EmployeeID,
                // TimeOffCode and YEAR and deletes the rest. For example, three rows with the same
                // key get row numbers 1, 2 and 3, and rows 2 and 3 are deleted. The ORDER BY uses
                // a partition column, so any row in a group may be the one kept.
                if (!localDBSettingsHash.ContainsKey("SickLeaveBegBalFix"))
                {
                    using (SqlConnection conn = new SqlConnection(sqlConnectionString))
                    {
                        conn.Open();

                        using (SqlCommand cmd = new SqlCommand(
                            @"
delete t
FROM (
SELECT EmployeeID, TimeOffCode, YEAR, ROW_NUMBER() OVER (PARTITION BY EmployeeID, TimeOffCode, YEAR ORDER BY EmployeeID) RowNumber
FROM GS_SickLeaveBeginningBalances
) t
WHERE RowNumber > 1", conn))
                        {
                            cmd.CommandTimeout = 3600;
                            cmd.ExecuteNonQuery();
                        }


                    }

                    // The reset action and log entry run before the key is set, so a failure in
                    // either repeats the delete on the next check.
                    PerformAdditionalResetTrackerAction();
                    TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Cleared duplicate beginning balances from GS_SickLeaveBeginningBalances.",
                        null, EventReportVisibility.LegendaryDetail, null, null);
                    localDBSettingsHash["SickLeaveBegBalFix"] = "True";
                }

                if (cancellationToken.IsCancellationRequested)
                {
                    DoBatchCancel();
                    return;
                }

                // One connection serves every later step, including the readers, the result
                // caching and the checksum updates. Each reader is disposed before the next
                // command runs on it.
                using (SqlConnection conn = new SqlConnection(sqlConnectionString))
                {
                    conn.Open();

                    // Just preping DB for us
                    foreach (string sProc in PackageStuffs.GetNonQuerySqlProcsToExecutePreInspection("GP"))
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            DoBatchCancel();
                            return;
                        }
                        using (SqlCommand cmd = new SqlCommand(sProc, conn))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandTimeout = 3600;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Get tons of sick leave info into table
                    using (SqlCommand cmd = new SqlCommand(PackageStuffs.GetSQLEmployeeSickLeaveInfo(), conn))
                    {
                        cmd.Parameters.Add(new SqlParameter("Year", SqlDbType.Int) { Value = year });
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandTimeout = 10800;

                        cmd.ExecuteNonQuery();
                    }

                    // Loaded before the tracked-rule test below and kept in the field, so the
                    // resolution dialog gets these settings even when no rule is tracked.
                    ruleSettings = PackageStuffs.GetSickLeaveRuleApplicationSettings(conn, cancellationToken);

                    // Results rebuilt from the cache on runs that are not full checks.
                    List<EmployeeSickLeaveRuleResult> results = new List<EmployeeSickLeaveRuleResult>();
                    // Engine output. If no rule is tracked it stays empty, together with results,
                    // so AlertCount comes out as 0.
                    List<EmployeeSickLeaveRuleResult> calculationResults = new List<EmployeeSickLeaveRuleResult>();
                    // Employees that have sick leave rows for this year. Both the engine and the
                    // checksum loop further down work from this list.
                    List<EmployeeSickLeaveInfo> employees = new List<EmployeeSickLeaveInfo>();
                    // Maps each employee id to the rule names whose cached results are ignored. It
                    // is filled only on the cache path.
                    Dictionary<string, List<string>> ignoredEmployeeRuleResultNames = new Dictionary<string, List<string>>();

                    if (cancellationToken.IsCancellationRequested)
                    {
                        DoBatchCancel();
                        return;
                    }


                    // Without any tracked rule the whole read, inspect and cache stage is skipped.
                    // The employees list then stays empty, so the checksum loop below does
                    // nothing.
                    if (ruleSettings.Count(s => s.TrackThisRule) > 0)
                    {
                        // Do the cache and ignored and such checks and then see if we need to run the rest of the calcs

                        DateTime lastFullCheck = DateTime.MinValue;

                        try
                        {
                            // If this setting cannot be read, lastFullCheck stays at
                            // DateTime.MinValue, which forces a full check.
                            lastFullCheck = Properties.Settings.Default.LastFullCheck;
                        }
                        catch (Exception p)
                        {
                            TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Could not determine last check date from GSHASH.", "Possibly first run", EventReportVisibility.LegendaryDetail, ". This occurs on first inspection and is not necessarily an error.  Assuming never and running full inspection. setting to Datetime.MinValue", p);
                        }

                        // A full check is due once 30 days have passed. A last full check exactly
                        // 30 days ago counts as due because of <=, while one 29 days ago uses the
                        // cache. MinValue plus 30 days is always in the past.
                        bool inspectAllIncludingIgnored = lastFullCheck.AddDays(30) <= DateTime.Now;

                        ThinkingProgressUpdateValue(0);

                        var count = PackageStuffs.GetCountOfSickLeaveEmployeesToBeInspected(inspectAllIncludingIgnored, conn);
                        int totalUpdates = count;

                        // The progress maximum is set to five steps per counted employee. The
                        // increments below come from info rows, matched employees, cached rows and
                        // cached results, so the bar only approximates this total.
                        thinkingProgressMaximum = totalUpdates * 5;

                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Preparing to execute GS_FillSickLeaveBeginningBalances", null, EventReportVisibility.LegendaryDetail, null, null);

                        if (cancellationToken.IsCancellationRequested)
                        {
                            DoBatchCancel();
                            return;
                        }

                        // Fills the beginning balances for the captured year before the info
                        // function is read.
                        using (SqlCommand cmd = new SqlCommand("GS_FillSickLeaveBeginningBalances", conn))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add("Year", SqlDbType.Int).Value = year;
                            cmd.CommandTimeout = 3600;
                            cmd.ExecuteNonQuery();
                        }

                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Preparing to execute GS_RefreshEEWorkLocationPayHistory", null, EventReportVisibility.LegendaryDetail, null, null);

                        if (cancellationToken.IsCancellationRequested)
                        {
                            DoBatchCancel();
                            return;
                        }

                        // Refreshes the work location pay history that the later selects depend
                        // on.
                        using (SqlCommand cmd = new SqlCommand("GS_RefreshEEWorkLocationPayHistory", conn))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandTimeout = 3600;
                            cmd.ExecuteNonQuery();
                        }


                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Preparing to select from the big one, GS_EmployeeSickLeaveInfo", null, EventReportVisibility.LegendaryDetail, null, null);
                        if (cancellationToken.IsCancellationRequested)
                        {
                            DoBatchCancel();
                            return;
                        }
                        // The year is an integer formatted straight into the function call, so it
                        // needs no quoting. This command object is reused for the next two
                        // queries.
                        using (SqlCommand cmd = new SqlCommand(string.Format("SELECT * FROM GS_EmployeeSickLeaveInfo({0})", DateTime.Now.Year), conn))
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.CommandTimeout = 7200;

                            // Groups every current-year SickLeaveInfo row by employee id so the
                            // employee query below can attach each list in one lookup.
                            Dictionary<string, List<SickLeaveInfo>> allSickLeaveInfoDictByEmployee = new Dictionary<string, List<SickLeaveInfo>>();

                            using (GSSqlDataReader rdr = (GSSqlDataReader)cmd.ExecuteReader())
                            {
                                while (rdr.Read())
                                {
                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        DoBatchCancel();
                                        return;
                                    }
                                    // Rows for any other year are skipped and do not advance
                                    // progress.
                                    if (rdr.GetInt("YEAR1") == year)
                                    {
                                        string specificEmployeeID = rdr.GetString("EmployeeID");

                                        if (!allSickLeaveInfoDictByEmployee.ContainsKey(specificEmployeeID))
                                        {
                                            allSickLeaveInfoDictByEmployee.Add(specificEmployeeID, new List<SickLeaveInfo>());
                                        }

                                        SickLeaveInfo info = new SickLeaveInfo(rdr);
                                        allSickLeaveInfoDictByEmployee[specificEmployeeID].Add(info);

                                        ThinkingProgressIncrementValue(1);
                                    }
                                }
                            }

                            TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Preparing to perform checksum operations", "GetSQLEmployeesWithSickLeaveToBeInspected", EventReportVisibility.LegendaryDetail, null, null);
                            if (cancellationToken.IsCancellationRequested)
                            {
                                DoBatchCancel();
                                return;
                            }
                            // The query is replaced on the same command. The command's parameter
                            // collection is passed in so the builder can add the parameters its
                            // SQL refers to.
                            cmd.CommandType = CommandType.Text;
                            cmd.CommandText = PackageStuffs.GetSQLEmployeesWithSickLeaveToBeInspected(
                                inspectAllIncludingIgnored,
                                ID,
                                FilteredEmployeesViewName,
                                year,
                                cmd.Parameters);

                            using (GSSqlDataReader rdr = (GSSqlDataReader)cmd.ExecuteReader())
                            {
                                while (rdr.Read())
                                {
                                    if (cancellationToken.IsCancellationRequested)
                                    {
                                        DoBatchCancel();
                                        return;
                                    }
                                    EmployeeSickLeaveInfo info = new EmployeeSickLeaveInfo(rdr);

                                    // An employee row is kept only if that employee has
                                    // current-year info rows. Anyone else is left out of the
                                    // inspection and the checksum updates.
                                    if (allSickLeaveInfoDictByEmployee.ContainsKey(info.EmployeeID))
                                    {
                                        info.CurrentSickLeaveInfos = allSickLeaveInfoDictByEmployee[info.EmployeeID];
                                        employees.Add(info);
                                        ThinkingProgressIncrementValue(1);
                                    }
                                }
                            }

                            // This logs the number of employees that have info rows, which can
                            // differ from how many were matched into the employees list.
                            TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Retreived employees", string.Format("{0} employees sick leave info found.", allSickLeaveInfoDictByEmployee.Count), EventReportVisibility.LegendaryDetail, null, null);
                            if (cancellationToken.IsCancellationRequested)
                            {
                                DoBatchCancel();
                                return;
                            }
                            // Cache path, taken when no full check is due or loadFromCacheOnly is
                            // set. Ignored rows become rule names per employee, and the other rows
                            // become results merged to one per employee.
                            if (!inspectAllIncludingIgnored || loadFromCacheOnly)
                            {
                                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Preparing to pull from cache", "GetSQLForEmployeeSickLeaveResultsFromCache", EventReportVisibility.LegendaryDetail, null, null);

                                // Tracks which employees already have a result, so a second cached
                                // row for the same employee merges into the first.
                                List<string> foundEmployeeIDs = new List<string>();

                                cmd.CommandText = PackageStuffs.GetSQLForEmployeeSickLeaveResultsFromCache(FilteredEmployeesViewName);

                                using (GSSqlDataReader rdr = (GSSqlDataReader)cmd.ExecuteReader())
                                {
                                    while (rdr.Read())
                                    {
                                        if (cancellationToken.IsCancellationRequested)
                                        {
                                            DoBatchCancel();
                                            return;
                                        }
                                        bool isIgnored = rdr.GetBool("Ignored");
                                        if (isIgnored)
                                        {
                                            string employeeid = rdr.GetString("EmployeeID");
                                            string rulename = rdr.GetString("RuleName");

                                            if (!ignoredEmployeeRuleResultNames.ContainsKey(employeeid))
                                                ignoredEmployeeRuleResultNames.Add(employeeid, new List<string>());

                                            ignoredEmployeeRuleResultNames[employeeid].Add(rulename);
                                        }
                                        else
                                        {
                                            EmployeeSickLeaveRuleResult result = new EmployeeSickLeaveRuleResult(rdr);
                                            // Single is safe here because an id enters
                                            // foundEmployeeIDs only when its first result is
                                            // added, which leaves exactly one match.
                                            if (foundEmployeeIDs.Contains(result.EmpSickLeaveInfo.EmployeeID))
                                            {
                                                results.Single(r => r.EmpSickLeaveInfo.EmployeeID == result.EmpSickLeaveInfo.EmployeeID).CombineEmployeeSickLeaveRuleResults(result);
                                            }
                                            else
                                            {
                                                results.Add(result);
                                                foundEmployeeIDs.Add(result.EmpSickLeaveInfo.EmployeeID);
                                            }
                                            ThinkingProgressIncrementValue(1);
                                        }
                                    }
                                }

                                // Cached results for employees about to be re-inspected are
                                // dropped so the fresh results replace them. If the cache holds A
                                // and B and employees holds B and C, only A's cached result
                                // remains.
                                var employeeIDsToInspect = new HashSet<string>(employees.Select(e => e.EmployeeID));
                                results.RemoveAll(c => employeeIDsToInspect.Contains(c.EmpSickLeaveInfo.EmployeeID));
                            }
                            else
                            {
                                // Full check: no cache is read and no ignore list is built. The
                                // time is saved before the engine runs, so even if this run later
                                // fails, the next full check waits another 30 days.
                                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Doing a full check", "Doing full check of sick leave", EventReportVisibility.LegendaryDetail, null, null);
                                Properties.Settings.Default.LastFullCheck = DateTime.Now;
                                Properties.Settings.Default.Save();
                            }
                        }
                        if (cancellationToken.IsCancellationRequested)
                        {
                            DoBatchCancel();
                            return;
                        }
                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "About to Inspect", "Inspecting employees", EventReportVisibility.LegendaryDetail, null, null);

                        // Loaded on the first inspection that finds the field null or empty, then
                        // reused.
                        if(this.oregonEmployeeCounts == null || this.oregonEmployeeCounts.Count == 0)
                        {
                            this.oregonEmployeeCounts = PackageStuffs.GetOregonEmployeeCounts(conn);
                        }
                        // Only the filtered employees are inspected, using the tracked rule
                        // settings and the employee counts.
                        calculationResults = Syvetix.Engines.SickLeaveRulesEngine.SickLeaveEngine.InspectEmployeeSickLeaveForRecommendations(ruleSettings, employees, oregonEmployeeCounts);

                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "About to Inspect", string.Format("Employees Inspected. We have {0} ignored employee rules", ignoredEmployeeRuleResultNames.Count), EventReportVisibility.LegendaryDetail, null, null);
                        // Remove ignored results
                        if (ignoredEmployeeRuleResultNames.Count > 0)
                        {
                            foreach (EmployeeSickLeaveRuleResult calc in calculationResults)
                            {
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    DoBatchCancel();
                                    return;
                                }
                                if (ignoredEmployeeRuleResultNames.ContainsKey(calc.EmpSickLeaveInfo.EmployeeID))
                                {
                                    foreach (string rule in ignoredEmployeeRuleResultNames[calc.EmpSickLeaveInfo.EmployeeID])
                                    {
                                        if (cancellationToken.IsCancellationRequested)
                                        {
                                            DoBatchCancel();
                                            return;
                                        }
                                        // Every rule result with this name is removed, however
                                        // many there are.
                                        calc.SickLeaveRuleResults.RemoveAll(s => s.RuleName == rule);
                                    }
                                }
                            }
                        }

                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Ignored rules removed", string.Format("About to loop through {0} calculation results", calculationResults.Count), EventReportVisibility.LegendaryDetail, null, null);

                        // Each result is written to the cache on the shared connection, one at a
                        // time, after the ignored rules have been removed.
                        foreach (EmployeeSickLeaveRuleResult result in calculationResults)
                        {
                            if (cancellationToken.IsCancellationRequested)
                            {
                                DoBatchCancel();
                                return;
                            }

                            result.CacheResults(conn);
                            ThinkingProgressIncrementValue(1);
                        }

                        TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, null, EventInitiators.PayrollInspector, "Cached results", "Results cached.", EventReportVisibility.LegendaryDetail, null, null);
                    }
                    if (cancellationToken.IsCancellationRequested)
                    {
                        DoBatchCancel();
                        return;
                    }
                    //Get all sick leave results for these employees
                    AllSickLeaveResults = new List<EmployeeSickLeaveRuleResult>();
                    // We dont get results for employees that comply with the rules

                    // From cache
                    AllSickLeaveResults.AddRange(results);

                    // From inspections
                    AllSickLeaveResults.AddRange(calculationResults);

                    // Maps each employee id to the rule names listed in GS_EmployeeSickRules.
                    Dictionary<string, List<string>> employeeRuleSupressions = new Dictionary<string, List<string>>();

                    using (SqlCommand command = new SqlCommand("SELECT * FROM GS_EmployeeSickRules", conn))
                    {
                        command.CommandTimeout = 3600;

                        using (GSSqlDataReader rdr = (GSSqlDataReader)command.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    DoBatchCancel();
                                    return;
                                }
                                string empid = rdr.GetString("EmployeeID");
                                string rulename = rdr.GetString("RuleName");
                                if (!employeeRuleSupressions.ContainsKey(empid))
                                {
                                    employeeRuleSupressions.Add(empid, new List<string>());
                                }
                                employeeRuleSupressions[empid].Add(rulename);
                            }
                        }
                    }


                    // For each inspected employee, the checksum for every listed rule is updated
                    // to that employee's current checksum. Employees left out of the employees
                    // list earlier are not touched.
                    foreach (EmployeeSickLeaveInfo employee in employees)
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            DoBatchCancel();
                            return;
                        }
                        if (employeeRuleSupressions.ContainsKey(employee.EmployeeID))
                        {
                            foreach (string rule in employeeRuleSupressions[employee.EmployeeID])
                            {
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    DoBatchCancel();
                                    return;
                                }
                                Utils.UpdateGSDPIChecksum(
                                    conn,
                                    ID,
                                    employee.EmployeeID,
                                    rule,
                                    employee.Checksum,
                                    Utils.ReasonsToUpdateChecksums.ChecksumWasEnhanced);
                            }
                        }
                    }

                    // This counts results with at least one recommendation, not the
                    // recommendations themselves. Results with counts 2, 0 and 1 give an
                    // AlertCount of 2.
                    AlertCount = AllSickLeaveResults.Count(res => res.RecommendationCount > 0);

                    // The state is set from the new AlertCount before progress finishes and the
                    // change event fires, so listeners see the updated state.
                    SetMyTrackerState(GetMyAlertState());
                    ThinkingProgressCompleteValue();
                    FireStateChangedEvent();
                }
            }
            catch (Exception e)
            {
                // Any failure reaches the user through the tracker error report and is also logged
                // for support under errorID. Fields already replaced during this run keep their
                // new values.
                ReportTrackerError("Syvetix encountered an unexpected error while inspecting your sick leave balance minimums.", e);
                TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", ID, errorID.ToString(), EventInitiators.PayrollInspector, "Overall error when attempting to inspect Dynamics sick leave balance minimums.", null, EventReportVisibility.SupportOnly, null, e);
            }
        }
        #endregion

        /// <summary>
        /// A new form is built on each get from the current results, rule settings and connection
        /// string. Before any check has set the fields, both lists are null.
        /// </summary>
        public override Form ResolveAlertsDialogForm
        {
            get
            {
                return new SickLeaveResolutionForm(
                    AllSickLeaveResults,
                    ruleSettings,
                    sqlConnectionString);
            }
        }
    }
}
