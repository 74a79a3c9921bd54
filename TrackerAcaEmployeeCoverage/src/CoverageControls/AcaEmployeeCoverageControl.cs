/*
 * Shows one employee's coverage result as a grid row and lets the user expand it on demand. The
 * constructor fills the labels once from the result. The tracker, data source, manager and
 * aggregate group are kept only for the details link. The Part II link adds a child view below the
 * row, or removes it again, resizing the row each time. The details link loads the full employee
 * once, stores it on the result, and saves edits back through the data source when the dialog is
 * confirmed.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls
{
    /// <summary>
    /// One employee's row in the coverage results, in the grid's column order, with links to the
    /// employee's 1095-C Part II and to the editable monthly coverage details.
    /// </summary>
    public partial class AcaEmployeeCoverageControl : UserControl
    {
        /// <summary>
        /// The row's figures; the details link also stores the loaded full employee on it so later
        /// clicks reuse it.
        /// </summary>
        private readonly AcaCoverageResult result;
        private readonly AcaEmployeeCoverageTracker tracker;
        private readonly IDpiDataSource dataSource;
        private readonly CoverageManager manager;
        private readonly DynamicsAcaAggregateGroup aggGroup;
        /// <summary>
        /// Null while Part II is hidden and set while it is shown; the Part II link switches
        /// between the two.
        /// </summary>
        private Employee1095cPartII partII;

        public AcaEmployeeCoverageControl()
        {
            InitializeComponent();
        }

        public AcaEmployeeCoverageControl(AcaCoverageResult result, AcaEmployeeCoverageTracker tracker, IDpiDataSource dataSource, CoverageManager manager, DynamicsAcaAggregateGroup aggGroup) : this()
        {
            this.result = result;
            this.tracker = tracker;
            this.dataSource = dataSource;
            this.manager = manager;
            this.aggGroup = aggGroup;

            lblEmployeeID.Text = result.EmployeeID;
            lblFirstName.Text = result.FirstName;
            lblLastName.Text = result.LastName;
            lblDetermination.Text = DeterminationText(result.CoverageStatus);
            // A code repeated across months is shown once, so twelve months of the same code give
            // a single entry.
            lblLine14.Text = string.Join(", ", result.Line14Codes.Distinct());
            // Each month's position indexes MinimumValueCost, and only months that require the
            // employee cost keep a figure. If months 0 to 5 require a cost of 100, the label shows
            // one amount in the current culture's currency format.
            lblLine15.Text = string.Join(", ", result.Line14To16Codes
                .Select((line, month) => line.IsRequiredToReportEmployeeCost ? result.MinimumValueCost[month].ToString("C") : null)
                .Where(cost => cost != null).Distinct());
            lblLine16.Text = string.Join(", ", result.Line16Codes.Where(code => !string.IsNullOrEmpty(code)).Distinct());

            // Rows that need no coverage leave the plan details blank, as the export does.
            if (result.CoverageStatus != AcaShortCoverageStatusForFilter.NoCoverageRequired)
            {
                lblAffordable.Text = YesNo(result.CoverageIsAffordable);
                lblMinEssential.Text = YesNo(result.CoverageIsMEC);
                lblMinValue.Text = YesNo(result.CoverageIsMV);
                lblDepOffered.Text = YesNo(result.DependentsOffered);
                lblSelfInsured.Text = YesNo(result.IsSelfInsured);
                lblEnrolled.Text = result.IsEnrolled ? "Enrolled" : "Waived";
            }
        }

        /// <summary>
        /// The names the Determination filter shows for each status.
        /// </summary>
        internal static string DeterminationText(AcaShortCoverageStatusForFilter status)
        {
            // Statuses without a case here are shown by their enum name.
            switch (status)
            {
                case AcaShortCoverageStatusForFilter.AdequateOffer: return "Adequate Offer of Coverage";
                case AcaShortCoverageStatusForFilter.NoOfferAndNotInsured: return "Inadequate Offer of Coverage";
                case AcaShortCoverageStatusForFilter.NoOfferAffordable: return "No Offer of Coverage";
                case AcaShortCoverageStatusForFilter.EmployeeType: return "Non-FT Employee Enrolled in Self-Insured Coverage";
                case AcaShortCoverageStatusForFilter.NoCoverageRequired: return "No Coverage Required";
                case AcaShortCoverageStatusForFilter.WasNotEligible: return "No Coverage Offered but Eligible";
                default: return status.ToString();
            }
        }

        private static string YesNo(bool value) => value ? "Yes" : "No";

        private void llPartII_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (partII == null)
            {
                // Placed at the current Height, just below the existing content, so growing the
                // row by its height brings it into view.
                partII = new Employee1095cPartII(result) { Location = new System.Drawing.Point(0, Height) };
                Controls.Add(partII);
                Height += partII.Height;
            }
            else
            {
                // Shrinks by the same height before removing, which returns the row to its
                // collapsed size; setting null lets the next click build a new view.
                Height -= partII.Height;
                Controls.Remove(partII);
                partII.Dispose();
                partII = null;
            }
        }

        private void llDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The lookup runs on the UI thread, so the wait cursor stays until it returns.
            Cursor = Cursors.WaitCursor;
            // The cached result holds only the figures; the employee with coverages and dependents
            // is rebuilt by inspecting this one SSN.
            var employee = result.FullEmployee ?? tracker.GetCompleteEmployeeForSocial(result.Year, CancellationToken.None, result.SocialSecurityNumber);
            Cursor = Cursors.Default;
            // Null means neither the cached result nor the lookup produced an employee.
            if (employee == null)
            {
                MessageBox.Show("The coverage details of this employee could not be found.", "Coverage Details", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Cached so that reopening the details skips the lookup.
            result.FullEmployee = employee;
            var collection = new DynamicsAcaEmployeeResultCollection(employee);
            using (var details = new ACAMonthlyCoverageDetailsForm(collection, manager, dataSource, aggGroup))
            {
                if (details.ShowDialog(this) == DialogResult.OK)
                {
                    // Only an OK result marks the collection as edited and writes it through the
                    // data source; any other result saves nothing.
                    collection.Edited = true;
                    ((IDpiAcaCoverageDataSource)dataSource).UpdateEmployeeCoverages(collection);
                }
            }
        }
    }
}
