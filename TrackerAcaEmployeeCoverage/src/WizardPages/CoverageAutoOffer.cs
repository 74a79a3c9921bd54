/*
 * One wizard page for a plan group's automatic offer. WizSetupPage fills four checked lists from
 * the available options, ticking the group's current choices. WizLeavingPage copies the ticks and
 * the checkbox back into the plan group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages
{
    /// <summary>
    /// Whether the plan group is offered automatically, and to the employees of which work
    /// locations, classes, positions and employment types.
    /// </summary>
    public partial class CoverageAutoOffer : WizardPage
    {
        /// <summary>
        /// Null unless the wizard's State is the coverage-settings DTO.
        /// </summary>
        private Dto.EmployeeCoverageSettings settings => State as Dto.EmployeeCoverageSettings;

        public CoverageAutoOffer()
        {
            InitializeComponent();
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            WizTitle = settings.PlanGroup.Name + ": Automatic Offer";
            var options = settings.CodeInformation;
            var planGroup = settings.PlanGroup;
            chkAutoOffer.Checked = planGroup.autoOffer;
            Fill(clbLocations, options.WorkLocationOptions, planGroup.WorkLocationCurrentOptions);
            Fill(clbClasses, options.EmploymentClassOptions, planGroup.EmploymentClassCurrentOptions);
            Fill(clbPositions, options.PositionOptions, planGroup.PositionCurrentOptions);
            Fill(clbTypes, options.EmploymentTypeOptions, planGroup.EmploymentTypeCurrentOptions);
            // Called directly so the lists' Enabled state matches even when Checked did not
            // change.
            chkAutoOffer_CheckedChanged(chkAutoOffer, EventArgs.Empty);
        }

        /// <summary>
        /// Chosen values missing from options are still listed, ticked. Example: options [A, B] and
        /// chosen [C] give A and B unticked and C ticked.
        /// </summary>
        private static void Fill(CheckedListBox list, List<string> options, List<string> chosen)
        {
            list.Items.Clear();
            foreach (var option in options.Union(chosen).Distinct())
            {
                list.Items.Add(option, chosen.Contains(option));
            }
        }

        /// <summary>
        /// Runs for any direction, including Back, and never blocks leaving.
        /// </summary>
        public override bool WizLeavingPage(NavigationDirection nd)
        {
            var planGroup = settings.PlanGroup;
            planGroup.autoOffer = chkAutoOffer.Checked;
            // Ticks are kept even when automatic offer is off, because only the checkbox is
            // cleared.
            Keep(clbLocations, planGroup.WorkLocationCurrentOptions);
            Keep(clbClasses, planGroup.EmploymentClassCurrentOptions);
            Keep(clbPositions, planGroup.PositionCurrentOptions);
            Keep(clbTypes, planGroup.EmploymentTypeCurrentOptions);
            return true;
        }

        private static void Keep(CheckedListBox list, List<string> chosen)
        {
            // Cleared and refilled in place, so the plan group keeps the same list objects.
            chosen.Clear();
            chosen.AddRange(list.CheckedItems.Cast<string>());
        }

        private void chkAutoOffer_CheckedChanged(object sender, EventArgs e)
        {
            clbLocations.Enabled = clbClasses.Enabled = clbPositions.Enabled = clbTypes.Enabled = chkAutoOffer.Checked;
        }
    }
}
