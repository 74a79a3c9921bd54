using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages
{
    /// <summary>
    /// Whether the plan group is minimum essential coverage of minimum value, self-insured, and
    /// offers spouses conditional coverage.
    /// </summary>
    public partial class CoverageSelfInsuredAndACA : WizardPage
    {
        private Dto.EmployeeCoverageSettings settings => State as Dto.EmployeeCoverageSettings;

        public CoverageSelfInsuredAndACA()
        {
            InitializeComponent();
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            WizTitle = settings.PlanGroup.Name + ": Affordable Care Act Details";
            var employeeOnly = settings.EmployeeOnlyCoverage;
            chkMEC.Checked = employeeOnly.ProvidesMinimumEssentialCoverage;
            chkMV.Checked = employeeOnly.ProvidesMinimumValue;
            chkSelfInsured.Checked = employeeOnly.IsSelfInsuredCoverage;
            chkSpousal.Checked = employeeOnly.IsSpousalOffered;
        }

        /// <summary>
        /// The flags are stored with the employee-only code and hold for every level of the group.
        /// </summary>
        public override bool WizLeavingPage(NavigationDirection nd)
        {
            foreach (var coverage in settings.GroupCoverages)
            {
                coverage.ProvidesMinimumEssentialCoverage = chkMEC.Checked;
                coverage.ProvidesMinimumValue = chkMV.Checked;
                coverage.IsSelfInsuredCoverage = chkSelfInsured.Checked;
                coverage.IsSpousalOffered = chkSpousal.Checked;
            }
            return true;
        }
    }
}
