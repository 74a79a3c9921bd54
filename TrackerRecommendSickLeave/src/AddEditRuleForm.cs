/*
 * Runs a dialog that either adds a sick leave rule to tracking or edits or removes one already
 * tracked, depending on which constructor ran. In add mode, Load fills the state list from the
 * available rules; choosing a state rebinds the law list, and choosing a law loads that law's
 * settings and hosts a RuleControl for it in the panel. In edit mode the selectors are hidden and
 * a RuleControl for the given settings is added directly. Adding a control to the panel resizes
 * the form to fit it. Save validates the hosted control's settings and persists them only when
 * they changed, while Remove deletes the edited settings after confirmation.
 */
using Syvetix.Engines.SickLeaveRulesEngine;
using Syvetix.PayrollInspector.Utilities;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    public class AddEditRuleForm : Form
    {
        /// <summary>
        /// Set only by the edit constructor, so it is null in add mode.
        /// </summary>
        private SickLeaveRuleApplicationSettings ruleToEdit;
        private SickLeaveRuleApplicationSettings ruleAdded;
        /// <summary>
        /// Set only by the add constructor; Load tests it first, so a non-null list means add mode.
        /// </summary>
        private List<SickLeaveRule> rulesAvailable;
        /// <summary>
        /// Shared by every settings and lookup call on this form; the form never opens, closes or
        /// disposes it.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Set only when Save actually persisted settings; Remove and an unchanged Save both close
        /// with OK but leave this false.
        /// </summary>
        public bool MadeChanges = false;

        public AddEditRuleForm(List<SickLeaveRule> rulesAvailableAndNotTrackingAlready, SqlConnection con)
        {
            InitializeComponent();
            this.rulesAvailable = rulesAvailableAndNotTrackingAlready;
            this.con = con;
        }

        public AddEditRuleForm(SickLeaveRuleApplicationSettings settingsToEdit, SqlConnection con)
        {
            InitializeComponent();
            this.ruleToEdit = settingsToEdit;
            this.con = con;
        }

        private void AddEditRuleForm_Load(object sender, EventArgs e)
        {
            if (rulesAvailable != null)
            {
                lblDirections.Text = string.Format("Add a New Sick Leave Law");
                Text = "New Sick Leave Law";

                // States come from the sorted state codes of the available rules.
                List<State> distinctStates = State.GetDistinctStates(rulesAvailable
                    .Select(ra => ra.RuleState).OrderBy(s => s).ToList());
                ddlStates.DataSource = distinctStates;

                // The state handler rebinds the law list, whose handler builds the first law's
                // RuleControl; with no states the panel stays empty and Save does nothing.
                if (ddlStates.Items.Count > 0)
                    ddlStates.SelectedIndex = 0;

                btnRemove.Visible = false;
            }
            else if (ruleToEdit != null)
            {
                // The rule is fixed in edit mode, so both selectors and their labels are hidden.
                lblStateSelect.Visible = ddlStates.Visible = lblLawSelect.Visible = ddlLaws.Visible = false;
                lblDescription.Text = ruleToEdit.Rule.RuleFriendlyDescription;
                // Halving Y moves the description into the space the hidden selectors leave, e.g.
                // from 54 to 27.
                lblDescription.Location = new Point(lblDescription.Location.X, lblDescription.Location.Y / 2);
                lblDirections.Text = string.Format("Edit Sick Leave Law");
                Text = "Edit Sick Leave Law";

                // Unassigned local codes and work locations are looked up by this rule's name.
                RuleControl ruleControl = new RuleControl(
                    ruleToEdit.Rule,
                    ruleToEdit,
                    PackageStuffs.GetAllPossibleTimeOffCodeInfos(con),
                    PackageStuffs.GetAllUnassignedLocalCodes(con, ruleToEdit.Rule.RuleName),
                    PackageStuffs.GetAllUnassignedWorkLocations(con, ruleToEdit.Rule.RuleName));
                panelRuleControl.Controls.Add(ruleControl);
            }
        }

        /// <summary>
        /// Returns the first RuleControl in the panel, or null before one is added; the law handler
        /// clears the panel first, so at most one is there.
        /// </summary>
        private RuleControl currentActiveRuleControl
        {
            get
            {
                foreach (Control c in panelRuleControl.Controls)
                {
                    if (c is RuleControl)
                        return c as RuleControl;
                }
                return null;
            }
        }

        private void ddlStates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the old binding before binding the laws of the newly chosen state.
            ddlLaws.DataSource = null;

            List<SickLeaveRule> possibleLaws = rulesAvailable.Where(ra => ra.RuleState == (ddlStates.SelectedValue as State).StateCode)
                .OrderBy(slr => slr.RuleName).ToList();
            ddlLaws.DataSource = possibleLaws;
            ddlLaws.DisplayMember = "RuleName";

            if (ddlLaws.Items.Count > 0)
                ddlLaws.SelectedIndex = 0;
        }

        private void ddlLaws_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlLaws.SelectedIndex >= 0)
            {
                // Removes the previous law's control so currentActiveRuleControl finds only the
                // new one.
                panelRuleControl.Controls.Clear();

                SickLeaveRule rule = ddlLaws.SelectedItem as SickLeaveRule;
                SickLeaveRuleApplicationSettings ruleSettings
                    = SickLeaveTrackerSettings.GetSettings(rule, con);

                RuleControl ruleControl = new RuleControl(
                    rule,
                    ruleSettings,
                    PackageStuffs.GetAllPossibleTimeOffCodeInfos(con),
                    PackageStuffs.GetAllUnassignedLocalCodes(con, rule.RuleName),
                    PackageStuffs.GetAllUnassignedWorkLocations(con, rule.RuleName));
                panelRuleControl.Controls.Add(ruleControl);

                ruleAdded = ruleSettings;
                lblDescription.Text = ruleSettings.Rule.RuleFriendlyDescription;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The null check must come first because ValidateToSave dereferences the control
            // unconditionally.
            if (currentActiveRuleControl != null && ValidateToSave())
            {
                if (currentActiveRuleControl != null)
                {
                    // Unchanged settings are not written, but the dialog still closes with OK.
                    if (currentActiveRuleControl.NeedsToUpdate)
                    {
                        MadeChanges = true;
                        currentActiveRuleControl.SaveSettings(con);
                    }
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        /// <summary>
        /// Later failed checks overwrite the message, so only the last failure is shown.
        /// </summary>
        private bool ValidateToSave()
        {
            string reqs = "";
            
            if (!ValidateMaximums())
                reqs = "Please correct your maximum amounts.";

            // At least one local code or work location must be selected.
            if (currentActiveRuleControl.CurrentSettingsOnControl.SickLeaveLocalCodes.Count == 0
                && currentActiveRuleControl.CurrentSettingsOnControl.SickLeaveWorkLocations.Count == 0)
                reqs = string.Format("You must select some local codes or work locations before saving.");

            if (reqs.Length > 0)
                MessageBox.Show(reqs, "Cannot Save", MessageBoxButtons.OK);

            return reqs.Length == 0;
        }

        /// <summary>
        /// An enforced maximum must be at least the rule's own maximum; e.g. a rule maximum of 40
        /// with an entered 24 fails, while unenforced maximums are not checked.
        /// </summary>
        private bool ValidateMaximums()
        {
            if (currentActiveRuleControl.CurrentSettingsOnControl.EnforceCalendarYearMaximum
                && (decimal)currentActiveRuleControl.CurrentSettingsOnControl.CalYearMaxAmount
                < currentActiveRuleControl.CurrentSettingsOnControl.Rule.CalendarYearMaximum)
                return false;
            if (currentActiveRuleControl.CurrentSettingsOnControl.EnforceCarryOverMaximum
                && (decimal)currentActiveRuleControl.CurrentSettingsOnControl.CarryOverMaxAmount
                < currentActiveRuleControl.CurrentSettingsOnControl.Rule.CarryOverMaximum)
                return false;
            return true;
        }

        /// <summary>
        /// Only reachable in edit mode, since Load hides the button when adding; it deletes the
        /// ruleToEdit settings.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(string.Format("Are you sure you want to remove the {0} from your settings?"
                 + "\nYour employees will no longer be inspected for complaince with this law if removed."
                , currentActiveRuleControl.CurrentSettingsOnControl.Rule.RuleNameAsObjectOfASentence),
                "Remove Rule", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ruleToEdit.DeleteSettings(con);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void panelRuleControl_ControlAdded(object sender, ControlEventArgs e)
        {
            // The panel takes the width of the new control before the form height is recalculated.
            panelRuleControl.Width = e.Control.Width;
            RecalculateHeight(e.Control ?? new Control());
        }

        private void RecalculateHeight(Control newControl)
        {
            if (newControl == null)
                return;

            int minSize = 0;

            // With the designer heights (directions 40, selections 89, buttons 48) and a 155-high
            // control, the height is 40+89+155+48+40 = 372.
            minSize += this.panDirections.Height + this.panSelections.Height + newControl.Height + this.panButtons.Height + 40;;

            Size = new Size(newControl.Width + 10, minSize);
            // The minimum size is pinned to the computed size so the form cannot shrink below its
            // contents.
            MinimumSize = Size;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Panel panContents;
        private ComboBox ddlLaws;
        private ComboBox ddlStates;
        private Label lblLawSelect;
        private Label lblStateSelect;
        private Button btnSave;
        private Button btnCancel;
        private Button btnRemove;
        private Label lblDirections;
        private Panel panelRuleControl;
        private Label lblDescription;
        private Panel panSelections;
        private Panel panDirections;
        private Panel panButtons;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top-docked directions panel, a bottom-docked button panel and a contents
        /// panel holding the selectors and the RuleControl host, and wires the Load, selection,
        /// click and ControlAdded handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditRuleForm));
            this.panContents = new System.Windows.Forms.Panel();
            this.panelRuleControl = new System.Windows.Forms.Panel();
            this.panSelections = new System.Windows.Forms.Panel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.ddlStates = new System.Windows.Forms.ComboBox();
            this.lblStateSelect = new System.Windows.Forms.Label();
            this.ddlLaws = new System.Windows.Forms.ComboBox();
            this.lblLawSelect = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblDirections = new System.Windows.Forms.Label();
            this.panDirections = new System.Windows.Forms.Panel();
            this.panButtons = new System.Windows.Forms.Panel();
            this.panContents.SuspendLayout();
            this.panSelections.SuspendLayout();
            this.panDirections.SuspendLayout();
            this.panButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panContents
            // 
            this.panContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panContents.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panContents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panContents.Controls.Add(this.panelRuleControl);
            this.panContents.Controls.Add(this.panSelections);
            this.panContents.Location = new System.Drawing.Point(0, 38);
            this.panContents.Name = "panContents";
            this.panContents.Size = new System.Drawing.Size(757, 245);
            this.panContents.TabIndex = 0;
            // 
            // panelRuleControl
            // 
            this.panelRuleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelRuleControl.Location = new System.Drawing.Point(0, 88);
            this.panelRuleControl.Name = "panelRuleControl";
            this.panelRuleControl.Size = new System.Drawing.Size(666, 155);
            this.panelRuleControl.TabIndex = 4;
            this.panelRuleControl.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.panelRuleControl_ControlAdded);
            // 
            // panSelections
            // 
            this.panSelections.Controls.Add(this.lblDescription);
            this.panSelections.Controls.Add(this.ddlStates);
            this.panSelections.Controls.Add(this.lblStateSelect);
            this.panSelections.Controls.Add(this.ddlLaws);
            this.panSelections.Controls.Add(this.lblLawSelect);
            this.panSelections.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSelections.Location = new System.Drawing.Point(0, 0);
            this.panSelections.Name = "panSelections";
            this.panSelections.Size = new System.Drawing.Size(755, 89);
            this.panSelections.TabIndex = 6;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(0, 54);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new System.Windows.Forms.Padding(10, 0, 80, 0);
            this.lblDescription.Size = new System.Drawing.Size(669, 31);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "The {0} Leave law requires an accrual of {1} hour per every {2} if the employee has met the minimum eligibility rules.\r\n";
            // 
            // ddlStates
            // 
            this.ddlStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlStates.FormattingEnabled = true;
            this.ddlStates.Location = new System.Drawing.Point(92, 3);
            this.ddlStates.Name = "ddlStates";
            this.ddlStates.Size = new System.Drawing.Size(328, 21);
            this.ddlStates.TabIndex = 2;
            this.ddlStates.SelectedIndexChanged += new System.EventHandler(this.ddlStates_SelectedIndexChanged);
            // 
            // lblStateSelect
            // 
            this.lblStateSelect.Location = new System.Drawing.Point(7, 6);
            this.lblStateSelect.Name = "lblStateSelect";
            this.lblStateSelect.Size = new System.Drawing.Size(84, 16);
            this.lblStateSelect.TabIndex = 0;
            this.lblStateSelect.Text = "Select a State:";
            // 
            // ddlLaws
            // 
            this.ddlLaws.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlLaws.FormattingEnabled = true;
            this.ddlLaws.Location = new System.Drawing.Point(92, 30);
            this.ddlLaws.Name = "ddlLaws";
            this.ddlLaws.Size = new System.Drawing.Size(328, 21);
            this.ddlLaws.TabIndex = 3;
            this.ddlLaws.SelectedIndexChanged += new System.EventHandler(this.ddlLaws_SelectedIndexChanged);
            // 
            // lblLawSelect
            // 
            this.lblLawSelect.Location = new System.Drawing.Point(7, 33);
            this.lblLawSelect.Name = "lblLawSelect";
            this.lblLawSelect.Size = new System.Drawing.Size(84, 16);
            this.lblLawSelect.TabIndex = 1;
            this.lblLawSelect.Text = "Select a Law:";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(654, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(12, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemove.Location = new System.Drawing.Point(109, 13);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(91, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblDirections
            // 
            this.lblDirections.AutoSize = true;
            this.lblDirections.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirections.Location = new System.Drawing.Point(6, 8);
            this.lblDirections.Name = "lblDirections";
            this.lblDirections.Size = new System.Drawing.Size(185, 24);
            this.lblDirections.TabIndex = 4;
            this.lblDirections.Text = "{0} Sick Leave Law";
            // 
            // panDirections
            // 
            this.panDirections.Controls.Add(this.lblDirections);
            this.panDirections.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDirections.Location = new System.Drawing.Point(0, 0);
            this.panDirections.Name = "panDirections";
            this.panDirections.Size = new System.Drawing.Size(757, 40);
            this.panDirections.TabIndex = 5;
            // 
            // panButtons
            // 
            this.panButtons.Controls.Add(this.btnSave);
            this.panButtons.Controls.Add(this.btnRemove);
            this.panButtons.Controls.Add(this.btnCancel);
            this.panButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panButtons.Location = new System.Drawing.Point(0, 280);
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new System.Drawing.Size(757, 48);
            this.panButtons.TabIndex = 6;
            // 
            // AddEditRuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(757, 328);
            this.Controls.Add(this.panContents);
            this.Controls.Add(this.panButtons);
            this.Controls.Add(this.panDirections);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddEditRuleForm";
            this.Text = "{0} Sick Leave Law";
            this.Load += new System.EventHandler(this.AddEditRuleForm_Load);
            this.panContents.ResumeLayout(false);
            this.panSelections.ResumeLayout(false);
            this.panDirections.ResumeLayout(false);
            this.panDirections.PerformLayout();
            this.panButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
