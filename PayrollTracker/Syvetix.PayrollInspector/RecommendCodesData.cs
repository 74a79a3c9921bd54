/*
 * Reads and writes the data behind an employee tax-code inspection in a SQL Server payroll
 * database, all through static methods on one class. InitializeEmployeeInspection queues employees
 * whose address checksum changed into GS_TrackerBatching. GetNextInspectionBatch streams those
 * employees in batches for geocoding, and StoreResultsBatch writes the resulting comparisons as
 * rows tagged with the current LimitingFactorFilter.EntityID. FinalizeInspection turns those
 * tagged rows into the finalized set with a blank InspectedBy, which is the set GetResultsBatch
 * and GetResultStatistics read. ApplyUpdates reads queued resolutions and adds, reactivates or
 * deactivates tax, deduction, benefit and unemployment settings on employee records. Checksums in
 * GSDPIChecksums and ignores in GS_EEGeocodeIgnoredCodes decide which employees are queued again
 * and which suggestions are hidden.
 */
using Dapper;
using IDpiDataSource;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using GSClientSecurityCommon;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.PayrollInspector.Filtering;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.GSUtils;

namespace Syvetix.PayrollInspector
{
	/// <summary>
	/// All members are static, and the only field is webkey. The state that links the inspection
	/// steps lives in the database tables and in LimitingFactorFilter.EntityID, so the steps must
	/// run against the same database and with the same entity set for their rows to find each
	/// other.
	/// </summary>
	public class RecommendCodesData
	{
        /// <summary>
        /// This key is sent to the geocode web service both when the client is created and on each
        /// call.
        /// </summary>
        public static string webkey = @"YOUR_WEB_SERVICE_KEY";

        /// <summary>
        /// Values are read from the integer Type column of GO_TAXCODEMAPPING and cast to this enum.
        /// StateTax and Deduction share the value 2, so a mapping typed 2 takes the StateTax
        /// branches, which work on employee deduction rows in UPR00500. No member has the value 4.
        /// A Type of 0, 1, 4 or any other value that no branch tests reaches the
        /// NotSupportedException branches of the special-code methods.
        /// </summary>
        public enum PayrollTableTypes
        {
            None = 0,
            FederalTax = 1, 
            StateTax = 2,
            Deduction = 2, 
            Benefits = 3, 
            LocalTax = 5
        };

        /// <summary>
        /// Reads the setting stored under the key EEPSDField through Act32Utils and returns it
        /// unchanged.
        /// </summary>
        public static string GetEmployeePSDField(SqlConnection con)
        {
            // Each public entry point opens the connection if needed and leaves it open for the
            // caller.
            if (con.State != ConnectionState.Open)
                con.Open();

            return Act32Utils.GetValueFromAct32Hash("EEPSDField", con);
        }

        /// <summary>
        /// The two flags are independent. Either, both or neither can be set, and with both false
        /// the method only makes sure the connection is open.
        /// </summary>
        public static void PerformResetTrackerAction(string trackerID, bool resetCachedResults, bool resetIgnoredResults, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
                con.Open();

            // Both unfinalized and finalized result sets are cleared.
            if (resetCachedResults)
            {
                ClearInspectionResults(con, false);
                ClearInspectionResults(con, true);
            }
            // Once an ignore row is deleted, the matching suggestion is no longer marked Ignored
            // the next time StoreResultsBatch stores results for that employee, because
            // GetIgnoredCodesForEachEmp no longer returns the code.
            if (resetIgnoredResults)
            {
                // Ignored codes are deleted only for employees inside this tracker's filtered
                // employee view.
                using (SqlCommand delIgn = new SqlCommand("delete c from GS_EEGeocodeIgnoredCodes c join " + LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID) + " e on c.EmployeeID = e.EMPLOYID", con))
                {
                    delIgn.ExecuteNonQuery();
                }
            }
        }
        
		/// <summary>
		/// Prepare a tracker for a new inspection by comparing address checksums to cached checksums.
		/// Clears unfinalized inspection results and queues the employees that need inspection in GS_TrackerBatching.
		/// </summary>
		/// <returns>null</returns>
		public static object InitializeEmployeeInspection(string trackerID, SqlConnection con, object additionalParameters)
		{
			// The Indiana home address history procedure runs ahead of the cast below, so it takes
			// effect even when additionalParameters turns out to be the wrong type.
			// GetNextInspectionBatch later reads that history back per employee through
			// GS_GetIndianaHomeAddressHistory.
			if (con.State != ConnectionState.Open)
				con.Open();

            // Execute the log indiana home address procedure
            con.Execute("[dbo].[GS_LogIndianaHomeAddressHistory]", commandType: CommandType.StoredProcedure);

            // additionalParameters must be a boxed int. Any other type throws InvalidCastException
            // before anything has been cleared.
            int configureGeocodeForID = (int)additionalParameters;
            // Only unfinalized results are cleared here. Finalized results stay visible until
            // FinalizeInspection replaces them.
            ClearInspectionResults(con);

            // The company table name, prefix included, is spliced into the batch as text because a
            // table name cannot be sent as a parameter. Its row for the current database supplies
            // the CMPANYID that is queued as the tertiary key.
            string companyVersionColumn = GreatPlains.GetMasterCompaniesTableWithPrefix(con);
            // This checksum expression has to stay identical to the one in
            // GetEmployeeInspectionSqlCommand. The value cached from an inspection is compared
            // against this one to decide whether an employee needs inspecting again. If the two
            // drift apart, every employee looks changed and is queued on every run.
            string adrsCheckSum = @"CHECKSUM(
						ltrim(rtrim(a.ADDRESS1)),	ltrim(rtrim(a.ADDRESS2)),	ltrim(rtrim(a.ADDRESS3)),	ltrim(rtrim(a.CITY)),	ltrim(rtrim(a.STATE)),	ltrim(rtrim(a.ZIPCODE)),	ltrim(rtrim(a.COUNTY)),	ltrim(rtrim(a.COUNTRY))
						,LTRIM(rtrim(ISNULL(gsaCountry.Value,''))),LTRIM(rtrim(ISNULL(gsaState.Value,''))),LTRIM(rtrim(ISNULL(gsaLocal1.Value,''))),LTRIM(rtrim(ISNULL(gsaLocal2.Value,'')))
						)";

            // This flag decides whether employees with no paycheck row at all may be queued. It
            // keeps its starting value of true for the special ID tested next. For every other ID
            // it is replaced by the GSHASH setting.
            bool proceedWithFilePull = true;
            // The GSHASH flag is only consulted when the ID differs from this value. For this ID,
            // employees without any paycheck are always included.
            if (configureGeocodeForID != 33070)
            {
                using (SqlCommand a = con.CreateCommand())
                {
                    a.CommandText = "SELECT [VALUE] FROM GSHASH WHERE [KEY] = 'GeocodeAllEmployees';";
                    // The flag matches "True" in any letter case. A missing row or a null value
                    // counts as false.
                    proceedWithFilePull = "True".Equals(a.ExecuteScalar()?.ToString() ?? "False", StringComparison.OrdinalIgnoreCase);
                }
            }

            // Everything that follows is one SQL batch, built up piece by piece. The temp table it
            // creates lives only for this command and is dropped at its end. The timeout of 600
            // seconds allows for large employee sets.
            using (SqlCommand insertForGsTrackerTableCmd = new SqlCommand("update GSDPIChecksums set LastCompareDateOffset = getdate() where ChecksumKey= @TrackerID; ", con))
            {
                // The first statement stamps the compare time on every checksum row of this
                // tracker. The second collects candidates into #tempTaxCodeEEs: employees whose
                // last paycheck is under five months old, who started within the last 30 days, or
                // whose BENADJDATE is within the last 30 days. For example, an employee last paid
                // six months ago who started years ago is left out. A missing paycheck row is
                // replaced by a very old date and fails the five-month test.
                insertForGsTrackerTableCmd.CommandTimeout = 600;

                // pulls recent payroll employees.
                insertForGsTrackerTableCmd.CommandText += "SELECT DISTINCT e.EMPLOYID INTO #tempTaxCodeEEs from " + LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID) + @" e
                                LEFT JOIN UPR00900 p on p.EMPLOYID = e.EMPLOYID                                
                                WHERE ISNULL(p.LSTPCKDT, '1900-1-1') > DATEADD(mm, -5, GETDATE()) OR (e.STRTDATE > GETDATE() - 30  OR BENADJDATE > GETDATE() - 30) " + (proceedWithFilePull ? "OR p.LSTPCKDT IS NULL" : string.Empty) + ";";
                // The preceding SELECT ends with a semicolon because SQL Server requires the
                // statement before a WITH clause to be terminated. The CTE and the INSERT column
                // list that follows form one statement, so the CTE is only visible to that INSERT.
                insertForGsTrackerTableCmd.CommandText += @"
                    WITH cte (rRowNum, EMPLOYID, PAYRCORD, PAYTYPE, PAYPEROD) AS (
                        SELECT rRowNum = ROW_NUMBER() OVER (PARTITION BY EMPLOYID ORDER BY pc.EMPLOYID, PAYTYPE), pc.EMPLOYID, pc.PAYRCORD, pc.PAYTYPE, pc.PAYPEROD 
                        FROM UPR00400 pc
                        WHERE pc.INACTIVE = 0
                    )
                    INSERT INTO dbo.GS_TrackerBatching(TrackerID, PrimaryInspectionKey, SecondaryInspectionKey, TertiaryInspectionIntKey, InspectionEntityID) ";
                // Each queued row stores the employee ID as the primary key, no secondary key, the
                // company ID as the tertiary key and the current entity. The inspection query
                // passes the same tracker and entity to GS_TrackerBatch to read this queue back.
                insertForGsTrackerTableCmd.CommandText += @"
select DISTINCT @TrackerID, e.EMPLOYID, NULL, c.CMPANYID, @EntityID ";
                // An employee is queued only if UPR00102 holds an address row matching the address
                // code on the employee record. Each work-location jurisdiction is looked up in
                // GSACT32HASH under a fixed prefix plus the trimmed location ID. The prefixes
                // contain no wildcards, so the LIKE acts as an equality test, except that a % or _
                // inside a location ID acts as a wildcard. A missing jurisdiction row enters the
                // checksum as an empty string.
                insertForGsTrackerTableCmd.CommandText += $@"from {LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID)} e
                        JOIN #tempTaxCodeEEs te on te.EMPLOYID = e.EMPLOYID
						join UPR00102 a on e.EMPLOYID = a.EMPLOYID  and e.ADRSCODE = a.ADRSCODE
						LEFT JOIN GSACT32HASH gsaCountry on e.LOCATNID is not null and  gsaCountry.Name like 'WORKLOCCOUNTRYJUR1:' + ltrim(rtrim(e.LOCATNID))
						LEFT JOIN GSACT32HASH gsaState on e.LOCATNID is not null and  gsaState.Name like 'WORKLOCCOUNTRYSTATEJUR1:' + ltrim(rtrim(e.LOCATNID))
						LEFT JOIN GSACT32HASH gsaLocal1 on e.LOCATNID is not null and  gsaLocal1.Name like 'WORKLOCCOUNTRYLOCALJUR1:' + ltrim(rtrim(e.LOCATNID))
						LEFT JOIN GSACT32HASH gsaLocal2 on e.LOCATNID is not null and  gsaLocal2.Name like 'WORKLOCCOUNTRYLOCALJUR2:' + ltrim(rtrim(e.LOCATNID))
                        LEFT JOIN UPR00300 w4 (NOLOCK) on w4.EMPLOYID = e.EMPLOYID
                        LEFT JOIN GSDPIChecksums h (nolock) on e.EMPLOYID = h.PrimaryID and h.ChecksumKey = @TrackerID ";
                // The company row is matched on the current database name. Its CMPANYID is stored
                // as the tertiary key, and the inspection query later uses it to find the location
                // address.
                insertForGsTrackerTableCmd.CommandText += @"
 join " + companyVersionColumn + @"  c with (nolock) on c.INTERID= @CompanyDatabaseID 
 left join SY00600   l with (nolock) on l.LOCATNID = e.LOCATNID and l.CMPANYID = c.CMPANYID 
 left join SY01200 inet with (nolock) on inet.Master_Type = 'Emp' and inet.Master_ID = a.EMPLOYID and inet.ADRSCODE = a.ADRSCODE 
 left join cte pc  on e.EMPLOYID = pc.EMPLOYID AND ((e.Primary_Pay_Record IS not NULL AND e.Primary_Pay_Record <> '' AND e.Primary_Pay_Record = pc.PAYRCORD) OR ((e.Primary_Pay_Record IS NULL OR e.Primary_Pay_Record = '') AND pc.rRowNum = 1)) 
 left join GSNewUpdatedWorkLocations nuwl ON nuwl.LocationID = e.LOCATNID";
                // WHERE 1=1 lets every condition added after it begin with AND, whichever
                // condition is first.
                insertForGsTrackerTableCmd.CommandText += @"
 where 1=1 
";
                // Employees whose location appears in GSNewUpdatedWorkLocations are skipped.
                // Employees with an empty location are kept regardless.
                insertForGsTrackerTableCmd.CommandText += @"
 and (LEN(e.LOCATNID) = 0 OR nuwl.LocationID IS NULL) ";
                // An employee is queued when no checksum is cached, when the address or
                // work-jurisdiction checksum differs, when a reminder is forced, or when the last
                // change is more than 90 days old.
                insertForGsTrackerTableCmd.CommandText += @"
                                    and 
                                    (
                                    h.CachedChecksum is NULL 
                                    or h.CachedChecksum != " + adrsCheckSum + @"  
                                    or h.LastChangedReason = 'ForceRemind'
                                    or h.LastChangedDateOffset < GETDATE() - 90
                                    ) 
                                    order by e.EMPLOYID; ";
                insertForGsTrackerTableCmd.CommandText += " DROP TABLE #tempTaxCodeEEs;";

                // @TrackerID serves both as the checksum key in GSDPIChecksums and as the batching
                // tracker ID.
                insertForGsTrackerTableCmd.Parameters.AddWithValue("@TrackerID", trackerID);
                // The batching rows are tagged with the current entity, and the inspection query
                // later passes the same EntityID to GS_TrackerBatch.
                insertForGsTrackerTableCmd.Parameters.AddWithValue("@EntityID", LimitingFactorFilter.EntityID);
                // con.Database is the name of the connected database. It is matched against
                // INTERID to find this company's row in the company table.
                insertForGsTrackerTableCmd.Parameters.AddWithValue("@CompanyDatabaseID", con.Database);

                // All queueing happens in this one round trip. Nothing is returned from it; the
                // queue is read back only through GetNextInspectionBatch.
                insertForGsTrackerTableCmd.ExecuteNonQuery();
            }


            // Always null. The object return type carries no value.
            return null;
			
		}

        /// <summary>
        /// Builds, but does not run, the query that reads queued employees with their home address,
        /// work location address, contact rows, pay frequency, filing status and current address
        /// checksum. The command has no connection; the caller attaches one and must dispose the
        /// command. The filtered view name is spliced into the text, while the tracker and entity
        /// are sent as parameters.
        /// </summary>
        private static SqlCommand GetEmployeeInspectionSqlCommand(string trackerID, int batchNumber, int batchSize)
        {
            SqlCommand cmd = new SqlCommand();
            // This must stay identical to the expression in InitializeEmployeeInspection. The
            // Checksum column read here is compared later against the value computed during
            // queueing.
            string adrsCheckSum = @"CHECKSUM(
							ltrim(rtrim(a.ADDRESS1)),	ltrim(rtrim(a.ADDRESS2)),	ltrim(rtrim(a.ADDRESS3)),	ltrim(rtrim(a.CITY)),	ltrim(rtrim(a.STATE)),	ltrim(rtrim(a.ZIPCODE)),	ltrim(rtrim(a.COUNTY)),	ltrim(rtrim(a.COUNTRY))
							,LTRIM(rtrim(ISNULL(gsaCountry.Value,''))),LTRIM(rtrim(ISNULL(gsaState.Value,''))),LTRIM(rtrim(ISNULL(gsaLocal1.Value,''))),LTRIM(rtrim(ISNULL(gsaLocal2.Value,'')))
							)";
            // TOP is applied only when both numbers are positive. The caller in this file passes
            // 0, which reads everything.
            string sTopMissing = batchNumber > 0 && batchSize > 0 ? "TOP " + batchSize.ToString() : "";

            // The CTE numbers each employee's active pay codes by PAYTYPE. The join further down
            // takes the employee's Primary_Pay_Record when one is set and otherwise the row
            // numbered 1. For example, an employee with a blank primary pay record and active pay
            // codes of PAYTYPE 1 and 2 gets the PAYPEROD of the PAYTYPE 1 row. Ordering by
            // EMPLOYID inside a partition has no effect, so ties between rows of the same PAYTYPE
            // are broken in no fixed order.
            cmd.CommandText += @"
WITH cte (rRowNum, EMPLOYID, PAYRCORD, PAYTYPE, PAYPEROD) AS (
SELECT rRowNum = ROW_NUMBER() OVER (PARTITION BY EMPLOYID ORDER BY pc.EMPLOYID, PAYTYPE), pc.EMPLOYID, pc.PAYRCORD, pc.PAYTYPE, pc.PAYPEROD 
FROM UPR00400 pc
WHERE pc.INACTIVE = 0
)
select " + sTopMissing + @" DISTINCT e.EMPLOYID as EmployeeID, ltrim(rtrim(FRSTNAME)) + ' ' + ltrim(rtrim(LASTNAME)) as NameFirstLast, ";

            // BatchRecordID is the queue position that the optional batch filter below compares
            // against. An employee with no matching pay record has a null PAYPEROD, which matches
            // no WHEN branch and falls to the else branch, giving BiWeekly, as any unlisted period
            // code also does. A missing W-4 row counts as SINGLE. Only MAR and MAR2 give Married;
            // every other filing status gives Single.
            cmd.CommandText += @" e.EMPLOYID, te.BatchRecordID, e.LASTNAME, e.DEX_ROW_ID as EEDEXID, 
                    a.DEX_ROW_ID as ADDDEXID, a.ADDRESS1 as EEADDRESS1,a.ADDRESS2 as EEADDRESS2, a.ADDRESS3 as EEADDRESS3, a.CITY as EECITY, a.[STATE] as EESTATE, a.ZIPCODE as EEZIPCODE,  
                    e.LOCATNID, e.LOCATNID as LOCATIONID, l.ADDRESS1 as LOCADDRESS1, l.CITY as LOCCITY, l.[STATE] as LOCSTATE, l.ZIPCODE as LOCZIPCODE 
                    , inet.INET1, inet.INET2, inet.INET3, inet.INET4 
                    , case pc.PAYPEROD 
                        when 0 then 'None'  
                        when 1 then 'Weekly' 
                        when 2 then 'BiWeekly' 
                        when 3 then 'SemiMonthly' 
                        when 4 then 'Monthly' 
                        when 5 then 'Quarterly' 
                        when 6 then 'SemiAnnually' 
                        when 7 then 'Annually' 
                        when 8 then 'DailyMisc' 
                        else 'BiWeekly' 
                    end as PAYFREQUENCY,  
                    case ISNULL(w4.FDFLGSTS, 'SINGLE') WHEN 'MAR' THEN 'Married' WHEN 'MAR2' THEN 'Married' ELSE 'Single' END as MarriedOrSingle, ";
            // The checksum is computed from the data as it is when this query runs, not from the
            // value stored when the employee was queued.
            cmd.CommandText += @"
" + adrsCheckSum + @" as Checksum 
";
            // Rows come only from what GS_TrackerBatch returns for this tracker and entity. An
            // employee outside the filtered view, or without a UPR00102 row for the address code,
            // is not returned even if queued.
            cmd.CommandText += @"from " + LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID) + @" e
                        JOIN GS_TrackerBatch(@TrackerID, @EntityID) te on te.PrimaryInspectionID = e.EMPLOYID
						join UPR00102 a on e.EMPLOYID = a.EMPLOYID  and e.ADRSCODE = a.ADRSCODE
						LEFT JOIN GSACT32HASH gsaCountry on e.LOCATNID is not null and  gsaCountry.Name like 'WORKLOCCOUNTRYJUR1:' + ltrim(rtrim(e.LOCATNID))
						LEFT JOIN GSACT32HASH gsaState on e.LOCATNID is not null and  gsaState.Name like 'WORKLOCCOUNTRYSTATEJUR1:' + ltrim(rtrim(e.LOCATNID))
						LEFT JOIN GSACT32HASH gsaLocal1 on e.LOCATNID is not null and  gsaLocal1.Name like 'WORKLOCCOUNTRYLOCALJUR1:' + ltrim(rtrim(e.LOCATNID))
						LEFT JOIN GSACT32HASH gsaLocal2 on e.LOCATNID is not null and  gsaLocal2.Name like 'WORKLOCCOUNTRYLOCALJUR2:' + ltrim(rtrim(e.LOCATNID))
                        LEFT JOIN UPR00300 w4 (NOLOCK) on w4.EMPLOYID = e.EMPLOYID ";
            // The work location address is taken from SY00600 for the company that was stored as
            // the tertiary key when the employee was queued, not for a company looked up again
            // here.
            cmd.CommandText += @"left join SY00600 l with (nolock) on l.LOCATNID = e.LOCATNID and l.CMPANYID = te.TertiaryInspectionIntID
            left join SY01200 inet with (nolock) on inet.Master_Type = 'Emp' and inet.Master_ID = a.EMPLOYID and inet.ADRSCODE = a.ADRSCODE
            left join cte pc  on e.EMPLOYID = pc.EMPLOYID AND ((e.Primary_Pay_Record IS not NULL AND e.Primary_Pay_Record <> '' AND e.Primary_Pay_Record = pc.PAYRCORD) OR ((e.Primary_Pay_Record IS NULL OR e.Primary_Pay_Record = '') AND pc.rRowNum = 1))
			left join GSNewUpdatedWorkLocations nuwl ON nuwl.LocationID = e.LOCATNID";

            cmd.CommandText += @"
 where 1=1 
";

            // With batchNumber 1 the offset is 0, so the filter keeps every BatchRecordID above 0.
            if (batchNumber > 0 && batchSize > 0)
            {
                // The offset skips earlier batches. For example, batch 3 with a size of 100 keeps
                // rows with BatchRecordID greater than 200.
                int offset = (batchNumber - 1) * batchSize;

                cmd.CommandText += @"
 and te.BatchRecordID > @StartingBatchID 
";

                cmd.Parameters.Add("@StartingBatchID", SqlDbType.Int).Value = offset;
            }

            // This is the same location exclusion that was used when employees were queued. It
            // keeps the rows read here consistent with the rows that were queued.
            cmd.CommandText += $" and (LEN(e.LOCATNID) = 0 OR nuwl.LocationID IS NULL) ";
            // Ordering by employee ID makes the row order, and therefore which employees fall into
            // each batch in GetNextInspectionBatch, repeatable.
            cmd.CommandText += " order by e.EMPLOYID; ";

            cmd.Parameters.AddWithValue("@TrackerID", trackerID);
            cmd.Parameters.AddWithValue("@EntityID", LimitingFactorFilter.EntityID);

            return cmd;
        }

        /// <summary>
        /// Unlike most methods here, the three override methods do not open the connection
        /// themselves. Dapper opens a closed connection for the call and closes it again
        /// afterwards.
        /// </summary>
        public static IEnumerable<EmployeeAddressOverride> GetEmployeeAddressOverrides(SqlConnection con)
        {
            return con.Query<EmployeeAddressOverride>("[dbo].[GS_GetEmployeeAddressOverrides]", commandType: CommandType.StoredProcedure);
        }

        /// <summary>
        /// Runs the delete procedure once per employee ID, each as its own call. An empty sequence
        /// makes no calls, and a failure part-way through leaves the earlier deletes in place.
        /// </summary>
        public static void DeleteEmployeeAddressOverrides(SqlConnection con, IEnumerable<string> employees)
        {
            foreach (string employee in employees)
            {
                con.Execute("[dbo].[GS_DeleteEmployeeAddressOverrides]", new { EmployeeId = employee }, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Writes each override with its own procedure call. Only the employee ID, first home
        /// address line, city, state, zip and ChangeBy are sent; no other property of
        /// EmployeeAddressOverride reaches the database here.
        /// </summary>
        public static void CreateEmployeeAddressOverrides(SqlConnection con, IEnumerable<EmployeeAddressOverride> employeeAddressOverrides)
        {
            foreach (EmployeeAddressOverride addressOverride in employeeAddressOverrides)
            {
                con.Execute("[dbo].[GS_SetEmployeeAddressOverride]",
                            new
                            {
                                EmployeeId = addressOverride.EmployeeID,
                                HomeAddressOne = addressOverride.HomeAddressOne,
                                City = addressOverride.City,
                                State = addressOverride.State,
                                Zip = addressOverride.Zip,
                                ChangeBy = addressOverride.ChangeBy
                            },
                            commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// The SQL text comes from PackageStuffs.GetSqlEETaxCodesAndTypes, which also adds the
        /// parameters it needs straight into cmd.Parameters. The package code and the GS code are
        /// trimmed; the descriptions and the type columns are kept as read.
        /// </summary>
        public static Dictionary<int, List<GSTaxCodeAndType>> GetEmployeeTaxCodeInformation(string trackerID, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
                con.Open();

            Dictionary<int, List<GSTaxCodeAndType>> taxCodesByEmployee = new Dictionary<int, List<GSTaxCodeAndType>>();
            using (SqlCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = PackageStuffs.GetSqlEETaxCodesAndTypes(LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID), cmd.Parameters);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // GetInt32 needs EmployeeDexRowID to be a non-null integer column, and
                        // each GetString call needs its column to be non-null.
                        int employeeDexRowID = reader.GetInt32(reader.GetOrdinal("EmployeeDexRowID"));
                        string theirTaxCode = reader.GetString(reader.GetOrdinal("TheirTaxCode")) ?? "";
                        theirTaxCode = theirTaxCode.Trim();
                        string theirDescription = reader.GetString(reader.GetOrdinal("TheirCodeDescription"));
                        string gsTaxCode = reader.GetString(reader.GetOrdinal("GSTaxCode"));
                        gsTaxCode = gsTaxCode.Trim();
                        string jurisdictionType = reader.GetString(reader.GetOrdinal("JurisdictionType"));
                        string taxType = reader.GetString(reader.GetOrdinal("TaxType"));
                        string taxSubType = reader.GetString(reader.GetOrdinal("TaxSubType"));

                        // Rows are grouped by the employee's DEX row ID, not by employee ID.
                        if (!taxCodesByEmployee.ContainsKey(employeeDexRowID))
                            taxCodesByEmployee[employeeDexRowID] = new List<GSTaxCodeAndType>();

                        // Every row adds one entry, so an employee whose query returns the same
                        // code twice gets two entries.
                        taxCodesByEmployee[employeeDexRowID].Add(new GSTaxCodeAndType()
                        {
                            GSTaxCode = gsTaxCode,
                            TaxType = taxType,
                            TaxSubType = taxSubType,
                            JurisdictionType = jurisdictionType,
                            TheirTaxCode = theirTaxCode,
                            TheirDescription = theirDescription,
                            GSDescription = "TODO"
                        });
                    }
                }
            }
            return taxCodesByEmployee;
        }

        internal static void ApplyIgnoresAndUpdateCodes(SqlConnection sqlConnection, string trackerID, IEnumerable<object> objectsToUpdate)
        {
        }

        /// <summary>
        /// Maps each GS code key to the package code and description read from the query that
        /// PackageStuffs builds for this connection.
        /// </summary>
        public static Dictionary<string, Tuple<string, string>> GetGSTaxCodeInfoWithDataSourceMasterTaxInfo(SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
                con.Open();

            Dictionary<string, Tuple<string, string>> codeInfo = new Dictionary<string, Tuple<string, string>>();
            using (GSSqlDataReader reader = SqlUtils.GetReader(PackageStuffs.GetPackageCodesAndSyvetixEquivalentsSQL(con), con))
            {
                while (reader.Read())
                {
                    // Codes that are blank or "N/A" are not mapped and are skipped.
                    if (reader.GetString("GSTaxCode").Trim() == "N/A" || string.IsNullOrEmpty(reader.GetString("GSTaxCode").Trim()))
                        continue;

                    // The key is formed as code~jurisdiction~type~subtype, for example
                    // "X~State~Withholding~". Local codes collapse to "code~LOCAL", so two local
                    // mappings of the same code collide.
                    string key = reader.GetString("GSTaxCode") + "~" + reader.GetString("JurisdictionType") + "~" + reader.GetString("TaxType") + "~" + reader.GetString("TaxSubtype");
                    if (reader.GetString("JurisdictionType") == "Local")
                        key = reader.GetString("GSTaxCode") + "~LOCAL";

                    // Item1 holds the package code and Item2 its description.
                    Tuple<string, string> theirCode = new Tuple<string, string>(reader.GetString("TheirTaxCode"), reader.GetString("TheirCodeDescription"));
                    // A duplicate key means one Syvetix code is mapped to more than one package
                    // code. This stops the whole load rather than keeping just one of them.
                    if (codeInfo.ContainsKey(key))
                    {
                        throw new UserFriendlyException("Multiple different types of local taxes and/or special tax codes have been mapped to the same Syvetix Code '" + reader.GetString("GSTaxCode") + "'. Please visit the tax code identification settings and ensure that all local taxes and other taxes have been properly identified.");
                    }
                    codeInfo.Add(key, theirCode);
                }
            }
            return codeInfo;
        }

        /// <summary>
        /// Streams the queued employees as lists of EmployeeMemorizedFacts of at most batchSize
        /// items. Each item is built from one query row plus two per-employee lookups.
        /// headquartersLocationID stands in for a missing work location. A batchSize of zero or
        /// less never equals records.Count after an add, so every employee then arrives in one
        /// final batch.
        /// </summary>
        public static IEnumerable<IEnumerable<EmployeeMemorizedFacts>> GetNextInspectionBatch(
            SqlConnection con, string trackerID, string headquartersLocationID, int batchSize, System.Threading.CancellationToken cancellationToken)
        {                
            // This is an iterator, so nothing in it runs, and the connection is not opened, until
            // the caller starts enumerating.
            if (cancellationToken.IsCancellationRequested)
                yield break;

            if (con.State != ConnectionState.Open)
                con.Open();

            List<EmployeeMemorizedFacts> records = new List<EmployeeMemorizedFacts>();

            // The reciprocity keys are loaded once per enumeration and searched with a linear
            // Contains for every employee.
            List<string> stateReciprocities = Syvetix.GSUtils.Act32Utils.GetAllStateReciprocitiesFromAct32Hash(con);

            // Batch number 0 means no TOP and no BatchRecordID filter, so every queued employee is
            // read. Batching happens on the client side below.
            using (SqlCommand cmd = GetEmployeeInspectionSqlCommand(trackerID, 0, batchSize))
            {
                // The 600-second timeout covers only this query. The per-employee lookups below
                // run on their own connection with its default command timeout.
                cmd.Connection = con;
                cmd.CommandTimeout = 600;

                // The reader stays open across every yield, so the connection is busy for as long
                // as the caller keeps enumerating. Breaking out of a foreach disposes the
                // enumerator, and the using blocks then close the reader and the command.
                using (GSSqlDataReader sdr = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        // Cancellation is checked on every row. A partly filled batch is dropped,
                        // not yielded, when cancellation is requested.
                        if (cancellationToken.IsCancellationRequested)
                            yield break;

                        string employeeId = sdr.GetString("EmployeeID");
                        string employeeNameFirstLast = sdr.GetString("NameFirstLast");
                        // Checksum is the address checksum computed by the same expression that
                        // queueing used. It travels with the employee inside
                        // EmployeeMemorizedFacts.
                        int currentCheckSum = sdr.GetInt("Checksum");
                        int currentEEDEXID = sdr.GetInt("EEDEXID");
                        string zip;
                        string zip4;
                        // FixZip splits a stored ZIP into its five-digit part and the plus-four
                        // extension. This is done separately for the home address and the work
                        // location.
                        Conversions.FixZip(sdr.GetString("EEZIPCODE"), out zip, out zip4);
                        string locZip;
                        string locZip4;
                        Conversions.FixZip(sdr.GetString("LOCZIPCODE"), out locZip, out locZip4);

                        string homeAddressOne = sdr.GetString("EEADDRESS1");
                        // if for some reason the employee doesn't have a mailing or residence address,
                        // take the next best address available if one is provided:
                        if (String.IsNullOrEmpty(homeAddressOne))
                        {
                            homeAddressOne = sdr.GetString("EEADDRESS2");
                            // The first line must be null or empty to start the fallback, but the
                            // second line only needs to be blank. A first line of spaces is kept
                            // as it is, while a second line of spaces falls through to EEADDRESS3,
                            // which is taken as it is.
                            if (homeAddressOne == null || homeAddressOne.Trim() == "")
                            {
                                homeAddressOne = sdr.GetString("EEADDRESS3");
                            }
                        }

                        // The null-conditional calls leave a null city or state null instead of
                        // throwing.
                        string employeeAddressCity = sdr.GetString("EECITY")?.Trim();
                        string employeeAddressState = sdr.GetString("EESTATE")?.Trim();

                        string ZIP = zip;
                        string ZIPEXTENSION = zip4;

                        bool withholdWorkJurisdictionTaxes = false;

                        string workLocationFromGp = sdr.GetString("LOCATNID");
                        string workLocationState = sdr.GetString("LOCSTATE")?.Trim();
                        // The work state is trimmed, but the work city is passed on as read.
                        string workLocationCity = sdr.GetString("LOCCITY");
                        // An employee with no work location is inspected against the headquarters
                        // location and flagged as defaulted. StoreResultsBatch stores that flag as
                        // a leading "~" on the location, and GetResultsBatch strips it again.
                        if (String.IsNullOrWhiteSpace(workLocationFromGp))
                        {
                            // Only the location ID is replaced. WorkCity and WorkState still come
                            // from this row's own location join, not from the headquarters
                            // location.
                            workLocationFromGp = headquartersLocationID;
                            withholdWorkJurisdictionTaxes = true;
                        }
                        string workLocationStateFromGpWhenWorkLocationStateIsNull = sdr.GetString("LOCSTATE");
                        bool eligibleForStateReciprocity = false;
                        // The key has the form "RCPRCTY:US-<home state>:US-<work state>", for
                        // example "RCPRCTY:US-PA:US-NJ". It must match the keys returned by
                        // GetAllStateReciprocitiesFromAct32Hash exactly.
                        string homeJurisdiction = "RCPRCTY:US-" + employeeAddressState + ":US-" + workLocationStateFromGpWhenWorkLocationStateIsNull;

                        // A null home or work state still builds a key, with an empty part after
                        // US-. It matches only if the reciprocity list holds exactly that key,
                        // otherwise the flag stays false.
                        eligibleForStateReciprocity = stateReciprocities.Contains(homeJurisdiction);

                        // MarriedOrSingle was already reduced to Married or Single in SQL, so
                        // every other filing status reads as unmarried.
                        bool isMarried = sdr.GetString("MarriedOrSingle") == "Married";

                        // GeocodeBatchID 0 and the status Pending describe a record not yet sent
                        // anywhere. ForeignKey1 and ForeignKey2 carry the employee and address DEX
                        // row IDs, and StoreResultsBatch later writes ForeignKey1 as the DexID of
                        // the result row.
                        GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord record = new GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord()
                        {
                            ForeignKey1 = currentEEDEXID,
                            ForeignKey2 = sdr.GetInt("ADDDEXID"),
                            GeocodeBatchID = 0,
                            GeocodeStatus = "Pending",
                            IsMarried = isMarried,
                            HomeAddressOne = homeAddressOne,
                            HomeCity = employeeAddressCity,
                            HomeState = employeeAddressState,
                            HomeZip = ZIP,
                            HomeZipExtension = ZIPEXTENSION,
                            EligibleForStateReciprocity = eligibleForStateReciprocity,
                            PayrollFrequency = sdr.GetString("PayFrequency"),
                            WorkLocationWithPresetExplicitJurisdictions = workLocationFromGp,
                            WorkCity = workLocationCity,
                            WorkState = workLocationState
                        };

                        // A null foreign key becomes 0 here.
                        EmployeeMemorizedFacts emf = new EmployeeMemorizedFacts(record.ForeignKey1 ?? 0, employeeId, currentCheckSum, employeeNameFirstLast, withholdWorkJurisdictionTaxes, record);
                        // A second connection is needed because the reader on con stays open for
                        // the whole loop. A SqlConnection cannot run another command while a
                        // reader is open on it unless multiple active result sets are enabled.
                        using (var indConn = new SqlConnection(con.ConnectionString))
                        {
                            // The history lookup uses the current calendar year of the machine
                            // clock, not a payroll date.
                            emf.IndianaHomeAddressHistories = indConn.Query<HomeAddressHistory>("[dbo].[GS_GetIndianaHomeAddressHistory]",
                                                               new { PayrollYear = DateTime.Now.Year, EmployeeId = employeeId },
                                                               commandType: CommandType.StoredProcedure).AsList();

                            // QueryFirstOrDefault returns null when the procedure yields no row,
                            // so EmployeeAddressOverride is null for employees without an
                            // override.
                            emf.EmployeeAddressOverride = indConn.QueryFirstOrDefault<EmployeeAddressOverride>("[dbo].[GS_GetEmployeeAddressOverride]",
                                                                          new { EmployeeId = employeeId },
                                                                          commandType: CommandType.StoredProcedure);
                        }

                        records.Add(emf);
                        // The same list instance is yielded and then cleared. A consumer has to
                        // finish with a batch, or copy it, before asking for the next one;
                        // otherwise its contents are wiped underneath it.
                        if (records.Count == batchSize)
                        {
                            // Execution pauses here, with the reader still open, until the caller
                            // asks for the next batch.
                            yield return records;
                            records.Clear();
                        }
                    }
                    // Whatever is left over becomes a short final batch. For example, 250 rows
                    // with a batch size of 100 produce batches of 100, 100 and 50.
                    if (records.Count > 0)
                        yield return records;
                }                    
            }
        }

        /// <summary>
        /// Return a page of results as per the EntityID's filtration preference
        /// with respect to LocationFilter and the results filter
        /// </summary>
        /// <param name="filterEnum">A DpiEnums.RecommendedCodesResultsFilters value.</param>
        /// <param name="pageNumber">If 0 return all results, otherwise 1-based page index</param>
        /// <param name="pageSize">If 0 return all results, otherwise the number of results per page</param>
        /// <returns></returns>
        public static IEnumerable<PayrollInspectorPackageStuffs.GeoTaxCodeComparison> GetResultsBatch(SqlConnection con, 
                                                        string trackerID, 
                                                        object filterEnum, 
                                                        int pageNumber = 0, 
                                                        int pageSize = 0)
        {
            if (con.State != ConnectionState.Open)
                con.Open();

            // Example of paging: page 2 with a size of 50 selects BatchRecordID >= 50 and < 100.
            // Page 0 with size 0 applies no range.
            string sqlCommand = "(select PrimaryInspectionID from GS_EEGeocodeFilteredResults(@trackerID, @inspectedByUser, @filterText) WHERE 1=1";

            // The as-cast yields null when filterEnum is null or is not a boxed
            // RecommendedCodesResultsFilters, and the null is replaced by All further down.
            DpiEnums.RecommendedCodesResultsFilters? filterEnumVal = filterEnum as DpiEnums.RecommendedCodesResultsFilters?;

            // -1 marks a bound as not used; the matching SQL parameter is then never added.
            int offset = -1;
            int max = -1;
            if (pageNumber != 0)
            {
                // The BatchRecordID range starts at 0 for the first page. Page 1 with a size of 50
                // gives offset 0 and max 50, which covers IDs 0 to 49.
                offset = (pageNumber - 1) * pageSize;                
                sqlCommand += @" AND BatchRecordID >= @StartingRecord ";
            }
            if (pageSize != 0)
            {
                max = pageNumber * pageSize;
                sqlCommand += @" AND BatchRecordID < @EndingRecord ";
            }
            sqlCommand += @" ) ";


            // The first statement keeps only the IDs inside the page. The second copies all
            // filtered results, and the final select joins them with the view, results,
            // suggestions, uncertain possibilities, jurisdictions and the checksum row. The join
            // to #tempIDsToJoin then cuts that down to the page. The checksum row is found under
            // the fixed key written in the join, whatever trackerID is. Each suggestion repeats
            // once per combination of its child rows, which is why the reader loop merges rows.
            string sqlScript = $@"
				SELECT PrimaryInspectionID  INTO #tempIDsToJoin FROM {sqlCommand} t
				SELECT BatchRecordID, PrimaryInspectionID, SecondaryInspectionID, TertiaryInspectionIntID  INTO #tempPrimaryData FROM GS_EEGeocodeFilteredResults(@trackerID, @inspectedByUser, @filterText);

                SELECT DISTINCT * FROM #tempPrimaryData f
                JOIN "+ LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID) + @" e on e.EMPLOYID = f.PrimaryInspectionID
                LEFT JOIN GS_EEGeocodeTrackerResults r on e.EMPLOYID = r.EmployeeID
                LEFT JOIN GS_EEGeocodeTrackerResultSuggestions s on r.GeocodeTrackerResults_ID = s.GeocodeTrackerResults_ID
                LEFT JOIN GS_EEGeocodeTrackerResultUncertainPossibilities u on s.GeocodeTrackerResultSuggestions_ID = u.GeocodeTrackerSuggestion_ID
                LEFT JOIN GS_EEGeocodeTrackerResultJurisdictions j on r.GeocodeTrackerResults_ID = j.GeocodeTrackerResults_ID
                LEFT JOIN GSDPIChecksums ch ON ch.PrimaryID = e.EMPLOYID AND ch.ChecksumKey = 'RecommendTaxCodesEnterpriseTracker'
                JOIN #tempIDsToJoin b on b.PrimaryInspectionID = r.EmployeeID
                WHERE InspectedBy = '';
				drop TABLE #tempPrimaryData; drop TABLE #tempIDsToJoin; ";


            List<PayrollInspectorPackageStuffs.GeoTaxCodeComparison> results = new List<PayrollInspectorPackageStuffs.GeoTaxCodeComparison>();

            using (SqlCommand cmd = new SqlCommand(sqlScript, con))
            {
                cmd.CommandTimeout = 300;

                cmd.Parameters.AddWithValue(@"trackerID", trackerID);
                // A null filter, or one of another type, is sent as "All".
                cmd.Parameters.AddWithValue(@"filterText", filterEnumVal?.ToString() ?? "All");
                cmd.Parameters.AddWithValue(@"inspectedByUser", LimitingFactorFilter.EntityID);
                // The paging parameters are added only for the bounds that were appended to the
                // SQL, so the text and the parameter list stay in step.
                if (offset != -1)
                {                    
                    cmd.Parameters.Add("@StartingRecord", SqlDbType.Int).Value = offset;
                }
                if (max != -1)
                {
                    cmd.Parameters.Add("@EndingRecord", SqlDbType.Int).Value = max;
                }

                using (GSSqlDataReader sdr = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        int comparisonID = sdr.GetInt("GeocodeTrackerResultSuggestions_ID");
                        // The joins return one row per combination of uncertain possibility and
                        // jurisdiction for each suggestion. Rows are therefore merged into the
                        // comparison already built for the same suggestion ID.
                        var comparison = results.SingleOrDefault(x => x.ComparisonID == comparisonID);
                        if (comparison == null)
                        {
                            // dexID stays 0 when DexID is null or does not parse as an integer.
                            int dexID = 0;
                            int.TryParse(sdr.GetString("DexID"), out dexID);
                            string workLocation = sdr.GetString("WorkLocationWithExplicitJuris");

                            bool isWorkJurisdictionDefaulted = false;
                            // A leading "~" means the headquarters location was used as a default.
                            // The marker is written in StoreResultsBatch.
                            if (workLocation.ElementAt(0).Equals('~'))
                            {
                                isWorkJurisdictionDefaulted = true;
                                workLocation = workLocation.Substring(1);
                            }

                            GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord wr =
                                new GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord()
                                {
                                    HomeCity = sdr.GetString("HomeCity"),
                                    HomeState = sdr.GetString("HomeState"),
                                    WorkCity = sdr.GetString("WorkCity"),
                                    WorkState = sdr.GetString("WorkState"),
                                    WorkLocationWithPresetExplicitJurisdictions = workLocation
                                };

                            // Employee ID and both name parts are trimmed, and the display name is
                            // built as first name, a space, then last name.
                            string id = sdr.GetString("EMPLOYID").Trim();
                            // The third constructor argument is passed as 0 here, and the stored
                            // checksum is set through CurrentTaxCodesChecksum right after.
                            EmployeeMemorizedFacts emf = new EmployeeMemorizedFacts(dexID, id, 0,
                                    sdr.GetString("FRSTNAME").Trim() + " " + sdr.GetString("LASTNAME").Trim(),
                                    isWorkJurisdictionDefaulted,
                                    wr);
                            emf.CurrentTaxCodesChecksum = sdr.GetInt("DPIChecksum");

                            TaxCodeInfo currentTaxCodeInfo = null;
                            // A current code exists only when CurrentTheirTaxCodeID is non-empty.
                            // StoreResultsBatch writes empty strings when there was no existing
                            // code, so such rows come back with TaxCodeExisting null.
                            if (!string.IsNullOrEmpty(sdr.GetString("CurrentTheirTaxCodeID")))
                            {
                                currentTaxCodeInfo = new TaxCodeInfo()
                                {
                                    GSTaxCodeID = sdr.GetString("CurrentGSTaxCodeID"),
                                    GSTaxCodeDescriptionReadable = sdr.GetString("CurrentGSTaxCodeDescriptionReadable"),
                                    TheirTaxCodeID = sdr.GetString("CurrentTheirTaxCodeID"),
                                    TheirTaxCodeDescriptionReadable = sdr.GetString("CurrentTheirTaxCodeDescriptionReadable"),
                                    JurisdictionType = sdr.GetString("CurrentJurisdictionType")
                                };
                            }

                            // The desired code is always built, even when its columns were stored
                            // as empty strings.
                            TaxCodeInfo desiredTaxCodeInfo = new TaxCodeInfo()
                            {
                                GSTaxCodeID = sdr.GetString("SuggestedGSTaxCodeID"),
                                GSTaxCodeDescriptionReadable = sdr.GetString("SuggestedGSTaxCodeDescriptionReadable"),
                                TheirTaxCodeID = sdr.GetString("SuggestedTheirTaxCodeID"),
                                TheirTaxCodeDescriptionReadable = sdr.GetString("SuggestedTheirTaxCodeDescriptionReadable"),
                                JurisdictionType = sdr.GetString("SuggestedJurisdictionType")
                            };

                            comparison = new PayrollInspectorPackageStuffs.GeoTaxCodeComparison()
                            {
                                TaxCodeExisting = currentTaxCodeInfo,
                                TaxCodeDesired = desiredTaxCodeInfo,
                                JurisdictionType = desiredTaxCodeInfo.JurisdictionType,
                                EmployeeFacts = emf,
                                WorkRecord = wr,
                                TaxType = sdr.GetString("TaxType"),
                                TaxSubType = sdr.GetString("TaxSubType"),
                                IsCertain = sdr.GetBool("IsCertain"),
                                ComparisonID = comparisonID
                            };
                            // Ignored comes from LastChangedReason on the checksum row for the
                            // employee, not from the suggestion row.
                            comparison.Ignored = sdr.GetString("LastChangedReason") != null && sdr.GetString("LastChangedReason") == "Ignored";

                            //for errors, the Conflict column is cleared, and GeoExplanation is set to the Short_Description in the events table.
                            if (sdr.GetString("ConflictType") == "Errored")
                            {
                                // This reverses the mapping StoreResultsBatch used when writing.
                                // The stored ShortDescription, still starting with the "Error: "
                                // added on write, becomes the error information, and the stored
                                // GeoExplanation, which holds the public message for errored rows,
                                // becomes the public error message.
                                wr.GeocodeErrorInformation = sdr.GetString("ShortDescription");
                                wr.PublicErrorMessage = sdr.GetString("GeoExplanation");
                                comparison.GeoExplanation = "";
                            }
                            else
                            {
                                comparison.GeoExplanation = sdr.GetString("GeoExplanation");
                            }
                            
                            int suggestionID = sdr.GetInt("GeocodeTrackerResultSuggestions_ID");

                            results.Add(comparison);
                        }

                        // Add the uncertain possibilities to our comparison if present
                        if (!string.IsNullOrEmpty(sdr.GetString("GS_EEGeocodeTrackerResultUncertainPossibilities_ID")))
                        {
                            // The list is created only when the first possibility arrives, so it
                            // stays null for a comparison without uncertain possibilities.
                            if (comparison.UncertainTaxCodePossibilities == null)
                                comparison.UncertainTaxCodePossibilities = new List<TaxCodeInfo>();

                            TaxCodeInfo info = new TaxCodeInfo()
                            {
                                GSTaxCodeID = sdr.GetString("GSTaxCodeID"),
                                GSTaxCodeDescriptionReadable = sdr.GetString("GSTaxCodeDescriptionReadable"),
                                JurisdictionType = sdr.GetString("JurisdictionType"),
                                TheirTaxCodeID = sdr.GetString("TheirTaxCodeID"),
                                TheirTaxCodeDescriptionReadable = sdr.GetString("TheirTaxCodeDescriptionReadable")
                            };

                            // Because rows repeat, the same possibility or jurisdiction arrives
                            // several times. Contains keeps only one copy of each.
                            if (!comparison.UncertainTaxCodePossibilities.Contains(info))
                            {
                                comparison.UncertainTaxCodePossibilities.Add(info);
                            }
                        }

                        // EmployeeJurisdictions, unlike UncertainTaxCodePossibilities, is always
                        // set to a list, possibly empty, once a comparison has been seen.
                        if(comparison.EmployeeJurisdictions == null)
                            comparison.EmployeeJurisdictions = new List<GSClientSecurityCommon.GeocodeSecureService.GeocodeResultJurisdiction>();

                        if (!string.IsNullOrEmpty(sdr.GetString("GS_EEGeocodeTrackerResultJurisdiction_ID")))
                        {
                            GSClientSecurityCommon.GeocodeSecureService.GeocodeResultJurisdiction jurisdiction = new GSClientSecurityCommon.GeocodeSecureService.GeocodeResultJurisdiction();
                            jurisdiction.Jurisdiction = sdr.GetString("Jurisdiction");
                            jurisdiction.JurisdictionAbbreviation = sdr.GetString("JurisAbbreviation");
                            jurisdiction.JurisdictionName = sdr.GetString("JurisName");
                            jurisdiction.JurisdictionType = sdr.GetString("JurisType");
                            jurisdiction.Segment = sdr.GetString("Segment");
                            jurisdiction.IsCertain = sdr.GetBool("IsCertain");

                            if (!comparison.EmployeeJurisdictions.Contains(jurisdiction))
                            {
                                comparison.EmployeeJurisdictions.Add(jurisdiction);
                            }
                        }
                    }
                }
            } // close the geo results comparison reader
            return results;
        }

        /// <summary>
        /// Reads every row of GS_EEGeocodeIgnoredCodes and returns, per employee ID, the GS codes
        /// whose ignore still holds, deleting the stale rows as a side effect. An ignore is stale
        /// when its checksum differs from the employee's current checksum in empIdCheckSumMapping,
        /// or when its last change is more than 90 days before the local clock. The 90 days are
        /// fixed in the code below.
        /// </summary>
        public static Dictionary<string, List<string>> GetIgnoredCodesForEachEmp(SqlConnection con, Dictionary<string, int> empIdCheckSumMapping, string trackerID, int daysToHonorIgnoreStatus = -1)
        {
            var listOfIgnoredCodesForEachEmp = new Dictionary<string, List<string>>();
            
            List<int> itemsToRemove = new List<int>();

            if (con.State != ConnectionState.Open)
                con.Open();

            using (var command = new SqlCommand(@"select [GeocodeIgnoreID], [EmployeeID] as [EmpID], [GSTaxCode], [Checksum], [LastChangedDateOffset] from [GS_EEGeocodeIgnoredCodes] ic", con))
            {
                using (var reader = (GSSqlDataReader)command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int geocodeIgnoreId = reader.GetInt("GeocodeIgnoreID");
                        var empId = reader.GetString("EmpID");
                        var gsTaxCode = reader.GetString("GSTaxCode");
                        int ignoredChecksum = reader.GetInt("Checksum");                                            
                        // For example, an ignore last changed 91 days ago is removed, while one
                        // changed 89 days ago is kept if its checksum still matches.
                        var lastChangedDateOffset = reader.GetDate("LastChangedDateOffset");

                        // An ignore is dropped when the employee's current checksum differs from
                        // the one saved with it. An employee who is missing from the mapping keeps
                        // the ignore.
                        if (empIdCheckSumMapping.ContainsKey(empId) 
                            && ignoredChecksum != empIdCheckSumMapping[empId])
                        {                            
                            itemsToRemove.Add(geocodeIgnoreId);                            
                        }
                        else if (DateTime.Now > lastChangedDateOffset.AddDays(90))
                        {
                            itemsToRemove.Add(geocodeIgnoreId);
                        }
                        else if (listOfIgnoredCodesForEachEmp.ContainsKey(empId))
                        {
                            listOfIgnoredCodesForEachEmp[empId].Add(gsTaxCode);
                        }
                        else
                        {
                            listOfIgnoredCodesForEachEmp.Add(empId, new List<string>() { gsTaxCode });
                        }
                    }                   
                }

                // Delete ignores whose employee checksum has changed.
                if (itemsToRemove.Any())
                {
                    // Execute massive deletes in batches of 10000 IDs per statement to avoid record lock problems and lock escalations.
                    foreach (var part in itemsToRemove.Select((item, i) => new {item, i }).GroupBy(p => p.i / 10000).Select(p => p.Select(pp => pp.item)))
                    {
                        // The IDs are integers, so they are joined directly into the IN list.
                        var ids = part.Select(id => id.ToString()).Aggregate((id, next) => id + ", " + next);
                        // The deletes reuse the command only after its reader has been disposed;
                        // while the reader was open the connection could not run them. For
                        // example, 25,000 stale IDs produce three statements covering 10,000,
                        // 10,000 and 5,000 IDs.
                        command.CommandText = "DELETE FROM [GS_EEGeocodeIgnoredCodes] WHERE [GeocodeIgnoreID] IN (" + ids + ")";
                        command.ExecuteNonQuery();
                    }                    
                }
            }

            // Employees with no valid ignores have no entry, so callers must check ContainsKey
            // before indexing.
            return listOfIgnoredCodesForEachEmp;
        }

        /// <summary>
        /// Returns five counts under fixed keys: TotalEEs, EEsWithIssues, EEsWithUncertainIssues,
        /// SuggestedChanges and UncertainSuggestions. Each count comes from the same base query
        /// with one added condition or a different counted column, run one after another on a
        /// single command.
        /// </summary>
        public static Dictionary<string, int> GetResultStatistics(SqlConnection con, string trackerID)
        {
            if (con.State != ConnectionState.Open)
                con.Open();

            Dictionary<string, int> resultItems = new Dictionary<string, int>();

            string generalSelect = $@"SELECT count(distinct r.EmployeeID) FROM GS_EEGeocodeTrackerResults r
                        JOIN {LimitingFactorFilter.GetFilteredEmployeesViewName(trackerID)} e on e.EMPLOYID = r.EmployeeID
                        LEFT JOIN GS_EEGeocodeTrackerResultSuggestions s on r.GeocodeTrackerResults_ID = s.GeocodeTrackerResults_ID
                        LEFT JOIN GSDPIChecksums ch ON ch.PrimaryID = e.EMPLOYID AND ch.ChecksumKey = @trackerID
                        LEFT JOIN GS_EEGeocodeTrackerResultUncertainPossibilities u on s.GeocodeTrackerResultSuggestions_ID = u.GeocodeTrackerSuggestion_ID
                        LEFT JOIN GS_EEGeocodeTrackerResultJurisdictions j on r.GeocodeTrackerResults_ID = j.GeocodeTrackerResults_ID
                        WHERE (ch.LastChangedReason <> 'Ignored' OR ch.LastChangedReason IS NULL)
                        AND  InspectedBy = @finalizedResultsUser";

            // The parameters are added once and stay on the command while its text changes, since
            // every variant uses the same two parameters.
            using (SqlCommand cmd = new SqlCommand(generalSelect, con))
            {
                cmd.CommandTimeout = 300;

                cmd.Parameters.AddWithValue(@"trackerID", trackerID);
                cmd.Parameters.AddWithValue(@"finalizedResultsUser", string.Empty);

                // All counts look only at finalized rows (blank InspectedBy) and leave out
                // employees whose checksum reason is 'Ignored'.
                resultItems.Add("TotalEEs", (int)cmd.ExecuteScalar());
               
                // Employees whose only issues are WeBeCool or PossibleFilingStatusError are not
                // counted as having issues.
                var distinctEmployees = generalSelect + @" AND ConflictType <> 'WeBeCool' AND ConflictType <> 'PossibleFilingStatusError'";
                cmd.CommandText = distinctEmployees;
                // An employee counts once here if at least one of its rows has some other conflict
                // type. Rows without a suggestion have a null ConflictType, which fails the <>
                // tests and drops out of this count and every later filtered count.
                resultItems.Add("EEsWithIssues", (int)cmd.ExecuteScalar());

                var uncertainEmployees = generalSelect + @" AND ConflictType = 'Uncertain'";
                cmd.CommandText = uncertainEmployees;
                // Employees with at least one Uncertain suggestion are counted once each.
                resultItems.Add("EEsWithUncertainIssues", (int)cmd.ExecuteScalar());

                // The text replaced here has to appear exactly as written in generalSelect.
                // Otherwise the suggestion count silently stays an employee count.
                var suggestions = generalSelect.Replace("distinct r.EmployeeID", "distinct s.GeocodeTrackerResultSuggestions_ID");                
                cmd.CommandText = suggestions;
                // With the counted column swapped, the base filters still apply, so ignored
                // employees and unfinalized rows are left out of the suggestion count as well.
                resultItems.Add("SuggestedChanges", (int)cmd.ExecuteScalar());

                var uncertainSuggestions = suggestions + @" AND ConflictType = 'Uncertain'";
                cmd.CommandText = uncertainSuggestions;
                // Appending the Uncertain condition to the swapped query counts distinct uncertain
                // suggestions rather than employees.
                resultItems.Add("UncertainSuggestions", (int)cmd.ExecuteScalar());
            }
            return resultItems;
        }

        /// <summary>
        /// Writes one batch of comparisons for the current entity: one parent result row per
        /// employee, a suggestion row for each suggestion not ignored, with its uncertain
        /// possibilities, and the employee's jurisdictions; then it updates checksums. results must
        /// be a List&lt;GeoTaxCodeComparison&gt;, and any other type throws InvalidCastException
        /// before anything is written. The statements run one by one with no transaction in this
        /// method, so a failure part-way through leaves the rows already written in place.
        /// </summary>
        public static void StoreResultsBatch(SqlConnection con, string trackerID, Object results)
        {
            if (con.State != ConnectionState.Open)
                con.Open();

            List<PayrollInspectorPackageStuffs.GeoTaxCodeComparison> comparisons = (List<PayrollInspectorPackageStuffs.GeoTaxCodeComparison>)results;

            // Each employee's checksum is taken from the first of that employee's comparisons.
            var compChecksums = comparisons.GroupBy(a => a.EmployeeID).ToDictionary(a => a.Key, a=> a.First().EmployeeFacts.CurrentTaxCodesChecksum );
            // Beyond returning the ignore lists, this call deletes ignores whose checksum no
            // longer matches the batch's checksum for the employee, or which are older than 90
            // days.
            var ignoreChecksums = GetIgnoredCodesForEachEmp(con, compChecksums, trackerID, 90);
            // The Ignored flags set here drive both which suggestions are stored and which
            // employees get a Preserve checksum further down.
            foreach (var c in comparisons)
            {
                // A suggestion is marked ignored when its desired code is on the employee's ignore
                // list. A missing desired code is matched as an empty string.
                if (ignoreChecksums.ContainsKey(c.EmployeeID) && ignoreChecksums[c.EmployeeID].Contains(c.TaxCodeDesired?.GSTaxCodeID ?? ""))
                    c.Ignored = true;
            }

            // Collects employee ID and checksum pairs that are written with the Preserve reason
            // after every employee has been stored.
            var cachedChecksumsThatSupposedlyErrored = new List<Tuple<string, int>>();

            // One command object serves every employee, with its parameters rebuilt on each pass.
            var recommendCodesResultsCommand = new SqlCommand("GS_RefreshEEGeocodeTrackerResultsFiltered", con);
            recommendCodesResultsCommand.CommandType = CommandType.StoredProcedure;

            // Per-employee values are taken from the employee's first comparison; the work records
            // and facts of the other comparisons for that employee are not read here.
            foreach (var result in comparisons.GroupBy(comparison => comparison.EmployeeID).Select(suggestion => new
            {
                EmployeeID = suggestion.FirstOrDefault().EmployeeID,
                DexID = suggestion.FirstOrDefault().WorkRecord.ForeignKey1,
                HomeCity = suggestion.FirstOrDefault().WorkRecord.HomeCity,
                HomeState = suggestion.FirstOrDefault().WorkRecord.HomeState,
                WorkCity = suggestion.FirstOrDefault().WorkRecord.WorkCity,
                WorkState = suggestion.FirstOrDefault().WorkRecord.WorkState,
                WorkLocation = suggestion.FirstOrDefault().WorkRecord.WorkLocationWithPresetExplicitJurisdictions,
                Suggestions = suggestion,
                UsedDefaultLocation = suggestion.FirstOrDefault().EmployeeFacts.AssignedDefaultLocation,
                Jurisdictions = suggestion.FirstOrDefault().EmployeeJurisdictions,
                Checksum = suggestion.FirstOrDefault().EmployeeFacts.CurrentTaxCodesChecksum
            }))
            {
                // When an employee has ignored suggestions and all the other suggestions are
                // WeBeCool, the checksum is kept with the reason Preserve. If every suggestion is
                // ignored, no result row is written at all.
                if (result.Suggestions.Any(x => x.Ignored) && !result.Suggestions.Any(x => !x.Ignored && x.ConflictType != GeoTaxCodeConflictType.WeBeCool))
                {
                    cachedChecksumsThatSupposedlyErrored.Add(new Tuple<string, int>(result.EmployeeID, result.Checksum));
                    // For example, suggestions of Missing (ignored) and WeBeCool give a Preserve
                    // entry and still write a parent row holding only the WeBeCool suggestion.
                    // Missing (ignored) plus Incorrect gives no Preserve entry, because the
                    // remaining suggestion is not WeBeCool.
                    if (result.Suggestions.All(x => x.Ignored))
                        continue;
                }

                // Clearing is needed because the command is shared; otherwise the parameters of
                // earlier employees would stay on it.
                recommendCodesResultsCommand.Parameters.Clear();

                recommendCodesResultsCommand.Parameters.AddWithValue("@EmployeeID", result.EmployeeID);
                recommendCodesResultsCommand.Parameters.AddWithValue("@DexID", result.DexID);
                recommendCodesResultsCommand.Parameters.AddWithValue("@HomeCity", result.HomeCity);
                recommendCodesResultsCommand.Parameters.AddWithValue("@HomeState", result.HomeState);
                recommendCodesResultsCommand.Parameters.AddWithValue("@WorkCity", result.WorkCity);
                recommendCodesResultsCommand.Parameters.AddWithValue("@WorkState", result.WorkState);
                // The "~" prefix records that the default location was used. GetResultsBatch reads
                // it back.
                recommendCodesResultsCommand.Parameters.AddWithValue("@WorkLocationWithExplicitJuris", (result.UsedDefaultLocation ? "~" : "") + result.WorkLocation);
                // Setting InspectedBy to the entity keeps the rows unfinalized until
                // FinalizeInspection blanks it.
                recommendCodesResultsCommand.Parameters.AddWithValue("@InspectedBy", LimitingFactorFilter.EntityID);
                recommendCodesResultsCommand.Parameters.AddWithValue("@DPIChecksum", result.Checksum);
                // Ignored suggestions take part in every flag. For example, an employee with an
                // ignored Missing code and a WeBeCool code gets IsGood 0 and HasMissingCodes 1,
                // even though the Missing suggestion row is not stored.
                recommendCodesResultsCommand.Parameters.AddWithValue("@IsGood", result.Suggestions.All(u => u.ConflictType == GeoTaxCodeConflictType.WeBeCool) ? 1 : 0);
                // HasError is set when the work record of any suggestion carries non-blank error
                // information.
                recommendCodesResultsCommand.Parameters.AddWithValue("@HasError", result.Suggestions.Any(f => !string.IsNullOrWhiteSpace(f.WorkRecord.GeocodeErrorInformation)) ? 1 : 0);
                recommendCodesResultsCommand.Parameters.AddWithValue("@HasAlert", result.Suggestions.Any(u => u.ConflictType != GeoTaxCodeConflictType.WeBeCool));
                recommendCodesResultsCommand.Parameters.AddWithValue("@HasUncertains", result.Suggestions.Any(x => x.ConflictType == GeoTaxCodeConflictType.Uncertain) ? 1 : 0);
                // ShouldBeUpdated leaves out Errored as well as WeBeCool suggestions, so an
                // employee whose only problem is an error is not marked for update.
                recommendCodesResultsCommand.Parameters.AddWithValue("@ShouldBeUpdated", result.Suggestions.Any(u => (u.ConflictType != GeoTaxCodeConflictType.WeBeCool && u.ConflictType != GeoTaxCodeConflictType.Errored)) ? 1 : 0);
                recommendCodesResultsCommand.Parameters.AddWithValue("@HasExtraCodes", result.Suggestions.Any(u => u.ConflictType == GeoTaxCodeConflictType.TooMany) ? 1 : 0);
                recommendCodesResultsCommand.Parameters.AddWithValue("@HasMissingCodes", result.Suggestions.Any(u => u.ConflictType == GeoTaxCodeConflictType.Missing) ? 1 : 0);
                recommendCodesResultsCommand.Parameters.AddWithValue("@HasIncorrectCodes", result.Suggestions.Any(u => u.ConflictType == GeoTaxCodeConflictType.Incorrect) ? 1 : 0);


                // The procedure returns the ID of the parent result row. The suggestion rows and
                // jurisdiction rows below reference it.
                int parentResultResultResultResultID = int.Parse(recommendCodesResultsCommand.ExecuteScalar().ToString());

                // Ignored suggestions are not stored, but the parent row still counts them in its
                // flags.
                foreach (var suggestion in result.Suggestions.Where(x => !x.Ignored))
                {
                    // the "GeocodeTrackerResults_ID" referencing the parent row for suggestions
                    var namelessResultTable = new SqlCommand(@"INSERT INTO GS_EEGeocodeTrackerResultSuggestions
                        (	EmployeeID, ConflictType, GeoExplanation, ShortDescription, TaxType, TaxSubType, CurrentGSTaxCodeID, CurrentGSTaxCodeDescriptionReadable, CurrentTheirTaxCodeID, CurrentTheirTaxCodeDescriptionReadable, CurrentJurisdictionType,  SuggestedGSTaxCodeID, SuggestedGSTaxCodeDescriptionReadable, SuggestedTheirTaxCodeID, SuggestedTheirTaxCodeDescriptionReadable, SuggestedJurisdictionType, IsCertain, Modified, GeocodeTrackerResults_ID)
                        VALUES ( @EmployeeID, @ConflictType, @GeoExplanation, @ShortDescription, @TaxType, @TaxSubType, @CurrentGSTaxCodeID, @CurrentGSTaxCodeDescriptionReadable, @CurrentTheirTaxCodeID, @CurrentTheirTaxCodeDescriptionReadable, @CurrentJurisdictionType,  @SuggestedGSTaxCodeID, @SuggestedGSTaxCodeDescriptionReadable, @SuggestedTheirTaxCodeID, @SuggestedTheirTaxCodeDescriptionReadable, @SuggestedJurisdictionType, @IsCertain, CURRENT_TIMESTAMP, @GeocodeTrackerResults_ID)
                        SELECT SCOPE_IDENTITY()", con);

                    // The suggestion row's columns mirror the fields that GetResultsBatch later
                    // reads back into a comparison.
                    namelessResultTable.Parameters.AddWithValue("@EmployeeID", result.EmployeeID);
                    namelessResultTable.Parameters.AddWithValue("@ConflictType", suggestion.ConflictType.ToString());
                    // Errored suggestions store the public error message as the explanation, and
                    // "Error: " followed by the error information as the short description. Both
                    // values are limited to 500 characters.
                    namelessResultTable.Parameters.Add("@GeoExplanation", SqlDbType.VarChar, 500).Value = (suggestion.ConflictType == GeoTaxCodeConflictType.Errored ? (suggestion.WorkRecord.PublicErrorMessage ?? "unknown error occurred") : (suggestion.GeoExplanation ?? ""));
                    namelessResultTable.Parameters.Add("@ShortDescription", SqlDbType.VarChar, 500).Value = (suggestion.ConflictType == GeoTaxCodeConflictType.Errored ? ("Error: " + (suggestion.WorkRecord.GeocodeErrorInformation ?? "unknown error occurred")) : (suggestion.ShortDescription ?? ""));
                    // Null text fields become empty strings because a parameter added by
                    // AddWithValue with a null value is not sent as a database NULL.
                    namelessResultTable.Parameters.AddWithValue("@TaxType", suggestion.TaxType ?? "");
                    namelessResultTable.Parameters.AddWithValue("@TaxSubType", suggestion.TaxSubType ?? "");
                    namelessResultTable.Parameters.AddWithValue("@CurrentGSTaxCodeID", suggestion.TaxCodeExisting?.GSTaxCodeID ?? "");
                    namelessResultTable.Parameters.AddWithValue("@CurrentGSTaxCodeDescriptionReadable", suggestion.TaxCodeExisting?.GSTaxCodeDescriptionReadable ?? "");
                    namelessResultTable.Parameters.AddWithValue("@CurrentTheirTaxCodeID", suggestion.TaxCodeExisting?.TheirTaxCodeID ?? "");
                    namelessResultTable.Parameters.AddWithValue("@CurrentTheirTaxCodeDescriptionReadable", suggestion.TaxCodeExisting?.TheirTaxCodeDescriptionReadable ?? "");
                    namelessResultTable.Parameters.AddWithValue("@CurrentJurisdictionType", suggestion.TaxCodeExisting?.JurisdictionType ?? "");
                    namelessResultTable.Parameters.AddWithValue("@SuggestedGSTaxCodeID", suggestion.TaxCodeDesired?.GSTaxCodeID ?? "");
                    namelessResultTable.Parameters.AddWithValue("@SuggestedGSTaxCodeDescriptionReadable", suggestion.TaxCodeDesired?.GSTaxCodeDescriptionReadable ?? "");
                    namelessResultTable.Parameters.AddWithValue("@SuggestedTheirTaxCodeID", suggestion.TaxCodeDesired?.TheirTaxCodeID ?? "");
                    namelessResultTable.Parameters.AddWithValue("@SuggestedTheirTaxCodeDescriptionReadable", suggestion.TaxCodeDesired?.TheirTaxCodeDescriptionReadable ?? "");
                    namelessResultTable.Parameters.AddWithValue("@SuggestedJurisdictionType", suggestion.TaxCodeDesired?.JurisdictionType ?? "");
                    namelessResultTable.Parameters.AddWithValue("@IsCertain", suggestion.IsCertain ? 1 : 0);
                    // The new suggestion row hangs off the parent row returned by the procedure.
                    namelessResultTable.Parameters.AddWithValue("@GeocodeTrackerResults_ID", parentResultResultResultResultID);

                    // SCOPE_IDENTITY returns the new suggestion ID, which links the uncertain
                    // possibilities to it.
                    int parentResultResultResultResultID_PossibilityChildLayer = int.Parse(namelessResultTable.ExecuteScalar().ToString());

                    // insert any Uncertain TaxCodeInfo objects into the uncertains table
                    if (suggestion.UncertainTaxCodePossibilities != null)
                    {
                        // Possibilities are written with one insert each, all pointing at the
                        // suggestion just inserted.
                        foreach (var codePossibility in suggestion.UncertainTaxCodePossibilities)
                        {
                            SqlCommand uncertainPossibilities = new SqlCommand(@"INSERT INTO GS_EEGeocodeTrackerResultUncertainPossibilities
                                (EmployeeID, GSTaxCodeID, GSTaxCodeDescriptionReadable, JurisdictionType, TheirTaxCodeID, TheirTaxCodeDescriptionReadable, Modified, GeocodeTrackerSuggestion_ID)
                                VALUES (@EmployeeID, @GSTaxCodeID, @GSTaxCodeDescriptionReadable, @JurisdictionType, @TheirTaxCodeID, @TheirTaxCodeDescriptionReadable, CURRENT_TIMESTAMP, @GeocodeTrackerSuggestion_ID)", con);
                            uncertainPossibilities.Parameters.AddWithValue("@EmployeeID", result.EmployeeID);
                            uncertainPossibilities.Parameters.AddWithValue("@GSTaxCodeID", codePossibility.GSTaxCodeID ?? "");
                            uncertainPossibilities.Parameters.AddWithValue("@GSTaxCodeDescriptionReadable", codePossibility.GSTaxCodeDescriptionReadable ?? "");
                            uncertainPossibilities.Parameters.AddWithValue("@JurisdictionType", codePossibility.JurisdictionType ?? "");
                            uncertainPossibilities.Parameters.AddWithValue("@TheirTaxCodeID", codePossibility.TheirTaxCodeID ?? "");
                            uncertainPossibilities.Parameters.AddWithValue("@TheirTaxCodeDescriptionReadable", codePossibility.TheirTaxCodeDescriptionReadable ?? "");
                            uncertainPossibilities.Parameters.AddWithValue("@GeocodeTrackerSuggestion_ID", parentResultResultResultResultID_PossibilityChildLayer);

                            uncertainPossibilities.ExecuteNonQuery();
                        }
                    }
                }

                // Jurisdictions belong to the parent row rather than to a suggestion, so they are
                // written once per employee whatever the number of suggestions.
                if (result.Jurisdictions != null)
                {
                    foreach (var jurisdiction in result.Jurisdictions)
                    {
                        SqlCommand uncertainPossibilities = new SqlCommand(@"INSERT INTO GS_EEGeocodeTrackerResultJurisdictions
                             (	EmployeeID, DexID, Jurisdiction, JurisAbbreviation, JurisName, JurisType, Segment, IsCertain, Modified, GeocodeTrackerResults_ID )
                           VALUES (@EmployeeID, @DexID, @Jurisdiction, @JurisAbbreviation, @JurisName, @JurisType, @Segment, @IsCertain, CURRENT_TIMESTAMP, @GeocodeTrackerResults_ID)", con);
                        uncertainPossibilities.Parameters.AddWithValue("@EmployeeID", result.EmployeeID);
                        uncertainPossibilities.Parameters.AddWithValue("@DexID", result.DexID);
                        uncertainPossibilities.Parameters.AddWithValue("@Jurisdiction", jurisdiction.Jurisdiction);
                        uncertainPossibilities.Parameters.AddWithValue("@JurisAbbreviation", jurisdiction.JurisdictionAbbreviation ?? "");
                        uncertainPossibilities.Parameters.AddWithValue("@JurisName", jurisdiction.JurisdictionName ?? "");
                        uncertainPossibilities.Parameters.AddWithValue("@JurisType", jurisdiction.JurisdictionType ?? "");
                        uncertainPossibilities.Parameters.AddWithValue("@Segment", jurisdiction.Segment ?? "");
                        uncertainPossibilities.Parameters.AddWithValue("@IsCertain", jurisdiction.IsCertain ? 1 : 0);
                        uncertainPossibilities.Parameters.AddWithValue("@GeocodeTrackerResults_ID", parentResultResultResultResultID);

                        uncertainPossibilities.ExecuteNonQuery();
                    }
                }
            }

            // Checksums are written only after every employee's rows are stored. The TaxCodes pass
            // runs before the Preserve pass, so an employee that appears in both ends with
            // Preserve as its last update.
            var employeeCycles = comparisons.Select(x => x.EmployeeID).Distinct();
            foreach (var employeeID in employeeCycles)
            {
                // Only employees whose suggestions are all WeBeCool get their checksum updated
                // with the reason TaxCodes.
                if (comparisons.Where(row => row.EmployeeID == employeeID).All(row => row.ConflictType == GeoTaxCodeConflictType.WeBeCool))
                {
                    PayrollInspectorPackageStuffs.GeoTaxCodeComparison resultsToWriteInformationFrom = comparisons.FirstOrDefault(x => x.EmployeeID == employeeID);
                    // The checksum is written under the NativeID and CurrentTaxCodesChecksum of
                    // the employee's first comparison.
                    GenericData.UpdateGSDPIChecksum(con, trackerID, resultsToWriteInformationFrom.EmployeeFacts.NativeID, string.Empty, resultsToWriteInformationFrom.EmployeeFacts.CurrentTaxCodesChecksum, Utils.ReasonsToUpdateChecksums.TaxCodes);
                }
            }

            foreach (var pair in cachedChecksumsThatSupposedlyErrored)
            {
                // Each pair carries the checksum taken from the employee's first comparison when
                // the pair was collected.
                GenericData.UpdateGSDPIChecksum(con, trackerID, pair.Item1, string.Empty, pair.Item2, Utils.ReasonsToUpdateChecksums.Preserve);
            }
        }


        // Deletes finalized results that the current entity re-inspected, then finalizes the current entity's results
        public static Object FinalizeInspection(SqlConnection con, string trackerID)
		{
            if (con.State != ConnectionState.Open)
                con.Open();

            // The order matters here. Finalized rows that this entity has re-inspected are removed
            // first, and only then are this entity's rows turned into finalized rows. In the other
            // order, the delete would also remove the rows just finalized.
            ClearInspectionResults(con, true);

            // A blank InspectedBy marks a row as finalized. GetResultsBatch and
            // GetResultStatistics read only rows whose InspectedBy is blank.
            using (SqlCommand unsetConfiguredCmd = new SqlCommand(" UPDATE GS_EEGeocodeTrackerResults SET InspectedBy = @newInspectedBy WHERE InspectedBy = @oldInspectedBy", con))
            {
                unsetConfiguredCmd.Parameters.AddWithValue("@newInspectedBy", string.Empty);
                unsetConfiguredCmd.Parameters.AddWithValue("@oldInspectedBy", LimitingFactorFilter.EntityID);
                unsetConfiguredCmd.ExecuteNonQuery();
            }
            return null;
		}


		
		/// <summary>
		/// Applies the resolutions this entity has queued in GS_EEGeocodeResultResolutions, reading
		/// them in ascending ID order in batches of 10,000. An Ignore resolution records an ignored
		/// code in GS_EEGeocodeIgnoredCodes and logs it. Any other resolution changes the
		/// employee's records through RepairEmployeeGeocodedTaxCodes and stores the outcome in
		/// RepairError.
		/// </summary>
		public static void ApplyUpdates(SqlConnection con, string trackerID)
		{
			if (con.State != ConnectionState.Open)
				con.Open();            

            // Holds every SpecialTaxCode in GO_TAXCODEMAPPING. A GS code found in it is handled
            // through the special-code path when a code is added or removed.
            List<string> specialGSCodesThatTheUserHasMapped = new List<string>();
            // The whole list is read, and its reader closed, before any resolution is applied.
            using (GSSqlDataReader dr = SqlUtils.GetReader("select SpecialTaxCode from GO_TAXCODEMAPPING", con))
            {
                while (dr.Read())
                {
                    specialGSCodesThatTheUserHasMapped.Add(dr.GetString(0));
                }
            }

            int totalRecordCount;

            // The total counts every resolution row, while batches only read this entity's rows.
            // The loop therefore also ends when a batch comes back empty.
            totalRecordCount = int.Parse(new SqlCommand("Select count(*) FROM [GS_EEGeocodeResultResolutions]", con).ExecuteScalar().ToString());

            // index starts at 0, so the first batch takes every resolution ID above 0.
            int recordsExamined = 0;
            int index = 0;
            const int NumberOfRecordsToSendAtOnce = 10000;
            while (recordsExamined < totalRecordCount)
            {
                List<RecommendCodesResolution> resolutionsToApply = GetResolutionsToApply(con, index, NumberOfRecordsToSendAtOnce);
                if (resolutionsToApply.Count == 0)
                    break;
                recordsExamined += resolutionsToApply.Count;
                // The last resolution ID becomes the starting point for the next batch, so batches
                // move forward by ID rather than by row position.
                index = (int)resolutionsToApply.Last().BatchOrdinal;

                List<string> inginoredChecksum = new List<string>();

                foreach (var resolutionToApply in resolutionsToApply)
                {
                    if (resolutionToApply.ConflictType == "Ignore")
                    {
                        // Duplicates within one batch are skipped here. The SQL IF NOT EXISTS also
                        // prevents duplicates across batches and across runs.
                        if (!inginoredChecksum.Contains("EmployeeID: " + resolutionToApply.EmployeeID + " TaxCode: " + resolutionToApply.DesiredGSTaxCodeID))
                        {
                            // IF NOT EXISTS matches on employee, code and checksum together. The
                            // same code ignored again under a new checksum therefore adds a second
                            // row, and GetIgnoredCodesForEachEmp later removes whichever row has a
                            // stale checksum.
                            SqlCommand ignoreInsert =
                                     new SqlCommand(@"
                            IF NOT EXISTS (SELECT 1 FROM GS_EEGeocodeIgnoredCodes WHERE EmployeeID = @EEID AND GSTaxCode = @GSCode AND Checksum = @CheckSum)
                                INSERT INTO [dbo].[GS_EEGeocodeIgnoredCodes]
                               ([EmployeeID]
                               ,[GSTaxCode]
                               ,[Checksum]
                               ,[LastChangedDateOffset])
                            VALUES
                               (@EEID
                               ,@GSCode
                               ,@CheckSum
                               ,@Date)", con);
                            ignoreInsert.Parameters.AddWithValue(@"EEID", resolutionToApply.EmployeeID);
                            ignoreInsert.Parameters.AddWithValue(@"GSCode", resolutionToApply.DesiredGSTaxCodeID);
                            ignoreInsert.Parameters.AddWithValue(@"CheckSum", resolutionToApply.Checksum);
                            // Only the date part is stored, as a short date string in the current
                            // culture.
                            ignoreInsert.Parameters.AddWithValue(@"Date", DateTime.Now.ToShortDateString());

                            ignoreInsert.ExecuteNonQuery();
                            // The success event is logged whether or not IF NOT EXISTS actually
                            // inserted a row.
                            TheirCompanyLogger.For().LogFullEvent(resolutionToApply.EmployeeID, "Tracker.ResolutionWizard", trackerID, "", EventInitiators.System, "Successfully Ignored EE Tax Code Suggestions", resolutionToApply.ToString(), EventReportVisibility.Public, "Checksum updatedto " + resolutionToApply.Checksum.ToString());
                            inginoredChecksum.Add("EmployeeID: " + resolutionToApply.EmployeeID + " TaxCode: " + resolutionToApply.DesiredGSTaxCodeID);
                        }
                    }
                    else
                    {
                        // RepairEmployeeGeocodedTaxCodes fills RepairError on the resolution
                        // object, and the update below stores it for this resolution.
                        if (!RepairEmployeeGeocodedTaxCodes(specialGSCodesThatTheUserHasMapped, resolutionToApply, con))
                        {
                            TheirCompanyLogger.For().LogFullEvent(resolutionToApply.EmployeeID, "Error while repairing Tax Code Suggestion", LimitingFactorFilter.EntityID, "", EventInitiators.System, resolutionToApply.RepairError, resolutionToApply.ToString(), EventReportVisibility.Public);
                        }
                        // RepairError is written even when it is null, which clears an error left
                        // by an earlier run.
                        using (SqlCommand logTaxCodeUpdateIssue = new SqlCommand("UPDATE GS_EEGeocodeResultResolutions SET [RepairError] = @repairError WHERE [GS_EEGeocodeResultResolutions_ID] = @resolutionID", con))
                        {
                            logTaxCodeUpdateIssue.Parameters.AddWithValue(@"repairError", (object)resolutionToApply.RepairError ?? DBNull.Value);
                            logTaxCodeUpdateIssue.Parameters.AddWithValue(@"resolutionID", resolutionToApply.BatchOrdinal);
                            logTaxCodeUpdateIssue.ExecuteNonQuery();
                        }
                    }
                }
            }
		}






        /// <summary>
        /// Runs a remove step, an add step or both, chosen by ConflictType and by which codes are
        /// present, and returns true when no step reported an error. Incorrect runs both, removing
        /// the existing code and then adding the desired one. Missing with both codes present only
        /// adds, and TooMany only removes. Any other conflict type, such as Uncertain, with both
        /// codes present runs neither step and returns true. If the remove step fails, the add step
        /// is not tried.
        /// </summary>
        internal static bool RepairEmployeeGeocodedTaxCodes(List<string> specialGSCodesThatTheUserHasMapped, RecommendCodesResolution resolutionToApply, SqlConnection con)
        {
            string returnValue = null;

            // RepairError is reset first so an error from an earlier attempt does not survive a
            // successful run.
            resolutionToApply.RepairError = null;
            
            if (con.State != ConnectionState.Open)
                con.Open();

            // if the conflict type is "Missing" do not try to remove a code because it does not exist today.
            // likewise the lack of a desired code suggest that we don't "add".
            if (resolutionToApply.ConflictType == PayrollInspectorPackageStuffs.GeoTaxCodeConflictType.TooMany.ToString() ||
                resolutionToApply.ConflictType == PayrollInspectorPackageStuffs.GeoTaxCodeConflictType.Incorrect.ToString() ||
                resolutionToApply.DesiredGSTaxCodeID == null)
            {
                // The existing package code, jurisdiction and tax type decide which employee
                // record the removal touches.
                DissassociateEmployeeTaxCodeInGP(con, specialGSCodesThatTheUserHasMapped, resolutionToApply.EmployeeID, resolutionToApply.ExistingGSTaxCodeID, resolutionToApply.ExistingTheirTaxCodeID, resolutionToApply.ExistingJurisdictionType, resolutionToApply.TaxType, resolutionToApply.TaxSubType, out returnValue);
                resolutionToApply.RepairError = returnValue;
                if (!string.IsNullOrWhiteSpace(resolutionToApply.RepairError))
                {
                    resolutionToApply.RepairError = "Error while attempting to remove " +
                                                    resolutionToApply.ExistingJurisdictionType + " tax code " +
                                                    resolutionToApply.ExistingFriendlyDescription +
                                                    " from employee # " + resolutionToApply.EmployeeID + ": " +
                                                    resolutionToApply.RepairError;
                    return false;
                }
            }

            // if the conflict type is "TooMany" then do NOT try to add a code because it already would have been there.
            // likewise the lack of an existing code suggests that we don't "remove"
            if (resolutionToApply.ConflictType == PayrollInspectorPackageStuffs.GeoTaxCodeConflictType.Missing.ToString() ||
                resolutionToApply.ConflictType == PayrollInspectorPackageStuffs.GeoTaxCodeConflictType.Incorrect.ToString() ||
                resolutionToApply.ExistingGSTaxCodeID == null)
            {
                // The W-4 information only matters when the add ends up creating or updating a
                // state tax row.
                AssociateEmployeeTaxCodeInGP(con, specialGSCodesThatTheUserHasMapped, resolutionToApply.EmployeeID, resolutionToApply.DesiredGSTaxCodeID, resolutionToApply.DesiredTheirTaxCodeID, resolutionToApply.DesiredJurisdictionType, resolutionToApply.TaxType, resolutionToApply.TaxSubType, resolutionToApply.W4Information, out returnValue);
                resolutionToApply.RepairError = returnValue;
                if (!string.IsNullOrWhiteSpace(resolutionToApply.RepairError))
                {
                    resolutionToApply.RepairError = "Error while attempting to add " +
                                                    resolutionToApply.ExistingJurisdictionType + " tax code " +
                                                    resolutionToApply.ExistingFriendlyDescription +
                                                    " from employee # " + resolutionToApply.EmployeeID + ": " +
                                                    resolutionToApply.RepairError;
                    return false;
                }
            }
            // Reached only when every step that ran reported no error.
            return true;
        }

        /// <summary>
        /// Routes an add by code kind. A code listed in GO_TAXCODEMAPPING takes the special path. A
        /// Local code goes to local handling even with a tax type of Unemployment. A Withholding
        /// code that is not Local becomes a state tax row. A State Unemployment code with a blank
        /// subtype sets the unemployment state. Anything else is logged and returned as an error.
        /// </summary>
        private static void AssociateEmployeeTaxCodeInGP(SqlConnection con, List<string> specialGSCodesThatTheUserHasMapped, string employeeID, string desiredGSTaxCodeID, string desiredTheirTaxCodeID,
            string desiredJurisdictionType, string taxType, string taxSubType, RecommendCodesW4 w4Information, out string error)
        {
            error = null;
            
            // Codes listed in GO_TAXCODEMAPPING are applied through deduction, benefit or local
            // tax records instead of state tax records.
            if (specialGSCodesThatTheUserHasMapped.Contains(desiredGSTaxCodeID))
            {
                // A special code needs a package code to look up its mapping, so without one the
                // add is refused with an error.
                if (string.IsNullOrWhiteSpace(desiredTheirTaxCodeID))
                {
                    error = "This withholding must be added using a deduction code since GP does not support withholding using a traditional tax code. No valid deduction code was found within GP to use for this withholding.";
                    return;
                }
                // AssociateSpecialCodeFromEmployee can also throw instead of returning an error,
                // and that exception is not caught on this path.
                error = AssociateSpecialCodeFromEmployee(con, employeeID, desiredGSTaxCodeID, desiredTheirTaxCodeID);
            }
            else
            {
                // Local jurisdictions go to local tax handling whatever their tax type. Other
                // withholding codes are treated as state codes.
                if (taxType == "Withholding" || desiredJurisdictionType == "Local")
                {
                    if (desiredJurisdictionType == "Local")
                    {
                        error = AssociateLocalTaxCodeToEEAddingToPackageIfNeeded(con, employeeID,
                            desiredTheirTaxCodeID, desiredGSTaxCodeID);
                    }
                    else
                    {
                        error = AssociateStateTaxCodeToEE(con, employeeID, desiredTheirTaxCodeID,
                            desiredGSTaxCodeID, w4Information);
                    }
                }
                else if (taxType == "Unemployment" && string.IsNullOrWhiteSpace(taxSubType) &&
                         desiredJurisdictionType == "State")
                {
                    error = AssociateSUITaxCodeToEmployee(con, employeeID, desiredTheirTaxCodeID, desiredGSTaxCodeID);
                }
                else
                {
                    TheirCompanyLogger.For()
                        .LogFullEvent(null, "Package.AssociateCode", null, null, EventInitiators.System,
                            "Error Associating Code",
                            "I was asked to add a code " + desiredGSTaxCodeID + " to employee " + employeeID +
                            " but I couldn't figure out what kind of code it is and thus couldn't add it.",
                            EventReportVisibility.Public);
                    error = "Unable to associate this code";
                }
            }
        }

        #region Associate/Disassociate GP code

        /// <summary>
        /// Sets SUTASTAT on UPR00100 and then on every UPR00400 row of the employee. A
        /// two-character package code such as PA is used as it is, while a null one or one of any
        /// other length falls back to the GS code with SUI removed. If the second update fails
        /// after the first succeeded, the first change stays and an error string is returned.
        /// </summary>
        private static string AssociateSUITaxCodeToEmployee(SqlConnection con, string employeeID, string desiredTheirTaxCodeID, string desiredGSTaxCodeID)
        {
            string returnValue = null;
            // When the package code is not exactly two characters, "SUI" is removed from the GS
            // code, so "SUIPA" becomes "PA".
            if ((desiredTheirTaxCodeID == null) || (desiredTheirTaxCodeID.Length != 2) )
            {
                desiredTheirTaxCodeID = desiredGSTaxCodeID.Replace("SUI", "");
            }

            // The same command is reused for the pay-code update, keeping both parameters.
            SqlCommand scmd = new SqlCommand("UPDATE UPR00100 SET SUTASTAT = @SUTASTATE WHERE EMPLOYID = @employid", con);
            scmd.Parameters.AddWithValue(@"employid", employeeID);
            scmd.Parameters.AddWithValue(@"SUTASTATE", desiredTheirTaxCodeID);
            try
            {

                TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is Associating SUI Code With Employee", "EEID: " + employeeID, EventReportVisibility.ApogeeOnly, "SQL: " + scmd.CommandText + "  and parameters " + employeeID + "," + desiredTheirTaxCodeID);
                scmd.ExecuteNonQuery();

                // The same state is set on the employee master record and on all of the employee's
                // pay codes.
                scmd.CommandText = "UPDATE UPR00400 SET SUTASTAT = @SUTASTATE WHERE EMPLOYID = @employid";
                TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is Associating SUI Code With Employee Pay Codes", "EEID: " + employeeID, EventReportVisibility.ApogeeOnly, "SQL: " + scmd.CommandText + "  and parameters " + employeeID + "," + desiredTheirTaxCodeID);
                scmd.ExecuteNonQuery();
                
            }
            catch (Exception exc1)
            {
                returnValue = "Error deleting previously mapped local tax codes the this employee! " + exc1.Message;
            }

            return returnValue;
        }

        /// <summary>
        /// Makes sure the employee has an active UPR00700 row for the state and points UPR00300 at
        /// that state, taking the W-4 values from w4Info or, when it is null, from a fresh
        /// RecommendCodesW4 with a looked-up filing status.
        /// </summary>
        private static string AssociateStateTaxCodeToEE(SqlConnection con, string employeeID, string desiredTheirTaxCodeID, string desiredGSTaxCodeID, RecommendCodesW4 w4Info)
        {
            string returnValue = null;
            // An empty package code is derived from the GS code by removing "SIT", so "SITOH"
            // becomes "OH".
            if (string.IsNullOrEmpty(desiredTheirTaxCodeID))
                desiredTheirTaxCodeID = desiredGSTaxCodeID.Replace("SIT", "");

            if (returnValue != null)
                return returnValue;

            // we're going to add a brand new state tax code for the employee and make all the necessary inserts and updates.
            SqlCommand scmd = new SqlCommand("", con);
            // The count query and the later statements share this command, so the parameters added
            // here stay in use for the whole method.
            scmd.CommandText = "SELECT COUNT(*) FROM UPR00700 st WITH (nolock) WHERE st.EMPLOYID = @employid and st.STATECD = @StateCode";
            scmd.Parameters.AddWithValue(@"employid", employeeID);
            scmd.Parameters.AddWithValue(@"StateCode", desiredTheirTaxCodeID);
            // With one existing row, that row is updated; with no rows, a new one is inserted.
            // With more than one row, neither happens, and only the UPR00300 state update below
            // runs.
            int addedReplacementTaxCode = (int)scmd.ExecuteScalar();

            // A fresh RecommendCodesW4 keeps that type's default values for every field; only
            // FilingStatusCode is then looked up.
            if (w4Info == null)
            {
                w4Info = new RecommendCodesW4();
                string systemDB = GreatPlains.GetSystemDB(con.Database, con);
                // When the system database cannot be found, DYNAMICS is assumed.
                if (string.IsNullOrEmpty(systemDB)) systemDB = @"DYNAMICS";
                TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code Surprised at No W4 Information", "I am surprised to find no W-4 information for AP Code" + desiredTheirTaxCodeID + ", i.e. GS code " + desiredGSTaxCodeID + ". This looked like a state withholding to me so i expected a w4 info object to help me make the right inserts. I'll be filling in default values.", EventReportVisibility.ApogeeOnly, "SQL:  [" + scmd.CommandText + "] and with parameters: " + employeeID + ", " + desiredTheirTaxCodeID);
                if (desiredGSTaxCodeID != null)
                {
                    // The default filing status comes from the first two characters of the GS
                    // code.
                    w4Info.FilingStatusCode = SqlUtils.ExecuteAndGetString(@"select top 1 TXFLGSTS from " + systemDB + "..UPR41301 where TAXCODE ='" + desiredGSTaxCodeID.Substring(0, 2).Replace("'", "''") + "'", con);
                }
            }

            // These parameters join @employid and @StateCode, which were added for the count query
            // and stay on the command for the statements built below.
            scmd.Parameters.AddWithValue(@"EXMFBLND", w4Info.ExemptionForBlind);
            scmd.Parameters.AddWithValue(@"EXFBLSPS", w4Info.ExemptionForBlindSpouse);
            scmd.Parameters.AddWithValue(@"EXFORO65", w4Info.ExemptionForOver65);
            scmd.Parameters.AddWithValue(@"EXMFRSLF", w4Info.ExemptionForSelf);
            scmd.Parameters.AddWithValue(@"EXMFSPAL", w4Info.ExemptionForSpecialAllowance);
            scmd.Parameters.AddWithValue(@"EXMFRSPS", w4Info.ExemptionForSpouse);
            scmd.Parameters.AddWithValue(@"EXFSPO65", w4Info.ExemptionForSpouseOver65);
            scmd.Parameters.AddWithValue(@"PRSNEXPT", w4Info.NumberOfExemptions);
            scmd.Parameters.AddWithValue(@"DEPNDNTS", w4Info.NumberOfDependents);
            scmd.Parameters.AddWithValue(@"ADNLALOW", w4Info.AdditionalAllowances);
            scmd.Parameters.AddWithValue(@"FilingStatusCode", w4Info.FilingStatusCode);
            scmd.Parameters.AddWithValue(@"ADSTWHDG", w4Info.AdditionalWithholding);

            string choice = null;
            // The update reactivates the row and writes the W-4 values, setting the estimated
            // deduction, exempt amount and estimated withholding to zero.
            if (addedReplacementTaxCode == 1)
            {
                choice = "Updating Exsiting State Tax Code To Active and Correct Values";

                scmd.CommandText = "UPDATE UPR00700 set INACTIVE = 0, "
                  + " TXFLGSTS= @FilingStatusCode, "
                + @" EXMFBLND = @EXMFBLND,
			EXFBLSPS = @EXFBLSPS,
			EXFORO65 =@EXFORO65,
			EXMFRSLF = @EXMFRSLF,
			EXMFSPAL = @EXMFSPAL,
			EXMFRSPS = @EXMFRSPS,
			EXFSPO65 =@EXFSPO65,
			PRSNEXPT =@PRSNEXPT,
			DEPNDNTS =@DEPNDNTS,
			ADNLALOW =@ADNLALOW,
			ESTDEDAL = 0,
			EXMTAMNT = 0,
			ADSTWHDG = @ADSTWHDG,
			ESTSTWHD = 0 
			where EMPLOYID = @employid and STATECD = @StateCode";

            }
            else if (addedReplacementTaxCode == 0)
            {
                choice = "Inserting New State Tax Code";
                // The insert selects from UPR00100, so nothing is inserted when the employee does
                // not exist.
                scmd.CommandText = "INSERT INTO UPR00700(EMPLOYID, STATECD, TXFLGSTS, EXMFBLND, EXFBLSPS, EXFORO65, EXMFRSLF, EXMFSPAL, EXMFRSPS, EXFSPO65, PRSNEXPT, DEPNDNTS, ADNLALOW, ESTDEDAL, EXMTAMNT, ADSTWHDG, ESTSTWHD, INACTIVE, NOTEINDX) "
                    + " (SELECT @employid as EMPLOYID, @StateCode as STATECD, @FilingStatusCode as TXFLGSTS, @EXMFBLND as EXMFBLND, @EXFBLSPS as EXFBLSPS, @EXFORO65 as EXFORO65, @EXMFRSLF AS EXMFRSLF, @EXMFSPAL as EXMFSPAL,@EXMFRSPS as EXMFRSPS,@EXFSPO65 as EXFSPO65,@PRSNEXPT as PRSNEXPT,@DEPNDNTS as DEPNDNTS,@ADNLALOW as ADNLALOW,0 as ESTDEDAL,0 as EXMTAMNT,@ADSTWHDG as ADSTWHDG,0 as ESTSTWHD,0 as INACTIVE,0 as  NOTEINDX "
                    + " FROM UPR00100 e WHERE e.EMPLOYID = @employid)";
            }

            // The employee's tax record is also pointed at this state.
            scmd.CommandText += "; update UPR00300 set  STATECD = @StateCode where EMPLOYID = @employid";
            // The chosen statement and the UPR00300 update go to the server as one batch. An
            // exception is logged and returned as an error string that names the chosen action.
            try
            {
                TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is Associating State Tax Code With Employee", choice + " for EEID: " + employeeID, EventReportVisibility.ApogeeOnly, "SQL:  [" + scmd.CommandText + "] and with parameters: " + employeeID + ", " + desiredTheirTaxCodeID);
                scmd.ExecuteNonQuery();
            }
            catch (Exception exc1)
            {
                returnValue = "Exception " + choice + " for Code " + desiredTheirTaxCodeID + " for employee " + employeeID + "!  " + exc1.Message;
                TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Error Associating State Tax Code With Employee", returnValue, EventReportVisibility.ApogeeOnly, "SQL:  [" + scmd.CommandText + "] and with parameters: " + employeeID + ", " + desiredTheirTaxCodeID, exc1);
                return returnValue;
            }
             
            return returnValue;
        }       

        /// <summary>
        /// Looks up the code's package mapping and table type in GO_TAXCODEMAPPING and adds or
        /// reactivates the matching employee record. Type 2 works on deductions in UPR00500 and
        /// type 3 on benefits in UPR00600; in both, existing rows are reactivated and a missing row
        /// is copied from the master table. Type 5 goes to local tax handling, and any other type
        /// throws NotSupportedException. Database errors inside the deduction and benefit branches
        /// come back as strings, while the null and mismatch checks throw.
        /// </summary>
        private static string AssociateSpecialCodeFromEmployee(SqlConnection con, string employeeID, string desiredGSTaxCodeID, string desiredTheirTaxCodeID)
        {
            string returnValue = null;
            if (desiredTheirTaxCodeID == null)
            {
                throw new Exception("The accounting package does not already have a tax ID set up for the special code " + desiredGSTaxCodeID + " and therefore it can not be added to this employee.");
            }

            // The GS code is inserted into the lookup text with its single quotes doubled, and a
            // null code is looked up as an empty string.
            string deduction = SqlUtils.ExecuteAndGetString("select LocalMapping from GO_TAXCODEMAPPING where SpecialTaxCode = '" + (desiredGSTaxCodeID ?? "").Replace("'", "''") + "'", con);
            // The integer Type is cast straight to PayrollTableTypes, so an unlisted number
            // becomes an enum value that matches no branch below.
            PayrollTableTypes type = (PayrollTableTypes)SqlUtils.ExecuteScalarInt("select [Type] from GO_TAXCODEMAPPING where SpecialTaxCode = '" + (desiredGSTaxCodeID ?? "").Replace("'", "''") + "'", con);
            // A mismatch throws instead of returning an error string. Nothing on the path up to
            // ApplyUpdates catches it, so it ends the whole apply run.
            if (deduction != desiredTheirTaxCodeID) { throw new Exception("I was asked to add GS code " + desiredGSTaxCodeID + " which allegedly mapped to their tax code " + desiredTheirTaxCodeID + ", but when i actually went to remove it i found that it really mapped to " + deduction + "... their tax code id that you want removed appears to be mis-matched to the GS tax code you want removed."); }

            if (PayrollTableTypes.StateTax == type)
            {
                try
                {
                    SqlCommand scmd = new SqlCommand("select count(*) from UPR00500 WHERE EMPLOYID = @employid AND DEDUCTON = @deduction", con);
                    scmd.Parameters.AddWithValue(@"employid", employeeID);
                    scmd.Parameters.AddWithValue(@"deduction", deduction);
                    int existingRows = (int)scmd.ExecuteScalar();
                    TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is Associating Special Code With Employee", "EE " + employeeID + " and found " + existingRows.ToString() + " rows already there", EventReportVisibility.ApogeeOnly, scmd.CommandText + "  and parameters " + employeeID + "," + deduction);
                    // Any number of existing rows above zero leads to reactivating all of them.
                    if (existingRows > 0)
                    {
                        scmd.CommandText = "UPDATE UPR00500 SET INACTIVE = 0 WHERE EMPLOYID = @employid AND DEDUCTON = @deduction";
                        scmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // A new employee deduction copies every setting from the deduction master
                        // record in UPR40900.
                        scmd.CommandText = "INSERT INTO UPR00500 (EMPLOYID, DEDUCTON, INACTIVE, DEDBEGDT, DEDENDDT, VARDEDTN, DEDNFREQ, TXSHANTY, SFRFEDTX, SHFRFICA, SHFRSTTX, SFRLCLTX, BSDORCDS,DEDNMTHD,DEDFRMLA,DEDNPRCT_1,DEDNPRCT_2,DEDNPRCT_3,DEDNPRCT_4,DEDNPRCT_5,DEDCAMNT_1,DEDCAMNT_2,DEDCAMNT_3,DEDCAMNT_4,DEDCAMNT_5,DEDTRMAX_1,DEDTRMAX_2,DEDTRMAX_3,DEDTRMAX_4,DEDTRMAX_5,DETRMXUN_1,DETRMXUN_2,DETRMXUN_3,DETRMXUN_4,DETRMXUN_5,DEPYPRMX,DEDYRMAX,DEDLTMAX,W2BXNMBR,W2BXLABL,NOTEINDX,DATAENTDFLT ) "
                            + "select @employid AS EMPLOYID, DEDUCTON, INACTIVE, DEDBEGDT, DEDENDDT, VARDEDTN, DEDNFREQ, TXSHANTY, SFRFEDTX, SHFRFICA, SHFRSTTX, SFRLCLTX, BSDORCDS,DEDNMTHD,DEDFRMLA,DEDNPRCT_1,DEDNPRCT_2,DEDNPRCT_3,DEDNPRCT_4,DEDNPRCT_5,DEDCAMNT_1,DEDCAMNT_2,DEDCAMNT_3,DEDCAMNT_4,DEDCAMNT_5,DEDTRMAX_1,DEDTRMAX_2,DEDTRMAX_3,DEDTRMAX_4,DEDTRMAX_5,DETRMXUN_1,DETRMXUN_2,DETRMXUN_3,DETRMXUN_4,DETRMXUN_5,DEPYPRMX,DEDYRMAX,DEDLTMAX,W2BXNMBR,W2BXLABL,NOTEINDX,DATAENTDFLT FROM UPR40900 WHERE DEDUCTON = @deduction";
                        scmd.ExecuteNonQuery();
                    }
                }
                catch (Exception exc1)
                {
                    returnValue = "Error inserting/updating previously mapped employee deduction code to the this employee! " + exc1.Message;
                }
            }
            else if (PayrollTableTypes.Benefits == type)
            {
                try
                {
                    // The package code found in the mapping is used as the benefit code.
                    SqlCommand scmd = new SqlCommand("select count(*) from UPR00600 WHERE EMPLOYID = @employid AND BENEFIT = @benefit", con);
                    scmd.Parameters.AddWithValue(@"employid", employeeID);
                    scmd.Parameters.AddWithValue(@"benefit", deduction);
                    int existingRows = (int)scmd.ExecuteScalar();
                    TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is Associating Special Code With Employee", "EE " + employeeID + " and found " + existingRows.ToString() + " benefit rows already there", EventReportVisibility.ApogeeOnly, scmd.CommandText + "  and parameters " + employeeID + "," + deduction);
                    if (existingRows > 0)
                    {
                        scmd.CommandText = "UPDATE UPR00600 SET INACTIVE = 0 WHERE EMPLOYID = @employid AND BENEFIT = @benefit";
                        scmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // A new benefit copies its master record in UPR40800, except that LTDBNFIT
                        // starts at 0.
                        scmd.CommandText = @"INSERT INTO [dbo].[UPR00600] (
		  [EMPLOYID]
		  ,[BENEFIT]
		  ,[INACTIVE]
		  ,[BNFBEGDT]
		  ,[BNFENDDT]
		  ,[VARBENFT]
		  ,[BNFTFREQ]
		  ,[TAXABLE]
		  ,[SBJTFDTX]
		  ,[SBJTSSEC]
		  ,[SBJTMCAR]
		  ,[SBJTSTTX]
		  ,[SBJTLTAX]
		  ,[SBJTFUTA]
		  ,[SBJTSUTA]
		  ,[FFEDTXRT]
		  ,[FLSTTXRT]
		  ,[BORCDTYP]
		  ,[BSDORCDS]
		  ,[BNFTMTHD]
		  ,[BNFFRMLA]
		  ,[BNFPRCNT_1]
		  ,[BNFPRCNT_2]
		  ,[BNFPRCNT_3]
		  ,[BNFPRCNT_4]
		  ,[BNFPRCNT_5]
		  ,[BNFITAMT_1]
		  ,[BNFITAMT_2]
		  ,[BNFITAMT_3]
		  ,[BNFITAMT_4]
		  ,[BNFITAMT_5]
		  ,[BNFTRMAX_1]
		  ,[BNFTRMAX_2]
		  ,[BNFTRMAX_3]
		  ,[BNFTRMAX_4]
		  ,[BNFTRMAX_5]
		  ,[BNTRMXUN_1]
		  ,[BNTRMXUN_2]
		  ,[BNTRMXUN_3]
		  ,[BNTRMXUN_4]
		  ,[BNTRMXUN_5]
		  ,[BNPAYPMX]
		  ,[BNFYRMAX]
		  ,[BNFLFMAX]
		  ,[W2BXNMBR]
		  ,[W2BXLABL]
		  ,[NOTEINDX]
		  ,[LTDBNFIT]
		  ,[DATAENTDFLT]
		  ,[EMPLRMAXMAT]
		  )
	SELECT @employid
		  ,@benefit
		  ,m.INACTIVE
		  ,m.BNFBEGDT
		  ,m.BNFENDDT 
		  ,m.VARBENFT
		  ,m.BNFTFREQ
		  ,m.TAXABLE
		  ,m.SBJTFDTX
		  ,m.SBJTSSEC
		  ,m.SBJTMCAR
		  ,m.SBJTSTTX
		  ,m.SBJTLTAX
		  ,m.SBJTFUTA
		  ,m.SBJTSUTA
		  ,m.FFEDTXRT
		  ,m.FLSTTXRT
		  ,m.BORCDTYP
		  ,m.BSDORCDS  
		  ,m.BNFTMTHD      
		  ,m.BNFFRMLA
		  ,m.BNFPRCNT_1     
		  ,m.BNFPRCNT_2
		  ,m.BNFPRCNT_3
		  ,m.BNFPRCNT_4
		  ,m.BNFPRCNT_5
		  ,m.BNFITAMT_1    
		  ,m.BNFITAMT_2
		  ,m.BNFITAMT_3
		  ,m.BNFITAMT_4
		  ,m.BNFITAMT_5
		  ,m.BNFTRMAX_1
		  ,m.BNFTRMAX_2
		  ,m.BNFTRMAX_3
		  ,m.BNFTRMAX_4
		  ,m.BNFTRMAX_5
		  ,m.BNTRMXUN_1
		  ,m.BNTRMXUN_2
		  ,m.BNTRMXUN_3
		  ,m.BNTRMXUN_4
		  ,m.BNTRMXUN_5
		  ,m.BNPAYPMX
		  ,m.BNFYRMAX
		  ,m.BNFLFMAX
		  ,m.W2BXNMBR
		  ,m.W2BXLABL
		  ,m.NOTEINDX
		  ,0
		  ,m.DATAENTDFLT
		  ,m.EMPLRMAXMAT
	FROM UPR40800 m where m.BENEFIT = @benefit";
                        scmd.ExecuteNonQuery();
                    }
                }
                catch (Exception exc1)
                {
                    returnValue = "Error inserting/updating previously mapped employee benefit code to the this employee! " + exc1.Message;
                }
            }
            else if (PayrollTableTypes.LocalTax == type)
            {
                // Here the mapped package code is passed as the local code, so the local method
                // does not need to create it from the GS code.
                returnValue = AssociateLocalTaxCodeToEEAddingToPackageIfNeeded(con, employeeID, deduction, desiredGSTaxCodeID);
            }
            else
            {
                throw new NotSupportedException();
            }
            return returnValue;
        }

        /// <summary>
        /// Makes sure the employee has an active UPR00800 row for the local code. When only the GS
        /// code is known, that code is first created in the package and mapped to itself, and then
        /// used as the package code.
        /// </summary>
        public static String AssociateLocalTaxCodeToEEAddingToPackageIfNeeded(SqlConnection scon, string employeeID, string correctLocalPackageEITCode, string correctSyvetixEITCode)
        {
            string returnValue = null;
            
            // When no package code is given, the Syvetix code is fetched and created in GP, and
            // the same code is then used as the package code.
            if (string.IsNullOrEmpty(correctLocalPackageEITCode))
            {
                TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is Associating Local Tax Code With Employee", "Correct GS EIT is " + correctSyvetixEITCode + ", correctlocal package code is NULL so this tax code will be added to the AP", EventReportVisibility.ApogeeOnly);
                AddCorrectGPLocalTaxCodeIfNotExists(employeeID, correctSyvetixEITCode, scon, "RecommendCodesTracker", "", out returnValue);
                correctLocalPackageEITCode = correctSyvetixEITCode;
            }            

            // An error from creating the code stops here, before any employee row is touched.
            if (returnValue != null)
                return returnValue;

            // With one matching row it is reactivated, with none a row is inserted, and with more
            // than one nothing changes.
            SqlCommand scmd = new SqlCommand(@"SELECT COUNT(*) FROM UPR00800 lt with (nolock)  WHERE lt.EMPLOYID = @employid and lt.LOCALTAX = @localtax", scon);
            scmd.Parameters.AddWithValue(@"employid", employeeID);
            scmd.Parameters.AddWithValue(@"localtax", correctLocalPackageEITCode);
            int addedReplacementTaxCode = (int)scmd.ExecuteScalar();
            // An existing row is reactivated. With no row, one is inserted. With more than one
            // row, nothing changes.
            if (addedReplacementTaxCode == 1)
            {
                // The reactivation runs outside any try block, so a failure here propagates as an
                // exception instead of an error string.
                scmd.CommandText = "UPDATE UPR00800 set INACTIVE = 0 where EMPLOYID = @employid and LOCALTAX = @localtax";
                scmd.ExecuteNonQuery();
            }
            if (addedReplacementTaxCode == 0)
            {
                // The insert selects from the local tax master UPR41400, so nothing is added when
                // that code is missing there.
                scmd = new SqlCommand("INSERT INTO UPR00800(EMPLOYID, LOCALTAX, LCLFGSTS, AULCLTAX, NUMOFEXM, INACTIVE, NOTEINDX, ADTLLOCWTHDNG) "
                                              + "(SELECT @employid as EMPLOYID, @localtax as LOCALTAX, '' as LCLFGTS, 1 as AULCLTAX, 0 as NUMOFEXM, lt.INACTIVE as INACTIVE, lt.NOTEINDX as NOTEINDX, 0.00 as ADTLLOCWTHDNG FROM UPR41400 lt "
                                              + " WHERE LOCALTAX = @localtax)", scon);
                // This is a new command, so both parameters are added again.
                scmd.Parameters.AddWithValue(@"employid", employeeID);
                scmd.Parameters.AddWithValue(@"localtax", correctLocalPackageEITCode);

                try
                {
                    TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is Associating a Local Tax Code With Employee", "EEID: " + employeeID + ", num Rows there=" + addedReplacementTaxCode.ToString("N0"), EventReportVisibility.ApogeeOnly, "SQL:  [" + scmd.CommandText + "] and with parameters: " + employeeID + ", " + correctLocalPackageEITCode);
                    scmd.ExecuteNonQuery();
                }
                catch (Exception exc1)
                {
                    returnValue = "Exception inserting new Local Code for the employee! " + exc1.Message;
                    return returnValue;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Retrieves the local tax code from the web service, writes it into GP and maps it to itself.
        /// </summary>
        /// <param name="employeeID"></param>
        /// <param name="correctSyvetixEITCode"></param>
        private static void AddCorrectGPLocalTaxCodeIfNotExists(string employeeID, string correctSyvetixEITCode, SqlConnection scon, string trackerID, string loggingBatchID, out string error)
        {            
            error = null;
            // gscmd is created before the try so the catch block can log its text, which is still
            // empty when the failure came from the web service part.
            SqlCommand gscmd = new SqlCommand();

            try
            {
                // GSService is created with webkey and disposed at the end of the block; the call
                // below passes the key again.
                using (var gsService = new GSService(webkey))
                {
                    TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", trackerID, loggingBatchID, EventInitiators.System,
                        "Package Code is Retrieving LocalTaxCode from GS in preparation for add", correctSyvetixEITCode, EventReportVisibility.ApogeeOnly);
              
                    // The cutoff passed here is an early fixed date, so any existing row for the
                    // code qualifies. The service writes its own error text into the out
                    // parameter, and that text stays there unless the null check or the catch
                    // block below replaces it.
                    var roleRequest = ((GSSecureServiceSoapClient)gsService).GetGSLocalTaxCodeRowFilteredChangedSince(out error, webkey,
                        correctSyvetixEITCode, new DateTime(1900, 1, 1), true);

                    
                    if (roleRequest == null)
                    {
                        error = "Could not add a code for " + correctSyvetixEITCode + " because it was not found in Syvetix' roster.";
                        return;
                    }

                    // The names and values in the response are turned into a DataRow and then into
                    // a LocalTaxCodeObject, which UpdateDB writes under the GS code.
                    System.Data.DataRow drLOCL = SqlUtils.GetDataRowFromWSDataInformation(roleRequest.names, roleRequest.vals);
                    LocalTaxCodeObject lTaxObject = new LocalTaxCodeObject();
                    lTaxObject.ConstructFromRow(drLOCL);

                    // The first two characters of the fetched description are the state. The rest
                    // becomes the description.
                    lTaxObject.State = lTaxObject.Description.Substring(0, 2).Trim();
                    lTaxObject.Description = lTaxObject.Description.Substring(2).Trim();
                    // For example, a fetched description of "PA Some Township" is stored with the
                    // state PA and the description Some Township.
                    lTaxObject.UpdateDB(correctSyvetixEITCode, scon);
                }

                gscmd.Connection = scon;
                // Any existing mapping that uses this code on either side is deleted before the
                // self-mapping is inserted, so exactly one row maps the code to itself.
                gscmd.CommandText = "delete from gslmapping where gslocaltax = @CorrectSyvetixEITCode or gplocaltax = @CorrectSyvetixEITCode;insert into gslmapping (gplocaltax,gslocaltax) values (@CorrectSyvetixEITCode, @CorrectSyvetixEITCode)";
                // The code is sent as a char parameter of size 7 and is used on both sides of the
                // mapping.
                gscmd.Parameters.Add("@CorrectSyvetixEITCode", SqlDbType.Char, 7).Value = correctSyvetixEITCode;

                TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", trackerID, loggingBatchID, EventInitiators.System,
                    "Package Code Ensuring GP->GS Mapping for Local Tax Code", "Correct GS Tax Code: " + correctSyvetixEITCode, EventReportVisibility.ApogeeOnly, gscmd.CommandText);
                gscmd.ExecuteNonQuery();
            }
            catch (Exception exc1)
            {
                TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", trackerID, loggingBatchID, EventInitiators.System,
                    "Unexpected Error Retrieving GS Code and adding to GP", "GS Tax Code: " + correctSyvetixEITCode + ", trying to add for employee " + employeeID, 
                    EventReportVisibility.ApogeeOnly, gscmd.CommandText, exc1);
                // exc1.ToString() includes the exception type and stack trace, so the returned
                // error carries all of it.
                error = "Error while attempting to add the Syvetix local tax code '" + correctSyvetixEITCode + "' into GP. We wanted to add this code so we could associate it with EmployeeID '" + employeeID + "'.  Error: " + exc1.ToString();
            }
        }

        /// <summary>
        /// Mirrors AssociateEmployeeTaxCodeInGP for removal: special codes first, then Local or
        /// Withholding codes, then State Unemployment with a blank subtype. Anything else is logged
        /// and returned as an error.
        /// </summary>
        private static void DissassociateEmployeeTaxCodeInGP(SqlConnection con, List<string> specialGSCodesThatTheUserHasMapped, string employeeID, string existingGSTaxCodeID, string existingTheirTaxCodeID, string existingJurisdictionType, string taxType, string taxSubType,out string error)
        {
            error = null;
            // DisassociateSpecialCodeFromEmployee can throw on a mapping mismatch or an
            // unsupported type, and that exception is not caught on this path.
            if (specialGSCodesThatTheUserHasMapped.Contains(existingGSTaxCodeID))
            {
                error = DisassociateSpecialCodeFromEmployee(con, employeeID, existingGSTaxCodeID, existingTheirTaxCodeID);
            }
            else
            {
                if (taxType == "Withholding" || existingJurisdictionType == "Local")
                {
                    error = DissassociateWithholdingTaxCodeFromEmployee(con, employeeID, existingTheirTaxCodeID, existingJurisdictionType);
                }
                else if (taxType == "Unemployment" && string.IsNullOrWhiteSpace(taxSubType) && existingJurisdictionType == "State")
                {
                    error = DissassociateSUITaxCodeFromEmployee(con, employeeID);
                }
                else
                {
                    TheirCompanyLogger.For().LogFullEvent(employeeID, "Package.DisassociateCode", "RecommendCodesTracker", "", EventInitiators.System, "Error Disassociating Code", "I was asked to remove a code " + existingGSTaxCodeID + " from employee " + employeeID + " but I couldn't figure out what kind of code it is and thus couldn't remove it.", EventReportVisibility.Public);
                    error = "Unable to disassociate this code";
                }
            }
        }

        /// <summary>
        /// Clears SUTASTAT to an empty string on the employee record and then on every pay code of
        /// the employee. Each log entry is written only after its own update succeeds.
        /// </summary>
        private static string DissassociateSUITaxCodeFromEmployee(SqlConnection con, string employeeID)
        {
            string returnValue = null;
            SqlCommand scmd = new SqlCommand("UPDATE UPR00100 SET SUTASTAT = '' WHERE EMPLOYID = @employid", con);
            scmd.Parameters.AddWithValue(@"employid", employeeID);
            try
            {
                scmd.ExecuteNonQuery();
                TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is DisAssociating SUI Code From Employee", "EEID: " + employeeID, EventReportVisibility.ApogeeOnly, "SQL: " + scmd.CommandText + "  and parameters " + employeeID);

                // The command is reused, so @employid stays attached for the pay-code update.
                scmd.CommandText = "UPDATE UPR00400 SET SUTASTAT = '' WHERE EMPLOYID = @employid";
                scmd.ExecuteNonQuery();
                TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is DisAssociating SUI Code From Employee Pay Codes", "EEID: " + employeeID, EventReportVisibility.ApogeeOnly, "SQL: " + scmd.CommandText + "  and parameters " + employeeID);
            }
            catch (Exception exc1)
            {
                returnValue = "Error deleting previously mapped local tax codes the this employee! " + exc1.Message;
            }
            return returnValue;
        }

        /// <summary>
        /// Deactivates a local or state withholding row by setting INACTIVE to 1. Every matching
        /// row is changed, and none when the employee does not have the code.
        /// </summary>
        private static string DissassociateWithholdingTaxCodeFromEmployee(SqlConnection con, string employeeID, string existingTheirTaxCodeID, string existingJurisdictionType)
        {
            string returnValue = null;
            string withholdingTableName = null;
            string taxCodeColumnName = null;
            // Only Local and State jurisdictions are supported. Anything else throws instead of
            // returning an error.
            if (existingJurisdictionType == "Local")
            {
                withholdingTableName = "UPR00800";
                taxCodeColumnName = "LOCALTAX";
            }
            else if (existingJurisdictionType == "State")
            {
                withholdingTableName = "UPR00700";
                taxCodeColumnName = "STATECD";
            }
            else
            {
                throw new ArgumentException("The jurisdictionTypeReceived was not recognized: " + existingJurisdictionType);
            }

            // Rows are set to inactive rather than deleted, which keeps the history linked to
            // them.
            SqlCommand scmd = new SqlCommand("UPDATE " + withholdingTableName + " SET INACTIVE = 1 WHERE EMPLOYID = @employid AND " + taxCodeColumnName + " = @theirtaxcode", con);
            // Table and column names come only from the two fixed choices above, so just the
            // employee and the code travel as parameters.
            scmd.Parameters.AddWithValue(@"employid", employeeID);
            scmd.Parameters.AddWithValue(@"theirtaxcode", existingTheirTaxCodeID);
            try
            {
                TheirCompanyLogger.For()
                    .LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "",
                        EventInitiators.System,
                        "Package Code is Disassociating Withholditng Tax Code From Employee",
                        "EEID: " + employeeID + " and column " + taxCodeColumnName,
                        EventReportVisibility.ApogeeOnly,
                        "SQL: " + scmd.CommandText + "  and parameters " + employeeID + "," + existingTheirTaxCodeID);
                scmd.ExecuteNonQuery();
            }
            catch (Exception exc1)
            {
                returnValue = "Error deleting previously mapped local tax codes the this employee! " + exc1.Message;
            }
            return returnValue;
        }

        /// <summary>
        /// Mirrors AssociateSpecialCodeFromEmployee for removal. The mapping must agree with
        /// existingTheirTaxCodeID; type 2 deactivates the deduction, type 3 the benefit, and type 5
        /// is passed to the withholding method as a Local code.
        /// </summary>
        private static string DisassociateSpecialCodeFromEmployee(SqlConnection con, string employeeID, string existingGSTaxCodeID, string existingTheirTaxCodeID)
        {
            string returnValue = null;
            // A null GS code is looked up as an empty string, with single quotes doubled in the
            // lookup text.
            string deduction = SqlUtils.ExecuteAndGetString("select LocalMapping from GO_TAXCODEMAPPING where SpecialTaxCode = '" + (existingGSTaxCodeID ?? "").Replace("'", "''") + "'", con);
            PayrollTableTypes type = (PayrollTableTypes)SqlUtils.ExecuteScalarInt("select [Type] from GO_TAXCODEMAPPING where SpecialTaxCode = '" + (existingGSTaxCodeID ?? "").Replace("'", "''") + "'", con);
            // A mismatch throws, just as it does on the add path, and ends the apply run.
            if (deduction != existingTheirTaxCodeID) { throw new Exception("I was asked to remove GS code " + existingGSTaxCodeID + " which allegedly mapped to their tax code " + existingTheirTaxCodeID + ", but when i actually went to remove it i found that it really mapped to " + deduction + "... their tax code id that you want removed appears to be mis-matched to the GS tax code you want removed."); }

            // Type 2 is the value shared by StateTax and Deduction, and this branch works on the
            // deduction table.
            if (PayrollTableTypes.StateTax == type)
            {
                //we can't do a delete on this because they may have some history associated with it, so let's set inactive.
                SqlCommand scmd = new SqlCommand("UPDATE UPR00500 SET INACTIVE = 1 WHERE EMPLOYID = @employid AND DEDUCTON = @deduction", con);
                scmd.Parameters.AddWithValue(@"employid", employeeID);
                scmd.Parameters.AddWithValue(@"deduction", deduction);
                try
                {
                    TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is DisAssociating Special Code From Employee", "EEID: " + employeeID + ", locatedwhere=" + type.ToString(), EventReportVisibility.ApogeeOnly, "SQL: " + scmd.CommandText + "  and parameters " + employeeID + "," + deduction);
                    scmd.ExecuteNonQuery();
                }
                catch (Exception exc1)
                {
                    returnValue = "Error deleting previously mapped local tax codes the this employee! " + exc1.Message;
                }
            }
            else if (PayrollTableTypes.Benefits == type)
            {
                //we can't do a delete on this because they may have some history associated with it, so let's set inactive.
                SqlCommand scmd = new SqlCommand("UPDATE UPR00600 SET INACTIVE = 1 WHERE EMPLOYID = @employid AND BENEFIT = @benefit", con);
                scmd.Parameters.AddWithValue(@"employid", employeeID);
                scmd.Parameters.AddWithValue(@"benefit", deduction);
                try
                {
                    TheirCompanyLogger.For().LogFullEvent(employeeID, "Tracker.PackageCode", "RecommendCodesTracker", "", EventInitiators.System, "Package Code is DisAssociating Special Code From Employee", "EEID: " + employeeID + ", locatedwhere=" + type.ToString(), EventReportVisibility.ApogeeOnly, "SQL: " + scmd.CommandText + "  and parameters " + employeeID + "," + deduction);
                    scmd.ExecuteNonQuery();
                }
                catch (Exception exc1)
                {
                    returnValue = "Error deleting previously mapped benefit code to the this employee! " + exc1.Message;
                }
            }
            else if (PayrollTableTypes.LocalTax == type)
            {
                // A special code of the local tax type is deactivated like a normal local
                // withholding code.
                return DissassociateWithholdingTaxCodeFromEmployee(con, employeeID, deduction, "Local");
            }
            else
            {
                throw new NotSupportedException("");
            }
            return returnValue;
        }

        #endregion /Associate/Disassociate GP code

        /// <summary>
        /// Reads up to numberToBatch resolutions of the current entity with IDs above
        /// lastOrdinalRead, in ascending ID order, together with their suggestion and, when
        /// present, the chosen uncertain possibility and W-4 row. ISNULL takes each desired column
        /// from the uncertain possibility when one is linked and from the suggestion otherwise.
        /// </summary>
        private static List<RecommendCodesResolution> GetResolutionsToApply(SqlConnection con, int lastOrdinalRead, int numberToBatch)
        {
            List<RecommendCodesResolution> returnValue = new List<RecommendCodesResolution>();
            using (SqlCommand scmd = new SqlCommand(
                @"SELECT r.*, 
gts.TaxType,
gts.TaxSubType,
gts.CurrentGSTaxCodeDescriptionReadable, 
gts.CurrentGSTaxCodeID,
gts.CurrentTheirTaxCodeID,
gts.CurrentJurisdictionType,
ISNULL(gtu.GSTaxCodeID, gts.SuggestedGSTaxCodeID) as DesiredGSTaxCodeID,
ISNULL(gtu.TheirTaxCodeID, gts.SuggestedTheirTaxCodeID) as DesiredTheirTaxCodeID,
ISNULL(gtu.JurisdictionType, gts.SuggestedJurisdictionType) as DesiredJurisditionType,
w4.* 
FROM GS_EEGeocodeResultResolutions r
JOIN GS_EEGeocodeTrackerResults gtr on gtr.GeocodeTrackerResults_ID = r.GeocodeTrackerResults_ID
JOIN GS_EEGeocodeTrackerResultSuggestions gts on gts.GeocodeTrackerResultSuggestions_ID = r.GeocodeTrackerResultsSuggestion_ID
LEFT JOIN GS_EEGeocodeTrackerResultUncertainPossibilities gtu on gtu.GS_EEGeocodeTrackerResultUncertainPossibilities_ID = r.GS_EEGeocodeTrackerResultUncertainPossibilities_ID
LEFT JOIN GS_EEGeocodeResultResolutionsW4Info w4 on w4.GS_EEGeocodeResultResolutions_ID = r.GS_EEGeocodeResultResolutions_ID
WHERE r.InspectedBy = @InspectionEntityID AND r.[GS_EEGeocodeResultResolutions_ID] > @LastOrdinalRead
ORDER BY r.[GS_EEGeocodeResultResolutions_ID] ASC", con))
            {
                // Only resolutions whose InspectedBy equals the current entity are read.
                scmd.Parameters.AddWithValue("@InspectionEntityID", LimitingFactorFilter.EntityID);
                scmd.Parameters.Add("@LastOrdinalRead", SqlDbType.Int).Value = lastOrdinalRead;
                using (var reader = (GSSqlDataReader)scmd.ExecuteReader())
                {
                    // Reading stops at numberToBatch rows. Resolution IDs greater than
                    // lastOrdinalRead are left for the next call.
                    for (int i = 0; reader.Read() && i < numberToBatch; i++)
                    {
                        // When the limit is reached, the loop has already read one more row before
                        // testing i. That row is not added here and comes back in the next call,
                        // because that call starts after the last ID that was added.
                        RecommendCodesResolution result = new RecommendCodesResolution();
                        // BatchOrdinal holds the resolution's row ID. ApplyUpdates uses it both as
                        // the next starting point and as the key for writing RepairError.
                        result.BatchOrdinal = long.Parse(reader["r.[GS_EEGeocodeResultResolutions_ID]"].ToString());
                        result.EmployeeID = reader.GetString("r.[EmployeeID]");
                        result.InspectedBy = reader.GetString("r.[InspectedBy]");
                        result.ConflictType = reader.GetString("r.[ConflictType]");
                        result.RepairOperation = reader.GetString("r.[QueuedAction]");
                        result.RepairError = reader.GetString("r.[RepairError]");
                        result.Checksum = reader.GetInt("r.[Checksum]");
                        result.LastChangedDateOffset = reader.GetDateTimeOffset("r.[LastChangedDateOffset]");
                        result.TaxType = reader.GetString("gts.TaxType");
                        result.TaxSubType = reader.GetString("gts.TaxSubType");
                        result.ExistingFriendlyDescription = reader.GetString("gts.CurrentGSTaxCodeDescriptionReadable");
                        result.ExistingGSTaxCodeID = reader.GetString("gts.CurrentGSTaxCodeID");
                        result.ExistingTheirTaxCodeID = reader.GetString("gts.CurrentTheirTaxCodeID");
                        result.ExistingJurisdictionType = reader.GetString("gts.CurrentJurisdictionType");

                        // These columns carry the ISNULL results, so they name the uncertain
                        // choice when one was made.
                        result.DesiredGSTaxCodeID = reader.GetString("DesiredGSTaxCodeID");
                        result.DesiredTheirTaxCodeID = reader.GetString("DesiredTheirTaxCodeID");
                        result.DesiredJurisdictionType = reader.GetString("DesiredJurisditionType");

                        // W-4 data is optional because of the left join. Without it,
                        // AssociateStateTaxCodeToEE fills in defaults.
                        if (reader["w4.GS_EEGeocodeResultResolutionsW4Info_ID"] != null)
                        {
                            result.W4Information = new RecommendCodesW4();
                            result.W4Information.ExemptionForBlind = reader.GetBool("[ExemptionForBlind]");
                            result.W4Information.ExemptionForBlindSpouse = reader.GetBool("[ExemptionForBlindSpouse]");
                            result.W4Information.ExemptionForOver65 = reader.GetBool("[ExemptionForOver65]");
                            result.W4Information.ExemptionForSelf = reader.GetBool("[ExemptionForSelf]");
                            result.W4Information.ExemptionForSpecialAllowance = reader.GetBool("[ExemptionForSpecialAllowance]");
                            result.W4Information.ExemptionForSpouse = reader.GetBool("[ExemptionForSpouse]");
                            result.W4Information.ExemptionForSpouseOver65 = reader.GetBool("[ExemptionForSpouseOver65]");

                            result.W4Information.NumberOfExemptions = reader.GetInt("[NumberOfExemptions]");
                            result.W4Information.NumberOfDependents = reader.GetInt("[NumberOfDependents]");
                            result.W4Information.AdditionalAllowances = reader.GetInt("[AdditionalAllowances]");
                            result.W4Information.FilingStatusCode = reader.GetString("[FilingStatusCode]");

                            result.W4Information.AdditionalWithholding = reader.GetDecimal("[AdditionalWithholding]");
                        }

                        returnValue.Add(result);
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes result rows together with all their child rows in one of two modes.
        /// InitializeEmployeeInspection uses the default mode, FinalizeInspection uses the
        /// finalized mode, and PerformResetTrackerAction calls both.
        /// </summary>
        public static void ClearInspectionResults(SqlConnection con, bool clearFinalizedResultsInstead = false)
        {
            if (con.State != ConnectionState.Open)
                con.Open();

            string deleteClause;
            if (clearFinalizedResultsInstead)
            {
                // Finalized mode removes only rows whose InspectedBy is blank, and only for
                // employees that the current entity also holds results for. Finalized rows of
                // employees this entity did not re-inspect are kept.
                deleteClause = " FROM GS_EEGeocodeTrackerResults r"
                        + @" LEFT JOIN GS_EEGeocodeTrackerResultSuggestions s on r.GeocodeTrackerResults_ID = s.GeocodeTrackerResults_ID
                        LEFT JOIN GS_EEGeocodeTrackerResultUncertainPossibilities u on s.GeocodeTrackerResultSuggestions_ID = u.GeocodeTrackerSuggestion_ID
                        LEFT JOIN GS_EEGeocodeTrackerResultJurisdictions j on r.GeocodeTrackerResults_ID = j.GeocodeTrackerResults_ID
                        INNER JOIN (SELECT EmployeeID FROM GS_EEGeocodeTrackerResults WHERE InspectedBy = @inspectedByUser) inspector on r.EmployeeID = inspector.EmployeeID
                        WHERE InspectedBy = @finalizedResultUser";
            }
            else
            {
                // Unfinalized mode matches only rows whose InspectedBy equals the current entity.
                deleteClause = " FROM GS_EEGeocodeTrackerResults r"
            + @" LEFT JOIN GS_EEGeocodeTrackerResultSuggestions s on r.GeocodeTrackerResults_ID = s.GeocodeTrackerResults_ID
                        LEFT JOIN GS_EEGeocodeTrackerResultUncertainPossibilities u on s.GeocodeTrackerResultSuggestions_ID = u.GeocodeTrackerSuggestion_ID
                        LEFT JOIN GS_EEGeocodeTrackerResultJurisdictions j on r.GeocodeTrackerResults_ID = j.GeocodeTrackerResults_ID
                        WHERE ISNULL(InspectedBy, '') = @inspectedByUser";
            }

            // The four deletes run child-first (jurisdictions, uncertain possibilities,
            // suggestions, then results). Every statement reaches its rows through the same join
            // on the results table r, so the results rows have to survive until the last delete.
            // If r were deleted earlier, the later deletes would find no children to remove.
            using (SqlCommand resultDeleteCmd =
                new SqlCommand("DELETE j " + deleteClause, con))
            {                
                // The 300-second timeout applies to each of the four statements separately.
                resultDeleteCmd.CommandTimeout = 300;
                // Only the finalized clause references @finalizedResultUser, so that parameter is
                // added only in that mode. @inspectedByUser is used by both clauses.
                if (clearFinalizedResultsInstead)
                {
                    resultDeleteCmd.Parameters.AddWithValue("@finalizedResultUser", string.Empty);
                }
                resultDeleteCmd.Parameters.AddWithValue("@inspectedByUser", LimitingFactorFilter.EntityID);
                resultDeleteCmd.ExecuteNonQuery();

                // The command keeps its parameters while only the target alias changes.
                resultDeleteCmd.CommandText = "DELETE u " + deleteClause;
                resultDeleteCmd.ExecuteNonQuery();

                resultDeleteCmd.CommandText = "DELETE s " + deleteClause;
                resultDeleteCmd.ExecuteNonQuery();

                resultDeleteCmd.CommandText = "DELETE r " + deleteClause;
                resultDeleteCmd.ExecuteNonQuery();
            }
        }
    }
}
