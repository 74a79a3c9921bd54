/*
 * Lists the plan groups the owner form has not yet assigned. When the link is clicked, it opens
 * the chosen group's enrollment timeline editor on that group's active coverages. If the editor
 * returns OK, the edited coverages are added to the form's edited coverages. The year's breakdown
 * is then recalculated and the form refreshes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.DetailsForm;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    /// <summary>
    /// Last entry of the offered plan groups on the coverage details form: offers the employee a
    /// plan group not yet assigned, through the plan group's offer and enrollment timeline.
    /// </summary>
    public partial class AddCoverageOffer : UserControl
    {
        private readonly ACAMonthlyCoverageDetailsForm owner;

        public AddCoverageOffer()
        {
            InitializeComponent();
        }

        public AddCoverageOffer(List<PlanGroup> planGroups, ACAMonthlyCoverageDetailsForm owner) : this()
        {
            this.owner = owner;
            var assigned = owner.AssignedPlanGroupIDs;
            // Assigned IDs are held as strings, so each group's ID is compared in its string form.
            foreach (var planGroup in planGroups.Where(p => !assigned.Contains(p.PlanGroupID.ToString())))
            {
                cbPlanGroups.Items.Add(new PlanGroupComboItem(planGroup, planGroup.Name));
            }

            // If every group is already assigned, both the list and the link are disabled.
            llblAddCoverageOffer.Enabled = cbPlanGroups.Enabled = cbPlanGroups.Items.Count > 0;
            if (cbPlanGroups.Items.Count > 0)
                cbPlanGroups.SelectedIndex = 0;
        }

        private void llblAddCoverageOffer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var planGroup = (cbPlanGroups.SelectedItem as PlanGroupComboItem)?.pg;
            if (planGroup == null)
                return;

            // The timeline starts from only this group's active coverages, matched by the string
            // form of its ID.
            var timeline = PlanGroupEnrollmentTimeline.GetTimelineForCoverages(planGroup,
                owner.CovManager.ActiveCoverageInformationSortedABCByCode.Where(ac => ac.PlanGroupID == planGroup.PlanGroupID.ToString()).ToList());
            // Cancelling leaves the form's edited coverages untouched.
            if (timeline.GetRowManager().ShowManager() != DialogResult.OK)
                return;

            var coverages = owner.AssignedCoverageInfo.EditedCoverages;
            foreach (var cov in timeline.EditedCoverages)
            {
                // New offers have no stored override yet, as the plan group editor marks them.
                if (cov.CoverageOverrideID == -1)
                    cov.CoverageOverrideID = -2;
                coverages.Coverages.Add(cov);
            }

            // Recalculation must follow the additions so the new offers count in the breakdown
            // that the refresh then shows.
            coverages.CalculateBreakdownForYear(owner.AssignedCoverageInfo.EmployeeInfo, CancellationToken.None);
            owner.RefreshFromEditedPlanGroups();
        }
    }
}
