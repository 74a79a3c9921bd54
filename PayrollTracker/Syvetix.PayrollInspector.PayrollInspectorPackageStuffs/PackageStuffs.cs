using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

using IDpiDataSource;
using GSClientSecurityCommon.GSSecureService;
using Syvetix.AffordableCareAct;
using Syvetix.Engines.SickLeaveRulesEngine;
using Syvetix.GSUtils;

namespace Syvetix.PayrollInspector.PayrollInspectorPackageStuffs
{
    /// <summary>
    /// The accounting package (Dynamics GP) layer: the SQL the trackers run against GP's payroll
    /// tables and the product's GS objects, and the writes that put fixes back into GP.
    /// </summary>
    public static class PackageStuffs
    {
        public static string ShortName { get { return "Dynamics GP"; } }

        /// <summary>
        /// Key sent with the GS web service calls.
        /// </summary>
        public static string webkey = "YOUR_WEB_SERVICE_KEY";

        private const string RatesChangedTrackerID = "TaxRatesChangedTracker";
        private const string SSNVTrackerID = "SSNVTracker";
        private const string AddressTrackerID = "EEAddressTracker";

        #region Package detection

        /// <summary>
        /// Checks that the connection points at a GP company database: its payroll employee table
        /// exists and the system database lists it as a company. Throws otherwise.
        /// </summary>
        public static void Initialize(SqlConnection con)
        {
            // The connection is opened here when needed and left open for the caller. Every method
            // below does the same.
            if (con.State != ConnectionState.Open)
                con.Open();

            // The check is by table name only, in any schema. COUNT(*) returns an int, so the cast
            // holds.
            using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UPR00100'", con))
            {
                if ((int)cmd.ExecuteScalar() == 0)
                    throw new Exception("The database '" + con.Database + "' is not a " + ShortName + " company database: it has no payroll tables.");
            }
            if (string.IsNullOrEmpty(GreatPlains.GPCompanyName(con)))
                throw new Exception("The database '" + con.Database + "' is not listed as a company in the " + ShortName + " system database.");
        }

        /// <summary>
        /// The company's federal employer ID from payroll setup, or null when none is set up.
        /// </summary>
        public static string GetEIN(SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            // ExecuteScalar gives the first row's value. No FED row or a NULL value yields null;
            // the value is trimmed of GP's padding.
            using (SqlCommand cmd = new SqlCommand("SELECT EPRIDNBR FROM UPR40100 WHERE FUTASUTA = 'FED'", con))
            {
                return (cmd.ExecuteScalar() as string)?.Trim();
            }
        }

        /// <summary>
        /// An EIN is valid when it holds exactly nine digits once dashes and spaces are removed.
        /// </summary>
        public static bool ValidateEIN(string ein)
        {
            if (ein == null)
                return false;
            // "12-3456789" becomes "123456789" and is valid. "12-345678" has eight digits and is
            // not; any other character also fails.
            return Regex.IsMatch(ein.Replace("-", "").Replace(" ", ""), "^[0-9]{9}$");
        }

        /// <summary>
        /// The headquarters location is the company's own address in the company master; its ID is
        /// the company's default location ID, which may be blank.
        /// </summary>
        public static GreatPlains.PackageLocation GetHQLocation(SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            // A company's row in the master table is keyed by its database name.
            using (SqlCommand cmd = new SqlCommand("SELECT LOCATNID, CMPNYNAM, ADDRESS1, CITY, STATE, ZIPCODE FROM " + GreatPlains.GetMasterCompaniesTableWithPrefix(con) + " WHERE INTERID = @INTERID", con))
            {
                cmd.Parameters.AddWithValue("@INTERID", con.Database);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (!reader.Read())
                        return null;
                    string zip, zip4;
                    Conversions.FixZip(Trimmed(reader["ZIPCODE"]), out zip, out zip4);
                    return new GreatPlains.PackageLocation
                    {
                        LocationID = Trimmed(reader["LOCATNID"]) ?? "",
                        LocationName = Trimmed(reader["CMPNYNAM"]),
                        StreetAddress1 = Trimmed(reader["ADDRESS1"]),
                        City = Trimmed(reader["CITY"]),
                        State = Trimmed(reader["STATE"]),
                        ZipFive = zip,
                        ZipExtension = zip4
                    };
                }
            }
        }

        public static List<GreatPlains.PackageLocation> PackageLocations(SqlConnection con)
        {
            return GreatPlains.GetGPLocations(con, null, false);
        }

        /// <summary>
        /// The GP tables an upload sends, as far as they exist in this company.
        /// </summary>
        public static IEnumerable<string> TablesToUpload(SqlConnection con)
        {
            // The result keeps this order; tables missing from the company are dropped.
            string[] tables = { "UPR00100", "UPR00102", "UPR00300", "UPR00400", "UPR00500", "UPR00600", "UPR00700", "UPR00800", "UPR00900", "UPR41400", "UPR41401", "SY00600" };
            if (con.State != ConnectionState.Open)
                con.Open();
            List<string> existing = new List<string>();
            // Views are not counted.
            using (SqlCommand cmd = new SqlCommand("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE'", con))
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    existing.Add(reader.GetString(0).Trim());
            }
            return tables.Where(t => existing.Contains(t, StringComparer.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// Stored procedures that prepare the package's data before any tracker inspects it.
        /// </summary>
        public static IEnumerable<string> GetNonQuerySqlProcsToExecutePreInspection(string package)
        {
            // Only the exact text "GP" runs the procedure; any other package gets none.
            if (package == "GP")
                return new[] { "GS_CaptureEEWorkLocationHistory" };
            return new string[0];
        }

        /// <summary>
        /// The original company followed by the other companies of any active ACA aggregate group
        /// it belongs to; the groups live in the system database.
        /// </summary>
        public static IEnumerable<string> GetAllCompanyDatabasesToRunInstallScriptAgainst(string server, string originalDatabase, string user, string password, bool isWindowsAuth)
        {
            // The original company always comes first. Other companies are added once each,
            // compared without regard to case.
            List<string> databases = new List<string> { originalDatabase };
            using (SqlConnection con = GreatPlains.GetSqlConnection(server, originalDatabase, user, password, false, isWindowsAuth))
            {
                // The aggregate group tables live in the system database. The connection is
                // disposed afterwards, so the switch goes no further.
                con.ChangeDatabase(GreatPlains.GetSystemDB(originalDatabase, con));
                // The group query also returns the original company itself, which the duplicate
                // check skips. Without the group tables, only the company is selected.
                using (SqlCommand cmd = new SqlCommand(@"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GS_AcaAggGroupCompanies')
                    SELECT DISTINCT other.DynCompanyID
                    FROM GS_AcaAggGroupCompanies mine
                    JOIN GS_AcaAggGroups g ON g.AggGroupID = mine.AggGroupID AND g.Active = 1
                    JOIN GS_AcaAggGroupCompanies other ON other.AggGroupID = g.AggGroupID
                    WHERE mine.DynCompanyID = @Company
                ELSE
                    SELECT @Company", con))
                {
                    cmd.Parameters.AddWithValue("@Company", originalDatabase);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string database = Trimmed(reader[0]);
                            // Blank company IDs are skipped.
                            if (!string.IsNullOrEmpty(database) && !databases.Contains(database, StringComparer.OrdinalIgnoreCase))
                                databases.Add(database);
                        }
                    }
                }
            }
            return databases;
        }

        #endregion

        #region Local tax codes and rates

        /// <summary>
        /// Active GP local codes mapped to a Syvetix code, with the rates tracker's cached checksum.
        /// Written so SqlUtils.GetCountSql can turn it into a count.
        /// </summary>
        public static string SqlOurMappedCodesAndChecksums
        {
            get
            {
                // The LEFT JOIN keeps codes the rates tracker has never cached, with NULL checksum
                // columns. SecondaryID '' marks the per-code cache row. Blank and 'N/A' Syvetix
                // codes count as unmapped.
                return "SELECT gs.gplocaltax, gs.gslocaltax, h.LastChangedDateOffset, h.LastChangedReason, h.CachedChecksum " +
                    "FROM gslmapping gs " +
                    "JOIN UPR41400 gp ON gp.LOCALTAX = gs.gplocaltax " +
                    "LEFT JOIN GSDPIChecksums h ON h.PrimaryID = gs.gplocaltax AND h.SecondaryID = '' AND h.ChecksumKey = '" + RatesChangedTrackerID + "' " +
                    "WHERE gp.INACTIVE = 0 AND LEN(LTRIM(RTRIM(gs.gslocaltax))) > 0 AND gs.gslocaltax <> 'N/A' " +
                    "ORDER BY gs.gplocaltax";
            }
        }

        /// <summary>
        /// Mapped GP local codes that at least one employee still uses. Callers turn it into a
        /// count by replacing "gs.*" and "order by gp.LOCALTAX".
        /// </summary>
        public static string SqlOurMappedCodesThatAreMappedToAnEE
        {
            get
            {
                // Callers find the exact texts "gs.*" and "order by gp.LOCALTAX" in this string to
                // build a count. Changing their case or spacing breaks that replacement.
                return "select gs.* from gslmapping gs " +
                    "join UPR41400 gp on gp.LOCALTAX = gs.gplocaltax " +
                    "where gp.INACTIVE = 0 and len(ltrim(rtrim(gs.gslocaltax))) > 0 and gs.gslocaltax <> 'N/A' " +
                    "and exists (select 1 from UPR00800 ee where ee.LOCALTAX = gp.LOCALTAX and ee.INACTIVE = 0) " +
                    "order by gp.LOCALTAX";
            }
        }

        /// <summary>
        /// One GP local tax code with its bracket table; null when the code does not exist.
        /// </summary>
        public static LocalTaxCodeObject GetLocalTaxCode(SqlConnection con, string localTaxCode)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            DataTable header = new DataTable();
            using (SqlCommand cmd = new SqlCommand("SELECT * FROM UPR41400 WHERE LOCALTAX = @LOCALTAX", con))
            {
                // A null code is sent as "".
                cmd.Parameters.AddWithValue("@LOCALTAX", localTaxCode ?? "");
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(header);
                }
            }
            if (header.Rows.Count == 0)
                return null;

            LocalTaxCodeObject code = new LocalTaxCodeObject();
            code.ConstructFromRow(header.Rows[0]);
            // GP pads its text, so the description is trimmed before it is used as the readable
            // name.
            code.Description = code.Description.Trim();
            code.ReadableLocalTaxName = code.Description;
            code.AddAllTableRows(code.LocalTaxCodeID, con);
            return code;
        }

        /// <summary>
        /// Replaces the stored rate comparison of every GP code in the list (and its Syvetix bracket
        /// table) with the current one. Results of codes not in the list are kept.
        /// </summary>
        public static void RefreshTrackerTaxRatesResults(SqlConnection con, List<LocalTaxMapping> mappings)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            // Each code is written by its own statements. An exception stops the loop with the
            // codes before it already replaced.
            foreach (LocalTaxMapping mapping in mappings)
            {
                // The bracket rows are deleted before their parent results, in one batch, so no
                // bracket row is left pointing at a deleted result.
                using (SqlCommand cmd = new SqlCommand(@"DELETE tt FROM GS_TrackerTaxRateResultsTaxTable tt
                        JOIN GS_TrackerTaxRatesResults tr ON tr.TrackerTaxRatesResultsID = tt.TrackerTaxRatesResultsID
                        WHERE tr.GPLocalTaxCodeID = @GPLocalTaxCodeID;
                    DELETE FROM GS_TrackerTaxRatesResults WHERE GPLocalTaxCodeID = @GPLocalTaxCodeID;", con))
                {
                    cmd.Parameters.AddWithValue("@GPLocalTaxCodeID", mapping.GPLocalTax.LocalTaxCodeID);
                    cmd.ExecuteNonQuery();
                }

                LocalTaxCodeObject gs = mapping.GSLocalTax;
                int resultID;
                // SCOPE_IDENTITY returns the identity made by this INSERT in this batch, so the
                // bracket rows below attach to the new result.
                using (SqlCommand cmd = new SqlCommand(@"INSERT INTO GS_TrackerTaxRatesResults (GPLocalTaxCodeID, GSLocalTaxCodeID, Description, State, ReadableLocalTaxName,
                        FirstCalculationStep, SecondCalculationStep, ThirdCalculationStep, FourthCalculationStep, FifthCalculationStep,
                        ExemptionAmount, MinimumTaxableWages, YTDTaxableWageLimit, LocalTaxRate, LocalTaxAmount, MaximumPerYear,
                        StandardDeductionMethod, StandardDeductionPercent, StandardDeductionAmount, StandardDeductionMaximum, StandardDeductionMinimum,
                        TaxType, Differences, PerfectMatch)
                    VALUES (@GPLocalTaxCodeID, @GSLocalTaxCodeID, @Description, @State, @ReadableLocalTaxName,
                        @FirstCalculationStep, @SecondCalculationStep, @ThirdCalculationStep, @FourthCalculationStep, @FifthCalculationStep,
                        @ExemptionAmount, @MinimumTaxableWages, @YTDTaxableWageLimit, @LocalTaxRate, @LocalTaxAmount, @MaximumPerYear,
                        @StandardDeductionMethod, @StandardDeductionPercent, @StandardDeductionAmount, @StandardDeductionMaximum, @StandardDeductionMinimum,
                        @TaxType, @Differences, @PerfectMatch);
                    SELECT CAST(SCOPE_IDENTITY() AS INT);", con))
                {
                    cmd.Parameters.AddWithValue("@GPLocalTaxCodeID", mapping.GPLocalTax.LocalTaxCodeID);
                    // Without a Syvetix code a result row is still written, with NULL texts and
                    // zero amounts, and the description falls back to the GP code's.
                    cmd.Parameters.AddWithValue("@GSLocalTaxCodeID", (object)gs?.LocalTaxCodeID ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@Description", (object)(gs ?? mapping.GPLocalTax).Description ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@State", (object)gs?.State ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@ReadableLocalTaxName", (object)gs?.ReadableLocalTaxName ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@FirstCalculationStep", gs == null ? (object)DBNull.Value : Conversions.EnumToString(gs.FirstCalculationStep));
                    cmd.Parameters.AddWithValue("@SecondCalculationStep", gs == null ? (object)DBNull.Value : Conversions.EnumToString(gs.SecondCalculationStep));
                    cmd.Parameters.AddWithValue("@ThirdCalculationStep", gs == null ? (object)DBNull.Value : Conversions.EnumToString(gs.ThirdCalculationStep));
                    cmd.Parameters.AddWithValue("@FourthCalculationStep", gs == null ? (object)DBNull.Value : Conversions.EnumToString(gs.FourthCalculationStep));
                    cmd.Parameters.AddWithValue("@FifthCalculationStep", gs == null ? (object)DBNull.Value : Conversions.EnumToString(gs.FifthCalculationStep));
                    cmd.Parameters.AddWithValue("@ExemptionAmount", gs?.ExemptionAmount ?? 0M);
                    cmd.Parameters.AddWithValue("@MinimumTaxableWages", gs?.MinimumTaxableWages ?? 0M);
                    cmd.Parameters.AddWithValue("@YTDTaxableWageLimit", gs?.YTDTaxableWageLimit ?? 0M);
                    cmd.Parameters.AddWithValue("@LocalTaxRate", gs?.LocalTaxRate ?? 0M);
                    cmd.Parameters.AddWithValue("@LocalTaxAmount", gs?.LocalTaxAmount ?? 0M);
                    cmd.Parameters.AddWithValue("@MaximumPerYear", gs?.MaximumPerYear ?? 0M);
                    cmd.Parameters.AddWithValue("@StandardDeductionMethod", gs == null ? (object)DBNull.Value : gs.StandardDeductionMethod.ToString());
                    cmd.Parameters.AddWithValue("@StandardDeductionPercent", gs?.StandardDeductionPercent ?? 0M);
                    cmd.Parameters.AddWithValue("@StandardDeductionAmount", gs?.StandardDeductionAmount ?? 0M);
                    cmd.Parameters.AddWithValue("@StandardDeductionMaximum", gs?.StandardDeductionMaximum ?? 0M);
                    cmd.Parameters.AddWithValue("@StandardDeductionMinimum", gs?.StandardDeductionMinimum ?? 0M);
                    cmd.Parameters.AddWithValue("@TaxType", gs == null ? (object)DBNull.Value : gs.TaxType.ToString());
                    cmd.Parameters.AddWithValue("@Differences", (object)mapping.Differences ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@PerfectMatch", mapping.TaxesArePerfectMatch);
                    resultID = Convert.ToInt32(cmd.ExecuteScalar());
                }

                // Bracket rows are written only when there is a Syvetix code with a table.
                if (gs?.LocalTaxTable == null)
                    continue;
                foreach (LocalTaxTableRow row in gs.LocalTaxTable.Rows)
                {
                    using (SqlCommand cmd = new SqlCommand(@"INSERT INTO GS_TrackerTaxRateResultsTaxTable (TrackerTaxRatesResultsID, SequenceNumber, TaxBracketUpperLimit, TaxBracketAmount, TaxBracketRate, TaxBracketExcessWages)
                        VALUES (@ResultID, @SequenceNumber, @TaxBracketUpperLimit, @TaxBracketAmount, @TaxBracketRate, @TaxBracketExcessWages)", con))
                    {
                        cmd.Parameters.AddWithValue("@ResultID", resultID);
                        cmd.Parameters.AddWithValue("@SequenceNumber", row.SequenceNumber);
                        cmd.Parameters.AddWithValue("@TaxBracketUpperLimit", row.TaxBracketUpperLimit);
                        cmd.Parameters.AddWithValue("@TaxBracketAmount", row.TaxBracketAmount);
                        cmd.Parameters.AddWithValue("@TaxBracketRate", row.TaxBracketRate);
                        cmd.Parameters.AddWithValue("@TaxBracketExcessWages", row.TaxBracketExcessWages);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        #endregion

        #region Recommended tax codes (geocoding)

        // The GP side of each kind of Syvetix code, as (GS code, jurisdiction type, tax type, their
        // code, their description). State withholding codes are "SIT" + state, unemployment codes
        // "SUI" + state; locals go through gslmapping, special codes through GO_TAXCODEMAPPING.
        private const string EmployeeStateCodesSql = @"
SELECT e.DEX_ROW_ID AS EmployeeDexRowID, RTRIM(st.STATECD) AS TheirTaxCode, RTRIM(st.STATECD) + ' State Withholding' AS TheirCodeDescription,
    'SIT' + RTRIM(st.STATECD) AS GSTaxCode, 'State' AS JurisdictionType, 'Withholding' AS TaxType, '' AS TaxSubType
FROM {0} e JOIN UPR00700 st ON st.EMPLOYID = e.EMPLOYID
WHERE st.INACTIVE = 0 AND LEN(RTRIM(st.STATECD)) > 0
UNION
SELECT e.DEX_ROW_ID, RTRIM(e.SUTASTAT), RTRIM(e.SUTASTAT) + ' State Unemployment',
    'SUI' + RTRIM(e.SUTASTAT), 'State', 'Unemployment', ''
FROM {0} e
WHERE LEN(RTRIM(e.SUTASTAT)) > 0
UNION
SELECT e.DEX_ROW_ID, RTRIM(lt.LOCALTAX), RTRIM(ISNULL(t.DSCRIPTN, lt.LOCALTAX)),
    RTRIM(gsl.gslocaltax), 'Local', 'Local', ''
FROM {0} e JOIN UPR00800 lt ON lt.EMPLOYID = e.EMPLOYID
JOIN gslmapping gsl ON gsl.gplocaltax = lt.LOCALTAX
LEFT JOIN UPR41400 t ON t.LOCALTAX = lt.LOCALTAX
WHERE lt.INACTIVE = 0 AND LEN(RTRIM(gsl.gslocaltax)) > 0 AND gsl.gslocaltax <> 'N/A'
UNION
SELECT e.DEX_ROW_ID, RTRIM(d.DEDUCTON), RTRIM(ISNULL(ds.DSCRIPTN, d.DEDUCTON)),
    RTRIM(m.SpecialTaxCode), 'State', 'Other', ''
FROM {0} e JOIN UPR00500 d ON d.EMPLOYID = e.EMPLOYID
JOIN GO_TAXCODEMAPPING m ON m.LocalMapping = d.DEDUCTON AND m.[Type] = 2
LEFT JOIN UPR40900 ds ON ds.DEDUCTON = d.DEDUCTON
WHERE d.INACTIVE = 0
UNION
SELECT e.DEX_ROW_ID, RTRIM(b.BENEFIT), RTRIM(ISNULL(bs.DSCRIPTN, b.BENEFIT)),
    RTRIM(m.SpecialTaxCode), 'State', 'Other', ''
FROM {0} e JOIN UPR00600 b ON b.EMPLOYID = e.EMPLOYID
JOIN GO_TAXCODEMAPPING m ON m.LocalMapping = b.BENEFIT AND m.[Type] = 3
LEFT JOIN UPR40800 bs ON bs.BENEFIT = b.BENEFIT
WHERE b.INACTIVE = 0
UNION
SELECT e.DEX_ROW_ID, RTRIM(lt.LOCALTAX), RTRIM(ISNULL(t.DSCRIPTN, lt.LOCALTAX)),
    RTRIM(m.SpecialTaxCode), 'Local', 'Local', ''
FROM {0} e JOIN UPR00800 lt ON lt.EMPLOYID = e.EMPLOYID
JOIN GO_TAXCODEMAPPING m ON m.LocalMapping = lt.LOCALTAX AND m.[Type] = 5
LEFT JOIN UPR41400 t ON t.LOCALTAX = lt.LOCALTAX
WHERE lt.INACTIVE = 0";

        /// <summary>
        /// Every tax code of every employee in the view that Syvetix recognizes, one row per code,
        /// keyed by the employee's DEX_ROW_ID.
        /// </summary>
        public static string GetSqlEETaxCodesAndTypes(string viewName, SqlParameterCollection parameters)
        {
            // {0} is filled by string.Format, so any literal brace added to EmployeeStateCodesSql
            // must be doubled. UNION also drops rows that repeat exactly across the branches.
            // GO_TAXCODEMAPPING types are matched against deductions (2), benefits (3) and local
            // codes (5).
            return string.Format(EmployeeStateCodesSql, viewName);
        }

        /// <summary>
        /// The package's codes of each kind with their Syvetix equivalents, one row per code.
        /// </summary>
        public static string GetPackageCodesAndSyvetixEquivalentsSQL(SqlConnection con)
        {
            // Each LEFT JOIN only matches rows of its own mapping type, so COALESCE takes the
            // description from the right table. It falls back to the mapped code itself when none
            // is found.
            return @"
SELECT DISTINCT 'SIT' + RTRIM(STATECD) AS GSTaxCode, 'State' AS JurisdictionType, 'Withholding' AS TaxType, '' AS TaxSubtype,
    RTRIM(STATECD) AS TheirTaxCode, RTRIM(STATECD) + ' State Withholding' AS TheirCodeDescription
FROM UPR00700 WHERE LEN(RTRIM(STATECD)) > 0
UNION
SELECT DISTINCT 'SUI' + RTRIM(SUTASTAT), 'State', 'Unemployment', '', RTRIM(SUTASTAT), RTRIM(SUTASTAT) + ' State Unemployment'
FROM UPR00100 WHERE LEN(RTRIM(SUTASTAT)) > 0
UNION
SELECT DISTINCT RTRIM(gsl.gslocaltax), 'Local', 'Local', '', RTRIM(t.LOCALTAX), RTRIM(t.DSCRIPTN)
FROM UPR41400 t JOIN gslmapping gsl ON gsl.gplocaltax = t.LOCALTAX
WHERE t.INACTIVE = 0 AND LEN(RTRIM(gsl.gslocaltax)) > 0
UNION
SELECT DISTINCT RTRIM(m.SpecialTaxCode),
    CASE m.[Type] WHEN 5 THEN 'Local' ELSE 'State' END,
    CASE m.[Type] WHEN 5 THEN 'Local' ELSE 'Other' END, '',
    RTRIM(m.LocalMapping), RTRIM(COALESCE(ds.DSCRIPTN, bs.DSCRIPTN, t.DSCRIPTN, m.LocalMapping))
FROM GO_TAXCODEMAPPING m
LEFT JOIN UPR40900 ds ON m.[Type] = 2 AND ds.DEDUCTON = m.LocalMapping
LEFT JOIN UPR40800 bs ON m.[Type] = 3 AND bs.BENEFIT = m.LocalMapping
LEFT JOIN UPR41400 t ON m.[Type] = 5 AND t.LOCALTAX = m.LocalMapping";
        }

        /// <summary>
        /// The state withholding filing statuses GP knows (system database UPR41301), grouped by the
        /// two-letter state code.
        /// </summary>
        public static Dictionary<string, List<DataRow>> GetStateTaxFilingStatusesPerState2DigitAbbreviation(string sqlConnectionString)
        {
            DataTable statuses = new DataTable();
            using (SqlConnection con = new SqlConnection(sqlConnectionString))
            {
                con.Open();
                string systemDB = GreatPlains.GetSystemDB(con.Database, con);
                // The system database name is bracket-quoted with ] doubled, so its UPR41301 is
                // read over the company connection.
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM [" + systemDB.Replace("]", "]]") + "]..UPR41301 ORDER BY TAXCODE, TXFLGSTS", con))
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(statuses);
                }
            }
            // A NULL TAXCODE makes the cast throw. GroupBy keeps the source order, so each state's
            // rows stay in TXFLGSTS order; padded codes such as "CA  " group under "CA".
            return statuses.Rows.Cast<DataRow>()
                .GroupBy(r => ((string)r["TAXCODE"]).Trim())
                .ToDictionary(g => g.Key, g => g.ToList());
        }

        /// <summary>
        /// Makes the employee's package codes match the comparison: the existing code is removed
        /// when it is extra or wrong, and the desired one added when it is missing or wrong. On
        /// failure the reason is left in comparison.RepairError.
        /// </summary>
        public static bool RepairEmployeeGeocodedTaxCodes(List<string> specialGSCodesThatTheUserHasMapped, GeoTaxCodeComparison comparison, SqlConnection con, string trackerID, string loggingBatchID)
        {
            // Blank or whitespace IDs count as no code.
            string existing = string.IsNullOrWhiteSpace(comparison.TaxCodeExisting?.GSTaxCodeID) ? null : comparison.TaxCodeExisting.GSTaxCodeID;
            string desired = string.IsNullOrWhiteSpace(comparison.TaxCodeDesired?.GSTaxCodeID) ? null : comparison.TaxCodeDesired.GSTaxCodeID;
            GeoTaxCodeConflictType conflict = comparison.ConflictType;
            // A chosen uncertain code that differs from the existing one switches it out.
            if (existing != null && desired != null && existing != desired)
                conflict = GeoTaxCodeConflictType.WrongCodeMustBeSwitchedOut;

            RecommendCodesResolution resolution = new RecommendCodesResolution
            {
                EmployeeID = comparison.EmployeeID,
                trackerID = trackerID,
                ConflictType = conflict.ToString(),
                TaxType = comparison.TaxType,
                TaxSubType = comparison.TaxSubType,
                ExistingGSTaxCodeID = existing,
                ExistingTheirTaxCodeID = comparison.TaxCodeExisting?.TheirTaxCodeID,
                ExistingJurisdictionType = comparison.TaxCodeExisting?.JurisdictionType ?? comparison.JurisdictionType,
                ExistingFriendlyDescription = comparison.TaxCodeExisting?.TheirTaxCodeDescriptionPlusParenID,
                DesiredGSTaxCodeID = desired,
                DesiredTheirTaxCodeID = string.IsNullOrWhiteSpace(comparison.TaxCodeDesired?.TheirTaxCodeID) ? null : comparison.TaxCodeDesired.TheirTaxCodeID,
                DesiredJurisdictionType = comparison.TaxCodeDesired?.JurisdictionType ?? comparison.JurisdictionType,
                W4Information = ToW4(comparison.StateW4InformationToCollectAndSave)
            };
            bool repaired;
            try
            {
                // A null list of mapped special codes is passed on as an empty one.
                repaired = RecommendCodesData.RepairEmployeeGeocodedTaxCodes(specialGSCodesThatTheUserHasMapped ?? new List<string>(), resolution, con);
            }
            catch (Exception ex)
            {
                // Exceptions become RepairError instead of being thrown.
                resolution.RepairError = ex.Message;
                repaired = false;
            }
            comparison.RepairError = resolution.RepairError;
            // Success needs both a true result and no RepairError, since the repair may record an
            // error and still return true.
            return repaired && resolution.RepairError == null;
        }

        private static RecommendCodesW4 ToW4(StateW4Information w4)
        {
            if (w4 == null)
                return null;
            return new RecommendCodesW4
            {
                ExemptionForBlind = w4.ExemptionForBlind,
                ExemptionForBlindSpouse = w4.ExemptionForBlindSpouse,
                ExemptionForOver65 = w4.ExemptionForOver65,
                ExemptionForSelf = w4.ExemptionForSelf,
                ExemptionForSpecialAllowance = w4.ExemptionForSpecialAllowance,
                ExemptionForSpouse = w4.ExemptionForSpouse,
                ExemptionForSpouseOver65 = w4.ExemptionForSpouseOver65,
                NumberOfExemptions = w4.NumberOfExemptions,
                NumberOfDependents = w4.NumberOfDependents,
                AdditionalAllowances = w4.AdditionalAllowances,
                FilingStatusCode = w4.FilingStatusCode,
                AdditionalWithholding = w4.AdditionalWithholding
            };
        }

        /// <summary>
        /// Removes a repaired suggestion (and its uncertain possibilities) from the stored results.
        /// </summary>
        public static void RemoveCachedSuggestion(SqlConnection con, GeoTaxCodeComparison comparison)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            using (SqlCommand cmd = new SqlCommand(@"DELETE FROM GS_EEGeocodeTrackerResultUncertainPossibilities WHERE GeocodeTrackerSuggestion_ID = @SuggestionID;
                DELETE FROM GS_EEGeocodeTrackerResultSuggestions WHERE GeocodeTrackerResultSuggestions_ID = @SuggestionID;", con))
            {
                // ComparisonID is the suggestion row's ID. Its uncertain possibilities are deleted
                // first.
                cmd.Parameters.AddWithValue("@SuggestionID", comparison.ComparisonID);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes the employee's resident PSD code into the GP field chosen for it ("TABLE.COLUMN",
        /// one of Act32Utils.EEPSDFieldOptions). Only a certain code is written, and only when it
        /// differs from what is there.
        /// </summary>
        public static void UpdatePackageWithEEPSDs(SqlConnection con, string employeeID, string loggingBatchID, string trackerID, int employeeDexID, int addressDexID,
            string eePSDField, string psdCode, bool isCertain, out bool recordExists, out bool dataChanged)
        {
            recordExists = false;
            dataChanged = false;
            // table and column are put into the SQL text, so only the names listed in
            // EEPSDFieldOptions are accepted.
            if (!Act32Utils.EEPSDFieldOptions.Any(o => o.DBTableAndFieldName == eePSDField))
                throw new ArgumentException("Unknown employee PSD field '" + eePSDField + "'.");
            // The name is "TABLE.COLUMN", with the table before the dot.
            string table = eePSDField.Split('.')[0];
            string column = eePSDField.Split('.')[1];

            string where;
            switch (table)
            {
                // The employee master row is found by its own row ID, the address row by the
                // address row ID.
                case "UPR00100":
                    where = "WHERE DEX_ROW_ID = @EEDexID AND EMPLOYID = @EmployeeID";
                    break;
                case "UPR00102":
                    where = "WHERE DEX_ROW_ID = @AddressDexID AND EMPLOYID = @EmployeeID";
                    break;
                // Any other table is keyed by owner type 'Emp', the employee ID and the address
                // code of the given UPR00102 row.
                default:
                    where = "WHERE Master_Type = 'Emp' AND Master_ID = @EmployeeID AND ADRSCODE = (SELECT ADRSCODE FROM UPR00102 WHERE DEX_ROW_ID = @AddressDexID)";
                    break;
            }

            if (con.State != ConnectionState.Open)
                con.Open();
            using (SqlCommand cmd = new SqlCommand("SELECT " + column + " FROM " + table + " " + where, con))
            {
                // All three keys are always sent. SQL Server accepts parameters the WHERE does not
                // use.
                cmd.Parameters.AddWithValue("@EEDexID", employeeDexID);
                cmd.Parameters.AddWithValue("@AddressDexID", addressDexID);
                cmd.Parameters.AddWithValue("@EmployeeID", employeeID);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        recordExists = true;
                        // Both sides are compared trimmed. A NULL stored value against a blank
                        // psdCode counts as changed, because Trimmed gives null and the code gives
                        // "".
                        dataChanged = Trimmed(reader[0]) != (psdCode ?? "").Trim();
                    }
                }

                // Uncertain codes still report recordExists and dataChanged but write nothing. The
                // reader's using block has closed the reader, which is what lets the same command
                // run the UPDATE on this connection.
                if (recordExists && dataChanged && isCertain)
                {
                    // The UPDATE reuses the read's WHERE and parameters, so it touches the row
                    // that was just compared.
                    cmd.CommandText = "UPDATE " + table + " SET " + column + " = @PSD " + where;
                    cmd.Parameters.AddWithValue("@PSD", (psdCode ?? "").Trim());
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region Employee addresses and SSNs

        /// <summary>
        /// Fields are trimmed before hashing so GP's padding does not change the value. The same
        /// expression is selected as Checksum and compared with the cache, so both uses must stay
        /// identical.
        /// </summary>
        private const string AddressChecksumSql = "CHECKSUM(LTRIM(RTRIM(a.ADDRESS1)), LTRIM(RTRIM(a.ADDRESS2)), LTRIM(RTRIM(a.ADDRESS3)), LTRIM(RTRIM(a.CITY)), LTRIM(RTRIM(a.[STATE])), LTRIM(RTRIM(a.ZIPCODE)), LTRIM(RTRIM(a.COUNTY)), LTRIM(RTRIM(a.COUNTRY)))";

        /// <summary>
        /// Each employee's current address. With fullCheck every non-ignored address is returned,
        /// otherwise only those whose address checksum differs from the cached one. Written so
        /// SqlUtils.GetCountSql can turn it into a count.
        /// </summary>
        public static string GetSQLEmployeesWithAddressesThatNeedToBeValidated(bool includeInactive, bool fullCheck, string trackerID, string viewName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT e.FRSTNAME, e.LASTNAME, e.EMPLOYID, e.DEX_ROW_ID AS EEDEXID, a.DEX_ROW_ID AS ADDDEXID, a.ADRSCODE, ");
            sql.Append("a.ADDRESS1, a.ADDRESS2, a.ADDRESS3, a.CITY, a.[STATE], a.ZIPCODE, a.COUNTRY, a.COUNTY, ");
            sql.Append(AddressChecksumSql + " AS Checksum ");
            sql.Append("FROM " + viewName + " e ");
            sql.Append("JOIN UPR00102 a ON a.EMPLOYID = e.EMPLOYID AND a.ADRSCODE = e.ADRSCODE ");
            // The tracker ID is written into the SQL text, so its quotes are doubled.
            sql.Append("LEFT JOIN GSDPIChecksums h ON h.PrimaryID = e.EMPLOYID AND h.SecondaryID = '' AND h.ChecksumKey = '" + (trackerID ?? "").Replace("'", "''") + "' ");
            // ISNULL lets employees with no cache row through.
            sql.Append("WHERE ISNULL(h.LastChangedReason, '') <> 'Ignored' ");
            if (!includeInactive)
                sql.Append("AND e.INACTIVE = 0 ");
            // Without fullCheck, an address comes back when it has no cache row or its checksum no
            // longer matches the cached one.
            if (!fullCheck)
                sql.Append("AND (h.CachedChecksum IS NULL OR h.CachedChecksum <> " + AddressChecksumSql + ") ");
            sql.Append("ORDER BY e.EMPLOYID");
            return sql.ToString();
        }

        /// <summary>
        /// Drops the address tracker's cached verdicts for addresses whose ZIP code has no +4, so
        /// they are checked again for a ZIP+4 suggestion. Ignored addresses stay ignored.
        /// </summary>
        public static void ResetStatusesFor5DigitZipAddresses(SqlConnection con)
        {
            // An address qualifies when its ZIP has at most five characters once dashes are
            // removed. "12345" and "12345-" qualify, "12345-6789" does not. Only each employee's
            // current address in UPR00100 is considered.
            if (con.State != ConnectionState.Open)
                con.Open();
            using (SqlCommand cmd = new SqlCommand(@"DELETE h FROM GSDPIChecksums h
                JOIN UPR00100 e ON e.EMPLOYID = h.PrimaryID
                JOIN UPR00102 a ON a.EMPLOYID = e.EMPLOYID AND a.ADRSCODE = e.ADRSCODE
                WHERE h.ChecksumKey = @ChecksumKey AND h.SecondaryID = '' AND ISNULL(h.LastChangedReason, '') <> 'Ignored'
                AND LEN(REPLACE(LTRIM(RTRIM(a.ZIPCODE)), '-', '')) <= 5", con))
            {
                cmd.Parameters.AddWithValue("@ChecksumKey", AddressTrackerID);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Employees whose SSN, name (and birth date when checked) differ from what last passed
        /// verification, with their latest verification status. Ignored employees are left out.
        /// </summary>
        public static List<WSBriefTypicaEmployee> GetEmployeesWithChangedSSNOrNames(string sqlConnectionString, string viewName, CancellationToken cancellationToken, bool includeInactive, bool checkDOB)
        {
            // The SSN is compared without dashes, slashes or dots, so "123-45-6789" and
            // "123456789" hash the same.
            string ssn = "REPLACE(REPLACE(REPLACE(LTRIM(RTRIM(e.SOCSCNUM)), '-', ''), '/', ''), '.', '')";
            // The casts fix the types and lengths hashed. A cached checksum only compares equal
            // when it was taken over the same fields and casts, and with or without the birth date
            // the same way as checkDOB.
            string checksum = "CHECKSUM(CAST(" + ssn + " AS varchar(15)), CAST(LTRIM(RTRIM(e.LASTNAME)) AS varchar(21)), CAST(LTRIM(RTRIM(e.FRSTNAME)) AS varchar(15))" + (checkDOB ? ", e.BRTHDATE" : "") + ")";
            string sql = "SELECT e.EMPLOYID, LTRIM(RTRIM(e.FRSTNAME)) AS FirstName, LTRIM(RTRIM(e.LASTNAME)) AS LastName, " + ssn + " AS SSN, e.BRTHDATE, r.ErrorCode, r.ErrorString " +
                "FROM " + viewName + " e " +
                "LEFT JOIN GSDPIChecksums h ON h.PrimaryID = e.EMPLOYID AND h.SecondaryID = '' AND h.ChecksumKey = @ChecksumKey " +
                "LEFT JOIN GS_SSNVTrackerResults r ON r.EmployeeID = e.EMPLOYID AND r.BatchID = (SELECT MAX(r2.BatchID) FROM GS_SSNVTrackerResults r2 WHERE r2.EmployeeID = e.EMPLOYID) " +
                "WHERE (@IncludeInactive = 1 OR e.INACTIVE = 0) AND ISNULL(h.LastChangedReason, '') <> 'Ignored' " +
                "AND (h.CachedChecksum IS NULL OR h.CachedChecksum <> " + checksum + ") " +
                "ORDER BY e.EMPLOYID";

            List<WSBriefTypicaEmployee> employees = new List<WSBriefTypicaEmployee>();
            using (SqlConnection con = new SqlConnection(sqlConnectionString))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.CommandTimeout = 300;
                    cmd.Parameters.AddWithValue("@ChecksumKey", SSNVTrackerID);
                    cmd.Parameters.AddWithValue("@IncludeInactive", includeInactive);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // On cancellation, reading stops and the employees read so far are
                        // returned.
                        while (reader.Read() && !cancellationToken.IsCancellationRequested)
                        {
                            SSAVerificationResults status;
                            // Enum.TryParse also accepts numeric text, so a code such as "3"
                            // parses even without a matching name.
                            if (!Enum.TryParse(Trimmed(reader["ErrorCode"]), out status))
                                status = SSAVerificationResults.Unknown;
                            employees.Add(new WSBriefTypicaEmployee
                            {
                                EmployeeID = Trimmed(reader["EMPLOYID"]),
                                FirstName = Trimmed(reader["FirstName"]),
                                LastName = Trimmed(reader["LastName"]),
                                SSN = Trimmed(reader["SSN"]),
                                BirthDate = reader["BRTHDATE"] as DateTime? ?? SqlUtils2.DateMinValue,
                                errCode = status,
                                errorString = Trimmed(reader["ErrorString"])
                            });
                        }
                    }
                }
            }
            return employees;
        }

        #endregion

        #region Sick leave

        private const string PayrollSickCode = "PR_SICK";
        private const string PayrollVacationCode = "PR_VACATION";
        private const string PayrollCodeSource = "Payroll";
        private const string PayCodeSource = "PayCode";

        /// <summary>
        /// Fills the year's sick leave information (beginning balances and accruals) used by the
        /// inspection; run as a stored procedure with @Year.
        /// </summary>
        public static string GetSQLEmployeeSickLeaveInfo()
        {
            // This is the stored procedure's name, not a query.
            return "GS_FillSickLeaveBeginningBalances";
        }

        /// <summary>
        /// The time off codes GP can hold: payroll's own sick and vacation balances, and the active
        /// sick and vacation pay codes.
        /// </summary>
        public static List<TimeOffCode> GetAllPossibleTimeOffCodeInfos(SqlConnection con)
        {
            // The two payroll balances are always listed first, before the pay codes.
            List<TimeOffCode> codes = new List<TimeOffCode>
            {
                new TimeOffCode { Code = PayrollSickCode, CodeDescription = "Payroll Sick", CodeSource = PayrollCodeSource },
                new TimeOffCode { Code = PayrollVacationCode, CodeDescription = "Payroll Vacation", CodeSource = PayrollCodeSource }
            };
            if (con.State != ConnectionState.Open)
                con.Open();
            using (SqlCommand cmd = new SqlCommand("SELECT PAYRCORD, DSCRIPTN FROM UPR40600 WHERE INACTIVE = 0 AND PAYTYPE IN (@Vacation, @Sick) ORDER BY PAYRCORD", con))
            {
                cmd.Parameters.AddWithValue("@Vacation", (int)GreatPlains.PayType.Vacation);
                cmd.Parameters.AddWithValue("@Sick", (int)GreatPlains.PayType.Sick);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        codes.Add(new TimeOffCode { Code = Trimmed(reader["PAYRCORD"]), CodeDescription = Trimmed(reader["DSCRIPTN"]), CodeSource = PayCodeSource });
                }
            }
            return codes;
        }

        public static List<LocalCodeForCalculatingHoursWorked> GetAllLocalCodes(SqlConnection con)
        {
            return ReadLocalCodes(con, "SELECT t.LOCALTAX, t.DSCRIPTN, 0 AS IsChecked FROM UPR41400 t WHERE t.INACTIVE = 0 ORDER BY t.LOCALTAX", null);
        }

        /// <summary>
        /// Local codes no other rule counts hours by; those this rule already uses come back checked.
        /// </summary>
        public static List<LocalCodeForCalculatingHoursWorked> GetAllUnassignedLocalCodes(SqlConnection con, string ruleName)
        {
            // Codes held by another rule are left out. Free codes come back unchecked, and this
            // rule's codes checked.
            return ReadLocalCodes(con, @"SELECT t.LOCALTAX, t.DSCRIPTN,
                    CASE WHEN EXISTS (SELECT 1 FROM GS_SickLeaveLocals s WHERE s.LocalCode = t.LOCALTAX AND s.RuleName = @RuleName) THEN 1 ELSE 0 END AS IsChecked
                FROM UPR41400 t
                WHERE t.INACTIVE = 0 AND NOT EXISTS (SELECT 1 FROM GS_SickLeaveLocals s WHERE s.LocalCode = t.LOCALTAX AND s.RuleName <> @RuleName)
                ORDER BY t.LOCALTAX", ruleName);
        }

        public static List<LocalCodeForCalculatingHoursWorked> GetLocalCodesForSickLeaveRule(SickLeaveRule rule, SqlConnection con)
        {
            // The LEFT JOIN keeps stored codes that no longer exist in GP, with no description.
            return ReadLocalCodes(con, @"SELECT s.LocalCode AS LOCALTAX, t.DSCRIPTN, 1 AS IsChecked
                FROM GS_SickLeaveLocals s LEFT JOIN UPR41400 t ON t.LOCALTAX = s.LocalCode
                WHERE s.RuleName = @RuleName ORDER BY s.LocalCode", rule.RuleName);
        }

        private static List<LocalCodeForCalculatingHoursWorked> ReadLocalCodes(SqlConnection con, string sql, string ruleName)
        {
            List<LocalCodeForCalculatingHoursWorked> codes = new List<LocalCodeForCalculatingHoursWorked>();
            if (con.State != ConnectionState.Open)
                con.Open();
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                if (ruleName != null)
                    cmd.Parameters.Add("@RuleName", SqlDbType.VarChar, 100).Value = ruleName;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        codes.Add(new LocalCodeForCalculatingHoursWorked { LocalCode = Trimmed(reader["LOCALTAX"]), Description = Trimmed(reader["DSCRIPTN"]), IsChecked = Convert.ToInt32(reader["IsChecked"]) == 1 });
                }
            }
            return codes;
        }

        /// <summary>
        /// Work locations no other rule counts hours by; those this rule already uses come back
        /// checked.
        /// </summary>
        public static List<WorkLocationForCalculatingHoursWorked> GetAllUnassignedWorkLocations(SqlConnection con, string ruleName)
        {
            return ReadWorkLocations(con, @"SELECT l.LOCATNID, l.LOCATNNM, l.CITY, l.[STATE], l.ZIPCODE,
                    CASE WHEN EXISTS (SELECT 1 FROM GS_SickLeaveLocations s WHERE s.WorkLocationID = l.LOCATNID AND s.RuleName = @RuleName) THEN 1 ELSE 0 END AS IsChecked
                FROM SY00600 l
                WHERE NOT EXISTS (SELECT 1 FROM GS_SickLeaveLocations s WHERE s.WorkLocationID = l.LOCATNID AND s.RuleName <> @RuleName)
                ORDER BY l.LOCATNID", ruleName);
        }

        public static List<WorkLocationForCalculatingHoursWorked> GetWorkLocationsForSickLeaveRule(SickLeaveRule rule, SqlConnection con)
        {
            return ReadWorkLocations(con, @"SELECT s.WorkLocationID AS LOCATNID, l.LOCATNNM, l.CITY, l.[STATE], l.ZIPCODE, 1 AS IsChecked
                FROM GS_SickLeaveLocations s LEFT JOIN SY00600 l ON l.LOCATNID = s.WorkLocationID
                WHERE s.RuleName = @RuleName ORDER BY s.WorkLocationID", rule.RuleName);
        }

        private static List<WorkLocationForCalculatingHoursWorked> ReadWorkLocations(SqlConnection con, string sql, string ruleName)
        {
            List<WorkLocationForCalculatingHoursWorked> locations = new List<WorkLocationForCalculatingHoursWorked>();
            if (con.State != ConnectionState.Open)
                con.Open();
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.Add("@RuleName", SqlDbType.VarChar, 100).Value = ruleName;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        locations.Add(new WorkLocationForCalculatingHoursWorked
                        {
                            WorkLocationID = Trimmed(reader["LOCATNID"]),
                            WorkLocationName = Trimmed(reader["LOCATNNM"]) ?? Trimmed(reader["LOCATNID"]),
                            City = Trimmed(reader["CITY"]),
                            StateCode = Trimmed(reader["STATE"]),
                            ZipCode = Trimmed(reader["ZIPCODE"]),
                            IsChecked = Convert.ToInt32(reader["IsChecked"]) == 1
                        });
                }
            }
            return locations;
        }

        /// <summary>
        /// The rule's accrual codes plus its balance code; the balance code is flagged main, and
        /// only codes stored as accrual codes count for the accrual calculation.
        /// </summary>
        public static List<TimeOffCode> GetTimeOffCodesForSickLeaveRule(SickLeaveRule rule, SqlConnection con)
        {
            // GroupBy keeps the first description per code, so the payroll pseudo-codes listed
            // first win over pay codes with the same name.
            Dictionary<string, string> descriptions = GetAllPossibleTimeOffCodeInfos(con)
                .GroupBy(c => c.Code).ToDictionary(g => g.Key, g => g.First().CodeDescription);
            List<TimeOffCode> codes = new List<TimeOffCode>();
            string mainCode = null, mainSource = null;
            // This command needs an open connection; the call above opens it when needed, so it
            // must stay before this command.
            using (SqlCommand cmd = new SqlCommand("SELECT SickLeaveCode, SickLeaveCodeSource FROM GS_SickLeaveRuleSettings WHERE RuleName = @RuleName", con))
            {
                cmd.Parameters.Add("@RuleName", SqlDbType.VarChar, 100).Value = rule.RuleName;
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first settings row of the rule is read.
                    if (reader.Read())
                    {
                        mainCode = Trimmed(reader["SickLeaveCode"]);
                        mainSource = Trimmed(reader["SickLeaveCodeSource"]);
                    }
                }
                cmd.CommandText = "SELECT TimeCode, TimeCodeSource FROM GS_SickLeaveRuleAccrualCodes WHERE RuleName = @RuleName ORDER BY TimeCode";
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string code = Trimmed(reader["TimeCode"]);
                        codes.Add(new TimeOffCode
                        {
                            Code = code,
                            CodeSource = Trimmed(reader["TimeCodeSource"]),
                            CodeDescription = code != null && descriptions.ContainsKey(code) ? descriptions[code] : null,
                            IsMainSickLeaveCode = code == mainCode,
                            UsedForAccrualCalc = true
                        });
                    }
                }
            }
            // A balance code that is not an accrual code is added as main but not used for the
            // accrual calculation.
            if (mainCode != null && !codes.Any(c => c.Code == mainCode))
            {
                codes.Add(new TimeOffCode
                {
                    Code = mainCode,
                    CodeSource = mainSource,
                    CodeDescription = descriptions.ContainsKey(mainCode) ? descriptions[mainCode] : null,
                    IsMainSickLeaveCode = true,
                    UsedForAccrualCalc = false
                });
            }
            return codes;
        }

        /// <summary>
        /// The settings of every web-service rule this company has set up, matched by rule name.
        /// Stops early, with what it has, when cancelled.
        /// </summary>
        public static List<SickLeaveRuleApplicationSettings> GetSickLeaveRuleApplicationSettings(SqlConnection con, CancellationToken cancellationToken)
        {
            List<SickLeaveRuleApplicationSettings> settings = new List<SickLeaveRuleApplicationSettings>();
            if (con.State != ConnectionState.Open)
                con.Open();
            DataTable rows = new DataTable();
            using (SqlCommand cmd = new SqlCommand("SELECT * FROM GS_SickLeaveRuleSettings", con))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                adapter.Fill(rows);
            }

            // Rules without a settings row in this company are skipped. On cancellation, the
            // settings gathered so far are returned.
            foreach (SickLeaveRule rule in SickLeaveEngine.GetAllSickLeaveRules())
            {
                if (cancellationToken.IsCancellationRequested)
                    break;
                // The cast throws on a NULL RuleName. Names are compared trimmed and with case.
                DataRow row = rows.Rows.Cast<DataRow>().FirstOrDefault(r => ((string)r["RuleName"]).Trim() == rule.RuleName);
                if (row == null)
                    continue;

                // The settings are already in a DataTable, so no reader is open while these
                // queries run.
                List<TimeOffCode> codes = GetTimeOffCodesForSickLeaveRule(rule, con);
                settings.Add(new SickLeaveRuleApplicationSettings(
                    Convert.ToBoolean(row["Tracking"]),
                    Convert.ToBoolean(row["EnforceCalendarYearMax"]),
                    Convert.ToBoolean(row["EnforceCarryOverMax"]),
                    codes.FirstOrDefault(c => c.IsMainSickLeaveCode),
                    Convert.ToInt32(row["CalendarYearMaxAmount"]),
                    Convert.ToInt32(row["CarryOverMaxAmount"]),
                    codes.Where(c => c.UsedForAccrualCalc).ToList(),
                    GetLocalCodesForSickLeaveRule(rule, con),
                    GetWorkLocationsForSickLeaveRule(rule, con),
                    rule));
            }
            return settings;
        }

        /// <summary>
        /// Employees with a sick leave rule: all of them, or only those whose sick leave data
        /// changed since their rules were last inspected. HQ_WS marks employees at the company's
        /// own address. Adds @Year and @TrackerID to the parameters.
        /// </summary>
        public static string GetSQLEmployeesWithSickLeaveToBeInspected(bool inspectAllIncludingIgnored, string trackerID, string viewName, int year, SqlParameterCollection parameters)
        {
            // Both parameters are added to the caller's collection, so it must not already hold
            // @Year or @TrackerID.
            parameters.Add("@Year", SqlDbType.Int).Value = year;
            parameters.Add("@TrackerID", SqlDbType.VarChar, 50).Value = trackerID;
            return SickLeaveEmployeesSql(inspectAllIncludingIgnored, viewName, false);
        }

        public static int GetCountOfSickLeaveEmployeesToBeInspected(bool inspectAllIncludingIgnored, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            // The count reads UPR00100 for the current year, not a view.
            using (SqlCommand cmd = new SqlCommand(SickLeaveEmployeesSql(inspectAllIncludingIgnored, "UPR00100", true), con))
            {
                cmd.CommandTimeout = 3600;
                cmd.Parameters.Add("@Year", SqlDbType.Int).Value = DateTime.Now.Year;
                cmd.Parameters.Add("@TrackerID", SqlDbType.VarChar, 50).Value = "SickLeaveTracker";
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        private static string SickLeaveEmployeesSql(bool inspectAll, string employeeSource, bool countOnly)
        {
            // A change to hire date, rehire date, location, inactive flag or any of the year's
            // sick leave info changes this value. An employee without sick leave info hashes a 0
            // in its place.
            string checksum = "CHECKSUM(e.STRTDATE, e.BENADJDATE, LTRIM(RTRIM(e.LOCATNID)), e.INACTIVE, ISNULL(si.InfoChecksum, 0))";
            StringBuilder sql = new StringBuilder();
            if (countOnly)
                sql.Append("SELECT COUNT(*) ");
            else
                sql.Append(@"SELECT e.EMPLOYID AS EmployeeID, LTRIM(RTRIM(e.FRSTNAME)) + ' ' + LTRIM(RTRIM(e.LASTNAME)) AS EmployeeName,
                    e.STRTDATE AS HireDate, e.BENADJDATE AS RehireDate, " + checksum + @" AS Checksum,
                    CASE WHEN LEN(LTRIM(RTRIM(e.LOCATNID))) = 0 OR l.LOCATNID IS NULL THEN 'HQ_WS' ELSE LTRIM(RTRIM(e.LOCATNID)) END AS WorksiteID,
                    c.CITY AS HQCity, c.[STATE] AS HQState, l.CITY AS WorkCity, l.[STATE] AS WorkState ");
            sql.Append(@"FROM " + employeeSource + @" e
                JOIN GSCompanyView c ON c.INTERID = DB_NAME()
                LEFT JOIN SY00600 l ON l.LOCATNID = e.LOCATNID AND l.CMPANYID = c.CMPANYID
                LEFT JOIN (SELECT EmployeeID, CHECKSUM_AGG(CHECKSUM(RuleName, BeginningBalance, EndingBalance, YTDTotalSickLeaveHoursAccrued, TotalRuleHoursWorked)) AS InfoChecksum
                    FROM GS_EmployeeSickLeaveInfo(@Year) GROUP BY EmployeeID) si ON si.EmployeeID = e.EMPLOYID
                WHERE EXISTS (SELECT 1 FROM GS_EmployeeSickRules r WHERE r.EmployeeID = e.EMPLOYID) ");
            if (!inspectAll)
            {
                // An employee comes back when any one of their rules has no cache row, is marked
                // ForceRemind, or has a cached checksum that differs. The checksum is per employee
                // and is compared with each rule's row.
                sql.Append(@"AND EXISTS (SELECT 1 FROM GS_EmployeeSickRules r
                    LEFT JOIN GSDPIChecksums h ON h.ChecksumKey = @TrackerID AND h.PrimaryID = r.EmployeeID AND h.SecondaryID = r.RuleName
                    WHERE r.EmployeeID = e.EMPLOYID AND (h.CachedChecksum IS NULL OR h.LastChangedReason = 'ForceRemind' OR h.CachedChecksum <> " + checksum + ")) ");
            }
            if (!countOnly)
                sql.Append("ORDER BY e.EMPLOYID");
            return sql.ToString();
        }

        public static string GetSQLForEmployeeSickLeaveResultsFromCache(string viewName)
        {
            return "SELECT r.* FROM GS_SickLeaveResults r JOIN " + viewName + " e ON e.EMPLOYID = r.EmployeeID ORDER BY r.EmployeeID, r.RuleName";
        }

        /// <summary>
        /// Active employees who work in Oregon, and in Portland, by their work location (the
        /// company's address when they have none).
        /// </summary>
        public static Dictionary<string, int> GetOregonEmployeeCounts(SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            // The work location is joined only for a non-blank LOCATNID, so blank or unknown
            // locations fall back to the company's state and city. State and city are compared
            // without regard to case or padding.
            using (SqlCommand cmd = new SqlCommand(@"SELECT
                    SUM(CASE WHEN UPPER(LTRIM(RTRIM(ISNULL(l.[STATE], c.[STATE])))) IN ('OR', 'OREGON') THEN 1 ELSE 0 END) AS Oregon,
                    SUM(CASE WHEN UPPER(LTRIM(RTRIM(ISNULL(l.[STATE], c.[STATE])))) IN ('OR', 'OREGON') AND UPPER(LTRIM(RTRIM(ISNULL(l.CITY, c.CITY)))) = 'PORTLAND' THEN 1 ELSE 0 END) AS Portland
                FROM UPR00100 e
                JOIN " + GreatPlains.GetMasterCompaniesTableWithPrefix(con) + @" c ON c.INTERID = DB_NAME()
                LEFT JOIN SY00600 l ON l.LOCATNID = e.LOCATNID AND l.CMPANYID = c.CMPANYID AND LEN(LTRIM(RTRIM(e.LOCATNID))) > 0
                WHERE e.INACTIVE = 0", con))
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                Dictionary<string, int> counts = new Dictionary<string, int>();
                if (reader.Read())
                {
                    // An aggregate without GROUP BY always returns one row. With no active
                    // employees the SUMs are NULL and are reported as 0.
                    counts["Oregon"] = reader["Oregon"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Oregon"]);
                    counts["Portland"] = reader["Portland"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Portland"]);
                }
                return counts;
            }
        }

        /// <summary>
        /// Sets the employee's available balance of the rule's balance code to the recommended
        /// one (GP keeps hours in hundredths). Only payroll's own sick and vacation balances can be
        /// set; a pay code holds no balance.
        /// </summary>
        public static void UpdateGPWithSickLeaveRuleResult(string employeeID, SickLeaveRuleResult result, string timeOffCode, SqlConnection con)
        {
            string column;
            // Only the two payroll pseudo-codes map to a balance column; the match is exact and
            // case-sensitive.
            if (timeOffCode == PayrollSickCode)
                column = "SIKTIMAV";
            else if (timeOffCode == PayrollVacationCode)
                column = "VACAVLBL";
            else
                throw new UserFriendlyException("The time off code '" + timeOffCode + "' holds no balance in " + ShortName + " that can be updated.");

            if (con.State != ConnectionState.Open)
                con.Open();
            using (SqlCommand cmd = new SqlCommand("UPDATE UPR00100 SET " + column + " = @Balance WHERE EMPLOYID = @EmployeeID", con))
            {
                // GP stores hundredths of an hour, so 40.5 becomes 4050. Math.Round rounds halves
                // to even: 0.125 becomes 12 and 0.375 becomes 38.
                cmd.Parameters.AddWithValue("@Balance", (int)Math.Round(result.RecommendedBalance * 100));
                cmd.Parameters.AddWithValue("@EmployeeID", employeeID);
                // No row updated means no employee has that ID.
                if (cmd.ExecuteNonQuery() == 0)
                    throw new UserFriendlyException("Employee '" + employeeID + "' was not found in " + ShortName + ".");
            }
        }

        #endregion

        #region ACA

        /// <summary>
        /// Employment type values outside 0–6 give NULL.
        /// </summary>
        private const string EmploymentTypeNameSql = @"CASE e.EMPLOYMENTTYPE WHEN 0 THEN 'None' WHEN 1 THEN 'FullTimeRegular' WHEN 2 THEN 'FullTimeTemp'
            WHEN 3 THEN 'PartTimeRegular' WHEN 4 THEN 'PartTimeTemp' WHEN 5 THEN 'Intern' WHEN 6 THEN 'Other' END";

        /// <summary>
        /// Records today's employee class and employment type of every employee whose class or
        /// type differs from their last observation (or who has none yet).
        /// </summary>
        public static void CaptureEEFullTimeGroupInfo(SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            // Only the latest observation is compared, so an employee who returns to an earlier
            // class or type is recorded again. DateObserved includes the time of day.
            using (SqlCommand cmd = new SqlCommand(@"INSERT INTO GS_EEFullTimeGroupHistory (EmployeeID, EmployeeClass, EmploymentType, DateObserved)
                SELECT e.EMPLOYID, e.EMPLCLAS, " + EmploymentTypeNameSql + @", GETDATE()
                FROM UPR00100 e
                WHERE NOT EXISTS (SELECT 1 FROM GS_EEFullTimeGroupHistory h
                    WHERE h.EmployeeID = e.EMPLOYID AND h.EmployeeClass = e.EMPLCLAS AND h.EmploymentType = " + EmploymentTypeNameSql + @"
                    AND h.DateObserved = (SELECT MAX(h2.DateObserved) FROM GS_EEFullTimeGroupHistory h2 WHERE h2.EmployeeID = e.EMPLOYID))", con))
            {
                cmd.CommandTimeout = 900;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Copies the payroll benefits (with the employee's deduction of the same code as their
        /// cost) into the benefit history: new benefit periods are added and changed ones
        /// updated. With an SSN only that person's benefits are copied.
        /// </summary>
        public static void CaptureEmployeeAcaBenefitHistoryFromPayroll(SqlConnection con, string social)
        {
            if (con.State != ConnectionState.Open)
                con.Open();
            // This source text appears in both statements and shares @ssn. An active benefit
            // becomes enrollment option 2, an inactive one 1. The cost is 0 when there is no
            // deduction with the same code.
            string source = @"SELECT b.EMPLOYID, b.BENEFIT, b.BNFBEGDT, b.BNFENDDT, ISNULL(d.DEDCAMNT_1, 0) AS EmployeeAmount,
                    CASE b.INACTIVE WHEN 0 THEN 2 ELSE 1 END AS EnrollmentOption
                FROM UPR00600 b
                JOIN UPR00100 e ON e.EMPLOYID = b.EMPLOYID
                LEFT JOIN UPR00500 d ON d.EMPLOYID = b.EMPLOYID AND d.DEDUCTON = b.BENEFIT
                WHERE (@ssn IS NULL OR e.SOCSCNUM = @ssn)";
            // Existing periods are matched by employee, benefit code and start date. They are
            // updated first, then periods missing from the history are inserted. A changed start
            // date therefore adds a new row and leaves the old one as it was.
            using (SqlCommand cmd = new SqlCommand(@"UPDATE h SET EndDate = s.BNFENDDT, EmployeeAmount = s.EmployeeAmount, EnrollmentOption = s.EnrollmentOption
                FROM GS_AcaPayrollBenefitHistory h JOIN (" + source + @") s
                    ON s.EMPLOYID = h.EmployeeID AND s.BENEFIT = h.BenefitCode AND s.BNFBEGDT = h.StartDate;
                INSERT INTO GS_AcaPayrollBenefitHistory (EmployeeID, BenefitCode, StartDate, EndDate, EmployeeAmount, EnrollmentOption)
                SELECT s.EMPLOYID, s.BENEFIT, s.BNFBEGDT, s.BNFENDDT, s.EmployeeAmount, s.EnrollmentOption
                FROM (" + source + @") s
                WHERE NOT EXISTS (SELECT 1 FROM GS_AcaPayrollBenefitHistory h WHERE h.EmployeeID = s.EMPLOYID AND h.BenefitCode = s.BENEFIT AND h.StartDate = s.BNFBEGDT);", con))
            {
                cmd.CommandTimeout = 900;
                // A null SSN sends NULL, which selects every employee.
                cmd.Parameters.Add("@ssn", SqlDbType.VarChar, 15).Value = (object)social ?? DBNull.Value;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The current inspection batch of the tracker (a CTE named batch), or, with an SSN, the
        /// join to that one person. @InspectionID and @TrackerID come from the caller.
        /// </summary>
        private static string BatchFilter(string employeeAlias, int batchSize, long batchIndex, string social, SqlParameterCollection parameters, out string batchCte)
        {
            // With an SSN there is no batching: batchSize and batchIndex are ignored and no CTE is
            // emitted.
            if (social != null)
            {
                parameters.Add("@ssn", SqlDbType.VarChar, 15).Value = social;
                batchCte = "";
                return " WHERE " + employeeAlias + ".SOCSCNUM = @ssn ";
            }
            parameters.Add("@BatchSize", SqlDbType.Int).Value = batchSize;
            parameters.Add("@BatchIndex", SqlDbType.BigInt).Value = batchIndex;
            // The CTE text must open the whole statement, so callers put batchCte first. The batch
            // is the next @BatchSize rows of GS_TrackerBatching from @BatchIndex on, in
            // BatchRecordID order. For example, index 501 and size 500 give the 500 lowest
            // existing IDs that are at least 501. @InspectionID and @TrackerID are never added
            // here; the caller must supply them.
            batchCte = @"WITH batch (BatchRecordID, PrimaryInspectionKey) AS (
                SELECT TOP (@BatchSize) BatchRecordID, PrimaryInspectionKey FROM GS_TrackerBatching
                WHERE BatchRecordID >= @BatchIndex AND InspectionEntityID = @InspectionID AND TrackerID = @TrackerID
                ORDER BY BatchRecordID ASC)
";
            // Both returned filters start with WHERE, and this one adds "1 = 1", so every caller
            // can append its own conditions with "AND ..." in either mode.
            return " JOIN batch ON batch.PrimaryInspectionKey = " + employeeAlias + ".EMPLOYID WHERE 1 = 1 ";
        }

        /// <summary>
        /// The active dependents (GS_AcaDependents columns) of the employees in the batch.
        /// </summary>
        public static string GetAllEmployeeDependentsSQL(string viewName, int batchSize, long batchIndex, string social, SqlParameterCollection parameters)
        {
            string batchCte;
            string filter = BatchFilter("e", batchSize, batchIndex, social, parameters, out batchCte);
            return batchCte + "SELECT d.* FROM GS_AcaDependents d JOIN " + viewName + " e ON e.EMPLOYID = d.EmployeeID" + filter +
                "AND d.Active = 1 ORDER BY d.EmployeeID, d.DependentNumber";
        }

        /// <summary>
        /// Every coverage of the employees in the batch from the benefit history (payroll or HR)
        /// with any user override, plus the coverages users added themselves.
        /// </summary>
        public static string GetAllCoveragesForAllEmployeesSQL(bool usesPayrollForBenefits, int batchSize, long batchIndex, string social, SqlParameterCollection parameters)
        {
            string batchCte;
            string filter = BatchFilter("e", batchSize, batchIndex, social, parameters, out batchCte);
            // The one filter text is used in both halves of the UNION ALL, so its parameters are
            // added once and the batch CTE serves both halves.
            parameters.Add("@IsPayroll", SqlDbType.TinyInt).Value = usesPayrollForBenefits ? 1 : 0;

            // Payroll history counts as inactive unless its enrollment option is 2. In both
            // sources the frequency is 4 when no setup row is found.
            string history = usesPayrollForBenefits
                ? @"SELECT b.EmployeeID, b.BenefitCode AS Code, b.StartDate, b.EndDate, CAST(b.EnrollmentOption AS smallint) AS Status,
                        CASE b.EnrollmentOption WHEN 2 THEN 0 ELSE 1 END AS Inactive, b.EmployeeAmount AS EmployeeCost,
                        CAST(ISNULL(p.BNFTFREQ, 4) AS smallint) AS Frequency, b.BenefitHistoryID AS RowID
                    FROM GS_AcaPayrollBenefitHistory b
                    LEFT JOIN UPR00600 p ON p.EMPLOYID = b.EmployeeID AND p.BENEFIT = b.BenefitCode"
                : @"SELECT b.EMPID_I AS EmployeeID, b.BENEFIT AS Code, b.BNFBEGDT AS StartDate, b.BNFENDDT AS EndDate, CAST(b.BENEFITSTATUS_I AS smallint) AS Status,
                        ISNULL(s.INACTIVE, 0) AS Inactive, b.COSTEMPLOYEE_I AS EmployeeCost,
                        CAST(ISNULL(s.BNFTFREQ, 4) AS smallint) AS Frequency, b.DEX_ROW_ID AS RowID
                    FROM HR2BEN10 b
                    LEFT JOIN BE020230 s ON s.BENEFIT = b.BENEFIT";

            return batchCte + @"SELECT h.EmployeeID, h.Code, h.StartDate, h.EndDate, h.Status, h.Inactive,
                    o.IsEnrolled AS OverrideIsEnrolled, o.StartDate AS OverrideStartDate, o.EndDate AS OverrideEndDate, o.EmployeeOnlyMonthlyCost AS OverrideEmployeeOnlyMonthlyCost,
                    h.EmployeeCost, h.Frequency, CAST(ROW_NUMBER() OVER (PARTITION BY h.EmployeeID, h.Code ORDER BY h.StartDate) AS int) AS Ordinal,
                    CAST(h.RowID AS int) AS RowID, o.GS_AcaCoverageOfferOverridesID
                FROM (" + history + @") h
                JOIN UPR00100 e ON e.EMPLOYID = h.EmployeeID
                LEFT JOIN GS_AcaCoverageOfferOverrides o ON o.EmployeeID = h.EmployeeID AND o.BenefitCode = h.Code AND o.AssociatedHistoryRow = h.RowID AND o.IsPayroll = @IsPayroll
                " + filter + @"AND (o.GS_AcaCoverageOfferOverridesID IS NULL OR o.Deleted = 0)
                UNION ALL
                SELECT o.EmployeeID, o.BenefitCode, o.StartDate, o.EndDate, CAST(2 AS smallint), CASE o.IsEnrolled WHEN 1 THEN 0 ELSE 1 END,
                    o.IsEnrolled, o.StartDate, o.EndDate, o.EmployeeOnlyMonthlyCost,
                    o.EmployeeOnlyMonthlyCost, CAST(4 AS smallint), CAST(ROW_NUMBER() OVER (PARTITION BY o.EmployeeID, o.BenefitCode ORDER BY o.StartDate) AS int),
                    0, o.GS_AcaCoverageOfferOverridesID
                FROM GS_AcaCoverageOfferOverrides o
                JOIN UPR00100 e ON e.EMPLOYID = o.EmployeeID
                " + filter + @"AND o.Deleted = 0 AND o.IsPayroll = @IsPayroll AND ISNULL(o.AssociatedHistoryRow, 0) <= 0
                ORDER BY 1, 3";
        }

        /// <summary>
        /// Each batch employee's federally taxable wages and tips of the year by month of the check
        /// date (Federal_Wages_1..12, Tips_1..12); voided checks do not count.
        /// </summary>
        public static string GetAllEmployeeAcaWagesFromHistory(int year, string viewName, SqlParameterCollection parameters, long batchIndex, int batchSize, string social)
        {
            string batchCte;
            string filter = BatchFilter("e", batchSize, batchIndex, social, parameters, out batchCte);
            parameters.Add("@Year", SqlDbType.Int).Value = year;
            parameters.Add("@ChargedTips", SqlDbType.Int).Value = (int)GreatPlains.PayType.ChargedTips;
            parameters.Add("@ReportedTips", SqlDbType.Int).Value = (int)GreatPlains.PayType.ReportedTips;

            StringBuilder months = new StringBuilder();
            // This builds 24 columns, a wage and a tip sum per month; month 3, for example, gives
            // Federal_Wages_3 and Tips_3. No comma follows month 12.
            for (int month = 1; month <= 12; month++)
            {
                months.AppendFormat("SUM(CASE WHEN MONTH(chk.CHEKDATE) = {0} AND pc.PAYTYPE NOT IN (@ChargedTips, @ReportedTips) THEN trx.UPRTRXAM ELSE 0 END) AS Federal_Wages_{0}, ", month);
                months.AppendFormat("SUM(CASE WHEN MONTH(chk.CHEKDATE) = {0} AND pc.PAYTYPE IN (@ChargedTips, @ReportedTips) THEN trx.UPRTRXAM ELSE 0 END) AS Tips_{0}", month);
                if (month < 12)
                    months.Append(", ");
            }
            return batchCte + "SELECT e.EMPLOYID, " + months + @"
                FROM " + viewName + @" e
                JOIN UPR30300 trx ON trx.EMPLOYID = e.EMPLOYID AND trx.PYRLRTYP = 1
                JOIN UPR30100 chk ON chk.CHEKNMBR = trx.CHEKNMBR AND chk.PYADNMBR = trx.PYADNMBR AND chk.VOIDED = 0
                JOIN UPR40600 pc ON pc.PAYRCORD = trx.PAYROLCD
                " + filter + @"AND YEAR(chk.CHEKDATE) = @Year AND (pc.SBJTFDTX = 1 OR pc.PAYTYPE IN (@ChargedTips, @ReportedTips))
                GROUP BY e.EMPLOYID
                ORDER BY e.EMPLOYID";
        }

        /// <summary>
        /// The hourly and salary pay rates each employee was paid at, per pay code and month of the
        /// year, with the pay code's unit and check periods. With an SSN in an aggregate group the
        /// person's pay in every member company counts.
        /// </summary>
        public static string GetAllEmployeeRateOfPayWagesFromHistory(string viewName, string companyToCalculate, SqlParameterCollection parameters, DynamicsAcaAggregateGroup aggregateGroup, int year, string social)
        {
            parameters.Add("@Year", SqlDbType.Int).Value = year;
            parameters.Add("@Hourly", SqlDbType.Int).Value = (int)GreatPlains.PayType.Regular;
            parameters.Add("@Salary", SqlDbType.Int).Value = (int)GreatPlains.PayType.Salary;
            if (social != null)
                parameters.Add("@ssn", SqlDbType.VarChar, 15).Value = social;

            List<string> sources = new List<string>();
            // Only a single person in an aggregate group is read across companies. The company
            // names are bracket-quoted with ] doubled.
            if (aggregateGroup != null && social != null)
                sources.AddRange(aggregateGroup.CompaniesInGroup.Select(c => "[" + c.ID.Replace("]", "]]") + "].dbo."));
            else
                sources.Add("");

            // UNION drops identical rows from different companies. The ORDER BY applies to the
            // whole union: employee, year, month.
            return string.Join("\nUNION\n", sources.Select(db => @"SELECT e.EMPLOYID, trx.YEAR1, pc.PAYRCORD, CAST(MONTH(chk.CHEKDATE) AS int) AS [Month],
                    pc.PAYUNPER, pc.PAYPEROD, pc.PAYTYPE, MAX(trx.PAYRATE) AS PayRate
                FROM " + (db.Length == 0 ? viewName : db + "UPR00100") + @" e
                JOIN " + db + @"UPR30300 trx ON trx.EMPLOYID = e.EMPLOYID AND trx.PYRLRTYP = 1
                JOIN " + db + @"UPR30100 chk ON chk.CHEKNMBR = trx.CHEKNMBR AND chk.PYADNMBR = trx.PYADNMBR AND chk.VOIDED = 0
                JOIN " + db + @"UPR00400 pc ON pc.EMPLOYID = trx.EMPLOYID AND pc.PAYRCORD = trx.PAYROLCD
                WHERE YEAR(chk.CHEKDATE) = @Year AND pc.PAYTYPE IN (@Hourly, @Salary)" + (social != null ? " AND e.SOCSCNUM = @ssn" : "") + @"
                GROUP BY e.EMPLOYID, trx.YEAR1, pc.PAYRCORD, MONTH(chk.CHEKDATE), pc.PAYUNPER, pc.PAYPEROD, pc.PAYTYPE")) +
                "\nORDER BY 1, 2, 4";
        }

        #endregion

        /// <summary>
        /// GP pads its char columns: values are read back trimmed, NULL as null.
        /// </summary>
        private static string Trimmed(object value)
        {
            // Only NULL becomes null. A blank char value comes back as "", so the ?? fallbacks on
            // Trimmed results apply to NULL columns only. For example, "ABC   " gives "ABC" and "
            // " gives "".
            return value == null || value == DBNull.Value ? null : value.ToString().Trim();
        }
    }
}
