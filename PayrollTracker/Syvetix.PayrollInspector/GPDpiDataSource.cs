/*
 * Connects the payroll-inspection trackers to a SQL Server company database whose location is held
 * in one mutable connection string. Most methods open a new SqlConnection from that string for
 * each call and hand it to a helper (RecommendCodesData, GenericData, LimitingFactorFilter, or the
 * per-tracker eligibility, coverage, rates-changed and sick-leave objects), choosing the helper by
 * the tracker ID string and throwing NotImplementedException for IDs a method does not route.
 * InitializeDataSource creates the per-tracker helpers, so it must run before any call that
 * reaches them, and ChangeCompany reruns it after pointing the string at another catalog. An
 * inspection runs through InitializeBatchInspection, GetNextInspectionBatch,
 * StoreInspectionResults and FinalizeInspection, each routed per tracker. The master company table
 * name and the headquarters location ID are cached on the instance.
 */
using Dapper;
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Filtering;
using IDpiDataSource;
using IDpiDataSource.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector
{
    // this is NOT static as we need to be able to change the database connection at runtime for the host site
    // DO NOT DO STATIC CONNECTIONS!!!
    public class GPDpiDataSource : IDpiDataSource, IDpiRecommendedCodesTrackerDataSource, IDpiBatching,
        IDpiAcaFullTimeStatusDataSource, IDpiAcaTrackerDataSource, IDpiAcaCoverageDataSource
    {
        /// <summary>
        /// The only source of every connection this class opens; ChangeCompany overwrites it, so
        /// calls made after a company change go to the new catalog.
        /// </summary>
        private string _connectionString;
        private ILocalDBSettingsStore _globalSettingsHash;
        public String EmployeePSDField
        {
            get
            {

                // Each read builds a new connection and passes it to the helper without opening it
                // here.
                return RecommendCodesData.GetEmployeePSDField(new SqlConnection(_connectionString));
            }
        }
        public Dictionary<int,List<GSTaxCodeAndType>> GetEmployeeTaxCodeInformation(string trackerID)
        {
            // The connection is disposed when this method returns, so the helper's result is
            // handed back after the connection has closed.
            using (var scon = new SqlConnection(_connectionString))
            {
                scon.Open();
                return RecommendCodesData.GetEmployeeTaxCodeInformation(trackerID, scon);
            }
        }
        /// <summary>
        /// Only stores the string: no connection is opened, and the tracker helper properties stay
        /// null until InitializeDataSource runs.
        /// </summary>
        public GPDpiDataSource(string gpConnectionString)
        {
            _connectionString = gpConnectionString;
        }

        /// <summary>
        /// Marks one checksum row as ignored by setting LastChangedReason to 'Ignored'; the row
        /// must match all three keys, and when none match the update changes nothing and no error
        /// is raised.
        /// </summary>
        public void UpdateGSDPIChecksumToIgnored(string ChecksumKey, string PrimaryID, String SecondaryID)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                scon.Open();
                var command = new SqlCommand("UPDATE GSDPIChecksums SET LastChangedReason = 'Ignored' where PrimaryID= @PrimaryID and SecondaryID=@SecondaryID and ChecksumKey = @ChecksumKey", scon) { CommandType = CommandType.Text };
                command.Parameters.AddWithValue("@PrimaryID", PrimaryID);
                command.Parameters.AddWithValue("@SecondaryID", SecondaryID);
                command.Parameters.AddWithValue("@ChecksumKey", ChecksumKey);
                command.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Instance overload that opens a connection from the current string and forwards to the
        /// static overload with the same flags.
        /// </summary>
        public void ClearGSDPIChecksums(string ChecksumKey, bool resetIgnored = true, bool resetCache = true)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                scon.Open();
                ClearGSDPIChecksums(scon, ChecksumKey, resetIgnored, resetCache);
            }
        }

        /// <summary>
        /// Static overloads let a caller that already holds a connection, possibly switched to
        /// another database, clear checksums without an instance of this class.
        /// </summary>
        public static void ClearGSDPIChecksums(SqlConnection scon, string ChecksumKey, bool resetIgnored = true, bool resetCache = true)
        {
            GenericData.ClearGSDPIChecksums(scon, ChecksumKey, resetIgnored, resetCache);
        }

        public static void ClearGSDPIChecksums(SqlConnection scon, string checksumKey, string checkSumReason)
        {
            GenericData.ClearGSDPIChecksums(scon, checksumKey, checkSumReason);
        }

        public static void ClearGSDPIChecksums(SqlConnection con, string ChecksumKey, string IdValue, bool valueIsPrimaryIDVsSecondaryID, bool resetCache, bool resetIgnored)
        {
            GenericData.ClearGSDPIChecksums(con, ChecksumKey, IdValue, valueIsPrimaryIDVsSecondaryID,resetCache,resetIgnored);
        }
        /// <summary>
        /// The connection is handed to GenericData without being opened here.
        /// </summary>
        public void DeleteGSDPIChecksums(string ChecksumKey, string primaryKey, string secondaryKey)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                GenericData.DeleteGSDPIChecksums(scon, ChecksumKey, primaryKey, secondaryKey);
            }
        }

        /// <summary>
        /// The trackerID argument is not passed on; the helper receives only the connection.
        /// </summary>
        public Dictionary<string, Tuple<string, string>> GetGSTaxCodeInfoWithDataSourceMasterTaxInfo(string trackerID)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                scon.Open();
                return RecommendCodesData.GetGSTaxCodeInfoWithDataSourceMasterTaxInfo(scon);
            }
        }

        /// <summary>
        /// Backing cache for MasterCompanyTable; null or empty means it has not been loaded yet.
        /// </summary>
        string masterCompanyTable;

        /// <summary>
        /// Loaded lazily on first read and reused afterwards; if the lookup yields null or empty,
        /// the next read queries the database again.
        /// </summary>
        private string MasterCompanyTable
        {
            get 
            { 
                if (string.IsNullOrEmpty(masterCompanyTable))
                {
                    using (var scon = new SqlConnection(_connectionString))
                    {
                        scon.Open();
                        masterCompanyTable = GSUtils.GreatPlains.GetMasterCompaniesTableWithPrefix(scon);
                    }
                }
                return masterCompanyTable; 
            }
        }
        /// <summary>
        /// Headquarters location IDs keyed by Initial Catalog, so each company selected through
        /// ChangeCompany gets its own entry and a switch back reuses the stored value.
        /// </summary>
        Dictionary<string, string> companyHeadQuartersLocationsIDs = new Dictionary<string, string>();
        public string HeadquartersLocationId
        {
            get
            {
                // The catalog name from the current connection string is the cache key; for
                // example, Initial Catalog=ABC caches under "ABC".
                var os = new SqlConnectionStringBuilder(_connectionString);
                if(!companyHeadQuartersLocationsIDs.ContainsKey(os.InitialCatalog))
                {
                    using (var scon = new SqlConnection(_connectionString))
                    {
                        scon.Open();
                        var mastComp = GSUtils.GreatPlains.GetMasterCompaniesTableWithPrefix(scon);
                        // Reads LOCATNID from the master companies table for the row whose INTERID
                        // equals the open connection's database; single quotes in the name are
                        // doubled so it stays inside the string literal.
                        using (var reader = Syvetix.SqlUtils.GetReader("select LOCATNID from " + mastComp + " WHERE INTERID = '" + scon.Database.Replace("'", "''") + "'", scon))
                        {
                            // With no matching row the read throws and nothing is cached, so the
                            // next read runs the query again.
                            if (!reader.Read())
                                throw new Exception("Not a valid GP installation.");
                            // Only the first column of the first returned row is stored.
                            companyHeadQuartersLocationsIDs.Add(os.InitialCatalog, reader.GetString(0));
                        }
                    }
                }
                return companyHeadQuartersLocationsIDs[os.InitialCatalog];
            }
        }

        

        /// <summary>
        /// Not cached: every read opens a connection and queries the work locations again.
        /// </summary>
        public Dictionary<string, List<GSUtils.WorkLocationJurInfo>> LocationsAndJurs
        {
            get
            {
                using (var scon = new SqlConnection(_connectionString))
                {
                    scon.Open();
                    return GSUtils.Act32Utils.GetWorkLocationsAndJurs(scon);
                }
            }
        }




        public bool RequiresSqlConnection
        {
            get
            {
                return true;
            }
        }



        /// <summary>
        /// The ACA methods further down build their connections from this property, which returns
        /// the same string as _connectionString.
        /// </summary>
        public string ConnectionPathString
        {
            get
            {
                return _connectionString;
            }
        }



        /// <summary>
        /// Counting is supported only for the two recommend-codes trackers; any other ID throws
        /// NotImplementedException.
        /// </summary>
        public int GetTotalInspectionCount(string trackerID)
        {
            if (trackerID == "RecommendTaxCodesBasicTracker" || trackerID == "RecommendTaxCodesEnterpriseTracker")
            {
                using (var scon = new SqlConnection(_connectionString))
                {
                    scon.Open();
                    return GenericData.GetCountForInspection(trackerID, scon);
                }
            }
            else throw new NotImplementedException();
        }

        /// <summary>
        /// Runs the GS_ResetTrackerForEntityInspection stored procedure for the tracker and the
        /// current LimitingFactorFilter.EntityID, then hands the same open connection to the
        /// tracker's helper. The reset runs before the switch, so it also executes for IDs that
        /// then throw NotImplementedException.
        /// </summary>
        public object InitializeBatchInspection(string trackerID, CancellationToken token, object additionalParams = null)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                scon.Open();
                using (var cmd = new SqlCommand("GS_ResetTrackerForEntityInspection", scon))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@TrackerID", trackerID);
                    cmd.Parameters.AddWithValue("@InspectionEntityID", LimitingFactorFilter.EntityID);
                    cmd.ExecuteNonQuery();
                }

                switch (trackerID)
                {
                    case "RecommendTaxCodesBasicTracker":
                    case "RecommendTaxCodesEnterpriseTracker":
                        return RecommendCodesData.InitializeEmployeeInspection(trackerID, scon, additionalParams);
                    case "EligibilityStatusTracker":
                        return eligibilityData.InitializeEmployeeInspection(trackerID, scon, additionalParams);
                    case "AcaEmployeeCoverageTracker":
                        // additionalParams is cast with "as", so anything that is not a Tuple of
                        // year, company and social security number reaches the helper as null.
                        return coverageData.InitializeEmployeeInspection(scon, token, this, additionalParams as Tuple<int /*Year*/, string /*Company To Calculate*/, string /*Social Security Number*/>);
                    default:
                        throw new NotImplementedException();
                }
            }
        }
        /// <summary>
        /// These four helpers are assigned only in InitializeDataSource; before that call, routing
        /// to them raises NullReferenceException.
        /// </summary>
        AcaEligibilityTrackerData eligibilityData { get; set; }
        AcaCoverageTrackerData coverageData { get; set; }
        TaxRatesChangedData ratesChangedData { get; set; }
        SickLeaveData sickLeaveData { get; set; }
        /// <summary>
        /// Lets each tracker helper perform its own reset work with the requested cached/ignored
        /// flags; the connection is passed unopened.
        /// </summary>
        public void PerformAdditionalResetTrackerAction(string trackerID, bool resetCachedResults, bool resetIgnoredResults)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                switch (trackerID)
                {
                    case "RecommendTaxCodesBasicTracker":
                    case "RecommendTaxCodesEnterpriseTracker":
                        RecommendCodesData.PerformResetTrackerAction(trackerID, resetCachedResults, resetIgnoredResults, scon);
                        break;
                    case "EligibilityStatusTracker":
                        eligibilityData.PerformResetTrackerAction(trackerID, resetCachedResults, resetIgnoredResults, scon);
                        break;
                    case "AcaEmployeeCoverageTracker":
                        coverageData.PerformAdditionalResetTrackerAction(trackerID, resetCachedResults, resetIgnoredResults, scon);
                        break;
                    case "TaxRatesChangedTracker":
                        ratesChangedData.PerformAdditionalResetTrackerAction(trackerID, resetCachedResults, resetIgnoredResults, scon);
                        break;
                    case "SickLeaveTracker":
                        sickLeaveData.PerformAdditionalResetTrackerAction(trackerID, resetCachedResults, resetIgnoredResults, scon);
                        break;

                    // These two trackers fall through to a no-op, so resetting them succeeds
                    // without touching anything.
                    case "EEAddressTracker": // does not use the checksum data
                    case "SSNVTracker": // does not use the checksum data
                        break;
                    default:
                        throw new NotImplementedException();

                }
            }
        }


        /// <summary>
        /// Get all employees and their memorized items.
        /// </summary>
        public IEnumerable<object> GetNextInspectionBatch(string trackerID, int batchSize, CancellationToken cancellationToken)
        {
            // As an iterator this body runs only when the caller starts enumerating: the
            // connection then stays undisposed until enumeration ends or the enumerator is
            // disposed, and NotImplementedException for an unknown ID surfaces on the first
            // MoveNext, not at the call.
            using (var con = new SqlConnection(_connectionString))
            {
                switch (trackerID)
                {
                    case "RecommendTaxCodesBasicTracker":
                    case "RecommendTaxCodesEnterpriseTracker":
                        // HeadquartersLocationId is read at enumeration time, so it may query the
                        // database and can throw if the company row is missing.
                        foreach (var results in RecommendCodesData.GetNextInspectionBatch(con, trackerID, HeadquartersLocationId,batchSize, cancellationToken))
                            yield return results;
                        break;
                    case "EligibilityStatusTracker":
                        foreach (var batch in eligibilityData.GetNextInspectionBatch(con, trackerID, batchSize, cancellationToken))
                        {
                            yield return batch;
                        }
                        break;
                    case "AcaEmployeeCoverageTracker":
                        foreach (var batch in coverageData.GetNextInspectionBatch(con))
                        {
                            yield return batch;
                        }
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        public void StoreInspectionResults(string trackerID, object results, CancellationToken cancellationToken)
        {
            // Cancellation is checked once before storing; when already requested the batch is
            // dropped silently and no exception is raised.
            if (cancellationToken.IsCancellationRequested)
                return;
            using (var scon = new SqlConnection(_connectionString))
            {
                switch (trackerID)
                {
                    case "RecommendTaxCodesBasicTracker":
                    case "RecommendTaxCodesEnterpriseTracker":
                        RecommendCodesData.StoreResultsBatch(scon, trackerID, results);
                        break;
                    case "EligibilityStatusTracker":
                        eligibilityData.StoreResultsBatch(scon, trackerID, results, cancellationToken);
                        break;
                    default:
                        throw new NotImplementedException();
                }
            
            }
        }

        /// <summary>
        /// The filter and paging arguments are used only by the recommend-codes trackers; the
        /// eligibility tracker ignores them, and the coverage tracker takes the filter via "as
        /// string", so a non-string filter arrives as null.
        /// </summary>
        public IEnumerable<object> GetResultsPage(string trackerID, object filter, int pageNumber, int pageSize)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                scon.Open();
                switch (trackerID)
                {
                    case "RecommendTaxCodesBasicTracker":
                    case "RecommendTaxCodesEnterpriseTracker":
                        return RecommendCodesData.GetResultsBatch(scon, trackerID, filter, pageNumber, pageSize);
                    case "EligibilityStatusTracker":
                        return eligibilityData.GetResultsPage(scon, trackerID);
                    case "AcaEmployeeCoverageTracker":
                        return coverageData.GetResultsPage(scon, trackerID, (filter as string));
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Only EligibilityStatusTracker provides additional periods; other IDs throw
        /// NotImplementedException.
        /// </summary>
        public List<AcaFullTimeStatusResult> GetAdditionalResults(string trackerID, object filter)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                if (trackerID == "EligibilityStatusTracker")
                    return eligibilityData.GetEmployeeAdditionalPeriods(scon,trackerID, filter);
                throw new NotImplementedException();
            }
        }

        public object GetResultStatistics(string trackerID)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                // Statistics exist only for the two recommend-codes trackers; the connection is
                // opened only on that path.
                if (trackerID == "RecommendTaxCodesBasicTracker" || trackerID == "RecommendTaxCodesEnterpriseTracker")
                {
                    scon.Open();
                    return RecommendCodesData.GetResultStatistics(scon, trackerID);
                } 
                else
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Both recommend-codes trackers share one result set, so cancelling either clears the
        /// unfinalized results of both.
        /// </summary>
        public void CancelInspection(string trackerID)
        {
            // The connection is created before the tracker check, so for other IDs it is disposed
            // unused and the call returns without error.
            using (var scon = new SqlConnection(_connectionString))
            {
                if (trackerID != "RecommendTaxCodesBasicTracker" && trackerID != "RecommendTaxCodesEnterpriseTracker")
                    return; // only the recommend codes tracker has cancelling implemented currently and they all share a result set

                RecommendCodesData.ClearInspectionResults(scon, clearFinalizedResultsInstead: false);
            }
        }

        /// <summary>
        /// When database is given, the open connection is switched to it for this call only;
        /// _connectionString and CurrentCompanyID are left unchanged.
        /// </summary>
        public void ApplyTrackerFilters(string trackerID, int yearToIncludeTermedEmployees, string database = null)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                scon.Open();
                if (database != null)
                    scon.ChangeDatabase(database);

                LimitingFactorFilter.ApplyTrackerFilters(trackerID, yearToIncludeTermedEmployees, scon);
            }
        }


        /// <summary>
        /// Each call replaces all four tracker helpers with new objects. With runInitializeScripts
        /// set it also runs the SQL setup scripts and, when an aggregate group exists, reapplies
        /// tracker filters in each company of the group and updates its cross-company
        /// duplicate-employee view.
        /// </summary>
        public bool InitializeDataSource(bool runInitializeScripts = true)
        {
            eligibilityData = new AcaEligibilityTrackerData(this);
            // The settings object returned here is discarded; the same call is repeated in
            // GetSettingsObject.
            eligibilityData.GetSettingsObject(this, _connectionString);

            coverageData = new AcaCoverageTrackerData();
            coverageData.GetSettingsObject(this, _connectionString);
            // The coverage helper gets a reference back to this data source.
            coverageData.dataSource = this;
 
            ratesChangedData = new TaxRatesChangedData();
            sickLeaveData = new SickLeaveData();
            bool success=false;
            if (runInitializeScripts)
            {
                using (var con = new SqlConnection(_connectionString))
                {
                    con.Open();
                    // IsWindowsAuth comes from the IntegratedSecurity flag of the current
                    // connection string.
                    success = SqlScriptManager.LoadAndRunSQL(con, con.Database, IsWindowsAuth: new SqlConnectionStringBuilder(_connectionString).IntegratedSecurity);
                }

                // Update SODB View of cross company duplicate employees for aggregate streamlining
                var agg = GetDynamicsAcaAggregateGroup();
                if(agg != null)
                {
                    using (var con = new SqlConnection(_connectionString))
                    {
                        con.Open();
                        foreach(var comp in agg.CompaniesInGroup)
                        {
                            try
                            {
                                // The same open connection is switched to each company in turn,
                                // using the company ID as the database name; after the loop it
                                // still points at the last database it switched to successfully,
                                // or at the original one if every switch failed.
                                con.ChangeDatabase(comp.ID);
                                // The current calendar year is passed as the year for including
                                // terminated employees.
                                LimitingFactorFilter.ApplyTrackerFilters("EligibilityStatusTracker",DateTime.Now.Year,con);
                                LimitingFactorFilter.ApplyTrackerFilters("AcaEmployeeCoverageTracker",DateTime.Now.Year,con);
                            }
                            catch(Exception ex)
                            {
                                // A failing company is logged and the loop moves on to the next
                                // one; con.DataSource in the message is the server name, not the
                                // company database.
                                TheirCompanyLogger.For(null).LogFullEvent(
                                    null
                                    , "Settings.DBSetup"
                                    , null, null, initiator: EventInitiators.System
                                    , description: "Error applying agg db tracker filters"
                                    , details: $"Failed attempting to apply tracker filters to associated aggregate company databases - Company DB {con.DataSource}"
                                    , ex: ex);
                            }
                        }
                        try
                        {
                            // Runs on whichever database the loop left the connection on; a
                            // failure is logged and does not change the result.
                            agg.UpdateAggCrossCompanyDuplicateEmployeesViewIfNessesary(con);
                        }
                        catch(Exception ex)
                        {
                            TheirCompanyLogger.For(null).LogFullEvent(
                                   null
                                   , "Settings.DBSetup"
                                   , null, null, initiator: EventInitiators.System
                                   , description: "Error updating agg cross company duplicate EE view"
                                   , details: $"Failed attempting to apply cross company duplicate employees view to associated aggregate company databases - Company DB {con.DataSource}"
                                   , ex: ex);
                        }
                    }
                }
            }

            // Skipping scripts always reports true; otherwise the result is only the script run's:
            // runInitializeScripts=true with LoadAndRunSQL returning false gives false, whatever
            // happened with the aggregate companies.
            return !runInitializeScripts || success;
        }

        /// <summary>
        /// Only the recommend-codes and eligibility trackers can be finalized; the connection is
        /// handed over unopened.
        /// </summary>
        public object FinalizeInspection(string trackerID)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                switch (trackerID)
                {
                    case "RecommendTaxCodesBasicTracker":
                    case "RecommendTaxCodesEnterpriseTracker":
                        return RecommendCodesData.FinalizeInspection(scon, trackerID);
                    case "EligibilityStatusTracker":
                        return eligibilityData.FinalizeInspection(scon, trackerID);
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Cancellation is checked once before any update starts; objectToUpdate is used only by
        /// the eligibility tracker.
        /// </summary>
        public void ApplyUpdates(string trackerID, CancellationToken cancellationToken, object objectToUpdate = null)
        {
            if (cancellationToken.IsCancellationRequested)
                return;

            using (var scon = new SqlConnection(_connectionString))
            {
                switch (trackerID)
                {
                    case "RecommendTaxCodesBasicTracker":
                    case "RecommendTaxCodesEnterpriseTracker":
                        RecommendCodesData.ApplyUpdates(scon, trackerID);
                        break;
                    case "EligibilityStatusTracker":
                        eligibilityData.ApplyUpdates(scon, objectToUpdate, cancellationToken, trackerID);
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Only EligibilityStatusTracker reports a progress bar size.
        /// </summary>
        public int GetProgressBarSize(string trackerID)
        {
            using (var scon = new SqlConnection(_connectionString))
            {
                if (trackerID == "EligibilityStatusTracker")
                {
                    return eligibilityData.GetProgressBarSize(scon,trackerID);
                }
                else
                    throw new NotImplementedException();
            }
        }

        public DynamicsAcaAggregateGroup GetDynamicsAcaAggregateGroup()
        {
            // Depends on eligibilityData, so InitializeDataSource must have run; the new
            // connection is neither opened nor disposed here.
            return eligibilityData.GetAcaAggregateGroup(new SqlConnection(_connectionString));
        }

        #region Get/Save Settings Methods
        /// <summary>
        /// Each call asks the helper for its settings object again; only the eligibility and
        /// coverage trackers are routed.
        /// </summary>
        public object GetSettingsObject(string trackerID)
        {
            if (trackerID == "EligibilityStatusTracker")
            {
                return eligibilityData.GetSettingsObject(this, _connectionString);
            }
            if (trackerID == "AcaEmployeeCoverageTracker")
            {
                return coverageData.GetSettingsObject(this, _connectionString);
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// The clone shares only the connection string: it has no tracker helpers until its own
        /// InitializeDataSource runs, and its caches start empty.
        /// </summary>
        public IDpiDataSource Clone()
        {
            return new GPDpiDataSource(this._connectionString);
        }

        /// <summary>
        /// Changes this instance in place rather than returning a new one: for example, a string
        /// with Initial Catalog=AAA and companyID "BBB" keeps every other setting and now targets
        /// BBB, then the helpers are rebuilt. The masterCompanyTable cache is not cleared, and
        /// headquarters IDs stay cached per catalog.
        /// </summary>
        public IDpiDataSource ChangeCompany(string companyID, bool runInitializeScripts=true)
        {
            var sqlStringBuilder = new SqlConnectionStringBuilder(_connectionString);
            sqlStringBuilder.InitialCatalog = companyID;
            _connectionString = sqlStringBuilder.ConnectionString;
            InitializeDataSource(runInitializeScripts);
            return this;
        }

        /// <summary>
        /// Parsed from the connection string on every read, so it follows ChangeCompany
        /// immediately.
        /// </summary>
        public string CurrentCompanyID { get { return new SqlConnectionStringBuilder(_connectionString).InitialCatalog; } }

        /// <summary>
        /// The measurement-group methods in this region call static AcaEligibilityTrackerData
        /// members, so they do not depend on InitializeDataSource having run.
        /// </summary>
        public void SaveAcaAggregateMeasurementGroup(DynamicsAcaAggregateGroup aggregateGroup, DynamicsAcaMeasurementGroup measurementGroup)
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                AcaEligibilityTrackerData.SaveAcaAggregateMeasurementGroup(aggregateGroup, measurementGroup, con);
            }            
        }

        public void SaveAcaMeasurementGroup(DynamicsAcaMeasurementGroup measurementGroup)
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                AcaEligibilityTrackerData.SaveAcaMeasurementGroup(measurementGroup, con);
            }
        }

        /// <summary>
        /// Options for an aggregate group come from the helper's aggregate lookup; the method below
        /// returns the options for the current company alone.
        /// </summary>
        public List<DynamicsAcaMeasurementGroup.DynamicsCode> GetAllAggregateDynamicsCodesMeasurementGroupOptions(DynamicsAcaAggregateGroup aggregateGroup)
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return AcaEligibilityTrackerData.GetAllAggregateDynamicsCodesMeasurementGroupOptions(aggregateGroup, con);
            }
        }

        public List<DynamicsAcaMeasurementGroup.DynamicsCode> GetAllDynamicsCodesMeasurementGroupOptions()
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return AcaEligibilityTrackerData.GetAllDynamicsCodesMeasurementGroupOptions(con);
            }
        }

        /// <summary>
        /// Both lookups return measurement groups grouped under an int key.
        /// </summary>
        public Dictionary<int, List<DynamicsAcaMeasurementGroup>> GetExistingAggMeasurementGroups(DynamicsAcaAggregateGroup _aggregateGroup)
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return AcaEligibilityTrackerData.GetExistingAggMeasurementGroups(_aggregateGroup, con);
            }
        }

        public Dictionary<int, List<DynamicsAcaMeasurementGroup>> GetExistingMeasurementGroups()
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return AcaEligibilityTrackerData.GetExistingMeasurementGroups(con);
            }
        }

        public void RemoveAcaAggregateMeasurementGroup(DynamicsAcaAggregateGroup aggregateGroup, DynamicsAcaMeasurementGroup measurementGroup)
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                AcaEligibilityTrackerData.RemoveAcaAggregateMeasurementGroup(aggregateGroup, measurementGroup, con);
            }
        }

        public void RemoveAcaMeasurementGroup(DynamicsAcaMeasurementGroup measurementGroup)
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                AcaEligibilityTrackerData.RemoveAcaMeasurementGroup(measurementGroup, con);
            }
        }

        #endregion

        #region Aca/AcaData Methods
        /// <summary>
        /// The methods in this region reach eligibilityData or coverageData, so they need
        /// InitializeDataSource to have run first.
        /// </summary>
        public int GetTrendingFullTimeEmployeeCount()
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return eligibilityData.GetTrendingFullTimeEmployeeCount(con);
            }
        }

        public DataTable GetTrendingFullTimeEmployees()
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return eligibilityData.GetTrendingFullTimeEmployeesDataTable(con);
            }
        }

        public DataTable GetNewEmployeesNeedCoverageNextMonth()
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return eligibilityData.GetNewEmployeesNeedCoverageNextMonthDataTable(con);
            }
        }
        public int GetNewEmployeesNeedCoverageNextMonthCount()
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return eligibilityData.GetNewEmployeesNeedCoverageNextMonthCount(con);
            }
        }

        public DataTable GetRecentlyFullTimeEmployeesThatNeedCoverageNextStabilityPeriod()
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return eligibilityData.GetRecentlyFullTimeEmployeesThatNeedCoverageNextStabilityPeriod(con);
            }
        }

        public int GetRecentlyFullTimeEmployeesThatNeedCoverageNextStabilityPeriodCount()
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return eligibilityData.GetRecentlyFullTimeEmployeesThatNeedCoverageNextStabilityPeriodCount(con);
            }
        }

        /// <summary>
        /// Delegates to the coverage helper's covered-dates lookup for the given employee and year.
        /// </summary>
        public CovIndivualCovDatesEditCollection GetCoveredIndividualUserEdits(DynamicsAcaEmployee employee, int year)
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return coverageData.GetCoveredIndividualCoveredDates(con, employee, year);
            }
        }

        public List<AutoOffer> GetAutoOffers()
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                return coverageData.GetAutoOfferedCoverages(con);
            }
        }

        public void SaveAcaCoveredIndividualUpdate(AcaCoveredIndividualUserEdit dependent)
        {
            // Unlike its neighbours, this method passes the connection without opening it.
            using (var con = new SqlConnection(_connectionString))
                coverageData.SaveAcaCoveredIndividualUpdate(con, dependent);
        }

        public void UpdateEmployeeCoverages(DynamicsAcaEmployeeResultCollection collection)
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                coverageData.UpdateEmployeeCoverages(con, collection);
            }
        }

        public void RemoveAcaCoveredIndividual(AcaCoveredIndividualUserEdit dependent)
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                coverageData.RemoveAcaCoveredIndividual(con, dependent);
            }
        }

        public bool GatherDependentsAndTheirCoverages(List<DynamicsAcaEmployee> emps, List<CoverageInformation> healthCoverages, string companyToCalculate, string social = null)
        {
            using (var con = new SqlConnection(ConnectionPathString))
            {
                con.Open();
                // The helper takes the coverage list before the employee list, so the arguments
                // are reordered here.
                return coverageData.GatherDependentsAndTheirCoverages(healthCoverages, emps, companyToCalculate, social, con);
            }
        }

        public void LoadApplicationSettings(List<string> newHireFullTimeClasses, List<string> newHireFullTimeEmploymentTypes)
        {
            using (var con = new SqlConnection(ConnectionPathString))
            {
                con.Open();
                coverageData.LoadApplicationSettings(newHireFullTimeClasses, newHireFullTimeEmploymentTypes, con);
            }
        }

        /// <summary>
        /// Returns nothing; anything the helper produces has to come back through the lists passed
        /// in or the database.
        /// </summary>
        public void GatherCurrentEmployeeCoverages(List<CoverageInformation> healthCoverages, List<DynamicsAcaEmployee> emps, string social = null)
        {
            using (var con = new SqlConnection(ConnectionPathString))
            {
                con.Open();
                coverageData.GatherCurrentEmployeeCoverages(con, emps, healthCoverages, social);
            }
        }

        /// <summary>
        /// Employees listed in IgnoredEmployees are passed along with the employee list to the
        /// coverage helper.
        /// </summary>
        public void GetFirstJanuary2015Paydate(List<DynamicsAcaEmployee> emps, Dictionary<string, string> IgnoredEmployees)
        {
            using (var con = new SqlConnection(ConnectionPathString))
            {
                con.Open();
                coverageData.GetFirstJanuary2015Paydate(emps, IgnoredEmployees, con);
            }
        }

        /// <summary>
        /// The ignored employees are looked up for the given year; the returned dictionary has the
        /// shape GetFirstJanuary2015Paydate takes.
        /// </summary>
        public Dictionary<string, string> GetIgnoredEmployees(int year)
        {
            using (var con = new SqlConnection(ConnectionPathString))
            {
                con.Open();
                return coverageData.GetIgnoredEmployees(year, con);
            }
        }

        public List<DynamicsAcaEmployee> GatherEligibilityData(int year, string companyToCalculate, string social)
        {
            using (var con = new SqlConnection(ConnectionPathString))
            {
                con.Open();
                return coverageData.GatherEligibilityData(year, companyToCalculate, social, con);
            }
        }

        public List<AcaHoursModelStub> FillAcaWages(int year, string companyToCalculate, string social)
        {
            using (var con = new SqlConnection(ConnectionPathString))
            {
                con.Open();
                return coverageData.GetAcaWages(year, con, companyToCalculate, social);
            }
        }

        /// <summary>
        /// The company list is passed through the coverage helper together with the social security
        /// number, and the helper's list is returned.
        /// </summary>
        public List<string> RemoveCompaniesWithNoSocial(List<string> companiesToCalculate, string social)
        {
            using (var con = new SqlConnection(ConnectionPathString))
            {
                con.Open();
                return coverageData.RemoveCompaniesWithNoSocial(companiesToCalculate, social, con);
            }
        }

        /// <summary>
        /// Builds one batch command that always deletes the GSACT32HASH row for the key, inserts a
        /// new row only when the value is not blank, and, for manual updates, replaces the work
        /// location's row in the manually-updated table with flag 1 and the server time. For
        /// example, key "L1" with a blank value and isManualUpdate=false only deletes L1's row.
        /// </summary>
        public void SaveJurisdiction(string key, string value, bool isManualUpdate)
        {
            using (var con = new SqlConnection(_connectionString))
            {
                con.Open();
                using (var cmd = new SqlCommand("DELETE FROM GSACT32HASH WHERE [Name] = @Name;", con))
                {
                    cmd.Parameters.AddWithValue("@Name", key);

                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        // Every appended statement ends with a semicolon so the text stays a
                        // sequence of separate statements sharing @Name.
                        cmd.CommandText += "INSERT INTO GSACT32HASH ([Name],[Value]) VALUES (@Name, @Value);";
                        cmd.Parameters.AddWithValue("@Value", value);
                    }

                    if (isManualUpdate)
                    {
                        cmd.CommandText +=
                            @"DELETE FROM GS_EEGeocodeWorkLocationsManuallyUpdated WHERE WorkLocationID = @Name;
                                                INSERT INTO GS_EEGeocodeWorkLocationsManuallyUpdated (WorkLocationID, manuallyUpdated, LastChangedDateOffset)
                                                VALUES(@Name, 1, GETDATE())";
                    }

                    // All statements go to the server in one ExecuteNonQuery call.
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The list is passed by ref to the helper, so the helper may replace the caller's list as
        /// well as return its own.
        /// </summary>
        public List<string> ConfigureAggGroup(ref List<string> employeesThatWorkInMultipleCompanies, string social = null)
        {
            using (var con = new SqlConnection(ConnectionPathString))
            {
                con.Open();
                return coverageData.ConfigureAggGroup(con, ref employeesThatWorkInMultipleCompanies, social);
            }
        }
        #endregion
    }
}
