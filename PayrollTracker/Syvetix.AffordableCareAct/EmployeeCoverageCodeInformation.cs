using System.Collections.Generic;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The coverage codes of a company and the employee attribute values plan groups can be
    /// offered by.
    /// </summary>
    public class EmployeeCoverageCodeInformation
    {
        public List<CoverageInformation> AllCoverageInfos { get; set; } = new List<CoverageInformation>();

        public List<string> WorkLocationOptions { get; } = new List<string>();

        public List<string> EmploymentClassOptions { get; } = new List<string>();

        public List<string> PositionOptions { get; } = new List<string>();

        public List<string> EmploymentTypeOptions { get; } = new List<string>();
    }
}
