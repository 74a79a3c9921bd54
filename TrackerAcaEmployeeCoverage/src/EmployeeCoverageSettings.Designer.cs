namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    partial class EmployeeCoverageSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gbPlanGroups = new System.Windows.Forms.GroupBox();
            this.lbPlanGroups = new System.Windows.Forms.ListBox();
            this.bAddPlanGroup = new System.Windows.Forms.Button();
            this.bEditPlanGroup = new System.Windows.Forms.Button();
            this.bRemovePlanGroup = new System.Windows.Forms.Button();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.chkUsePayrollCodes = new System.Windows.Forms.CheckBox();
            this.chkIncludeInactiveHRHistory = new System.Windows.Forms.CheckBox();
            this.chkUsesAdvHRForDeps = new System.Windows.Forms.CheckBox();
            this.chkUseHigherNumberOfWeeks = new System.Windows.Forms.CheckBox();
            this.chkPreLimitedNonAssess = new System.Windows.Forms.CheckBox();
            this.chkDaysAfterHire = new System.Windows.Forms.CheckBox();
            this.chkFirstOfMonth = new System.Windows.Forms.CheckBox();
            this.nudDaysAfterHire = new System.Windows.Forms.NumericUpDown();
            this.gbPlanGroups.SuspendLayout();
            this.gbOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDaysAfterHire)).BeginInit();
            this.SuspendLayout();
            // 
            // gbPlanGroups
            // 
            this.gbPlanGroups.Controls.Add(this.bRemovePlanGroup);
            this.gbPlanGroups.Controls.Add(this.bEditPlanGroup);
            this.gbPlanGroups.Controls.Add(this.bAddPlanGroup);
            this.gbPlanGroups.Controls.Add(this.lbPlanGroups);
            this.gbPlanGroups.Location = new System.Drawing.Point(10, 10);
            this.gbPlanGroups.Name = "gbPlanGroups";
            this.gbPlanGroups.Size = new System.Drawing.Size(620, 200);
            this.gbPlanGroups.TabIndex = 0;
            this.gbPlanGroups.TabStop = false;
            this.gbPlanGroups.Text = "Plan Groups";
            // 
            // lbPlanGroups
            // 
            this.lbPlanGroups.Location = new System.Drawing.Point(15, 22);
            this.lbPlanGroups.Name = "lbPlanGroups";
            this.lbPlanGroups.Size = new System.Drawing.Size(400, 160);
            this.lbPlanGroups.TabIndex = 0;
            this.lbPlanGroups.DoubleClick += new System.EventHandler(this.bEditPlanGroup_Click);
            // 
            // bAddPlanGroup
            // 
            this.bAddPlanGroup.Location = new System.Drawing.Point(430, 22);
            this.bAddPlanGroup.Name = "bAddPlanGroup";
            this.bAddPlanGroup.Size = new System.Drawing.Size(130, 23);
            this.bAddPlanGroup.TabIndex = 1;
            this.bAddPlanGroup.Text = "Add Plan Group";
            this.bAddPlanGroup.UseVisualStyleBackColor = true;
            this.bAddPlanGroup.Click += new System.EventHandler(this.bAddPlanGroup_Click);
            // 
            // bEditPlanGroup
            // 
            this.bEditPlanGroup.Location = new System.Drawing.Point(430, 52);
            this.bEditPlanGroup.Name = "bEditPlanGroup";
            this.bEditPlanGroup.Size = new System.Drawing.Size(130, 23);
            this.bEditPlanGroup.TabIndex = 2;
            this.bEditPlanGroup.Text = "Edit Plan Group";
            this.bEditPlanGroup.UseVisualStyleBackColor = true;
            this.bEditPlanGroup.Click += new System.EventHandler(this.bEditPlanGroup_Click);
            // 
            // bRemovePlanGroup
            // 
            this.bRemovePlanGroup.Location = new System.Drawing.Point(430, 82);
            this.bRemovePlanGroup.Name = "bRemovePlanGroup";
            this.bRemovePlanGroup.Size = new System.Drawing.Size(130, 23);
            this.bRemovePlanGroup.TabIndex = 3;
            this.bRemovePlanGroup.Text = "Remove Plan Group";
            this.bRemovePlanGroup.UseVisualStyleBackColor = true;
            this.bRemovePlanGroup.Click += new System.EventHandler(this.bRemovePlanGroup_Click);
            // 
            // gbOptions
            // 
            this.gbOptions.Controls.Add(this.chkUsePayrollCodes);
            this.gbOptions.Controls.Add(this.chkIncludeInactiveHRHistory);
            this.gbOptions.Controls.Add(this.chkUsesAdvHRForDeps);
            this.gbOptions.Controls.Add(this.chkUseHigherNumberOfWeeks);
            this.gbOptions.Controls.Add(this.chkPreLimitedNonAssess);
            this.gbOptions.Controls.Add(this.chkDaysAfterHire);
            this.gbOptions.Controls.Add(this.chkFirstOfMonth);
            this.gbOptions.Controls.Add(this.nudDaysAfterHire);
            this.gbOptions.Location = new System.Drawing.Point(10, 220);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(620, 190);
            this.gbOptions.TabIndex = 1;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = "Coverage Options";
            // 
            // chkUsePayrollCodes
            // 
            this.chkUsePayrollCodes.AutoSize = true;
            this.chkUsePayrollCodes.Location = new System.Drawing.Point(15, 20);
            this.chkUsePayrollCodes.Name = "chkUsePayrollCodes";
            this.chkUsePayrollCodes.Size = new System.Drawing.Size(450, 17);
            this.chkUsePayrollCodes.TabIndex = 0;
            this.chkUsePayrollCodes.Text = "Coverages are GP payroll deduction codes (not HR benefit codes)";
            this.chkUsePayrollCodes.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // chkIncludeInactiveHRHistory
            // 
            this.chkIncludeInactiveHRHistory.AutoSize = true;
            this.chkIncludeInactiveHRHistory.Location = new System.Drawing.Point(15, 43);
            this.chkIncludeInactiveHRHistory.Name = "chkIncludeInactiveHRHistory";
            this.chkIncludeInactiveHRHistory.Size = new System.Drawing.Size(450, 17);
            this.chkIncludeInactiveHRHistory.TabIndex = 1;
            this.chkIncludeInactiveHRHistory.Text = "Include inactive HR benefit history";
            this.chkIncludeInactiveHRHistory.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // chkUsesAdvHRForDeps
            // 
            this.chkUsesAdvHRForDeps.AutoSize = true;
            this.chkUsesAdvHRForDeps.Location = new System.Drawing.Point(15, 66);
            this.chkUsesAdvHRForDeps.Name = "chkUsesAdvHRForDeps";
            this.chkUsesAdvHRForDeps.Size = new System.Drawing.Size(450, 17);
            this.chkUsesAdvHRForDeps.TabIndex = 2;
            this.chkUsesAdvHRForDeps.Text = "Read dependents from Advanced HR";
            this.chkUsesAdvHRForDeps.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // chkUseHigherNumberOfWeeks
            // 
            this.chkUseHigherNumberOfWeeks.AutoSize = true;
            this.chkUseHigherNumberOfWeeks.Location = new System.Drawing.Point(15, 89);
            this.chkUseHigherNumberOfWeeks.Name = "chkUseHigherNumberOfWeeks";
            this.chkUseHigherNumberOfWeeks.Size = new System.Drawing.Size(450, 17);
            this.chkUseHigherNumberOfWeeks.TabIndex = 3;
            this.chkUseHigherNumberOfWeeks.Text = "Count 53 weekly (27 biweekly) pay periods in a year when calculating monthly cost";
            this.chkUseHigherNumberOfWeeks.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // chkPreLimitedNonAssess
            // 
            this.chkPreLimitedNonAssess.AutoSize = true;
            this.chkPreLimitedNonAssess.Location = new System.Drawing.Point(15, 112);
            this.chkPreLimitedNonAssess.Name = "chkPreLimitedNonAssess";
            this.chkPreLimitedNonAssess.Size = new System.Drawing.Size(450, 17);
            this.chkPreLimitedNonAssess.TabIndex = 4;
            this.chkPreLimitedNonAssess.Text = "Coverage is offered to new full-time employees during the limited non-assessment period";
            this.chkPreLimitedNonAssess.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // chkDaysAfterHire
            // 
            this.chkDaysAfterHire.AutoSize = true;
            this.chkDaysAfterHire.Location = new System.Drawing.Point(15, 135);
            this.chkDaysAfterHire.Name = "chkDaysAfterHire";
            this.chkDaysAfterHire.Size = new System.Drawing.Size(450, 17);
            this.chkDaysAfterHire.TabIndex = 5;
            this.chkDaysAfterHire.Text = "Coverage is offered this many days after hire:";
            this.chkDaysAfterHire.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // chkFirstOfMonth
            // 
            this.chkFirstOfMonth.AutoSize = true;
            this.chkFirstOfMonth.Location = new System.Drawing.Point(15, 158);
            this.chkFirstOfMonth.Name = "chkFirstOfMonth";
            this.chkFirstOfMonth.Size = new System.Drawing.Size(450, 17);
            this.chkFirstOfMonth.TabIndex = 6;
            this.chkFirstOfMonth.Text = "Coverage is offered on the first of the month following hire";
            this.chkFirstOfMonth.CheckedChanged += new System.EventHandler(this.Option_Changed);
            // 
            // nudDaysAfterHire
            // 
            this.nudDaysAfterHire.Location = new System.Drawing.Point(280, 133);
            this.nudDaysAfterHire.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nudDaysAfterHire.Name = "nudDaysAfterHire";
            this.nudDaysAfterHire.Size = new System.Drawing.Size(60, 20);
            this.nudDaysAfterHire.TabIndex = 7;
            this.nudDaysAfterHire.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudDaysAfterHire.ValueChanged += new System.EventHandler(this.Option_Changed);
            // 
            // EmployeeCoverageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbOptions);
            this.Controls.Add(this.gbPlanGroups);
            this.Name = "EmployeeCoverageSettings";
            this.Size = new System.Drawing.Size(650, 420);
            this.gbPlanGroups.ResumeLayout(false);
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDaysAfterHire)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbPlanGroups;
        private System.Windows.Forms.ListBox lbPlanGroups;
        private System.Windows.Forms.Button bAddPlanGroup;
        private System.Windows.Forms.Button bEditPlanGroup;
        private System.Windows.Forms.Button bRemovePlanGroup;
        private System.Windows.Forms.GroupBox gbOptions;
        private System.Windows.Forms.CheckBox chkUsePayrollCodes;
        private System.Windows.Forms.CheckBox chkIncludeInactiveHRHistory;
        private System.Windows.Forms.CheckBox chkUsesAdvHRForDeps;
        private System.Windows.Forms.CheckBox chkUseHigherNumberOfWeeks;
        private System.Windows.Forms.CheckBox chkPreLimitedNonAssess;
        private System.Windows.Forms.CheckBox chkDaysAfterHire;
        private System.Windows.Forms.CheckBox chkFirstOfMonth;
        private System.Windows.Forms.NumericUpDown nudDaysAfterHire;
    }
}
