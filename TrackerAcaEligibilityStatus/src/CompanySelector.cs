using Syvetix.AffordableCareAct;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    /// <summary>
    /// Class representation of company list items for selection in the Aca Eligibility Status tracker.
    /// </summary>
    internal class CompanySelector
    {
        public string CompID;
        public string CompanyName;
        /// <summary>
        /// Sentinel CompID meaning the whole aggregated group rather than one company; ToString
        /// compares against it to choose the group-wide label.
        /// </summary>
        public static string ALLID = "$ALL";

        /// <summary>
        /// Default constructor. Requires companyID argument.
        /// </summary>
        /// <param name="companyID">The company ID</param>
        /// <param name="companyName">The company name</param>
        public CompanySelector(string companyID, string companyName = "")
        {
            // No check is made here, so a null companyID is stored as given.
            this.CompID = companyID;
            this.CompanyName = companyName;
        }

        /// <summary>
        /// Constructor using an aggregate group company
        /// </summary>
        /// <param name="aggCompany">A member of an aggregate group</param>
        public CompanySelector(AcaAggregateGroup.Company aggCompany)
        {
            this.CompID = aggCompany.ID;
            this.CompanyName = aggCompany.Name;
        }

        /// <summary>
        /// Override of ToString that yields the friendly description
        /// </summary>
        /// <returns>Description of the company selection</returns>
        public override string ToString()
        {
            // A selector built with ALLID shows the group label whatever CompanyName holds; any
            // other ID shows its name, which prints as "Only  Employees" when the name is left at
            // its empty default.
            if (this.CompID == CompanySelector.ALLID)
            {
                return "All Employees in Aggregated Group";
            }

            return string.Format("Only {0} Employees", this.CompanyName);
        }
    }
}
