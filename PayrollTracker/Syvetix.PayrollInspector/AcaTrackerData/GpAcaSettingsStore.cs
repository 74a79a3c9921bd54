/*
 * Reads and writes the ACA inspection settings for one Great Plains company database. Most values
 * are name/value rows in GS_AcaEligibilitySettings, with other data in GSHASH, the pay code table,
 * the coverage code and plan group tables and the historical cost table. Nearly every member opens
 * its own connection from the stored connection string and writes at once, usually by deleting the
 * named rows and inserting new ones. Aggregate groups live in the shared system database and link
 * several company databases; once a group is loaded, some writes and employee counts visit each
 * member database by switching the connection's database. Coverage setup flows from
 * FillAvailableCoverageInfo (codes defined in GP) through GetPlanGroupCoveragesFromDB (stored
 * flags) into GetActiveAcaCoveragesFromDB, and SaveCoverageCodesToDB writes the chosen codes back.
 */
using Syvetix.AffordableCareAct;
using static Syvetix.AffordableCareAct.AcaEngine;
using Syvetix.GSUtils;
using static Syvetix.GSUtils.GreatPlains;
using Syvetix.PayrollInspector.Filtering;
using static Syvetix.SqlUtils2;
using static IDpiDataSource.DpiEnums;
using IDpiDataSource.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Syvetix.PayrollInspector.AcaTrackerData
{
    /// <summary>
    /// Used to read/write settings needed for our ACA inspection
    /// </summary>
    public class GpAcaSettingsStore : IAcaSettingsStore, ILocalDBSettingsStore
    {
        /// <summary>
        /// Connection string for the inspected company; its initial catalog identifies the company,
        /// and GetConnection builds a fresh connection from it on every call.
        /// </summary>
        private string _conString;
        /// <summary>
        /// Data source passed in by the creator; it is cast to IDpiAcaTrackerDataSource whenever
        /// the aggregate group is needed, so that cast must succeed for those members to work.
        /// </summary>
        private IDpiDataSource DataSource;
        /// <summary>
        /// Stays null until GetCoveredAndTotalEEs or SaveDynamicsAcaAggregateGroups loads it. While
        /// non-null, the InitialMeasurementPeriodStart setter writes to every member database
        /// instead of only the current one.
        /// </summary>
        private DynamicsAcaAggregateGroup ACAAggregateGroup = null;
        /// <summary>
        /// Holds the measurement groups from the last call to GetCoveredAndTotalEEs; on the
        /// aggregate path it ends up holding the groups of the last member company visited.
        /// </summary>
        private List<DynamicsAcaMeasurementGroup> _measurementGroups;

        /// <summary>
        /// Nullable caches for the boolean settings: null means the database has not been read yet,
        /// and once set the value is kept for the life of this instance.
        /// </summary>
        private bool? _usePayroll = null;
        private bool? _includeInactiveHRHistory = null;
        private bool? _useAdvHRForDeps = null;
        /// <summary>
        /// Per-instance caches for the four AutoFullTimeStatusDetermination lists; each getter
        /// resets its own list to empty when its field is not the selected one.
        /// </summary>
        private List<string> autoFullTimeStatusDeterminationClasses;
        private List<string> autoFullTimeStatusDeterminationEETypes;
        private List<string> autoFullTimeStatusDeterminationDepartments;
        private List<string> autoFullTimeStatusDeterminationPositions;
        /// <summary>
        /// Filled on first read of DynamicsUpdateLocation, or by its setter, which does not save
        /// anything to the database.
        /// </summary>
        private DynamicsAcaMeasurementGroup.DynamicsUpdateLocation dynamicsUpdateLocation;
        /// <summary>
        /// Null until HrExists first checks for the HR table; the answer is then reused without
        /// another query.
        /// </summary>
        private bool? hrExists = null;

        /// <summary>
        /// Coverage codes defined in GP, rebuilt from scratch by each FillAvailableCoverageInfo
        /// call; it is null until that method has run once.
        /// </summary>
        private List<CoverageInformation> _allCoverageInfos;

        /// <summary>
        /// Returns a connection that is already open; the caller owns it and must dispose it. Most
        /// members wrap it in a using block.
        /// </summary>
        private SqlConnection GetConnection()
        {
            var con = new SqlConnection(_conString);
            con.Open();
            return con;
        }

        /// <summary>
        /// Explicit interface form so callers holding only IAcaSettingsStore can switch companies;
        /// it returns the concrete store from the public overload.
        /// </summary>
        IAcaSettingsStore IAcaSettingsStore.ChangeCompany(string connectionString)
        {
            return ChangeCompany(connectionString);
        }

        /// <summary>
        /// Builds a separate store for another company's connection string with the same data
        /// source; this instance is unchanged, and the new one starts with empty caches and no
        /// loaded aggregate group.
        /// </summary>
        public GpAcaSettingsStore ChangeCompany(string connectionString)
        {
            return new GpAcaSettingsStore(DataSource, connectionString);
        }

        /// <summary>
        /// Creates an instance that uses the specified datasource and connection string.
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="connectionString"></param>
        public GpAcaSettingsStore(IDpiDataSource dataSource, string connectionString)
        {
            this.DataSource = dataSource;
            _conString = connectionString;
        }
        /// <summary>
        /// Gets the name of the Great Plains company currently being inspected.
        /// </summary>
        public string CompanyName
        {
            get
            {
                // The company is matched on the connection's initial catalog, compared
                // case-insensitively; First throws when no listed company has that database ID,
                // for example when its federal EIN row is missing and GetAllCompanies leaves it
                // out.
                var db = new SqlConnectionStringBuilder(_conString).InitialCatalog.ToLower();
                return
                    GetAllCompanies()
                    .Where(x => x.ID.ToLower() == db)
                    .Select(x => x.Name)
                    .First();
            }
        }

        /// <summary>
        /// Returns the saved coverage end date setting.
        /// </summary>
        /// <returns></returns>
        public CoverageEndDate GetCoverageEndDate()
        {
            var result = CoverageEndDate.DateCoverageLapsed;
            // If the stored value is missing or does not parse, the result falls back to
            // DateCoverageLapsed, because TryParse overwrites the preset default on failure only
            // with the enum's zero value and the caller sees whatever that yields.
            Enum.TryParse(this["CoverageEndDate"], out result);
            // The stored text comes from GSHASH through this class's indexer under the key
            // CoverageEndDate, and GetLastDayWorkedSql uses the result to choose how a dependent's
            // coverage end date is computed.
            return result;
        }


        /// <summary>
        /// Finds the active aggregate group that lists the connection's current database. The
        /// connection only supplies that database name; the groups are loaded on a separate
        /// connection. Returns null when no active group exists or none lists this company.
        /// </summary>
        public DynamicsAcaAggregateGroup GetAcaAggregateGroup(SqlConnection con)
        {
            if(con.State != ConnectionState.Open)
            {
                con.Open();
            }
            DynamicsAcaAggregateGroup grp = null;

            var aggregateGroups = GetDynamicsAcaAggregateGroups();
            if(aggregateGroups.Count > 0)
            {
                // A company belongs to at most the first active group listing its database name;
                // the name comparison here is case-sensitive, unlike the one in CompanyName.
                grp = aggregateGroups.FirstOrDefault(d => d.CompaniesInGroup.Select(c => c.ID).Contains(con.Database));
            }
            return grp;
        }

        public MeasurementPeriodStart InitialMeasurementPeriodStart
        {
            get
            {

                using (var con = GetConnection())
                {
                    using (var com = new SqlCommand("", con))
                    {
                        // Seeding the row on read guarantees the select below always finds a
                        // value, so a fresh database reports "Date of Hire" and keeps that row
                        // afterwards.
                        com.CommandText = @"IF NOT EXISTS (select * from GS_AcaEligibilitySettings where Name = 'InitialMeasurementStart')
                                            INSERT INTO GS_AcaEligibilitySettings SELECT 'InitialMeasurementStart', 'Date of Hire'";
                        com.ExecuteNonQuery();
                        // The command is reused for the read once the seeding statement has run on
                        // the same connection.
                        com.CommandText = "select top 1 [Value] from GS_AcaEligibilitySettings where Name = 'InitialMeasurementStart'";

                        string DateOfHire = "Date of Hire";
                        string FirstOfMonth = "Nearest First Of Month";
                        string AdjDateOfHire = "Adjusted Date of Hire";
                        string FirstOfAdjMonth = "Nearest 1st of Month (Adj)";

                        // Older rows hold display text rather than enum names; this table maps
                        // that text, and the TryParse below handles rows written by the setter,
                        // which stores value.ToString().
                        Dictionary<string, int> to_enum = new Dictionary<string, int>() {
                            { DateOfHire, (int)MeasurementPeriodStart.DateOfHire },
                            { FirstOfMonth, (int)MeasurementPeriodStart.NearestFirstOfMonth },
                            { AdjDateOfHire, (int)MeasurementPeriodStart.AdjustedHireDate },
                            { FirstOfAdjMonth, (int)MeasurementPeriodStart.NearestFirstOfMonthAdj }
                        };
                        // Rows written by the setter hold enum names such as AdjustedHireDate,
                        // which miss this table and are then handled by TryParse below.
                        var toReturn = com.ExecuteScalarString();
                        if (to_enum.ContainsKey(toReturn))
                        {
                            return (MeasurementPeriodStart)to_enum[toReturn];
                        }

                        // For example a stored value of NearestFirstOfMonthAdj parses straight to
                        // that enum member, while the display text "Nearest 1st of Month (Adj)" is
                        // matched by the table above.
                        if (Enum.TryParse(toReturn, out MeasurementPeriodStart result))
                        {
                            return result;
                        }
                        // Any unrecognised stored text falls back to DateOfHire rather than
                        // failing.
                        return MeasurementPeriodStart.DateOfHire;
                    }
                }
            }
            set
            {
                using (var con = GetConnection())
                {
                    // Without an aggregate group only the current company's database is written.
                    var dbs = new List<string> { con.Database };
                    // When the company belongs to an aggregate group, the setting is written into
                    // every member database so all companies in the group share one start rule;
                    // the group is only known after GetCoveredAndTotalEEs or
                    // SaveDynamicsAcaAggregateGroups has set it.
                    if (ACAAggregateGroup != null)
                    {
                        // Member IDs are database names, and the list replaces the current
                        // database, so the current company is only written if it is itself a
                        // member of the group.
                        dbs = ACAAggregateGroup.CompaniesInGroup.Select(c => c.ID).ToList();
                    }
                    // Delete then insert keeps exactly one row per name; the two statements are
                    // not wrapped in a transaction.
                    string query = @"DELETE FROM  GS_AcaEligibilitySettings WHERE Name = 'InitialMeasurementStart'; 
                                Insert INTO GS_AcaEligibilitySettings (Name, Value) VALUES('InitialMeasurementStart', @Value)";
                    foreach (var d in dbs)
                    {
                        // The same connection is switched between databases; this needs permission
                        // on every member database and fails midway if one is unreachable, leaving
                        // earlier databases already updated.
                        con.ChangeDatabase(d);
                        using (var com = new SqlCommand(query, con))
                        {
                            // The enum name is stored, not the display text, so later reads take
                            // the TryParse path in the getter.
                            com.Parameters.Add("@Value", SqlDbType.VarChar, 100).Value = value.ToString();
                            com.ExecuteNonQuery();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Lists every pay code set up in GP (UPR40600), each joined by name to any saved row, so
        /// pay codes never saved come back with a null PaycodeID and IncludeRow false.
        /// SaveEligibilityPaycode relies on that null ID to insert rather than update.
        /// </summary>
        public List<EligibilityPaycode> EligibilityPaycodes
        {
            get
            {
                // An empty list is returned when GP has no pay codes.
                var res = new List<EligibilityPaycode>();
                using (var con = GetConnection())
                {
                    using (var com = con.CreateCommand())
                    {
                        //Get the full list of paycodes, then get any that were previously selected by the user
                        com.CommandText = @"SELECT [paycodes].[PayCodeID],
	                                        [cls].[PAYRCORD] AS [PayCode],
	                                        [cls].[DSCRIPTN] AS [Description],
	                                        [cls].[PAYTYPE],
	                                        CAST(ISNULL([paycodes].[IsPiecework], 0) AS BIT) AS [IsPiecework],
	                                        [paycodes].[PiecesPerHour] as [PiecesPerHour],
	                                        CAST(ISNULL([paycodes].[IsSelected], 0) AS BIT) AS [IncludeRow]
                                        FROM [dbo].[UPR40600] AS [cls]
                                        LEFT JOIN [dbo].[GS_AcaEligibilityPaycodes] AS [paycodes] ON [paycodes].[Name] = [cls].[PAYRCORD]";
                        using (var reader = (GSSqlDataReader)com.ExecuteReader())
                        {
                            while (reader.Read())
                            {

                                // Regular is the default for any pay type number that the enum
                                // does not define.
                                PayType payType = PayType.Regular;
                                // Unknown pay type numbers keep the Regular default instead of
                                // producing an undefined enum value.
                                if (Enum.IsDefined(payType.GetType(), reader.GetInt("PayType")))
                                {
                                    payType = (PayType)reader.GetInt("PayType");
                                }

                                var paycode = new EligibilityPaycode
                                {
                                    IncludeRow = reader.GetBool("IncludeRow"),
                                    PaycodeID = reader["PayCodeID"] == DBNull.Value ? (int?)null : (int)reader["PayCodeID"],
                                    Paycode = reader.GetString("PayCode"),
                                    PayType = payType,
                                    Description = reader.GetString("Description"),
                                    IsPiecework = reader.GetBool("IsPiecework"),
                                    PiecesPerHour = reader["PiecesPerHour"] == DBNull.Value ? (decimal?)null : reader.GetDecimal("PiecesPerHour")
                                };

                                res.Add(paycode);
                            }
                        }
                    }
                }
                return res;
            }
            set
            {
                // Each pay code is saved on its own connection with no shared transaction, so a
                // failure partway leaves earlier rows written.
                foreach (var paycode in value)
                {
                    SaveEligibilityPaycode(paycode);
                }
            }
        }
        /// <summary>
        /// Gets a list of all the companies on the server
        /// </summary>
        /// <returns></returns>
        public List<AcaAggregateGroup.Company> GetAllCompanies()
        {
            // Holds every company found in the system database before the per-company federal
            // check filters it into toReturn.
            var allCompanies = new List<AcaAggregateGroup.Company>();
            var toReturn = new List<AcaAggregateGroup.Company>();
            using (var con = GetConnection())
            {

                // Company list comes from the system database, joined to sysdatabases so that only
                // companies whose database actually exists on the server are returned.
                using (var com = new SqlCommand(
                        $"SELECT CMPNYNAM, INTERID FROM {GreatPlains.GetSystemDB(con.Database, con)}..SY01500 c JOIN master.dbo.sysdatabases d on d.name = c.INTERID", con))
                {
                    // GetConnection has already opened the connection, so this branch only acts if
                    // the connection was closed in between.
                    if(con.State != ConnectionState.Open)
                    {
                        con.Open();
                    }
                    // The reader must be disposed before the command is reused below, because the
                    // connection carries one open reader at a time.
                    using (var reader = (GSSqlDataReader)com.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            AcaAggregateGroup.Company c = new AcaAggregateGroup.Company
                            {
                                Name = reader.GetString("CMPNYNAM"),
                                ID = reader.GetString("INTERID")
                            };

                            allCompanies.Add(c);
                        }
                    }
                    // A company is returned only if its payroll setup has a federal ('FED') row; a
                    // company whose query fails is logged and skipped rather than stopping the
                    // whole list.
                    foreach (var c in allCompanies)
                    {
                        try
                        {
                            // The company ID is placed straight into the SQL text as a database
                            // name, so it must be a valid identifier.
                            com.CommandText = $"SELECT EPRIDNBR FROM {c.ID}..UPR40100 WHERE FUTASUTA = 'FED' ";
                            using (var reader = (GSSqlDataReader)com.ExecuteReader())
                            {
                                // Only the first federal row is read, so a company with several
                                // 'FED' rows takes the EIN from whichever the server returns
                                // first.
                                if (reader.Read())
                                {
                                    c.EIN = reader.GetString("EPRIDNBR");
                                    toReturn.Add(c);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error is logged with the company ID and the loop moves on, so
                            // one unreachable database only drops that company from the list.
                            TheirCompanyLogger.For((string)null).LogFullEvent((string)null, "GetCompanies", (string)null, (string)null, EventInitiators.System, "Error getting company", "Error querying data for company " + c.ID, EventReportVisibility.TheirError, (string)null, ex);
                        }
                    }

                }
            }
            // Companies keep the order of the system database query, minus those without a federal
            // row or whose query failed.
            return toReturn;
        }

        /// <summary>
        /// Retrieves the ACA groups from Payroll Inspector.
        /// </summary>
        /// <returns></returns>
        public List<DynamicsAcaAggregateGroup> GetDynamicsAcaAggregateGroups()
        {
            // Builds every active aggregate group with its member companies and measurement group
            // settings from the system database. Companies stored without an EIN are looked up
            // again and written back during the load, so a read can also update
            // GS_AcaAggGroupCompanies.
            using (var con = GetConnection())
            {
                List<DynamicsAcaAggregateGroup> toReturn = new List<DynamicsAcaAggregateGroup>();
                // Aggregate groups live in the system database, so this connection stays switched
                // there for the remainder of the method.
                con.ChangeDatabase(GreatPlains.GetSystemDB(con.Database, con));

                // Tracks the group currently being filled while rows for the same AggGroupID keep
                // arriving.
                DynamicsAcaAggregateGroup currentGroup = null;
                // Rows are ordered by group ID so that all companies of one group arrive
                // consecutively; the loop closes a group when the ID changes and relies on this
                // ordering.
                using (var command = new SqlCommand("SELECT g.GroupName, c.* FROM GS_AcaAggGroups g \n" +
                                                    "JOIN GS_AcaAggGroupCompanies c on c.AggGroupID = g.AggGroupID WHERE g.Active = 1 ORDER BY g.AggGroupID", con))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var aggGroupID = reader.GetInt32(reader.GetOrdinal("AggGroupID"));
                            // Group boundary: the finished group is stored before a new one is
                            // started for the next ID.
                            if (currentGroup != null && currentGroup.AggGroupID != aggGroupID)
                            {
                                toReturn.Add(currentGroup);
                                currentGroup = null;
                            }
                            if (currentGroup == null)
                            {
                                // The group receives the name of the system database the
                                // connection is now on.
                                currentGroup = new DynamicsAcaAggregateGroup(con.Database)
                                {
                                    Name = reader.GetString(reader.GetOrdinal("GroupName")),
                                    AggGroupID = aggGroupID,
                                    CompaniesInGroup = new List<AcaAggregateGroup.Company>(),
                                    MeasurementGroupsInfo = new List<AcaAggregateGroup.MeasurementGroupInfo>()
                                };
                            }
                            var c = new AcaAggregateGroup.Company
                            {
                                ID = reader["DynCompanyID"] as string,
                                Name = reader["DynCompanyName"] as string,
                                EIN = reader["DynCompanyEIN"] as string ?? ""
                            };
                            currentGroup.CompaniesInGroup.Add(c);
                        }
                        // The last group is never closed by a change of ID, so it is added after
                        // the loop; with no rows nothing is added.
                        if (currentGroup != null)
                        {
                            toReturn.Add(currentGroup);
                        }
                    }

                    //Get any companies that do not have their EIN
                    foreach (var g in toReturn)
                    {
                        // Companies stored without an EIN are looked up again from their payroll
                        // database and the result written back to the group table.
                        foreach (var single in g.CompaniesInGroup.Where(cein => string.IsNullOrEmpty(cein.EIN)))
                        {
                            // UpdateCompanyEIN moves the connection back to the database it
                            // started on, so the queries that follow still run against the system
                            // database.
                            UpdateCompanyEIN(single, g.DynamicsSystemDatabase, con);
                        }
                    }

                    // The command is reused after the first reader has been disposed; only
                    // measurement groups of active aggregate groups are read.
                    command.CommandText = "SELECT mg.* FROM GS_AcaAggMeasurementGroups mg JOIN GS_AcaAggGroups g on g.AggGroupID = mg.AggGroupID where g.Active = 1";
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var aggGroupID = reader.GetInt32(reader.GetOrdinal("AggGroupID"));
                            // Measurement groups whose aggregate group was not loaded above are
                            // ignored.
                            var group = toReturn.FirstOrDefault(g => g.AggGroupID == aggGroupID);

                            if (group != null)
                            {
                                // Every column is read by name and without null checks, so a NULL
                                // in any of these columns throws from the typed getter.
                                var mg = new AcaAggregateGroup.MeasurementGroupInfo();
                                mg.AggMeasurementGroupID = reader.GetInt32(reader.GetOrdinal("AggMeasurementGroupID"));
                                mg.Name = reader.GetString(reader.GetOrdinal("Name"));
                                mg.CalculationPeriodUnits = reader.GetString(reader.GetOrdinal("CalculationPeriodUnits"));
                                mg.PeriodLength = reader.GetInt32(reader.GetOrdinal("PeriodLength"));
                                mg.StartDate = reader.GetDateTime(reader.GetOrdinal("StartDate"));
                                mg.WeekdayStart = reader.GetString(reader.GetOrdinal("WeekdayStart"));
                                mg.AdministrativePeriodLength = reader.GetInt32(reader.GetOrdinal("AdministrativePeriodLength"));
                                mg.StabilityStartOnMonthAfterLength = reader.GetBoolean(reader.GetOrdinal("StabilityStartOnMonthAfterAdminLength"));
                                mg.StabilityLengthFullTime = reader.GetInt32(reader.GetOrdinal("StabilityLengthFullTime"));
                                mg.StabilityLengthNonFullTime = reader.GetInt32(reader.GetOrdinal("StabilityLengthNonFullTime"));
                                mg.IsAnySalaryStatus = reader.GetBoolean(reader.GetOrdinal("IsAnySalaryStatus"));
                                mg.IsAnyUnionCode = reader.GetBoolean(reader.GetOrdinal("IsAnyUnionCode"));
                                mg.IsAnyWorkState = reader.GetBoolean(reader.GetOrdinal("IsAnyWorkState"));

                                // Measurement groups are added in the order the server returns
                                // them, as this query has no ORDER BY.
                                group.MeasurementGroupsInfo.Add(mg);
                            }
                        }
                    }
                }
                return toReturn;
            }
        }
        /// <summary>
        /// Looks up the company's federal EIN in its own database and, when found, saves it in the
        /// group's system database; the connection is returned to the database it started on. If
        /// the company database cannot be opened the EIN is left unchanged and the connection is
        /// not moved.
        /// </summary>
        public void UpdateCompanyEIN(AcaAggregateGroup.Company company, string DynSystemDatabaseName, SqlConnection con)
        {
            // The starting database is recorded so the connection can be returned to it at the
            // end.
            var dynDatabaseName = con.Database;
            try
            {
                // The company ID is used as a database name; if that database cannot be entered
                // the method returns with the company's EIN unchanged.
                con.ChangeDatabase(company.ID);
            }
            catch
            {
                return;
            }

            // Runs in the company's own database, where UPR40100 holds its payroll tax setup.
            using (var c = new SqlCommand("select EPRIDNBR from UPR40100 where FUTASUTA = 'FED'", con))
            {
                // A company with no 'FED' row gets a null EIN here, and nothing is written back.
                string payrollIEN = c.ExecuteScalar()?.ToString();
                company.EIN = payrollIEN;
            }

            if (!string.IsNullOrEmpty(company.EIN))
            {
                // The write goes to the system database named by the caller, where the group
                // membership rows are stored.
                con.ChangeDatabase(DynSystemDatabaseName);
                using (var c = new SqlCommand("update GS_AcaAggGroupCompanies set DynCompanyEIN = @EIN where DynCompanyID = @CompanyID", con))
                {
                    c.Parameters.AddWithValue("@EIN", company.EIN);
                    c.Parameters.AddWithValue("@CompanyID", company.ID);
                    c.ExecuteNonQuery();
                }
            }
            // Runs whether or not an EIN was found, so the caller's connection always ends on its
            // original database when the company database could be entered.
            con.ChangeDatabase(dynDatabaseName);
        }


        #region Paycodes

        /// <summary>
        /// Inserts a pay code the first time it is saved (no PayCodeID) and updates it by ID
        /// afterwards; the selected ID is returned by the SQL but not read here, so a newly
        /// inserted pay code keeps a null PaycodeID in memory.
        /// </summary>
        private void SaveEligibilityPaycode(EligibilityPaycode paycode)
        {
            // Every pay code gets its own connection and command, so saving a list opens one
            // connection per pay code.
            using (var con = GetConnection())
            {
                using (var com = con.CreateCommand())
                {
                    com.CommandText = @"IF (@PayCodeID IS NOT NULL)
                                        BEGIN
                                            UPDATE [GS_AcaEligibilityPaycodes]
                                            SET [IsSelected] = @IsSelected,
                                                [IsPiecework] = @IsPiecework,
	                                            [PiecesPerHour] = @PiecesPerHour
                                            WHERE [PayCodeID] = @PayCodeID;

                                            SELECT @PayCodeID;
                                        END
                                        ELSE
                                        BEGIN
                                            INSERT INTO [GS_AcaEligibilityPaycodes] ([Name], [IsPiecework], [PiecesPerHour], [IsSelected])
                                            VALUES (@Name, @IsPiecework, @PiecesPerHour, @IsSelected);
                                            
                                            SELECT @@IDENTITY;
                                        END";

                    // All five parameters are added for both branches because the batch text
                    // declares and uses every one of them in one or the other branch.
                    var paycodeIdParameter = com.Parameters.Add("@PayCodeID", System.Data.SqlDbType.Int);
                    var isPieceworkParameter = com.Parameters.Add("@IsPiecework", System.Data.SqlDbType.Bit);
                    var piecesPerHourParameter = com.Parameters.Add("@PiecesPerHour", System.Data.SqlDbType.Decimal);
                    var isSelectedParameter = com.Parameters.Add("@IsSelected", System.Data.SqlDbType.Bit);
                    // Pay code names are sent as VarChar(50).
                    var nameParameter = com.Parameters.Add("@Name", System.Data.SqlDbType.VarChar, 50);

                    // A null ID is sent as DBNull so the SQL's IS NOT NULL test sends the pay code
                    // to the insert branch.
                    paycodeIdParameter.Value = paycode.PaycodeID.HasValue ? paycode.PaycodeID.Value : (object)DBNull.Value;
                    isPieceworkParameter.Value = paycode.IsPiecework;
                    // A missing pieces-per-hour value is stored as NULL, which the getter reads
                    // back as null.
                    piecesPerHourParameter.Value = paycode.PiecesPerHour.HasValue ? paycode.PiecesPerHour : (object)DBNull.Value;
                    isSelectedParameter.Value = paycode.IncludeRow;
                    // The name is only used by the insert branch; an update matches on the ID
                    // alone and leaves the stored name unchanged.
                    nameParameter.Value = paycode.Paycode;

                    com.ExecuteNonQuery();
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns (covered, total). An employee is covered when any measurement group accepts
        /// their class, union and work state; each employee is counted at most once however many
        /// groups match.
        /// </summary>
        public Tuple<int, int> GetCoveredAndTotalEEs(string trackerID)
        {
            // Both counts start at zero, so a company with no employees returns (0, 0).
            int coveredEmployees = 0;
            int totalEmployees = 0;

            // The aggregate group is loaded lazily and then kept for this store instance, also
            // influencing later saves of InitialMeasurementPeriodStart.
            if (ACAAggregateGroup == null)
            {
                // The cast throws InvalidCastException when the data source does not implement
                // IDpiAcaTrackerDataSource.
                ACAAggregateGroup = ((IDpiAcaTrackerDataSource)DataSource).GetDynamicsAcaAggregateGroup();
            }

            using (var con = GetConnection())
            {
                // This result decides the non-aggregate path; on the aggregate path each member
                // company's own groups replace it inside the loop.
                _measurementGroups = GetDynamicsAcaMeasurementGroups(useSettingsStartdate: true, skipGroupsThatHaventEnded: false, dynUpdateLocation: null, aggGroup: ACAAggregateGroup);
                if (ACAAggregateGroup != null)
                {
                    // Records the starting database so the connection can be moved back after
                    // visiting the members.
                    var from = con.Database;
                    // For an aggregate group, every member company's employees are counted, using
                    // that company's own measurement groups; the tracker filter is not applied on
                    // this path.
                    foreach (var db in ACAAggregateGroup.CompaniesInGroup.Select(c => c.ID).ToList())
                    {
                        // Each member ID is used as a database name; a member that cannot be
                        // entered throws and stops the count.
                        con.ChangeDatabase(db);
                        // Measurement groups are reloaded on the member's connection so each
                        // company's employees are tested against that company's own groups.
                        _measurementGroups = DynamicsAcaMeasurementGroup.GetDynamicsAcaMeasurementGroups(useSettingsStartdate: true, skipGroupsThatHaventEnded: false, dynUpdateLocation: null, con: con, usePIGPSettingsDB: false, aggGroup: ACAAggregateGroup);

                        using (var command = new SqlCommand("", con))
                        {
                            // Blank class, union or state is reported as 'None' so that it can
                            // match a group configured for 'None'; the work state falls back from
                            // the location's state to the company's.
                            command.CommandText =
                                $@"select ee.EMPLOYID as EmployeeID,
                                        RTRIM(ee.FRSTNAME) + ' ' + RTRIM(ee.LASTNAME) as EmployeeName, 
                                        case WHEN LEN(RTRIM(ee.EMPLCLAS)) = 0 then 'None' else ee.EMPLCLAS end as EmployeeClass, 
                                        case WHEN LEN(RTRIM(UNIONCD)) = 0 then 'None' else UNIONCD end as UnionCode, 
                                        case WHEN LEN(RTRIM(ISNULL(sy.STATE, gs.STATE))) = 0 then 'None' else ISNULL(sy.STATE, gs.STATE) end as WorkState
											from UPR00100 ee (NOLOCK)
                                        JOIN GSCompanyView gs (NOLOCK) on 1 = 1
											LEFT JOIN SY00600 sy (NOLOCK) on sy.LOCATNID = ee.LOCATNID";
                            using (var reader = (GSSqlDataReader)command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    var workState = reader.GetString("WorkState");
                                    var union = reader.GetString("UnionCode");
                                    var empClass = reader.GetString("EmployeeClass");

                                    // For example an employee with class 'None', union 'None' and
                                    // state TX that two groups both accept is counted as covered
                                    // once, since the loop stops at the first accepting group.
                                    foreach (var group in _measurementGroups)
                                    {
                                        if (group.IsGroupMember(empClass, union, workState))
                                        {
                                            coveredEmployees++;
                                            break;
                                        }
                                    }
                                    // Every employee read adds to the total, whether covered or
                                    // not.
                                    totalEmployees++;
                                }
                            }
                        }
                    }
                    // The connection is returned to the original database after visiting the
                    // member companies.
                    con.ChangeDatabase(from);
                }
                else
                {
                    // With no measurement groups, only active employees in the filtered view are
                    // counted and the covered count stays zero.
                    if (_measurementGroups.Count == 0)
                    {
                        // The tracker ID selects the filtered employee view, so this count depends
                        // on that view existing.
                        totalEmployees = SqlUtils.ExecuteScalarInt($"SELECT COUNT(*) FROM {LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID)} WHERE INACTIVE = 0", con);
                    }
                    else
                    {
                        // The same query shape as the aggregate path, but it reads the tracker's
                        // filtered employee view instead of UPR00100.
                        using (var command = new SqlCommand("", con))
                        {
                            // Unlike the no-group branch, this query does not exclude inactive
                            // employees, so the total here can include inactive ones.
                            command.CommandText =
                                $@"select ee.EMPLOYID as EmployeeID,
                                                RTRIM(ee.FRSTNAME) + ' ' + RTRIM(ee.LASTNAME) as EmployeeName, 
                                                case WHEN LEN(RTRIM(ee.EMPLCLAS)) = 0 then 'None' else ee.EMPLCLAS end as EmployeeClass, 
                                                case WHEN LEN(RTRIM(UNIONCD)) = 0 then 'None' else UNIONCD end as UnionCode, 
                                                case WHEN LEN(RTRIM(ISNULL(sy.STATE, gs.STATE))) = 0 then 'None' else ISNULL(sy.STATE, gs.STATE) end as WorkState
													    from {LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID)} ee (NOLOCK)
                                                JOIN GSCompanyView gs (NOLOCK) on 1 = 1
													    LEFT JOIN SY00600 sy (NOLOCK) on sy.LOCATNID = ee.LOCATNID";
                            using (var reader = (GSSqlDataReader)command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    var workState = reader.GetString("WorkState");
                                    var union = reader.GetString("UnionCode");
                                    var empClass = reader.GetString("EmployeeClass");

                                    // As in the aggregate path, an employee accepted by several
                                    // groups still counts once.
                                    foreach (var group in _measurementGroups)
                                    {
                                        if (group.IsGroupMember(empClass, union, workState))
                                        {
                                            coveredEmployees++;
                                            break;
                                        }
                                    }
                                    totalEmployees++;
                                }
                            }
                        }
                    }
                }
            }
            // Item1 is the covered count and Item2 the total, so for example 12 covered out of 40
            // employees gives (12, 40).
            return new Tuple<int, int>(coveredEmployees, totalEmployees);
        }

        /// <summary>
        /// Gets or sets the place in Dynamics GP that will be updated with measurement period status
        /// </summary>
        public string CustomSaveLocation
        {
            // Reads the stored update location and translates it to its display key through
            // UserDefinedFields.
            get
            {
                // Without a stored row the display key "Do not store" is returned; stored values
                // are mapped back from the internal value to their display key.
                string toReturn = "Do not store";

                using (var con = GetConnection())
                {
                    using (var command = new SqlCommand("SELECT Value FROM GS_AcaEligibilitySettings WHERE Name = 'DynamicsUpdateLocation'", con))
                    {
                        using (var reader = (GSSqlDataReader)command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // The stored value is trimmed before the lookup, so trailing
                                // padding in the column does not break the match.
                                toReturn = userDefinedFieldsOptions.getKeyFromValue(reader.GetString("Value").Trim());
                            }
                        }
                    }
                }

                return toReturn;
            }
            set
            {
                // Saving always writes exactly one DynamicsUpdateLocation row.
                using (SqlConnection con = GetConnection())
                {
                    // Blank input is treated as "Do not store" so that a row is always written.
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        value = "Do not store";
                    }
                    string query = @"DELETE FROM  GS_AcaEligibilitySettings WHERE Name = 'DynamicsUpdateLocation'; 
                                Insert INTO GS_AcaEligibilitySettings (Name, Value) VALUES('DynamicsUpdateLocation', @Value)";

                    using (SqlCommand com = new SqlCommand(query, con))
                    {
                        // The display key is translated back into its stored value, the reverse of
                        // the mapping in the getter.
                        com.Parameters.Add("@Value", SqlDbType.VarChar, 100).Value = userDefinedFieldsOptions.GetValueFromKey(value);
                        com.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the rule to base breaks in service on.
        /// </summary>
        public BreakInServiceRule BreakInServiceRuleToApply
        {
            // Reads the break-in-service rule stored by enum name and falls back to a default rule
            // when none is stored or it does not parse.
            get
            {
                using (SqlConnection con = GetConnection())
                {
                    using (SqlCommand com = new SqlCommand("SELECT Value FROM GS_AcaEligibilitySettings " +
                        "WHERE Name = 'BreakInServiceRule'", con))
                    {
                        using (var reader = (GSSqlDataReader)com.ExecuteReader())
                        {
                            BreakInServiceRule rule;
                            // The stored text is trimmed before parsing, so padded values still
                            // match an enum name.
                            if (reader.Read() && Enum.TryParse(reader.GetString("Value").Trim(), out rule))
                            {
                                return rule;
                            }
                            // With no stored rule, or one that does not parse, the default depends
                            // on whether the employer is marked as an educational institution.
                            return EducationalInstitution ? BreakInServiceRule.EducationalPeriods : BreakInServiceRule.StandardLookback;
                        }

                    }
                }
            }
            set
            {

                using (SqlConnection con = GetConnection())
                {
                    // Delete and insert run in one batch, so the setting is replaced rather than
                    // duplicated.
                    string query = @"DELETE FROM  GS_AcaEligibilitySettings WHERE Name = 'BreakInServiceRule';
                                INSERT INTO GS_AcaEligibilitySettings (Name, Value) VALUES('BreakInServiceRule', @Value)";

                    using (SqlCommand com = new SqlCommand(query, con))
                    {
                        // The rule is stored by name, matching the TryParse in the getter.
                        com.Parameters.Add("@Value", SqlDbType.VarChar, 100).Value = value.ToString();
                        com.ExecuteNonQuery();
                    }
                }
            }



        }

        /// <summary>
        /// Deactivations run before saves so that a group being replaced is retired first; the
        /// cached aggregate group is then reloaded because membership may have changed.
        /// </summary>
        public void SaveDynamicsAcaAggregateGroups(List<DynamicsAcaAggregateGroup> groupsToSave, List<DynamicsAcaAggregateGroup> groupsToDeactivate)
        {
            // Both steps share one connection, and deactivation runs before activation on it.
            using (var con = GetConnection())
            {
                DeactivateDynamicsAcaAggregateGroups(groupsToDeactivate, con);

                ActivateDynamicsAcaAggregateGroups(groupsToSave, con);
            }

            // The reload runs even when both lists are empty, so the cached group always reflects
            // the database after a save.
            ACAAggregateGroup = ((IDpiAcaTrackerDataSource)DataSource).GetDynamicsAcaAggregateGroup();
        }

        /// <summary>
        /// Restores the starting database after deactivating, since each deactivation switches to
        /// the group's system database.
        /// </summary>
        private static void DeactivateDynamicsAcaAggregateGroups(List<DynamicsAcaAggregateGroup> groupsToDeactivate, SqlConnection con)
        {
            // GetConnection already opens the connection, but this method is static and also
            // accepts one from other callers, so it opens it when needed.
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            var tempDBName = con.Database;
            // An empty list makes no changes to the database, and the connection is still returned
            // to its starting database.
            foreach (var g in groupsToDeactivate)
            {
                DeactivateDynamicsAcaAggregateGroup(g, con);
            }
            con.ChangeDatabase(tempDBName);

        }

        /// <summary>
        /// Inserts new groups and updates existing ones on the caller's connection.
        /// </summary>
        private static void ActivateDynamicsAcaAggregateGroups(List<DynamicsAcaAggregateGroup> groupsToSave, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            // Groups are handled in list order; an empty list changes nothing.
            foreach (var group in groupsToSave)
            {
                // An ID of zero marks a group not yet in the database; existing groups are updated
                // in place.
                if (group.AggGroupID == 0)
                {
                    SaveAggregateGroup(group, con);
                }
                else
                {
                    // Existing groups are updated by the group's own method on the same
                    // connection.
                    group.UpdateDynamicsAcaAggregateGroup(con);
                }
            }
        }

        /// <summary>
        /// Inserts a new aggregate group and its companies into the system database, stores the new
        /// ID on the group, then creates its cross-company views. The connection is left on the
        /// system database.
        /// </summary>
        public static void SaveAggregateGroup(DynamicsAcaAggregateGroup group, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            // The starting database is used only to find the system database when the group lacks
            // one.
            var from = con.Database;
            // A group without a system database name is assigned the one belonging to the current
            // company.
            if (String.IsNullOrWhiteSpace(group.DynamicsSystemDatabase))
            {
                group.DynamicsSystemDatabase = GreatPlains.GetSystemDB(from, con);
            }
            con.ChangeDatabase(group.DynamicsSystemDatabase);
            using (var command = new SqlCommand("", con))
            {
                // The insert lists no columns, so the values must match the table's column order:
                // the group name, then 1 as the active flag.
                command.CommandText = "INSERT INTO dbo.GS_AcaAggGroups VALUES (@groupName, 1); SELECT @@IDENTITY;";
                command.Parameters.AddWithValue("@groupName", group.Name);
                var newGroupID = 0;
                // If the identity cannot be parsed the group ID stays 0, so it would be treated as
                // unsaved later.
                int.TryParse(command.ExecuteScalar().ToString(), out newGroupID);
                group.AggGroupID = newGroupID;

                command.Parameters.Clear();
                // One command is reused for every company, only the parameter values change
                // between rows; an empty company list creates a group with no members.
                command.CommandText = "INSERT INTO dbo.GS_AcaAggGroupCompanies VALUES (@aggGroupID, @companyID, @companyName, @DynCompanyEIN)";
                // The group ID is fixed for every member row; only the company values change
                // between inserts.
                command.Parameters.AddWithValue("@aggGroupID", group.AggGroupID);
                command.Parameters.AddWithValue("@companyID", "");
                command.Parameters.AddWithValue("@companyName", "");
                command.Parameters.AddWithValue("@DynCompanyEIN", "");

                foreach (var c in group.CompaniesInGroup)
                {
                    command.Parameters["@companyID"].Value = c.ID;
                    command.Parameters["@companyName"].Value = c.Name;
                    // A company with no EIN is stored with an empty string, so
                    // GetDynamicsAcaAggregateGroups later looks its EIN up again.
                    command.Parameters["@DynCompanyEIN"].Value = c.EIN ?? "";
                    command.ExecuteNonQuery();
                }
            }

            // The views are created while the connection is still on the system database, after
            // the group has its new ID.
            group.CreateAggCrossCompanyDuplicateEmployeesView(con);
            group.CreateAggMeasurementGroupingValuesViews(con);
        }
        /// <summary>
        /// Copies GP payroll dependents into the ACA dependent table and rebuilds their coverage
        /// rows. Nothing happens when the GP dependent table does not exist.
        /// </summary>
        public void FillAcaDependentsWithAccountingPackageDependents()
        {
            // This connection is not disposed by a using block.
            var con = GetConnection();

            // GetConnection already returns an open connection, so this only matters if it was
            // closed in between.
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            // UPR00111 holds the GP payroll dependents; without it there is nothing to copy and no
            // coverage rows are touched.
            if (SqlUtils2.ExecuteScalarInt("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UPR00111'", con) == 0)
                return;

            using (SqlCommand command = new SqlCommand("", con))
            {
                // The update only fills blank fields (or the 1/1/1900 birth date) from GP, so
                // values edited in the ACA table are kept; the insert then adds dependents not yet
                // present, matched on employee and sequence number.
                command.CommandText = @"
                        UPDATE [d] 
                        SET 
	                        FirstName = ISNULL(NULLIF(LTRIM(RTRIM(d.FirstName)), ''), gp.FRSTNAME),
	                        LastName = ISNULL(NULLIF(LTRIM(RTRIM(d.LastName)), ''), gp.LASTNAME),
	                        SocialSecurityNumber = ISNULL(NULLIF(LTRIM(RTRIM(d.SocialSecurityNumber)), ''), gp.DEPENDENTSSN),
	                        HomePhone = ISNULL(NULLIF(LTRIM(RTRIM(d.HomePhone)), ''), gp.HOMEPHONE),
	                        BirthDate = ISNULL(NULLIF(d.BirthDate, '1/1/1900'), gp.BRTHDATE)
                        FROM [dbo].[GS_AcaDependents] [d]
                        INNER JOIN [UPR00111] [gp]  (NOLOCK) on d.EmployeeID = gp.EMPLOYID and d.DependentNumber = gp.SEQNUMBR
                    
                        INSERT INTO [dbo].[GS_AcaDependents]
                               ([EmployeeID]
                               ,[DependentNumber]
                               ,[Active]
                               ,[FirstName]
                               ,[LastName]
                               ,[MiddleName]
                               ,[SocialSecurityNumber]
                               ,[BirthDate]
                               ,[Gender]
                               ,[Relationship]
                               ,[HomePhone]
                               ,[WorkPhone]
                               ,[WorkPhoneExt]
                               ,[Address1]
                               ,[Address2]
                               ,[Address3]
                               ,[City]
                               ,[State]
                               ,[ZipCode]
                               ,[FullTimeStudent])
                    SELECT  gpd.EMPLOYID ,
                            gpd.SEQNUMBR ,
                            1,
                            gpd.FRSTNAME ,
                            gpd.LASTNAME ,
                            gpd.MIDDLEINITIAL ,
                            gpd.DEPENDENTSSN ,
		                    gpd.BRTHDATE,
                            CASE WHEN gpd.GENDER = 1 THEN 'Male'
                                 ELSE 'Female'
                            END ,
                            CASE gpd.RELATIONSHIP
                              WHEN 0 THEN 'None'
                              WHEN 1 THEN 'Spouse'
                              WHEN 2 THEN 'Child'
                              WHEN 3 THEN 'Parent'
                              WHEN 4 THEN 'Sibling'
                              WHEN 5 THEN 'Guardian'
                              WHEN 6 THEN 'Other'
                              WHEN 7 THEN 'Self'
                              ELSE 'Other'
                            END, 
		                    gpd.HOMEPHONE,
		                    gpd.WORKPHONE,
		                    EXTENSION,
		                    gpd.ADDRESS1,
		                    gpd.ADDRESS2,
		                    '',
		                    gpd.CITY,
		                    gpd.STATE,
		                    gpd.ZIPCODE,
		                    FLTMSTDNTCB
                    FROM  UPR00111 gpd (NOLOCK)
                    LEFT JOIN GS_AcaDependents gsd (NOLOCK) on gsd.EmployeeID = gpd.EMPLOYID and gsd.DependentNumber = gpd.SEQNUMBR
                    WHERE gsd.EmployeeID IS NULL";

                // The update and insert run as one batch.
                command.ExecuteNonQuery();

                // Coverage rows are fully rebuilt on each run, so any coverage entered directly
                // into that table is lost.
                command.CommandText = "TRUNCATE TABLE GS_AcaDependentCoverages";
                // From here on coverage rows are rebuilt from one of the sources below, depending
                // on UsesAdvHRForDeps and which GP tables exist.
                command.ExecuteNonQuery();

                // Payroll coverage history (UPR00904) is used when available and advanced HR is
                // not used for dependents; otherwise coverage comes from the HR benefit tables
                // below.
                if (!UsesAdvHRForDeps)
                {
                    // UPR00904 holds the payroll history of dependent health coverage.
                    if (SqlUtils2.ExecuteScalarInt("select COUNT(*) from INFORMATION_SCHEMA.TABLES where TABLE_NAME = 'UPR00904'", con) != 0)
                    {
                        // A second connection is needed to write coverage rows while the reader on
                        // the first connection is still open.
                        using (var cnn = new SqlConnection(_conString))
                        {
                            cnn.Open();
                            // The second connection is pointed at the same company database as the
                            // first.
                            cnn.ChangeDatabase(con.Database);

                            // The LastDayWorked column depends on the saved coverage end date
                            // setting, and the query relies on UPR00100 being aliased e for that
                            // fragment.
                            string LastDayWorked = GetLastDayWorkedSql();

                            command.CommandText = @"
SELECT dep.DependentID, cov.*, " + LastDayWorked + @"
FROM UPR00904 cov
JOIN GS_AcaDependents dep ON cov.EMPLOYID = dep.EmployeeID AND dep.DependentNumber = cov.SEQNUMBR
JOIN UPR00100 e on e.EMPLOYID = cov.EMPLOYID
ORDER BY cov.EMPLOYID, cov.SEQNUMBR, Effective_Date
";
                            // Coverage history rows arrive ordered by employee, sequence and
                            // effective date, so each dependent's states are consecutive and in
                            // date order; they are collected and written when the dependent
                            // changes.
                            LinkedList<AcaDependent.DependantCoverageState> depCoverageStates = new LinkedList<AcaDependent.DependantCoverageState>();
                            // -1 is not a dependent ID, so the first row always starts a new
                            // dependent.
                            int currentDepID = -1;

                            using (var reader = (GSSqlDataReader)command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // A new dependent ID means the previous dependent's states are
                                    // complete; only covered periods are written.
                                    if (reader.GetInt("DependentID") != currentDepID)
                                    {
                                        foreach (var state in depCoverageStates)
                                        {
                                            if (state.covered)
                                            {
                                                // Each covered state produces its own SQL statement
                                                // on the second connection.
                                                new SqlCommand(state.ToSQLString(), cnn).ExecuteNonQuery();
                                            }
                                        }
                                        // The first row has no earlier states, so the loop above
                                        // writes nothing for it.
                                        currentDepID = reader.GetInt("DependentID");
                                        depCoverageStates.Clear();
                                    }

                                    var lastDayWorked = reader.GetDate("LastDayWorked");
                                    // Each new state ends on the employee's last day worked until
                                    // a later row closes it.
                                    DateTime endDate = lastDayWorked == new DateTime(1900, 1, 1) ? new DateTime(1900, 1, 1) : lastDayWorked;

                                    //Check for  adjacent state
                                    if (depCoverageStates.Count == 0)
                                    {
                                        // The first state of a dependent starts on its effective
                                        // date and runs to the employee's last day worked.
                                        depCoverageStates.AddLast(new AcaDependent.DependantCoverageState
                                        {
                                            covered = reader.GetInt("HealthInsDependentCov") == 1,
                                            DepID = reader.GetInt("DependentID"),
                                            startDate = reader.GetDate("Effective_Date"),
                                            endDate = endDate
                                        });
                                    }
                                    else
                                    {
                                        // A later effective date closes the previous state on that
                                        // date, so consecutive states share a boundary date; for
                                        // example rows effective Jan 1 and Jun 1 give a first
                                        // state ending Jun 1.
                                        depCoverageStates.Last.Value.endDate = reader.GetDate("Effective_Date");
                                        // The new state also runs to the last day worked until a
                                        // later row closes it.
                                        depCoverageStates.AddLast(new AcaDependent.DependantCoverageState
                                        {
                                            covered = reader.GetInt("HealthInsDependentCov") == 1,
                                            DepID = reader.GetInt("DependentID"),
                                            startDate = reader.GetDate("Effective_Date"),
                                            endDate = endDate
                                        });

                                    }
                                }
                                // The last dependent is never followed by a change of ID, so its
                                // states are written after the loop.
                                if (depCoverageStates.Count != 0)
                                {
                                    foreach (var state in depCoverageStates)
                                    {
                                        if (state.covered)
                                        {
                                            // Only covered states of the last dependent are
                                            // written; uncovered periods produce no row.
                                            new SqlCommand(state.ToSQLString(), cnn).ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }
                        // After writing payroll-based coverage the method returns without running
                        // the HR benefit insert below.
                        return;
                    }

                    // Without payroll history, coverage comes from active HR dependent benefits
                    // with 1/1/1900 as both dates, and only benefit codes not already recorded for
                    // the dependent are added.
                    command.CommandText = @"
                        IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'APR_APR00610') 
                        INSERT INTO GS_AcaDependentCoverages (DependentID, BenefitCode, CoverageStartDate, CoverageEndDate) 
                        SELECT gs.DependentID, gp.BENEFIT, '1900-01-01', '1900-01-01' FROM APR_APR00610 gp
                        JOIN GS_AcaDependents gs on gs.EmployeeID = gp.EMPLOYID and gs.DependentNumber = gp.SEQNUMBR
                        LEFT JOIN GS_AcaDependentCoverages gsc on gsc.DependentID = gs.DependentID and gsc.BenefitCode = gp.BENEFIT
                        WHERE gp.Status = 1 and gsc.BenefitCode IS NULL";
                }
                else
                {
                    // BE010130 holds the HR benefit enrollments with begin and end dates.
                    if (SqlUtils2.ExecuteScalarInt("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'BE010130'", con) != 0)
                    {
                        // When the HR benefit enrollment table exists, its begin and end dates are
                        // used, defaulting to 1/1/1900 where missing.
                        command.CommandText = @"IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'APR_APR00610') 
                        
                        INSERT INTO GS_AcaDependentCoverages (DependentID, BenefitCode, CoverageStartDate, CoverageEndDate) 
		                SELECT gs.DependentID, gp.BENEFIT,  ISNULL(b.BNFBEGDT, '1900-01-01'), ISNULL(b.BNFENDDT, '1900-01-01') 
                        FROM APR_APR00610 gp
		                JOIN GS_AcaDependents gs on gs.EmployeeID = gp.EMPLOYID and gs.DependentNumber = gp.SEQNUMBR
		                left join BE010130 b on gs.EmployeeID = b.EMPID_I and gp.BENEFIT = b.BENEFIT
		                LEFT JOIN GS_AcaDependentCoverages gsc on gsc.DependentID = gs.DependentID and gsc.BenefitCode = gp.BENEFIT
		                WHERE gp.Status = 1 and gsc.BenefitCode IS NULL";
                    }
                    else
                    {
                        // Without the enrollment table the HR path uses the same 1/1/1900 dates as
                        // the non-HR path.
                        command.CommandText = @"
                        IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'APR_APR00610') 
                        INSERT INTO GS_AcaDependentCoverages (DependentID, BenefitCode, CoverageStartDate, CoverageEndDate) 
                        SELECT gs.DependentID, gp.BENEFIT, '1900-01-01', '1900-01-01' FROM APR_APR00610 gp
                        JOIN GS_AcaDependents gs on gs.EmployeeID = gp.EMPLOYID and gs.DependentNumber = gp.SEQNUMBR
                        LEFT JOIN GS_AcaDependentCoverages gsc on gsc.DependentID = gs.DependentID and gsc.BenefitCode = gp.BENEFIT
                        WHERE gp.Status = 1 and gsc.BenefitCode IS NULL";
                    }    
                }

                // Runs whichever HR coverage batch was chosen above.
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Marks one aggregate group inactive in its system database and drops its cross-company
        /// views.
        /// </summary>
        private static void DeactivateDynamicsAcaAggregateGroup(DynamicsAcaAggregateGroup groupToDeactivate, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            // The starting database is recorded so the connection can be moved back afterwards.
            var from = con.Database;
            // Groups never saved (ID 0) have nothing to deactivate.
            if (groupToDeactivate.AggGroupID == 0)
            {
                return;
            }
            // The update and view drops must run in the group's own system database.
            con.ChangeDatabase(groupToDeactivate.DynamicsSystemDatabase);
            using (var command = new SqlCommand("UPDATE GS_AcaAggGroups SET Active = 0 WHERE AggGroupID = @AggGroupID", con))
            {
                // Deactivation only clears the active flag; the group and member rows stay, and
                // GetDynamicsAcaAggregateGroups stops returning the group.
                command.Parameters.Add("@AggGroupID", SqlDbType.Int).Value = groupToDeactivate.AggGroupID;
                command.ExecuteNonQuery();

                command.Parameters.Clear();
                // The group's cross-company views are dropped only if present, so deactivating
                // twice does not fail; view names are placed in the SQL text directly.
                command.CommandText = $"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '{groupToDeactivate.EmployeeClassCrossCompanyOptionsView}') DROP VIEW dbo.{groupToDeactivate.EmployeeClassCrossCompanyOptionsView}";
                command.ExecuteNonQuery();

                command.CommandText = $"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '{groupToDeactivate.UnionCodeCrossCompanyOptionsView}') DROP VIEW dbo.{groupToDeactivate.UnionCodeCrossCompanyOptionsView}";
                command.ExecuteNonQuery();

                command.CommandText = $"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '{groupToDeactivate.WorkStateCrossCompanyOptionsView}') DROP VIEW dbo.{groupToDeactivate.WorkStateCrossCompanyOptionsView}";
                command.ExecuteNonQuery();
            }
            // Returns the connection to the database it started on.
            con.ChangeDatabase(from);
        }


        /// <summary>
        /// A new UserDefinedFields is built on every access, so no mapping state is kept between
        /// calls.
        /// </summary>
        Syvetix.PayrollInspector.AcaTrackerData.UserDefinedFields userDefinedFieldsOptions
        {
            get
            {
                return new Syvetix.PayrollInspector.AcaTrackerData.UserDefinedFields();
            }
        }
        /// <summary>
        /// Tells which employee field decides automatic full-time status. An explicitly saved value
        /// is read first, then the presence of class or employment type rows is used to infer one.
        /// </summary>
        public AutoFullTimeDeterminationField AutoFullTimeStatusDeterminationField
        {
            get
            {
                using (var con = GetConnection())
                {
                    using (var command = new SqlCommand(
                        @"
                                SELECT Value FROM GS_AcaEligibilitySettings 
                                WHERE Name = 'AutoFullTimeStatusDeterminationField'", con))
                    {
                        // An explicitly stored field wins; otherwise the choice is inferred from
                        // which older setting rows exist, classes before employment types, and
                        // Unset when neither exists.
                        var toReturn = (command.ExecuteScalar() as string);
                        // An empty or unparseable stored value falls through to the inference
                        // below instead of failing.
                        if (!string.IsNullOrEmpty(toReturn)
                            && Enum.TryParse(toReturn, out AutoFullTimeDeterminationField result))
                        {
                            return result;
                        }
                    }
                    using (var command = new SqlCommand(
                                                @"SELECT COUNT(*) FROM GS_AcaEligibilitySettings WHERE Name = 'FullTimeEmployeeClasses'", con))
                    {
                        // COUNT(*) always returns one integer row, so the nullable cast only
                        // guards against a null scalar.
                        var toReturn = (int?)command.ExecuteScalar();
                        if (toReturn.HasValue && toReturn.Value > 0)
                        {
                            return AutoFullTimeDeterminationField.EmployeeClasses;
                        }
                    }
                    using (var command = new SqlCommand(
                                                "SELECT COUNT(*) FROM GS_AcaEligibilitySettings WHERE Name = 'FullTimeEmploymentType'"
                                                , con))
                    {
                        var toReturn = (int?)command.ExecuteScalar();
                        if (toReturn.HasValue && toReturn.Value > 0)
                        {
                            return AutoFullTimeDeterminationField.EmployeeType;
                        }
                    }
                    // Unset is returned when neither the field setting nor any class or employment
                    // type rows exist.
                    return AutoFullTimeDeterminationField.Unset;
                }
            }
            set
            {
                using (var con = GetConnection())
                {
                    // The delete and insert use separate commands on the same connection, so
                    // exactly one row is left once both succeed.
                    using (var command = new SqlCommand(
                        @"DELETE FROM GS_AcaEligibilitySettings WHERE
                        [Name] = 'AutoFullTimeStatusDeterminationField'", con))
                    {
                        command.ExecuteNonQuery();
                    }

                    using (var command = new SqlCommand(
                        @"INSERT INTO GS_AcaEligibilitySettings (Name, Value)
                                VALUES ('AutoFullTimeStatusDeterminationField', @Value)", con))
                    {
                        // The enum name is stored, matching the TryParse in the getter.
                        command.Parameters.Add("@Value", SqlDbType.VarChar).Value = value.ToString();
                        command.ExecuteNonQuery();
                    }

                }
            }
        }

        #region AcaAggregationGroup Related Code
        /// <summary>
        /// Checks if all of the Companies in the current aggregate group can be accessed.
        /// </summary>
        /// <returns></returns>
        public bool HasSufficientDynamicsAggregateGroupAccess()
        {
            // Tries to open every company of the current aggregate group on one connection; any
            // failure returns false and moves back to the starting database. The connection is not
            // disposed here.
            var con = new SqlConnection(_conString);
            // A new connection is opened here rather than through GetConnection.
            if (con.State != ConnectionState.Open)
                con.Open();
            // The starting database is restored whether the check passes or fails.
            var initialCompanyID = con.Database;
            // The data source must return a group here; a null group throws instead of returning
            // false.
            var companies = ((IDpiAcaTrackerDataSource)DataSource).GetDynamicsAcaAggregateGroup().CompaniesInGroup.Select(c => c.ID);

            foreach (var company in companies)
            {
                try
                {
                    // Each member ID is entered as a database, then probed against its employee
                    // master table UPR00100.
                    con.ChangeDatabase(company);
                    var valid = SqlUtils2.CheckFullSqlAccess(con, "UPR00100");
                }
                catch (Exception)
                {
                    con.ChangeDatabase(initialCompanyID);
                    // The first company that throws ends the check; later companies are not tried.
                    return false;
                }
            }
            con.ChangeDatabase(initialCompanyID);
            // True means every member database could be entered and probed without an exception.
            return true;
        }

        #endregion

        /// <summary>
        /// Each department appears once with a checked flag. The setter replaces the stored set
        /// with only the checked ones, and AutoFullTimeStatusDeterminationDepartments reads the
        /// checked names from this getter.
        /// </summary>
        public List<Tuple<string, bool>> FullTimeEmployeeDepartments
        {
            get
            {
                // An empty list is returned when there are no employees.
                List<Tuple<string, bool>> toReturn = new List<Tuple<string, bool>>();

                using (SqlConnection con = GetConnection())
                {
                    // Departments come from the employees in use, each flagged as checked when it
                    // appears among the stored full-time department rows.
                    using (SqlCommand command =
                        new SqlCommand(
                            @"
                                select distinct DEPRTMNT as Department,
                                CASE WHEN settings.Value IS NULL THEN 0 ELSE 1 END as IsChecked
                                FROM UPR00100 ee
                                LEFT JOIN GS_AcaEligibilitySettings settings on
                                settings.Name = 'FullTimeEmployeeDepartments'
                                AND settings.Value = ee.DEPRTMNT", con))
                    {
                        using (GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                toReturn.Add(new Tuple<string, bool>(
                                        reader.GetString("Department"),
                                        reader.GetBool("IsChecked")));

                            }
                        }
                    }
                }

                return toReturn;
            }
            set
            {

                using (SqlConnection con = GetConnection())
                {
                    // Saving replaces all stored department rows with the checked ones; an empty
                    // or all-unchecked list clears the setting.
                    using (SqlCommand command = new SqlCommand(
                                        @"DELETE FROM GS_AcaEligibilitySettings WHERE
                        [Name] = 'FullTimeEmployeeDepartments' ", con))
                    {
                        command.ExecuteNonQuery();
                    }

                    // The filter is deferred, so it is evaluated again by Any and by the insert
                    // loop.
                    var checkedOptions = value.Where(x => x.Item2);

                    if (checkedOptions.Any())
                    {
                        using (SqlCommand command = new SqlCommand(
                            @"
                                INSERT INTO GS_AcaEligibilitySettings (Name, Value)
                                VALUES ('FullTimeEmployeeDepartments', @Value)", con))
                        {
                            // The parameter has no fixed size, so each value's own length is used.
                            command.Parameters.Add("@Value", SqlDbType.VarChar);
                            foreach (var tab in checkedOptions)
                            {
                                // One insert runs per checked department, reusing the same
                                // command.
                                command.Parameters["@Value"].Value = tab.Item1;
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Job titles come from the employee master, so a title no employee holds is never listed,
        /// and stored titles no employee holds are not returned.
        /// </summary>
        public List<Tuple<string, bool>> FullTimeEmployeePositions
        {
            get
            {
                List<Tuple<string, bool>> toReturn = new List<Tuple<string, bool>>();

                using (SqlConnection con = GetConnection())
                {
                    // The distinct subquery runs before the join, so each job title appears once.
                    using (SqlCommand command =
                        new SqlCommand(
                            @"SELECT ee.JOBTITLE as Position,
                                      CASE WHEN settings.Value IS NULL THEN 0 ELSE 1 END as IsChecked 
                                FROM (SELECT DISTINCT JOBTITLE from UPR00100) ee
                                LEFT JOIN GS_AcaEligibilitySettings settings on 
                                   settings.Name = 'FullTimeEmployeePositions' 
                                   and settings.Value = ee.JOBTITLE", con))
                    {
                        using (GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                toReturn.Add(new Tuple<string, bool>(
                                        reader.GetString("Position"),
                                        reader.GetBool("IsChecked")));

                            }
                        }
                    }
                }
                return toReturn;
            }
            set
            {

                using (SqlConnection con = GetConnection())
                {
                    // All stored position rows are deleted first; an empty or unchecked list
                    // clears the setting.
                    using (SqlCommand command = new SqlCommand(
                                        @"DELETE FROM GS_AcaEligibilitySettings WHERE
                        [Name] = 'FullTimeEmployeePositions'", con))
                    {
                        command.ExecuteNonQuery();
                    }

                    // Only checked tuples are inserted; their order in the list becomes the insert
                    // order.
                    var checkedOptions = value.Where(x => x.Item2);

                    if (checkedOptions.Any())
                    {
                        using (SqlCommand command = new SqlCommand(
                            @"
                                INSERT INTO GS_AcaEligibilitySettings (Name, Value)
                                VALUES ('FullTimeEmployeePositions', @Value)", con))
                        {
                            // One parameter is reused for each checked position, as in the
                            // departments setter.
                            command.Parameters.Add("@Value", SqlDbType.VarChar);
                            foreach (var tab in checkedOptions)
                            {
                                command.Parameters["@Value"].Value = tab.Item1;
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike departments and positions, classes come from the class setup table UPR41200, so
        /// classes with no employees are still listed.
        /// </summary>
        public List<Tuple<string, bool>> FullTimeEmployeeClasses
        {
            get
            {
                List<Tuple<string, bool>> toReturn = new List<Tuple<string, bool>>();

                using (SqlConnection con = GetConnection())
                {
                    // Each class appears once unless more than one matching settings row exists
                    // for it.
                    using (SqlCommand command =
                        new SqlCommand(
                            @"
                                SELECT cls.EMPLCLAS as EmployeeClass,
                                CASE WHEN settings.Value IS NULL THEN 0 ELSE 1 END as IsChecked 
                                FROM UPR41200 cls
                                LEFT JOIN GS_AcaEligibilitySettings settings on 
                                settings.Name = 'FullTimeEmployeeClasses' 
                                and settings.Value = cls.EMPLCLAS", con))
                    {
                        using (GSSqlDataReader reader = (GSSqlDataReader)command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                toReturn.Add(new Tuple<string, bool>(
                                        reader.GetString("EmployeeClass"),
                                        reader.GetBool("IsChecked")));
                            }
                        }
                    }
                }
                return toReturn;
            }
            set
            {
                // The filter is deferred, so value is enumerated again during the insert loop
                // below.
                var checkedOptions = value.Where(x => x.Item2);

                // Delete then insert keeps one row per checked class; there is no transaction
                // between them.
                using (SqlConnection con = GetConnection())
                {
                    using (SqlCommand command = new SqlCommand(
                                        @"DELETE FROM GS_AcaEligibilitySettings WHERE
                        [Name] = 'FullTimeEmployeeClasses'", con))
                    {
                        command.ExecuteNonQuery();
                    }

                    if (checkedOptions.Any())
                    {
                        using (SqlCommand command = new SqlCommand(
                            @"
                                INSERT INTO GS_AcaEligibilitySettings (Name, Value)
                                VALUES ('FullTimeEmployeeClasses', @Value)", con))
                        {
                            // One insert per checked class, reusing the command with a new
                            // parameter value.
                            command.Parameters.Add("@Value", SqlDbType.VarChar);
                            foreach (var tab in checkedOptions)
                            {
                                command.Parameters["@Value"].Value = tab.Item1;
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not the employer that we are inspecting the employees for is an educational institution
        /// </summary>
        [Obsolete]
        public bool EducationalInstitution
        {
            // Any stored value other than "true" (in any case, with padding trimmed) reads as
            // false, as does a missing row.
            get
            {
                using (var con = GetConnection())
                {
                    using (var command = new SqlCommand(@"SELECT Value FROM GS_AcaEligibilitySettings WHERE Name = 'IsEducationalInstitution'", con))
                    {
                        using (var reader = (GSSqlDataReader)command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                return reader.GetString("Value").Trim().ToLower().Trim() == "true";
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            set
            {
                using (SqlConnection con = GetConnection())
                {
                    string query = @"DELETE FROM  GS_AcaEligibilitySettings WHERE Name = 'IsEducationalInstitution';
                                INSERT INTO GS_AcaEligibilitySettings (Name, Value) VALUES('IsEducationalInstitution', @Value)";

                    using (SqlCommand com = new SqlCommand(query, con))
                    {
                        // The bool is sent in a VarChar parameter, and the getter reads it back by
                        // comparing the lowercase text with "true".
                        com.Parameters.Add("@Value", SqlDbType.VarChar, 100).Value = value;
                        com.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Returns stored employment types as checked, followed by the remaining enum names as
        /// unchecked.
        /// </summary>
        public List<Tuple<string, bool>> FullTimeEmployeeTypes
        {
            get
            {
                List<Tuple<string, bool>> toReturn = new List<Tuple<string, bool>>();

                // Enum names, in enum order, form the choices; stored values must use those names
                // to be matched.
                var fullTimeTypes =
                   ((EmploymentType[])Enum.GetValues(typeof(EmploymentType))).Cast<EmploymentType>().Select(a => a.ToString()).ToList();
                // The first enum value is dropped from the choices, so it can never be offered or
                // stored as a full-time type.
                fullTimeTypes.RemoveAt(0);

                using (var con = GetConnection())
                {
                    using (var command = new SqlCommand("SELECT * FROM GS_AcaEligibilitySettings settings where Name like "
                                                        + "'FullTimeEmploymentType'", con))
                    {
                        using (var reader = (GSSqlDataReader)command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Stored rows come first in the result, in server order, ahead of
                                // the unchecked types.
                                toReturn.Add(new Tuple<string, bool>(reader.GetString("Value"), true));
                                // Stored types are removed from the remaining list, so each
                                // appears once, checked; any stored value not in the enum is still
                                // returned as checked.
                                fullTimeTypes.Remove(reader.GetString("Value"));
                            }
                        }
                    }
                    // The types left unstored are appended unchecked, in enum order.
                    foreach (var type in fullTimeTypes)
                    {
                        toReturn.Add(new Tuple<string, bool>(type, false));
                    }
                }
                return toReturn;
            }
            set
            {
                using (SqlConnection con = GetConnection())
                {
                    // LIKE with no wildcard characters in the pattern matches only the exact name
                    // here.
                    using (var command = new SqlCommand("DELETE FROM GS_AcaEligibilitySettings where Name like "
                                                        + "'FullTimeEmploymentType'", con))
                    {
                        command.ExecuteNonQuery();
                        var checkedOptions = value.Where(x => x.Item2);

                        if (checkedOptions.Any(x => x.Item2))
                        {
                            command.CommandText = @"INSERT INTO GS_AcaEligibilitySettings (Name, Value)
                                VALUES ('FullTimeEmploymentType', @Value)";
                            // The command that ran the delete is reused for the inserts with a new
                            // text and parameter.
                            command.Parameters.Add("@Value", SqlDbType.VarChar);
                            foreach (var type in checkedOptions)
                            {
                                command.Parameters["@Value"].Value = type.Item1;
                                command.ExecuteNonQuery();
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces both the class and employment type rows and then writes only the chosen kind,
        /// so the field inference in AutoFullTimeStatusDeterminationField sees only that kind. The
        /// whole change runs as one batch.
        /// </summary>
        public void SaveFullTimeHireEmployeeDesignation(bool useEmpClassInsteadOfEmpType,
                                                        List<string> empFullTimeDesignators)
        {
            using (SqlConnection con = GetConnection())
            {
                using (SqlCommand com = con.CreateCommand())
                {
                    StringBuilder sb = new StringBuilder();
                    // Both names are cleared first, so an empty designator list just removes the
                    // setting.
                    sb.Append(@"DELETE FROM  GS_AcaEligibilitySettings WHERE Name = 'FullTimeEmployeeClasses' OR Name = 'FullTimeEmploymentType';");

                    if (useEmpClassInsteadOfEmpType)
                    {
                        foreach (var empClass in empFullTimeDesignators)
                        {
                            // Parameter names are numbered by the current parameter count, so two
                            // classes produce @Value0 and @Value1, each used by its own insert.
                            sb.Append($"Insert INTO GS_AcaEligibilitySettings (Name, Value) VALUES('FullTimeEmployeeClasses', @Value{com.Parameters.Count}); ");
                            com.Parameters.Add($"@Value{com.Parameters.Count}", SqlDbType.VarChar, 100).Value = empClass;
                        }
                    }
                    else
                    {
                        foreach (var empType in empFullTimeDesignators)
                        {
                            sb.Append($"Insert INTO GS_AcaEligibilitySettings (Name, Value) VALUES('FullTimeEmploymentType', @Value{com.Parameters.Count}); ");
                            com.Parameters.Add($"@Value{com.Parameters.Count}", SqlDbType.VarChar, 100).Value = empType;
                        }
                    }
                    com.CommandText = sb.ToString();
                    // The delete and all inserts run in one round trip.
                    com.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// True if the set of paycodes includes at least one paycode that is marked as piecework
        /// </summary>
        public bool HasPieceworkPaycodes
        {
            // Reads the flag stored as text and cast to bit by the server.
            get
            {
                using (var con = GetConnection())
                {
                    using (var com = con.CreateCommand())
                    {

                        com.CommandText = @"SELECT CAST([Value] AS BIT) FROM [dbo].[GS_AcaEligibilitySettings] WHERE [Name] = 'AcaHasPieceworkEmployees';";
                        // Missing setting reads as false.
                        return (bool)(com.ExecuteScalar() ?? false);
                    }
                }
            }
            set
            {
                using (var con = GetConnection())
                {
                    using (var com = con.CreateCommand())
                    {
                        // Upsert by name so exactly one row exists after the first save.
                        com.CommandText = @"IF NOT EXISTS(SELECT [Value] FROM [dbo].[GS_AcaEligibilitySettings] WHERE [Name] = 'AcaHasPieceworkEmployees')
                                        BEGIN
	                                        INSERT INTO [dbo].[GS_AcaEligibilitySettings]([Name], [Value])
	                                        VALUES ('AcaHasPieceworkEmployees', @HasPieceworkEmployees);
                                        END
                                        ELSE
                                        BEGIN
	                                        UPDATE [dbo].[GS_AcaEligibilitySettings]
	                                        SET [Value] = @HasPieceworkEmployees
	                                        WHERE [Name] = 'AcaHasPieceworkEmployees';
                                        END";

                        // The value is sent as a bit, and the getter casts it back to bit.
                        com.Parameters.Add("@HasPieceworkEmployees", SqlDbType.Bit).Value = value;
                        com.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Counts the pay codes that EligibilityPaycodes saved as selected.
        /// </summary>
        public bool IsCompanyConfiguredForInspection
        {
            get
            {
                using (var con = GetConnection())
                {
                    using (var com = new SqlCommand(
                        @"
                                SELECT COUNT(*) FROM GS_AcaEligibilityPaycodes 
                                WHERE IsSelected = 1", con))
                    {
                        // A company counts as configured once at least one pay code is selected.
                        return ((int)com.ExecuteScalar() > 0);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the saved batch size, or 100 when no integer comes back.
        /// </summary>
        public int BatchSize
        {
            get
            {
                using (var con = GetConnection())
                {
                    using (var com = con.CreateCommand())
                    {
                        com.CommandText = @"SELECT CAST([Value] AS INT) AS [Value] FROM [GS_AcaEligibilitySettings] WHERE [Name] = 'BatchSize'";
                        // ExecuteScalar returns null when no BatchSize row exists, which fails the
                        // int test below.
                        var value = com.ExecuteScalar();
                        // A missing or non-integer setting yields the default of 100.
                        if (value is int)
                        {
                            var batchSize = (int)value;
                            return batchSize;
                        }
                        return 100; // Default value
                    }
                }
            }
            set
            {
                using (var con = GetConnection())
                {
                    using (var com = con.CreateCommand())
                    {
                        // Delete then insert in one batch keeps a single BatchSize row.
                        com.CommandText = @"DELETE FROM [GS_AcaEligibilitySettings] WHERE [Name] = 'BatchSize'; INSERT INTO [GS_AcaEligibilitySettings]([Name],[Value]) VALUES ('BatchSize', @Value);";
                        // The value is sent as an integer parameter, and the getter casts the
                        // stored text back to INT.
                        com.Parameters.Add("Value", SqlDbType.Int).Value = value;
                        com.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Returns a list of measurement groups based on the settings in the database
        /// </summary>
        /// <param name="useSettingsStartdate">Describes whether to use the start date from the database in setting up the groups, or use the current year for yearly groups</param>
        /// <param name="dynUpdateLocation">The object that describes where the dynamics custom fields are that we need to use when saving.  If null, we'll use the value pointed to by
        /// the GP Inspector settings.</param>
        /// <param name="aggGroup">
        /// Optional: If set, the measurement groups returned are setup from the first aggregate group entry in the settings DB. 
        /// If left null, the measurement groups are set from the GP Inspector settings DB.
        /// </param>
        /// <returns></returns>
        public List<DynamicsAcaMeasurementGroup> GetDynamicsAcaMeasurementGroups(bool useSettingsStartdate, bool skipGroupsThatHaventEnded, DynamicsAcaMeasurementGroup.DynamicsUpdateLocation dynUpdateLocation, DynamicsAcaAggregateGroup aggGroup = null)
        {
            // The dynUpdateLocation argument is not passed on; null is always used. The connection
            // created here is not disposed by this method.
            return DynamicsAcaMeasurementGroup.GetDynamicsAcaMeasurementGroups(useSettingsStartdate, skipGroupsThatHaventEnded, dynUpdateLocation: null, con: GetConnection(), usePIGPSettingsDB: false, aggGroup: aggGroup);
        }

        /// <summary>
        /// Built fresh on each read from CustomSaveLocation, whose display key is mapped back to
        /// the stored value before constructing the location.
        /// </summary>
        public DynamicsAcaMeasurementGroup.DynamicsUpdateLocation GetDynamicsUpdateLocationObject
        {
            get
            {
                return new Syvetix.AffordableCareAct.DynamicsAcaMeasurementGroup.DynamicsUpdateLocation(
                        new Syvetix.PayrollInspector.AcaTrackerData.UserDefinedFields().GetValueFromKey(this.CustomSaveLocation)).LocationToPassToEmployees;

            }
        }

        /// <summary>
        /// With the cache empty, the stored setting is read once; when it is missing or does not
        /// parse, true is cached and returned.
        /// </summary>
        public bool UsesPayrollForBens
        {
            get
            {
                // The value is read once and cached for the store's lifetime; with no stored row
                // payroll is assumed.
                _usePayroll = _usePayroll ?? GetBoolFromDBACASettings("AcaUsesPayrollForBenefits") ?? true;
                return _usePayroll ?? true;
            }
            set
            {
                // The cache is updated before the write, so the in-memory value changes even if
                // the write throws.
                _usePayroll = value;
                using (var con = GetConnection())
                {
                    var query = @"DELETE FROM  GS_AcaEligibilitySettings WHERE Name = 'AcaUsesPayrollForBenefits'; 
                                Insert INTO GS_AcaEligibilitySettings (Name, Value) VALUES('AcaUsesPayrollForBenefits', @Value)";

                    using (var com = new SqlCommand(query, con))
                    {
                        // The bool is sent in a VarChar parameter; GetBoolFromDBACASettings parses
                        // it back with bool.TryParse.
                        com.Parameters.Add("@Value", SqlDbType.VarChar, 100).Value = value;
                        com.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Controls whether inactive HR history is included; the value comes from
        /// GS_AcaEligibilitySettings.
        /// </summary>
        public bool IncludeInactiveHRHistory
        {
            get
            {
                // Cached after the first read; defaults to false when unset.
                _includeInactiveHRHistory = _includeInactiveHRHistory ?? GetBoolFromDBACASettings("IncludeInactiveHRHistory") ?? false;
                return _includeInactiveHRHistory ?? false;
            }
            set
            {
                // As with UsesPayrollForBens, the cache is updated before the database write.
                _includeInactiveHRHistory = value;
                using (var con = GetConnection())
                {
                    var query = @"DELETE FROM  GS_AcaEligibilitySettings WHERE Name = 'IncludeInactiveHRHistory'; 
                                Insert INTO GS_AcaEligibilitySettings (Name, Value) VALUES('IncludeInactiveHRHistory', @Value)";

                    using (var com = new SqlCommand(query, con))
                    {
                        com.Parameters.Add("@Value", SqlDbType.VarChar, 100).Value = value;
                        com.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Decides in FillAcaDependentsWithAccountingPackageDependents whether dependent coverage
        /// comes from HR benefit tables instead of payroll history.
        /// </summary>
        public bool UsesAdvHRForDeps
        {
            get
            {
                // Cached after the first read; defaults to true when unset.
                _useAdvHRForDeps = _useAdvHRForDeps ?? GetBoolFromDBACASettings("UsesAdvHRForDeps") ?? true;
                return _useAdvHRForDeps ?? true;
            }
            set
            {
                // The cache changes first, so the next dependent fill uses the new value even
                // before the write finishes.
                _useAdvHRForDeps = value;
                using (var con = GetConnection())
                {
                    var query = @"DELETE FROM  GS_AcaEligibilitySettings WHERE Name = 'UsesAdvHRForDeps'; 
                                Insert INTO GS_AcaEligibilitySettings (Name, Value) VALUES('UsesAdvHRForDeps', @Value)";

                    using (var com = new SqlCommand(query, con))
                    {
                        com.Parameters.Add("@Value", SqlDbType.VarChar, 100).Value = value;
                        com.ExecuteNonQuery();
                    }
                }
            }
        }



        /// <summary>
        /// Each read first queries AutoFullTimeStatusDeterminationField, which can take up to three
        /// queries.
        /// </summary>
        public List<string> AutoFullTimeStatusDeterminationClasses
        {
            get
            {
                // Each list is only filled when its field is the selected determination field;
                // otherwise it is reset to empty, and once filled it is cached and not reloaded
                // after a later save.
                if (AutoFullTimeStatusDeterminationField != AutoFullTimeDeterminationField.EmployeeClasses)
                {
                    // An empty list is assigned rather than null, so the ?? below returns it and
                    // no classes are loaded.
                    autoFullTimeStatusDeterminationClasses = new List<string> { };
                }

                return
                    autoFullTimeStatusDeterminationClasses ??
                    (autoFullTimeStatusDeterminationClasses =
                        FullTimeEmployeeClasses.Where(d => d.Item2)
                            .Select(d => d.Item1)
                            .ToList());
            }
        }

        /// <summary>
        /// Same pattern as the class list, selected by the EmployeeType field.
        /// </summary>
        public List<string> AutoFullTimeStatusDeterminationEETypes
        {
            get
            {
                if (AutoFullTimeStatusDeterminationField != AutoFullTimeDeterminationField.EmployeeType)
                {
                    autoFullTimeStatusDeterminationEETypes = new List<string> { };
                }

                return
                    autoFullTimeStatusDeterminationEETypes ??
                    (autoFullTimeStatusDeterminationEETypes =
                        FullTimeEmployeeTypes.Where(d => d.Item2)
                            .Select(d => d.Item1)
                            .ToList());
            }
        }

        /// <summary>
        /// Same pattern, selected by the Department field and filled from
        /// FullTimeEmployeeDepartments.
        /// </summary>
        public List<string> AutoFullTimeStatusDeterminationDepartments
        {
            get
            {
                if (AutoFullTimeStatusDeterminationField != AutoFullTimeDeterminationField.Department)
                {
                    autoFullTimeStatusDeterminationDepartments = new List<string> { };
                }

                return
                    autoFullTimeStatusDeterminationDepartments ??
                    (autoFullTimeStatusDeterminationDepartments =
                        FullTimeEmployeeDepartments.Where(d => d.Item2)
                            .Select(d => d.Item1)
                            .ToList());
            }
        }

        /// <summary>
        /// Same pattern, selected by the Position field and filled from FullTimeEmployeePositions.
        /// </summary>
        public List<string> AutoFullTimeStatusDeterminationPositions
        {
            get
            {
                if (AutoFullTimeStatusDeterminationField != AutoFullTimeDeterminationField.Position)
                {
                    autoFullTimeStatusDeterminationPositions = new List<string> { };
                }

                return
                    autoFullTimeStatusDeterminationPositions ??
                    (autoFullTimeStatusDeterminationPositions =
                        FullTimeEmployeePositions.Where(d => d.Item2)
                            .Select(d => d.Item1)
                            .ToList());
            }
        }

        public DynamicsAcaMeasurementGroup.DynamicsUpdateLocation DynamicsUpdateLocation
        {
            get
            {
                // Loaded once per instance; the setter's value is kept in memory only and replaces
                // what was loaded.
                if (dynamicsUpdateLocation == null)
                {
                    using (var con = GetConnection())
                    {
                        dynamicsUpdateLocation = DynamicsAcaMeasurementGroup.DynamicsUpdateLocation.GetDynamicsUpdateLocation(con).LocationToPassToEmployees;
                    }
                }
                return dynamicsUpdateLocation;
            }
            set
            {
                dynamicsUpdateLocation = value;
            }
        }

        /// <summary>
        /// Each reference to InitialMeasurementPeriodStart runs its seeding insert and select, so
        /// this getter makes up to two round trips.
        /// </summary>
        public bool UseRehireDateForHireDate
        {
            get
            {
                // Both adjusted options base the start on the rehire date.
                return
                            InitialMeasurementPeriodStart == MeasurementPeriodStart.AdjustedHireDate ||
                            InitialMeasurementPeriodStart == MeasurementPeriodStart.NearestFirstOfMonthAdj;
            }
        }

        /// <summary>
        /// True for both first-of-month options, adjusted or not, and false for the two hire-date
        /// options.
        /// </summary>
        public bool StartInitialMeasurementPeriodAtFirstOfNextMonth
        {
            get
            {
                return
                    InitialMeasurementPeriodStart == MeasurementPeriodStart.NearestFirstOfMonth ||
                    InitialMeasurementPeriodStart == MeasurementPeriodStart.NearestFirstOfMonthAdj;
            }
        }

        /// <summary>
        /// The HR module is detected by whether table BE011031 exists in the connection's current
        /// database.
        /// </summary>
        public bool HasGPHRModule(SqlConnection con)
        {
            return SqlUtils.ExecuteScalarInt(@"SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'BE011031'", con) > 0;
        }

        public bool HrExists
        {
            get
            {
                // The check runs only on the first read and is cached for the store's lifetime.
                if (!hrExists.HasValue)
                {
                    using (var con = GetConnection())
                    {
                        hrExists = SqlUtils.ExecuteScalarInt(@"SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'BE011031'", con) > 0;
                    }
                }
                return hrExists.Value;
            }
        }

        #region ILocalDBSettingsStore

        /// <summary>
        /// Returns query text for callers that run it themselves; each of these reads every stored
        /// row for one setting name.
        /// </summary>
        public string GetFullTimeNewHireEmployeeClassesSql()
        {
            return @"SELECT * FROM GS_AcaEligibilitySettings where Name = 'FullTimeEmployeeClasses'";
        }

        public string GetFullTimeNewHireEmploymentTypeSql()
        {

            return @"SELECT * FROM GS_AcaEligibilitySettings where Name = 'FullTimeEmploymentType'";
        }

        public string GetDynamicsUpdateLocationSql()
        {
            return @"SELECT * FROM GS_AcaEligibilitySettings where Name = 'DynamicsUpdateLocation'";
        }

        public string GetMeasurementGroupSetupSql(SqlParameterCollection parameters = null, DynamicsAcaAggregateGroup group = null)
        {
            if (group != null && parameters != null)
            {
                parameters.Clear();
                parameters.Add("@AggGroupID", SqlDbType.Int).Value = group.AggGroupID;

                // The system database name is placed in the SQL text inside brackets, while the
                // group ID travels as a parameter.
                return $"SELECT * from GS_AcaMeasurementGroups g JOIN GS_AcaMeasurementGroupValues v on v.GroupID = g.GroupID JOIN [{group.DynamicsSystemDatabase}]..GS_AcaAggMeasurementGroups agg on agg.AggMeasurementGroupID = g.AggMeasurementGroupID WHERE agg.AggGroupID = @AggGroupID";
            }
            // Local groups are those whose AggMeasurementGroupID is NULL or 0.
            return @"SELECT g.*, gv.ValueCategory, gv.Value FROM GS_AcaMeasurementGroups g JOIN GS_AcaMeasurementGroupValues gv on gv.GroupID = g.GroupID WHERE AggMeasurementGroupID IS NULL OR AggMeasurementGroupID = 0";
        }

        /// <summary>
        /// Builds query text that joins each active eligibility result to its latest update date,
        /// the employee's hire and rehire dates and the caller's batch rows, ordered by batch
        /// record.
        /// </summary>
        internal string CachedEmployeeEligibilityStatusesSql(bool getAggregateEmployees, string cteBatchSql)
        {
            // The leading WITH of the batch CTE is removed because it is appended after the
            // UpdatedDate CTE, which already begins the WITH clause; the batch CTE must define
            // Batch.
            if (cteBatchSql.StartsWith("WITH", StringComparison.OrdinalIgnoreCase))
            {
                // For example "WITH Batch AS (...)" becomes " Batch AS (...)", which then follows
                // "UpdatedDate AS (...),".
                cteBatchSql = cteBatchSql.Substring(4);
            }

            // UpdatedDate gives each employee and group their latest update date, joined to each
            // active result row.
            return $@"WITH UpdatedDate AS (
	SELECT MAX(UpdatedDate) AS UserUpdatedDate,
		EmployeeID,
		GroupID
	FROM GS_AcaEligibilityStatuses
	GROUP BY EmployeeID,
			 GroupID
), {cteBatchSql}
SELECT  tb.*,r.*,
	   updatedDate.UserUpdatedDate,
	   emp.STRTDATE AS HireDate,
	   emp.BENADJDATE AS ReHireDate
FROM GS_AcaEligibilityStatuses r
JOIN UpdatedDate AS updatedDate ON updatedDate.EmployeeID = r.EmployeeID AND updatedDate.GroupID = r.GroupID
JOIN GS_AcaMeasurementGroups g ON g.GroupID = r.GroupID
JOIN UPR00100 emp ON emp.EMPLOYID = r.EmployeeID
JOIN Batch tb ON tb.PrimaryInspectionKey = r.EmployeeID
WHERE r.ActiveResult = 1 
ORDER By tb.BatchRecordID";
        }

        /// <summary>
        /// Returns a select-list fragment aliased LastDayWorked that expects the employee table to
        /// be aliased e in the caller's query.
        /// </summary>
        public string GetLastDayWorkedSql()
        {
            // The choice follows the saved coverage end date from GetCoverageEndDate.
            switch (GetCoverageEndDate())
            {
                case CoverageEndDate.DateOfTermination:
                    // Uses the GP inactivation date directly as the end date.
                    return "e.DEMPINAC as LastDayWorked";
                case CoverageEndDate.EndOfTerminationMonth:
                    // Ends coverage on the last day of the termination month; for a termination on
                    // 15 Mar 2024, months since 1900 plus 3 gives 1 Apr 2024, and day -1 gives 31
                    // Mar 2024. Employees never terminated keep 1/1/1900.
                    return @"
CASE
    WHEN e.DEMPINAC = '1900-1-1'
        THEN e.DEMPINAC
        ELSE DATEADD(month, ((YEAR(e.DEMPINAC) - 1900) * 12) + MONTH(e.DEMPINAC), -1)
END as LastDayWorked";
                case CoverageEndDate.AdjustedHireDate:
                    // Ends coverage at the end of the last worked month; for 15 Mar the first of
                    // the month is computed, one month added and one day subtracted, giving 31
                    // Mar.
                    return @"
CASE
    WHEN e.LASTDAYWORKED_I = '1900-1-1'
        THEN e.DEMPINAC
        ELSE DATEADD(DAY, -1, DATEADD(MONTH,1,DATEADD(DAY, 1-DAY(e.LASTDAYWORKED_I), e.LASTDAYWORKED_I)))
END as LastDayWorked";
                // Also the case for any value not named above: the last day worked is used, or the
                // inactivation date when the last day worked is unset.
                case CoverageEndDate.DateCoverageLapsed:
                default:
                    return @"
CASE
    WHEN e.LASTDAYWORKED_I = '1900-1-1'
        THEN e.DEMPINAC
        ELSE e.LASTDAYWORKED_I
END as LastDayWorked";
            }
        }


        /// <summary>
        /// Replaces a named boolean setting. Any database error is swallowed, so callers cannot
        /// tell whether the save happened.
        /// </summary>
        public void SetBoolFromDBACASettings(string name, bool value)
        {

            // A null or empty name writes nothing.
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            using (var con = GetConnection())
            {
                try
                {
                    // The delete matches with LIKE, so wildcard characters in the name remove more
                    // than one setting.
                    using (var command = new SqlCommand("DELETE FROM GS_AcaEligibilitySettings WHERE [Name] like @name",
                        con))
                    {
                        // The delete matches the trimmed name, while the insert below uses the
                        // name as given.
                        command.Parameters.AddWithValue("@name", name.Trim());
                        command.ExecuteNonQuery();

                        command.CommandText =
                            "INSERT INTO GS_AcaEligibilitySettings ([Name],[Value]) VALUES (@name, @value)";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@name", name);
                        // bool.ToString writes "True" or "False", which GetBoolFromDBACASettings
                        // parses back.
                        command.Parameters.AddWithValue("@value", value.ToString());
                        command.ExecuteNonQuery();
                    }
                }
                catch
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Returns the stored boolean, or null when the name is empty, the row is missing, the text
        /// does not parse or the query fails.
        /// </summary>
        public bool? GetBoolFromDBACASettings(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            using (var con = GetConnection())
            {
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                try
                {
                    using (var command = new SqlCommand("select [Value] from GS_AcaEligibilitySettings WHERE [Name] = @name", con))
                    {
                        command.Parameters.AddWithValue("@name", name);
                        var res = false;
                        // Missing or non-boolean values return null so callers can apply their own
                        // default.
                        if (bool.TryParse(Convert.ToString(command.ExecuteScalar()), out res))
                        {
                            return res;
                        }
                        return null;
                    }
                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Integer counterpart of GetBoolFromDBACASettings, returning null for an empty name, a
        /// missing row, unparseable text or a failed query.
        /// </summary>
        public int? GetIntFromDBACASettings(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            using (var con = GetConnection())
            {
                try
                {
                    using (var command = new SqlCommand("select [Value] from GS_AcaEligibilitySettings WHERE [Name] = @name", con))
                    {
                        command.Parameters.AddWithValue("@name", name);
                        var res = 0;
                        // For example a stored "25" returns 25, while "25.5" or an empty value
                        // returns null.
                        if (int.TryParse(Convert.ToString(command.ExecuteScalar()), out res))
                        {
                            return res;
                        }
                        return null;
                    }
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Integer counterpart of SetBoolFromDBACASettings; errors are likewise swallowed.
        /// </summary>
        public void SetIntFromDBACASettings(string name, int value)
        {

            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            using (var con = GetConnection())
            {
                try
                {
                    using (var command = new SqlCommand("", con))
                    {
                        command.CommandText =
                            "DELETE FROM GS_AcaEligibilitySettings WHERE [Name] like @name";
                        // Unlike the bool setter, the name is not trimmed for the delete.
                        command.Parameters.AddWithValue("@name", name);
                        command.ExecuteNonQuery();

                        command.CommandText =
                            "INSERT INTO GS_AcaEligibilitySettings ([Name],[Value]) VALUES (@name, @value)";
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@name", name);
                        command.Parameters.AddWithValue("@value", value.ToString());
                        command.ExecuteNonQuery();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Key/value access to the GSHASH table in the company database.
        /// </summary>
        public string this[string key]
        {

            get
            {
                using (var con = GetConnection())
                {
                    var com = new SqlCommand(@"select [VALUE] from GSHASH where [KEY] = @Key", con);
                    // The key is matched exactly in SQL, with no trimming.
                    com.Parameters.AddWithValue("@Key", key);

                    var r = com.ExecuteScalar();
                    // A missing key returns null from ExecuteScalar and would fail this cast check
                    // only for DBNull; a null result is returned as null.
                    return r == DBNull.Value ? null : (string)r;
                }
            }
            set
            {
                using (var con = GetConnection())
                {
                    // The delete and optional insert run in one batch, so the key ends up with one
                    // row or none.
                    var com = new SqlCommand(@"delete from GSHASH where [KEY] = @Key;", con);
                    // Setting null only deletes the key.
                    if (value != null)
                    {
                        com.CommandText += "insert into GSHASH ([KEY],[VALUE]) values (@Key, @Value)";
                        com.Parameters.AddWithValue("@Value", value);
                    }
                    com.Parameters.AddWithValue("@Key", key);
                    com.ExecuteNonQuery();
                }
            }
        }
        #endregion

        /// <summary>
        /// Collects the work location, class, employment type and position options found in the
        /// company's data, together with the GP coverage codes.
        /// </summary>
        public EmployeeCoverageCodeInformation GetCoverageCodeInformation()
        {
            // This connection is not disposed.
            var con = GetConnection();

            // Refreshes _allCoverageInfos, which the result then shares as AllCoverageInfos.
            FillAvailableCoverageInfo();
            var allOptions = new EmployeeCoverageCodeInformation()
            {
                AllCoverageInfos = _allCoverageInfos
            };
            // UNION removes duplicate category/option pairs across the parts of the query.
            using (var command = new SqlCommand(

                 @"
                            SELECT DISTINCT Category, [Option]
							FROM (
							    SELECT DISTINCT 'WorkLocation' AS Category, LOCATNID AS [Option]
							    FROM UPR00100 WITH (NOLOCK)
							    UNION
							    SELECT DISTINCT 'WorkLocation' AS Category, sy.LOCATNID AS [Option]
							    FROM SY00600 sy WITH (NOLOCK)
							    JOIN GSCompanyView gs WITH (NOLOCK) ON gs.CMPANYID = sy.CMPANYID ) Locations "
               + @"UNION
                            SELECT Distinct 'EmpClass' as Category, cls.EMPLCLAS as [Option]
                            FROM UPR00100 cls "
               + @"UNION
                            SELECT DISTINCT 'EmploymentType' as Category, CASE WHEN EMPLOYMENTTYPE = 0 THEN 'None'
							WHEN EMPLOYMENTTYPE = 1 THEN 'FullTimeRegular'
                            WHEN EMPLOYMENTTYPE = 2 THEN 'FullTimeTemp'
                            WHEN EMPLOYMENTTYPE = 3 THEN 'PartTimeRegular'
                            WHEN EMPLOYMENTTYPE = 4 THEN 'PartTimeTemp'
                            WHEN EMPLOYMENTTYPE = 5 THEN 'Intern'
                            WHEN EMPLOYMENTTYPE = 6 THEN 'Other' END from UPR00100 "
               + @"UNION
                            SELECT Distinct 'Position' as Category, cls.JOBTITLE as [Option]
                            FROM UPR00100 cls ", con))
            {
                using (var reader = (GSSqlDataReader)command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var category = reader.GetString("Category");
                        // Options are trimmed because GP pads character columns.
                        var optionValue = reader.GetString("Option").Trim();

                        // Rows are sorted into lists by category name; any other category would be
                        // ignored.
                        switch (category)
                        {
                            case "WorkLocation": allOptions.WorkLocationOptions.Add(optionValue); break;
                            case "EmpClass": allOptions.EmploymentClassOptions.Add(optionValue); break;
                            case "Position": allOptions.PositionOptions.Add(optionValue); break;
                            case "EmploymentType": allOptions.EmploymentTypeOptions.Add(optionValue); break;
                        }
                    }
                }
            }

            return allOptions;
        }

        /// <summary>
        /// Rebuilds _allCoverageInfos from the GP codes. The UsesPayrollForBens setting chooses
        /// between the deduction tables and the HR benefit table, and a missing HR table switches
        /// that setting to payroll.
        /// </summary>
        public void FillAvailableCoverageInfo()
        {
            // The list is replaced at the start, so a failed read leaves it empty or partly filled
            // rather than keeping old entries.
            _allCoverageInfos = new List<CoverageInformation>();
            // True selects the payroll deduction table, false the HR benefits table.
            var usePayroll = this.UsesPayrollForBens;

            // HR benefit query: active health benefits from BE020230, each row joined to the
            // GSHASH weeks flag.
            var payrollCommand = @"SELECT BENEFIT as [CodeField], DSCRIPTN as [CodeDescriptionField], BNFBEGDT as [StartDateField], BNFENDDT as [EndDateField], 
                                BNFTFREQ as [FrequencyField], COSTEMPLOYEE_I as [EmployeeCost], ISNULL(COSTEMPLOYER_I, 0) as [EmployerCost], WAITINGPERIOD_I as [WaitingPeriod],
								UseHigherNumberOfWeeksForCalculatingCost
                                FROM BE020230
                                LEFT JOIN ( select [VALUE] as UseHigherNumberOfWeeksForCalculatingCost from GSHASH where [KEY] = 'UseHigherNumberOfWeeksForCalculatingCost') as hash on 1=1
                                WHERE BENEFITKIND_I = 1 and INACTIVE = 0 
                                ORDER BY BENEFIT";

            // Deduction query: all deductions from UPR40900 with their matching UPR40800 benefit
            // amounts, a waiting period of 0 and the same GSHASH flag.
            var payrollCommand2 = @"SELECT DEDUCTON as [CodeField], d.DSCRIPTN as [CodeDescriptionField], DEDBEGDT as [StartDateField], DEDENDDT as [EndDateField], 
                                    DEDNFREQ as [FrequencyField], DEDCAMNT_1 as [EmployeeCost], ISNULL(BNFITAMT_1, 0) as [EmployerCost], 0 as [WaitingPeriod],
									UseHigherNumberOfWeeksForCalculatingCost
                                    FROM UPR40900 d 
                                    LEFT JOIN UPR40800 b on b.BENEFIT = d.DEDUCTON  
                                    LEFT JOIN ( select [VALUE] as UseHigherNumberOfWeeksForCalculatingCost from GSHASH where [KEY] = 'UseHigherNumberOfWeeksForCalculatingCost') as hash on 1=1
									ORDER BY DEDUCTON";

            using (var con = GetConnection())
            {
                // usePayroll true runs the deduction query, false the HR benefit query.
                using (var command = new SqlCommand(usePayroll ? payrollCommand2 : payrollCommand, con))
                {
                    try
                    {
                        using (var reader = (GSSqlDataReader)command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var info = new CoverageInformation
                                {
                                    Code = reader.GetString("CodeField"),
                                    Description = reader.GetString("CodeDescriptionField"),
                                    DefaultStartDate = reader.GetDate("StartDateField"),
                                    DefaultEndDate = reader.GetDate("EndDateField"),
                                    DefaultFrequency = (AcaFrequency)reader.GetShort("FrequencyField"),
                                    DefaultEmployeeCost = reader.GetDecimal("EmployeeCost"),
                                    DefaultEmployerCost = reader.GetDecimal("EmployerCost"),
                                    WaitingPeriod = reader.GetInt("WaitingPeriod"),
                                    UseHigherNumberOfWeeksForCalculatingCost = reader.GetString("UseHigherNumberOfWeeksForCalculatingCost") == "True",
                                    ProvidesMinimumEssentialCoverage = true,
                                    SourceID = con.Database
                                };
                                _allCoverageInfos.Add(info);
                            }
                        }
                    }
                    catch (SqlException ex) when (ex.Message == "Invalid object name 'BE020230'.")
                    {
                        // Setting the property saves the switch to the database, so later calls
                        // start on the deduction query.
                        this.UsesPayrollForBens = true;
                        // The retry builds and sorts a new list, so this call returns without
                        // sorting again.
                        FillAvailableCoverageInfo();
                        return;
                    }
                }
            }
            // Sorted with CoverageInformation's own comparer.
            _allCoverageInfos.Sort(CoverageInformation.SortCompare);
        }


        /// <summary>
        /// Gets the list of plan groups from the database
        /// </summary>
        /// <returns></returns>
        public List<PlanGroup> GetPlanGroupInformation()
        {
            // Loads plan groups, then attaches their saved auto-assign options by category.
            var toReturn = new List<PlanGroup>();
            using (var command = new SqlCommand("select * from [GS_AcaSettings_PlanGroups]", GetConnection()))
            {
                using (var reader = (GSSqlDataReader)command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The first column of the table is used as the plan group ID.
                        PlanGroup newPlanGroup = new PlanGroup(reader.GetInt(0))
                        {
                            Name = reader.GetString("PlanGroupName"),
                            mappedEmpOnlyCode = reader.GetString("employeeOnlyCode"),
                            autoOffer = reader.GetBool("AutoAssign"),
                        };
                        toReturn.Add(newPlanGroup);
                    }
                }
            }

            //Get the plan group auto assign option information
            string command2 = "SELECT * FROM [GS_AcaSettings_PlanGroupAutoOptions] order by [PlanGroupID]";

            // Holds the plan group that the current option rows belong to.
            PlanGroup currentGroup = null;
            string currentOption = "";
            using (var dr = (GSSqlDataReader)new SqlCommand(command2, GetConnection()).ExecuteReader())
            {
                while (dr.Read())
                {
                    // Auto-option rows are ordered by plan group so the current group is only
                    // looked up when the ID changes; a row for a group not loaded leaves
                    // currentGroup null and throws.
                    if (currentGroup == null || (dr.GetInt("PlanGroupID") != currentGroup.PlanGroupID))
                        currentGroup = toReturn.FirstOrDefault(a => a.PlanGroupID == dr.GetInt("PlanGroupID"));
                    // Categories other than the four below are ignored.
                    switch (dr.GetString("Category"))
                    {
                        case "WorkLocation":
                            currentOption = dr.GetString("Value");
                            // Duplicate values within a category are skipped, so each option
                            // appears once per group.
                            if (currentGroup.WorkLocationCurrentOptions.Contains(currentOption))
                            { break; }
                            currentGroup.WorkLocationCurrentOptions.Add(currentOption);
                            break;

                        case "EmployeeClass":
                            currentOption = dr.GetString("Value");
                            if (currentGroup.EmploymentClassCurrentOptions.Contains(currentOption))
                            { break; }
                            currentGroup.EmploymentClassCurrentOptions.Add(currentOption);
                            break;

                        case "Position":
                            currentOption = dr.GetString("Value");
                            if (currentGroup.PositionCurrentOptions.Contains(currentOption))
                            { break; }
                            currentGroup.PositionCurrentOptions.Add(currentOption);
                            break;

                        case "EmploymentType":
                            currentOption = dr.GetString("Value");
                            if (currentGroup.EmploymentTypeCurrentOptions.Contains(currentOption))
                            { break; }
                            currentGroup.EmploymentTypeCurrentOptions.Add(currentOption);
                            break;
                    }

                }

            }


            return toReturn;
        }

        /// <summary>
        /// Saving out the plan groups.
        /// </summary>
        /// <param name="planGroupsToSave">The saved plan in the order of the plan group grid.</param>
        /// <returns></returns>
        public void SavePlanGroupInformation(List<PlanGroup> planGroupsToSave)
        {

            // Rewrites all plan groups in one transaction: any failure rolls back the delete and
            // all inserts.
            using (var con = GetConnection())
            {
                using (var transaction = con.BeginTransaction())
                {

                    try
                    {
                        using (var command = new SqlCommand("DELETE FROM GS_AcaSettings_PlanGroups", con, transaction))
                        {

                            // Every plan group row is deleted first, so groups missing from the
                            // list are removed.
                            command.ExecuteNonQuery();
                            // Existing plan groups are reinserted with their IDs kept, so options
                            // stored against those IDs stay linked; a group with ID -1 is the one
                            // new group and gets a fresh identity.
                            foreach (var planGroup in planGroupsToSave.Where(a => a.PlanGroupID != -1))
                            {

                                // IDENTITY_INSERT lets the existing ID be written explicitly, and
                                // it is switched off again in the same batch.
                                string commandText = string.Format(
                                        @"SET IDENTITY_INSERT GS_AcaSettings_PlanGroups ON 
INSERT INTO GS_AcaSettings_PlanGroups (PlanGroupID, PlanGroupName, employeeOnlyCode, AutoAssign) 
VALUES ({0}, @planGroupName, @eeOnlyCode,{1})
SET IDENTITY_INSERT GS_AcaSettings_PlanGroups OFF",
                                    planGroup.PlanGroupID, planGroup.autoOffer == true ? 1 : 0);

                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@planGroupName", planGroup.Name);
                                command.Parameters.AddWithValue("@eeOnlyCode", planGroup.mappedEmpOnlyCode);

                                command.CommandText = commandText;
                                command.ExecuteNonQuery();
                            }
                            // Only the first group with ID -1 is inserted as new; any other -1
                            // entries are not saved.
                            var newPlanGroup = planGroupsToSave.FirstOrDefault(a => a.PlanGroupID == -1);
                            if (newPlanGroup != null)
                            {
                                string commandText =
                                    string.Format(
                                                    @"INSERT INTO GS_AcaSettings_PlanGroups (PlanGroupName, employeeOnlyCode, AutoAssign) 
VALUES (@planGroupName, @eeOnlyCode,{0});" +
                                                    @"Select PlanGroupID from GS_AcaSettings_PlanGroups where PlanGroupName = @planGroupName AND employeeOnlyCode = @eeOnlyCode",
                                                    newPlanGroup.autoOffer == true ? 1 : 0);

                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@planGroupName", newPlanGroup.Name);
                                command.Parameters.AddWithValue("@eeOnlyCode", newPlanGroup.mappedEmpOnlyCode);

                                command.CommandText = commandText;

                                // The new ID is read back by name and employee-only code and
                                // stored on the group in memory.
                                newPlanGroup.PlanGroupID = (int)command.ExecuteScalar();
                            }
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        // The original exception is kept as the inner exception.
                        throw new Exception("Error Saving coverages to GS_AcaSettings_CoverageCodes.", ex);
                    }
                }
            }

        }

        /// <summary>
        /// Saves the auto offer information for each plan group
        /// </summary>
        /// <param name="planGroupToSave"></param>
        public void SavePlanGroupAutoOfferOptions(PlanGroup planGroupToSave)
        {
            // A null argument instead cleans up options belonging to plan groups that no longer
            // exist.
            if (planGroupToSave != null)
            {
                // Replaces all saved options of one plan group in a single transaction.
                using (var con = GetConnection())
                {
                    using (var transaction = con.BeginTransaction())
                    {

                        try
                        {
                            // A group still holding the new-group ID of -1 would have its options
                            // stored under -1; SavePlanGroupInformation replaces that ID with the
                            // real identity.
                            using (var command = new SqlCommand($"DELETE FROM GS_AcaSettings_PlanGroupAutoOptions where PlanGroupID = {planGroupToSave.PlanGroupID}", con, transaction))
                            {

                                command.ExecuteNonQuery();

                                // Options are written by category, one insert per value, with the
                                // value as a parameter.
                                foreach (var opt in planGroupToSave.EmploymentClassCurrentOptions)
                                {
                                    string commandText = $@"INSERT INTO GS_AcaSettings_PlanGroupAutoOptions (PlanGroupID, Category, Value) 
VALUES ({planGroupToSave.PlanGroupID},'EmployeeClass', @option)";

                                    command.Parameters.Clear();
                                    command.Parameters.AddWithValue("@option", opt);
                                    command.CommandText = commandText;
                                    command.ExecuteNonQuery();
                                }
                                foreach (var opt in planGroupToSave.EmploymentTypeCurrentOptions)
                                {
                                    string commandText = $@"INSERT INTO GS_AcaSettings_PlanGroupAutoOptions (PlanGroupID, Category, Value) 
VALUES ({planGroupToSave.PlanGroupID},'EmploymentType', @option)";

                                    command.Parameters.Clear();
                                    command.Parameters.AddWithValue("@option", opt);
                                    command.CommandText = commandText;
                                    command.ExecuteNonQuery();
                                }
                                foreach (var opt in planGroupToSave.PositionCurrentOptions)
                                {
                                    string commandText = $@"INSERT INTO GS_AcaSettings_PlanGroupAutoOptions (PlanGroupID, Category, Value) 
VALUES ({planGroupToSave.PlanGroupID},'Position', @option)";

                                    command.Parameters.Clear();
                                    command.Parameters.AddWithValue("@option", opt);
                                    command.CommandText = commandText;
                                    command.ExecuteNonQuery();
                                }
                                foreach (var opt in planGroupToSave.WorkLocationCurrentOptions)
                                {
                                    string commandText = $@"INSERT INTO GS_AcaSettings_PlanGroupAutoOptions (PlanGroupID, Category, Value) 
VALUES ({planGroupToSave.PlanGroupID},'WorkLocation', @option)";

                                    command.Parameters.Clear();
                                    command.Parameters.AddWithValue("@option", opt);
                                    command.CommandText = commandText;
                                    command.ExecuteNonQuery();
                                }

                            }

                            // Committed only after every category has been written.
                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            throw new Exception("Error Saving coverages to GS_AcaSettings_PlanGroups.", ex);
                        }
                    }
                }
            }
            else
            {
                using (var con = GetConnection())
                {
                    // Deletes options whose plan group no longer exists, such as after
                    // SavePlanGroupInformation has removed groups.
                    using (var command = new SqlCommand("DELETE FROM GS_AcaSettings_PlanGroupAutoOptions where PlanGroupID not in (select PlanGroupID from GS_AcaSettings_PlanGroups)", con))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the ribbon settings from the database that were manually chosen from the settings pane on where to search for coverages.
        /// </summary>
        /// <returns></returns>
        public List<CoverageInformation> GetActiveAcaCoveragesFromDB()
        {
            // Refreshes the GP coverage codes before matching stored settings against them.
            FillAvailableCoverageInfo();

            List <CoverageInformation> toReturn = new List<CoverageInformation>();

            // With no GP codes there is nothing to match, so an empty list is returned.
            if (_allCoverageInfos.Count == 0)
            {
                return toReturn;
            }

            CoverageInformation

            minValInfo = null;

            List<AcaSettingsCoverageCodes> codes = new List<AcaSettingsCoverageCodes>();
            using (var con = GetConnection())
            {
                // Old-style coverage settings are moved to the coverage code table before it is
                // read.
                PortOldSettingsToNew(con);
                // GetPlanGroupCoveragesFromDB opens its own connection rather than using the one
                // above.
                codes = GetPlanGroupCoveragesFromDB();
            }

            // Employee-level codes are processed first so that higher levels can link to them as
            // their employee-only coverage.
            foreach (var basicInfo in codes.Where(t => t.CategoryLevel == CoverageCategory.Employee))
            {
                // Stored codes that GP no longer defines are skipped.
                var finalInfo = _allCoverageInfos.FirstOrDefault(c => c.Code == basicInfo.BenCode);
                if (finalInfo != null)
                {
                    // Cloned so the shared _allCoverageInfos entries are not changed by the flags
                    // set below.
                    var validInfo = finalInfo.Clone();
                    validInfo.Category = basicInfo.CategoryLevel;

                    // An equal entry already collected is reused so flags accumulate on one object
                    // instead of adding a duplicate.
                    if (toReturn.Contains(validInfo))
                    {
                        validInfo = toReturn[toReturn.IndexOf(validInfo)];
                    }

                    // The essential coverage flag is overwritten rather than combined, so the last
                    // matching stored code decides it.
                    validInfo.ProvidesMinimumEssentialCoverage = basicInfo.ProvidesMEC;
                    validInfo.ProvidesMinimumValue = basicInfo.ProvidesMinimumValue || validInfo.ProvidesMinimumValue;

                    if (validInfo.ProvidesMinimumValue || validInfo.ProvidesMinimumEssentialCoverage)
                    {
                        // The last employee code with either flag becomes the default
                        // employee-only link.
                        minValInfo = validInfo;
                    }

                    validInfo.IsSelfInsuredCoverage = basicInfo.SelfInsuredCoverage || validInfo.IsSelfInsuredCoverage;
                    validInfo.IsSpousalOffered = basicInfo.OffersConditionalSpousalCoverage || validInfo.IsSpousalOffered;

                    if (!toReturn.Contains(validInfo))
                    {
                        toReturn.Add(validInfo);
                    }
                }
            }

            // If no employee code provides minimum value or essential coverage, the first employee
            // code is the fallback link for higher levels.
            if (minValInfo == null && toReturn.Count > 0)
            {
                minValInfo = toReturn[0];
            }

            // Higher coverage levels are only included when they provide essential coverage and
            // pass IsValidSetup.
            foreach (var basicInfo in codes.Where(t => t.CategoryLevel != CoverageCategory.Employee && t.ProvidesMEC))
            {
                // Codes not defined in GP are skipped, as in the employee loop.
                var finalInfo = _allCoverageInfos.FirstOrDefault(c => c.Code == basicInfo.BenCode);

                if (finalInfo != null)
                {
                    var validInfo = finalInfo.Clone();
                    validInfo.Category = basicInfo.CategoryLevel;

                    if (toReturn.Contains(validInfo))
                    {
                        validInfo = toReturn[toReturn.IndexOf(validInfo)];
                    }

                    validInfo.ProvidesMinimumValue = basicInfo.ProvidesMinimumValue || validInfo.ProvidesMinimumValue;
                    validInfo.IsSelfInsuredCoverage = basicInfo.SelfInsuredCoverage || validInfo.IsSelfInsuredCoverage;
                    validInfo.IsSpousalOffered = basicInfo.OffersConditionalSpousalCoverage || validInfo.IsSpousalOffered;

                    if (!string.IsNullOrEmpty(basicInfo.EEOnlyGroupCode))
                    {
                        // Resolved only against employee-level entries already collected, so it is
                        // null when the named code was not included above.
                        var infoToUse = toReturn.FirstOrDefault(c => c.Code == basicInfo.EEOnlyGroupCode && c.Category == CoverageCategory.Employee);
                        validInfo.EmployeeOnlyGroupCoverage = infoToUse;
                    }
                    else
                    {
                        // Without a named employee-only code, the default link chosen above is
                        // used.
                        validInfo.EmployeeOnlyGroupCoverage = minValInfo;
                    }

                    if (validInfo.IsValidSetup && !toReturn.Contains(validInfo))
                    {
                        toReturn.Add(validInfo);
                    }
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Reads every stored coverage code with its flags, then takes the self-insured flag of
        /// linked codes from their employee-only code.
        /// </summary>
        public List<AcaSettingsCoverageCodes> GetPlanGroupCoveragesFromDB()
        {
            var toReturn = new List<AcaSettingsCoverageCodes>();

            // The connection comes from GetConnection and is not in a using block here.
            using (var command = new SqlCommand("SELECT CODE, MEC, MV, CoverageLevel, EmployeeOnlyCode, IsSelfInsured, OffersConditionalSpousalCoverage FROM GS_AcaSettings_CoverageCodes", this.GetConnection()))
            {
                using (var reader = (GSSqlDataReader)command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var code = reader.GetString("CODE");
                        var eeOnlyCode = reader.GetString("EmployeeOnlyCode");
                        var selfInsured = reader.GetBool("IsSelfInsured");
                        var offersConditionalSpouseCoverage = reader.GetBool("OffersConditionalSpousalCoverage");
                        bool mv = reader.GetBool("MV");
                        bool mec = reader.GetBool("MEC");
                        CoverageCategory category = CoverageCategory.Employee;
                        var catLevel = reader.GetString("CoverageLevel");
                        Enum.TryParse(catLevel, out category);
                        // The constructor takes code, minimum value, category, employee-only code,
                        // self-insured, essential coverage and spousal flags in that order.
                        toReturn.Add(new AcaSettingsCoverageCodes(code, mv, category, eeOnlyCode, selfInsured, mec, offersConditionalSpouseCoverage));
                    }
                }
            }
            foreach (var item in toReturn)
            {
                // Codes linked to another employee-only code take its self-insured flag, false
                // when the linked code is not stored.
                if (item.EEOnlyGroupCode != item.BenCode)
                {
                    item.SelfInsuredCoverage = toReturn.FirstOrDefault(a => a.BenCode == item.EEOnlyGroupCode)?.SelfInsuredCoverage ?? false;
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Returns a row carrying the given cost, with dates replaced by the GP code's own begin
        /// and end dates when those are set.
        /// </summary>
        public AcaHistoricalCoverageRow GetLatestHistoricalCost(string code, DateTime startDate, DateTime endDate, decimal cost)
        {
            // The 1/1/1900 dates are replaced below by either the GP dates or the caller's dates.
            AcaHistoricalCoverageRow toReturn = new AcaHistoricalCoverageRow() { Code = code, StartDate = new DateTime(1900, 1, 1), EndDate = new DateTime(1900, 1, 1), Value = cost };
            //Get the current values out of GP
            try
            {
                using (var conn = GetConnection())
                {
                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    using (var command = new SqlCommand(
                        UsesPayrollForBens
                        ? "SELECT DEDBEGDT as [Begin], DEDENDDT as [End] FROM UPR40900 WHERE DEDUCTON = @Code"
                        : "SELECT BNFBEGDT as [Begin], BNFENDDT as [End] FROM BE020230 WHERE BENEFIT = @Code", conn))
                    {
                        command.Parameters.AddWithValue("@Code", code);
                        using (var reader = (GSSqlDataReader2)command.ExecuteReader())
                        {
                            // When the code is not found in GP, the caller's dates are kept.
                            if (reader.Read())
                            {
                                // GP dates of 1/1/1900 mean unset, so the caller's dates are kept
                                // in that case.
                                startDate = reader.GetDateTime("Begin") != new DateTime(1900, 1, 1) ? reader.GetDateTime("Begin") : startDate;
                                endDate = reader.GetDateTime("End") != new DateTime(1900, 1, 1) ? reader.GetDateTime("End") : endDate;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            toReturn.StartDate = startDate;
            toReturn.EndDate = endDate;

            return toReturn;
        }

        /// <summary>
        /// Returns the saved cost history of one code, newest start date first.
        /// </summary>
        public List<AcaHistoricalCoverageRow> GetHistoricalDefaultCosts(string code)
        {
            List<AcaHistoricalCoverageRow> toReturn = new List<AcaHistoricalCoverageRow>();
            using (var con = GetConnection())
            {
                using (var command = new SqlCommand("SELECT * from GS_AcaHistoricalDefaultCosts WHERE Code = @code ORDER BY Start DESC", con))
                {
                    // An empty list is returned for a code with no history.
                    command.Parameters.AddWithValue("@code", code);
                    using (var reader = (GSSqlDataReader)command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var cost = reader.GetDecimal("EmployeeCost");
                            var startDate = reader.GetDate("Start");
                            var endDate = reader.GetDate("End");
                            try
                            {
                                toReturn.Add(new AcaHistoricalCoverageRow()
                                {
                                    Code = code,
                                    Value = cost,
                                    StartDate = startDate,
                                    EndDate = endDate
                                });
                            }
                            catch (ArgumentOutOfRangeException) { }
                        }
                    }
                }
            }

            return toReturn;
        }


        /// <summary>
        /// Replaces the saved cost history of one code inside a single transaction.
        /// </summary>
        public bool SaveTimeLine(List<AcaHistoricalCoverageRow> HistoriesToSave)
        {
            // All rows must share one code and the list must not be empty; otherwise nothing is
            // saved.
            if (!HistoriesToSave.All(a => a.Code == HistoriesToSave.First().Code) || !HistoriesToSave.Any())
            {
                return false;
            }
            

            using (var con = GetConnection())
            {
                // Every command below is enlisted in this transaction, so the delete and inserts
                // commit or roll back together.
                var transaction = con.BeginTransaction();

                using (var command = new SqlCommand("DELETE from GS_AcaHistoricalDefaultCosts WHERE Code = @code", con))
                {
                    command.Transaction = transaction;
                    // The code of the first row selects what is deleted, and all rows were checked
                    // above to share it.
                    command.Parameters.AddWithValue("@code", HistoriesToSave.First().Code);
                    command.ExecuteNonQuery();

                    // A single all-default row means clear the history: only the delete is
                    // committed.
                    if (HistoriesToSave.Count == 1 
                        && HistoriesToSave.First().EndDate == DateTime.MinValue 
                        && HistoriesToSave.First().StartDate == DateTime.MinValue
                        && HistoriesToSave.First().Value == decimal.Zero)
                    {
                        try
                        {
                            transaction.Commit();
                        }
                        catch (SqlException ex)
                        {
                            transaction.Rollback();
                            throw ex;
                        }

                        return true;
                    }

                    var commandText =@"INSERT INTO [dbo].[GS_AcaHistoricalDefaultCosts]
                                    ([Code]
                                    ,[Start]
                                    ,[End]
                                    ,[EmployeeCost])
                                    VALUES
                                    (@code
                                    ,@start
                                    ,@end
                                    ,@employeeCost)";

                    command.CommandText = commandText;
                    command.Parameters.Clear();

                    // One insert per row; parameters are added fresh each time and cleared
                    // afterwards.
                    foreach (var history in HistoriesToSave)
                    {
                        command.Parameters.AddWithValue("@code", history.Code);
                        command.Parameters.AddWithValue("@start", history.StartDate);
                        command.Parameters.AddWithValue("@end", history.EndDate);
                        command.Parameters.AddWithValue("@employeeCost", history.Value);
                        command.ExecuteNonQuery();

                        command.Parameters.Clear();
                    }
                }

                try
                {
                    transaction.Commit();
                }
                catch (SqlException)
                {
                    transaction.Rollback();
                    throw;
                }
            }
            // True means the history was written and committed.
            return true;
        }

        /// <summary>
        /// Ports the old 3.0.x daisy chain coverage code setup to the new table
        /// </summary>
        /// <param name="con"></param>
        private void PortOldSettingsToNew(SqlConnection con)
        {
            // Runs only while old MinCov or MinVal rows remain in the settings table.
            using (var command = new SqlCommand("SELECT COUNT(*) FROM GS_AcaEligibilitySettings WHERE Name like 'MinCov%' or Name like 'MinVal%'", con))
            {
                if ((int)command.ExecuteScalar() > 0)
                {
                    command.CommandText = "SELECT COUNT(*) FROM GS_AcaSettings_CoverageCodes";
                    // Porting happens only when the new coverage code table is still empty, so
                    // existing new settings are never mixed with old ones.
                    if ((int)command.ExecuteScalar() == 0)
                    {

                        command.CommandText = "SELECT [Name], [Value] FROM GS_AcaEligibilitySettings WHERE Name like 'MinCov%' or Name like 'MinVal%'";

                        using (var reader = (GSSqlDataReader)command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string bencode = reader.GetString("Value");
                                string eeOnlyCode = "";
                                bool selfInsured = false;

                                // Old names are split on '~' into the category part, an optional
                                // employee-only code and an optional self-insured marker.
                                var nameWords = reader.GetString("Name").Split('~');

                                if (nameWords.Length > 0)
                                {
                                    if (nameWords.Length > 1)
                                    {
                                        // "IsEEOnly" in the second part marks the code as its own
                                        // employee-only code.
                                        if (nameWords[1] != "IsEEOnly")
                                        {
                                            eeOnlyCode = nameWords[1];
                                        }
                                        else
                                        {
                                            eeOnlyCode = bencode;
                                        }
                                    }
                                    if (nameWords.Length > 2)
                                    {
                                        selfInsured = nameWords[2] == "SelfIns";
                                    }

                                    // Old names look like MinValEmployee~code~SelfIns: the first
                                    // six characters give the minimum value flag, the rest the
                                    // category.
                                    bool providesMinVal = nameWords[0].Substring(0, 6) == "MinVal";
                                    // The text after the first six characters names the category;
                                    // for example "MinCovSpouse" gives Spouse with the minimum
                                    // value flag false.
                                    string category = nameWords[0].Substring(6);
                                    CoverageCategory cat = CoverageCategory.Employee;

                                    Enum.TryParse(category, out cat);

                                    // Each ported code is inserted with essential coverage set to
                                    // 1, on a separate connection because the reader still holds
                                    // this one.
                                    SqlCommand upsertCommand = new SqlCommand(
                                        @"INSERT INTO GS_AcaSettings_CoverageCodes (CODE,MEC,MV,CoverageLevel,EmployeeOnlyCode,IsSelfInsured) 
VALUES (@bencode, 1, @providesMinVal, @categoryLevel, @eeOnlyGroupCode, @selfInsuredCoverage)", this.GetConnection());

                                    upsertCommand.Parameters.Clear();
                                    upsertCommand.Parameters.AddWithValue("@bencode", bencode);
                                    upsertCommand.Parameters.AddWithValue("@providesMinVal", providesMinVal);
                                    upsertCommand.Parameters.AddWithValue("@categoryLevel", cat.ToString());
                                    upsertCommand.Parameters.AddWithValue("@eeOnlyGroupCode", eeOnlyCode);
                                    upsertCommand.Parameters.AddWithValue("@selfInsuredCoverage", selfInsured);
                                    upsertCommand.ExecuteNonQuery();

                                    // An employee-only code also gets its own plan group named
                                    // after the code, with auto-assign off.
                                    if (bencode == eeOnlyCode)
                                    {
                                        upsertCommand.CommandText = @"INSERT INTO [GS_AcaSettings_PlanGroups] (PlanGroupName, employeeOnlyCode, AutoAssign) 
VALUES (@bencodePlanGroup, @bencode, 0)";
                                        upsertCommand.Parameters.AddWithValue("@bencodePlanGroup", bencode + " Plan Group");
                                        upsertCommand.ExecuteNonQuery();

                                    }
                                }
                            }
                        }
                    }
                    // Old rows are deleted once ported, and also when the new table already had
                    // rows and nothing was ported.
                    command.CommandText = "DELETE FROM GS_AcaEligibilitySettings WHERE Name like 'MinCov%' or Name like 'MinVal%'";
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Contains logic of the order that we are saving out the coverage codes.
        /// </summary>
        /// <param name="activeCoverageInformationSortedABCByCode"></param>
        public void SaveCoverageCodesToDB(List<CoverageInformation> activeCoverageInformationSortedABCByCode)
        {

            // Rewrites the whole coverage code table in one transaction; any failure rolls back to
            // the previous set.
            using (var con = GetConnection())
            {
                using (var transaction = con.BeginTransaction())
                {

                    try
                    {

                        using (var command = new SqlCommand("DELETE FROM GS_AcaSettings_CoverageCodes", con, transaction))
                        {

                            command.ExecuteNonQuery();
                            // Entries marked DeleteOnSave are left out, so they disappear from the
                            // table.
                            foreach (var covInfo in activeCoverageInformationSortedABCByCode.Where(cov => !cov.DeleteOnSave))
                            {

                                // Flags come from the linked employee-only coverage rather than
                                // the code itself, so that coverage must be set for every saved
                                // code.
                                string commandText = string.Format(
                                        @"INSERT INTO GS_AcaSettings_CoverageCodes (CODE,MEC,MV,CoverageLevel,EmployeeOnlyCode,IsSelfInsured, OffersConditionalSpousalCoverage) 
VALUES (@code,{0}, {1},'{2}', @eeOnlyCode, {3}, {4})",
                                    covInfo.EmployeeOnlyGroupCoverage.ProvidesMinimumEssentialCoverage == true ? 1 : 0,
                                    covInfo.EmployeeOnlyGroupCoverage.ProvidesMinimumValue == true ? 1 : 0,
                                    covInfo.Category,
                                    covInfo.EmployeeOnlyGroupCoverage.IsSelfInsuredCoverage == true ? 1 : 0, covInfo.EmployeeOnlyGroupCoverage.IsSpousalOffered == true ? 1 : 0);

                                command.Parameters.Clear();
                                command.Parameters.AddWithValue("@code", covInfo.Code);
                                // The stored employee-only code is that of the linked coverage,
                                // which may be the code itself.
                                command.Parameters.AddWithValue("@eeOnlyCode", covInfo.EmployeeOnlyGroupCoverage.Code);

                                command.CommandText = commandText;
                                command.ExecuteNonQuery();
                            }
                        }

                        transaction.Commit();
                    }

                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        throw new Exception("Error Saving coverages to GS_AcaSettings_CoverageCodes.", ex);
                    }
                }
            }
        }
    }
}
