using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// An aggregate group of GP companies, kept in the system database. Its views there list the
    /// employees (by social security number) who work in more than one of its companies, and the
    /// employee class, union and work state codes of all its companies.
    /// </summary>
    public class DynamicsAcaAggregateGroup : AcaAggregateGroup
    {
        public DynamicsAcaAggregateGroup(string dynamicsSystemDatabase)
        {
            DynamicsSystemDatabase = dynamicsSystemDatabase;
        }

        public DynamicsAcaAggregateGroup(string dynamicsSystemDatabase, string name) : this(dynamicsSystemDatabase)
        {
            Name = name;
        }

        public int AggGroupID { get; set; }

        public string DynamicsSystemDatabase { get; set; }

        public List<MeasurementGroupInfo> MeasurementGroupsInfo { get; set; } = new List<MeasurementGroupInfo>();

        public string DuplicateEEsView => $"GS_AcaAgg{AggGroupID}_DuplicateEmployees";

        public string EmployeeClassCrossCompanyOptionsView => $"GS_AcaAgg{AggGroupID}_EmployeeClassOptions";

        public string UnionCodeCrossCompanyOptionsView => $"GS_AcaAgg{AggGroupID}_UnionCodeOptions";

        public string WorkStateCrossCompanyOptionsView => $"GS_AcaAgg{AggGroupID}_WorkStateOptions";

        /// <summary>
        /// The social security numbers of the group's employees who work in more than one of its
        /// companies; with a number given, only that one when it does.
        /// </summary>
        public List<string> GetAggGroupEmployeesThatWorkCrossCompanies(SqlConnection con, string social = null)
        {
            UpdateAggCrossCompanyDuplicateEmployeesViewIfNessesary(con);
            var employees = new List<string>();
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = $"SELECT SOCSCNUM FROM {SystemObject(DuplicateEEsView)}" + (social == null ? string.Empty : " WHERE SOCSCNUM = @social");
                if (social != null)
                {
                    cmd.Parameters.AddWithValue("@social", social);
                }
                cmd.CommandTimeout = 15 * 60;
                using (var reader = (GSSqlDataReader)cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        employees.Add(reader.GetString("SOCSCNUM"));
                    }
                }
            }
            return employees;
        }

        /// <summary>
        /// Creates the duplicate-employees view when it is missing.
        /// </summary>
        public void UpdateAggCrossCompanyDuplicateEmployeesViewIfNessesary(SqlConnection con)
        {
            if (!ViewExists(con, DuplicateEEsView))
            {
                CreateAggCrossCompanyDuplicateEmployeesView(con);
            }
        }

        /// <summary>
        /// (Re)creates the view of the employees who appear in more than one company of the group,
        /// with Active set when they are active in any of them.
        /// </summary>
        public void CreateAggCrossCompanyDuplicateEmployeesView(SqlConnection con)
        {
            var union = string.Join(" UNION ALL ", CompaniesInGroup.Select(c =>
                $"SELECT SOCSCNUM, '{Literal(c.ID)}' AS CompanyID, CASE WHEN INACTIVE = 0 THEN 1 ELSE 0 END AS Active FROM {CompanyObject(c.ID, "UPR00100")}"));
            CreateView(con, DuplicateEEsView,
                $"SELECT e.SOCSCNUM, MAX(e.Active) AS Active FROM ({union}) e WHERE LEN(RTRIM(e.SOCSCNUM)) > 0 GROUP BY e.SOCSCNUM HAVING COUNT(DISTINCT e.CompanyID) > 1");
        }

        /// <summary>
        /// (Re)creates the three views of employee class, union and work state codes per company.
        /// The code is the third column of each view.
        /// </summary>
        public void CreateAggMeasurementGroupingValuesViews(SqlConnection con)
        {
            CreateView(con, EmployeeClassCrossCompanyOptionsView, string.Join(" UNION ", CompaniesInGroup.Select(c =>
                $"SELECT '{Literal(c.ID)}' AS CompanyID, 'EmpClass' AS Category, RTRIM(EMPLCLAS) AS [Option] FROM {CompanyObject(c.ID, "UPR00100")}")));
            CreateView(con, UnionCodeCrossCompanyOptionsView, string.Join(" UNION ", CompaniesInGroup.Select(c =>
                $"SELECT '{Literal(c.ID)}' AS CompanyID, 'UnionCode' AS Category, RTRIM(UNIONCD) AS [Option] FROM {CompanyObject(c.ID, "UPR00100")}")));
            CreateView(con, WorkStateCrossCompanyOptionsView, string.Join(" UNION ", CompaniesInGroup.Select(c =>
                $"SELECT '{Literal(c.ID)}' AS CompanyID, 'WorkState' AS Category, RTRIM(ISNULL(sy.STATE, co.STATE)) AS [Option] FROM {CompanyObject(c.ID, "UPR00100")} ee " +
                $"JOIN {SystemObject("SY01500")} co ON co.INTERID = '{Literal(c.ID)}' " +
                $"LEFT JOIN {SystemObject("SY00600")} sy ON sy.LOCATNID = ee.LOCATNID AND sy.CMPANYID = co.CMPANYID")));
        }

        /// <summary>
        /// Saves the name and companies of an existing group and rebuilds its views.
        /// </summary>
        public void UpdateDynamicsAcaAggregateGroup(SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            var from = con.Database;
            con.ChangeDatabase(DynamicsSystemDatabase);
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = "UPDATE dbo.GS_AcaAggGroups SET GroupName = @groupName WHERE AggGroupID = @aggGroupID; DELETE FROM dbo.GS_AcaAggGroupCompanies WHERE AggGroupID = @aggGroupID;";
                cmd.Parameters.AddWithValue("@groupName", Name ?? string.Empty);
                cmd.Parameters.AddWithValue("@aggGroupID", AggGroupID);
                cmd.ExecuteNonQuery();

                cmd.CommandText = "INSERT INTO dbo.GS_AcaAggGroupCompanies VALUES (@aggGroupID, @companyID, @companyName, @companyEIN)";
                cmd.Parameters.AddWithValue("@companyID", string.Empty);
                cmd.Parameters.AddWithValue("@companyName", string.Empty);
                cmd.Parameters.AddWithValue("@companyEIN", string.Empty);
                foreach (var company in CompaniesInGroup)
                {
                    cmd.Parameters["@companyID"].Value = company.ID;
                    cmd.Parameters["@companyName"].Value = company.Name ?? string.Empty;
                    cmd.Parameters["@companyEIN"].Value = company.EIN ?? string.Empty;
                    cmd.ExecuteNonQuery();
                }
            }
            CreateAggCrossCompanyDuplicateEmployeesView(con);
            CreateAggMeasurementGroupingValuesViews(con);
            con.ChangeDatabase(from);
        }

        /// <summary>
        /// Merges the records of employees who work in several companies of the group into one
        /// record per person, in the combined group of the same aggregate measurement group. Called
        /// once per company with that company's groups; the records of a person add their hours,
        /// coverages, dependents and company entries to the first record seen. With
        /// moveCombinedEmployees the merged people are taken out of the company groups and, after
        /// the last company, the combined records are put into that company's groups.
        /// </summary>
        public void HandleAggregateEmployeeCombining(List<DynamicsAcaMeasurementGroup> companyGroups, List<DynamicsAcaMeasurementGroup> combinedGroups, bool isLastCompany,
            List<string> employeesInMultipleCompanies, bool moveCombinedEmployees, SqlConnection con)
        {
            var multiCompany = new HashSet<string>((employeesInMultipleCompanies ?? new List<string>()).Select(s => (s ?? string.Empty).Trim()));
            foreach (var group in companyGroups)
            {
                var combinedGroup = combinedGroups.FirstOrDefault(g => group.AggMeasurementGroupID != 0 ? g.AggMeasurementGroupID == group.AggMeasurementGroupID : g.GroupID == group.GroupID);
                if (combinedGroup == null)
                {
                    combinedGroup = group.Clone();
                    combinedGroups.Add(combinedGroup);
                }

                var people = group.Employees.OfType<DynamicsAcaEmployee>().Where(e => multiCompany.Contains((e.SSN ?? string.Empty).Trim())).ToList();
                foreach (var employee in people)
                {
                    var combined = combinedGroup.Employees.OfType<DynamicsAcaEmployee>().FirstOrDefault(e => string.Equals((e.SSN ?? string.Empty).Trim(), (employee.SSN ?? string.Empty).Trim(), StringComparison.Ordinal));
                    if (combined == null)
                    {
                        employee.AddCompanyGroupInfo(employee.EmployeeCompanyGroupInfos.First());
                        combinedGroup.Employees.Add(employee);
                    }
                    else if (!ReferenceEquals(combined, employee))
                    {
                        combined.CombineWith(employee);
                    }
                    if (moveCombinedEmployees)
                    {
                        group.Employees.Remove(employee);
                    }
                }
            }

            if (isLastCompany && moveCombinedEmployees)
            {
                foreach (var group in companyGroups)
                {
                    var combinedGroup = combinedGroups.First(g => group.AggMeasurementGroupID != 0 ? g.AggMeasurementGroupID == group.AggMeasurementGroupID : g.GroupID == group.GroupID);
                    foreach (var employee in combinedGroup.Employees.OfType<DynamicsAcaEmployee>())
                    {
                        employee.MeasurementGroup = group;
                        group.Employees.Add(employee);
                    }
                }
            }
        }

        private bool ViewExists(SqlConnection con, string viewName)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) FROM [" + DynamicsSystemDatabase.Replace("]", "]]") + "].INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = @name";
                cmd.Parameters.AddWithValue("@name", viewName);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Replaces a view in the system database; the connection returns to its database.
        /// </summary>
        private void CreateView(SqlConnection con, string viewName, string select)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            var from = con.Database;
            con.ChangeDatabase(DynamicsSystemDatabase);
            try
            {
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = '{viewName}') DROP VIEW dbo.[{viewName}]";
                    cmd.ExecuteNonQuery();
                    if (CompaniesInGroup.Count == 0)
                    {
                        return;
                    }
                    cmd.CommandText = $"CREATE VIEW dbo.[{viewName}] AS {select}";
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                con.ChangeDatabase(from);
            }
        }

        private string SystemObject(string name)
        {
            return $"[{DynamicsSystemDatabase.Replace("]", "]]")}].[dbo].[{name}]";
        }

        private static string CompanyObject(string companyID, string name)
        {
            return $"[{companyID.Trim().Replace("]", "]]")}].[dbo].[{name}]";
        }

        private static string Literal(string value)
        {
            return (value ?? string.Empty).Trim().Replace("'", "''");
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
