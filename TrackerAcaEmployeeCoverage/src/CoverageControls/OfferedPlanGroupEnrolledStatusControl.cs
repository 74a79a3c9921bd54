/*
 * Builds one row of the monthly coverage details for a single plan group. It works out which month
 * to examine, filters the employee's coverages to this group's subcodes in force for that whole
 * month, and shows a green check or red X with the lowest effective monthly cost. One label per
 * subcode sits below the header row and is revealed by expanding. Clicking the group name opens a
 * timeline editor on a clone of the group's coverages. An OK or No result rewrites the shared
 * coverage collection, recalculates the year's breakdown and asks the calling form to refresh.
 */
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.DetailsForm;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls
{
    public partial class OfferedPlanGroupEnrolledStatusControl : UserControl
    {
        /// <summary>
        /// Starts true to match the designer height of 27, which shows only the header row;
        /// button1_Click flips it together with the size.
        /// </summary>
        bool collapsed = true;
        CoverageInformation empOnlyCoverage;
        PlanGroup planGroup;
        List<CoverageInformation> subcodes;
        EmployeeCoverageCollection empCoverageCollection;
        private ACAMonthlyCoverageDetailsForm caller;

        /// <summary>
        /// Do not use! For Designer use only!
        /// </summary>
        public OfferedPlanGroupEnrolledStatusControl()
        {
            InitializeComponent();
        }

        public OfferedPlanGroupEnrolledStatusControl(PlanGroup planGroup, CoverageInformation empOnlyCoverage, 
            List<CoverageInformation> subcodes, ACAMonthlyCoverageDetailsForm caller, EmployeeCoverageCollection empCoverages)
        {
            InitializeComponent();
            // The red X stays unless some filtered coverage has the OnlyChosenCoverage enrollment
            // option.
            this.pictureBox1.Image = Resources.RedX;
            this.planGroup = planGroup;
            this.empOnlyCoverage = empOnlyCoverage;
            this.subcodes = subcodes;
            this.empCoverageCollection = empCoverages;
            llblPlanGroupName.Text = planGroup.Name;
            decimal? lowestCost = null;
            var year = empCoverageCollection.Year;
            // Zero-based month index: in March of the current year it is 2, so 1 March is
            // examined; any other year uses 11, which is December.
            var indexOfMonthToExamine = year == DateTime.Now.Year ? (DateTime.Now.Month - 1) : 11;
            var codes = subcodes.Select(f => f.Code).ToArray();
            // Keeps a coverage if its code is among the subcodes, it starts on or before the first
            // of the month, and it ends on or after the month's last day (31 December for index
            // 11) or has end date 1 January 1900, which is treated as open-ended.
            var filtered = empCoverageCollection.Coverages
                .Where(x => codes.Contains(x.Coverage.Code) && x.CoverageStartDate <= new DateTime(year, indexOfMonthToExamine + 1, 1) &&
                ((x.CoverageEndDate >= new DateTime(year, indexOfMonthToExamine + 1, 1).AddMonths(1).AddDays(-1)) || (x.CoverageEndDate == new DateTime(1900, 1, 1))));
            IEnumerable<EmployeeCoverageInformation> filteredLowestCostCoverages = null;
            // If any chosen coverage exists, the lowest cost is taken only among chosen ones;
            // otherwise it is taken among every filtered coverage.
            if (filtered.Any(x => x.EnrollmentOption == AcaCoverageEnrollmentOption.OnlyChosenCoverage))
            {
                pictureBox1.Image = Resources.GreenCheck;
                filteredLowestCostCoverages = filtered.Where(x => x.EnrollmentOption == AcaCoverageEnrollmentOption.OnlyChosenCoverage);
            }
            else if (filtered.Any())
            {
                filteredLowestCostCoverages = filtered;
            }
            if (filteredLowestCostCoverages != null && filteredLowestCostCoverages.Any())
            {
                // Seeding with MaxValue lets the first Math.Min take the first cost; with no
                // matches lowestCost stays null and the label is left empty.
                lowestCost = decimal.MaxValue;
                foreach (var cov in filteredLowestCostCoverages)
                {
                    decimal cost;
                    bool mec, mv;
                    // Each cost is evaluated against the full coverage collection as of the first
                    // day of the examined month.
                    EmployeeCoverageCollection.DetermineEffectiveMonthlyCostAndMECandMV(out cost, cov, empCoverageCollection.Coverages, new DateTime(year, indexOfMonthToExamine + 1, 1), out mec, out mv);
                    lowestCost = Math.Min(lowestCost.Value, cost);
                }
            }
            lblPlanGroupMonthlyCost.Text = lowestCost.HasValue ? lowestCost.GetValueOrDefault().ToString("c") : "";
            for (int i = 1; i <= subcodes.Count; i++)
            {
                Label l = new Label();
                // Labels are stacked 25 pixels apart from y = 25, below the header, so they stay
                // clipped until the control is expanded.
                l.Location = new Point(29, 25 * i);
                l.Text = subcodes[i - 1].Code;
                Controls.Add(l);
            }
            this.caller = caller;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (collapsed)
            {
                button1.Image = Resources.Minus;
                // Three subcodes give 90 pixels, enough to show the last label at y = 75.
                int newHeight = (25 * subcodes.Count) + 15;
                Size = new System.Drawing.Size(250, newHeight);
                collapsed = false;
            }
            else
            {
                button1.Image = Resources.PlusSign_16x16;
                Size = new System.Drawing.Size(250, 27);
                collapsed = true;
            }

        }

        private void llblPlanGroupName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Open Plan Group Timeline editor
            var timeline = PlanGroupEnrollmentTimeline.GetTimelineForCoverages(planGroup, caller.CovManager.ActiveCoverageInformationSortedABCByCode.Where(ac => ac.PlanGroupID == planGroup.PlanGroupID.ToString())
                .ToList(),
                    empCoverageCollection.Clone().Coverages.Where(c => c.Coverage.PlanGroupID == planGroup.PlanGroupID.ToString()).ToList());
            // Only OK and No change data; any other result leaves the collection as it was.
            var exitStatusCode = timeline.GetRowManager().ShowManager();
            if (exitStatusCode == DialogResult.OK)
            {
                // The group's old coverages are removed first, so adding the edited ones does not
                // duplicate them.
                empCoverageCollection.Coverages.RemoveAll(c => c.Coverage.PlanGroupID == planGroup.PlanGroupID.ToString());
                var editedCoverages = timeline.EditedCoverages;
                foreach (var cov in editedCoverages.Where(cov => cov.CoverageOverrideID == -1))
                {
                    // Edited coverages with override ID -1 are stored as -2.
                    cov.CoverageOverrideID = -2;
                }
                empCoverageCollection.Coverages.AddRange(editedCoverages);
                // The updated collection is assigned back and its breakdown recalculated before
                // the form is told to refresh.
                caller.AssignedCoverageInfo.EditedCoverages = empCoverageCollection;
                caller.AssignedCoverageInfo.EditedCoverages.CalculateBreakdownForYear(caller.AssignedCoverageInfo.EmployeeInfo, CancellationToken.None);
                caller.RefreshFromEditedPlanGroups();
            }
            else if (exitStatusCode == DialogResult.No)
            {
                // Remove all coverage for this Plan Group
                empCoverageCollection.Coverages.RemoveAll(c => c.Coverage.PlanGroupID == planGroup.PlanGroupID.ToString());
                // Same assign, recalculate and refresh sequence as the OK branch, but with the
                // group's coverages left removed.
                caller.AssignedCoverageInfo.EditedCoverages = empCoverageCollection;
                caller.AssignedCoverageInfo.EditedCoverages.CalculateBreakdownForYear(caller.AssignedCoverageInfo.EmployeeInfo, CancellationToken.None);
                caller.RefreshFromEditedPlanGroups();
            }
        }
    }
}
