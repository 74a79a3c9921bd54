using System.Windows.Forms;
using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages
{
    /// <summary>
    /// The employee-only code's offer as set up in GP, and the dated history of its monthly
    /// employee cost that the affordability tests use.
    /// </summary>
    public partial class CoverageOfferEffectiveDate : WizardPage
    {
        private Dto.EmployeeCoverageSettings settings => State as Dto.EmployeeCoverageSettings;

        public CoverageOfferEffectiveDate()
        {
            InitializeComponent();
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            WizTitle = settings.PlanGroup.Name + ": Offer Effective Dates and Costs";
            var employeeOnly = settings.EmployeeOnlyCoverage;
            lblCode.Text = string.Format("Employee-only code {0}: offered from {1:d}, {2:C} per {3} pay period, {4} day waiting period ({5:C} a month).",
                employeeOnly.Code, employeeOnly.DefaultStartDate, employeeOnly.DefaultEmployeeCost, employeeOnly.DefaultFrequency, employeeOnly.WaitingPeriod, employeeOnly.MonthlyDefaultEmployeeCostFromGP);
        }

        private void llHistoricalCosts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The timeline saves its rows to the settings store when the manager is closed with OK.
            var timeline = GPCoverageCostTimeline.GetHistoricalEEOnlyCostTimelineForCode(settings.EmployeeOnlyCoverage, settings.SettingsStore, settings.UsePayrollCodes);
            timeline.GetRowManager().ShowManager();
        }
    }
}
