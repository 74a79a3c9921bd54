/*
 * Checks SQL text from SqlUtils2.GetCountSql and from the PackageStuffs query builders, without
 * running anything against a database. The tests read the strings and the parameters each builder
 * adds to a SqlCommand's collection. Count queries are checked against the listing queries they
 * come from. Other tests cover EIN validation and the list of pre-inspection procedures.
 */
using System.Data.SqlClient;
using Syvetix;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Xunit;

namespace PayrollTracker.Tests
{
    public class PackageSqlTests
    {
        [Theory]
        [InlineData("SELECT a, b FROM T WHERE x = 1 ORDER BY a", "SELECT COUNT(*) FROM T WHERE x = 1 ")]
        [InlineData("SELECT * FROM T", "SELECT COUNT(*) FROM T")]
        [InlineData("select a from T order by a", null)] // needs an upper-case FROM
        public void A_listing_query_becomes_a_count(string sql, string expected)
        {
            // With a lower-case "from" the conversion throws ArgumentOutOfRangeException rather
            // than returning text.
            if (expected == null)
                Assert.ThrowsAny<System.ArgumentOutOfRangeException>(() => SqlUtils2.GetCountSql(sql));
            else
                Assert.Equal(expected, SqlUtils2.GetCountSql(sql));
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void Address_check_reads_changed_or_all_addresses_and_counts_the_same_rows(bool fullCheck, bool includeInactive)
        {
            string sql = PackageStuffs.GetSQLEmployeesWithAddressesThatNeedToBeValidated(includeInactive, fullCheck, "EEAddressTracker", "GS_EEAddressTrackerEmployees_me");

            Assert.Contains("FROM GS_EEAddressTrackerEmployees_me e", sql);
            Assert.Contains("h.ChecksumKey = 'EEAddressTracker'", sql);
            Assert.Contains("<> 'Ignored'", sql);
            // Unless fullCheck is set, only rows whose cached checksum differs are read; inactive
            // employees are left out unless includeInactive is set.
            Assert.Equal(!fullCheck, sql.Contains("h.CachedChecksum <> CHECKSUM("));
            Assert.Equal(!includeInactive, sql.Contains("e.INACTIVE = 0"));

            // The count comes from the listing query itself, so both read the same rows.
            string count = SqlUtils2.GetCountSql(sql);
            Assert.StartsWith("SELECT COUNT(*) FROM GS_EEAddressTrackerEmployees_me e", count);
            Assert.DoesNotContain("ORDER BY", count);
        }

        [Fact]
        public void Rates_tracker_count_queries_are_derived_from_the_listing_queries()
        {
            // This query uses a lower-case "from", which GetCountSql can't handle, so its count is
            // made by string replacement. That relies on the exact text "gs.*" and "order by
            // gp.LOCALTAX".
            string mapped = PackageStuffs.SqlOurMappedCodesThatAreMappedToAnEE.Replace("gs.*", "count(*)").Replace("order by gp.LOCALTAX", "");
            Assert.StartsWith("select count(*) from gslmapping gs", mapped);
            Assert.DoesNotContain("order by", mapped);

            // This query uses an upper-case FROM, so GetCountSql works on it.
            string checksums = SqlUtils2.GetCountSql(PackageStuffs.SqlOurMappedCodesAndChecksums);
            Assert.StartsWith("SELECT COUNT(*) FROM gslmapping gs", checksums);
            Assert.DoesNotContain("ORDER BY", checksums);
        }

        [Fact]
        public void Aca_queries_read_the_inspection_batch_or_one_person_by_ssn()
        {
            using (var cmd = new SqlCommand())
            {
                // A batch size of 250 and an index of 1001 go in as parameters, and the index is
                // stored as a long. With a null SSN no @ssn is added, and rows come from a CTE
                // named batch joined on employee ID.
                string sql = PackageStuffs.GetAllEmployeeDependentsSQL("GS_AcaEmployeeCoverageTrackerEmployees_me", 250, 1001, null, cmd.Parameters);
                Assert.StartsWith("WITH batch", sql);
                Assert.Contains("JOIN batch ON batch.PrimaryInspectionKey = e.EMPLOYID", sql);
                Assert.Equal(250, cmd.Parameters["@BatchSize"].Value);
                Assert.Equal(1001L, cmd.Parameters["@BatchIndex"].Value);
                Assert.False(cmd.Parameters.Contains("@ssn"));
            }
            using (var cmd = new SqlCommand())
            {
                // Given an SSN, the batch CTE is dropped and one person is selected through @ssn.
                // Passing true reads payroll benefit history and sets @IsPayroll to 1; false reads
                // HR2BEN10 and sets it to 0.
                string sql = PackageStuffs.GetAllCoveragesForAllEmployeesSQL(true, 250, 1001, "123456789", cmd.Parameters);
                Assert.DoesNotContain("batch", sql);
                Assert.Contains("e.SOCSCNUM = @ssn", sql);
                Assert.Contains("GS_AcaPayrollBenefitHistory", sql);
                Assert.Equal("123456789", cmd.Parameters["@ssn"].Value);
                Assert.Equal(1, cmd.Parameters["@IsPayroll"].Value);
            }
            using (var cmd = new SqlCommand())
            {
                Assert.Contains("FROM HR2BEN10 b", PackageStuffs.GetAllCoveragesForAllEmployeesSQL(false, 250, 0, null, cmd.Parameters));
                Assert.Equal(0, cmd.Parameters["@IsPayroll"].Value);
            }
        }

        [Fact]
        public void Aca_wages_come_in_twelve_monthly_wage_and_tip_columns()
        {
            using (var cmd = new SqlCommand())
            {
                string sql = PackageStuffs.GetAllEmployeeAcaWagesFromHistory(2024, "GS_AcaEmployeeCoverageTrackerEmployees_me", cmd.Parameters, 0, 100, null);
                for (int month = 1; month <= 12; month++)
                {
                    // Appending "," to the text lets each alias be matched with a trailing comma,
                    // so "Federal_Wages_1," can't be satisfied by Federal_Wages_10 and the last
                    // column still matches.
                    Assert.Contains("AS Federal_Wages_" + month + ",", sql + ",");
                    Assert.Contains("AS Tips_" + month, sql);
                }
                Assert.Equal(2024, cmd.Parameters["@Year"].Value);
            }
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void Sick_leave_inspection_reads_all_employees_or_only_changed_ones(bool inspectAll, bool checksumFilter)
        {
            using (var cmd = new SqlCommand())
            {
                // With inspectAll there is no checksum filter; the year and the tracker ID are
                // passed as parameters rather than written into the text.
                string sql = PackageStuffs.GetSQLEmployeesWithSickLeaveToBeInspected(inspectAll, "SickLeaveTracker", "GS_SickLeaveTrackerEmployees_me", 2024, cmd.Parameters);
                Assert.Contains("FROM GS_SickLeaveTrackerEmployees_me e", sql);
                Assert.Contains("'HQ_WS'", sql);
                Assert.Equal(checksumFilter, sql.Contains("h.CachedChecksum <> CHECKSUM("));
                Assert.Equal(2024, cmd.Parameters["@Year"].Value);
                Assert.Equal("SickLeaveTracker", cmd.Parameters["@TrackerID"].Value);
            }
        }

        [Theory]
        [InlineData("12-3456789", true)]
        [InlineData("123456789", true)]
        [InlineData("12 345 6789", true)]
        [InlineData("12345678", false)]
        [InlineData("12-345678A", false)]
        [InlineData("", false)]
        [InlineData(null, false)]
        public void An_ein_is_nine_digits(string ein, bool valid)
        {
            // Hyphens and spaces are ignored; exactly nine digits pass, and fewer digits, a
            // letter, an empty string or null fail.
            Assert.Equal(valid, PackageStuffs.ValidateEIN(ein));
        }

        [Fact]
        public void Only_gp_has_pre_inspection_procedures()
        {
            // "GP" gets one procedure, and any other name gets none.
            Assert.Equal(new[] { "GS_CaptureEEWorkLocationHistory" }, PackageStuffs.GetNonQuerySqlProcsToExecutePreInspection("GP"));
            Assert.Empty(PackageStuffs.GetNonQuerySqlProcsToExecutePreInspection("Other"));
        }
    }
}
