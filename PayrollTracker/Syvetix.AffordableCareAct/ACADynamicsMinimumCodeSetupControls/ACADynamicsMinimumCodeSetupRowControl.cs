/*
 * Shows one coverage code as a row: labels for code and description, combo boxes for category and
 * its employee-only code, and checkboxes for minimum value and self-insured. UpdateAllRowOptions
 * fills the controls from CovInfo.CoverageInfo. The change handlers write the user's edits
 * straight back into that object, sometimes call the owning setup control, and then raise
 * RowHasChangedEvent. Deleting is left to whoever handles DeleteRowEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct.ACADynamicsMinimumCodeSetupControls
{
    /// <summary>
    /// One active coverage code of the minimum coverage setup: its level, the employee-only code it
    /// belongs to, and its minimum value and self-insured flags. Every change is reported with the
    /// row's CoverageInfoEx as sender.
    /// </summary>
    public partial class ACADynamicsMinimumCodeSetupRowControl : UserControl
    {
        private readonly AcaDynamicsMinimumCodeSetupControl2 owner;
        /// <summary>
        /// True while UpdateAllRowOptions sets Items, SelectedItem and Checked. The handlers return
        /// early while it is true, so refilling does not write back into the coverage or raise
        /// change events.
        /// </summary>
        private bool filling;

        public event EventHandler RowHasChangedEvent;

        public event EventHandler DeleteRowEvent;

        public ACADynamicsMinimumCodeSetupRowControl(CoverageInfoEx covInfo, List<CoverageInformation> employeeOnlyCoverages, AcaDynamicsMinimumCodeSetupControl2 owner)
        {
            InitializeComponent();
            CovInfo = covInfo;
            this.owner = owner;
            lblCode.Text = covInfo.CoverageInfo.Code;
            lblDescription.Text = covInfo.CoverageInfo.Description;
            toolTip.SetToolTip(lblDescription, covInfo.CoverageInfo.Description);
            UpdateAllRowOptions(covInfo.AvailableCategories, employeeOnlyCoverages);
        }

        public CoverageInfoEx CovInfo { get; }

        public void UpdateAllRowOptions(List<CoverageCategory> availableCategories, List<CoverageInformation> employeeOnlyCoverages)
        {
            filling = true;
            var coverage = CovInfo.CoverageInfo;

            cbCategory.Items.Clear();
            // The current category comes first and Distinct removes it from the available list if
            // it appears there too. This keeps the saved category selectable even when it is not
            // offered; a null list counts as empty.
            foreach (var category in new[] { coverage.Category }.Concat(availableCategories ?? new List<CoverageCategory>()).Distinct())
            {
                cbCategory.Items.Add(category);
            }
            cbCategory.SelectedItem = coverage.Category;

            var isEmployeeOnly = coverage.Category == CoverageCategory.EmployeeOnly;
            cbEmployeeOnly.Items.Clear();
            // The row's own code is left out, so a code cannot be mapped to itself as its
            // employee-only code.
            foreach (var employeeOnly in (employeeOnlyCoverages ?? new List<CoverageInformation>()).Where(c => c.Code != coverage.Code))
            {
                cbEmployeeOnly.Items.Add(employeeOnly);
            }
            cbEmployeeOnly.Enabled = !isEmployeeOnly;
            // Employee-only rows keep no selection, and their combo box is disabled at 420.
            if (!isEmployeeOnly)
            {
                cbEmployeeOnly.SelectedItem = coverage.EmployeeOnlyGroupCoverage;
            }

            cbMinimumValue.Checked = coverage.ProvidesMinimumValue;
            cbSelfInsured.Checked = coverage.IsSelfInsuredCoverage;
            // Levels above employee-only take the self-insured state of their employee-only code.
            cbSelfInsured.Enabled = isEmployeeOnly;
            filling = false;
        }

        /// <summary>
        /// Hides the tooltip on every child control of the row.
        /// </summary>
        public void killToolTip()
        {
            foreach (Control control in Controls)
            {
                toolTip.Hide(control);
            }
        }

        private void RaiseChanged()
        {
            // The sender is the row's CoverageInfoEx, not the control, so handlers can use the
            // data object directly.
            RowHasChangedEvent?.Invoke(CovInfo, EventArgs.Empty);
        }

        private void cbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filling || cbCategory.SelectedItem == null)
            {
                return;
            }
            var coverage = CovInfo.CoverageInfo;
            coverage.Category = (CoverageCategory)cbCategory.SelectedItem;
            // When a level above employee-only has no employee-only code yet, it takes the first
            // listed one, if any exists, before the change is reported.
            if (coverage.Category != CoverageCategory.EmployeeOnly && coverage.EmployeeOnlyGroupCoverage == null && cbEmployeeOnly.Items.Count > 0)
            {
                coverage.EmployeeOnlyGroupCoverage = (CoverageInformation)cbEmployeeOnly.Items[0];
            }
            RaiseChanged();
        }

        private void cbEmployeeOnly_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filling || cbEmployeeOnly.SelectedItem == null)
            {
                return;
            }
            CovInfo.CoverageInfo.EmployeeOnlyGroupCoverage = (CoverageInformation)cbEmployeeOnly.SelectedItem;
            // The owner, when there is one, is told about the new mapping before
            // RowHasChangedEvent is raised.
            owner?.HandleSelfInsureWhenEmpOnlyMapChanges(this);
            RaiseChanged();
        }

        private void cbMinimumValue_CheckedChanged(object sender, EventArgs e)
        {
            if (filling)
            {
                return;
            }
            CovInfo.CoverageInfo.ProvidesMinimumValue = cbMinimumValue.Checked;
            RaiseChanged();
        }

        private void cbSelfInsured_CheckedChanged(object sender, EventArgs e)
        {
            if (filling)
            {
                return;
            }
            // The flag is stored for any category, but the owner is notified and the change event
            // raised only for employee-only rows. Only those rows have the box enabled (429).
            CovInfo.CoverageInfo.IsSelfInsuredCoverage = cbSelfInsured.Checked;
            if (CovInfo.CoverageInfo.Category == CoverageCategory.EmployeeOnly)
            {
                owner?.HandleSelfInsuredCheckChanges(this, cbSelfInsured.Checked);
                RaiseChanged();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The row does not remove itself; it reports its CoverageInfoEx, and the handler
            // decides what to delete.
            DeleteRowEvent?.Invoke(CovInfo, EventArgs.Empty);
        }
    }
}
