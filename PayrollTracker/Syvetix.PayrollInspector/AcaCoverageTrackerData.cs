/*
 * Reads and writes the data an ACA employee coverage tracker works from: cached 1095 results,
 * dependents and their covered dates, coverage offer overrides, eligibility statuses and wages,
 * for one company database or every company in an aggregate group. InitializeEmployeeInspection
 * loads the aggregate group, measurement groups and batch size, fills GS_TrackerBatching and
 * records the highest batch record ID. GetNextInspectionBatch then yields GatherEligibilityData
 * batches, and the coverage, dependent and wage gatherers read the same batch through the shared
 * currentBatchIndex and batchSize. Many methods move one shared connection between company
 * databases with ChangeDatabase, and saved edits go to the database named on each record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using static Syvetix.GSUtils.GreatPlains;
using Syvetix.PayrollInspector.Filtering;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.AcaTrackerData;
using static Syvetix.SqlUtils2;
using Syvetix.AffordableCareAct;
using IDpiDataSource;
using global::IDpiDataSource.Models;
using Dapper;
using System.Threading;

namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// Represents the data access layer for the ACA coverage tracker.
    /// </summary>
    public class AcaCoverageTrackerData
    {
        /// <summary>
        /// Defaults to CancellationToken.None until InitializeEmployeeInspection stores the
        /// caller's token. GatherCurrentEmployeeCoverages, GetIgnoredEmployees,
        /// GatherEligibilityData and GetAcaWages check it on every row read and stop early; the
        /// last three return null rather than partial results.
        /// </summary>
        CancellationToken cancellationToken = default(CancellationToken);

        /// <summary>
        /// The tracker ID.
        /// </summary>
        public const string TrackerID = "AcaEmployeeCoverageTracker";
        /// <summary>
        /// The measurement groups configured for thus DP
        /// </summary>
        private List<DynamicsAcaMeasurementGroup> MeasurementGroups = null;
        /// <summary>
        /// The companies to calculate from teh DPs perspective
        /// </summary>
        private List<string> CompaniesToCalculate { get; set; }
        /// <summary>
        /// The agg group to use
        /// </summary>
        private DynamicsAcaAggregateGroup AggGroup { get; set; }
        /// <summary>
        /// Company database taken from the second item of InitializeEmployeeInspection's
        /// additionalData. The batching rows are inserted there, and GatherEligibilityData is
        /// handed this company for every batch.
        /// </summary>
        private string currentCompany = null;
        /// <summary>
        /// Holds social currently being worked on
        /// </summary>
        private string social = null;
        /// <summary>
        /// Copied from SettingsStore.BatchSize at initialization. It is the TOP count of each
        /// eligibility batch, and the step added to lastBatchRecordIDseen when a batch yields no
        /// employees.
        /// </summary>
        private int batchSize;
        /// <summary>
        /// Starts as the current calendar year and is replaced by the first item of additionalData.
        /// GatherEligibilityData and GetNecessaryCountsAndRowNumbersForInspection test stability
        /// periods against it.
        /// </summary>
        private int inspectionYear = DateTime.Now.Year;
        /// <summary>
        /// The list of employees that are in multiple companies
        /// </summary>
        private List<string> EmployeesThatWorkInMultipleCompanies { get; set; }   
        
        /// <summary>
        /// GP settings
        /// </summary>
        public GpAcaSettingsStore SettingsStore { get; set; }
        /// <summary>
        /// The Data Porovider
        /// </summary>
        public IDpiDataSource dataSource { get; set; }
        
        /// <summary>
        /// GPs implementation for getting the settings store.
        /// </summary>
        /// <param name="dataSource">The IDpiDataSource this is requesting the settings store from.</param>
        /// <param name="sqlConnectionString">A connection string to the database.</param>
        /// <returns></returns>
        public GpAcaSettingsStore GetSettingsObject(IDpiDataSource dataSource, string sqlConnectionString)
        {
            // Creates the store on the first call and caches it in SettingsStore. Later calls
            // return that same store even when they pass a different data source or connection
            // string.
            return SettingsStore != null ? SettingsStore : SettingsStore = new GpAcaSettingsStore(dataSource, sqlConnectionString);
        }

        /// <summary>
        /// The tracker specific actions for resetting the tracker, outside of the normal actions.
        /// </summary>
        /// <param name="TrackerID">The ID fo the tracker</param>
        /// <param name="resetCachedResults">[True] if the cached results should be erased, [False] otherwise.</param>
        /// <param name="resetIgnoredResults">[True] if the ignored results should be erased, [False] otherwise.</param>
        /// <param name="con">The connection to the database</param>
        public void PerformAdditionalResetTrackerAction(string TrackerID, bool resetCachedResults, bool resetIgnoredResults, SqlConnection con)
        {
            // Open is called without checking the state, so the connection must arrive closed; an
            // already open SqlConnection throws InvalidOperationException here.
            con.Open();
            var unneededout = new List<string>();
            // ConfigureAggGroup fills the cross-company employee list only when the list passed in
            // is non-null. Here that list is discarded and only the company IDs are used; they
            // fall back to the connection's own database when there is no aggregate group.
            var aggCompanies = ConfigureAggGroup(con, ref unneededout);
            for (int i = 0; i < aggCompanies.Count; i++)
            {
                // Each company keeps its own results tables, so the deletes run once per company.
                // The connection is left on the last company in the list.
                con.ChangeDatabase(aggCompanies[i]);
                if(resetIgnoredResults)
                {
                    // Ignored results are the rows whose IgnoredDate is after the 1900-01-01
                    // sentinel, while plain cached rows keep the sentinel. The two resets below
                    // tell them apart by that test.
                    using (var cmd = new SqlCommand("DELETE FROM GS_AcaEmployeeCoverageResults WHERE IgnoredDate > '1/1/1900'", con))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                if(resetCachedResults)
                {
                    // A cached reset also empties every GS_Aca1095 and GS_Aca1095Dependents row in
                    // the company, not only the rows tied to the deleted results.
                    using (var cmd = new SqlCommand("DELETE FROM GS_AcaEmployeeCoverageResults WHERE IgnoredDate = '1/1/1900'; " +
                                                    "DELETE FROM GS_Aca1095; " + 
                                                    "DELETE FROM GS_Aca1095Dependents;", con))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes AggGroup, CompaniesToCalculate and EmployeesThatWorkInMultipleCompanies from
        /// SettingsStore, which must already be set. With an aggregate group, the company list
        /// becomes the group's company IDs and the group's cross-company duplicate view is updated
        /// when the group decides it must be. With no group, or a group with no companies, the list
        /// holds the connection's current database.
        /// </summary>
        private void SetUpAggGroupAndCompaniesToCalculate(SqlConnection con)
        {
            if (CompaniesToCalculate == null)
            {
                CompaniesToCalculate = new List<string>();
            }
            //try to GET the agggroup information here that way it's available to all parts of the system.
            AggGroup = SettingsStore.GetAcaAggregateGroup(con);
            if (AggGroup != null)
            {
                CompaniesToCalculate = AggGroup.CompaniesInGroup.Select(c => c.ID).ToList();

                EmployeesThatWorkInMultipleCompanies = AggGroup.GetAggGroupEmployeesThatWorkCrossCompanies(con, null);
                AggGroup.UpdateAggCrossCompanyDuplicateEmployeesViewIfNessesary(con);
            }
            if (CompaniesToCalculate.Count == 0)
            {
                CompaniesToCalculate.Add(con.Database);
            }
        }

        /// <summary>
        /// Gets the cached results of the data from the GS_Aca* tables
        /// </summary>
        /// <param name="con">The connection to the database</param>
        /// <param name="trackerID">The tracker ID</param>
        /// <param name="empSSN">Optional social security number to limit the results to a single employee</param>
        /// <returns>The cached results from the database</returns>
        public List<AcaCoverageResult> GetResultsPage(SqlConnection con, string trackerID, string empSSN = null)
        {
            // Opens only when needed, so the method accepts a connection that is either open or
            // closed.
            if(con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // Re-reads the aggregate group on each call, so CompaniesToCalculate reflects the
            // current settings before the loop below.
            SetUpAggGroupAndCompaniesToCalculate(con);

            var aggData = new List<AcaCoverageResult>();
            // Remembered for two reasons: the connection returns to this database after visiting
            // each company, and duplicate employees are merged with this company's record taking
            // priority.
            var originalCompany = con.Database;
            foreach (var company in CompaniesToCalculate)
            {
                // The connection moves into each company in turn, and every row read there is
                // stamped with that company as its CompanyID.
                con.ChangeDatabase(company);
                // The tracker filters are re-applied only in an aggregate group. They run once per
                // company database, for the current calendar year, before that company's filtered
                // employee view is queried.
                if (AggGroup != null)
                {
                    LimitingFactorFilter.ApplyTrackerFilters(trackerID, DateTime.Now.Year, con);
                }

                // Each 1095 row is joined to its employee in the tracker's filtered view, to the
                // coverage result for the same year, and to the employee's active eligibility
                // status. The WHERE keeps rows whose hire year is not after AcaYear (AcaYear
                // itself when there is no calculated hire date). The employee must also be active
                // or have been inactivated in or after AcaYear. For AcaYear 2023, an employee
                // inactivated in 2024 stays and one inactivated in 2022 drops. Because those tests
                // read view columns, 1095 rows with no matching view employee fail them as well.
                using (var cmd = con.CreateCommand())
                {
                    //query for all items in the 1095C that are valid with the current limiting factor view state.
                    cmd.CommandText = (@"
SELECT [Ten95].[AcaYear],
    [Ten95].[EmployeeID],
    [View].[FRSTNAME] AS FirstName,
    [View].[LASTNAME] AS LastName,
    [View].[SOCSCNUM] AS [SocialSecurityNumber],
    [Ten95].[Month1Coverage], [Ten95].[Month2Coverage], [Ten95].[Month3Coverage], [Ten95].[Month4Coverage], [Ten95].[Month5Coverage], [Ten95].[Month6Coverage], [Ten95].[Month7Coverage], [Ten95].[Month8Coverage], [Ten95].[Month9Coverage], [Ten95].[Month10Coverage], [Ten95].[Month11Coverage], [Ten95].[Month12Coverage],
    [Ten95].[Month1MVCost], [Ten95].[Month2MVCost], [Ten95].[Month3MVCost], [Ten95].[Month4MVCost], [Ten95].[Month5MVCost], [Ten95].[Month6MVCost], [Ten95].[Month7MVCost], [Ten95].[Month8MVCost], [Ten95].[Month9MVCost], [Ten95].[Month10MVCost], [Ten95].[Month11MVCost], [Ten95].[Month12MVCost],
    [Ten95].[Month1SafeHarbor], [Ten95].[Month2SafeHarbor], [Ten95].[Month3SafeHarbor], [Ten95].[Month4SafeHarbor], [Ten95].[Month5SafeHarbor], [Ten95].[Month6SafeHarbor], [Ten95].[Month7SafeHarbor], [Ten95].[Month8SafeHarbor], [Ten95].[Month9SafeHarbor], [Ten95].[Month10SafeHarbor], [Ten95].[Month11SafeHarbor], [Ten95].[Month12SafeHarbor],
    [Ten95].[SelfInsuredIndicator],
    [Results].[FullTimeStatus],
    [Results].[CoverageOffered],
    [Results].[CoverageStatus],
    [Results].[MemberOfAutomaticFullTimeGroup]
    FROM [GS_Aca1095] AS [Ten95]
LEFT JOIN [" + LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID) + @"] AS [View] ON [Ten95].[EmployeeID] = [View].[EMPLOYID]
LEFT JOIN [GS_AcaEmployeeCoverageResults] AS [Results] ON [Ten95].[EmployeeID] = [Results].[EmployeeId] AND [Ten95].[AcaYear] = [Results].[Year]
JOIN [GS_AcaEligibilityStatuses] AS [es] ON [es].[EmployeeID] = [Ten95].[EmployeeID] AND [es].[ActiveResult] = 1
WHERE
	YEAR(ISNULL([es].[CalculatedHireDate],[Ten95].[AcaYear])) <= [Ten95].[AcaYear] AND
    ([View].[INACTIVE] = 0 OR YEAR([View].[DEMPINAC]) >= [Ten95].[AcaYear])  ");
                    // The optional SSN filter is appended after the WHERE and passed as a
                    // parameter, which limits the page to one person in every company visited.
                    if (!string.IsNullOrEmpty(empSSN))
                    {
                        cmd.CommandText += " AND [View].SOCSCNUM = @empSSN";
                        cmd.Parameters.AddWithValue("@empSSN", empSSN);
                    }
                    // CommandTimeout is in seconds, so this query may run for up to fifteen
                    // minutes per company.
                    cmd.CommandTimeout = 900;
                    // The reader is cast to GSSqlDataReader so columns can be read by name; the
                    // cast requires ExecuteReader to return that type.
                    using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                    {
                        AcaShortCoverageStatusForFilter stat;
                        while (reader.Read())
                        {
                            var empResult = new AcaCoverageResult();
                            empResult.EmployeeID = reader.GetString("EmployeeID");
                            empResult.CompanyID = company;
                            empResult.FirstName = reader.GetString("FirstName");
                            empResult.LastName = reader.GetString("LastName");
                            empResult.IsSelfInsured = reader.GetBool("SelfInsuredIndicator");
                            empResult.SocialSecurityNumber = reader.GetString("SocialSecurityNumber");
                            empResult.MemberOfAutomaticFullTimeGroup = reader.GetBool("MemberOfAutomaticFullTimeGroup");
                            // Enum.TryParse sets stat to the enum's default value when the stored
                            // text is not a member name, so an unknown status does not throw.
                            Enum.TryParse<AcaShortCoverageStatusForFilter>(reader.GetString("CoverageStatus"), out stat);
                            empResult.CoverageStatus = stat;

                            var stats = new List<AcaSafeHarbor>();
                            var costs = new List<decimal>();
                            var covCodes = new List<int>();

                            // Builds three parallel 12-entry lists in which index 0 is Month1 and
                            // index 11 is Month12. A safe harbor or cost that fails to parse
                            // becomes the enum default or 0m.
                            for (int i = 1; i <= 12; i++)
                            {
                                AcaSafeHarbor safeHarbor;
                                Enum.TryParse<AcaSafeHarbor>(reader.GetString(string.Format("Month{0}SafeHarbor", i)), out safeHarbor);
                                stats.Add(safeHarbor);

                                decimal cost = 0m;
                                decimal.TryParse(reader.GetString(string.Format("Month{0}MVCost", i)), out cost);
                                costs.Add(cost);

                                covCodes.Add(reader.GetInt(string.Format("Month{0}Coverage", i)));
                            }

                            AcaShortCoverageStatusForFilter fullTimeLimitingFactor = 0;
                            Enum.TryParse<AcaShortCoverageStatusForFilter>(reader.GetString("CoverageStatus"), out fullTimeLimitingFactor);

                            empResult.SafeHarborStatuses = stats;
                            empResult.MinimumValueCost = costs;
                            empResult.DPICoverageCodes = covCodes;
                            empResult.Year = reader.GetInt("AcaYear");
                            // CoverageOffered is stored as text. Only "True", after trimming,
                            // gives true; any other value gives false.
                            empResult.CoverageOffered = reader.GetString("CoverageOffered").Trim() == "True";

                            aggData.Add(empResult);
                        }
                    }
                }
            }

            // Puts the connection back on the database it had on entry, because the loop left it
            // on the last company.
            con.ChangeDatabase(originalCompany);

            // Merges rows for the same SSN found in several companies and keeps only the two
            // newest years.
            return CombineAggregateEmployeesBySSN(aggData, originalCompany);
        }

        /// <summary>
        /// Returns the rows of the newest AcaYear followed by the rows of the year before, with
        /// duplicates per SSN merged; older years are dropped. If 2021, 2022 and 2023 are cached,
        /// the result holds the 2023 rows, then the 2022 rows, and no 2021 rows. An empty list is
        /// returned at once, because Max throws on an empty sequence.
        /// </summary>
        private List<AcaCoverageResult> CombineAggregateEmployeesBySSN(List<AcaCoverageResult> coverageResults, string mainCompoanyID)
        {
            if (coverageResults.Count == 0)
            {
                return coverageResults;
            }

            var MaxYearInCachedCoverageResults = coverageResults.Max(f => f.Year);
            var finalResultsToAdd = GetCombineEmployeeYearResults(coverageResults, MaxYearInCachedCoverageResults, mainCompoanyID);
            finalResultsToAdd.AddRange(GetCombineEmployeeYearResults(coverageResults, MaxYearInCachedCoverageResults - 1, mainCompoanyID));
            return finalResultsToAdd;
        }

        /// <summary>
        /// Handles one year. SSNs seen once pass through unchanged, and each SSN seen more than
        /// once collapses to a single record appended after them. The kept record is the one from
        /// mainCompanyID if present, otherwise the first found. Every other company's record
        /// becomes an EmployeeAggregateGroupDetails entry on it. For an SSN in main company A and
        /// company B, A's record is returned carrying (B, B's EmployeeID), and B's record is
        /// dropped. The kept record is modified in place.
        /// </summary>
        private List<AcaCoverageResult> GetCombineEmployeeYearResults(List<AcaCoverageResult> coverageResults, int maxYearInCachedCoverageResults, string mainCompanyID)
        {
            var dupedSSNs = coverageResults.Where(d => d.Year == maxYearInCachedCoverageResults).GroupBy(e => e.SocialSecurityNumber).Where(c => c.Count() > 1).Select(s => s.Key).ToList();

            var finalResults = coverageResults.Where(d => d.Year == maxYearInCachedCoverageResults && !dupedSSNs.Contains(d.SocialSecurityNumber)).ToList(); ;

            foreach (string ssn in dupedSSNs)
            {
                var recordsToCombine = coverageResults.Where(d => d.SocialSecurityNumber == ssn && d.Year == (maxYearInCachedCoverageResults)).ToList();//select all records that have the given employee ssn, and are the appropriate year
                // recordsToCombine always has at least two entries here, because the SSN came from
                // the duplicate grouping of this same year.
                if (recordsToCombine != null && recordsToCombine.Count > 0)
                {   //for ee's in multiple databases. run with primary(source) database being mainCOmpanyID.
                    var combinedEEResult = recordsToCombine.FirstOrDefault(d => d.CompanyID == mainCompanyID) ?? recordsToCombine.First();//make sure we start with our maincompanies records

                    recordsToCombine.Where(e => e.SocialSecurityNumber == ssn && maxYearInCachedCoverageResults == e.Year).ToList().ForEach(r =>
                    {
                        // Another record from the same company as the kept one is dropped without
                        // adding a detail entry.
                        if (r.CompanyID != combinedEEResult.CompanyID)
                        {
                            combinedEEResult.OtherAggregateGroupCompanyDetails.Add(new AcaCoverageResult.EmployeeAggregateGroupDetails(r.CompanyID, r.EmployeeID));
                        }
                    });

                    finalResults.Add(combinedEEResult);
                }
            }
            return finalResults;
        }


        /// <summary>
        /// Gets the plan groups that are automatically offered, with their auto assign options and historical costs.
        /// </summary>
        /// <param name="con">The sql connection to use.</param>
        /// <returns>The automatically offered plan groups.</returns>
        public List<AutoOffer> GetAutoOfferedCoverages(SqlConnection con)
        {
            // Three queries run on one command, in order: the AutoAssign plan groups, then their
            // category options, then historical default costs. The later two only attach data to
            // offers built by the first, so this order must stay.
            var mainSql = @"
		    SELECT *
		    FROM [GS_AcaSettings_PlanGroups]
		    WHERE [AutoAssign] = 1
		    ORDER BY [PlanGroupID];";

            //create a commands string that COULD include 4 union alls for each seperate aoCls lookup/value type of EmployeeClass/Status/EmployementType/Position
            var clsSql = @"
        SELECT [pg].[PlanGroupID],
				[aoCls].[Category],
				CASE WHEN ISNULL([aoCls].[Value], '') = '' THEN 'None' ELSE [aoCls].[Value] END as [Value]
        FROM GS_AcaSettings_PlanGroups pg
        JOIN GS_AcaSettings_PlanGroupAutoOptions aoCls on pg.PlanGroupID = aoCls.PlanGroupID
		WHERE [pg].[AutoAssign] = 1
		ORDER BY [pg].[PlanGroupID];";

            // Costs are joined through the plan group's employeeOnlyCode and are not limited to
            // AutoAssign groups; rows for other groups are skipped when read. Ordering by Start
            // and End appends each group's costs oldest first.
            var histCostSql = @"SELECT [pg].[PlanGroupID], [g].[Code], [Start], [End], [EmployeeCost]
		                                FROM GS_AcaHistoricalDefaultCosts g
		                                JOIN [GS_AcaSettings_PlanGroups] [pg] on pg.employeeOnlyCode = g.Code
		                                ORDER BY [pg].[PlanGroupID], [Start], [End]";

            var autOff = new List<AutoOffer>();

            using (var cmd = con.CreateCommand())
            {
                // 900 seconds. It applies to all three queries because the command is reused.
                cmd.CommandTimeout = 900;
                cmd.CommandText = mainSql;
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    AutoOffer off;
                    while (reader.Read())
                    {
                        off = new AutoOffer
                        {
                            PlanGroupID = reader.GetInt("PlanGroupID"),
                            PlanGroupName = reader.GetString("PlanGroupName"),
                            EmployeeOnlyCode = reader.GetString("employeeOnlyCode"),
                            AutoAssign = reader.GetBool("AutoAssign")
                        };
                        autOff.Add(off);
                    }
                }

                // Empty or null option values come back as 'None', the same text
                // GatherEligibilityData stores for an employee with a blank position, location,
                // class or type. Rows are ordered by PlanGroupID, so consecutive rows can reuse
                // the offer found last.
                cmd.CommandText = clsSql;
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    AutoOffer off = null;
                    while (reader.Read())
                    {
                        //go through each of our datareader entries.
                        int planGroupId = reader.GetInt("PlanGroupID"); // this is the association to the above autoOffer list, ie there is ALWAYS a PlanGroupID already in autOff list ready for us.
                        var cls = reader.GetString("Category");
                        var value = reader.GetString("Value");

                        // A lookup happens only when PlanGroupID changes. On the first row off is
                        // null, so off?.PlanGroupID is null and never equals an int, which forces
                        // the first lookup.
                        if (planGroupId != off?.PlanGroupID)//if its not the current one, actually look at it.
                        {
                            // First throws InvalidOperationException if no offer has the ID. This
                            // query and mainSql both filter on AutoAssign = 1, so the group was
                            // read in the first pass.
                            off = autOff.First(d => d.PlanGroupID == planGroupId);//always SHOULD exist.
                        }

                        switch (cls)
                        {
                            case "EmployeeClass":
                                off.EmployeeClasses.Add(value);
                                break;
                            case "EmploymentType":
                                off.EmploymentTypes.Add(value);
                                break;
                            case "Position":
                                off.Positions.Add(value);
                                break;
                            case "WorkLocation":
                                off.WorkLocations.Add(value);
                                break;
                            // A category outside the four handled here throws
                            // NotSupportedException, which aborts the whole load rather than
                            // skipping the row.
                            default:
                                throw new NotSupportedException("Category " + cls + " is currently not supported.");
                        }
                    }
                }

                cmd.CommandText = histCostSql;
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    AutoOffer off = null;
                    while (reader.Read())
                    {
                        int planGroupId = reader.GetInt("PlanGroupID");
                        // FirstOrDefault is used because cost rows can belong to plan groups
                        // without AutoAssign. For those rows off stays null and they are skipped
                        // below.
                        if (planGroupId != off?.PlanGroupID)
                            off = autOff.FirstOrDefault(d => d.PlanGroupID == planGroupId);

                        if (off != null)
                        {
                            var historicCost = new HistoricalAutoOfferCost
                            {
                                Code = reader.GetString("Code"),
                                Start = reader.GetDate("Start"),
                                End = reader.GetDate("End"),
                                Cost = reader.GetDecimal("EmployeeCost")
                            };

                            off.HistoricalAutoOfferCosts.Add(historicCost);
                        }
                    }
                }
            }


            return autOff;
        }

        /// <summary>
        /// Gets the covered dates on a per covered individual basis.
        /// </summary>
        /// <param name="con">The connection to the database.</param>
        /// <param name="employee">The employee whose covered individuals are retrieved.</param>
        /// <param name="year">The year of the coverage to be edited.</param>
        /// <returns>The list of covered indivuals comprised off /AcaCoveredIndividualUserEdit/.</returns>
        public CovIndivualCovDatesEditCollection GetCoveredIndividualCoveredDates(SqlConnection con, DynamicsAcaEmployee employee, int year)
        {
            // Builds the covered dates for each non-Self dependent of the employee, across every
            // company the employee belongs to. Entries are seeded from employee.Dependents and
            // filled from GS_AcaDependentCoverages, and copies are taken into outsideResults. They
            // are then overlaid with GS_AcaCoveredIndividualUserEdit rows, which replace the
            // database dates of any dependent that has edits. Rows are matched to dependents by
            // both DependentID and SourceID, so equal IDs from different companies stay apart.
            var finalResults = new List<AcaCoveredIndividualUserEdit>();
            var outsideResults = new List<AcaCoveredIndividualUserEdit>();

            var sb = new StringBuilder();
            SqlCommand cmd = con.CreateCommand();
            cmd.CommandTimeout = 900;
            cmd.Parameters.Add("Year", SqlDbType.Int).Value = year;

            for (int i = 0; i < employee.EmployeeCompanyGroupInfos.Count; i++)
            {
                // One SELECT per company, each tagged with that company's ID as SourceID and
                // reading its own database. Index i gives each SELECT its own @EmployeeID
                // parameter, because one person has a different employee ID in each company. An
                // end date equal to the 1900-01-01 sentinel becomes 2099-12-31, an open-ended
                // range.
                sb.AppendLine(string.Format(@"SELECT DISTINCT c.DependentID, CoverageStartDate, CASE CoverageEndDate WHEN '1900-01-01' THEN '2099-12-31' ELSE c.CoverageEndDate END AS CoverageEndDate,
                            '{0}' AS SourceID
                                FROM [{1}].dbo.GS_AcaDependents d
                                INNER JOIN [{2}].dbo.GS_AcaDependentCoverages c on c.DependentID = d.DependentID
                                WHERE d.Active = 1 AND d.EmployeeID = @EmployeeID{3}
UNION", employee.EmployeeCompanyGroupInfos[i].CompanyID, EscapeSqlName(employee.EmployeeCompanyGroupInfos[i].CompanyID), EscapeSqlName(employee.EmployeeCompanyGroupInfos[i].CompanyID), i));
                cmd.Parameters.Add(string.Format("EmployeeID{0}", i), SqlDbType.VarChar, 15).Value = employee.EmployeeCompanyGroupInfos[i].EmployeeID;
            }

            // Drops the last "UNION" and the line break AppendLine wrote after it: five letters
            // plus \r\n, seven characters in all. This leaves the batch ending on a SELECT. At
            // least one company info is needed; with none, the length would fall below zero and
            // StringBuilder throws ArgumentOutOfRangeException.
            sb.Length -= 7;
            cmd.CommandText = sb.ToString();

            // Seeding first means every non-Self dependent appears in the result even when it has
            // no coverage rows. A dependent listed twice with the same DependentID and SourceID
            // gets one entry.
            foreach (var dependent in employee.Dependents.Where(d => d.Relationship != Relationships.Self))
            {
                AcaCoveredIndividualUserEdit cov = finalResults.FirstOrDefault(d => d.Dependent.DependentID == dependent.DependentID && d.Dependent.SourceID == dependent.SourceID);
                if (cov == null)
                {
                    cov = new AcaCoveredIndividualUserEdit
                    {
                        Dependent = dependent,
                        ContainsUserEdits = false
                    };
                    finalResults.Add(cov);
                }
            }

            using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Coverage rows are matched on both DependentID and SourceID, as are the
                    // user-edit rows further down.
                    AcaCoveredIndividualUserEdit cov = finalResults.FirstOrDefault(d => d.Dependent.DependentID == reader.GetInt("DependentID") && d.Dependent.SourceID == reader.GetString("SourceID"));

                    // Coverage rows for dependents that were not seeded, such as Self, are
                    // ignored. The query only reads dependents with Active = 1.
                    if (cov != null)
                    {
                        cov.CoveredDates.Add(new AcaPeriodRange(reader.GetDate("CoverageStartDate"), reader.GetDate("CoverageEndDate")));
                    }
                }
            }


            //Adding for comparison to insure MaxAge doesn't get overridden.
            outsideResults = new List<AcaCoveredIndividualUserEdit>();
            // The clones are taken before user edits are applied, so the returned collection holds
            // both the database-derived dates and the edited ones.
            outsideResults.AddRange(finalResults.Select(r => r.Clone()).ToArray());

            // The command and its @EmployeeID parameters are reused; only the text changes.
            sb.Clear();
            //setup the retrieval of the additional information from GS_AcaCoveredIndividualUserEdit
            for (int i = 0; i < employee.EmployeeCompanyGroupInfos.Count; i++)
            {
                // Reads every user-edited range for the employee's non-Self dependents in each
                // company, again tagged with SourceID. The trailing UNION is trimmed the same way
                // below.
                sb.AppendLine(string.Format(@"SELECT *, '{0}' AS SourceID
                                FROM [{1}].dbo.GS_AcaCoveredIndividualUserEdit 
                                WHERE DependentID IN (SELECT DependentID 
                                                        FROM [{2}].dbo.GS_AcaDependents 
                                                        WHERE EmployeeID = @EmployeeID{3} AND Relationship != 'Self')
UNION", employee.EmployeeCompanyGroupInfos[i].CompanyID, EscapeSqlName(employee.EmployeeCompanyGroupInfos[i].CompanyID), EscapeSqlName(employee.EmployeeCompanyGroupInfos[i].CompanyID), i));
            }

            sb.Length -= 7;
            cmd.CommandText = sb.ToString();

            using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var dep = finalResults.FirstOrDefault(d => d.Dependent.DependentID == reader.GetInt("DependentID") && d.Dependent.SourceID == reader.GetString("SourceID"));

                    if (dep != null)
                    {
                        // The first edit row for a dependent wipes its database dates and sets
                        // ContainsUserEdits, so edits replace the database dates rather than add
                        // to them. Later edit rows for that dependent only append. A dependent
                        // with no edit rows keeps its database dates.
                        if (!dep.ContainsUserEdits)
                        {
                            dep.CoveredDates.Clear();
                            dep.ContainsUserEdits = true;
                        }
                        dep.CoveredDates.Add(new AcaPeriodRange(reader.GetDate("CoverageStartDate"), reader.GetDate("CoverageEndDate")));
                    }
                }
            }

            return new CovIndivualCovDatesEditCollection(finalResults, outsideResults);
        }

        /// <summary>
        /// Saves a modified covered dependent to the DB
        /// </summary>
        /// <param name="con">The connection to the DB</param>
        /// <param name="dependent">The modified dependent.</param>
        public void SaveAcaCoveredIndividualUpdate(SqlConnection con, AcaCoveredIndividualUserEdit dependent)
        {
            // Saves one covered individual in its SourceID database. A nonzero DependentID updates
            // GS_AcaDependents and the matching year's GS_Aca1095Dependents row; zero inserts both
            // rows. Each branch ends with a SELECT that returns the ID, which is written back to
            // DependentID. The stored user-edit ranges are then replaced by CoveredDates. The
            // connection must arrive closed, because Open is called without a state check, and it
            // is left open.
            using (var cmd = con.CreateCommand())
            {
                con.Open();
                int retVal;
                if(dependent.Dependent.DependentID != 0)
                {
                    //Update the head information
                    var sb = new StringBuilder(@"UPDATE [" + EscapeSqlName(dependent.Dependent.SourceID) + @"].dbo.GS_AcaDependents
                                        SET FirstName = @FirstName,
                                            LastName = @LastName,
                                            SocialSecurityNumber = @SSN,
                                            BirthDate = @BirthDate,
                                            Relationship = @Relationship
                                        WHERE DependentID = @DependentID;

                                        UPDATE [" + EscapeSqlName(dependent.Dependent.SourceID) + @"].dbo.GS_Aca1095Dependents
                                        SET FirstName = @FirstName,
                                            LastName = @LastName,
                                            SocialSecurityNumber = @SSN,
                                            BirthDate = @BirthDate,
                                            Relationship = @Relationship,
");
                    // Adds one SET clause and one bit parameter per month; index i is month i + 1.
                    // GetSelfInsuredCoveredMonths is called again for every month, using the
                    // coverage year.
                    for (int i = 0; i < 12; i++)
                    {
                        sb.AppendLine(string.Format("[Month{0}Covered] = @Month{1}Covered,", i + 1, i + 1));
                        cmd.Parameters.Add(string.Format("Month{0}Covered", i + 1), SqlDbType.Bit).Value = dependent.GetSelfInsuredCoveredMonths(dependent.EmployeeCoverages.Year, SettingsStore)[i];
                    }

                    // The last AppendLine wrote "[Month12Covered] = @Month12Covered," followed by
                    // \r\n. Removing three characters drops that line break and the final comma
                    // before the WHERE is appended.
                    sb.Length -= 3; //remove the last , from the string for sql sanity
                    // Only the 1095 row for the coverage year is updated. When no such row exists,
                    // the dependent row still changes and SELECT @DependentID still returns the
                    // ID.
                    sb.AppendLine(@" WHERE [AcaDependentID] = @DependentID
                                        AND Year = @Year;
                                        SELECT @DependentID;");

                    cmd.CommandText = sb.ToString();
                    cmd.CommandTimeout = 900;
                    cmd.Parameters.Add("DependentID", SqlDbType.Int).Value = dependent.Dependent.DependentID;
                    cmd.Parameters.Add("Year", SqlDbType.Int).Value = dependent.EmployeeCoverages.Year;
                }
                else
                {
                    // A new dependent with no SourceID is stored in the connection's current
                    // database.
                    if(string.IsNullOrWhiteSpace(dependent.Dependent.SourceID))
                    {
                        dependent.Dependent.SourceID = con.Database;
                    }
                    // User-added dependents get negative DependentNumbers that count down. MIN
                    // over the employee's dependents becomes -1 when there are none. A negative
                    // minimum yields one less than it; otherwise the number stays -2. For example,
                    // no dependents gives -2, a minimum of -3 gives -4, and a minimum of 2 gives
                    // -2.
                    int dependentNumber = -2;
                    //Get the lowest number for a dependent number for this employee
                    cmd.CommandText = @"SELECT ISNULL(MIN(DependentNumber), -1) FROM [" + EscapeSqlName(dependent.Dependent.SourceID) + @"].dbo.GS_AcaDependents WHERE EmployeeID = @EmployeeID";
                    cmd.Parameters.AddWithValue("@EmployeeID", dependent.Dependent.RelativeEmployeeID);
                    var res = cmd.ExecuteScalar();
                    if (res != null)
                    {
                        var val = (int)res;
                        if (val < 0)
                        {
                            dependentNumber = val - 1;
                        }
                    }
                    //Set the dependent number
                    dependent.Dependent.DependentNumber = dependentNumber;
                    // Clears the untyped @EmployeeID so it can be added again, typed, with the
                    // insert parameters.
                    cmd.Parameters.Clear();
                    
                    //All of the rest of the insert information
                    cmd.CommandText = @"DECLARE @Id INT;
                                        INSERT INTO [" + EscapeSqlName(dependent.Dependent.SourceID) + @"].[dbo].[GS_AcaDependents]([EmployeeID],[DependentNumber],[Active],[FirstName],[LastName],[MiddleName],[SocialSecurityNumber],[BirthDate],[Gender],[Relationship],[HomePhone],[WorkPhone],[WorkPhoneExt],[Address1],[Address2],[Address3],[City],[State],[ZipCode],[FullTimeStudent])
                                                        VALUES (@EmployeeID, @DependentNumber, 1, @FirstName, @LastName, '', @SSN, @BirthDate, '', @Relationship, '', '', '', '', '', '', '','','',0);
                                        SET @Id = CAST(@@IDENTITY AS INT);

                                        INSERT INTO [" + EscapeSqlName(dependent.Dependent.SourceID) + @"].[dbo].[GS_Aca1095Dependents]([AcaDependentID], [EmployeeID],[DependentNumber],[FirstName],[MiddleName],[LastName],[SocialSecurityNumber],[BirthDate],[Gender],[Relationship],[Year],[Month1Covered],[Month2Covered],[Month3Covered],[Month4Covered],[Month5Covered],[Month6Covered],[Month7Covered],[Month8Covered],[Month9Covered],[Month10Covered],[Month11Covered],[Month12Covered])     VALUES
                                                 (@Id, @EmployeeID,@DependentNumber,@FirstName,'',@LastName,@SSN,@BirthDate,'',@Relationship,@Year";
                    // The insert stores @@IDENTITY from the GS_AcaDependents insert in @Id, uses
                    // it as AcaDependentID for the 1095 row, and returns it. Empty strings and 0
                    // fill the columns this save does not supply.
                    cmd.Parameters.Add("EmployeeID", SqlDbType.VarChar, 20).Value = dependent.Dependent.RelativeEmployeeID;
                    cmd.Parameters.Add("DependentNumber", SqlDbType.Int).Value = dependent.Dependent.DependentNumber;
                    cmd.Parameters.Add("Year", SqlDbType.Int).Value = dependent.EmployeeCoverages.Year;
                    for (int i = 1; i <= 12; i++)
                    {
                        // Each month's bit is added as a parameter and appended to the VALUES
                        // list, which the text after the loop closes.
                        cmd.Parameters.Add(string.Format("Month{0}Covered", i), SqlDbType.Bit).Value = dependent.GetSelfInsuredCoveredMonths(dependent.EmployeeCoverages.Year, SettingsStore)[i - 1];
                        cmd.CommandText += string.Format(",@Month{0}Covered", i);
                    }
                    cmd.CommandText += @");
                                        SELECT @Id;";
                }
                //Add the universal parameters across both queries
                cmd.Parameters.Add("FirstName", SqlDbType.VarChar, 30).Value = dependent.Dependent.FirstName;
                cmd.Parameters.Add("LastName", SqlDbType.VarChar, 50).Value = dependent.Dependent.LastName;
                cmd.Parameters.Add("SSN", SqlDbType.VarChar, 15).Value = dependent.Dependent.SocialSecurityNumber;
                cmd.Parameters.Add("BirthDate", SqlDbType.DateTime).Value = dependent.Dependent.BirthDate;
                cmd.Parameters.Add("Relationship", SqlDbType.VarChar, 20).Value = dependent.Dependent.Relationship.ToString();

                // ExecuteScalar returns the first column of the first result row, which here is
                // the ID from the closing SELECT.
                retVal = (int)cmd.ExecuteScalar();

                dependent.Dependent.DependentID = retVal;
                // The user-edit ranges are replaced wholesale: every row for the ID is deleted,
                // then one row is inserted per CoveredDates entry. An empty CoveredDates leaves
                // none stored. SqlDbType.Date keeps only the date part of each bound.
                cmd.Parameters.Clear();
                cmd.Parameters.Add("DependentID", SqlDbType.Int).Value = retVal;
                cmd.CommandText = "DELETE FROM [" + EscapeSqlName(dependent.Dependent.SourceID) + @"].[dbo].GS_AcaCoveredIndividualUserEdit WHERE DependentID = @DependentID";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "INSERT INTO [" + EscapeSqlName(dependent.Dependent.SourceID) + @"].dbo.GS_AcaCoveredIndividualUserEdit(DependentID, CoverageStartDate, CoverageEndDate)
                                                                         VALUES(@DependentID, @Start, @End)";
                cmd.Parameters.Add("Start", SqlDbType.Date);
                cmd.Parameters.Add("End", SqlDbType.Date);
                foreach (var cov in dependent.CoveredDates)
                {
                    cmd.Parameters["Start"].Value = cov.StartDate;
                    cmd.Parameters["End"].Value = cov.EndDate;

                    cmd.ExecuteNonQuery();
                }
            }

        }

        /// <summary>
        /// Removes a covered individual.
        /// </summary>
        /// <param name="con">The connection to the DB.</param>
        /// <param name="dependent">The covered individual to remove.</param>
        public void RemoveAcaCoveredIndividual(SqlConnection con, AcaCoveredIndividualUserEdit dependent)
        {
            // Opens only when needed.
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            using (var cmd = con.CreateCommand())
            {
                // Coverage rows and user edits are deleted. The GS_AcaDependents row is kept and
                // set to Active = 0, which removes it from the coverage query in
                // GetCoveredIndividualCoveredDates. GS_Aca1095Dependents rows are not touched.
                cmd.CommandText = @"DELETE FROM [" + EscapeSqlName(dependent.Dependent.SourceID) + @"].[dbo].GS_AcaDependentCoverages WHERE DependentID = @DependentID; 
                                    DELETE FROM [" + EscapeSqlName(dependent.Dependent.SourceID) + @"].[dbo].GS_AcaCoveredIndividualUserEdit WHERE DependentID = @DependentID
                                    UPDATE [" + EscapeSqlName(dependent.Dependent.SourceID) + @"].[dbo].GS_AcaDependents 
                                    SET Active = 0
                                    WHERE DependentID = @DependentID;";
                cmd.Parameters.Add("DependentID", SqlDbType.Int).Value = dependent.Dependent.DependentID;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Escapes a database or object name so it can be placed between square brackets.
        /// </summary>
        private static string EscapeSqlName(string name)
        {
            // Doubling "]" keeps a name inside a bracketed identifier: "A]B" becomes "A]]B", which
            // SQL Server reads back as A]B. A null name stays null and concatenates as an empty
            // string.
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Get a list of plans to delete,
        /// </summary>
        /// <returns></returns>
        private IEnumerable<EmployeeCoverageInformation> GetHistoricalGroupsToDelete(SqlConnection scon, string employeeID, EmployeeCoverageInformation deletedCov)
        {
            // Reads every benefit history row for the employee and the deleted coverage's code
            // that does not already have a deleted override. Each row becomes an
            // EmployeeCoverageInformation carrying its history row ID. The SQL comes from
            // GetAllPlansToDeleteDeleteSql, whose two variants alias their columns to the names
            // read here.
            var retVal = new List<EmployeeCoverageInformation>();

            var builder = new SqlConnectionStringBuilder(scon.ConnectionString);
            string db = builder.InitialCatalog;

            using (var cmd = scon.CreateCommand())
            {
                cmd.CommandText = GetAllPlansToDeleteDeleteSql();
                cmd.Parameters.AddWithValue("@employeeID", employeeID);
                cmd.Parameters.AddWithValue("@benefitCode", deletedCov.Coverage.Code);

                using (var reader = (GSSqlDataReader2)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        AcaCoverageEnrollmentOption enrollmentOption;
                        // Parsed case-insensitively; text that matches no member becomes
                        // CanNotBeUsedByAca.
                        if (!Enum.TryParse(reader.GetString("Status"), true, out enrollmentOption))
                            enrollmentOption = AcaCoverageEnrollmentOption.CanNotBeUsedByAca;

                        var cov = new EmployeeCoverageInformation
                        {
                            Coverage = deletedCov.Coverage
                        };
                        cov.Coverage.Code = reader.GetString("BenefitCode");
                        cov.CoverageStartDate = reader.GetDateTime("StartDate");
                        cov.CoverageEndDate = reader.GetDateTime("EndDate");
                        cov.EmployeeCost = reader.GetDecimal("EmployeeCost");
                        cov.EnrollmentOption = enrollmentOption;
                        cov.CoverageRowForeignKeyID = reader.GetInt("RowID");
                        cov.OriginatingDatabase = db;
                        retVal.Add(cov);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Chooses the history source from SettingsStore.UsesPayrollForBens: HR2BEN10 when false,
        /// GS_AcaPayrollBenefitHistory when true. The left join to GS_AcaCoverageOfferOverrides
        /// keeps rows that have no override or whose override is not deleted. Rows already deleted
        /// through an override are therefore not returned again.
        /// </summary>
        private string GetAllPlansToDeleteDeleteSql()
        {
            if (SettingsStore.UsesPayrollForBens == false)
            {
                return @"
                    SELECT 
                        b.BENEFIT AS BenefitCode, 
	                    b.DEX_ROW_ID AS RowID,
	                    b.BNFBEGDT AS StartDate,
	                    b.BNFENDDT AS EndDate,
	                    b.COSTEMPLOYEE_I AS EmployeeCost,
	                    b.BENEFITSTATUS_I AS Status
                    FROM HR2BEN10 b
                    LEFT JOIN GS_AcaCoverageOfferOverrides o on b.EMPID_I = o.EmployeeID AND b.DEX_ROW_ID = o.AssociatedHistoryRow AND b.BENEFIT = o.BenefitCode
                    WHERE (o.AssociatedHistoryRow IS NULL OR o.Deleted = 0) AND b.EMPID_I = @employeeID and b.BENEFIT = @benefitCode;";
            }

            return @"
                    SELECT 
	                    b.BenefitCode as BenefitCode, 
	                    b.BenefitHistoryID AS RowID,
	                    b.StartDate AS StartDate,
	                    b.EndDate AS EndDate,
	                    b.EmployeeAmount AS EmployeeCost,
	                    b.EnrollmentOption as Status
                    FROM GS_AcaPayrollBenefitHistory b
                    LEFT JOIN GS_AcaCoverageOfferOverrides o on b.EmployeeID = o.EmployeeID AND b.BenefitHistoryID = o.AssociatedHistoryRow AND b.BenefitCode = o.BenefitCode
                    WHERE (o.AssociatedHistoryRow IS NULL OR o.Deleted = 0) AND b.EmployeeID = @employeeID AND b.BenefitCode = @benefitCode;";
        }

        /// <summary>
        /// Updates the passed in employee's coverages.
        /// </summary>
        /// <param name="con">The connection to the database.</param>
        /// <param name="collection">The employee's information.</param>
        public void UpdateEmployeeCoverages(SqlConnection con, DynamicsAcaEmployeeResultCollection collection)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            //I need to special delete the deleted coverages.
            foreach (var deletedCov in collection.DeletedCoverages)
            {
                // Switches only when the record's database differs from the current one.
                if (con.Database != deletedCov.OriginatingDatabase)
                {
                    if (deletedCov.OriginatingDatabase != null)
                    {
                        con.ChangeDatabase(deletedCov.OriginatingDatabase);
                    }
                    else
                    {
                        con.ChangeDatabase(dataSource.CurrentCompanyID);
                    }
                }

                var historicalPlansToDelete = new List<EmployeeCoverageInformation>();
                historicalPlansToDelete.AddRange(GetHistoricalGroupsToDelete(con, collection.EmployeeInfo.EmployeeID, deletedCov));

                // When the deleted coverage still has live history rows, each of them gets an
                // override that marks it deleted. With no history rows, only the coverage's own
                // override is marked deleted.
                if (historicalPlansToDelete.Count() > 0)
                {
                    foreach (var newCov in historicalPlansToDelete)
                    {
                        using (var cmd = con.CreateCommand())
                        {
                            // A positive history row ID means the row comes from benefit history.
                            // An existing override is flagged Deleted; otherwise a new override
                            // with Deleted = 1 is inserted, pointing at the history row through
                            // AssociatedHistoryRow. Without a history row ID, the override row
                            // itself is deleted.
                            if (newCov.CoverageRowForeignKeyID > 0)
                            {
                                if (newCov.CoverageOverrideID > 0)
                                {
                                    cmd.CommandText = @"UPDATE GS_AcaCoverageOfferOverrides SET Deleted = 1 WHERE GS_AcaCoverageOfferOverridesID = @overrideID";
                                    cmd.Parameters.Add("@overrideID", SqlDbType.Int).Value = newCov.CoverageOverrideID;
                                }
                                else
                                {
                                    cmd.CommandText = @"INSERT INTO GS_AcaCoverageOfferOverrides (EmployeeID, BenefitCode, Deleted, StartDate, EndDate, EmployeeOnlyMonthlyCost, IsEnrolled, IsPayroll, AssociatedHistoryRow, RowCreated)
                                                VALUES (@empID, @benefitCode, 1, @startDate, @endDate, @monthlyCost, @isEnrolled, @isPayroll, @foreignKey, GETDATE())";
                                    cmd.Parameters.Add("@empID", SqlDbType.VarChar).Value = collection.EmployeeInfo.EmployeeID;
                                    cmd.Parameters.Add("@benefitCode", SqlDbType.VarChar).Value = newCov.Coverage.Code;
                                    cmd.Parameters.Add("@startDate", SqlDbType.DateTime).Value = newCov.CoverageStartDate.Date;
                                    cmd.Parameters.Add("@endDate", SqlDbType.DateTime).Value = newCov.CoverageEndDate.Date;
                                    cmd.Parameters.Add("@monthlyCost", SqlDbType.Decimal).Value = newCov.MonthlyEmployeeCost;
                                    cmd.Parameters.Add("@isEnrolled", SqlDbType.TinyInt).Value = newCov.EnrollmentOption == AcaCoverageEnrollmentOption.Enrolled ? 1 : 0;
                                    cmd.Parameters.Add("@isPayroll", SqlDbType.TinyInt).Value = SettingsStore.UsesPayrollForBens;
                                    cmd.Parameters.Add("@foreignKey", SqlDbType.Int).Value = newCov.CoverageRowForeignKeyID;
                                }
                            }
                            else
                            {
                                cmd.CommandText = @"DELETE FROM GS_AcaCoverageOfferOverrides WHERE GS_AcaCoverageOfferOverridesID = @overrideID";
                                cmd.Parameters.Add("@overrideID", SqlDbType.Int).Value = newCov.CoverageOverrideID;
                            }
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                else
                {
                    using (var cmd = con.CreateCommand())
                    {
                        cmd.CommandText = @"UPDATE GS_AcaCoverageOfferOverrides SET Deleted = 1 WHERE GS_AcaCoverageOfferOverridesID = @overrideID";
                        cmd.Parameters.Add("@overrideID", SqlDbType.Int).Value = deletedCov.CoverageOverrideID;
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            // Coverages flagged IsAutoGenerated are never written as overrides.
            foreach (var cov in collection.EditedCoverages.Coverages.Where(d => d.IsAutoGenerated == false))
            {
                if (con.Database != cov.OriginatingDatabase)
                {
                    if (cov.OriginatingDatabase != null)
                    {
                        con.ChangeDatabase(cov.OriginatingDatabase);
                    }
                    else
                    {
                        con.ChangeDatabase(dataSource.CurrentCompanyID);
                    }
                }
                using (var cmd = con.CreateCommand())
                {
                    // The same parameters serve both the update and the insert below.
                    cmd.Parameters.Add("@empID", SqlDbType.VarChar).Value = collection.EmployeeInfo.EmployeeID;
                    cmd.Parameters.Add("@benefitCode", SqlDbType.VarChar).Value = cov.Coverage.Code;
                    cmd.Parameters.Add("@startDate", SqlDbType.DateTime).Value = cov.CoverageStartDate.Date;
                    cmd.Parameters.Add("@endDate", SqlDbType.DateTime).Value = cov.CoverageEndDate.Date;
                    cmd.Parameters.Add("@monthlyCost", SqlDbType.Decimal).Value = cov.MonthlyEmployeeCost;
                    cmd.Parameters.Add("@isEnrolled", SqlDbType.TinyInt).Value = cov.EnrollmentOption == AcaCoverageEnrollmentOption.Enrolled ? 1 : 0;
                    cmd.Parameters.Add("@isPayroll", SqlDbType.TinyInt).Value = SettingsStore.UsesPayrollForBens;
                    cmd.Parameters.Add("@foreignKey", SqlDbType.Int).Value = cov.CoverageRowForeignKeyID;

                    // GatherCurrentEmployeeCoverages sets CoverageOverrideID to -1 when no
                    // override exists. A negative ID therefore inserts a new override, and any
                    // other ID updates the existing one and clears Deleted.
                    if (cov.CoverageOverrideID >= 0)
                    {
                        cmd.CommandText = @"UPDATE GS_AcaCoverageOfferOverrides SET EmployeeID = @empID, BenefitCode = @benefitCode, Deleted = 0, StartDate = @startDate, 
                                EndDate = @endDate, EmployeeOnlyMonthlyCost = @monthlyCost, IsEnrolled = @isEnrolled, IsPayroll = @isPayroll, AssociatedHistoryRow = @foreignKey
                                WHERE GS_AcaCoverageOfferOverridesID = @overrideID";
                        cmd.Parameters.Add("@overrideID", SqlDbType.Int).Value = cov.CoverageOverrideID;
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        cmd.CommandText = @"INSERT INTO GS_AcaCoverageOfferOverrides (EmployeeID, BenefitCode, Deleted, StartDate, EndDate, EmployeeOnlyMonthlyCost, IsEnrolled, IsPayroll, AssociatedHistoryRow, RowCreated)
                                                VALUES (@empID, @benefitCode, 0, @startDate, @endDate, @monthlyCost, @isEnrolled, @isPayroll, @foreignKey, GETDATE())
                                                SELECT CAST(SCOPE_IDENTITY() AS INT)";
                        // The new ID from SCOPE_IDENTITY is stored on the coverage, so saving it
                        // again updates this row instead of inserting another.
                        cov.CoverageOverrideID = (int)cmd.ExecuteScalar();
                    }
                }
            }

            // Leaves the connection on the employee's company database, whichever database the
            // last coverage used.
            if (con.Database != collection.EmployeeInfo.CompanyID)
            {
                con.ChangeDatabase(collection.EmployeeInfo.CompanyID);
            }
        }

        /// <summary>
        /// For each employee not in IgnoredEmployees, stores the earliest UPR30300 TRXBEGDT on or
        /// after 2015-01-01, or 1900-01-01 when there is none. One query runs per employee.
        /// </summary>
        public void GetFirstJanuary2015Paydate(List<DynamicsAcaEmployee> emps, Dictionary<string, string> IgnoredEmployees, SqlConnection con)
        {
            foreach (var emp in emps.Where(x => IgnoredEmployees.ContainsKey(x.EmployeeID) == false))
            {
                using (var cmd = new SqlCommand("", con))
                {
                    cmd.CommandTimeout = 900;
                    cmd.CommandText = @"select ISNULL(MIN(TRXBEGDT), CAST('19000101' as DATETIME)) 
                                        from UPR30300 where TRXBEGDT >= CAST('20150101' as DATETIME) and EMPLOYID = @employeeID";
                    cmd.Parameters.AddWithValue("@employeeID", emp.EmployeeID);
                    emp.January2015FirstPayPeriodStartDate = (DateTime)cmd.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// GP Specific Implementation.
        /// </summary>
        /// <param name="healthCoverages"></param>
        /// <param name="emps"></param>
        /// <param name="companyToCalculate"></param>
        /// <param name="social"></param>
        /// <param name="con"></param>
        /// <returns></returns>
        public bool GatherDependentsAndTheirCoverages(List<CoverageInformation> healthCoverages, List<DynamicsAcaEmployee> emps, string companyToCalculate, string social, SqlConnection con)
        {
            // Dependents are refreshed from the accounting package only before the first batch,
            // while currentBatchIndex is still -1.
            if (currentBatchIndex == -1)
            {
                SettingsStore.FillAcaDependentsWithAccountingPackageDependents();
            }

            //get the employee dependents
            using (var cmd = con.CreateCommand())
            {
                // The SQL builder receives this parameter collection together with batchSize,
                // currentBatchIndex and social.
                cmd.Parameters.Add("@InspectionID", SqlDbType.VarChar).Value = LimitingFactorFilter.EntityID;
                cmd.Parameters.Add("@TrackerID", SqlDbType.VarChar).Value = TrackerID;
                cmd.CommandTimeout = 900;
                cmd.CommandText = PackageStuffs.GetAllEmployeeDependentsSQL(LimitingFactorFilter.GetFilteredEmployeesViewName(TrackerID), batchSize, currentBatchIndex, social, cmd.Parameters);
                using (GSSqlDataReader2 reader = (GSSqlDataReader2)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each dependent is tagged with companyToCalculate and attached to the
                        // employee whose ID matches RelativeEmployeeID. Dependents with no
                        // matching employee in emps are dropped.
                        var dep = new AcaDependent(reader);
                        dep.SourceID = companyToCalculate;
                        emps.FirstOrDefault(x => x.EmployeeID == dep.RelativeEmployeeID)?.Dependents.Add(dep);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Loads up additional settings
        /// </summary>
        /// <param name="newHireFullTimeClasses">List of employee classes that are full time as new hires</param>
        /// <param name="newHireFullTimeEmploymentTypes">List of employment types that are full time as new hires</param>
        /// <param name="con">The database connection</param>
        public void LoadApplicationSettings(List<string> newHireFullTimeClasses, List<string> newHireFullTimeEmploymentTypes, SqlConnection con)
        {
            // Values are appended to the lists the caller passes; nothing is cleared first.
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = CommonAcaSql.GetFullTimeNewHireEmployeeClassesSql();
                cmd.CommandTimeout = 300;
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        newHireFullTimeClasses.Add(reader.GetString("Value"));
                    }
                }

                // The same command is reused, so it keeps the 300-second timeout.
                cmd.CommandText = CommonAcaSql.GetFullTimeNewHireEmploymentTypeSql();
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        newHireFullTimeEmploymentTypes.Add(reader.GetString("Value"));
                    }
                }
            }
        }

        /// <summary>
        /// GP Specific Implementation
        /// Goint to aggregate multiple companies together from the onset of the command.
        /// </summary>
        /// <param name="con"></param>
        /// <param name="emps"></param>
        /// <param name="healthCoverages"></param>
        /// <param name="social"></param>
        public void GatherCurrentEmployeeCoverages(SqlConnection con, List<DynamicsAcaEmployee> emps, List<CoverageInformation> healthCoverages, string social = null)
        {
            //Get the employee coverages from either GP or Payroll across companies in the tracker.

            using (SqlCommand cmd = con.CreateCommand())
            {
                // The SQL builder picks the source from UsesPayrollForBens and is given the batch
                // size and index, plus the SSN for a single-employee run, along with
                // cmd.Parameters.
                string sql = PackageStuffs.GetAllCoveragesForAllEmployeesSQL(SettingsStore.UsesPayrollForBens, batchSize, currentBatchIndex, social, cmd.Parameters);
                cmd.CommandText = sql;
                //Parameters that exist from: PackageStuffs.GetAllCoveragesForAllEmployeesSQL
                cmd.Parameters.Add("@InspectionID", SqlDbType.VarChar).Value = LimitingFactorFilter.EntityID;
                cmd.Parameters.Add("@TrackerID", SqlDbType.VarChar).Value = TrackerID;
                cmd.CommandTimeout = 300;
                using (GSSqlDataReader2 reader = (GSSqlDataReader2)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // On cancellation the method returns and leaves the coverages added so far
                        // on the employees.
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return;
                        }

                        string empid = reader.GetString("EmployeeID");
                        // Rows for employees outside this batch's list are ignored.
                        DynamicsAcaEmployee emp = emps.FirstOrDefault(x => x.EmployeeID == empid);
                        if (emp != null)
                        {
                            // Both collections are created lazily so the code below can add to
                            // them without null checks.
                            if (emp.EmployeeCoverages == null)
                            {
                                emp.EmployeeCoverages = new EmployeeCoverageCollection();
                            }

                            if (emp.HistoricalEmployeeCoverages == null)
                            {
                                emp.HistoricalEmployeeCoverages = new EmployeeCoverageCollection();
                            }

                            string code = reader.GetString("Code");
                            DateTime GPstartDate = reader.GetDateTime("StartDate");

                            // A row whose Code and StartDate match an existing coverage is
                            // skipped, so repeated history rows add only one coverage.
                            if(emp.EmployeeCoverages.Coverages.Any(x => x.Coverage.Code == code && x.CoverageStartDate == GPstartDate) == false)
                            {
                                //EE Status, 0 means termed, 1 means inactive, 2 means active
                                var status = reader.GetShort("Status");
                                //GP active is a little loosy goosey, if not an active status and not payroll and not including "termed" benefits, don't count it.
                                var active = (status == 2); 
                                // Rows with status 2 always count. Other rows count only when
                                // benefits come from payroll or IncludeInactiveHRHistory is set.
                                if (active || SettingsStore.UsesPayrollForBens || SettingsStore.IncludeInactiveHRHistory)
                                {
                                    // One coverage is built for each health coverage that shares
                                    // the code, and each gets its own clone of that coverage.
                                    foreach (var covInfo in healthCoverages.Where(c => c.Code == code))
                                    {
                                        if (cancellationToken.IsCancellationRequested)
                                        {
                                            return;
                                        }

                                        var newCov = new EmployeeCoverageInformation();

                                        //Determine the EnrollmentOption for the coverage.
                                        AcaCoverageEnrollmentOption enrollment;
                                        // Enrollment comes from the HR status: 2 gives Enrolled, 1
                                        // gives CanNotBeUsedByAca when inactive history is
                                        // included, and anything else gives NotEnrolled. For
                                        // payroll benefits the Inactive column decides instead (0
                                        // means Enrolled), and active is forced to true.
                                        if (status == 2)
                                        {
                                            //EmployeeCoverageInformation has no such concept, but we can tell if someone is enrolled if the individual is an active employee.
                                            enrollment = AcaCoverageEnrollmentOption.Enrolled;
                                        }
                                        else if (status == 1 && SettingsStore.IncludeInactiveHRHistory)
                                        {
                                            enrollment = AcaCoverageEnrollmentOption.CanNotBeUsedByAca;
                                        }
                                        else
                                        {
                                            enrollment = AcaCoverageEnrollmentOption.NotEnrolled;
                                        }

                                        if (SettingsStore.UsesPayrollForBens)
                                        {   //For payroll always include regardless of "IncludeInactiveHRHistory", terminated plans will be handiled by the deductions table.
                                            if (Convert.ToInt32(reader.Get("Inactive")) == 0)
                                            {
                                                enrollment = AcaCoverageEnrollmentOption.Enrolled;
                                            }
                                            else
                                            {
                                                enrollment = AcaCoverageEnrollmentOption.NotEnrolled;
                                            }

                                            active = true;
                                        }

                                        // Any override enrollment value marks the coverage active
                                        // and replaces the computed option: 1 means Enrolled and
                                        // any other value means NotEnrolled. For example, HR
                                        // status 1 with inactive history included and no override
                                        // gives CanNotBeUsedByAca with Active false. The same row
                                        // with an override value of 1 gives Enrolled with Active
                                        // true.
                                        newCov.Active = reader.GetByteNullable("OverrideIsEnrolled").HasValue || active;

                                        newCov.EnrollmentOption = reader.GetByteNullable("OverrideIsEnrolled").HasValue ? reader.GetByteNullable("OverrideIsEnrolled") == 1 ? AcaCoverageEnrollmentOption.Enrolled : AcaCoverageEnrollmentOption.NotEnrolled : enrollment;
                                        //Take the coverage from the top level comparison.
                                        newCov.Coverage = covInfo.Clone();
                                        //Set all of the cost information
                                        newCov.CoverageStartDate = !reader.GetDateTimeNullable("OverrideStartDate").HasValue ? reader.GetDateTime("StartDate") : reader.GetDateTime("OverrideStartDate");
                                        // Override start and end dates replace the history dates
                                        // when present, each one independently of the other.
                                        newCov.CoverageEndDate = !reader.GetDateTimeNullable("OverrideEndDate").HasValue ? reader.GetDateTime("EndDate") : reader.GetDateTime("OverrideEndDate");
                                        //Employee only cost is actually in the EmployeeAmount field in GP.
                                        newCov.EmployeeCost = !reader.GetDecimalNullable("OverrideEmployeeOnlyMonthlyCost").HasValue ? reader.GetDecimal("EmployeeCost") : reader.GetDecimal("OverrideEmployeeOnlyMonthlyCost");
                                        // An override cost is monthly, so it forces Monthly
                                        // frequency. Without one, the history row's frequency code
                                        // is cast to AcaFrequency.
                                        newCov.Frequency = !reader.GetDecimalNullable("OverrideEmployeeOnlyMonthlyCost").HasValue ? (AcaFrequency)reader.GetShort("Frequency") : AcaFrequency.Monthly;
                                        //Some part of the sort order in our helper
                                        newCov.ModifiedDateOrdinal = reader.GetInt("Ordinal");
                                        //Get the foreign key ID for the coverage
                                        newCov.CoverageRowForeignKeyID = reader.GetInt("RowID");
                                        //Determine if this is an override or not.
                                        newCov.CoverageOverrideID = reader.GetIntNullable("GS_AcaCoverageOfferOverridesID").HasValue ? reader.GetIntNullable("GS_AcaCoverageOfferOverridesID").Value : -1;
                                        //We need to track where this came from for updates.

                                        #region Aca Status Dates Setup

                                        newCov.OriginatingDatabase = con.Database;

                                        // When EligibilityStartDate holds the 1900-01-01 sentinel,
                                        // it becomes the hire date plus the coverage's waiting
                                        // period in days. A 2023-03-10 hire with a 60-day wait
                                        // gives 2023-05-09.
                                        if (newCov.EligibilityStartDate == new DateTime(1900, 1, 1))
                                        {
                                            newCov.EligibilityStartDate = emp.HireDate.AddDays(covInfo.WaitingPeriod);
                                        }
                               
                                        if (SettingsStore.UsesPayrollForBens)
                                        {
                                            // For payroll benefits, an open end date (either the
                                            // 1900-01-01 or the 2099-12-31 sentinel) is cut to
                                            // TerminatedDate. This happens when the employee has a
                                            // termination date that falls after the calculated
                                            // hire date. TerminatedDate is the last day worked
                                            // loaded by GatherEligibilityData, so an open plan for
                                            // someone whose last day was 2023-08-20 ends on
                                            // 2023-08-20.
                                            if (newCov.CoverageEndDate == new DateTime(1900,1,1) || newCov.CoverageEndDate == new DateTime(2099,12,31))
                                            {
                                                if (emp.TerminatedDate != new DateTime(1900, 1, 1))
                                                {
                                                    if (emp.CalculatedHireDate < emp.TerminatedDate)
                                                    {
                                                        newCov.CoverageEndDate = emp.TerminatedDate;
                                                    }
                                                }
                                            }
                                        }
                                        #endregion

                                        emp.EmployeeCoverages.Coverages.Add(newCov);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the employees that have ignored data.
        /// </summary>
        /// <param name="year">The inspection year</param>
        /// <param name="con">The database connection</param>
        /// <returns>A list of employees that have ignored data.</returns>
        public Dictionary<string, string> GetIgnoredEmployees(int year, SqlConnection con)
        {
            // Maps each employee ID to the CoverageStatus of its first ignored row for the year,
            // meaning IgnoredDate is after the 1900 sentinel. Later rows for the same ID are
            // skipped. The method returns null, not a partial map, when cancelled.
            var retVal = new Dictionary<string, string>();

            using (var cmd = new SqlCommand("", con))
            {
                cmd.CommandText = "SELECT * FROM GS_AcaEmployeeCoverageResults WHERE [Year] = @year and IgnoredDate > '1900/1/1'";
                cmd.CommandTimeout = 900;
                cmd.Parameters.AddWithValue("@year", year);

                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return null;
                        }
                        var id = reader.GetString("EmployeeId");
                        var status = reader.GetString("CoverageStatus");
                        if (!retVal.ContainsKey(id))
                        {
                            retVal.Add(id, status);
                        }
                    }
                }
            }

            return retVal;
        }
        /// <summary>
        /// Gathers employee and dependent eligibility information
        /// </summary>
        /// <param name="year">The ACA Tracker Year</param>
        /// <param name="companyToCalculate">Only used on agg group, sets the company info</param>
        /// <param name="social">Used for the recalc employee, finds the employee info</param>
        /// <param name="con">The database connection</param>
        /// <returns></returns>
        public List<DynamicsAcaEmployee> GatherEligibilityData(int year, string companyToCalculate, string social, SqlConnection con)
        {
            // Switches only when companyToCalculate is given and differs from the current
            // database; a blank value keeps the current database.
            if (con.Database != companyToCalculate && !string.IsNullOrWhiteSpace(companyToCalculate))
            {
                con.ChangeDatabase(companyToCalculate);
            }
            var allEligDat = new List<DynamicsAcaEmployee>();
            List<SafeHarborGroup> safeHarborGroups;
            // Safe harbor groups are read on a separate connection built from
            // dataSource.ConnectionPathString, which leaves the main connection's current database
            // undisturbed.
            using (var filterCon = new SqlConnection(dataSource.ConnectionPathString))
            {
                filterCon.Open();
                safeHarborGroups = DynamicsSafeHarborGroup.GetAllDynamicsSafeHarborGroups(filterCon, AggGroup);
            }

            using (var cmd = con.CreateCommand())
            {
                cmd.CommandTimeout = 300;
                // gs6613 is the SQL expression for the last day worked and ends in "as
                // LastDayWorked". The aggregate branch strips that alias so it can reuse the
                // expression.
                var gs6613 = SettingsStore.GetLastDayWorkedSql();
                // Ends with AND, just as the batch join below ends with WHERE, so either one can
                // be followed directly by the year condition.
                string socialWhereSql = " WHERE e.SOCSCNUM = @ssn AND ";

                // @ssn is needed only when socialWhereSql is used.
                if (social != null)
                {
                    cmd.Parameters.Add("@ssn", SqlDbType.VarChar).Value = social;
                }

                cmd.Parameters.Add("@Year", SqlDbType.Int).Value = year;
                cmd.Parameters.Add("@InspectionID", SqlDbType.VarChar).Value = LimitingFactorFilter.EntityID;
                cmd.Parameters.Add("@TrackerID", SqlDbType.VarChar).Value = TrackerID;

                var aggWith = string.Empty;
                var aggJoin = string.Empty;

                // For an aggregate group, a CTE takes each duplicated SSN's latest last day worked
                // across all group companies. The 1900-01-01 sentinel, meaning still working, is
                // mapped to 2099-1-1 before MAX and back afterwards, so any company where the
                // person still works wins. For example, 2023-06-30 in one company and 2023-09-15
                // in another give 2023-09-15. 2023-06-30 and 1900-01-01 give 1900-01-01.
                if (AggGroup != null)
                {
                    gs6613 = gs6613.Replace("as LastDayWorked", string.Empty);

                    //In the CTE, we want all of the employees that are in any companies in the Dynamics Aca Aggregate Group.
                    var sb = new StringBuilder(@", AggEELastDayWorked AS (
	SELECT t.SOCSCNUM, MAX(CASE t.LastDayWorked WHEN '1900-1-1' THEN '2099-1-1' ELSE t.LastDayWorked END) AS LastDayWorked
	FROM (");
                    foreach (var comp in AggGroup.CompaniesInGroup)
                    {
                        sb.Append(@"SELECT AggEEs.SOCSCNUM, " + gs6613 + @" as LastDayWorked
	FROM [" + AggGroup.DynamicsSystemDatabase + @"].[dbo].[" + AggGroup.DuplicateEEsView + @"] AS AggEEs
	LEFT JOIN [" + comp.ID + @"].[dbo].[UPR00100] AS e ON AggEEs.SOCSCNUM = e.SOCSCNUM
	WHERE AggEEs.Active = 1 AND e.EMPLOYID IS NOT NULL
	UNION ");
                    }
                    // Removes the trailing "UNION " (six characters) after the last company's
                    // SELECT.
                    sb.Length -= 6;
                    sb.AppendLine(@") AS t
	GROUP BY t.SOCSCNUM )");
                    aggWith = sb.ToString();
                    sb.Clear();
                    //We're replacing the innard LastDayWorked specifier with the table for the include of the calculated, then replacing the end of the query to define the column.
                    //This way we have CalculatedHireDate, then LastDayWorked - These are the properly translated values we need for further calculations.
                    gs6613 = @"CASE WHEN ldw.LastDayWorked IS NOT NULL THEN CASE ldw.LastDayWorked WHEN '2099-1-1' THEN '1900-1-1' 
										ELSE ldw.LastDayWorked END
									ELSE " + gs6613 + @" END as LastDayWorked";
                    // The column expression now prefers the CTE value. It falls back to the
                    // employee's own company expression when the SSN is not in the duplicates
                    // view, and this left join supplies ldw.
                    aggJoin = "LEFT JOIN AggEELastDayWorked ldw on ldw.SOCSCNUM = e.SOCSCNUM";
                }

                //We need to only do the updated measurement start and end dates that match the same year as what we're trying to figure out.
                cmd.CommandText = $@"
with batch (BatchRecordID, PrimaryInspectionKey) as (
select TOP {batchSize} BatchRecordID, PrimaryInspectionKey from GS_TrackerBatching where BatchRecordID >= {currentBatchIndex}
AND InspectionEntityID = @InspectionID AND TrackerID = @TrackerID
ORDER BY BatchRecordID ASC
)
{aggWith}
SELECT g.Name, es.*, e.STRTDATE as HireDate, e.SOCSCNUM as SSN, e.BENADJDATE as RehireDate,
    {gs6613},
    e.EMPLCLAS, e.EMPLOYMENTTYPE, e.LOCATNID, e.JOBTITLE, {(social == null ? "batch.BatchRecordID " : "1 ")} as BatchRecordID
FROM GS_AcaEligibilityStatuses es
JOIN {LimitingFactorFilter.GetFilteredEmployeesViewName(TrackerID)} e on e.EMPLOYID = es.EmployeeID
JOIN GS_AcaMeasurementGroups g on g.GroupID = es.GroupID
{aggJoin}
{(social != null ? socialWhereSql : "JOIN batch on e.EMPLOYID = batch.PrimaryInspectionKey WHERE ")}
(YEAR(es.StabilityPeriodStart) = @Year OR YEAR(es.StabilityPeriodEnd) = @Year OR (@Year between YEAR(es.StabilityPeriodStart) - 1 AND YEAR(es.StabilityPeriodEnd))) ORDER BY es.EmployeeID, es.StabilityPeriodStart desc";
                // The query above takes the next batchSize GS_TrackerBatching rows at or after
                // currentBatchIndex for this entity and tracker. For a single SSN it takes just
                // that person instead, and BatchRecordID is the constant 1. It keeps eligibility
                // rows whose stability period starts or ends in @Year, or where @Year falls
                // between the start year minus one and the end year. With @Year 2024, a period
                // from 2023-10-01 to 2024-09-30 matches. Ordering by employee and newest stability
                // start first means the newest row creates each employee. This timeout replaces
                // the 300 seconds set earlier.
                cmd.CommandTimeout = 900;
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return null;
                        }
                        
                        // Records the highest BatchRecordID read, before any row is filtered out,
                        // so GetNextInspectionBatch can start the next batch after it.
                        lastBatchRecordIDseen = Math.Max(reader.GetInt("BatchRecordID"), lastBatchRecordIDseen);

                        //Fix for the chance that there's someone using a cached result that's not in any "current using measurement groups"
                        if (reader.GetString("GroupName") != DynamicsAcaMeasurementGroup.Default_Single_Group_Name)
                        {
                            var groupID = reader.GetInt("GroupID");
                            DynamicsAcaMeasurementGroup group = MeasurementGroups.Find((DynamicsAcaMeasurementGroup g) => g.GroupID == groupID);
                            
                            if (group != null)
                            {
                                //We only care active results, since obvi inactive don't matter for anything.
                                //We want them added to our table no matter WHAT, so that we can calculate WHY they're inactive during the employee results section.
                                //We need to grab all of the data from the initial eligibility computations, both cached and the live ones.

                                string eeid = reader.GetString("EmployeeID");
                                bool activeResult = reader.GetBool("ActiveResult");
                                string empName = reader.GetString("EmployeeName");
                                string SSN = reader.GetString("SSN");
                                string ActiveStatus = reader.GetString("StatusForThisMeasurementPeriod"); //Status when the measurement period endDate > eligibility/eval period endDate

                                // required last working day for various actions related to benefits for termed employees.
                                var lastDayWorked = reader.GetDate("LastDayWorked");
                                string name = reader.GetString("EmployeeName");
                                string empClass = reader.GetString("EmployeeClass");
                                string empType = ((EmploymentType)reader.GetShort("EMPLOYMENTTYPE")).ToString();

                                //This is the switch that allows the employee to be ignored just due to them existing in the cache.
                                bool ignored = reader.GetBool("Ignore");
                                // Any UpdatedDate after the 1900-01-01 sentinel marks the status
                                // as previously verified.
                                bool previouslyVerified = (reader.GetDate("UpdatedDate") > new DateTime(1900, 1, 1));

                                //"Measurement" calculation portion, which is comprised of actions related to the StatusForThisMeasurementPeriod field.
                                //The calculated status were using has to be: value from db if OldStatus==Active; Measurement Status if OldStatus Non-Active.
                                Enum.TryParse<AcaEmployeeStatus>(reader.GetString("StatusForLastMeasurementPeriod"), out AcaEmployeeStatus OldStatus);
                                //The StatusVerificationDate means: for what dat are we calculating for? (what date is the "as of").
                                DateTime asOf = reader.GetDate("StatusVerificationDate");
                                DateTime SettledStatusDate = reader.GetDate("DateOfStatusForLastMeasurementPeriod");
                                //The Calculated Hire date is figured out for the initial YTD insert, so it doesn't need to be calc'd again.
                                DateTime CalcHireDate = reader.GetDate("CalculatedHireDate");
                                DateTime HireDate = reader.GetDate("HireDate");
                                bool isRehire = reader.GetDate("RehireDate") == new DateTime(1900, 1, 1);
                                //Set up the initial YTD Measurement/Stability status Date
                                //We've got to specifically setup the outlying dates for the measurement group info, in case we're using an historic one. otherwise they're going to be default 1900 dates and futz everything up.
                                DateTime MeasurementPeriodStart = reader.GetDate("MeasurementPeriodStart");
                                DateTime MeasurementPeriodEnd = reader.GetDate("MeasurementPeriodEnd");
                                DateTime StabilityPeriodStart = reader.GetDate("StabilityPeriodStart");
                                DateTime StabilityPeriodEnd = reader.GetDate("StabilityPeriodEnd");
                                DateTime AdministrativePeriodStart = reader.GetDate("AdministrativePeriodStart"); //End date doesn't matter, and will eventually be pulled from GP when we're fully integrated.
                                Enum.TryParse<AcaEmployeeType>(reader.GetString("EmployeeType"), out AcaEmployeeType EmployeeType);

                                string job = reader.GetString("JOBTITLE");
                                string loc = reader.GetString("LOCATNID");
                                // Automatic full-time membership overrides the stored status.
                                // Otherwise StatusForThisMeasurementPeriod is parsed, and text
                                // that matches no member becomes Undefined.
                                AcaEmployeeStatus newStatus = reader.GetBool("IsAutomaticallyFullTime") ? AcaEmployeeStatus.FullTimeAsOfMeasurementPeriod : Enum.TryParse<AcaEmployeeStatus>(ActiveStatus, out AcaEmployeeStatus a) ? a : AcaEmployeeStatus.Undefined;

                                DynamicsAcaEmployee emp = null;
                                emp = allEligDat.Find((DynamicsAcaEmployee ed) => ed.EmployeeID == eeid);

                                // The first row seen for an employee creates the record, using the
                                // new status for an active result and
                                // StatusForLastMeasurementPeriod otherwise. Later rows only adjust
                                // the periods and add monthly detail.
                                if (emp == null)
                                {
                                    AcaEmployeeStatus curStatus = OldStatus;
                                    if(activeResult) curStatus = newStatus;
                                    // con.Database is passed as the employee's database, while
                                    // CompanyID is set to companyToCalculate.
                                    emp = new DynamicsAcaEmployee(eeid, empName, con.Database, empClass, CalcHireDate, curStatus, SettledStatusDate, ignored, previouslyVerified)
                                    {
                                        CompanyID = companyToCalculate, //Need it for the pseudo aggregate group.
                                        SSN = SSN
                                    };

                                    emp.MeasurementPeriod = new AcaPeriodRange(MeasurementPeriodStart, MeasurementPeriodEnd);
                                    emp.StabilityPeriod = new AcaPeriodRange(StabilityPeriodStart, StabilityPeriodEnd);
                                    // The group's administrative period is cloned before its start
                                    // is overwritten, so the shared measurement group keeps its
                                    // own value.
                                    emp.AdministrativePeriod = (AcaPeriod)group.AdministrativePeriod.Clone();
                                    emp.AdministrativePeriod.StartDate = AdministrativePeriodStart;
                                    emp.TerminatedDate = lastDayWorked;
                                    // Blank values become "None", the same text
                                    // GetAutoOfferedCoverages returns for blank auto-offer
                                    // options.
                                    emp.Position = string.IsNullOrWhiteSpace(job) ? "None" : job;
                                    emp.Location = string.IsNullOrWhiteSpace(loc) ? "None" : loc;
                                    emp.EmployeeClass = string.IsNullOrWhiteSpace(empClass) ? "None" : empClass;
                                    emp.EmploymentType = string.IsNullOrWhiteSpace(empType) ? "None" : empType;
                                    emp.MemberOfAutomaticFullTimeGroup = reader.GetBool("IsAutomaticallyFullTime");
                                    emp.MeasurementGroup = group;
                                    //Dynamics can be default NA or the values from the employee.
                                    var posSafeHarborValue = new SafeHarborGroupValues(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.Position.ToString(), job, (AggGroup != null) ? companyToCalculate : null);
                                    var empLocSafeHarborValue = new SafeHarborGroupValues(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.Location.ToString(), loc, (AggGroup != null) ? companyToCalculate : null);
                                    var EmpTypeSafeHarborValue = new SafeHarborGroupValues(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.EmployeeType.ToString(), empType, (AggGroup != null) ? companyToCalculate : null);
                                    var empclassSafeHarborValue = new SafeHarborGroupValues(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.EmployeeClass.ToString(), empClass, (AggGroup != null) ? companyToCalculate : null);
                                    var filter = new List<SafeHarborGroupValues>() { posSafeHarborValue, empLocSafeHarborValue, EmpTypeSafeHarborValue, empclassSafeHarborValue };

                                    foreach (var group2 in safeHarborGroups)
                                    {
                                        if (group2.IsMemberOfGroup(filter))
                                        {
                                            emp.SafeHarborGroup = group2;
                                            break;
                                        }
                                    }

                                    // The breakdown is created once per employee for the
                                    // inspection year. Every row for that employee, including this
                                    // one, adds detail to it below.
                                    emp.EligibilityBreakdown = new AcaMonthlyEligibilityBreakdown(year);//Set the first record at CalcHire date, and always starts as undefined
                                    emp.EmployeeType = EmployeeType;
                                }
                                else if (newStatus == AcaEmployeeStatus.FullTimeAsOfMeasurementPeriod)
                                {
                                    //If our new employee type matches the previous type, or is newer(is reissued for the same year), use the new measurement period and stability period.
                                    //OR IF previous type is reissued, and new type is span, add it
                                    if (EmployeeType == emp.EmployeeType || (EmployeeType == AcaEmployeeType.Reissued && emp.EmployeeType == AcaEmployeeType.Span))
                                    {
                                        emp.MeasurementPeriod = new AcaPeriodRange(MeasurementPeriodStart, MeasurementPeriodEnd);
                                        emp.StabilityPeriod = new AcaPeriodRange(StabilityPeriodStart, StabilityPeriodEnd);
                                        emp.EmployeeType = EmployeeType;
                                    }
                                    else if (EmployeeType == AcaEmployeeType.Span && emp.EmployeeType == AcaEmployeeType.Reissued && MeasurementPeriodEnd.Year >= year)
                                    {
                                        emp.MeasurementPeriod = new AcaPeriodRange(MeasurementPeriodStart, MeasurementPeriodEnd);
                                        emp.StabilityPeriod = new AcaPeriodRange(StabilityPeriodStart, StabilityPeriodEnd);
                                        emp.EmployeeType = EmployeeType;
                                    }
                                }
                                // "fresh 90 days" needs to be extra cautious regarding waiting periods.
                                // RULES:
                                // If the employee start date is after the administrative period start date, the fresh 90 period is calculated as calculated hire date + 90 days. If this calculated fresh 90 start date does not fall on the 1st of the month, we add 1 month to the result so we have the 1st of the following month.
                                // For any employee with an administrative period before the calculated hire date, the normal start date logic will be used.
                                var filterStart = StabilityPeriodStart; // set to default, may be adjusted afterwards if necessary.
                                var filterEnd = StabilityPeriodEnd; // set to default, may be adjusted afterwards if necessary.
                                                                    // adjust the filterStart if employee started current measurement period in the middle of an administrative period.
                                if (emp.CalculatedHireDate > AdministrativePeriodStart)
                                {
                                    // For example, a calculated hire date of 2023-03-15 after an
                                    // administrative start of 2023-01-01 gives 2023-06-13, which
                                    // is moved to 2023-07-01. A result that already falls on the
                                    // 1st is kept.
                                    filterStart = emp.CalculatedHireDate.AddDays(90); // set the stabilty period start date from hire date for waiting period
                                    if (filterStart.Day != 1) //Last part of the calculation to make it final. This is the "+1" calculation that forwards the date ahead if the start is mid month.
                                        filterStart = new DateTime(filterStart.Year, filterStart.Month, 1).AddMonths(1);
                                }
                                // If the lastday worked takes place WITHIN the current stability period, adjust the endDateFilter to match the required last working day.
                                if (filterEnd > lastDayWorked && filterStart < lastDayWorked)
                                    filterEnd = lastDayWorked;

                                // As an example of the end cut above: a stability end of
                                // 2023-12-31, a start of 2023-07-01 and a last day of 2023-08-20
                                // give an end of 2023-08-20. A 1900-01-01 last day is never after
                                // the start, so the period end stays unchanged.
                                emp.EligibilityBreakdown.SetMonthlyStatusDetail(filterStart, filterEnd, newStatus);

                                // ONLY go through the first section adding any employees where? we havn't yet seen them. everyone after that continues to add to nformation to the list.
                                if (!allEligDat.Contains(emp))
                                    allEligDat.Add(emp);
                            }
                        }
                    }
                }

                // When no employee came out of the batch, the marker jumps ahead by batchSize so
                // the next batch does not request the same rows again. Starting from -1 with a
                // batch size of 50, the next index becomes 50.
                if (allEligDat.Any() == false)
                {
                    lastBatchRecordIDseen += batchSize;
                }

                return allEligDat;
            }
        }

        /// <summary>
        /// Returns a complete model ready container for a GetAcaWages method.
        /// </summary>
        /// <returns>A complete model ready container.</returns>
        public List<AcaHoursModelStub> GetAcaWages(int year, SqlConnection con, string companyToCalculate, string social)
        {
            // Payroll benefit history is captured only before the first batch, while
            // currentBatchIndex is still -1.
            if (currentBatchIndex == -1)
            {
                PackageStuffs.CaptureEmployeeAcaBenefitHistoryFromPayroll(con, social);
            }
            // Two kinds of model share the returned list: one AcaW2HoursSummaryModel per row of
            // the batched wage query, then one AcaRateOfPayHoursModel per rate-of-pay row.
            var retVal = new List<AcaHoursModelStub>();

            using (var cmd = con.CreateCommand())
            {
                cmd.CommandTimeout = 300;
                cmd.CommandText = PackageStuffs.GetAllEmployeeAcaWagesFromHistory(year, LimitingFactorFilter.GetFilteredEmployeesViewName(TrackerID), cmd.Parameters, currentBatchIndex, batchSize, social);
                cmd.Parameters.Add("@InspectionID", SqlDbType.VarChar).Value = LimitingFactorFilter.EntityID;
                cmd.Parameters.Add("@TrackerID", SqlDbType.VarChar).Value = TrackerID;
                using (var reader = (GSSqlDataReader2)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return null;
                        }

                        var newVals = new AcaW2HoursSummaryModel();

                        var empID = reader.GetString("EMPLOYID");
                        newVals.EmployeeID = empID;

                        // Index 0 holds Federal_Wages_1 and Tips_1, and so on up to index 11 for
                        // the twelfth columns.
                        for (int i = 0; i < 12; i++)
                        {
                            newVals.FederalWages[i] = reader.GetDecimal("Federal_Wages_" + (i + 1));
                            newVals.Tips[i] = reader.GetDecimal("Tips_" + (i + 1));
                        }

                        retVal.Add(newVals);
                    }
                }
            }

            using (var cmd = con.CreateCommand())
            {
                cmd.CommandTimeout = 300;
                cmd.CommandText = PackageStuffs.GetAllEmployeeRateOfPayWagesFromHistory(LimitingFactorFilter.GetFilteredEmployeesViewName(TrackerID), companyToCalculate,
                    cmd.Parameters, AggGroup, year, social);
                using (var reader = (GSSqlDataReader2)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            return null;
                        }

                        var newVals = new AcaRateOfPayHoursModel();

                        newVals.EmployeeID = reader.GetString("EMPLOYID");
                        newVals.Year = reader.GetShort("YEAR1");
                        newVals.Paycode = reader.GetString("PAYRCORD").Trim();
                        newVals.Month = reader.GetInt("Month");
                        // Casting the short codes to AcaFrequency and PayType does not validate
                        // them; an undefined code becomes an unnamed enum value rather than an
                        // error.
                        newVals.PayPeriodForPayrate = (AcaFrequency)reader.GetShort("PAYUNPER");
                        newVals.PayPeriodForCheck = (AcaFrequency)reader.GetShort("PAYPEROD");
                        newVals.PayType = (MonthlyWage.PayType)reader.GetShort("PAYTYPE");
                        newVals.PayRate = reader.GetDecimal("PayRate");

                        retVal.Add(newVals);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Organizes the companies needed for calculation as well as any employees that work in multiple companies
        /// </summary>
        /// <param name="con">database connection</param>
        /// <param name="employeesThatWorkInMultipleCompanies">Out param of employess in multiple companies</param>
        /// <param name="social">Used to find out whch companies a single employee works in</param>
        /// <returns>List of companies that are needed for cal</returns>
        public List<string> ConfigureAggGroup(SqlConnection con, ref List<string> employeesThatWorkInMultipleCompanies, string social = null)
        {
            //initialize our Corporate struct.
            AggGroup = ((IDpiAcaTrackerDataSource)dataSource).GetDynamicsAcaAggregateGroup();
            // Unlike SetUpAggGroupAndCompaniesToCalculate, this method takes the aggregate group
            // from dataSource, which must implement IDpiAcaTrackerDataSource or the cast throws.
            // The company list is rebuilt from scratch.
            CompaniesToCalculate = new List<string>();

            if (AggGroup != null)
            {
                CompaniesToCalculate.AddRange(AggGroup.CompaniesInGroup.Select(c => c.ID));

                // Passing a null list skips the cross-company lookup. A non-null list is replaced
                // by the lookup's result, and social is passed along to that lookup.
                if (employeesThatWorkInMultipleCompanies != null)
                {
                    employeesThatWorkInMultipleCompanies = AggGroup.GetAggGroupEmployeesThatWorkCrossCompanies(con, social);
                }
            }

            // With no group, or a group with no companies, the connection's current database is
            // the only company.
            if (CompaniesToCalculate.Count == 0)//No agg group
            {
                CompaniesToCalculate.Add(con.Database);
            }

            // For a single SSN, companies with no UPR00100 row for it are removed, which can leave
            // the list empty.
            if (social != null)
            {
                CompaniesToCalculate = RemoveCompaniesWithNoSocial(CompaniesToCalculate, social, con);
            }
            return CompaniesToCalculate;
        }

        /// <summary>
        /// Keeps, in their original order, the companies whose UPR00100 contains the SSN, switching
        /// the connection into each one. The connection is left on the last company checked. COUNT
        /// always returns one row, so ExecuteScalar gives a number whose text is compared with "0".
        /// </summary>
        public List<string> RemoveCompaniesWithNoSocial(List<string> companiesToCalculate, string social, SqlConnection con)
        {
            var retVal = new List<string>();
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            foreach (var item in companiesToCalculate)
            {
                con.ChangeDatabase(item);
                string sql = "SELECT COUNT(SOCSCNUM) FROM UPR00100 WHERE SOCSCNUM = @social";
                var cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@social", social);

                var res = cmd.ExecuteScalar().ToString();
                if (res != "0")
                    retVal.Add(item);
            }

            return retVal;
        }

        /// <summary>
        /// Prepares a batched inspection and returns the number of employees to process.
        /// SettingsStore must be set first. additionalData carries the year, the company database
        /// and an optional SSN; with an SSN there is a single batch and the count is 1. Returns 0
        /// when cancellation is requested after the batching rows are written.
        /// </summary>
        public int InitializeEmployeeInspection(SqlConnection con, CancellationToken token, IDpiDataSource trackerDataSource, Tuple<int, string, string> additionalData)
        {
            if(con.State != ConnectionState.Open)
            {
                con.Open();
            }

            cancellationToken = token;
            dataSource = trackerDataSource;
            // Sets AggGroup before the measurement groups are loaded, because they are read for
            // that group.
            SetUpAggGroupAndCompaniesToCalculate(con);
            MeasurementGroups = SettingsStore.GetDynamicsAcaMeasurementGroups(false, false, null, AggGroup);

            inspectionYear = additionalData.Item1;
            currentCompany = additionalData.Item2;
            social = additionalData.Item3;
            // -1 marks "before the first batch". GetAcaWages captures payroll benefit history only
            // while the index is still -1. GatherDependentsAndTheirCoverages refreshes dependents
            // only while it is still -1 as well.
            currentBatchIndex = -1;
            // Because currentBatchIndex starts at -1, the first batch query reads from the lowest
            // BatchRecordID.
            batchSize = SettingsStore.BatchSize;

            using (var cmd = con.CreateCommand())
            {
                // Adds one GS_TrackerBatching row per distinct employee ID and SSN in the
                // tracker's filtered view that has any eligibility status. Each row is tagged with
                // the tracker and the filter's EntityID, and the later batch and count queries
                // select rows by those same two values.
                cmd.CommandText = @"
INSERT INTO GS_TrackerBatching(TrackerID, PrimaryInspectionKey, SecondaryInspectionKey, InspectionEntityID)
SELECT DISTINCT @TrackerID, emps.EMPLOYID, emps.SOCSCNUM, @UserID
FROM " + LimitingFactorFilter.GetFilteredEmployeesViewName(TrackerID) + @" emps
JOIN GS_AcaEligibilityStatuses stat on emps.EMPLOYID = stat.EmployeeID;";
                cmd.Parameters.Add("TrackerID", SqlDbType.VarChar, 50).Value = TrackerID;
                cmd.Parameters.Add("UserID", SqlDbType.VarChar, 50).Value = LimitingFactorFilter.EntityID;
                cmd.CommandTimeout = 900;

                // The insert runs in currentCompany, the database that the batch queries later
                // read from.
                con.ChangeDatabase(currentCompany);
                cmd.ExecuteNonQuery();
            }

            if (cancellationToken.IsCancellationRequested)
            {
                return 0;
            }

            // A full run stores the highest BatchRecordID among employees with a stability period
            // in the year, which bounds the batch loop, and returns their count. A single SSN sets
            // the bound to -1, so GetNextInspectionBatch runs exactly once.
            if (social == null)
            {
                var counts = GetNecessaryCountsAndRowNumbersForInspection(con);
                highestIndexInBatch = counts.Item1;
                return counts.Item2;
            }
            
            highestIndexInBatch = -1;            
            return 1;
        }

        /// <summary>
        /// Holds -1 before the first batch, then GetNextInspectionBatch sets it to one past
        /// lastBatchRecordIDseen. GatherEligibilityData reads rows at or above it, and the
        /// first-pass work in GetAcaWages and GatherDependentsAndTheirCoverages is keyed off -1.
        /// </summary>
        private long currentBatchIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Highest BatchRecordID read by GatherEligibilityData, or pushed forward by batchSize
        /// after an empty batch.
        /// </summary>
        private long lastBatchRecordIDseen
        {
            get;
            set;
        } = -1;

        /// <summary>
        /// Upper bound of the batch loop, set by InitializeEmployeeInspection; it stays at
        /// long.MaxValue until then.
        /// </summary>
        private long highestIndexInBatch = long.MaxValue;


        /// <summary>
        /// An iterator, so nothing runs until enumeration begins, and the open check happens on the
        /// first MoveNext. The do-while always yields at least one batch. The index moves only when
        /// the caller asks for the next batch, so work done between yields sees the index of the
        /// batch it received, which is -1 for the first. For example, with batch size 100, IDs from
        /// 1 to 250 and every row kept, batches start at -1, 101 and 201, and the loop stops at
        /// index 251.
        /// </summary>
        public IEnumerable<List<DynamicsAcaEmployee>> GetNextInspectionBatch(SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            do
            {
                yield return GatherEligibilityData(inspectionYear, currentCompany, social, con);
                currentBatchIndex = lastBatchRecordIDseen + 1;
            }
            while (currentBatchIndex < highestIndexInBatch);
        }

        /// <summary>
        /// Gets some counts that are necessary for the Dynamics Aca Calculator to be able to figure out what's needed.
        /// </summary>
        /// <param name="con">The database connection</param>
        /// <returns>item1 = batch record ID, item2 = total count of employees across all companies to be inspected.</returns>
        private Tuple<long, int> GetNecessaryCountsAndRowNumbersForInspection(SqlConnection con)
        {
            // Uses the same stability-period year test as GatherEligibilityData, so both figures
            // cover the rows the batch query selects before measurement-group filtering. An
            // aggregate query without GROUP BY returns exactly one row, so the loop returns on its
            // first read.
            using (var cmd = con.CreateCommand())
            {
                cmd.Parameters.Add("@Year", SqlDbType.Int).Value = inspectionYear;
                cmd.Parameters.Add("@InspectionID", SqlDbType.VarChar).Value = LimitingFactorFilter.EntityID;
                cmd.Parameters.Add("@TrackerID", SqlDbType.VarChar).Value = TrackerID;
                cmd.CommandText = @"
with batch (BatchRecordID, PrimaryInspectionKey) as (
select BatchRecordID, PrimaryInspectionKey from GS_TrackerBatching where
InspectionEntityID = @InspectionID AND TrackerID = @TrackerID
)

SELECT Max(BatchRecordID) as MaxBatchRecordID, COUNT(DISTINCT(PrimaryInspectionKey)) as TotalEECount FROM GS_AcaEligibilityStatuses es
JOIN " + LimitingFactorFilter.GetFilteredEmployeesViewName(TrackerID) + @" e on e.EMPLOYID = es.EmployeeID
JOIN GS_AcaMeasurementGroups g on g.GroupID = es.GroupID
JOIN batch on e.EMPLOYID = batch.PrimaryInspectionKey WHERE
(YEAR(es.StabilityPeriodStart) = @Year OR YEAR(es.StabilityPeriodEnd) = @Year 
OR (@Year between YEAR(es.StabilityPeriodStart) - 1 AND YEAR(es.StabilityPeriodEnd)))";
                cmd.CommandTimeout = 900;
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var topIndex = reader.GetLong("MaxBatchRecordID");
                        var count = reader.GetInt("TotalEECount");

                        return new Tuple<long, int>(topIndex, count);
                    }
                }
            }

            return null;
        }
    }
}
