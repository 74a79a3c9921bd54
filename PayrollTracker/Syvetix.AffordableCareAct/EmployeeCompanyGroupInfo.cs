namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The record of one employee in one company of an aggregate group, with the measurement group
    /// it was calculated under.
    /// </summary>
    public class EmployeeCompanyGroupInfo
    {
        public string CompanyID { get; set; }

        public string EmployeeID { get; set; }

        public string EmployeeName { get; set; }

        public string EmployeeClass { get; set; }

        public string EmploymentType { get; set; }

        public int GroupID { get; set; }
    }
}
