/*
 * Runs an ACA full-time eligibility inspection over payroll tables, either in one company database
 * or across every company of an aggregate group, stores the results, and serves result pages,
 * dashboard counts and measurement-group setup. InitializeEmployeeInspection must run first: it
 * chooses the companies, queues employees into GS_TrackerBatching, and loads the settings,
 * educational lists and measurement groups that later calls read. GetNextInspectionBatch then
 * yields employees with their daily hours, and StoreResultsBatch writes each calculated result
 * into every company the employee belongs to. CurrentCompany is shared state that selects the
 * settings store behind every settings-backed property.
 */
using IDpiDataSource.Models;
using IDpiDataSource;
using Syvetix.AffordableCareAct;
using static Syvetix.AffordableCareAct.AcaEngine;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.AcaTrackerData;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using static IDpiDataSource.DpiEnums;
using System.Web.Script.Serialization;
using System.Reflection;
using Syvetix.PayrollInspector.Filtering;

namespace Syvetix.PayrollInspector
{
    public class AcaEligibilityTrackerData
    {
        /// <summary>
        /// Parent company IDs for which the batching insert and LoadEmployeesForBatch read every
        /// employee in UPR00100 instead of the tracker's filtered employee view. Any other
        /// ParentCompanyID uses the view.
        /// </summary>
        private static int[] CompaniesToScanAllEmployees { get; } = { 1374, 5362 };
        // Instance vars
        private BreakInServiceRule BreakInServiceRule { get; set; } = BreakInServiceRule.NormalAcaRules;
        /// <summary>
        /// Sets how far back measurement groups are loaded. InitializeEmployeeInspection passes the
        /// current year minus this value, so with 2, an inspection run in year Y asks for groups
        /// from year Y - 2 onward.
        /// </summary>
        private int YearsToLookBack { get; } = 2;        
        /// <summary>
        /// Evaluated once, when the instance is created, so it keeps that year for the life of the
        /// instance rather than following the clock.
        /// </summary>
        public int YearToIncludeTermedEmployees { get; } = DateTime.Now.Year;

        /// <summary>
        /// Employee IDs found in more than one measurement group during this inspection.
        /// EnsureEmployeesOnlyInLatestMeasurementGroup appends to it without checking for
        /// duplicates, InitializeEmployeeInspection resets it, and FinalizeInspection hands it back
        /// to the caller.
        /// </summary>
        private List<string> eesInMultipleMeasurementGroups;
        /// <summary>
        /// The aggregate group that contains the connected company, or null for a lone company.
        /// When it is set, the batch queries split employees by the group's duplicate-SSN view, the
        /// filtered views get cross-company rows, and a second, aggregate pass runs after the
        /// ordinary batches.
        /// </summary>
        private DynamicsAcaAggregateGroup AggGroup;
        /// <summary>
        /// Set during InitializeEmployeeInspection from the settings store's access check. When
        /// true, that method throws before any batching rows are written.
        /// </summary>
        private bool AggAccessViolation;
        /// <summary>
        /// First item of the tuple given to InitializeEmployeeInspection. It is compared with
        /// CompaniesToScanAllEmployees to pick the employee source table, and with one specific ID
        /// to switch on the custom hire-date column in LoadEmployeesForBatch.
        /// </summary>
        private int ParentCompanyID;
        /// <summary>
        /// Company database names that every per-company loop handles in order: all members of
        /// AggGroup, or just the connected database when there is no group.
        /// </summary>
        private List<string> CompaniesToCalculate;
        /// <summary>
        /// A new GUID for each inspection, passed to every log event of the run so its events can
        /// be grouped. InitializeEmployeeInspection also returns it.
        /// </summary>
        private string LoggingGroup;
        /// <summary>
        /// Maps company database name, then GroupID, to a group. The group objects carry per-batch
        /// state (Employees, CachedAcaEmployees and the current period), which
        /// GetNextBatchInternalNonAggregate resets after each batch.
        /// </summary>
        private Dictionary<string, Dictionary<int, DynamicsAcaMeasurementGroup>> AvailableMeasurementGroups;
        /// <summary>
        /// Handed to each GpAcaSettingsStore that InitializeEmployeeInspection builds.
        /// </summary>
        private readonly IDpiDataSource TrackerDataSource;
        /// <summary>
        /// Optional extra place where a status is written for each stored employee.
        /// StoreResultsBatch loads it from the settings store on first use. While it is null,
        /// SaveToCustomGPLocationIfApplicable returns without writing, and
        /// InitializeEmployeeInspection passes whatever value it holds at that moment to the
        /// measurement-group load.
        /// </summary>
        private DynamicsAcaMeasurementGroup.DynamicsUpdateLocation DynUpdateLocation;
        /// <summary>
        /// Maps each employee ID to the IDs of every measurement group that employee matched in the
        /// current batch. LoadEmployeesForBatch replaces it for each batch. An employee with two or
        /// more IDs is skipped by AddEmployeeToMeasurementGroup and removed by
        /// EnsureEmployeesOnlyInLatestMeasurementGroup.
        /// </summary>
        private Dictionary<string, List<int>> EmployeesToMeasurementPeriodGroups;
        /// <summary>
        /// Maps employee ID, compared without case, to the points where the employee moved in or
        /// out of the full-time new-hire group. It is reloaded per company because membership
        /// depends on that company's class and employment-type settings, and both employee
        /// constructors index it directly.
        /// </summary>
        private Dictionary<string, List<MovedToFullTimeGroupInfo>> EmployeeNewHireFullTimeInfo;
        /// <summary>
        /// Shared with AggGroup.HandleAggregateEmployeeCombining across all companies of the
        /// aggregate pass, so combining can see groups filled by earlier companies. It is reset at
        /// the start of each inspection.
        /// </summary>
        private List<DynamicsAcaMeasurementGroup> GroupsWithCombinedEmployeesThatNeedToBeCalculated;
        /// <summary>
        /// Maps company database name to the employee IDs that its educational-employee settings
        /// select. GetBatchedList reads the entry for CurrentCompany to set each employee's
        /// EducationalEmployee flag.
        /// </summary>
        private Dictionary<string, List<string>> EducationalEmployeesForCompany;
        /// <summary>
        /// Set to true only when the break-in-service rule passed to InitializeEmployeeInspection
        /// is EducationalInstitutionRules.
        /// </summary>
        [Obsolete]
        private bool IsEducationalInstitution { get; set; }
        /// <summary>
        /// Filled from the aggregate group in SetUpAggGroupAndCompaniesToCalculate and passed to
        /// aggregate employee combining.
        /// </summary>
        private List<string> EmployeesThatWorkInMultipleCompanies;

        /// <summary>
        /// These three read SettingsStore, so each reflects whichever company CurrentCompany names
        /// at the moment it is read, not the company of the inspection as a whole.
        /// </summary>
        private bool HrExists => SettingsStore.HrExists;
        private bool StartInitialMeasurementPeriodAtFirstOfNextMonth => SettingsStore.StartInitialMeasurementPeriodAtFirstOfNextMonth;
        private bool UseRehireDateForHireDate => SettingsStore.UseRehireDateForHireDate;

        /// <summary>
        /// Like the lists below, read from the current company's store. It is used both for
        /// automatic full-time membership and for building the new-hire history.
        /// </summary>
        private List<string> AutoFullTimeDeterminationClasses => this.SettingsStore.AutoFullTimeStatusDeterminationClasses;

        private List<string> AutoFullTimeDeterminationEETypes => this.SettingsStore.AutoFullTimeStatusDeterminationEETypes;

        private List<string> AutoFullTimeDeterminationDepartments => this.SettingsStore.AutoFullTimeStatusDeterminationDepartments;

        private List<string> AutoFullTimeDeterminationPositions => this.SettingsStore.AutoFullTimeStatusDeterminationPositions;
        


        /// <summary>
        /// Indexes SettingsStores by CurrentCompany, so it throws KeyNotFoundException until a
        /// store has been added under that name. InitializeEmployeeInspection and
        /// EnsureCompanySettingsInStore add one before any read.
        /// </summary>
        public GpAcaSettingsStore SettingsStore => SettingsStores[CurrentCompany];

        /// <summary>
        /// Keyed by database name. GetSettingsObject keys by the connection string's initial
        /// catalog, and the inspection code keys by the connection's current database. Both refer
        /// to the same entry only when the names match exactly, because the dictionary compares
        /// keys with case.
        /// </summary>
        private Dictionary<string, GpAcaSettingsStore> SettingsStores { get; set; }

        /// <summary>
        /// Changed by EnsureCompanySettingsInStore and by both batch loops as they move between
        /// companies. After a loop it names the last company visited, and that company's settings
        /// stay in effect for later calls.
        /// </summary>
        private string CurrentCompany { get; set; }

        /// <summary>
        /// Records the data source's company but adds no settings store. SettingsStore therefore
        /// cannot be read on a new instance until InitializeEmployeeInspection, or another caller
        /// of EnsureCompanySettingsInStore, has run.
        /// </summary>
        public AcaEligibilityTrackerData(IDpiDataSource dataSource)
        {
            TrackerDataSource = dataSource;
            CurrentCompany = dataSource.CurrentCompanyID;
            SettingsStores = new Dictionary<string, GpAcaSettingsStore>();
        }

        /// <summary>
        /// This adds every employee to GS_ActiveEmployees that has the same SSN as someone found in GS_ActiveEmployees.
        /// The purpose is to view employees from companies that are not part of the current company (so we can compare
        /// the employee found in this company with another from another company).
        /// </summary>
        /// <param name="con"></param>
        /// <param name="trackerID"></param>
        private void AddCrossCompanyActiveEmployeesToView(SqlConnection con, string trackerID)
        {
            // Opens the connection only if it is closed, and leaves it open for the caller.
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // All callers check AggGroup first. The SQL built below reads the group's system
            // database and view names from it.
            using (var cmd = new SqlCommand("", con))
            {
                // Rows are tagged with the filtered view's name in TrackerEntity. The same name is
                // the key of the LEFT JOIN that skips employees already present under it.
                cmd.Parameters.Add("@ViewName", SqlDbType.VarChar, 50).Value = LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID);
                // Adds employees that share an SSN with an active duplicate and are not yet in the
                // view. The LEFT JOIN keeps repeated calls from inserting twice.
                cmd.CommandText = $"INSERT INTO GS_ActiveEmployees " +
                                  $"        SELECT @ViewName, EMPLOYID " +
                                  $"        FROM UPR00100 u " +
                                  $"        JOIN {AggGroup.DynamicsSystemDatabase}..{AggGroup.DuplicateEEsView} v on v.SOCSCNUM = u.SOCSCNUM " +
                                  $"        LEFT JOIN GS_ActiveEmployees a on u.EMPLOYID = a.EmployeeID and a.TrackerEntity = @ViewName " +
                                  $"        WHERE a.EmployeeID is NULL and v.Active = 1";

                // 900 seconds, the fifteen-minute timeout that most commands in this class use.
                cmd.CommandTimeout = 900;
                // The row count is discarded. Employees already tagged for the view are left as
                // they are.
                cmd.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Returns the cached store for the connection string's database, building one on the first
        /// request. It does not change CurrentCompany. Because InitializeEmployeeInspection
        /// replaces the whole dictionary, stores built here before an inspection are dropped by it.
        /// </summary>
        public GpAcaSettingsStore GetSettingsObject(IDpiDataSource dataSource, string sqlConnectionString)
        {
            var connStrBuilder = new SqlConnectionStringBuilder(sqlConnectionString);
            // Stores are keyed by the connection string's initial catalog, so two strings for the
            // same database share one store.
            if (!SettingsStores.ContainsKey(connStrBuilder.InitialCatalog))
            {
                SettingsStores[connStrBuilder.InitialCatalog] = new GpAcaSettingsStore(dataSource, sqlConnectionString);
            }

            return SettingsStores[connStrBuilder.InitialCatalog];
        }

        /// <summary>
        /// Prepares an inspection and returns its logging group ID. The steps run in this order:
        /// reset state, build the current company's settings, look up the aggregate group and check
        /// access, choose the companies, then, in each company, queue employees into
        /// GS_TrackerBatching and load settings, educational employees, filter-view rows and
        /// measurement groups. GetProgressBarSize and GetNextInspectionBatch depend on every
        /// collection filled here.
        /// </summary>
        public object InitializeEmployeeInspection(string trackerID, SqlConnection con, object additionalParams)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // The caller must pass a Tuple of parent company ID and break-in-service rule. Any
            // other type makes parms null and line 129 throws.
            var parms = additionalParams as Tuple<int, BreakInServiceRule>;
            // Generated before anything is logged, so every event of this run carries it.
            LoggingGroup = Guid.NewGuid().ToString();

            // Item1 selects the employee source table and the custom hire-date column for the rest
            // of the run.
            ParentCompanyID = parms.Item1;
            IsEducationalInstitution = parms.Item2 == BreakInServiceRule.EducationalInstitutionRules;
            BreakInServiceRule = parms.Item2;

            // Recreated so a reused instance does not keep educational lists from an earlier run.
            // The Add in the company loop below depends on this dictionary starting empty, because
            // Add throws on an existing key.
            EducationalEmployeesForCompany = new Dictionary<string, List<string>>();
            // Settings are rebuilt for each inspection, so changed settings are picked up. Line
            // 143 re-adds the current company before SettingsStore is read.
            SettingsStores = new Dictionary<string, GpAcaSettingsStore>();
            // Every per-run collection is recreated here, so results and multi-group employees
            // from an earlier inspection on the same instance do not leak into this one.
            eesInMultipleMeasurementGroups = new List<string>();

            GroupsWithCombinedEmployeesThatNeedToBeCalculated = new List<DynamicsAcaMeasurementGroup>();
            EmployeesToMeasurementPeriodGroups = new Dictionary<string, List<int>>();
            EmployeesThatWorkInMultipleCompanies = new List<string>();
            CompaniesToCalculate = new List<string>();
            AvailableMeasurementGroups = new Dictionary<string, Dictionary<int, DynamicsAcaMeasurementGroup>>();
            // The connection's current database becomes the company whose settings drive the
            // aggregate-group lookup below. It replaces the company the constructor recorded.
            CurrentCompany = con.Database;
            SettingsStores[CurrentCompany] = new GpAcaSettingsStore(TrackerDataSource, con.ConnectionString);

            // Records two settings values in the start event. Reading them requires the store
            // added on the line above.
            var logText = $"{StartInitialMeasurementPeriodAtFirstOfNextMonth}, {UseRehireDateForHireDate}";
            TheirCompanyLogger.For().LogFullEvent(
                null,
                "Tracker.CheckForAlerts",
                trackerID,
                LoggingGroup,
                EventInitiators.System,
                "starting a new batch id:  " + LoggingGroup,
                logText);

            // Needed here only for the access check. SetUpAggGroupAndCompaniesToCalculate looks
            // the group up again and overwrites this value.
            AggGroup = GetAcaAggregateGroup(con);
            if (AggGroup != null)
            {
                try
                {
                    // A failed permission lookup is logged and counts as an access violation.
                    AggAccessViolation = !SettingsStore.HasSufficientDynamicsAggregateGroupAccess();
                }
                catch (Exception ex)
                {
                    AggAccessViolation = true;
                    TheirCompanyLogger.For().LogFullEvent(
                        null,
                        "Tracker.CheckForAlerts",
                        trackerID,
                        LoggingGroup,
                        EventInitiators.System,
                        "issues looking up agg groups" + LoggingGroup,
                        logText,
                        EventReportVisibility.InternalAndCustomer,
                        null, ex);
                }
            }

            // This throws before any batching rows are written, so a user without rights to every
            // company leaves no partial state.
            if (AggAccessViolation)
            {
                throw new UserFriendlyException("You must have full administrative permissions to all companies within this aggregated group to view coverage results.");
            }

            // Fills CompaniesToCalculate (cleared above) and EmployeesThatWorkInMultipleCompanies,
            // and refreshes the group's duplicate-employee view, before any per-company work
            // begins.
            SetUpAggGroupAndCompaniesToCalculate(con, trackerID);

            using (var cmd = con.CreateCommand())
            {
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                
                // The delete/insert is replayed in every company database. DISTINCT plus the
                // UPR30300 join queues one row per employee with at least one pay transaction.
                cmd.CommandText =
                    "DELETE FROM GS_TrackerBatching WHERE TrackerID = @TrackerID AND InspectionEntityID = @UserID;\n" +
                    "INSERT INTO GS_TrackerBatching(TrackerID, PrimaryInspectionKey, SecondaryInspectionKey, InspectionEntityID)\n" +
                    "SELECT DISTINCT @TrackerID, emps.EMPLOYID, emps.SOCSCNUM, @UserID\n" +
                    $"FROM {(CompaniesToScanAllEmployees.Contains(ParentCompanyID) ? "UPR00100" : LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID))} emps\n" +
                    "JOIN UPR30300 trx on emps.EMPLOYID = trx.EMPLOYID;";

                // SqlClient accepts parameter names without the @ prefix, so these bind to
                // @TrackerID and @UserID in the command text.
                cmd.Parameters.Add("TrackerID", SqlDbType.VarChar, 50).Value = trackerID;
                // Queued rows are keyed by tracker and LimitingFactorFilter.EntityID. The delete
                // clears only rows with that pair before the insert refills them.
                cmd.Parameters.Add("UserID", SqlDbType.VarChar, 50).Value = LimitingFactorFilter.EntityID;

                cmd.CommandTimeout = 900; //15 minutes

                // Order matters. Settings are stored before the educational lookup, and the filter
                // view is rebuilt before cross-company rows are added to it.
                for (int i = 0; i < CompaniesToCalculate.Count; i++)
                {
                    // The single command runs in each company in turn, because ChangeDatabase
                    // switches the connection it is bound to. After the loop, both the connection
                    // and CurrentCompany are left on the last company.
                    con.ChangeDatabase(CompaniesToCalculate[i]);
                    cmd.ExecuteNonQuery();
                    // Sets CurrentCompany to this company, so any settings-backed property read
                    // later in this pass refers to it.
                    EnsureCompanySettingsInStore(con, CompaniesToCalculate[i]);
                    // Add throws if a company appears twice in CompaniesToCalculate.
                    EducationalEmployeesForCompany.Add(CompaniesToCalculate[i], GetEducationalEmployeesForCompany(con));

                    if (AggGroup != null)
                    {
                        // Rebuilds this company's filtered employee view before cross-company
                        // employees are added to it.
                        LimitingFactorFilter.ApplyTrackerFilters(trackerID, DateTime.Now.Year, con);
                        AddCrossCompanyActiveEmployeesToView(con, trackerID);
                    }

                    // Groups are keyed by GroupID. ToDictionary throws ArgumentException if the
                    // load returns two groups with the same ID.
                    AvailableMeasurementGroups[CompaniesToCalculate[i]] =
                        DynamicsAcaMeasurementGroup.GetDynamicsAcaMeasurementGroups(true, true, DateTime.Now.Year - YearsToLookBack, DynUpdateLocation, con, false, AggGroup)
                            .ToDictionary(d => d.GroupID);

                    // Failures are caught inside LogMeasurementgroups, so logging can never stop
                    // the inspection.
                    LogMeasurementgroups(trackerID, LoggingGroup,AvailableMeasurementGroups[CompaniesToCalculate[i]]);
                    
                    // Runs once per company while the connection points at that company.
                    PackageStuffs.CaptureEEFullTimeGroupInfo(con);
                }
            }

            // The returned value is the same GUID stamped on this run's log events.
            return LoggingGroup;
        }

        /// <summary>
        /// Makes sure a settings store exists for the database, then makes that store current. New
        /// stores are derived from the store that is current at the time of the call, so some store
        /// must already be current.
        /// </summary>
        private void EnsureCompanySettingsInStore(SqlConnection connection, string database)
        {
            if (!SettingsStores.ContainsKey(database))
            {
                // A cloned connection string with only the catalog swapped gives each company its
                // own settings store.
                var builder = new SqlConnectionStringBuilder(connection.ConnectionString) { InitialCatalog = database };

                // ChangeCompany is called on the store that was current before the switch, so that
                // store must exist. The first call of a run is served by the store that
                // InitializeEmployeeInspection adds.
                SettingsStores.Add(database, SettingsStore.ChangeCompany(builder.ConnectionString));
            }

            // Switching CurrentCompany changes every SettingsStore-backed property, such as
            // HrExists and the auto full-time lists.
            CurrentCompany = database;
        }

        /// <summary>
        /// Finds the aggregate group for the connected database and sets CompaniesToCalculate.
        /// trackerID is used only for logging; GetResultsPage passes none, so nothing is logged on
        /// that path.
        /// </summary>
        private void SetUpAggGroupAndCompaniesToCalculate(SqlConnection con, string trackerID = null)
        {
            // GetResultsPage can run on an instance that never ran an inspection, so the list may
            // still be null here.
            if (CompaniesToCalculate == null)
            {
                CompaniesToCalculate = new List<string>();
            }

            // Reads the settings of CurrentCompany, which may differ from the connected database
            // when this runs after company switches.
            AggGroup = GetAcaAggregateGroup(con);


            if (AggGroup != null)
            {
                // When a group exists it fully replaces any earlier list. Lone companies fall
                // through to line 285.
                CompaniesToCalculate = AggGroup.CompaniesInGroup.Select(c => c.ID).ToList();
                // Queried on the connected database, before CompaniesToCalculate is walked.
                EmployeesThatWorkInMultipleCompanies = AggGroup.GetAggGroupEmployeesThatWorkCrossCompanies(con);
                // Refreshes the duplicate-SSN view, which the batch queries and
                // AddCrossCompanyActiveEmployeesToView read, when the group decides it is needed.
                AggGroup.UpdateAggCrossCompanyDuplicateEmployeesViewIfNessesary(con);

                if (trackerID != null)
                {
                    // With companies A, B and C, the Aggregate below produces "AB,  C,  ".
                    // Aggregate starts from the first item and appends the separator only after
                    // each later item.
                    string companiesList = "Companies to calc:  ";
                    // Aggregate with no seed throws on an empty list. It is reached only when the
                    // group has companies.
                    companiesList += CompaniesToCalculate.Aggregate((i, j) => i + j.ToString() + ",  ");
                    TheirCompanyLogger.For().LogFullEvent(
                        null,
                        "Tracker.CheckForAlerts",
                        trackerID,
                        LoggingGroup,
                        EventInitiators.System,
                        "loaded companies for aggregated groups",
                        companiesList);
                }
            }
            else if (trackerID != null)
            {
                TheirCompanyLogger.For().LogFullEvent(
                    null,
                    "Tracker.CheckForAlerts",
                    trackerID,
                    LoggingGroup,
                    EventInitiators.System,
                    "The company is not part of an agg group or there was an error loading",
                    "");
            }

            // A company outside any aggregate group is calculated on its own.
            if (CompaniesToCalculate.Count == 0)
            {
                // Without a group, an existing non-empty list is kept as it is. The connected
                // database is added only when the list is empty, as it is after
                // InitializeEmployeeInspection clears it.
                CompaniesToCalculate.Add(con.Database);
            }
        }


        /// <summary>
        /// Gathers a history for an employee (by employee ID).
        /// </summary>
        /// <param name="sqlConnection"></param>
        /// <param name="trackerID"></param>
        /// <param name="filter">The ID of the employee.</param>
        /// <returns></returns>
        internal List<AcaFullTimeStatusResult> GetEmployeeAdditionalPeriods(SqlConnection sqlConnection, string trackerID, object filter)
        {
            // Open is called unconditionally, so an already open connection throws.
            sqlConnection.Open();
            // When no active row exists, @ActiveStabilityStart stays NULL. A comparison with NULL
            // is never true, so the list comes back empty.
            List<AcaFullTimeStatusResult> results = new List<AcaFullTimeStatusResult>();

            using (var cmd = sqlConnection.CreateCommand())
            {
                // Gets all the related statuses for an employee based on employee ID.
                cmd.CommandText =
                    "DECLARE @ActiveStabilityStart DATETIME;\n\n" +
                    "                                        SELECT @ActiveStabilityStart = StabilityPeriodStart\n" +
                    "                                        FROM GS_AcaEligibilityStatuses\n" +
                    "                                        WHERE ActiveResult = 1 AND EmployeeID = @EmployeeID;\n\n" +
                    "                                        SELECT *\n" +
                    "                                        FROM (SELECT ROW_NUMBER() OVER ( PARTITION BY StabilityPeriodStart ORDER BY InsertedDate DESC) RowNumber, *\n" +
                    "                                        FROM GS_AcaEligibilityStatuses\n" +
                    "                                        WHERE EmployeeID = @EmployeeID \n" +

                    // These are to ensure that we are comparing this result against the result that takes place BEFORE the one that is currently active.
                    // If there are multiple statuses that have a stability period that took place before the ACTIVE stability period's start, then
                    // only the one that was inserted the last time the job was ran should be included.
                    "\t                                        AND StabilityPeriodStart < @ActiveStabilityStart) statuses\n" +
                    "                                        WHERE statuses.RowNumber = 1;";
                // filter is sent unchanged as the parameter value, so it must be the employee ID
                // string.
                cmd.Parameters.Add("EmployeeID", SqlDbType.VarChar, 20).Value = filter;
                cmd.CommandTimeout = 900;

                using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Enum.Parse throws if EmployeeType or either status column holds text
                        // that is not a member name, which ends the whole read.
                        var employee = new AcaFullTimeStatusResult
                        {
                            FirstName = dr.GetString("FirstName"),
                            LastName = dr.GetString("LastName"),
                            AverageHours = dr.GetDecimal("AverageHours"),
                            CalculatedHireDate = dr.GetDate("CalculatedHireDate"),
                            Description = dr.GetString("Description"),

                            EmployeeID = dr.GetString("EmployeeID"),
                            SSN = dr.GetString("SOCSCNUM"),
                            EmployeeName = dr.GetString("EmployeeName"),
                            EmployeeCompanyGroupInfos = new List<EmployeeCompanyGroupInfo>(),
                            
                            EmployeeType = (AcaEmployeeType)Enum.Parse(typeof(AcaEmployeeType), dr.GetString("EmployeeType")),
                            
                            MeasurementPeriod = new AcaPeriodRange(dr.GetDate("MeasurementPeriodStart"), dr.GetDate("MeasurementPeriodEnd")),
                            AdministrativePeriod = new AcaPeriodRange(dr.GetDate("AdministrativePeriodStart"), dr.GetDate("AdministrativePeriodEnd")),
                            NextVerificationDate = dr.GetDate("NextVerificationDate"),
                            StabilityPeriod = new AcaPeriodRange(dr.GetDate("StabilityPeriodStart"), dr.GetDate("StabilityPeriodEnd")),
                            
                            StatusForLastMeasurementPeriod = (AcaEmployeeStatus)Enum.Parse(typeof(AcaEmployeeStatus), dr.GetString("StatusForLastMeasurementPeriod")),
                            StatusForThisMeasurementPeriod = (AcaEmployeeStatus)Enum.Parse(typeof(AcaEmployeeStatus), dr.GetString("StatusForThisMeasurementPeriod")),

                            // Set these to false, since we don't actually want to update eligibility status in this context.
                            UserWantsToIgnoreEligibilityStatus = false,
                            UserWantsToUpdateEligibilityStatus = false,

                            HoursWorkedPerWeekCsv = dr.GetString("HoursWorkedPerWeek"),
                            IsAutomaticallyFullTime = dr.GetBool("IsAutomaticallyFullTime"),
                            IsInInitialMeasurementPeriod = dr.GetBool("IsInInitialMeasurementPeriod"),

                            UpdatedByUser = dr.GetString("UpdatedByUser"),
                            UpdatedDate = dr.GetDate("UpdatedDate")
                        };

                        results.Add(employee);
                    }
                }
            }
            // Closes the connection this method opened, so the caller gets it back closed.
            sqlConnection.Close();
            return results;
        }

        /// <summary>
        /// Used by GetResultsPage for each company. It makes the company current, reloads its
        /// new-hire history and educational list, and logs its auto full-time settings when
        /// trackerID is given.
        /// </summary>
        private void LoadApplicationSettingsForThisCompany(SqlConnection con, string trackerID = null)
        {
            // The connection's database becomes CurrentCompany, so the property reads below use
            // this company's settings.
            EnsureCompanySettingsInStore(con, con.Database);

            if (EducationalEmployeesForCompany == null)
            {
                EducationalEmployeesForCompany = new Dictionary<string, List<string>>();
            }

            // This command runs the new-hire history query on the connection.
            using (var cmd = new SqlCommand("", con))
            {
                // The new-hire history is rebuilt here because it depends on this company's auto
                // full-time settings.
                EmployeeNewHireFullTimeInfo = GetFullTimeGroupMemberHistory(cmd, AutoFullTimeDeterminationClasses, AutoFullTimeDeterminationEETypes);

                
                try
                {
                    // Replacing the entry keeps the list current when results for a company are
                    // read more than once.
                    if (!EducationalEmployeesForCompany.ContainsKey(con.Database))
                    {
                        EducationalEmployeesForCompany.Add(con.Database, GetEducationalEmployeesForCompany(con));
                    }
                    else
                    {
                        EducationalEmployeesForCompany[con.Database] = GetEducationalEmployeesForCompany(con);
                    }
                }
                catch (Exception ex)
                {
                    if (trackerID != null)
                    {
                        TheirCompanyLogger.For().LogFullEvent(
                            null,
                            "Tracker.CheckForAlerts",
                            trackerID,
                            LoggingGroup,
                            EventInitiators.System,
                            "Error attempting to obtain or parse list of educational employees.",
                            null,
                            EventReportVisibility.None,
                            null, ex);
                    }

                    // throw; rethrows with the original stack, so a bad educational setting stops
                    // the results load after it has been logged.
                    throw;
                }


                if (trackerID != null)
                {
                    // The ?. makes a null list skip logging, and the Count test keeps Aggregate
                    // away from an empty list, where it would throw.
                    if (AutoFullTimeDeterminationClasses?.Count > 0)
                    {
                        string companiesList = "newHireFullTimeClasses:   ";
                        // For classes A, B and C this produces "AB,  C,  ", the same shape as the
                        // company list logged in SetUpAggGroupAndCompaniesToCalculate.
                        companiesList += AutoFullTimeDeterminationClasses.Aggregate((i, j) => i + j.ToString() + ",  ");
                        TheirCompanyLogger.For().LogFullEvent(
                            null,
                            "Tracker.CheckForAlerts",
                            trackerID,
                            LoggingGroup,
                            EventInitiators.System,
                            "loaded application settings",
                            "newHireFullTimeClasses" + companiesList);
                    }

                    // Uses the same null and empty guard as the class list above, this time for
                    // employment types.
                    if (AutoFullTimeDeterminationEETypes?.Count > 0)
                    {
                        string companiesList = "newHireFullTimeEmploymentTypes:   ";
                        companiesList += AutoFullTimeDeterminationEETypes.Aggregate((i, j) => i + j.ToString() + ",  ");
                        TheirCompanyLogger.For().LogFullEvent(
                            null,
                            "Tracker.CheckForAlerts",
                            trackerID,
                            LoggingGroup,
                            EventInitiators.System,
                            "loaded application settings",
                            "newHireFullTimeEmploymentTypes" + companiesList);
                    }
                }
            }
        }

        /// <summary>
        /// Applies user edits from the results page. It accepts one AcaFullTimeStatusResult or a
        /// sequence of them; any other object does nothing. Cancellation is checked before each
        /// employee, so a cancelled run leaves earlier employees updated and later ones untouched.
        /// </summary>
        public void ApplyUpdates(SqlConnection sqlConnection, object objectToUpdate, CancellationToken cancellationToken, string trackerID = null)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            // Both casts are tried, and a single result is handled first.
            var employee = objectToUpdate as AcaFullTimeStatusResult;
            var employees = objectToUpdate as IEnumerable<AcaFullTimeStatusResult>;

            if (employee != null)
            {
                PerformEligibilityStatusUpdate(employee, sqlConnection, cancellationToken);
            }
            else if (employees != null)
            {
                foreach (var emp in employees)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    PerformEligibilityStatusUpdate(emp, sqlConnection, cancellationToken);
                }
            }
        }

        /// <summary>
        /// Writes a user's status change or acknowledgement into each company where the employee
        /// has a group-info row. An employee with no EmployeeCompanyGroupInfos changes nothing, and
        /// the connection is returned to its starting database afterwards. The cancellation token
        /// is only passed on to SaveToCustomGPLocationIfApplicable.
        /// </summary>
        public void PerformEligibilityStatusUpdate(AcaFullTimeStatusResult employee, SqlConnection con, CancellationToken cancellationToken)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // Saved so the final ChangeDatabase can undo the switches made in the loop.
            var currentDatabase = con.Database;

            // Sets the eligibility status for each employee in the view (even if there are duplicates, we need to be sure all of them are updated).
            foreach (var emp in employee.EmployeeCompanyGroupInfos)
            {
                // Each info row names its company database, and the commands below run there.
                con.ChangeDatabase(emp.CompanyID);

                using (var cmd = new SqlCommand("", con))
                {
                    // A new command is made per company, so parameters never carry over from the
                    // previous company.
                    cmd.Parameters.AddWithValue("@empid", emp.EmployeeID);
                    // The process's Windows user name is recorded as the editor.
                    cmd.Parameters.Add("UserName", SqlDbType.VarChar, 75).Value = Environment.UserName;

                    // Stamped once per company row, so the last company's time remains on the
                    // result object.
                    if (employee.NeedToPerformUpdate)
                    {
                        // Only the result object is stamped here. The rows themselves get
                        // GETDATE() and @UserName from the SQL.
                        employee.UpdatedByUser = Environment.UserName;
                        employee.UpdatedDate = DateTime.Now;
                    }

                    // A manual status update clears Acknowledged in the parameters, but the UPDATE
                    // text does not set it.
                    if (employee.UserWantsToUpdateEligibilityStatus)
                    {
                        // The new status is stored as the enum member's name, the same form the
                        // readers parse back with Enum.TryParse or Enum.Parse.
                        cmd.Parameters.Add("NewStatus", SqlDbType.VarChar).Value = employee.StatusForThisMeasurementPeriod.ToString();
                        cmd.Parameters.Add("IsAutoFullTime", SqlDbType.Bit).Value = employee.IsAutomaticallyFullTime;
                        cmd.Parameters.Add("StabilityPeriodStart", SqlDbType.DateTime).Value = employee.StabilityPeriod.StartDate;
                        cmd.Parameters.Add("StabilityPeriodEnd", SqlDbType.DateTime).Value = employee.StabilityPeriod.EndDate;
                        cmd.Parameters.Add("Acknowledged", SqlDbType.Bit).Value = false;

                        // A row is matched by employee plus exact stability period start and end,
                        // so only that one period's row changes.
                        cmd.CommandText = @"UPDATE GS_AcaEligibilityStatuses
                                            SET UpdatedDate = GETDATE(),
                                                UpdatedByUser = @UserName,
                                                StatusForThisMeasurementPeriod = @NewStatus,
                                                IsAutomaticallyFullTime = @IsAutoFullTime
                                            WHERE EmployeeID = @empid and
                                                StabilityPeriodStart = @StabilityPeriodStart and StabilityPeriodEnd = @StabilityPeriodEnd";
                        cmd.CommandTimeout = 900;
                        cmd.ExecuteNonQuery();

                        // Only the active result is copied to the extra update location. Edits to
                        // older stability periods stay in GS_AcaEligibilityStatuses only.
                        if (employee.IsActiveResult)
                        {
                            SaveToCustomGPLocationIfApplicable(con, cancellationToken, null, employee);
                        }

                        // Logged under a fixed tracker name and this instance's LoggingGroup,
                        // which is null until an inspection has run on the instance.
                        TheirCompanyLogger.For().LogFullEvent(
                            employee.EmployeeID,
                            "Tracker.Resolution",
                            "EligibilityStatusTracker",
                            LoggingGroup,
                            EventInitiators.User,
                            "Manually updated this employee to new status: " + employee.StatusForThisMeasurementPeriod.ToString(),
                            "",
                            EventReportVisibility.None);
                    }

                    // Acknowledgement has its own update, so it can be set alone or together with
                    // a status change.
                    if (employee.UserWantsToAcknowledgeEligibilityStatus)
                    {
                        // When both flags are set, the status update above has already added
                        // these names on the same command, so they are removed before being added
                        // again.
                        foreach (var name in new[] { "StabilityPeriodStart", "StabilityPeriodEnd", "Acknowledged" })
                        {
                            if (cmd.Parameters.Contains(name))
                            {
                                cmd.Parameters.RemoveAt(name);
                            }
                        }
                        cmd.Parameters.Add("StabilityPeriodStart", SqlDbType.DateTime).Value = employee.StabilityPeriod.StartDate;
                        cmd.Parameters.Add("StabilityPeriodEnd", SqlDbType.DateTime).Value = employee.StabilityPeriod.EndDate;
                        // The caller's Acknowledged value is written, so this path can also clear
                        // the flag.
                        cmd.Parameters.Add("Acknowledged", SqlDbType.Bit).Value = employee.Acknowledged;

                        cmd.CommandText = @"UPDATE GS_AcaEligibilityStatuses
                                            SET UpdatedDate = GETDATE(),
                                                UpdatedByUser = @UserName,
														Acknowledged = @Acknowledged
                                            WHERE EmployeeID = @empid and
                                                        StabilityPeriodStart = @StabilityPeriodStart and StabilityPeriodEnd = @StabilityPeriodEnd";
                        // If the status branch did not run, this command keeps the default timeout
                        // rather than 900 seconds.
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            // Restores the caller's database, because each company switch changed it.
            con.ChangeDatabase(currentDatabase);
        }

        /// <summary>
        /// Counts the employees in each company's filtered view, across CompaniesToCalculate, to
        /// size a progress bar. It relies on CompaniesToCalculate from InitializeEmployeeInspection
        /// and restores the connection's database before returning.
        /// </summary>
        public int GetProgressBarSize(SqlConnection con, string trackerID)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // The view is rebuilt for the current database only, while the count runs against
            // every company's view by the same name.
            LimitingFactorFilter.ApplyTrackerFilters(trackerID, DateTime.Now.Year, con);

            if (AggGroup != null)
            {
                // Cross-company rows are added to the current database's view only, before the
                // per-company counts below.
                AddCrossCompanyActiveEmployeesToView(con, trackerID);
            }
            
            var count = 0;
            // Saved so the loop's database switches can be undone.
            var initialDB = con.Database;
            
            for (var i = 0; i < CompaniesToCalculate.Count; i++)
            {
                var companyToCalculate = CompaniesToCalculate[i];
                con.ChangeDatabase(companyToCalculate);

                using (var cmd = new SqlCommand("", con))
                {
                    cmd.CommandTimeout = 300; //5 minutes

                    // Without activeOnly, GetEmployeeFromGPCountSql counts every row of the view.
                    // For example, views of 120 and 45 rows in two companies give 165.
                    cmd.CommandText = GetEmployeeFromGPCountSql(LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID));
                    // ExecuteScalar returns COUNT(*) as a boxed int, so the cast matches.
                    count += (int)cmd.ExecuteScalar();
                }
            }

            con.ChangeDatabase(initialDB);
            return count;
        }

        #region Aggregate Table Crud

        /// <summary>
        /// Updates an existing aggregate measurement group in the system database, then saves the
        /// matching local group in each member company. The connection is left on the group's last
        /// company.
        /// </summary>
        internal static void UpdateAcaAggregateMeasurementGroup(DynamicsAcaAggregateGroup aggregateGroup, DynamicsAcaMeasurementGroup measurementGroup, SqlConnection con)
        {
            if(con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // GreatPlains.GetSystemDB resolves the system database for the connected company; the
            // aggregate tables live there.
            var systemDB = GreatPlains.GetSystemDB(con.Database, con);
            con.ChangeDatabase(systemDB);
            using (var cmd = new SqlCommand("", con))
            {
                // Filled with the aggregate group, so the Any flags and @AggGroupID that the
                // update uses are present.
                FillMeasurementGroupCommandParameters(aggregateGroup, measurementGroup, cmd);

                cmd.CommandText = @"
                    update GS_AcaAggMeasurementGroups SET 
                    Name = @Name,
                    CalculationPeriodUnits = @CalculationPeriodUnits,
                    PeriodLength = @PeriodLength,
                    StartDate = @StartDate,
                    WeekdayStart = @WeekdayStart,
                    AdministrativePeriodLength = @AdministrativePeriodLength,
                    StabilityStartOnMonthAfterAdminLength = @StabilityStartOnMonthAfterAdminLength,
                    StabilityLengthFullTime = @StabilityLengthFullTime,
                    StabilityLengthNonFullTime = @StabilityLengthNonFullTime,
                    IsAnySalaryStatus = @IsAnySalaryStatus,
                    IsAnyUnionCode = @IsAnyUnionCode,
                    IsAnyWorkState = @IsAnyWorkState
                    where AggGroupID = @AggGroupID
                    and AggMeasurementGroupID = @AggMeasurementGroupID";
                cmd.CommandTimeout = 15 * 60; //15 minutes
                cmd.ExecuteNonQuery();
            }
            // Runs after the aggregate row is updated, so each company's local group takes the
            // current definition.
            SaveAggregateCompanyMeasurementGroups(aggregateGroup, measurementGroup, con);
        }

        /// <summary>
        /// Saves an aggregate measurement group, inserting it when AggMeasurementGroupID is not
        /// positive, then saves the local copy in every company of the group.
        /// </summary>
        internal static void SaveAcaAggregateMeasurementGroup(DynamicsAcaAggregateGroup aggregateGroup, DynamicsAcaMeasurementGroup measurementGroup, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            var systemDB = GreatPlains.GetSystemDB(con.Database, con);
            con.ChangeDatabase(systemDB);
            using (var cmd = new SqlCommand("", con))
            {
                FillMeasurementGroupCommandParameters(aggregateGroup, measurementGroup, cmd);

                // A positive ID updates the existing group. Otherwise a new aggregate row is
                // inserted and its generated ID is written back before per-company rows are saved.
                if (measurementGroup.AggMeasurementGroupID > 0)
                {
                    cmd.CommandText = @"
                    update GS_AcaAggMeasurementGroups SET 
                    Name = @Name,
                    CalculationPeriodUnits = @CalculationPeriodUnits,
                    PeriodLength = @PeriodLength,
                    StartDate = @StartDate,
                    WeekdayStart = @WeekdayStart,
                    AdministrativePeriodLength = @AdministrativePeriodLength,
                    StabilityStartOnMonthAfterAdminLength = @StabilityStartOnMonthAfterAdminLength,
                    StabilityLengthFullTime = @StabilityLengthFullTime,
                    StabilityLengthNonFullTime = @StabilityLengthNonFullTime,
                    IsAnySalaryStatus = @IsAnySalaryStatus,
                    IsAnyUnionCode = @IsAnyUnionCode,
                    IsAnyWorkState = @IsAnyWorkState
                    where AggGroupID = @AggGroupID
                    and AggMeasurementGroupID = @AggMeasurementGroupID";
                    cmd.CommandTimeout = 15 * 60; //15 minutes
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Insert a new symbolic group, and give it the parent's ID.
                    cmd.CommandText = @"
                INSERT into GS_AcaAggMeasurementGroups (
                Name,
                CalculationPeriodUnits,
                PeriodLength,
                StartDate,
                WeekdayStart,
                AdministrativePeriodLength,
                StabilityStartOnMonthAfterAdminLength,
                StabilityLengthFullTime,
                StabilityLengthNonFullTime,
                IsAnySalaryStatus,
                IsAnyUnionCode ,
                IsAnyWorkState, 
                AggGroupID
                )
                Output	INSERTED.AggMeasurementGroupID
                values(@Name, @CalculationPeriodUnits, @PeriodLength, @StartDate, @WeekdayStart, @AdministrativePeriodLength,
                @StabilityStartOnMonthAfterAdminLength, @StabilityLengthFullTime, @StabilityLengthNonFullTime,
                @IsAnySalaryStatus, @IsAnyUnionCode, @IsAnyWorkState, @AggGroupID)";
                    cmd.CommandTimeout = 15 * 60; //15 minutes
                    // OUTPUT INSERTED returns the new identity as the scalar result, and the cast
                    // takes it as an int.
                    measurementGroup.AggMeasurementGroupID = ((int)cmd.ExecuteScalar());
                }
            }
            // The per-company saves use the ID set above, so a brand-new group is linked to the
            // aggregate row in each company.
            SaveAggregateCompanyMeasurementGroups(aggregateGroup, measurementGroup, con);
        }

        /// <summary>
        /// For each company, finds the local group linked to the aggregate ID and inserts or
        /// updates it there. The same measurementGroup object is reused, so after the loop its
        /// GroupID holds the last company's local ID.
        /// </summary>
        internal static void SaveAggregateCompanyMeasurementGroups(DynamicsAcaAggregateGroup aggregateGroup, DynamicsAcaMeasurementGroup measurementGroup, SqlConnection con)
        {
            aggregateGroup.CompaniesInGroup.ForEach(c =>
            {
                // Switches the shared connection to the company; it stays on the last one after
                // the loop.
                con.ChangeDatabase(c.ID);

                using (var cmd = con.CreateCommand())
                {
                    FillMeasurementGroupCommandParameters(aggregateGroup, measurementGroup, cmd);

                    // Each company's local group is looked up by aggregate ID. ExecuteScalarInt's
                    // result becomes GroupID, so when no row exists SaveAcaMeasurementGroup's zero
                    // check decides whether to insert.
                    cmd.CommandText = @"SELECT GroupID FROM GS_AcaMeasurementGroups where AggMeasurementGroupID = @AggMeasurementGroupID";
                    // Reassigned for every company, so an ID found in one company is not carried
                    // into the next.
                    measurementGroup.GroupID = SqlUtils2.ExecuteScalarInt(cmd);
                }

                // SaveAcaMeasurementGroup inserts when GroupID is 0 and updates otherwise, then
                // rewrites that company's code values.
                SaveAcaMeasurementGroup(measurementGroup, con);
            });
        }


        /// <summary>
        /// Adds every parameter that the aggregate and per-company insert and update statements
        /// use. Because it clears first, a command reused between companies carries no stale
        /// values.
        /// </summary>
        private static void FillMeasurementGroupCommandParameters(DynamicsAcaAggregateGroup aggregateGroup, DynamicsAcaMeasurementGroup measurementGroup, SqlCommand cmd)
        {

            // Clearing first lets one command be filled repeatedly across companies.
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@Name", SqlDbType.VarChar, 75).Value = measurementGroup.GroupName;
            cmd.Parameters.Add("@CalculationPeriodUnits", SqlDbType.VarChar, 25).Value = measurementGroup.CalculationPeriodInterval;
            // Each period object's PeriodUnits gives the stored length, and the measurement
            // period's StartDate anchors the group.
            cmd.Parameters.Add("@PeriodLength", SqlDbType.Int).Value = measurementGroup.MeasurementPeriod.PeriodUnits;
            cmd.Parameters.Add("@StartDate", SqlDbType.DateTime).Value = measurementGroup.MeasurementPeriod.StartDate;
            cmd.Parameters.Add("@WeekdayStart", SqlDbType.VarChar, 10).Value = measurementGroup.FirstDayOfWeek;

            cmd.Parameters.Add("@AdministrativePeriodLength", SqlDbType.Int).Value = measurementGroup.AdministrativePeriod.PeriodUnits;
            // True only when the administrative period is the end-of-month-after-X-days kind. Any
            // other period type is stored as false.
            cmd.Parameters.Add("@StabilityStartOnMonthAfterAdminLength", SqlDbType.Bit).Value = (measurementGroup.AdministrativePeriod is AcaPeriodEndOfMonthAfterXDays);
            cmd.Parameters.Add("@StabilityLengthFullTime", SqlDbType.Int).Value = measurementGroup.StabilityPeriodForFullTimeStatus.PeriodUnits;
            cmd.Parameters.Add("@StabilityLengthNonFullTime", SqlDbType.Int).Value = measurementGroup.StabilityPeriodForNonFullTimeStatus.PeriodUnits;

            // Sent even as 0 for a group that is not linked to an aggregate group.
            cmd.Parameters.Add("@AggMeasurementGroupID", SqlDbType.Int).Value = measurementGroup.AggMeasurementGroupID;
            // @GroupID is added only for saved groups. The insert SQL does not use it, but the
            // update requires it.
            if (measurementGroup.GroupID > 0)
            {
                cmd.Parameters.Add("@GroupID", SqlDbType.Int).Value = measurementGroup.GroupID;
            }

            // The Any flags are sent only in aggregate context. Per-company SQL does not reference
            // them.
            if (aggregateGroup != null)
            {
                // Each flag is true when the setup codes include the literal value "Any" for that
                // code type. For example, an EmpClass code "Any" sets @IsAnySalaryStatus.
                cmd.Parameters.Add("@IsAnySalaryStatus", SqlDbType.Bit).Value = measurementGroup.MeasurementGroupSetupCodes.Any(c => c.Code == "Any" && c.CodeType == DynamicsAcaMeasurementGroup.DynamicsCodeType.EmpClass);
                cmd.Parameters.Add("@IsAnyUnionCode", SqlDbType.Bit).Value = measurementGroup.MeasurementGroupSetupCodes.Any(c => c.Code == "Any" && c.CodeType == DynamicsAcaMeasurementGroup.DynamicsCodeType.UnionCode);
                cmd.Parameters.Add("@IsAnyWorkState", SqlDbType.Bit).Value = measurementGroup.MeasurementGroupSetupCodes.Any(c => c.Code == "Any" && c.CodeType == DynamicsAcaMeasurementGroup.DynamicsCodeType.WorkState);
                cmd.Parameters.Add("@AggGroupID", SqlDbType.Int).Value = aggregateGroup.AggGroupID;
            }
        }

        #endregion

        #region Individual Measurement Group Theirs Company Database Crud
        /// <summary>
        /// Inserts or updates one measurement group in the connected company database, then
        /// rewrites its code values there.
        /// </summary>
        internal static void SaveAcaMeasurementGroup(DynamicsAcaMeasurementGroup measurementGroup, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            using (var cmd = new SqlCommand("", con))
            {
                // Passing null leaves out the aggregate-only parameters, which this method's SQL
                // does not use.
                FillMeasurementGroupCommandParameters(null, measurementGroup, cmd);
                // GroupID 0 means not yet saved. The generated ID is read back so
                // SaveGroupDefinition can key the values.
                if (measurementGroup.GroupID == 0)
                {
                    cmd.CommandText = @"
INSERT into GS_AcaMeasurementGroups (
Name,
CalculationPeriodUnits,
PeriodLength,
StartDate,
WeekdayStart,
AdministrativePeriodLength,
StabilityStartOnMonthAfterAdminLength,
StabilityLengthFullTime,
StabilityLengthNonFullTime,
AggMeasurementGroupID
)
Output	INSERTED.GroupID
values(@Name, @CalculationPeriodUnits, @PeriodLength, @StartDate, @WeekdayStart, @AdministrativePeriodLength,
        @StabilityStartOnMonthAfterAdminLength, @StabilityLengthFullTime, @StabilityLengthNonFullTime, @AggMeasurementGroupID)";
                    measurementGroup.GroupID = ((int)cmd.ExecuteScalar());
                }
                else
                {
                    cmd.CommandText = @"
update GS_AcaMeasurementGroups SET 
Name = @Name,
CalculationPeriodUnits = @CalculationPeriodUnits,
PeriodLength = @PeriodLength,
StartDate = @StartDate,
WeekdayStart = @WeekdayStart,
AdministrativePeriodLength = @AdministrativePeriodLength,
StabilityStartOnMonthAfterAdminLength = @StabilityStartOnMonthAfterAdminLength,
StabilityLengthFullTime = @StabilityLengthFullTime,
StabilityLengthNonFullTime = @StabilityLengthNonFullTime
where GroupID = @GroupID;";
                    cmd.ExecuteNonQuery();
                }
                // Runs after both insert and update, always replacing the stored values with the
                // current codes.
                SaveGroupDefinition(measurementGroup, cmd);
            }
        }

        /// <summary>
        /// Deletes an aggregate measurement group from the system database, then deletes its linked
        /// local group and values in each member company. The connection is left on the last
        /// company.
        /// </summary>
        internal static void RemoveAcaAggregateMeasurementGroup(DynamicsAcaAggregateGroup aggregateGroup, DynamicsAcaMeasurementGroup measurementGroup, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            var systemDB = GreatPlains.GetSystemDB(con.Database, con);
            con.ChangeDatabase(systemDB);

            using (var cmd = new SqlCommand("Delete from GS_AcaAggMeasurementGroups where AggMeasurementGroupID = @AggMeasurementGroupID", con))
            {
                cmd.Parameters.Add("@AggMeasurementGroupID", SqlDbType.Int).Value = measurementGroup.AggMeasurementGroupID;
                // The aggregate row is deleted first, before any company is visited.
                cmd.ExecuteNonQuery();

                foreach(var company in aggregateGroup.CompaniesInGroup)
                {
                    con.ChangeDatabase(company.ID);
                    // Cleared before each company so the same command can be pointed at the next
                    // lookup.
                    cmd.Parameters.Clear();

                    cmd.Parameters.Add("@AggMeasurementGroupID", SqlDbType.Int).Value = measurementGroup.AggMeasurementGroupID;
                    cmd.CommandText = @"SELECT GroupID from GS_AcaMeasurementGroups where AggMeasurementGroupID = @AggMeasurementGroupID";
                    // The cast throws if a company has no local group for this aggregate ID.
                    var groupToDelete = (int)cmd.ExecuteScalar();
                    cmd.Parameters.Clear();

                    cmd.Parameters.Add("@GroupToDelete", SqlDbType.Int).Value = groupToDelete;
                    // The group row and its values are deleted together in one batch for this
                    // company.
                    cmd.CommandText = "DELETE FROM GS_AcaMeasurementGroups WHERE GroupID = @GroupToDelete; DELETE FROM GS_AcaMeasurementGroupValues WHERE GroupID = @GroupToDelete;";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Removes a local group and its values from the connected database by GroupID. A GroupID
        /// with no row deletes nothing.
        /// </summary>
        internal static void RemoveAcaMeasurementGroup(DynamicsAcaMeasurementGroup measurementGroup, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            using (var cmd = new SqlCommand("", con))
            {
                cmd.CommandText = "DELETE FROM GS_AcaMeasurementGroups WHERE GroupID = @GroupID; DELETE FROM GS_AcaMeasurementGroupValues WHERE GroupID = @GroupID;";
                cmd.Parameters.Add("@GroupID", SqlDbType.Int).Value = measurementGroup.GroupID;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Replaces a group's code values in the command's current database. The code type text
        /// goes into the SQL as a literal, and each code value goes in as a numbered parameter.
        /// </summary>
        private static void SaveGroupDefinition(DynamicsAcaMeasurementGroup group, SqlCommand cmd)
        {
            // The database name is taken from the connection, so this writes wherever the
            // connection currently points.
            string company = cmd.Connection.Database;
            cmd.Parameters.Clear();
            // Values are replaced wholesale. Only codes belonging to the connected company are
            // written.
            cmd.CommandText = "DELETE [" + company + "]..GS_AcaMeasurementGroupValues  WHERE GroupID = @GroupID \n\r";
            cmd.Parameters.Add("@GroupID", SqlDbType.Int).Value = group.GroupID;
            int i = 0;
            // Only codes whose CompanyID exactly equals the database name are written. Codes for
            // other companies of an aggregate group are left for their own databases.
            foreach (var item in group.MeasurementGroupSetupCodes.Where(c => c.CompanyID == company))
            {
                // Parameter names combine code type and a running counter, so they stay unique
                // within one flushed command.
                var itemKey = item.CodeType.ToString() + i.ToString();
                // Each insert is appended to the same command text. For example, an EmpClass code
                // at counter 0 binds as @EmpClass0.
                cmd.CommandText += @"INSERT INTO [" + company + "]..GS_AcaMeasurementGroupValues " +
                                   $"(GroupID, ValueCategory, Value)" +
                                   $"VALUES (@GroupID,'" + item.CodeType.ToString() + "',@" + itemKey + ")\n\r";
                cmd.Parameters.AddWithValue(itemKey, item.Code);
                i++;
                // The command is flushed after about 3500 inserts, keeping parameters under SQL
                // Server's 2100-per-request limit. Wait, 3500 exceeds that limit: each flush
                // carries up to 3501 value parameters plus @GroupID.
                if (i > 3500)
                {
                    // After a flush the counter restarts, so names such as @EmpClass0 are reused
                    // in the next command.
                    cmd.ExecuteNonQuery();
                    i = 0;
                    cmd.CommandText = string.Empty;
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("@GroupID", SqlDbType.Int).Value = group.GroupID;
                }
            }
            // The text is never empty on the first pass, since it starts with the DELETE. For
            // example, a group with no codes for this company just has its values deleted here.
            if (cmd.CommandText.Length > 0)
            {
                cmd.ExecuteNonQuery();
            }
        }
        #endregion

        /// <summary>
        /// Lists the distinct work states, employee classes and union codes present in the
        /// connected company's UPR00100 as selectable codes. The connection must already be open.
        /// </summary>
        internal static List<DynamicsAcaMeasurementGroup.DynamicsCode> GetAllDynamicsCodesMeasurementGroupOptions(SqlConnection con)
        {
            var _allMGCategoryOptions = new List<DynamicsAcaMeasurementGroup.DynamicsCode>();
            // Work state comes from the employee's location in SY00600. When the location has
            // none, it falls back to the company state from GSCompanyView.
            var sql = "\n  " +
                                $"                            SELECT distinct 'WorkState' as Category, ISNULL(sy.STATE, gs.STATE) as [Option]\n" +
                                $"                            FROM UPR00100 ee\n" +
                                $"                            JOIN GSCompanyView gs (NOLOCK) on 1 = 1\n" +
                                $"                            LEFT JOIN SY00600 sy (NOLOCK) on sy.LOCATNID = ee.LOCATNID and sy.CMPANYID = gs.CMPANYID " +
                                $"UNION\n" +
                                $"                            SELECT Distinct 'EmpClass' as Category, cls.EMPLCLAS as [Option]\n" +
                                $"                            FROM UPR00100 cls " +
                                $"UNION\n" +
                                $"                            SELECT Distinct 'UnionCode' as Category, cls.UNIONCD as [Option]\n" +
                                $"                            FROM UPR00100 cls";


            using (var cmd = new SqlCommand(sql, con))
            {
                cmd.CommandTimeout = 15 * 60; //15 minutes
                using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        DynamicsAcaMeasurementGroup.DynamicsCodeType tempCodeType;
                        // An unrecognized category leaves the code type at its default value.
                        Enum.TryParse(dr.GetString("Category"), out tempCodeType);
                        // Each option is trimmed and tagged with the connected database as its
                        // company.
                        var tempOption = new DynamicsAcaMeasurementGroup.DynamicsCode(dr.GetString("Option").Trim(), tempCodeType, con.Database, false);
                        _allMGCategoryOptions.Add(tempOption);
                    }
                }
            }
            return _allMGCategoryOptions;
        }

        /// <summary>
        /// Populates categories such as unions and employee classes for the aggregate perspective write changes can be made. Each item in this list will have a company ID, indicating
        /// that it does belong under one of those companies.
        /// </summary>

        internal static List<DynamicsAcaMeasurementGroup.DynamicsCode> GetAllAggregateDynamicsCodesMeasurementGroupOptions(DynamicsAcaAggregateGroup aggregateGroup, SqlConnection con)
        {
            // Gathers selectable codes for every company of an aggregate group from the group's
            // cross-company views in its system database. It leaves the connection on that
            // database.
            var _allMGCategoryOptions = new List<DynamicsAcaMeasurementGroup.DynamicsCode>();
            con.ChangeDatabase(aggregateGroup.DynamicsSystemDatabase);

            // One view per code type. Each view is read in full before the per-company blank
            // options for that type are added.
            var viewList = new Dictionary<DynamicsAcaMeasurementGroup.DynamicsCodeType, string>()
            {
                { DynamicsAcaMeasurementGroup.DynamicsCodeType.EmpClass, aggregateGroup.EmployeeClassCrossCompanyOptionsView },
                { DynamicsAcaMeasurementGroup.DynamicsCodeType.UnionCode, aggregateGroup.UnionCodeCrossCompanyOptionsView },
                { DynamicsAcaMeasurementGroup.DynamicsCodeType.WorkState, aggregateGroup.WorkStateCrossCompanyOptionsView },
            };

            foreach (var dynamicsCodeType in viewList.Keys)
            {
                using (var cmd = new SqlCommand("", con))
                {
                    // The view names come from the aggregate group object and are placed into the
                    // SQL text.
                    cmd.CommandText = $"SELECT * FROM {viewList[dynamicsCodeType]}";

                    using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Column index 2 is read as the option value, and the CompanyID column
                            // as its company.
                            var tempCode = new DynamicsAcaMeasurementGroup.DynamicsCode(dr[2].ToString().Trim(), dynamicsCodeType, dr.GetString("CompanyID"), true);
                            // Options are deduplicated by DynamicsCode.Equals. A blank option per
                            // company follows when a type has none.
                            if (!_allMGCategoryOptions.Any(a => a.Equals(tempCode)))
                            {
                                _allMGCategoryOptions.Add(tempCode);
                            }
                        }
                    }
                }
                // Add a blank value for the aggregate company ID when no valid options could be found. If the user decides to add a value for a certain company, they can include blank values.
                aggregateGroup.CompaniesInGroup.ForEach(c =>
                {
                    // A company with no option of this type gets a blank one, so it still appears
                    // in the list.
                    if (!_allMGCategoryOptions.Any(a => a.CompanyID == c.ID && a.CodeType == dynamicsCodeType))
                    {
                        _allMGCategoryOptions.Add(new DynamicsAcaMeasurementGroup.DynamicsCode("", dynamicsCodeType, c.ID, true));
                    }
                });
            }

            return _allMGCategoryOptions;
        }

        /// <summary>
        /// Loads the connected company's measurement groups and groups them by GroupID.
        /// </summary>
        internal static Dictionary<int, List<DynamicsAcaMeasurementGroup>> GetExistingMeasurementGroups(SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            var existingMeasurementGroups = new Dictionary<int, List<DynamicsAcaMeasurementGroup>>();
            DynamicsAcaMeasurementGroup.GetDynamicsAcaMeasurementGroups(true, false, null, con, false, null).ForEach(m =>
            {
                if (!existingMeasurementGroups.ContainsKey(m.GroupID))
                {
                    existingMeasurementGroups[m.GroupID] = new List<DynamicsAcaMeasurementGroup>();
                }
                existingMeasurementGroups[m.GroupID].Add(m);
            });

            return existingMeasurementGroups;
        }

        /// <summary>
        /// Loads every member company's measurement groups and groups them by aggregate ID, tagging
        /// each with its company. The connection is left on the last member company.
        /// </summary>
        internal static Dictionary<int, List<DynamicsAcaMeasurementGroup>> GetExistingAggMeasurementGroups(DynamicsAcaAggregateGroup aggregateGroup, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            var existingMeasurementGroups = new Dictionary<int, List<DynamicsAcaMeasurementGroup>>();
            // With a null aggregate group, the null-conditional returns an empty dictionary.
            aggregateGroup?.CompaniesInGroup.ForEach(c =>
            {
                con.ChangeDatabase(c.ID);
                DynamicsAcaMeasurementGroup.GetDynamicsAcaMeasurementGroups(true, false, null, con, false, aggregateGroup).ForEach(m =>
                {
                    // CompanyCode records which company each copy came from, since the copies
                    // share one AggMeasurementGroupID.
                    m.CompanyCode = c.ID;
                    if (!existingMeasurementGroups.ContainsKey(m.AggMeasurementGroupID))
                    {
                        existingMeasurementGroups[m.AggMeasurementGroupID] = new List<DynamicsAcaMeasurementGroup>();
                    }
                    existingMeasurementGroups[m.AggMeasurementGroupID].Add(m);
                });
            });

            return existingMeasurementGroups;
        }

        /// <summary>
        /// Finds the aggregate group that contains the connected database, among the groups defined
        /// in the current settings store, or returns null if none does.
        /// </summary>
        public DynamicsAcaAggregateGroup GetAcaAggregateGroup(SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // Get the company ID's for this aggregate group.
            DynamicsAcaAggregateGroup aggGroup = null;
            // SettingsStore depends on CurrentCompany, so this reads the settings of whatever
            // company is current.
            var allAggGroups = SettingsStore.GetDynamicsAcaAggregateGroups();
            if (allAggGroups.Count > 0)
            {
                // Company IDs are compared case-insensitively with the connected database. The
                // first group containing it wins.
                aggGroup = allAggGroups.FirstOrDefault(d => d.CompaniesInGroup.Select(c => c.ID.ToUpper()).Contains(con.Database.ToUpper()));
            }

            return aggGroup;
        }

        /// <summary>
        /// Logs the loaded groups as indented JSON: one object per group, with each property's own
        /// JSON as a string value.
        /// </summary>
        private void LogMeasurementgroups(string trackerID, string loggingGroup, Dictionary<int, DynamicsAcaMeasurementGroup> MeasurementGroups)
        {
            try
            {
                var jSerializer = new JavaScriptSerializer();
                // Properties whose type is the group itself or the update location are skipped, so
                // serialization cannot recurse through back-references.
                var loggerPropertylist = typeof(DynamicsAcaMeasurementGroup).GetProperties().Where(p => p.PropertyType.Name != "DynamicsAcaMeasurementGroup" && p.PropertyType.Name != "DynamicsUpdateLocation").ToList();
                // Each property value is serialized separately, and then the list of name-to-JSON
                // dictionaries is serialized again, so property values appear as JSON text inside
                // JSON.
                var measurementgroups = MeasurementGroups.Values.Select(measurementGroup => loggerPropertylist
                    .Select(p => new KeyValuePair<string, string>(p.Name, jSerializer.Serialize(p.GetValue(measurementGroup))))
                    .ToDictionary(item => item.Key, item => item.Value)).ToList();
                string measurementgroupsString = jSerializer.Serialize(measurementgroups);
                measurementgroupsString = Conversions.JsonAddIndenting(measurementgroupsString);
                TheirCompanyLogger.For().LogFullEvent(
                    null,
                    "Tracker.CheckForAlerts",
                    trackerID,
                    loggingGroup,
                    EventInitiators.System,
                    "loaded measurement period information",
                    measurementgroupsString);
            }
            catch
            {
                // Any failure, including one in serialization, is swallowed here, so logging can
                // never stop the inspection.
                TheirCompanyLogger.For().LogFullEvent(
                    null,
                    "Tracker.CheckForAlerts",
                    trackerID,
                    loggingGroup,
                    EventInitiators.System,
                    "failed to log measurement period info",
                    "");
            }
        }


        /// <summary>
        /// An iterator: nothing runs until the caller enumerates it. GetBatchedList reuses each
        /// yielded list, so the caller must finish with one batch before asking for the next.
        /// Non-aggregate employees of every company come first, then the aggregate pass.
        /// </summary>
        public IEnumerable<List<DynamicsAcaEmployee>> GetNextInspectionBatch(SqlConnection con, string trackerID, int batchSize, CancellationToken cancellationToken)
        {
            // Returning here skips both opening the connection and the last-inspected update.
            if (cancellationToken.IsCancellationRequested) yield break;

            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // Get the next non-aggregate batch
            foreach (var batch in GetNextBatchInternalNonAggregate(con, trackerID, batchSize, cancellationToken))
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    yield break;
                }
                yield return batch;
            }

            // If this is aggregate, then repeat the process for aggregate employees
            if (AggGroup != null)
            {
                foreach (var batch in GetNextBatchInternalAggregate(con, trackerID, batchSize, cancellationToken))
                {
                    if(cancellationToken.IsCancellationRequested)
                    {
                        yield break;
                    }
                    yield return batch;
                }
            }

            // Update the DPILastInspected setting once there are no more employees to inspect.
            LogDPILastInspected(con);
        }

        /// <summary>
        /// Pages through each company's queued employees that are not in the duplicate-SSN view.
        /// For each page it loads cached statuses, transactions and absence hours before yielding
        /// the page's batches.
        /// </summary>
        private IEnumerable<List<DynamicsAcaEmployee>> GetNextBatchInternalNonAggregate(SqlConnection con, string trackerID, int batchSize, CancellationToken cancellationToken)
        {
            int companyCounter = 0;
            // A counter loop, so a company without groups can be skipped with continue after the
            // counter is incremented.
            while (companyCounter < CompaniesToCalculate.Count)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }


                var companyToCalculate = CompaniesToCalculate[companyCounter];
                // Set before the group check, so log messages and settings reads name this
                // company.
                CurrentCompany = companyToCalculate;

                // Skip this company if they have no Measurement Groups setup.
                if (AvailableMeasurementGroups[CurrentCompany].Count == 0)
                {
                    TheirCompanyLogger.For().LogFullEvent(
                        null,
                        "Tracker.GetNextBatchNonAgg",
                        trackerID,
                        LoggingGroup,
                        EventInitiators.System,
                        "Company has no Available Measurement Groups",
                        $"{CurrentCompany} has no Available Measurement Groups.");
                    companyCounter++;
                    continue;
                }


                // The database is switched only for companies that have groups.
                con.ChangeDatabase(companyToCalculate);

                // 0 starts from the first queued row, since BatchRecordID values are compared with
                // > @BatchStart.
                long currentBatchID = 0;
                long nextBatchID = 0;
                // One command serves every query for this company; each step clears or sets
                // parameters before use.
                using (var cmd = con.CreateCommand())
                {
                    // Reloaded per company, because membership depends on this company's class and
                    // employment-type lists.
                    EmployeeNewHireFullTimeInfo = GetFullTimeGroupMemberHistory(cmd, AutoFullTimeDeterminationClasses, AutoFullTimeDeterminationEETypes);

                    // Loops until no batching rows remain past currentBatchID. Each pass must
                    // advance currentBatchID, or the loop never ends.
                    while (GetCheckIfStillEmployeesToBatch(cmd, trackerID, currentBatchID, false))
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            yield break;
                        }

                        // Clears the parameters the existence check added, before the
                        // cached-results query adds its own.
                        cmd.Parameters.Clear();

                        // Min throws on an empty sequence. It is reached only after the zero-group
                        // check above.
                        var earliestStartDate = AvailableMeasurementGroups[CurrentCompany].Min(d => d.Value.MeasurementPeriod.StartDate);
                        TheirCompanyLogger.For().LogFullEvent(
                            null,
                            "Tracker.GetNextBatchNonAgg",
                            trackerID,
                            LoggingGroup,
                            EventInitiators.System,
                            "Retrieved earliest start date",
                            $"{earliestStartDate:yyyy-MM-dd} was the earliest start date from all measurement groups.");

                        // Cached statuses must load before employees, because
                        // AddEmployeeToMeasurementGroup copies prior status, overrides and
                        // location from CachedAcaEmployees.
                        GetCachedEmployeeResults(trackerID, batchSize, currentBatchID, cmd, false, cancellationToken);
                        TheirCompanyLogger.For().LogFullEvent(
                            null,
                            "Tracker.CheckForAlerts",
                            trackerID,
                            LoggingGroup,
                            EventInitiators.System,
                            "loaded last recorded statuses",
                            "");
                        // Returns the highest BatchRecordID read, which becomes the start of the
                        // next page.
                        nextBatchID = LoadEmployeesForBatch(trackerID, batchSize, currentBatchID, companyToCalculate, cmd, earliestStartDate, false, cancellationToken);
                        // Absence hours are added only to employees that the previous step already
                        // placed in groups.
                        GetEmployeeHours(trackerID, currentBatchID, batchSize, companyToCalculate, cmd, earliestStartDate, false, cancellationToken);
                        // This must run after hours are loaded, so employees found in more than
                        // one group are removed before any batch is yielded.
                        EnsureEmployeesOnlyInLatestMeasurementGroup(cancellationToken);

                        if (cancellationToken.IsCancellationRequested) yield break;

                        // Each yielded list holds one group's employees for one measurement
                        // period.
                        var batchedList = GetBatchedList(batchSize, cancellationToken);
                        foreach (var batch in batchedList)
                        {
                            yield return batch;
                        }
                        
                        // Group state is reset only after the caller has consumed the yielded
                        // batches. Reused groups would otherwise carry employees and the advanced
                        // period into the next batch.
                        foreach (var group in AvailableMeasurementGroups[CurrentCompany].Values)
                        {
                            group.CachedAcaEmployees.Clear();
                            group.Employees.Clear();
                            // GetBatchedList moves each group forward through its periods, so the
                            // start date is restored here for the next batch.
                            group.SetMeasurementGroupStartDate(group.InitialStartDate);
                        }

                        // For example, a page ending at BatchRecordID 500 makes the next existence
                        // check and page look for rows above 500.
                        currentBatchID = nextBatchID;
                        cmd.Parameters.Clear();
                    }
                }

                companyCounter++;
            }
        }

        /// <summary>
        /// For each company, loads every queued employee that is in the duplicate-SSN view in a
        /// single pass and hands the groups to AggGroup for combining across companies. Batches are
        /// built only after the last company.
        /// </summary>
        private IEnumerable<List<DynamicsAcaEmployee>> GetNextBatchInternalAggregate(SqlConnection con, string trackerID, int batchSize, CancellationToken cancellationToken)
        {
            for (int i = 0; i < CompaniesToCalculate.Count; i++)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    yield break;
                }

                var companyToCalculate = CompaniesToCalculate[i];
                CurrentCompany = companyToCalculate;


                con.ChangeDatabase(companyToCalculate);
                if (AggGroup != null)
                {
                    // Rebuilds this company's filtered view and adds cross-company rows before the
                    // existence check and employee load below.
                    LimitingFactorFilter.ApplyTrackerFilters(trackerID, DateTime.Now.Year, con);
                    AddCrossCompanyActiveEmployeesToView(con, trackerID);
                }

                long currentBatchID = 0;
                long nextBatchID;
                using (var cmd = con.CreateCommand())
                {
                    // Companies with no aggregate employees, or with no measurement groups set
                    // up, are skipped before the new-hire history query runs.
                    if (!GetCheckIfStillEmployeesToBatch(cmd, trackerID, currentBatchID, true) || AvailableMeasurementGroups[CurrentCompany].Count == 0)
                    {
                        // continue still disposes the command through the using block.
                        continue;
                    }

                    EmployeeNewHireFullTimeInfo = GetFullTimeGroupMemberHistory(cmd, AutoFullTimeDeterminationClasses, AutoFullTimeDeterminationEETypes);
                    
                    cmd.Parameters.Clear();

                    //now process the aggregate employees
                    if (cancellationToken.IsCancellationRequested)
                    {
                        yield break;
                    }

                    // The earliest start date across this company's groups bounds both the
                    // transaction query and the absence query.
                    var earliestStartDate = AvailableMeasurementGroups[CurrentCompany].Min(d => d.Value.MeasurementPeriod.StartDate);
                        TheirCompanyLogger.For().LogFullEvent(
                            null,
                            "Tracker.GetNextBatchAgg",
                            trackerID,
                            LoggingGroup,
                            EventInitiators.System,
                            "Retrieved earliest start date",
                            $"{earliestStartDate:yyyy-MM-dd} was the earliest start date from all measurement groups.");

                    GetCachedEmployeeResults(trackerID, batchSize, currentBatchID, cmd, true, cancellationToken);
                    TheirCompanyLogger.For().LogFullEvent(
                        null,
                        "Tracker.CheckForAlerts",
                        trackerID,
                        LoggingGroup,
                        EventInitiators.System,
                        "loaded last recorded statuses",
                        "");
                    // The aggregate CTE has no TOP and no @BatchStart, so this reads every
                    // duplicate-SSN employee of the company at once.
                    nextBatchID = LoadEmployeesForBatch(trackerID, batchSize, currentBatchID, companyToCalculate, cmd, earliestStartDate, true, cancellationToken);
                    GetEmployeeHours(trackerID, currentBatchID, batchSize, companyToCalculate, cmd, earliestStartDate, true, cancellationToken);
                    EnsureEmployeesOnlyInLatestMeasurementGroup(cancellationToken);

                    if (cancellationToken.IsCancellationRequested)
                    {
                        yield break;
                    }

                    // Combining is told when the last company is reached, so merged employees can
                    // be finalized once all companies have contributed.
                    AggGroup?.HandleAggregateEmployeeCombining(
                        AvailableMeasurementGroups[CurrentCompany].Values.ToList(), 
                        GroupsWithCombinedEmployeesThatNeedToBeCalculated, 
                        i == CompaniesToCalculate.Count - 1, 
                        EmployeesThatWorkInMultipleCompanies, 
                        true, con);

                    cmd.Parameters.Clear();

                    currentBatchID = nextBatchID;
                }
            }

            // Batches are built only from the groups of CurrentCompany, which after the loop is
            // the last company in the list.
            var batchedList = GetBatchedList(batchSize, cancellationToken);
            foreach (var batch in batchedList)
            {
                yield return batch;
            }
        }

        /// <summary>
        /// Tests whether any queued row with a pay transaction remains. Parameters are added
        /// without clearing, so the command must arrive without these names; both callers give it
        /// an empty parameter list.
        /// </summary>
        private bool GetCheckIfStillEmployeesToBatch(SqlCommand cmd, string trackerID, long currentBatchID, bool getAggregateEmployees)
        {
            // The join uses three-part naming into the aggregate group's system database.
            var aggJoin = AggGroup != null ? $"LEFT JOIN {AggGroup.DynamicsSystemDatabase}.dbo.{AggGroup.DuplicateEEsView} agg on agg.SOCSCNUM = tb.SecondaryInspectionKey" : string.Empty;
            // The filter must match GetCteBatchSql exactly. Otherwise the existence check could
            // report rows the batch query never returns, or hide rows it would return.
            var aggWhere = AggGroup != null ? $" AND agg.SOCSCNUM IS {(getAggregateEmployees ? "NOT" : string.Empty)} NULL" : string.Empty;

            
            cmd.Parameters.Add("BatchStart", SqlDbType.BigInt).Value = currentBatchID;
            cmd.Parameters.Add("TrackerID", SqlDbType.VarChar, 50).Value = trackerID;
            cmd.Parameters.Add("UserID", SqlDbType.VarChar, 50).Value = LimitingFactorFilter.EntityID;

            // For the aggregate pass no @BatchStart filter is added, so the answer covers every
            // duplicate-SSN row.
            cmd.CommandText = "SELECT CASE\n" +
                              "		WHEN EXISTS (SELECT TOP 1\n" +
                              "					BatchRecordID,\n" +
                              "					PrimaryInspectionKey,\n" +
                              "					SecondaryInspectionKey\n" +
                              $"				FROM GS_TrackerBatching tb\n" +
                              $"				{aggJoin}\n" +
                              "				JOIN UPR30300 trx on trx.EMPLOYID = tb.PrimaryInspectionKey -- Want to ensure the employee has transactions, otherwise this scan is useless for the employee.\n" +
                              $"				WHERE tb.TrackerID = @TrackerID\n" +
                              $"				AND tb.InspectionEntityID = @UserID\n" +
                              (!getAggregateEmployees ? "				AND tb.BatchRecordID > @BatchStart" : string.Empty) + $" {aggWhere}) THEN CAST(1 AS BIT)\n" +
                              "		ELSE CAST(0 AS BIT)\n" +
                              "	END";

            cmd.CommandTimeout = 15 * 60; //15 minutes

            // The CASE returns a BIT, which comes back as a bool.
            return (bool)cmd.ExecuteScalar();
        }

        /// <summary>
        /// For example, an employee matching groups 7 and 3 has the map entry [7, 3].
        /// AddEmployeeToMeasurementGroup put the employee in group 7 only, and this method removes
        /// it from group 7 too, so neither group calculates it.
        /// </summary>
        private void EnsureEmployeesOnlyInLatestMeasurementGroup(CancellationToken cancellationToken)
        {
            // Only employees mapped to more than one group are removed. They are also kept in
            // eesInMultipleMeasurementGroups for FinalizeInspection.
            foreach (var employee in EmployeesToMeasurementPeriodGroups.Keys)
            {
                if (EmployeesToMeasurementPeriodGroups[employee].Count > 1)
                {
                    // do not calculate, since this employee appears in two separate groups
                    eesInMultipleMeasurementGroups.Add(employee);

                    foreach (var grouping in AvailableMeasurementGroups[CurrentCompany].Values)
                    {
                        var temp = grouping.Employees.FirstOrDefault(e => e.EmployeeID == employee);
                        if (temp != null)
                        {
                            grouping.Employees.Remove(temp);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Adds confirmed absence days as hours for employees in the current batch, but only when
        /// the HR module exists. Otherwise the method changes nothing, and the command's text stays
        /// as the previous step set it.
        /// </summary>
        private void GetEmployeeHours(string trackerID, long currentBatchID, int batchSize, string companyToCalculate, SqlCommand cmd, DateTime earliestStartDate, bool getAggregateEmployees, CancellationToken cancellationToken)
        {
            cmd.Parameters.Clear();

            // Confirmed absence days are added only when the HR module exists. Each day in the
            // absence range gets the recorded hours per day.
            if (HrExists)
            {
                // Only absences starting on or after the earliest group start are read. An absence
                // that starts earlier and runs into the period is not included.
                cmd.CommandText = GetCteBatchSql(getAggregateEmployees) +
                                  $" SELECT hr.*\n" +
                                  $" FROM BE011031 hr" +
                                  $" JOIN Batch br on br.PrimaryInspectionKey = hr.EMPID_I" +
                                  $" WHERE hr.ABSENCESTARTDATE_I >= @startdate and hr.HOURSWORKEDPERDAY_I > 0";

                cmd.CommandTimeout = 15 * 60; //15 minutes
                cmd.Parameters.AddWithValue("@startdate", earliestStartDate);
                // The same batch parameters as the employee query, so the CTE selects the same
                // page.
                cmd.Parameters.Add("BatchStart", SqlDbType.BigInt).Value = currentBatchID;
                cmd.Parameters.Add("BatchSize", SqlDbType.Int).Value = batchSize;
                cmd.Parameters.Add("TrackerID", SqlDbType.VarChar, 100).Value = trackerID;
                cmd.Parameters.Add("UserID", SqlDbType.VarChar, 50).Value = LimitingFactorFilter.EntityID;

                using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return;
                        }

                        var employeeID = dr.GetString("EMPID_I");
                        var hoursStartDate = dr.GetDate("ABSENCESTARTDATE_I");
                        var hoursEndDate = dr.GetDate("ABSENCEENDDATE_I");
                        var hoursWorkedPerDay = dr.GetDecimal("HOURSWORKEDPERDAY_I");
                        // Every group is searched because the employee's group is not known here.
                        // The employee sits in at most one group, since
                        // AddEmployeeToMeasurementGroup adds it only to the first group it
                        // matches.
                        foreach (var grouping in AvailableMeasurementGroups[CurrentCompany].Values)
                        {
                            if (cancellationToken.IsCancellationRequested)
                            {
                                return;
                            }

                            var emp = grouping.Employees.FirstOrDefault(e => e.EmployeeID == employeeID);
                            if (emp != null)
                            {
                                // Both ends count. An absence from the 3rd to the 5th at 8 hours a
                                // day adds three days of 8 hours each.
                                for (var date = hoursStartDate; date <= hoursEndDate; date = date.AddDays(1))
                                {
                                    if (cancellationToken.IsCancellationRequested)
                                        return;

                                    var hours = new AcaHours(date, true, AcaHoursType.EmployeeAbsentWithConfirmationHours, hoursWorkedPerDay);
                                    hours.CompanyID = companyToCalculate;
                                    emp.AddAcaHours(hours);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads one page of queued employees with their qualifying pay transactions, one row per
        /// transaction, and spreads each transaction's units evenly over its days in the matching
        /// measurement group. Returns the BatchRecordID from which the next page starts.
        /// </summary>
        private long LoadEmployeesForBatch(string trackerID, int batchSize, long currentBatchID, string companyToCalculate, SqlCommand cmd, DateTime earliestStartDate, bool getAggregateEmployees, CancellationToken cancellationToken)
        {
            long nextBatchID = 0;

            // The employee-to-groups map is rebuilt per batch. Multi-group detection therefore
            // only sees employees within the same batch.
            EmployeesToMeasurementPeriodGroups = new Dictionary<string, List<int>>();

            var customizedSql = "";
            var customizedSqlJoin = "";
            // For this one parent company ID, the query also returns the custom date column that
            // is used as the hire date below.
            if (ParentCompanyID == 18498)
            {
                customizedSql = "ex.DATE1_I as customizedField,";
                customizedSqlJoin = $"left JOIN EX010130 ex on ee.EMPLOYID = ex.EMPID_I";
            }

            var cte = GetCteBatchSql(getAggregateEmployees);

            // The SQL normalizes several columns: an unset last-day-worked falls back to DEMPINAC,
            // and a blank class, union or state becomes 'None'. Only transactions with PYRLRTYP =
            // 1 that start on or after the earliest group start, and whose paycode is selected in
            // GS_AcaEligibilityPaycodes, are returned.
            cmd.CommandText = cte +
                              "\n" +
                              $"SELECT ee.EMPLOYID AS EmployeeID,\n" +
                              $"	   ee.SOCSCNUM AS SSN,\n" +
                              $"	   ee.STRTDATE AS HireDate,\n" +
                              $"	   ee.BENADJDATE AS RehireDate,\n" +
                              $"	   CASE\n" +
                              $"		   WHEN ee.LASTDAYWORKED_I = '1900-1-1' THEN ee.DEMPINAC\n" +
                              $"		   ELSE ee.LASTDAYWORKED_I\n" +
                              $"	   END AS TerminationDate,\n" +
                              $"	   RTRIM(ee.FRSTNAME) + ' ' + RTRIM(ee.LASTNAME) AS EmployeeName,\n" +
                              $"	   CASE\n" +
                              $"		   WHEN LEN(RTRIM(ee.EMPLCLAS)) = 0 THEN 'None'\n" +
                              $"		   ELSE ee.EMPLCLAS\n" +
                              $"	   END AS EmployeeClass,\n" +
                              $"	   CASE\n" +
                              $"		   WHEN LEN(RTRIM(UNIONCD)) = 0 THEN 'None'\n" +
                              $"		   ELSE UNIONCD\n" +
                              $"	   END AS UnionCode,\n" +
                              $"	   ee.EMPLOYMENTTYPE,\n" +
                              $"	   ee.JOBTITLE,\n" +
                              $"	   ee.DEPRTMNT,\n" +
                              $"	   ee.LOCATNID,\n" +
                              $"	   CASE\n" +
                              $"		   WHEN LEN(RTRIM(ISNULL(sy.STATE, gs.STATE))) = 0 THEN 'None'\n" +
                              $"		   ELSE ISNULL(sy.STATE, gs.STATE)\n" +
                              $"	   END AS WorkState,\n" +
                              $"	   trx.TRXBEGDT,\n" +
                              $"	   trx.TRXENDDT,\n" +
                              $"	   trx.UNTSTOPY,\n" +
                              $"	   {customizedSql}\n" +
	                          $"	   [prc].[PAYTYPE],\n" +
                              $"	   [pay].[IsPiecework],\n" +
                              $"	   [pay].[PiecesPerHour],\n" +
                              $"		[bt].[BatchRecordID]\n" +   
                              $"FROM {(CompaniesToScanAllEmployees.Contains(ParentCompanyID) ? "UPR00100" : LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID))} ee (NOLOCK)\n" +
                              $"JOIN Batch bt on bt.PrimaryInspectionKey = ee.EMPLOYID\n" +
                              $"JOIN GSCompanyView gs (NOLOCK) ON 1 = 1\n" +
                              $"JOIN UPR30300 trx (NOLOCK) ON trx.EMPLOYID = ee.EMPLOYID\n" +
                              // If an overpayment is attached, it will not have a check number in the pay register (so our sum could be 0).
                              $"LEFT JOIN [dbo].[UPR30100] AS [checks] (NOLOCK) ON [checks].[CHEKNMBR] = [trx].[CHEKNMBR] AND [checks].[PYADNMBR] = [trx].[PYADNMBR] AND [checks].[VOIDED] = 0\n" +
                              $"JOIN [GS_AcaEligibilityPaycodes] AS [pay] WITH (NOLOCK) ON [pay].[Name] = [trx].[PAYROLCD]\n" +
                              $"JOIN [UPR40600] AS [prc] WITH (NOLOCK) ON [prc].[PAYRCORD] = [trx].[PAYROLCD]\n" +
                              $"LEFT JOIN SY00600 sy (NOLOCK) ON sy.LOCATNID = ee.LOCATNID AND sy.CMPANYID = gs.CMPANYID\n" +
                              $"{customizedSqlJoin}\n" +
                              $"WHERE trx.PYRLRTYP = 1 and trx.TRXBEGDT >= @startdate and [pay].Name = trx.PAYROLCD and [pay].IsSelected = 1";

            // Passed through AddWithValue, so the SQL type is inferred from the DateTime value.
            cmd.Parameters.AddWithValue("@startdate", earliestStartDate);
            cmd.Parameters.Add("TrackerID", SqlDbType.VarChar, 50).Value = trackerID;
            cmd.Parameters.Add("UserID", SqlDbType.VarChar, 50).Value = LimitingFactorFilter.EntityID;
            cmd.Parameters.Add("BatchSize", SqlDbType.Int).Value = batchSize;
            cmd.Parameters.Add("BatchStart", SqlDbType.BigInt).Value = currentBatchID;

            TheirCompanyLogger.For().LogFullEvent(
                null,
                "Tracker.CheckForAlerts",
                trackerID,
                LoggingGroup,
                EventInitiators.System,
                "Gathering eligibility data now.",
                null,
                EventReportVisibility.None);

            DateTime checkWhileLooping = DateTime.Now;
            // Collects IDs skipped for matching several groups. An ID is added once for each extra
            // group matched by each transaction, so it can repeat.
            var EEInMultipleGroupList = new List<string>();
            cmd.CommandTimeout = 15 * 60; //15 minutes

            // Read once before the loop rather than once per row.
            var hasPieceworkPaycodes = SettingsStore.HasPieceworkPaycodes;

            using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
            {

                while (dr.Read())
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // On cancellation the method returns long.MaxValue, so the caller can
                        // never continue batching from a partly read batch.
                        return long.MaxValue;
                    }

                    DateTime hireDate = dr.GetDate("HireDate");
                    var rehireDate = dr.GetDate("RehireDate");
                    // The 1900-01-01 date is the empty-date marker in these tables, so a rehire
                    // date is used only when one is actually set.
                    if (UseRehireDateForHireDate && rehireDate != new DateTime(1900, 1, 1))
                    {
                        hireDate = rehireDate;
                    }

                    var terminationDate = dr.GetDate("TerminationDate");

                    // Rows are skipped only when termination is after the later of hire and rehire
                    // and before the earliest measurement start. A termination date on or before
                    // hire counts as not terminated.
                    if (terminationDate > (rehireDate > hireDate ? rehireDate : hireDate) && terminationDate < earliestStartDate)
                    {
                        //Only inspect if employee is <not terminated> or (<terminated> and termination date was on or after the earliest calcualtion period)
                        continue;
                    }

                    var employeeID = dr.GetString("EmployeeID");
                    var employeeName = dr.GetString("EmployeeName");
                    var employeeClass = dr.GetString("EmployeeClass");
                    // The numeric employment type is cast to the enum and stored by name. A value
                    // with no matching member becomes its digits.
                    var employeeType = ((GreatPlains.EmploymentType)dr.GetInt("EMPLOYMENTTYPE")).ToString();
                    var employeeUnion = dr.GetString("UnionCode");
                    var employeeWorkState = (dr.GetString("WorkState") == "" ? "None" : dr.GetString("WorkState"));
                    var employeePosition = dr.GetString("JOBTITLE");
                    var employeeDepartment = dr.GetString("DEPRTMNT");
                    var employeeLocation = dr.GetString("LOCATNID");
                    var ssn = dr.GetString("SSN");


                    // Piecework conversion applies only when the paycode is marked piecework and
                    // the company's settings report piecework paycodes.
                    var pieceWork = dr.GetBool("IsPiecework") && hasPieceworkPaycodes;
                    // A NULL rate becomes 0, which the piecework branch turns into 0 hours.
                    var piecesPerHour = (dr["PiecesPerHour"] != null && dr["PiecesPerHour"] != DBNull.Value) ? dr.GetDecimal("PiecesPerHour") : 0;
                    var transactionStartDate = dr.GetDate("TRXBEGDT");
                    var transactionEndDate = dr.GetDate("TRXENDDT");
                    var unitsWorkedInTransaction = dr.GetDecimal("UNTSTOPY");
                    var gpPayType = (GreatPlains.PayType)dr.GetInt("PAYTYPE");

                    // Transactions spanning more than two years are dropped. Without this, the
                    // day-by-day loops would add hours for every day in the span.
                    if (transactionEndDate > transactionStartDate.AddYears(2))
                    {
                        //Bad data
                        continue;
                    }

                    // This company's hire date comes from the extra joined column, and it
                    // overrides even the rehire date chosen above. This row-level override happens
                    // before the mid-period hire clipping below.
                    if (ParentCompanyID == 18498)
                    {
                        hireDate = dr.GetDate("customizedField");
                    }

                    // When hire falls strictly inside a pay period, days before the hire date are
                    // dropped. The per-day average then spreads the whole period's units over
                    // fewer days.
                    if(hireDate > transactionStartDate && hireDate < transactionEndDate)
                    {
                        transactionStartDate = hireDate;
                    }

                    // The pay type's member name is looked up among AcaHoursType names. A pay type
                    // with no same-named member is counted as NonAffordableCareActHourTypes.
                    if (!Enum.TryParse(gpPayType.ToString(), out AcaHoursType acaHoursType))
                    {
                        acaHoursType = AcaHoursType.NonAffordableCareActHourTypes;
                    }

                    // Both ends count as days. For example, 1 Jan to 14 Jan gives 14 days, and 80
                    // units over 14 days gives about 5.714 hours per day.
                    var daysInTransaction = (int)((transactionEndDate - transactionStartDate).TotalDays) + 1;
                    var averageHoursWorkedPerDay = 0m;

                    if (pieceWork)
                    {
                        // For piecework, units are converted to hours first. For example, 140
                        // pieces at 10 pieces per hour over 7 days gives 2 hours per day. A rate
                        // of zero yields 0 rather than dividing by zero.
                        averageHoursWorkedPerDay = (piecesPerHour == 0 ? 0m : unitsWorkedInTransaction / piecesPerHour) / daysInTransaction;
                    }
                    else
                    {
                        // For example, 80 units over a 10-day period gives 8 hours a day. A day
                        // count of 0 yields 0 instead of a division.
                        averageHoursWorkedPerDay = daysInTransaction == 0 ? 0 : unitsWorkedInTransaction / daysInTransaction;
                    }

                    // The largest BatchRecordID seen becomes the next batch start. The caller's `>
                    // @BatchStart` filter then resumes after this batch.
                    nextBatchID = Math.Max(nextBatchID, dr.GetLong("BatchRecordID"));
                    // loop over the next days
                    AddEmployeeToMeasurementGroup(companyToCalculate, cmd, EEInMultipleGroupList, hireDate, terminationDate, employeeID, employeeName, employeeClass, employeeType, employeeUnion, employeeWorkState, ref employeePosition, employeeDepartment, ref employeeLocation, ssn, ref transactionStartDate, transactionEndDate, acaHoursType, averageHoursWorkedPerDay, cancellationToken);
                }
            }


            // The skipped list is logged once per page, after the reader has closed.
            if (EEInMultipleGroupList.Count > 0)
            {
                TheirCompanyLogger.For().LogFullEvent(
                    null,
                    "TrackerAcaEligibilityStatus.EligibilityStatusTracker",
                    trackerID,
                    null,
                    EventInitiators.User,
                    "Moving on to the next employee",
                    $"the following employees were in more than one group, so they have been skipped: {string.Join(", ", EEInMultipleGroupList)}",
                    EventReportVisibility.None);
            }

            TheirCompanyLogger.For().LogFullEvent(
                null,
                "Tracker.CheckForAlerts",
                trackerID,
                LoggingGroup,
                EventInitiators.System,
                "Finished gathering eligibilty data now",
                $"Finished gathering eligibility data, took a total of {(DateTime.Now - checkWhileLooping).TotalSeconds} seconds \n " +
                $"total number of employees in group: {AvailableMeasurementGroups[CurrentCompany].Values.Sum(a => a.Employees.Count)} \n " +
                $"total size of employeesToMeasurementPeriodGroups: {EmployeesToMeasurementPeriodGroups.Count}",
                EventReportVisibility.None);

            // Zero means no row was read, or every row was skipped. The batch's own last ID then
            // starts the next batch; only with no batch rows left does long.MaxValue make the
            // `> @BatchStart` check find nothing further.
            if (nextBatchID == 0 && !getAggregateEmployees)
            {
                // Only the batch CTE is re-run, using the parameters still on the command.
                cmd.CommandText = cte + "\nSELECT ISNULL(MAX(BatchRecordID), 0) FROM Batch";
                nextBatchID = Convert.ToInt64(cmd.ExecuteScalar());
            }

            if (nextBatchID == 0)
            {
                nextBatchID = long.MaxValue; // there are no more employees, so return something equal to or greater than the final employeeNumber
            }

            return nextBatchID;
        }

        private string GetCteBatchSql(bool getAggregateEmployees)
        {
            var aggJoin = AggGroup != null ? $"LEFT JOIN {AggGroup.DynamicsSystemDatabase}.dbo.{AggGroup.DuplicateEEsView} agg on agg.SOCSCNUM = tb.SecondaryInspectionKey" : string.Empty;
            // The duplicate-SSN view splits the work. Non-aggregate passes keep only employees
            // with no duplicate SSN, and aggregate passes keep only those with one.
            var aggWhere = AggGroup != null ? $" AND agg.SOCSCNUM IS {(getAggregateEmployees ? "NOT" : string.Empty)} NULL" : string.Empty;
            
            // Non-aggregate reads page by BatchRecordID in TOP(@BatchSize) chunks. Aggregate reads
            // take every matching row at once, without TOP or ordering, because combining needs
            // all duplicates together.
            var previousBatchCondition = !getAggregateEmployees ? "AND tb.BatchRecordID > @BatchStart" : string.Empty;
            var orderByClause = !getAggregateEmployees ? "ORDER BY tb.BatchRecordID" : string.Empty;
            
            // For example, with no aggregate group, the non-aggregate CTE selects TOP (@BatchSize)
            // rows above @BatchStart, ordered by BatchRecordID, with no join to the duplicate
            // view.
            var cte = "WITH Batch AS (\n" +
                      $"	SELECT {(!getAggregateEmployees ? "TOP (@BatchSize)" : string.Empty)}" +
                      $"BatchRecordID, PrimaryInspectionKey, SecondaryInspectionKey\n" +
                      $"	FROM GS_TrackerBatching tb\n" +
                      $"	{aggJoin}\n" +
                      $"	WHERE tb.TrackerID = @TrackerID and tb.InspectionEntityID = @UserID {previousBatchCondition} {aggWhere}\n" +
                      $"	{orderByClause}\n" +
                      ")";
            return cte;
        }

        /// <summary>
        /// Places one transaction's daily hours on the employee in the first matching measurement
        /// group of the current company. On first sight it creates the employee there and seeds it
        /// from that group's cached status.
        /// </summary>
        private void AddEmployeeToMeasurementGroup(string companyToCalculate, SqlCommand cmd, List<string> EEInMultipleGroupList, DateTime hireDate, DateTime TerminationDate, string employeeID, string employeeName, string eClass, string eType, string eUnion, string eWState, ref string ePosition, string eDepartment, ref string location, string ssn, ref DateTime trxBeginDate, DateTime trxEndDate, AcaHoursType acaHoursType, decimal averageHoursWorkedPerDay, CancellationToken cancellationToken)
        {
            // Groups are visited highest GroupID first. Once an employee matches a second group,
            // the ID is recorded in EEInMultipleGroupList and no hours are added for the later
            // group, so only the first matching group (the highest ID) gets this transaction's
            // days.
            foreach (var keyGroupID in AvailableMeasurementGroups[CurrentCompany].Keys.OrderByDescending(x => x))
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                var mpGroup = AvailableMeasurementGroups[CurrentCompany][keyGroupID];

                //put in filter condition for state
                if (trxEndDate >= mpGroup.MeasurementPeriod.StartDate && mpGroup.IsGroupMember(eClass, eUnion, eWState))
                {
                    if (!EmployeesToMeasurementPeriodGroups.ContainsKey(employeeID))
                    {
                        EmployeesToMeasurementPeriodGroups.Add(employeeID, new List<int>());
                    }

                    // The group ID is recorded before the multi-group check, so the first match of
                    // a second group both records that group and triggers the skip.
                    if (!EmployeesToMeasurementPeriodGroups[employeeID].Contains(keyGroupID))
                    {
                        EmployeesToMeasurementPeriodGroups[employeeID].Add(keyGroupID);
                    }

                    if (EmployeesToMeasurementPeriodGroups[employeeID].Count > 1)
                    {
                        EEInMultipleGroupList.Add(employeeID);
                        continue;
                    }

                    // Defaults for an employee with no cached status: Unknown, dated the day
                    // before the group's measurement period starts.
                    var statusLastMeasurmentPeriod = AcaEmployeeStatus.Unknown;
                    var statusLastMeasurmentPeriodDate = mpGroup.MeasurementPeriod.StartDate.AddDays(-1);
                    var lastUserUpdateDate = DateTime.MinValue;
                    var needsUpdate = false;
                    var addEmployeeToMeasurementGroup = false;

                    // An employee already created for this group by an earlier transaction is
                    // reused, so hours from all its transactions accumulate on one object.
                    AcaEmployee employee = (mpGroup.Employees.FirstOrDefault(e => e.EmployeeID == employeeID));
                    if (employee == null)
                    {
                        var isIgnored = false;
                        var userHasEverUpdated = false;
                        var userHasUpdatedThisEligibilityStatusForArchive = false;

                        //can't reference employee here so using the underlying cache
                        var prevStatus =
                                mpGroup.CachedAcaEmployees.FirstOrDefault(ce => ce.EmployeeID == employeeID);

                        // A cached row exists only when GetCachedEmployeeResults loaded one for
                        // this group.
                        if (prevStatus != null)
                        {
                            isIgnored = prevStatus.UserWantsToIgnoreEligibilityStatus;
                            userHasEverUpdated = prevStatus.UserHasEverUpdated;
                            userHasUpdatedThisEligibilityStatusForArchive = prevStatus.UserHasUpdatedThisEligibilityStatus;
                            lastUserUpdateDate = prevStatus.LastUserUpdateDate;

                            statusLastMeasurmentPeriod = prevStatus.StatusForLastMeasurementPeriod;
                            statusLastMeasurmentPeriodDate = prevStatus.DateOfStatusForLastMeasurementPeriod;
                            // Location and position are also ref parameters, so cached values
                            // overwrite the caller's variables for the remaining rows of this loop
                            // call.
                            location = prevStatus.Location;
                            ePosition = prevStatus.Position;
                            needsUpdate = prevStatus.NeedsUpdate;
                        }

                        // EmployeeNewHireFullTimeInfo is indexed directly. An employee with no row
                        // in GS_EEFullTimeGroupHistory makes this throw KeyNotFoundException.
                        var emp = new DynamicsAcaEmployee(employeeID, employeeName, cmd.Connection.Database, eClass, hireDate, statusLastMeasurmentPeriod, statusLastMeasurmentPeriodDate, isIgnored, userHasUpdatedThisEligibilityStatusForArchive) { UserHasEverUpdated = userHasEverUpdated, SSN = ssn, CompanyID = companyToCalculate, MemberOfGroupID = mpGroup.GroupID, EmploymentType = eType, TerminatedDate = TerminationDate, Location = location, Position = ePosition, MemberOfAutomaticFullTimeGroup = IsMemberOfAutomaticFullTimeGroup(eClass, eDepartment, ePosition, eType), MovedToFullTimeGroupEvents = EmployeeNewHireFullTimeInfo[employeeID], LastUserUpdateDate = lastUserUpdateDate, MeasurementGroup = mpGroup, NeedsUpdate = needsUpdate };
                        employee = emp;

                        addEmployeeToMeasurementGroup = true;
                    }

                    if (addEmployeeToMeasurementGroup)
                    {
                        // Added once, when first created. Later transactions reach the existing
                        // object through the lookup above.
                        mpGroup.Employees.Add(employee);
                    }

                    // trxBeginDate is passed by ref and advanced here, so after the first matching
                    // group the caller's start date is already past trxEndDate. Any later group
                    // that matches receives no days from this transaction.
                    while (trxBeginDate <= trxEndDate)
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return;
                        }

                        // One AcaHours per calendar day, from the possibly hire-clipped start
                        // through the end, each carrying the same average.
                        AcaHours hoursWorkedToday = new AcaHours(trxBeginDate, false, acaHoursType,
                            averageHoursWorkedPerDay);
                        hoursWorkedToday.CompanyID = companyToCalculate;
                        employee.AddAcaHours(hoursWorkedToday);
                        trxBeginDate = trxBeginDate.AddDays(1);
                    }
                }
            }
        }

        /// <summary>
        /// Loads each employee's last stored status for the page into the matching group's
        /// CachedAcaEmployees, which AddEmployeeToMeasurementGroup then copies from. Rows whose
        /// group is not available are dropped.
        /// </summary>
        private void GetCachedEmployeeResults(string trackerID, int batchSize, long currentBatchID, SqlCommand cmd, bool getAggregateEmployees, CancellationToken cancellationToken)
        {
            try
            {
                // Cached results use the same batch CTE, so they cover exactly the employees
                // loaded next.
                cmd.CommandText = SettingsStore.CachedEmployeeEligibilityStatusesSql(getAggregateEmployees, GetCteBatchSql(getAggregateEmployees));
                // The SQL comes from the settings store and is given the batch CTE, so these four
                // parameters cover it.
                cmd.Parameters.Add("TrackerID", SqlDbType.VarChar, 50).Value = trackerID;
                cmd.Parameters.Add("UserID", SqlDbType.VarChar, 50).Value = LimitingFactorFilter.EntityID;
                cmd.Parameters.Add("BatchStart", SqlDbType.BigInt).Value = currentBatchID;
                cmd.Parameters.Add("BatchSize", SqlDbType.Int).Value = batchSize;
                cmd.CommandTimeout = 15 * 60; //15 minutes
                using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return;
                        }

                        var groupID = dr.GetInt("GroupID");

                        var empId = dr.GetString("EmployeeID");
                        var empName = dr.GetString("EmployeeName");
                        var empClass = dr.GetString("EmployeeClass");
                        var empEmploymentType = dr.GetString("EmploymentType");
                        var status = dr.GetString("StatusForThisMeasurementPeriod");
                        bool isIgnored = dr.GetBool("Ignore");
                        // A date after 1900-01-01 means a user has edited the row.
                        bool userHasUpdatedThisEligibilityStatus = dr.GetDate("UpdatedDate") > new DateTime(1900, 1, 1);
                        bool isAutomaticallyFullTime = dr.GetBool("IsAutomaticallyFullTime");
                        string position = dr.GetString("Position");
                        string location = dr.GetString("Location");

                        // UserUpdatedDate is a separate column from UpdatedDate above. Each counts
                        // as set only when it is after 1900-01-01.
                        bool userHasEverUpdatedThisEligibilityStatus = dr.GetDate("UserUpdatedDate") > new DateTime(1900, 1, 1);

                        // The later of user edit and insert time counts as the last update.
                        var lastUserUpdateDate = dr.GetDate("UserUpdatedDate") > dr.GetDate("InsertedDate") ? dr.GetDate("UserUpdatedDate") : dr.GetDate("InsertedDate");

                        AcaEmployeeStatus thisStatus =
                            AcaEmployeeStatus.Unknown;
                        // When the text fails to parse, TryParse sets the out value to the enum's
                        // default, replacing the Unknown it was initialized with.
                        Enum.TryParse(status, out thisStatus);

                        AcaEmployeeStatus thisStatusForLastMeasurementPeriod =
                            AcaEmployeeStatus.Unknown;
                        Enum.TryParse(
                            dr.GetString("StatusForLastMeasurementPeriod"),
                            out thisStatusForLastMeasurementPeriod);

                        dr.GetDate("StatusVerificationDate");

                        DateTime dateOfStatusForLastMeasurementPeriod =
                            dr.GetDate("DateOfStatusForLastMeasurementPeriod");

                        var calculatedHireDate = dr.GetDate("CalculatedHireDate");

                        // A cached row with no stored weekly hours is marked for update. This lets
                        // StoreAcaEmployeeCalculationResult refresh the hours even on a
                        // user-edited row.
                        var needsUpdate = string.IsNullOrEmpty(dr.GetString("HoursWorkedPerWeek"));
                        // Cached rows from groups that are no longer available are dropped.
                        if (AvailableMeasurementGroups[CurrentCompany].ContainsKey(groupID))
                        {
                            // The cached employee's hire date is the calculated one stored
                            // earlier, and its prior status is the stored last-period status.
                            DynamicsAcaEmployee em = new DynamicsAcaEmployee(empId, empName,
                                cmd.Connection.Database, empClass, calculatedHireDate, thisStatusForLastMeasurementPeriod,
                                dateOfStatusForLastMeasurementPeriod, isIgnored,
                                userHasUpdatedThisEligibilityStatus)
                            {
                                Position = position,
                                Location = location,
                                EmploymentType = empEmploymentType,
                                UserHasEverUpdated = userHasEverUpdatedThisEligibilityStatus,
                                MemberOfAutomaticFullTimeGroup = isAutomaticallyFullTime,
                                MovedToFullTimeGroupEvents = EmployeeNewHireFullTimeInfo[empId],
                                LastUserUpdateDate = lastUserUpdateDate
                            };
                            AvailableMeasurementGroups[CurrentCompany][groupID].CachedAcaEmployees.Add(em);
                            em.NeedsUpdate = needsUpdate;
                        }
                    }
                }
                // Cleared so the next step can add its own parameters, including the same names.
                cmd.Parameters.Clear();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Yields the current company's employees group by group and period by period. For each
        /// group it yields the employees at the group's current period, then calls
        /// MoveGroupToNextPeriod(DateTime.Now) and repeats, with last period's result moved into
        /// the prior status, until that call returns false.
        /// </summary>
        private IEnumerable<List<DynamicsAcaEmployee>> GetBatchedList(int batchSize, CancellationToken cancellationToken)
        {
            var thisBatch = new List<DynamicsAcaEmployee>();

            // Carries the start date of the previous pass, including across groups, into
            // LastPeriodStartDate.
            var _lastMeasurementPeriodStartDate = DateTime.MinValue;

            foreach (var measurementGroupID in AvailableMeasurementGroups[CurrentCompany].Keys)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                var firstTime = true;
                var group = AvailableMeasurementGroups[CurrentCompany][measurementGroupID];

                // Groups with no employees are passed over without advancing their periods.
                if (!group.Employees.Any())
                    continue;

                do
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        yield break;
                    }

                    // Each pass records the previous group's or period's start date as the prior
                    // period start. For a group's first pass this is the last group processed, or
                    // MinValue.
                    group.MeasurementPeriod.LastPeriodStartDate = _lastMeasurementPeriodStartDate;
                    foreach (DynamicsAcaEmployee employee in group.Employees)
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            yield break;
                        }

                        if (!firstTime)
                        {
                            // From the second period on, last period's status becomes this
                            // period's prior status before recalculating.
                            employee.StatusForLastMeasurementPeriod = employee.StatusForThisMeasurementPeriod;
                        }

                        // Set again on every pass, because an earlier pass or the cache may have
                        // left another group on the employee.
                        employee.MeasurementGroup = group;
                        // The default as-of date when the employee has no hours.
                        var eligibilityCheckDate = group.MeasurementPeriod.EndDate;

                        var hours = employee.GetAcaHours();
                        if (hours.Count > 0)
                        {
                            // The as-of date is the last hours date rather than the period end.
                            // This assumes GetAcaHours is in date order.
                            eligibilityCheckDate = hours[hours.Count - 1].Date;
                        }

                        // This indexer throws if the company's educational list was never loaded.
                        employee.EducationalEmployee = EducationalEmployeesForCompany[CurrentCompany].Contains(employee.EmployeeID);
                        employee.CalculateAsOfDate = eligibilityCheckDate;
                        // Copied from the current company's settings onto each employee.
                        employee.StartInitialMeasurementPeriodAtFirstOfNextMonth = StartInitialMeasurementPeriodAtFirstOfNextMonth;
                        thisBatch.Add(employee);
                    }

                    // The same list instance is yielded and then cleared. Consumers must copy or
                    // finish with it before the next MoveNext.
                    yield return thisBatch;
                    // Cleared as soon as the caller resumes, which is why the caller must be done
                    // with the list by then.
                    thisBatch.Clear();
                    _lastMeasurementPeriodStartDate = group.MeasurementPeriod.StartDate;
                    // Passing DateTime.Now means the group advances only while further periods
                    // have started. False ends this group's loop.
                    if (group.MoveGroupToNextPeriod(DateTime.Now))
                    {
                        //check to see if we have a full batch to return.
                        if (thisBatch.Count > 0)
                        {
                            yield return thisBatch;
                            thisBatch.Clear();
                        }

                        // Marks later passes, so statuses roll forward from the previous period.
                        firstTime = false;
                    }
                    else
                    {
                        break;
                    }

                } while (true);

                if (thisBatch.Count != 0)
                {
                    yield return thisBatch;
                    thisBatch.Clear();
                }
            }
        }

        /// <summary>
        /// Tells whether an employee is automatically full-time under the current company's
        /// settings. Only the one field the settings select is compared; for example, with
        /// Department selected, a class listed as full-time has no effect.
        /// </summary>
        private bool IsMemberOfAutomaticFullTimeGroup(string eClass, string eDepartment, string ePosition, string eType)
        {
            // "Any" in the selected list makes every employee automatically full-time for that
            // field.
            switch (this.SettingsStore.AutoFullTimeStatusDeterminationField)
            {
                case AutoFullTimeDeterminationField.EmployeeClass:
                    if (AutoFullTimeDeterminationClasses.Contains(eClass) || AutoFullTimeDeterminationClasses.Contains("Any"))
                    {
                        return true;
                    }

                    break;
                case AutoFullTimeDeterminationField.Department:
                    if (AutoFullTimeDeterminationDepartments.Contains(eDepartment) || AutoFullTimeDeterminationDepartments.Contains("Any"))
                    {
                        return true;
                    }

                    break;
                case AutoFullTimeDeterminationField.Position:
                    if (AutoFullTimeDeterminationPositions.Contains(ePosition) || AutoFullTimeDeterminationPositions.Contains("Any"))
                    {
                        return true;
                    }

                    break;
                case AutoFullTimeDeterminationField.TypeOfEmployment:
                    if (AutoFullTimeDeterminationEETypes.Contains(eType) || AutoFullTimeDeterminationEETypes.Contains("Any"))
                    {
                        return true;
                    }

                    break;
                // A field value that is not selected never makes an employee automatically
                // full-time.
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Updates the GS_AcaEligibilitySettings table with the current date/time.
        /// </summary>
        /// <param name="con"></param>
        public void LogDPILastInspected(SqlConnection con)
        {
            // The DPILastInspected log is saved to the company database we are currently viewing.
            SqlUtils.ExecuteNonQuery("DELETE FROM GS_AcaEligibilitySettings WHERE [Name] = 'DPILastInspected'", con);
            // Deleting first leaves a single DPILastInspected row, holding the server's current
            // time.
            SqlUtils.ExecuteNonQuery("INSERT INTO GS_AcaEligibilitySettings values ('DPILastInspected', GETDATE())", con);
        }

        /// <summary>
        /// Stores one calculated employee. results must be a DynamicsAcaEmployee: any other object
        /// leaves acaEmp null, and the ForEach then throws NullReferenceException.
        /// </summary>
        public void StoreResultsBatch(SqlConnection con, string trackerID, object results, CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            if (DynUpdateLocation == null)
            {
                // Loaded from the settings of whichever company is current when the first result
                // is stored.
                DynUpdateLocation = SettingsStore.GetDynamicsUpdateLocationObject;
            }

            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            DynamicsAcaEmployee acaEmp = results as DynamicsAcaEmployee;
            var currentDatabase = con.Database;
            using (var cmd = new SqlCommand("", con))
            {
                // The result is written once per company the employee belongs to, switching the
                // database for each one.
                acaEmp.EmployeeCompanyGroupInfos.ForEach(ecg =>
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    cmd.Connection.ChangeDatabase(ecg.CompanyID);

                    // Each company's own group ID and employee details are written, while the
                    // status and period values come from the combined employee.
                    StoreAcaEmployeeCalculationResult(ecg.GroupID, acaEmp.MeasurementGroup.GroupName, ecg.EmployeeID, ecg.EmployeeName, ecg.EmployeeClass, ecg.EmploymentType, acaEmp, cmd, cancellationToken, trackerID);

                });
                // Restores the database, because the loop left the connection on the last company.
                cmd.Connection.ChangeDatabase(currentDatabase);
            }
        }

        /// <summary>
        /// Called after we have finished inspecting/storing all the results for the tracker in GS_AcaEligibilityStatuses.
        /// </summary>
        /// <param name="sqlConnection"></param>
        /// <param name="trackerID"></param>
        /// <returns></returns>
        public List<string> FinalizeInspection(SqlConnection sqlConnection, string trackerID)
        {
            // The list may be empty. It gathers IDs over the whole run.
            return eesInMultipleMeasurementGroups;
        }

        /// <summary>
        /// Reads the active, not-ignored statuses from each company, keeps one result per employee,
        /// and attaches each result's per-company group info. It works on an instance that has not
        /// run an inspection, because it sets up the companies and settings itself.
        /// </summary>
        public List<AcaFullTimeStatusResult> GetResultsPage(SqlConnection con, string trackerID)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // No trackerID is passed, so the setup logs nothing.
            SetUpAggGroupAndCompaniesToCalculate(con);
            var results = new List<AcaFullTimeStatusResult>();
            var initialDBName = con.Database;

            foreach (var company in CompaniesToCalculate)
            {
                con.ChangeDatabase(company);
                // Makes this company current and reloads its educational list before its results
                // are read.
                LoadApplicationSettingsForThisCompany(con);


                if (AggGroup != null)
                {
                    LimitingFactorFilter.ApplyTrackerFilters(trackerID, DateTime.Now.Year, con);
                    AddCrossCompanyActiveEmployeesToView(con, trackerID);
                }

                using (var cmd = con.CreateCommand())
                {
                    // Returns only statuses of employees present in the tracker's filtered view,
                    // ordered by employee ID.
                    cmd.CommandText =
                    @"SELECT [statuses].*, [view].[SOCSCNUM], [view].[FRSTNAME] AS [FirstName], [view].[LASTNAME] AS [LastName]
                                            FROM [GS_AcaEligibilityStatuses] AS [statuses]
                                            INNER JOIN [" + 
                        LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID) + 
                        @"] AS [view] ON [statuses].[EmployeeID] = [view].[EMPLOYID]
                                            
                                            WHERE [statuses].[Ignore] = 0 AND [statuses].ActiveResult = 1
                                            ORDER BY statuses.EmployeeID";

                    cmd.CommandTimeout = 15 * 60; //15 minutes

                    using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
                    
                    {
                        while (dr.Read())
                        {
                            // Text that does not parse leaves each value at its enum default.
                            AcaEmployeeType employeeType = default(AcaEmployeeType);
                            AcaEmployeeStatus statusForLastMeasurementPeriod = default(AcaEmployeeStatus);
                            AcaEmployeeStatus statusForThisMeasurementPeriod = default(AcaEmployeeStatus);
                            Enum.TryParse(dr.GetString("EmployeeType"), out employeeType);
                            Enum.TryParse(dr.GetString("StatusForLastMeasurementPeriod"), out statusForLastMeasurementPeriod);
                            Enum.TryParse(dr.GetString("StatusForThisMeasurementPeriod"), out statusForThisMeasurementPeriod);

                            var newEmployee = new AcaFullTimeStatusResult
                            {
                                FirstName = dr.GetString("FirstName"),
                                LastName = dr.GetString("LastName"),
                                AverageHours = dr.GetDecimal("AverageHours"),
                                CalculatedHireDate = dr.GetDate("CalculatedHireDate"),
                                Description = dr.GetString("Description"),

                                EmployeeID = dr.GetString("EmployeeID"),
                                SSN = dr.GetString("SOCSCNUM"),
                                EmployeeName = dr.GetString("EmployeeName"),
                                EmployeeCompanyGroupInfos = new List<EmployeeCompanyGroupInfo>(),
                                EmployeeType = employeeType,

                                MeasurementPeriod = new AcaPeriodRange(dr.GetDate("MeasurementPeriodStart"),
                                    dr.GetDate("MeasurementPeriodEnd")),
                                AdministrativePeriod = new AcaPeriodRange(dr.GetDate("AdministrativePeriodStart"),
                                    dr.GetDate("AdministrativePeriodEnd")),
                                NextVerificationDate = dr.GetDate("NextVerificationDate"),
                                StabilityPeriod = new AcaPeriodRange(dr.GetDate("StabilityPeriodStart"),
                                    dr.GetDate("StabilityPeriodEnd")),

                                StatusForLastMeasurementPeriod = statusForLastMeasurementPeriod,
                                StatusForThisMeasurementPeriod = statusForThisMeasurementPeriod,

                                // Set these to false, since we don't actually want to update eligibility status in this context.
                                UserWantsToIgnoreEligibilityStatus = false,
                                UserWantsToUpdateEligibilityStatus = false,

                                HoursWorkedPerWeekCsv = dr.GetString("HoursWorkedPerWeek"),
                                IsAutomaticallyFullTime = dr.GetBool("IsAutomaticallyFullTime"),
                                IsInInitialMeasurementPeriod = dr.GetBool("IsInInitialMeasurementPeriod"),

                                UpdatedByUser = dr.GetString("UpdatedByUser"),
                                UpdatedDate = dr.GetDate("UpdatedDate"),

                                StatusID = dr.GetInt("StatusID"),
                                IsActiveResult = dr.GetBool("ActiveResult"),
                                Acknowledged = dr.GetBool("Acknowledged"),
                            };
                            // Contains relies on AcaFullTimeStatusResult equality, and the
                            // replacement looks the existing row up by SSN. A duplicate across
                            // companies is replaced only when the new row shows a status change
                            // and the existing one does not.
                            if (!results.Contains(newEmployee))
                            {
                                results.Add(newEmployee);
                            }
                            else
                            {
                                var existing = results.Find(d => d.SSN == newEmployee.SSN);
                                if (!existing.StatusChanged && newEmployee.StatusChanged)
                                {
                                    results.Remove(existing);
                                    results.Add(newEmployee);
                                }
                            }
                        }
                    }
                }

                //load employee status companies
                using (var con2 = new SqlConnection(con.ConnectionString))
                {
                    // A second connection, opened with the same connection string and switched to
                    // the same database, runs the group-info query.
                    con2.Open();
                    con2.ChangeDatabase(con.Database);
                    using (var cmd = con2.CreateCommand())
                    {
                        cmd.CommandText = @"SELECT GS_AcaEligibilityStatusID, GroupID, CompanyID, EmployeeClass, EmployeeID, EmployeeName, gi.EmploymentType FROM GS_AcaEmployeeStatusesGroupInfo gi
                                                        INNER JOIN [" + 
                            LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID) + "] AS [e] ON e.EMPLOYID = gi.EmployeeID";
                        cmd.CommandTimeout = 15 * 60; //15 minutes
                        using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // Group info is attached by StatusID to a result that was already
                                // read. Rows whose status was not kept are skipped.
                                var statusid = dr.GetInt("GS_AcaEligibilityStatusID");
                                var employeeStatus = results.FirstOrDefault(a => a.StatusID == statusid);
                                if (employeeStatus != null)
                                {
                                    var employeeCompanyGroupInformation = new EmployeeCompanyGroupInfo
                                    {
                                        GroupID = dr.GetInt("GroupID"),
                                        CompanyID = dr.GetString("CompanyID"),
                                        EmployeeClass = dr.GetString("EmployeeClass"),
                                        EmployeeID = dr.GetString("EmployeeID"),
                                        EmployeeName = dr.GetString("EmployeeName"),
                                        EmploymentType = dr.GetString("EmploymentType")
                                    };
                                    employeeStatus.EmployeeCompanyGroupInfos.Add(employeeCompanyGroupInformation);
                                }
                            }
                        }

                    }
                }
            }

            con.ChangeDatabase(initialDBName);
            return results;
        }

        /// <summary>
        /// Counts inactive results whose measurement period includes the current server time and
        /// whose average is at least 30 hours, across all employees in the connected database.
        /// </summary>
        public int GetTrendingFullTimeEmployeeCount(SqlConnection con)
        {
            // Trending means an inactive result whose measurement period includes today, averaging
            // at least 30 hours.
            return
                SqlUtils2.ExecuteScalarInt(
                    @"SELECT COUNT(*) FROM GS_AcaEligibilityStatuses WHERE ActiveResult = 0 and GETDATE() between MeasurementPeriodStart and MeasurementPeriodEnd and AverageHours >= 30.0",
                    con);
        }


        /// <summary>
        /// Returns the rows that GetTrendingFullTimeEmployeeCount counts, joined to employee names,
        /// for display.
        /// </summary>
        public DataTable GetTrendingFullTimeEmployeesDataTable(SqlConnection con)
        {
            var results = new DataTable();
            using (var cmd = new SqlCommand(@"
SELECT s.EmployeeID,
    RTRIM(e.FRSTNAME) as [Employee First Name], 
    RTRIM(LASTNAME) as [Employee Last Name],
    s.MeasurementPeriodStart as [Current Measurement Period Start Date],
    s.MeasurementPeriodEnd as [Current Measurement Period End Date],
    s.AverageHours as [Hours/Week to Date],
    'Full-Time' as [Projected Status],
    s.StabilityPeriodStart as [Next Stability Start Date]
    FROM GS_AcaEligibilityStatuses s (NOLOCK)
JOIN UPR00100 e (NOLOCK) on s.EmployeeID = e.EMPLOYID
WHERE s.ActiveResult = 0 and GETDATE() between s.MeasurementPeriodStart and s.MeasurementPeriodEnd and s.AverageHours >= 30.0
", con))

            {
                cmd.CommandTimeout = 15 * 60; //15 minutes
                // Fill opens and then closes the connection itself when it is closed.
                var da = new SqlDataAdapter(cmd);
                da.Fill(results);
            }

            return results;
        }

        /// <summary>
        /// Counts new full-time employees whose coverage falls due next month, using the coverage
        /// settings stored in GSHASH.
        /// </summary>
        public int GetNewEmployeesNeedCoverageNextMonthCount(SqlConnection con)
        {
            int daysAfterHireCoverageRequired = -1;

            // Each setting is looked up by a key pattern, so any key containing the text counts.
            int preLimitedNonAssessOffered = SqlUtils2.ExecuteScalarInt(@"SELECT COUNT(*) FROM GSHASH WHERE [KEY] LIKE '%PreLimitedNonAssessOffered%' AND VALUE LIKE 'True'", con);
            int coverageOfferedDaysAfterHire = SqlUtils2.ExecuteScalarInt(@"SELECT COUNT(*) FROM GSHASH WHERE [KEY] LIKE '%CoverageOfferedDaysAfterHire%' AND VALUE LIKE 'True'", con);
            int coverageFirstOfMonthNext = SqlUtils2.ExecuteScalarInt(@"SELECT COUNT(*) FROM GSHASH WHERE [KEY] LIKE '%CoverageOfferedFirstOfMonthFollowingHire%' AND VALUE LIKE 'True'", con);

            // When the limited non-assessment offer is not set, 90 days after hire is used. If
            // neither setting applies, the value stays -1, which moves the target date one day
            // before hire.
            if (preLimitedNonAssessOffered == 0)
            {
                daysAfterHireCoverageRequired = 90;
            }
            else if (coverageOfferedDaysAfterHire > 0)
            {
                // The number of days is read from the GSHASH row whose key contains
                // DaysAfterHireOffered, cast to int.
                daysAfterHireCoverageRequired = SqlUtils2.ExecuteScalarInt(@"SELECT CAST(VALUE AS INT) FROM GSHASH WHERE [KEY] LIKE '%DaysAfterHireOffered%'", con);
            }

            // With first-of-month coverage, a hire month of last month matches. Otherwise hire
            // plus N days must fall in next month. For example, with N = 90, a 15 Sep hire lands
            // on 14 Dec.
            var firstOfMonthCoverageClause = coverageFirstOfMonthNext > 0 ? $"MONTH(DATEADD(MONTH, 1, s.CalculatedHireDate)) = MONTH(@StartOfNextMonth) AND YEAR(DATEADD(MONTH, 1, s.CalculatedHireDate)) = YEAR(@StartOfNextMonth)" : $"MONTH(DATEADD(DAY, @DaysAfterHireCoverageRequired, s.CalculatedHireDate)) = MONTH(@StartOfNextMonth) AND YEAR(DATEADD(DAY, @DaysAfterHireCoverageRequired, s.CalculatedHireDate)) = YEAR(@StartOfNextMonth)";

            // The clause is built into the SQL text, while the values it uses are passed as
            // parameters.
            using var cmd = new SqlCommand($@"
				SELECT
					COUNT(*)
					FROM GS_AcaEligibilityStatuses s
						JOIN UPR00100 e (NOLOCK) on s.EmployeeID = e.EMPLOYID
					WHERE EmployeeType = 'NewEmployee'
						AND StatusForThisMeasurementPeriod = 'FullTime' 
						AND {firstOfMonthCoverageClause} ", con);
            cmd.CommandTimeout = 15 * 60; //15 minutes
            // In month M this is the first day of month M + 1. In December, AddMonths rolls it to
            // January of the next year, and the MONTH and YEAR tests match that.
            cmd.Parameters.AddWithValue("@StartOfNextMonth", new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1));
            cmd.Parameters.AddWithValue("@DaysAfterHireCoverageRequired", daysAfterHireCoverageRequired);
            int results = 0;
            // Returns -1 when the scalar does not parse as an integer.
            if (int.TryParse(cmd.ExecuteScalar().ToString(), out results))
            {
                return results;
            }
            return -1;
        }

        /// <summary>
        /// Returns the rows that GetNewEmployeesNeedCoverageNextMonthCount counts, as a table for
        /// display.
        /// </summary>
        public DataTable GetNewEmployeesNeedCoverageNextMonthDataTable(SqlConnection con)
        {
            var results = new DataTable();
            int daysAfterHireCoverageRequired = -1;
            
            int preLimitedNonAssessOffered = SqlUtils2.ExecuteScalarInt(@"SELECT COUNT(*) FROM GSHASH WHERE [KEY] LIKE '%PreLimitedNonAssessOffered%' AND VALUE LIKE 'True'", con);
            // This count checks only that the key exists, while the count method also requires the
            // value to be 'True'. The two can disagree.
            int coverageOfferedDaysAfterHire = SqlUtils2.ExecuteScalarInt(@"SELECT COUNT(*) FROM GSHASH WHERE [KEY] LIKE '%DaysAfterHireOffered%'", con);
            int coverageFirstOfMonthNext = SqlUtils2.ExecuteScalarInt(@"SELECT COUNT(*) FROM GSHASH WHERE [KEY] LIKE '%CoverageOfferedFirstOfMonthFollowingHire%' AND VALUE LIKE 'True'", con);
            if(preLimitedNonAssessOffered == 0)
            {
                daysAfterHireCoverageRequired = 90;
            } 
            else if(coverageOfferedDaysAfterHire > 0)
            {
                daysAfterHireCoverageRequired = SqlUtils2.ExecuteScalarInt(@"SELECT CAST(VALUE AS INT) FROM GSHASH WHERE [KEY] LIKE '%DaysAfterHireOffered%'", con);
            }

            var firstOfMonthCoverageClause = coverageFirstOfMonthNext > 0 ? $"MONTH(DATEADD(MONTH, 1, s.CalculatedHireDate)) = MONTH(@StartOfNextMonth) AND YEAR(DATEADD(MONTH, 1, s.CalculatedHireDate)) = YEAR(@StartOfNextMonth)" : $"MONTH(DATEADD(DAY, @DaysAfterHireCoverageRequired, s.CalculatedHireDate)) = MONTH(@StartOfNextMonth) AND YEAR(DATEADD(DAY, @DaysAfterHireCoverageRequired, s.CalculatedHireDate)) = YEAR(@StartOfNextMonth)";
            
            using (var cmd = new SqlCommand($@"
				SELECT
					s.EmployeeID,
					RTRIM(e.FRSTNAME) as [Employee First Name], 
					RTRIM(LASTNAME) as [Employee Last Name],
					s.CalculatedHireDate as [Hire Date],
					s.StatusForThisMeasurementPeriod as [Status],
					'No Offer' as [Offer of Coverage],
					s.StabilityPeriodStart as [Next Stability Start Date]
				FROM GS_AcaEligibilityStatuses s
					JOIN UPR00100 e (NOLOCK) on s.EmployeeID = e.EMPLOYID
				WHERE EmployeeType = 'NewEmployee'
					AND StatusForThisMeasurementPeriod = 'FullTime' --Should I also include unknown?
					AND {firstOfMonthCoverageClause} ", con))
            {
                cmd.Parameters.AddWithValue("@DaysAfterHireCoverageRequired", daysAfterHireCoverageRequired);
                var today = DateTime.Today;
                // Uses DateTime.Today, giving the same month start as the count method.
                cmd.Parameters.AddWithValue("@StartOfNextMonth", new DateTime(today.Year, today.Month, 1).AddMonths(1));

                cmd.CommandTimeout = 15 * 60; //15 minutes
                var da = new SqlDataAdapter(cmd);
                da.Fill(results);
            }

            return results;
        }

        /// <summary>
        /// Counts active, full-time ongoing employees averaging at least 30 hours whose stability
        /// period starts between now and 30 days from now.
        /// </summary>
        public int GetRecentlyFullTimeEmployeesThatNeedCoverageNextStabilityPeriodCount(SqlConnection con)
        {
            return SqlUtils2.ExecuteScalarInt(
                @"
SELECT
    COUNT(*)
FROM GS_AcaEligibilityStatuses s
JOIN UPR00100 e (NOLOCK) on s.EmployeeID = e.EMPLOYID
WHERE EmployeeType = 'OngoingEmployee'
	AND s.ActiveResult = 1
	AND s.AverageHours >= 30.0
	AND StatusForThisMeasurementPeriod = 'FullTime'
	AND s.StabilityPeriodStart BETWEEN GETDATE() AND DATEADD(DAY, 30, GETDATE())", con);
        }

        /// <summary>
        /// Display table for the same rows that the count above counts.
        /// </summary>
        public DataTable GetRecentlyFullTimeEmployeesThatNeedCoverageNextStabilityPeriod(SqlConnection con)
        {
            var results = new DataTable();

            using (var cmd = new SqlCommand(@"
SELECT
	s.EmployeeID,
	RTRIM(e.FRSTNAME) as [Employee First Name], 
    RTRIM(LASTNAME) as [Employee Last Name],
	s.StatusForThisMeasurementPeriod as [Status],
	'No Offer' as [Offer of Coverage],
	s.StabilityPeriodStart as [Next Stability Start Date]
FROM GS_AcaEligibilityStatuses s
JOIN UPR00100 e (NOLOCK) on s.EmployeeID = e.EMPLOYID
WHERE EmployeeType = 'OngoingEmployee'
	AND s.ActiveResult = 1
	AND s.AverageHours >= 30.0
	AND StatusForThisMeasurementPeriod = 'FullTime'
	AND s.StabilityPeriodStart BETWEEN GETDATE() AND DATEADD(DAY, 30, GETDATE())
", con))
            {
                cmd.CommandTimeout = 15 * 60; //15 minutes
                var da = new SqlDataAdapter(cmd);
                da.Fill(results);
            }

            return results;
        }

        /// <summary>
        /// Deletes stored statuses and their group info in the connected company, or in every
        /// company of its aggregate group. resetIgnoredResults removes ignored rows and
        /// resetCachedResults removes the others, so setting both removes every row. The connection
        /// is left on the last company.
        /// </summary>
        public void PerformResetTrackerAction(string trackerId, bool resetCachedResults, bool resetIgnoredResults, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // The group lookup also replaces AggGroup on the instance.
            AggGroup = GetAcaAggregateGroup(con);
            // Without an aggregate group, only the connected database is reset.
            var companies = AggGroup?.CompaniesInGroup?.Select(x => x.ID)?.ToList() ?? new List<string> { con.Database };
            for (var i = 0; i < companies.Count; i++) //Reset for ALL aggregate group companies
            {
                con.ChangeDatabase(companies[i]);
                if (resetIgnoredResults)
                {
                    // Group-info rows are deleted before their statuses so no orphans remain.
                    using (var cmd = new SqlCommand(@"DELETE FROM [GS_AcaEmployeeStatusesGroupInfo]
                                                            WHERE [GS_AcaEligibilityStatusID] IN ( SELECT [StatusID]
						                                                            FROM [GS_AcaEligibilityStatuses]
						                                                            WHERE [Ignore] = 1)

                                                            DELETE FROM GS_AcaEligibilityStatuses WHERE Ignore = 1", con))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }

                if (resetCachedResults)
                {
                    using (var cmd = new SqlCommand(@"DELETE FROM [GS_AcaEmployeeStatusesGroupInfo]
                                                            WHERE [GS_AcaEligibilityStatusID] IN ( SELECT [StatusID]
						                                                            FROM [GS_AcaEligibilityStatuses]
						                                                            WHERE [Ignore] = 0)

                                                            DELETE FROM GS_AcaEligibilityStatuses WHERE Ignore = 0", con))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Stores ACA employees in the database. Will export a copy if the employee passed is ignored or included.
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="groupName"></param>
        /// <param name="employee"></param>
        /// <param name="cmd"></param>
        /// <param name="cancellationToken"></param>
        public void StoreAcaEmployeeCalculationResult(int groupID, string groupName, string employeeID, string employeeName, string employeeClass, string employmentType, DynamicsAcaEmployee employee, SqlCommand cmd, CancellationToken cancellationToken, string trackerID)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            if (cmd.Connection.State != ConnectionState.Open)
            {
                cmd.Connection.Open();
            }

            // Chooses one of three paths for this group, employee, measurement end and stability
            // end: skip or refresh a user-edited row, touch an identical stored result, or replace
            // the stored results with a new row.
            cmd.Parameters.Clear();
            // A row with UpdatedByUser set counts as user-edited.
            cmd.CommandText = "SELECT count(*) FROM GS_AcaEligibilityStatuses WHERE GroupID = @groupID and EmployeeID = @empId and MeasurementPeriodEnd = @measurementEnd and StabilityPeriodEnd = @StabilityEnd and UpdatedByUser IS NOT NULL";
            cmd.CommandTimeout = 15 * 60; //15 minutes
            cmd.Parameters.AddWithValue("@measurementEnd", employee.MeasurementPeriod.EndDate);
            cmd.Parameters.AddWithValue("@StabilityEnd", employee.StabilityPeriod.EndDate);
            cmd.Parameters.AddWithValue("@groupID", groupID);
            cmd.Parameters.AddWithValue("@empId", employeeID);
            
            var userHasEverUpdatedEmployeeInMeasurementPeriod = (int)cmd.ExecuteScalar() > 0;

            if(cancellationToken.IsCancellationRequested)
            {
                return;
            }

            // Rows a user has touched keep their status. Only hours and flags are refreshed, and
            // only when the cached status had no hours.
            if (userHasEverUpdatedEmployeeInMeasurementPeriod && !employee.NeedsUpdate)
            {
                return;
            }
            else if (userHasEverUpdatedEmployeeInMeasurementPeriod)
            {
                // Refreshes the weekly hours and the two flags, leaving the user's status and
                // dates alone.
                cmd.CommandText = "UPDATE GS_AcaEligibilityStatuses SET HoursWorkedPerWeek = @hoursWorkedPerWeek, IsAutomaticallyFullTime = @isFullTime, IsInInitialMeasurementPeriod = @isInitMeasurement  WHERE GroupID = @groupID and EmployeeID = @empId and MeasurementPeriodEnd = @measurementEnd and StabilityPeriodEnd = @StabilityEnd and UpdatedByUser IS NOT NULL";

                cmd.CommandTimeout = 15 * 60; //15 minutes
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@measurementEnd", employee.MeasurementPeriod.EndDate);
                cmd.Parameters.AddWithValue("@StabilityEnd", employee.StabilityPeriod.EndDate);
                cmd.Parameters.AddWithValue("@groupID", groupID);
                cmd.Parameters.AddWithValue("@empId", employeeID);
                cmd.Parameters.AddWithValue("@hoursWorkedPerWeek", employee.HoursWorkedPerWeekStartingCsv);
                cmd.Parameters.AddWithValue("@isFullTime", employee.MemberOfAutomaticFullTimeGroup);
                cmd.Parameters.AddWithValue("@isInitMeasurement", employee.IsInitialMeasurementPeriod);

                cmd.ExecuteNonQuery();
                return;
            }
            else
            {

                cmd.CommandText = "SELECT count(*) FROM GS_AcaEligibilityStatuses WHERE GroupID = @groupID and EmployeeID = @empId and MeasurementPeriodEnd = @measurementEnd and StabilityPeriodEnd = @StabilityEnd and StatusForThisMeasurementPeriod = @status";
                // Adds @status to the four parameters from the first query, which are still on the
                // command.
                cmd.Parameters.AddWithValue("@status", employee.StatusForThisMeasurementPeriod.ToString());
                cmd.CommandTimeout = 15 * 60; //15 minutes
                var exportAlreadyExists = (int)cmd.ExecuteScalar() > 0;

                if(cancellationToken.IsCancellationRequested)
                {
                    return;
                }
                
                if (!exportAlreadyExists)
                {
                    // if the status changed, delete the old results
                    var statusClause = employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.Unknown ? "and StatusForThisMeasurementPeriod = @status" : "";
                    // With a known status, every row for the group, employee and measurement end
                    // is removed; with Unknown, only rows already holding Unknown are removed.
                    // Group-info rows are deleted first, so none point at deleted statuses.
                    cmd.CommandText = $"DELETE FROM GS_AcaEmployeeStatusesGroupInfo WHERE GS_AcaEligibilityStatusID in (SELECT StatusID FROM GS_AcaEligibilityStatuses WHERE GroupID = @groupID and EmployeeID = @empId and MeasurementPeriodEnd = @measurementEnd {statusClause});\n" +
                                      $"DELETE FROM GS_AcaEligibilityStatuses WHERE GroupID = @groupID and EmployeeID = @empId and MeasurementPeriodEnd = @measurementEnd {statusClause};";

                    // Once a measurement period has ended, older results are deactivated so the
                    // new row can be the active one.
                    if (employee.MeasurementPeriod.EndDate < DateTime.Now)
                    {
                        // Appended to the same batch, this clears ActiveResult on every row of the
                        // employee in this database, including rows for other groups and periods.
                        cmd.CommandText += "UPDATE GS_AcaEligibilityStatuses SET ActiveResult = 0 WHERE EmployeeID = @empId ";
                    }

                    cmd.ExecuteNonQuery();
                    
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    cmd.Parameters.Clear();
                    List<SqlParameter> items = new List<SqlParameter>();
                    items.Add(new SqlParameter("GroupID", groupID));
                    items.Add(new SqlParameter("GroupName", groupName));
                    items.Add(new SqlParameter("EmployeeID", employeeID));
                    items.Add(new SqlParameter("EmployeeName", employeeName));
                    items.Add(new SqlParameter("EmployeeClass", employeeClass));
                    items.Add(new SqlParameter("EmploymentType", employmentType ?? "None"));
                    items.Add(new SqlParameter("Position", employee.Position));
                    items.Add(new SqlParameter("Location", employee.Location));

                    // Set to the day after the measurement period ends.
                    items.Add(new SqlParameter("StatusVerificationDate", employee.MeasurementPeriod.EndDate.AddDays(1)));
                    items.Add(new SqlParameter("NextVerificationDate", employee.NextVerificationDate));

                    items.Add(new SqlParameter("CalculatedHireDate", employee.CalculatedHireDate));

                    items.Add(new SqlParameter("StatusForThisMeasurementPeriod", employee.StatusForThisMeasurementPeriod.ToString()));
                    items.Add(new SqlParameter("StatusForLastMeasurementPeriod", employee.StatusForLastMeasurementPeriod.ToString()));
                    items.Add(new SqlParameter("DateOfStatusForLastMeasurementPeriod", employee.DateOfStatusForLastMeasurementPeriod));
                    items.Add(new SqlParameter("EmployeeType", employee.EmployeeType.ToString()));

                    items.Add(new SqlParameter("MeasurementPeriodStart", employee.MeasurementPeriod.StartDate));
                    items.Add(new SqlParameter("MeasurementPeriodEnd", employee.MeasurementPeriod.EndDate));

                    items.Add(new SqlParameter("AdministrativePeriodStart", employee.AdministrativePeriod.StartDate));
                    items.Add(new SqlParameter("AdministrativePeriodEnd", employee.AdministrativePeriod.EndDate));

                    items.Add(new SqlParameter("StabilityPeriodStart", employee.StabilityPeriod.StartDate));
                    items.Add(new SqlParameter("StabilityPeriodEnd", employee.StabilityPeriod.EndDate));

                    items.Add(new SqlParameter("AverageHours", employee.AverageHours));
                    items.Add(new SqlParameter("Description", employee.Description));
                    items.Add(new SqlParameter("CalculationDescription", employee.AcaCalculationDescription));
                    // New rows are always inserted as not ignored.
                    items.Add(new SqlParameter("Ignore", false));
                    // A result is active once its measurement period has ended, or during a
                    // still-running initial measurement period.
                    items.Add(new SqlParameter("ActiveResult", employee.MeasurementPeriod.EndDate < DateTime.Now || ((employee.MeasurementPeriod.EndDate.Date > DateTime.Today) && employee.IsInitialMeasurementPeriod)));
                    items.Add(new SqlParameter("InsertedDate", DateTime.Now));
                    // 1900-01-01 marks the row as not edited by a user, which
                    // GetCachedEmployeeResults tests for.
                    items.Add(new SqlParameter("UpdatedDate", new DateTime(1900, 1, 1)));
                    items.Add(new SqlParameter("LastInspected", DateTime.Now));
                    items.Add(new SqlParameter("InspectedByMachine", Environment.MachineName));
                    items.Add(new SqlParameter("InspectedByUser", Environment.UserName));

                    // Sized explicitly at 2000 characters for the weekly-hours CSV.
                    items.Add(new SqlParameter("HoursWorkedPerWeek", SqlDbType.VarChar, 2000) { Value = employee.HoursWorkedPerWeekStartingCsv });
                    items.Add(new SqlParameter("IsAutomaticallyFullTime", employee.MemberOfAutomaticFullTimeGroup));
                    items.Add(new SqlParameter("IsInInitialMeasurementPeriod", employee.IsInitialMeasurementPeriod));
                    items.Add(new SqlParameter("Acknowledged", SqlDbType.Bit) { Value = false });
                    try
                    {
                        SqlUtils.TableInsert("GS_AcaEligibilityStatuses", items.ToArray(), cmd);
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteToLog("error on table insert:" + cmd.CommandText, ex);
                        throw;
                    }

                    if(cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                }
                else
                {
                    // Ensure the user is automatically excluded from group in the next pass.
                    if (employee.MeasurementPeriod.EndDate < DateTime.Now || ((employee.MeasurementPeriod.EndDate.Date > DateTime.Today) && employee.IsInitialMeasurementPeriod))
                    {
                        // This clears ActiveResult on all of the employee's rows. The update below
                        // then writes ActiveResult for the row matched by pars, and the value it
                        // sends is true by this same test.
                        cmd.CommandText = "UPDATE GS_AcaEligibilityStatuses SET ActiveResult = 0 WHERE EmployeeID = @empId";
                        cmd.ExecuteNonQuery();
                    }

                    if(cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    // need to update the lastinspected time for active employees
                    cmd.Parameters.Clear();
                    List<SqlParameter> items = new List<SqlParameter>();
                    items.Add(new SqlParameter("LastInspected", DateTime.Now));
                    items.Add(new SqlParameter("ActiveResult", employee.MeasurementPeriod.EndDate < DateTime.Now || ((employee.MeasurementPeriod.EndDate.Date > DateTime.Today) && employee.IsInitialMeasurementPeriod)));

                    // The initial-period flag is kept only while that period has not yet ended.
                    items.Add(new SqlParameter("IsInInitialMeasurementPeriod", employee.IsInitialMeasurementPeriod && employee.MeasurementPeriod.EndDate.Date >= DateTime.Today));

                    // Refreshed because later passes in GetBatchedList can change the prior
                    // status.
                    items.Add(new SqlParameter("StatusForLastMeasurementPeriod", employee.StatusForLastMeasurementPeriod.ToString()));

                    List<SqlParameter> pars = new List<SqlParameter>();
                    pars.Add(new SqlParameter("GroupID", groupID));
                    pars.Add(new SqlParameter("EmployeeID", employee.EmployeeID));
                    pars.Add(new SqlParameter("MeasurementPeriodEnd", employee.MeasurementPeriod.EndDate));
                    // The matched row is found by group, employee, measurement end and status. The
                    // stability end is not part of this match.
                    pars.Add(new SqlParameter("StatusForThisMeasurementPeriod", employee.StatusForThisMeasurementPeriod.ToString()));
                    try
                    {
                        SqlUtils.TableUpdate("GS_AcaEligibilityStatuses", items.ToArray(), pars.ToArray(), cmd);
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteToLog("error on table update:" + cmd.CommandText, ex);
                        throw;
                    }

                    if(cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                }
            }
            
            // Get the ID of the employee's status that was just inserted/updated so we can insert the employee's calculation results for the given measurement group's companies
            // (for an employee that works cross-companies)
            SaveEmployeeGroupInfo(groupID, employeeID, employee, cmd, cancellationToken);
            // Runs after an insert or an identical-row update, but not after the user-edited
            // paths, which return earlier.
            SaveToCustomGPLocationIfApplicable(cmd.Connection, cancellationToken, employee ,null, trackerID);
        }
        
        /// <summary>
        /// Writes the employee's status into the extra location named by DynUpdateLocation,
        /// updating the employee's row if one exists and inserting otherwise. Does nothing when no
        /// location is configured or no employee is given.
        /// </summary>
        private void SaveToCustomGPLocationIfApplicable(SqlConnection con, CancellationToken cancellationToken, DynamicsAcaEmployee employee = null, AcaFullTimeStatusResult employeeResult = null, string trackerID = null)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            if (DynUpdateLocation == null || (employee == null && employeeResult == null))
            {
                return;
            }

            AcaEmployeeStatus statusForLastMeasurementPeriod;
            string empId;
            
            if(employee != null)
            {
                empId = employee.EmployeeID;
                // Automatic full-time members are always written out as FullTime.
                statusForLastMeasurementPeriod = employee.MemberOfAutomaticFullTimeGroup ? AcaEmployeeStatus.FullTime : employee.StatusForThisMeasurementPeriod;
            }
            else
            {
                empId = employeeResult.EmployeeID;
                statusForLastMeasurementPeriod = employeeResult.IsAutomaticallyFullTime ? AcaEmployeeStatus.FullTime : employeeResult.StatusForThisMeasurementPeriod;
            }

            using var cmd = con.CreateCommand();
            // The table and field names come from the update-location object; the employee ID is
            // passed as a parameter.
            cmd.CommandText = @"SELECT COUNT(*) FROM " + DynUpdateLocation.TableName + " WHERE " + DynUpdateLocation.EmployeeFieldName + " = @EmpID";
            cmd.Parameters.Add("@EmpID", SqlDbType.VarChar).Value = empId;
            // Update if a row exists for the employee, otherwise insert.
            bool recordExists = (int)cmd.ExecuteScalar() > 0;
            // The location converts the status into its own stored value.
            cmd.Parameters.AddWithValue("@value", DynUpdateLocation.GetUpdateValue(statusForLastMeasurementPeriod));
            cmd.CommandText = recordExists ? DynUpdateLocation.GetUpdateSqlWithParameters() : DynUpdateLocation.GetInsertSqlWithParameters();
            cmd.ExecuteNonQuery();
            // The full SQL is attached to the internal log entry.
            TheirCompanyLogger.For().LogFullEvent(empId, "AcaEligibilityTrackerData.SaveToCustomGPLocationIfApplicable", trackerID,
                "", EventInitiators.User, $"Updating {DynUpdateLocation.TableName}.{DynUpdateLocation.FieldName} to {DynUpdateLocation.GetUpdateValue(statusForLastMeasurementPeriod)}",
                $"EEID: {empId}", EventReportVisibility.Internal, "SQL: " + cmd.CommandText);
        }

        /// <summary>
        /// Replaces the per-company group-info rows of one status row with the employee's current
        /// EmployeeCompanyGroupInfos. A statusID of 0 or less is looked up from the status row just
        /// stored.
        /// </summary>
        private void SaveEmployeeGroupInfo(int groupID, string employeeID, DynamicsAcaEmployee employee, SqlCommand cmd, CancellationToken cancellationToken, int statusID = 0)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            if(statusID <= 0)
            {
                cmd.Parameters.Clear();
                // The lookup matches on group, employee, measurement end and calculated status.
                cmd.CommandText = @"SELECT StatusID
                                FROM GS_AcaEligibilityStatuses
                                WHERE GroupID = @GroupID 
                                    AND EmployeeID = @EmployeeID
                                    AND MeasurementPeriodEnd = @MeasurementPeriodEnd 
                                    AND StatusForThisMeasurementPeriod = @StatusForThisMeasurementPeriod";

                cmd.Parameters.Add("GroupID", SqlDbType.Int).Value = groupID;
                cmd.Parameters.Add("EmployeeID", SqlDbType.VarChar, 20).Value = employeeID;
                cmd.Parameters.Add("MeasurementPeriodEnd", SqlDbType.DateTime).Value = employee.MeasurementPeriod.EndDate;
                cmd.Parameters.Add("StatusForThisMeasurementPeriod", SqlDbType.VarChar, 15).Value = employee.StatusForThisMeasurementPeriod.ToString();
                cmd.CommandTimeout = 15 * 60; //15 minutes
                // The cast throws if no status row matches, for example when a user edited the
                // status so it no longer equals the calculated one.
                statusID = (int)cmd.ExecuteScalar();

                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }
            }

            cmd.Parameters.Clear();
            // Existing group info is replaced, so reruns do not duplicate company rows.
            cmd.CommandText = @"DELETE FROM [GS_AcaEmployeeStatusesGroupInfo] WHERE [GS_AcaEligibilityStatusID] = @Status";
            cmd.Parameters.Add("Status", SqlDbType.Int).Value = statusID;
            cmd.ExecuteNonQuery();

            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            // These parameters are added once, and only their values change for each company row.
            var companyIDParam = cmd.Parameters.Add("CompanyID", SqlDbType.VarChar, 20);
            var employeeIDParam = cmd.Parameters.Add("EmployeeID", SqlDbType.VarChar, 20);
            var employeeNameParam = cmd.Parameters.Add("EmployeeName", SqlDbType.VarChar, 75);
            var employeeClassParam = cmd.Parameters.Add("EmployeeClass", SqlDbType.VarChar, 20);
            var employeeTypeParam = cmd.Parameters.Add("EmploymentType", SqlDbType.VarChar, 20);
            var groupIDParam = cmd.Parameters.Add("GroupID", SqlDbType.Int);

            cmd.CommandText = @"INSERT INTO [GS_AcaEmployeeStatusesGroupInfo]([GS_AcaEligibilityStatusID]
                                                                                ,[CompanyID]
                                                                                ,[EmployeeID]
                                                                                ,[EmployeeName]
                                                                                ,[EmployeeClass]
                                                                                ,[EmploymentType]
                                                                                ,[GroupID])
                                                                        VALUES (@Status
                                                                               ,@CompanyID
                                                                               ,@EmployeeID
                                                                               ,@EmployeeName
                                                                               ,@EmployeeClass
                                                                               ,@EmploymentType
                                                                               ,@GroupID)";

            foreach (var item in employee.EmployeeCompanyGroupInfos)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                companyIDParam.Value = item.CompanyID;
                employeeIDParam.Value = item.EmployeeID;
                employeeNameParam.Value = item.EmployeeName;
                employeeClassParam.Value = item.EmployeeClass;
                employeeTypeParam.Value = item.EmploymentType;
                groupIDParam.Value = item.GroupID;

                // One insert per company. For example, an employee working in two companies gets
                // two rows under one status.
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds SQL that counts transaction rows, not distinct employees, in the given table for
        /// last year and this year, limited to the listed pay types with positive units and rate.
        /// </summary>
        public string GetAcaEmployeeInfoFromGPCountSql(string employeesTable)
        {
            return $@"select COUNT(*)
                                            from {employeesTable} ee (NOLOCK)
                                            JOIN GSCompanyView gs (NOLOCK) on 1 = 1
                                            JOIN UPR30300 trx (NOLOCK) on trx.EMPLOYID = ee.EMPLOYID
                                            JOIN UPR40600 pay (NOLOCK) on pay.PAYRCORD = trx.PAYROLCD
                                            LEFT JOIN SY00600 sy (NOLOCK) on sy.LOCATNID = ee.LOCATNID
                                            WHERE trx.PYRLRTYP = 1 and trx.YEAR1 >= YEAR(GETDATE()) - 1 and pay.PAYTYPE in (1,2,6,7,8,9)
                                            and trx.UNTSTOPY > 0 and trx.PAYRATE > 0 ";
        }

        /// <summary>
        /// Counts absence rows that start last year or later and have positive daily hours.
        /// </summary>
        public string GetAcaFMLAFromGPCountSql()
        {
            return "SELECT COUNT(*) FROM BE011031 WHERE YEAR(ABSENCESTARTDATE_I) >= YEAR(GETDATE())-1 and HOURSWORKEDPERDAY_I > 0";
        }

        /// <summary>
        /// activeOnly adds a filter on INACTIVE = 0.
        /// </summary>
        public string GetEmployeeFromGPCountSql(string employeesTable, bool activeOnly = false)
        {
            return $@"SELECT COUNT(*) FROM {employeesTable}" + (activeOnly ? " WHERE INACTIVE = 0" : "");
        }

        /// <summary>
        /// Compresses GS_EEFullTimeGroupHistory into, for each employee, the first observation plus
        /// each later observation where full-time new-hire membership flips. For example,
        /// observations with classes A, A, B, B, A, where only B is in the list, give three
        /// entries: the first A, the first B and the last A.
        /// </summary>
        public static Dictionary<string, List<MovedToFullTimeGroupInfo>> GetFullTimeGroupMemberHistory(SqlCommand cmd, List<string> newHireFullTimeClasses, List<string> newHireFullTimeEmploymentTypes)
        {
            // Lookups ignore case, so employee IDs differing only in case share one entry.
            Dictionary<string, List<MovedToFullTimeGroupInfo>> empTransferList = new Dictionary<string, List<MovedToFullTimeGroupInfo>>(StringComparer.OrdinalIgnoreCase);
            // Holds the employee ID of the previous row, so a row with a new ID starts a new
            // entry.
            string employee = "";
            bool isMovedToFullTimeGroup = false;

            // Rows arrive grouped per employee, oldest observation first. Only the first row and
            // later changes in full-time-group membership are kept.
            cmd.CommandText = "select [EmployeeID], [EmployeeClass], [EmploymentType], [DateObserved] FROM GS_EEFullTimeGroupHistory ORDER BY [EmployeeID] DESC, DateObserved";
            cmd.CommandTimeout = 15 * 60; //15 minutes
            using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    var empClass = dr.GetString("EmployeeClass");
                    var empType = dr.GetString("EmploymentType");
                    // An observation counts as membership when its class is in the class list or
                    // its employment type is in the type list.
                    MovedToFullTimeGroupInfo item = new MovedToFullTimeGroupInfo(dr.GetDate("DateObserved"), empClass, empType, (newHireFullTimeClasses.Contains(empClass) || newHireFullTimeEmploymentTypes.Contains(empType)));

                    // The ID comparison here is case-sensitive while the dictionary is not, so two
                    // IDs differing only in case would reach Add twice and throw
                    // ArgumentException.
                    if (employee != dr.GetString("EmployeeID"))
                    {
                        employee = dr.GetString("EmployeeID");
                        empTransferList.Add(employee, new List<MovedToFullTimeGroupInfo>() { item });
                        isMovedToFullTimeGroup = item.MemberOfFullTimeNewHireGroup;
                    }
                    else if (isMovedToFullTimeGroup != item.MemberOfFullTimeNewHireGroup)
                    {
                        empTransferList[employee].Add(item);
                        isMovedToFullTimeGroup = item.MemberOfFullTimeNewHireGroup;
                    }

                }
            }
            return empTransferList;
        }

        /// <summary>
        /// Collects the employee IDs selected by the company's educational-employee settings. Each
        /// setting value names a table, a field, a match value and an ID column, separated by '|'.
        /// Values containing other characters, or not splitting into exactly four parts, are
        /// ignored.
        /// </summary>
        public List<string> GetEducationalEmployeesForCompany(SqlConnection con)
        {
            List<string[]> settings = new List<string[]>();
            List<string> employees = new List<string>();
            
            if(con.State != ConnectionState.Open)
            {
                con.Open();
            }
            
            using (var cmd = new SqlCommand("SELECT * FROM GS_AcaEligibilitySettings where Name = 'EducationalEmployeeSettings'", con))
            {
                cmd.CommandTimeout = 15 * 60; //15 minutes
                using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while(dr.Read())
                    {
                        string edSetting = dr.GetString("Value");

                        if (!string.IsNullOrWhiteSpace(edSetting))
                        {
                            // Ensure this is not junk data/SQL injection.
                            if (edSetting.Any(x => char.IsLetterOrDigit(x) == false && x != '|' && x != '_') || string.IsNullOrWhiteSpace(edSetting))
                            {
                                // For example, "Table_A|Field1|X|EmpId" passes the check, while
                                // any space, dot or hyphen causes the whole setting to be skipped.
                                continue;
                            }

                            // $[0] = TableName, $[1] = FieldName, $[2] = Operator/Custom Value, $[3] = ID` s
                            string[] arr = edSetting.Split('|');

                            // Settings with other than four parts are ignored.
                            if (arr.Length == 4) 
                            {
                                settings.Add(arr);
                            }
                        }
                    }
                }
            }

            // All settings are read first, so their reader is closed before the per-setting
            // queries run on the same connection.
            foreach (var settingToProcess in settings)
            {
                // The table, field and ID column come from the filtered setting. Only the
                // comparison value is sent as a parameter.
                using (var cmd = new SqlCommand("select " + settingToProcess[3] + " as [EmployeeID] from " + settingToProcess[0] + " where " + settingToProcess[1] + " = @Value", con))
                {
                    // AddWithValue sends the third part as a string.
                    cmd.Parameters.AddWithValue("@Value", settingToProcess[2]);
                    using (var dr = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            var empID = dr.GetString("EmployeeID");
                            // IDs found by several settings are kept only once.
                            if (!employees.Contains(empID))
                            {
                                employees.Add(empID);
                            }
                        }
                    }
                }
            }

            return employees;
        }
    }
}
