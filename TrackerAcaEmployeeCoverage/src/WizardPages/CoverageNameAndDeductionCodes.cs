/*
 * Lets the user name a plan group, pick its employee-only code, and tick which other codes join it
 * at which coverage level, reading and writing the settings object held in the wizard's State.
 * WizSetupPage fills the name box, the employee-only list and the grid from settings, leaving out
 * codes held by other groups. Moving forward, WizLeavingPage validates the input and then rebuilds
 * GroupCoverages with the employee-only coverage first and each ticked code linked to it. The new
 * employee-only coverage takes its ACA flags from the previous one, so those choices survive a
 * change of code.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages
{
    /// <summary>
    /// The plan group's name, its employee-only code, and the higher coverage levels that belong
    /// to it.
    /// </summary>
    public partial class CoverageNameAndDeductionCodes : WizardPage
    {
        /// <summary>
        /// Both wizard methods read and write the shared settings through this cast of State.
        /// </summary>
        private Dto.EmployeeCoverageSettings settings => State as Dto.EmployeeCoverageSettings;

        public CoverageNameAndDeductionCodes()
        {
            InitializeComponent();
            colLevel.Items.AddRange(CoverageCategory.EmployeeSpouse.ToString(), CoverageCategory.EmployeeChild.ToString(), CoverageCategory.Family.ToString());
        }

        public override void WizSetupPage(NavigationDirection nd)
        {
            WizTitle = "Plan Group Name and " + (settings.UsePayrollCodes ? "Deduction Codes" : "Benefit Codes");
            tbName.Text = settings.PlanGroup.Name;

            var otherGroups = settings.CodesOfOtherGroups;
            // Codes already claimed by other plan groups are not offered here.
            var codes = settings.CodeInformation.AllCoverageInfos.Where(c => !otherGroups.Contains(c.Code)).ToList();
            cbEmployeeOnlyCode.Items.Clear();
            cbEmployeeOnlyCode.Items.AddRange(codes.Select(c => c.Code).Distinct().ToArray<object>());
            cbEmployeeOnlyCode.SelectedItem = settings.EmployeeOnlyCoverage?.Code;

            dgvCodes.Rows.Clear();
            foreach (var code in codes)
            {
                // The EmployeeOnly entry is excluded so the employee-only code does not tick its
                // own grid row.
                var member = settings.GroupCoverages.FirstOrDefault(g => g.Code == code.Code && g.Category != CoverageCategory.EmployeeOnly);
                // A code that is not yet in the group shows unticked, with Family as its suggested
                // level.
                dgvCodes.Rows.Add(member != null, code.Code, code.Description, (member?.Category ?? CoverageCategory.Family).ToString());
            }
        }

        public override bool WizLeavingPage(NavigationDirection nd)
        {
            // Commits a pending cell edit, so the last checkbox or level change is read below.
            dgvCodes.EndEdit();
            // Going back skips validation and leaves the settings unchanged.
            if (nd == NavigationDirection.Back)
                return true;

            var eeOnlyCode = cbEmployeeOnlyCode.SelectedItem as string;
            if (string.IsNullOrWhiteSpace(tbName.Text) || eeOnlyCode == null)
            {
                MessageBox.Show("Enter a name for the plan group and select its employee-only code.", "Plan Group", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            settings.PlanGroup.Name = tbName.Text.Trim();
            settings.PlanGroup.mappedEmpOnlyCode = eeOnlyCode;

            // The employee-only coverage keeps the ACA flags already chosen for this group.
            var previous = settings.EmployeeOnlyCoverage;
            var employeeOnly = settings.CodeInformation.AllCoverageInfos.First(c => c.Code == eeOnlyCode).Clone();
            employeeOnly.Category = CoverageCategory.EmployeeOnly;
            employeeOnly.EmployeeOnlyGroupCoverage = null;
            if (previous != null)
            {
                employeeOnly.ProvidesMinimumEssentialCoverage = previous.ProvidesMinimumEssentialCoverage;
                employeeOnly.ProvidesMinimumValue = previous.ProvidesMinimumValue;
                employeeOnly.IsSelfInsuredCoverage = previous.IsSelfInsuredCoverage;
                employeeOnly.IsSpousalOffered = previous.IsSpousalOffered;
            }

            // The employee-only coverage is always first in the rebuilt list.
            var groupCoverages = new System.Collections.Generic.List<CoverageInformation> { employeeOnly };
            foreach (DataGridViewRow row in dgvCodes.Rows)
            {
                var code = (string)row.Cells[colCode.Index].Value;
                // The employee-only code is skipped even if ticked, so it appears only once, as
                // EmployeeOnly.
                if (!(bool)row.Cells[colInclude.Index].Value || code == eeOnlyCode)
                    continue;

                var coverage = settings.CodeInformation.AllCoverageInfos.First(c => c.Code == code).Clone();
                coverage.Category = (CoverageCategory)Enum.Parse(typeof(CoverageCategory), (string)row.Cells[colLevel.Index].Value);
                // Each higher level points at this same employee-only instance.
                coverage.EmployeeOnlyGroupCoverage = employeeOnly;
                groupCoverages.Add(coverage);
            }

            // This replaces the whole list, so codes unticked here drop out of the group.
            settings.GroupCoverages = groupCoverages;
            return true;
        }
    }
}
