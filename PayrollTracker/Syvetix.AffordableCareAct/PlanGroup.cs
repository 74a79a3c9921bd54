using System.Collections.Generic;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// Coverages offered together, keyed to one employee-only code, with the options that make the
    /// group offered automatically.
    /// </summary>
    public class PlanGroup
    {
        public PlanGroup(int planGroupID)
        {
            PlanGroupID = planGroupID;
        }

        public int PlanGroupID { get; set; }

        public string Name { get; set; }

        public string mappedEmpOnlyCode { get; set; }

        public bool autoOffer { get; set; }

        public List<string> WorkLocationCurrentOptions { get; } = new List<string>();

        public List<string> EmploymentClassCurrentOptions { get; } = new List<string>();

        public List<string> PositionCurrentOptions { get; } = new List<string>();

        public List<string> EmploymentTypeCurrentOptions { get; } = new List<string>();

        public override string ToString()
        {
            return Name;
        }
    }
}
