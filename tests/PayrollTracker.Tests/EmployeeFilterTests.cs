/*
 * Tests the SQL text built by employee filters without a database. Small subclasses set the chosen
 * values directly. The department filter excludes the chosen values, and the employee ID filter
 * keeps only them. It also tests how SqlStringPrep quotes a value and how a filtered-view name is
 * formed.
 */
using System.Linq;
using Syvetix.PayrollInspector.Filtering;
using Xunit;

namespace PayrollTracker.Tests
{
    public class EmployeeFilterTests
    {
        // The chosen values are what a user saved; no database is needed to turn them into SQL.
        private class Departments : LimitingFactorDepartment
        {
            /// <summary>
            /// _activeLimitingValues is set after the base constructor has run, so the chosen
            /// values replace whatever it set.
            /// </summary>
            public Departments(params string[] chosen) : base("EEAddressTracker", null) { _activeLimitingValues = chosen.ToList(); }
        }

        private class Employees : LimitingFactorEmployeeID
        {
            public Employees(params string[] chosen) : base("EEAddressTracker", null) { _activeLimitingValues = chosen.ToList(); }
        }

        [Theory]
        [InlineData(new string[0], "")]
        [InlineData(new[] { "SALES" }, "e.DEPRTMNT NOT IN ('SALES')")]
        [InlineData(new[] { " ADMIN ", "O'NEIL", "[Blank]" }, "e.DEPRTMNT NOT IN ('ADMIN','O''NEIL','[Blank]')")]
        public void A_department_filter_excludes_the_chosen_departments(string[] chosen, string expected)
        {
            Assert.Equal(expected, new Departments(chosen).GetSqlFilterTextWithoutWHERE());
        }

        [Fact]
        public void An_employee_id_filter_keeps_only_the_chosen_employees()
        {
            Assert.Equal("e.EMPLOYID IN ('ACKE0001','BARR0002')", new Employees("ACKE0001", "BARR0002").GetSqlFilterTextWithoutWHERE());
        }

        [Theory]
        [InlineData(null, "''")]
        [InlineData("   ", "''")]
        [InlineData(" O'Neil ", "'O''Neil'")]
        public void Filter_values_are_quoted_for_sql(string value, string expected)
        {
            // Null or blank gives ''; otherwise the value is trimmed and apostrophes are doubled,
            // so " O'Neil " becomes 'O''Neil'.
            Assert.Equal(expected, LimitingFactorFilter.SqlStringPrep(value));
        }

        [Fact]
        public void Each_user_gets_their_own_filtered_employee_view()
        {
            string view = LimitingFactorFilter.GetFilteredEmployeesViewName("SSNVTracker");
            Assert.StartsWith("GS_SSNVTrackerEmployees_", view);
            // The suffix holds letters and digits only, so the name can be used as a plain SQL
            // identifier.
            Assert.Matches("^GS_SSNVTrackerEmployees_[A-Za-z0-9]*$", view);
        }
    }
}
