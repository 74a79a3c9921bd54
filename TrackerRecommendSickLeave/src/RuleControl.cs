/*
 * Provides the editor for how one sick leave rule is applied. The constructor fills the time-off
 * code grid, the balance code list, and the local code and work location grids from the lists
 * passed in, and ticks each entry found in the saved settings. It then sets the two maximum
 * checkboxes and their amounts from the settings and the rule's limits. On Load, the mode dropdown
 * picks which of the two overlapping right-hand grids is shown. CurrentSettingsOnControl reads
 * every control back into a new settings object, which NeedsToUpdate compares with the loaded one
 * and SaveSettings writes to the database. Checkbox changes and leaving the time-off grid raise
 * OptionChanged, except while the constructor runs.
 */
using Syvetix.Controls;
using Syvetix.Engines.SickLeaveRulesEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    public partial class RuleControl : UserControl
    {
        /// <summary>
        /// Settings passed to the constructor; kept unchanged as the baseline for NeedsToUpdate and
        /// for Load's choice of grid mode.
        /// </summary>
        SickLeaveRuleApplicationSettings settingsLoadedIn;
        /// <summary>
        /// The rule's CalendarYearMaximum and CarryOverMaximum decide which checkboxes are locked,
        /// which default amounts are shown and which thresholds the error labels use.
        /// </summary>
        public SickLeaveRule Rule;

        /// <summary>
        /// True only while the constructor sets up controls, so the CheckedChanged handlers it
        /// triggers neither raise OptionChanged nor change whether the amount boxes are enabled.
        /// </summary>
        bool initializing = false;
        bool needsToUpdate = false;
        /// <summary>
        /// Never null once the constructor has run: a null list is replaced by an empty one. The
        /// balance code combo is bound to this same list.
        /// </summary>
        List<TimeOffCode> _infos;
        public List<TimeOffCode> infos
        {
            get { return _infos; }
            set { _infos = value; }
        }
        List<LocalCodeForCalculatingHoursWorked> _localCodes;
        public List<LocalCodeForCalculatingHoursWorked> LocalCodes
        {
            get { return _localCodes; }
            set { _localCodes = value; }
        }
        List<WorkLocationForCalculatingHoursWorked> _workLocations;
        public List<WorkLocationForCalculatingHoursWorked> WorkLocations
        {
            get { return _workLocations; }
            set { _workLocations = value; }
        }

        /// <summary>
        /// Walks up the Parent chain one level at a time until it reaches the AddEditRuleForm that
        /// hosts this control.
        /// </summary>
        AddEditRuleForm myParent
        {
            get
            {
                Control parent = this.Parent;
                while (!(parent is AddEditRuleForm))
                {
                    parent = parent.Parent;
                }
                return parent as AddEditRuleForm;
            }
        }

        /// <summary>
        /// Builds a fresh settings object from the controls on every read. Nothing is cached, so
        /// each call reflects the latest unsaved edits.
        /// </summary>
        public SickLeaveRuleApplicationSettings CurrentSettingsOnControl
        {
            get
            {
                List<LocalCodeForCalculatingHoursWorked> includedLocalCodes = new List<LocalCodeForCalculatingHoursWorked>();
                List<WorkLocationForCalculatingHoursWorked> includedWorkLocations = new List<WorkLocationForCalculatingHoursWorked>();
                // Only the list for the mode chosen in the dropdown is filled, and the other stays
                // empty. For example, with "Local Codes" selected, work locations ticked earlier
                // are left out of the result.
                if (ddlPaycodesToConsiderWhenCalculatingTimeWorked.SelectedItem.ToString() == "Work Locations")
                {
                    includedWorkLocations = GetIncludedWorkLocations();
                }
                else if (ddlPaycodesToConsiderWhenCalculatingTimeWorked.SelectedItem.ToString() == "Local Codes")
                {
                    includedLocalCodes = GetIncludedLocalCodes();
                }
                // Typed input is limited to digits, at most three by MaxLength, so 0 to 999. An
                // emptied box, or a fractional maximum prefilled from the rule, reads as 0.
                int.TryParse(txtCalYearMaxAmount.Text, out var calYearMaxAmount);
                int.TryParse(txtCarryOverMaxAmount.Text, out var carryOverMaxAmount);
                return new SickLeaveRuleApplicationSettings(true, chkEnforceCalYearMax.Checked, chkEnforceCarryOverMax.Checked, cbxBalanceCode.SelectedItem as TimeOffCode, calYearMaxAmount, carryOverMaxAmount, GetIncludedTimeOffCodes(), includedLocalCodes, includedWorkLocations, Rule);
            }
        }

        /// <summary>
        /// Collects the ticked work locations. ID, city, state and zip are copied from the row
        /// cells, the display name is not, and each entry is marked IsChecked.
        /// </summary>
        List<WorkLocationForCalculatingHoursWorked> GetIncludedWorkLocations()
        {
            List<WorkLocationForCalculatingHoursWorked> includedWorkLocations = new List<WorkLocationForCalculatingHoursWorked>();
            int idxColInclude = dGridWorkLocationsToInclude.Columns.IndexOf(dGridWorkLocationsToInclude.Columns["IncludeRow"]);
            for (int x = 1; x < dGridWorkLocationsToInclude.Rows.Count; x++)
            {
                // EditedFormattedValue gives the checkbox state as displayed, so a tick the user
                // has just made but not yet committed still counts.
                if ((bool)dGridWorkLocationsToInclude[idxColInclude, x].EditedFormattedValue)
                {
                    includedWorkLocations.Add(new WorkLocationForCalculatingHoursWorked() {
                        WorkLocationID = dGridWorkLocationsToInclude[dGridWorkLocationsToInclude.Columns.IndexOf(dGridWorkLocationsToInclude.Columns["WorkLocationID"]), x].Value.ToString(),
                        City = dGridWorkLocationsToInclude[dGridWorkLocationsToInclude.Columns.IndexOf(dGridWorkLocationsToInclude.Columns["City"]), x].Value.ToString(), 
                        StateCode = dGridWorkLocationsToInclude[dGridWorkLocationsToInclude.Columns.IndexOf(dGridWorkLocationsToInclude.Columns["State"]), x].Value.ToString(),
                        ZipCode = dGridWorkLocationsToInclude[dGridWorkLocationsToInclude.Columns.IndexOf(dGridWorkLocationsToInclude.Columns["ZipCode"]), x].Value.ToString(),
                        IsChecked = true});

                }
            }
            return includedWorkLocations;
        }

        /// <summary>
        /// Signature of OptionChanged handlers. The control always raises the event with null event
        /// args.
        /// </summary>
        public delegate void RuleOptionChanged(object sender, EventArgs args);

        public event RuleOptionChanged OptionChanged;

        /// <summary>
        /// Raises OptionChanged with this control as the sender. With no subscribers it does
        /// nothing.
        /// </summary>
        public void OnOptionChanged()
        {
            if (OptionChanged != null)
            {
                OptionChanged(this, null);
            }
        }

        /// <summary>
        /// Same pattern as GetIncludedWorkLocations, copying the code and its description for each
        /// ticked local code.
        /// </summary>
        List<LocalCodeForCalculatingHoursWorked> GetIncludedLocalCodes()
        {
            List<LocalCodeForCalculatingHoursWorked> includedLocalCodes = new List<LocalCodeForCalculatingHoursWorked>();
            int idxColInclude = dGridLocalCodesToInclude.Columns.IndexOf(dGridLocalCodesToInclude.Columns["IncludeRow"]);
            for (int x = 1; x < dGridLocalCodesToInclude.Rows.Count; x++)
            {
                if ((bool)dGridLocalCodesToInclude[idxColInclude, x].EditedFormattedValue)
                {
                    includedLocalCodes.Add(new LocalCodeForCalculatingHoursWorked() { LocalCode = dGridLocalCodesToInclude[dGridLocalCodesToInclude.Columns.IndexOf(dGridLocalCodesToInclude.Columns["LocalCode"]), x].Value.ToString(), Description = dGridLocalCodesToInclude[dGridLocalCodesToInclude.Columns.IndexOf(dGridLocalCodesToInclude.Columns["LocalCodeDescription"]), x].Value.ToString(), IsChecked = true });
                }
            }
            return includedLocalCodes;
        }

        /// <summary>
        /// Returns every ticked time-off code plus the selected balance code, even when that code
        /// is unticked. A balance code must be selected, because its Code is read before the loop.
        /// </summary>
        List<TimeOffCode> GetIncludedTimeOffCodes()
        {
            List<TimeOffCode> includedCodes = new List<TimeOffCode>();
            int idxColInclude = dgridTimeOffCodes.Columns.IndexOf(dgridTimeOffCodes.Columns["Include"]);
            string balanceCode = (cbxBalanceCode.SelectedItem as TimeOffCode).Code.ToString();
            for (int x = 0; x < dgridTimeOffCodes.Rows.Count; x++)
            {
                DataGridViewCell cell = dgridTimeOffCodes[idxColInclude, x];
                string currentCode = dgridTimeOffCodes[dgridTimeOffCodes.Columns.IndexOf(dgridTimeOffCodes.Columns["TimeOffCode"]), x].Value.ToString();
                // Matching against the balance code compares Code only, not CodeSource. For
                // example, with balance code SICK unticked and PTO ticked, both are returned, and
                // only SICK has IsMainSickLeaveCode set.
                if ((bool)cell.EditedFormattedValue || balanceCode == currentCode)
                {
                    includedCodes.Add(new TimeOffCode()
                    {
                        Code = currentCode,
                        CodeDescription = dgridTimeOffCodes[dgridTimeOffCodes.Columns.IndexOf(dgridTimeOffCodes.Columns["Description"]), x].Value.ToString(),
                        CodeSource = dgridTimeOffCodes[dgridTimeOffCodes.Columns.IndexOf(dgridTimeOffCodes.Columns["TimeOffCodeSource"]), x].Value.ToString(),
                        IsMainSickLeaveCode = (cbxBalanceCode.SelectedItem as TimeOffCode).Code == dgridTimeOffCodes[dgridTimeOffCodes.Columns.IndexOf(dgridTimeOffCodes.Columns["TimeOffCode"]), x].Value.ToString(),
                        UsedForAccrualCalc = true
                    });
                }
            }
            return includedCodes;
        }

        /// <summary>
        /// Every failure during setup, including a null settings or null code lists, is rethrown
        /// wrapped in one exception with the original as its inner exception.
        /// </summary>
        public RuleControl(SickLeaveRule rule, SickLeaveRuleApplicationSettings settings, List<TimeOffCode> infos, List<LocalCodeForCalculatingHoursWorked> LocalCodes, List<WorkLocationForCalculatingHoursWorked> WorkLocations)
        {
            InitializeComponent();
            try
            {
                initializing = true;
                settingsLoadedIn = settings;
                Rule = rule;
                this.infos = infos ?? new List<TimeOffCode>();
                if (this.infos.Count == 0)
                {
                    cbxBalanceCode.Enabled = false;
                }
                foreach (TimeOffCode info in this.infos)
                {
                    int newRow = dgridTimeOffCodes.Rows.Add();
                    DataGridViewRow currentRow = dgridTimeOffCodes.Rows[newRow];
                    currentRow.Cells["TimeOffCode"].Value = info.Code;
                    currentRow.Cells["TimeOffCodeSource"].Value = info.CodeSource;
                    // A row is pre-ticked when its code appears among the saved accrual codes. The
                    // match is on Code alone.
                    currentRow.Cells["Include"].Value = settings.TimeOffCodesToIncludeInAccrualCalc.Select(s => s.Code).ToList().Contains(info.Code);
                    currentRow.Cells["Description"].Value = info.CodeDescription;
                }
                // Binding gives the combo its initial selection. The loop below moves it only when
                // a saved sick leave code matches on both Code and CodeSource, and otherwise
                // leaves the bound selection in place.
                cbxBalanceCode.DataSource = this.infos;
                if (settings.SickLeaveCode != null)
                {
                    for (int x = 0; x < cbxBalanceCode.Items.Count; x++)
                    {
                        TimeOffCode current = cbxBalanceCode.Items[x] as TimeOffCode;
                        if (current != null)
                        {
                            if (current.Code == settings.SickLeaveCode.Code && current.CodeSource == settings.SickLeaveCode.CodeSource)
                            {
                                cbxBalanceCode.SelectedIndex = x;
                                break;
                            }
                        }
                    }
                }

                //Local Codes
                foreach (LocalCodeForCalculatingHoursWorked local in LocalCodes)
                {
                    int newRow = dGridLocalCodesToInclude.Rows.Add();
                    DataGridViewRow currentRow = dGridLocalCodesToInclude.Rows[newRow];
                    currentRow.Cells["LocalCode"].Value = local.LocalCode;
                    currentRow.Cells["LocalCodeDescription"].Value = local.Description;
                    // Local codes are matched to saved ones by LocalCode. Every cell except the
                    // include checkbox is made read-only.
                    currentRow.Cells["IncludeRow"].Value = settings.SickLeaveLocalCodes.Select(s => s.LocalCode).ToList().Contains(local.LocalCode);
                    foreach (DataGridViewCell cell in currentRow.Cells)
                        cell.ReadOnly = cell.OwningColumn.Name != "IncludeRow";
                }

                foreach (WorkLocationForCalculatingHoursWorked workLocation in WorkLocations)
                {
                    int newRow = dGridWorkLocationsToInclude.Rows.Add();
                    DataGridViewRow currentRow = dGridWorkLocationsToInclude.Rows[newRow];
                    currentRow.Cells["WorkLocationID"].Value = workLocation.WorkLocationID;
                    currentRow.Cells["WorkLocationName"].Value = workLocation.WorkLocationName;
                    currentRow.Cells["City"].Value = workLocation.City;
                    currentRow.Cells["State"].Value = workLocation.StateCode;
                    currentRow.Cells["ZipCode"].Value = workLocation.ZipCode;
                    // Saved work locations are matched by WorkLocationID only. Rows are read-only
                    // except the include cell, set cell by cell: Mono edits no cell of a read-only row.
                    currentRow.Cells["IncludeRow"].Value = settings.SickLeaveWorkLocations.Select(s => s.WorkLocationID).ToList().Contains(workLocation.WorkLocationID);
                    foreach (DataGridViewCell cell in currentRow.Cells)
                        cell.ReadOnly = cell.OwningColumn.Name != "IncludeRow";
                }

                // Don't allow user to uncheck enforcing maximums if the rule insists on enforcing.
                // Example: Rule may insist on CarryOverMax = 0, prevents user from unchecking box "Enforce Carry Over Max"
                if (rule.CalendarYearMaximum == Decimal.Zero)
                {
                    chkEnforceCalYearMax.Enabled = false;
                }
                // A carry-over maximum of 0 or -1 locks the checkbox in the checked state and
                // hides the amount box and its suffix.
                if (rule.CarryOverMaximum == Decimal.Zero || rule.CarryOverMaximum == Decimal.MinusOne)
                {
                    chkEnforceCarryOverMax.Enabled = false;
                    chkEnforceCarryOverMax.Checked = true;
                    OnOptionChanged();
                    txtCarryOverMaxAmount.Visible = lblCarryOverSuffix.Visible = false;
                }
                // When either checkbox is locked, the explanation label is shown and the control
                // and group box grow (467 to 491 and 94 to 117) to make room for it.
                if (!chkEnforceCalYearMax.Enabled || !chkEnforceCarryOverMax.Enabled)
                {
                    lblMaximumsExplanation.Visible = true;
                    this.Height = 491;
                    gbRuleMaximums.Height = 117;
                    // Chooses the message. If both maximums are 0, the combined text is used. If
                    // only the calendar year maximum is 0, the calendar text is used. Otherwise
                    // the carry-over text is used, for example with a carry-over maximum of -1 and
                    // a calendar maximum of 40.
                    if (rule.CalendarYearMaximum == Decimal.Zero && rule.CarryOverMaximum == Decimal.Zero)
                    {
                        lblMaximumsExplanation.Text = $"The {rule.RuleName} Sick Leave Law does not allow a calendar year maximum to be enforced, nor a carry over maximum. The employer shall pay employees a lump sum payment at the end of the calendar year equivalent for the compensation due for any unused compensated time.";
                    }
                    else if (!chkEnforceCalYearMax.Enabled)
                    {
                        lblMaximumsExplanation.Text = $"The {rule.RuleName} Sick Leave Law does not allow a calendar year maximum to be enforced.";
                    }
                    else if (!chkEnforceCarryOverMax.Enabled)
                    {
                        lblMaximumsExplanation.Text = $"The {rule.RuleName} Sick Leave Law does not allow a carry over maximum to be enforced.";
                    }
                }
                // An enforced maximum shows the saved amount. An unenforced one shows the rule's
                // default in the box, ready in case the user ticks the checkbox later.
                chkEnforceCalYearMax.Checked = settings.EnforceCalendarYearMaximum;
                if (chkEnforceCalYearMax.Checked)
                {
                    txtCalYearMaxAmount.Text = settings.CalYearMaxAmount.ToString();
                }
                else
                {
                    txtCalYearMaxAmount.Text = rule.CalendarYearMaximum.ToString();
                }
                chkEnforceCarryOverMax.Checked = settings.EnforceCarryOverMaximum;
                if (chkEnforceCarryOverMax.Checked)
                {
                    txtCarryOverMaxAmount.Text = settings.CarryOverMaxAmount.ToString();
                }
                else
                {
                    txtCarryOverMaxAmount.Text = rule.CarryOverMaximum.ToString();
                }
                // Setting Checked raises CheckedChanged only when the value actually changes, so
                // both handlers are called directly to sync visibility and the error labels in
                // every case.
                chkEnforceCalYearMax_CheckedChanged(null, null);
                chkEnforceCarryOverMax_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                throw new Exception($"Error during RuleControl Constructor, see inner exception for details.", ex);
            }
            // Reached only on success, so later checkbox changes raise OptionChanged and enable or
            // disable the amount boxes.
            initializing = false;
        }

        /// <summary>
        /// True when the loaded settings compare greater than a fresh snapshot of the controls, or
        /// when needsToUpdate has been set by chkTrackThis_CheckedChanged.
        /// </summary>
        public bool NeedsToUpdate
        {
            get
            {
                SickLeaveRuleApplicationSettings current = CurrentSettingsOnControl;
                return settingsLoadedIn.CompareTo(current) > 0 || needsToUpdate;
            }
        }

        /// <summary>
        /// The connection comes from the caller, who owns it. This method only hands it to
        /// SaveToDatabase.
        /// </summary>
        public void SaveSettings(System.Data.SqlClient.SqlConnection con)
        {
            CurrentSettingsOnControl.SaveToDatabase(con);
        }

        /// <summary>
        /// Clears the highlight on the current cell and raises OptionChanged whenever focus leaves
        /// the grid. This does not check the initializing flag.
        /// </summary>
        private void dgridTimeOffCodes_Leave(object sender, EventArgs e)
        {
            dgridTimeOffCodes.CurrentCell.Selected = false;
            OnOptionChanged();
        }


        private void chkTrackThis_CheckedChanged(object sender, EventArgs e)
        {
            if (!initializing)
            {
                needsToUpdate = true;
                OnOptionChanged();
            }
        }

        /// <summary>
        /// Outside construction, the amount box is enabled or disabled to follow the checkbox. The
        /// box's visibility and the error check run in every case.
        /// </summary>
        private void chkEnforceCalYearMax_CheckedChanged(object sender, EventArgs e)
        {
            if (!initializing)
            {
                OnOptionChanged();
            }
            if (!initializing)
            {
                txtCalYearMaxAmount.Enabled = chkEnforceCalYearMax.Checked;
            }
            txtCalYearMaxAmount.Visible = lblCalYearSuffix.Visible = chkEnforceCalYearMax.Checked;
            ValidateMaxAmount(chkEnforceCalYearMax.Checked, txtCalYearMaxAmount.Text, Rule.CalendarYearMaximum, lblCalYearError);
        }

        private void chkEnforceCarryOverMax_CheckedChanged(object sender, EventArgs e)
        {
            if (!initializing)
            {
                OnOptionChanged();
            }
            if (!initializing)
            {
                txtCarryOverMaxAmount.Enabled = chkEnforceCarryOverMax.Checked;
            }
            // The amount box shows only if the checkbox is both checked and enabled, so a
            // carry-over maximum locked by the rule keeps it hidden.
            txtCarryOverMaxAmount.Visible = lblCarryOverSuffix.Visible = (chkEnforceCarryOverMax.Checked && chkEnforceCarryOverMax.Enabled);            
            ValidateMaxAmount(chkEnforceCarryOverMax.Checked, txtCarryOverMaxAmount.Text, Rule.CarryOverMaximum, lblCarryOverError);
        }

        /// <summary>
        /// Clears the local codes grid's current cell highlight and, outside construction, raises
        /// OptionChanged.
        /// </summary>
        private void dGridPaycodesToInclude_Leave(object sender, EventArgs e)
        {
            dGridLocalCodesToInclude.CurrentCell.Selected = false;
            if (!initializing)
            {
                OnOptionChanged();
            }
        }

        private void RuleControl_Load(object sender, EventArgs e)
        {
            // The designer adds two items, "Work Locations" at index 0 and "Local Codes" at index
            // 1. Saved local codes select index 1, and every other case selects index 0.
            if (ddlPaycodesToConsiderWhenCalculatingTimeWorked.Items.Count > 0) // favor previously saved setting if exists
            {
                if (settingsLoadedIn.SickLeaveLocalCodes.Count > 0)
                {
                    ddlPaycodesToConsiderWhenCalculatingTimeWorked.SelectedIndex = 1;
                }
                else if (settingsLoadedIn.SickLeaveWorkLocations.Count > 0)
                {
                    ddlPaycodesToConsiderWhenCalculatingTimeWorked.SelectedIndex = 0;
                }
                else
                {
                    ddlPaycodesToConsiderWhenCalculatingTimeWorked.SelectedIndex = 0;
                }
            }
            // Fills the placeholder with the rule's limit, so a calendar maximum of 40 gives "(40
            // hours)".
            lblCarryOverError.Text = string.Format("must be equal to or greater than the regulated maximum ({0} hours)", Rule.CarryOverMaximum);
            lblCalYearError.Text = string.Format("must be equal to or greater than the regulated maximum ({0} hours)", Rule.CalendarYearMaximum);
        }

        private void numberBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits and control characters such as backspace. Shortcuts are
            // also disabled on both boxes, so pasting with keyboard shortcuts is blocked too.
            e.Handled = !(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Both grids share the same location, so exactly one is made visible depending on the
        /// chosen mode. This also runs when Load sets SelectedIndex.
        /// </summary>
        private void ddlPaycodesToConsiderWhenCalculatingTimeWorked_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlPaycodesToConsiderWhenCalculatingTimeWorked.SelectedItem.ToString() == "Work Locations")
            {
                dGridWorkLocationsToInclude.Visible = true;
                dGridLocalCodesToInclude.Visible = false;
            }
            else if (ddlPaycodesToConsiderWhenCalculatingTimeWorked.SelectedItem.ToString() == "Local Codes")
            {
                dGridWorkLocationsToInclude.Visible = false;
                dGridLocalCodesToInclude.Visible = true;
            }
        }

        /// <summary>
        /// Gives focus to the grid under the pointer so that mouse wheel input goes to it.
        /// </summary>
        private void dgridScrollable_MouseEnter(object sender, EventArgs e)
        {
            (sender as DataGridView).Focus();
        }

        /// <summary>
        /// Moves focus to the maximums group box so the grid no longer takes wheel input after the
        /// pointer leaves.
        /// </summary>
        private void dgridScrollable_MouseLeave(object sender, EventArgs e)
        {
            gbRuleMaximums.Select();
        }

        private void txtCalYearMaxAmount_TextChanged(object sender, EventArgs e)
        {
            ValidateMaxAmount(chkEnforceCalYearMax.Checked, txtCalYearMaxAmount.Text, Rule.CalendarYearMaximum, lblCalYearError);
        }

        private void txtCarryOverMaxAmount_TextChanged(object sender, EventArgs e)
        {
            ValidateMaxAmount(chkEnforceCarryOverMax.Checked, txtCarryOverMaxAmount.Text, Rule.CarryOverMaximum, lblCarryOverError);
        }

        /// <summary>
        /// Shows the error label only when the maximum is enforced and the text parses to an
        /// integer below the rule's limit. For example, with a limit of 40, "24" shows the label,
        /// while "40" or an empty box hides it.
        /// </summary>
        private void ValidateMaxAmount(bool enforceMax, string maxAmountString, decimal ruleMaxAmount, Label labelToUpdate)
        {
            if (enforceMax)
            {
                int amountValidator = 0;
                if (int.TryParse(maxAmountString, out amountValidator))
                {
                    if (amountValidator < ruleMaxAmount)
                    {
                        labelToUpdate.Visible = true;
                    }
                    else
                    {
                        labelToUpdate.Visible = false;
                    }
                }
                else
                {
                    labelToUpdate.Visible = false;
                }
            }
            else
            {
                labelToUpdate.Visible = false;
            }
        }
    }
}
