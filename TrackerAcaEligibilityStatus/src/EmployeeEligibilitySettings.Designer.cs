namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    partial class EmployeeEligibilitySettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeEligibilitySettings));
            this.gbCompanySettings = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelCompanySettings = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCompanySettingsAG = new System.Windows.Forms.Panel();
            this.lblAggGroupSetupWarning = new System.Windows.Forms.Label();
            this.lblCompanySettingsInstructions = new System.Windows.Forms.Label();
            this.cbAggCompanies = new System.Windows.Forms.ComboBox();
            this.panelCompanySettingsCurrent = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.llblViewAllTypes = new System.Windows.Forms.LinkLabel();
            this.lblBreakInServiceTag = new System.Windows.Forms.Label();
            this.lblMileagePieceworkEmployees = new System.Windows.Forms.Label();
            this.lblFullTimeDenomTag = new System.Windows.Forms.Label();
            this.lblMileagePieceworkEmployeesTag = new System.Windows.Forms.Label();
            this.lblPaycodesTowardHoursWorkedTag = new System.Windows.Forms.Label();
            this.lblInitialMeasurementStart = new System.Windows.Forms.Label();
            this.lblBreakInService = new System.Windows.Forms.Label();
            this.lblAutoFullTime = new System.Windows.Forms.Label();
            this.lblFullTimeDenom = new System.Windows.Forms.Label();
            this.lblInitialMeasurementStartTag = new System.Windows.Forms.Label();
            this.lblPaycodesTowardHoursWorked = new System.Windows.Forms.Label();
            this.lblAutoFullTimeTag = new System.Windows.Forms.Label();
            this.llblViewAllPaycodes = new System.Windows.Forms.LinkLabel();
            this.btnEditCompanySettings = new System.Windows.Forms.Button();
            this.gbMeasurementGroups = new System.Windows.Forms.GroupBox();
            this.dgvMeasurementGroups = new System.Windows.Forms.DataGridView();
            this.EditLink = new System.Windows.Forms.DataGridViewLinkColumn();
            this.MeasurementGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MeasurementPeriodLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StabilityPeriodStartRule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FullTimeStabilityPeriodLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NonFullTimeStabilityPeriodLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemoveLink = new System.Windows.Forms.DataGridViewLinkColumn();
            this.GroupId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bCreateMeasurementGroup = new System.Windows.Forms.Button();
            this.lblEEsCoveredByMeasurementGroup = new System.Windows.Forms.Label();
            this.lblMeasurementGroupDescription = new System.Windows.Forms.Label();
            this.gbAggregateGroups = new System.Windows.Forms.GroupBox();
            this.lblAggregateGroupName = new System.Windows.Forms.Label();
            this.pbQuestionMark = new System.Windows.Forms.PictureBox();
            this.lblAggregateGroupStatus = new System.Windows.Forms.Label();
            this.bManageAggregateGroups = new System.Windows.Forms.Button();
            this.llblACATools = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbCompanySettings.SuspendLayout();
            this.flowLayoutPanelCompanySettings.SuspendLayout();
            this.panelCompanySettingsAG.SuspendLayout();
            this.panelCompanySettingsCurrent.SuspendLayout();
            this.gbMeasurementGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasurementGroups)).BeginInit();
            this.gbAggregateGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuestionMark)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCompanySettings
            // 
            this.gbCompanySettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCompanySettings.AutoSize = true;
            this.gbCompanySettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCompanySettings.Controls.Add(this.flowLayoutPanelCompanySettings);
            this.gbCompanySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.gbCompanySettings.Location = new System.Drawing.Point(4, 158);
            this.gbCompanySettings.Margin = new System.Windows.Forms.Padding(4);
            this.gbCompanySettings.Name = "gbCompanySettings";
            this.gbCompanySettings.Padding = new System.Windows.Forms.Padding(4);
            this.gbCompanySettings.Size = new System.Drawing.Size(987, 440);
            this.gbCompanySettings.TabIndex = 0;
            this.gbCompanySettings.TabStop = false;
            this.gbCompanySettings.Text = "Company Settings";
            // 
            // flowLayoutPanelCompanySettings
            // 
            this.flowLayoutPanelCompanySettings.AutoSize = true;
            this.flowLayoutPanelCompanySettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelCompanySettings.Controls.Add(this.panelCompanySettingsAG);
            this.flowLayoutPanelCompanySettings.Controls.Add(this.panelCompanySettingsCurrent);
            this.flowLayoutPanelCompanySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelCompanySettings.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelCompanySettings.Location = new System.Drawing.Point(4, 23);
            this.flowLayoutPanelCompanySettings.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelCompanySettings.Name = "flowLayoutPanelCompanySettings";
            this.flowLayoutPanelCompanySettings.Size = new System.Drawing.Size(979, 413);
            this.flowLayoutPanelCompanySettings.TabIndex = 39;
            // 
            // panelCompanySettingsAG
            // 
            this.panelCompanySettingsAG.Controls.Add(this.lblAggGroupSetupWarning);
            this.panelCompanySettingsAG.Controls.Add(this.lblCompanySettingsInstructions);
            this.panelCompanySettingsAG.Controls.Add(this.cbAggCompanies);
            this.panelCompanySettingsAG.Location = new System.Drawing.Point(4, 4);
            this.panelCompanySettingsAG.Margin = new System.Windows.Forms.Padding(4, 4, 4, 10);
            this.panelCompanySettingsAG.Name = "panelCompanySettingsAG";
            this.panelCompanySettingsAG.Size = new System.Drawing.Size(971, 81);
            this.panelCompanySettingsAG.TabIndex = 38;
            // 
            // lblAggGroupSetupWarning
            // 
            this.lblAggGroupSetupWarning.AutoSize = true;
            this.lblAggGroupSetupWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAggGroupSetupWarning.ForeColor = System.Drawing.Color.Red;
            this.lblAggGroupSetupWarning.Location = new System.Drawing.Point(281, 48);
            this.lblAggGroupSetupWarning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAggGroupSetupWarning.Name = "lblAggGroupSetupWarning";
            this.lblAggGroupSetupWarning.Size = new System.Drawing.Size(0, 18);
            this.lblAggGroupSetupWarning.TabIndex = 36;
            // 
            // lblCompanySettingsInstructions
            // 
            this.lblCompanySettingsInstructions.AutoEllipsis = true;
            this.lblCompanySettingsInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanySettingsInstructions.Location = new System.Drawing.Point(8, 0);
            this.lblCompanySettingsInstructions.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCompanySettingsInstructions.Name = "lblCompanySettingsInstructions";
            this.lblCompanySettingsInstructions.Size = new System.Drawing.Size(900, 44);
            this.lblCompanySettingsInstructions.TabIndex = 19;
            this.lblCompanySettingsInstructions.Text = "Select a member of the Aggregated ALE Group from the drop-down list below and click the Edit Company Settings button to modify their company-level settings.";
            // 
            // cbAggCompanies
            // 
            this.cbAggCompanies.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAggCompanies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAggCompanies.FormattingEnabled = true;
            this.cbAggCompanies.Location = new System.Drawing.Point(12, 48);
            this.cbAggCompanies.Margin = new System.Windows.Forms.Padding(4);
            this.cbAggCompanies.MaxDropDownItems = 50;
            this.cbAggCompanies.MaximumSize = new System.Drawing.Size(260, 0);
            this.cbAggCompanies.Name = "cbAggCompanies";
            this.cbAggCompanies.Size = new System.Drawing.Size(260, 27);
            this.cbAggCompanies.TabIndex = 35;
            this.cbAggCompanies.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbAggCompanies_DrawItem);
            this.cbAggCompanies.SelectedIndexChanged += new System.EventHandler(this.cbAggCompanies_SelectedIndexChanged);
            // 
            // panelCompanySettingsCurrent
            // 
            this.panelCompanySettingsCurrent.Controls.Add(this.label2);
            this.panelCompanySettingsCurrent.Controls.Add(this.label1);
            this.panelCompanySettingsCurrent.Controls.Add(this.llblViewAllTypes);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblBreakInServiceTag);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblMileagePieceworkEmployees);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblFullTimeDenomTag);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblMileagePieceworkEmployeesTag);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblPaycodesTowardHoursWorkedTag);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblInitialMeasurementStart);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblBreakInService);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblAutoFullTime);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblFullTimeDenom);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblInitialMeasurementStartTag);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblPaycodesTowardHoursWorked);
            this.panelCompanySettingsCurrent.Controls.Add(this.lblAutoFullTimeTag);
            this.panelCompanySettingsCurrent.Controls.Add(this.llblViewAllPaycodes);
            this.panelCompanySettingsCurrent.Controls.Add(this.btnEditCompanySettings);
            this.panelCompanySettingsCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelCompanySettingsCurrent.Location = new System.Drawing.Point(4, 99);
            this.panelCompanySettingsCurrent.Margin = new System.Windows.Forms.Padding(4);
            this.panelCompanySettingsCurrent.Name = "panelCompanySettingsCurrent";
            this.panelCompanySettingsCurrent.Size = new System.Drawing.Size(971, 310);
            this.panelCompanySettingsCurrent.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(29, 38);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 20);
            this.label2.TabIndex = 36;
            this.label2.Text = "Current Settings:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(601, 20);
            this.label1.TabIndex = 35;
            this.label1.Text = "Click the Edit Company Settings button below to modify company-level settings.";
            // 
            // llblViewAllTypes
            // 
            this.llblViewAllTypes.AutoSize = true;
            this.llblViewAllTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblViewAllTypes.Location = new System.Drawing.Point(818, 118);
            this.llblViewAllTypes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llblViewAllTypes.Name = "llblViewAllTypes";
            this.llblViewAllTypes.Size = new System.Drawing.Size(119, 20);
            this.llblViewAllTypes.TabIndex = 35;
            this.llblViewAllTypes.TabStop = true;
            this.llblViewAllTypes.Text = "View All Types";
            this.llblViewAllTypes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblViewAllTypes_LinkClicked);
            // 
            // lblBreakInServiceTag
            // 
            this.lblBreakInServiceTag.AutoSize = true;
            this.lblBreakInServiceTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBreakInServiceTag.Location = new System.Drawing.Point(29, 66);
            this.lblBreakInServiceTag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBreakInServiceTag.Name = "lblBreakInServiceTag";
            this.lblBreakInServiceTag.Size = new System.Drawing.Size(248, 20);
            this.lblBreakInServiceTag.TabIndex = 21;
            this.lblBreakInServiceTag.Text = "Observe break-in-service rules?";
            // 
            // lblMileagePieceworkEmployees
            // 
            this.lblMileagePieceworkEmployees.AutoSize = true;
            this.lblMileagePieceworkEmployees.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMileagePieceworkEmployees.Location = new System.Drawing.Point(405, 183);
            this.lblMileagePieceworkEmployees.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMileagePieceworkEmployees.Name = "lblMileagePieceworkEmployees";
            this.lblMileagePieceworkEmployees.Size = new System.Drawing.Size(45, 20);
            this.lblMileagePieceworkEmployees.TabIndex = 34;
            this.lblMileagePieceworkEmployees.Text = "Yes.";
            // 
            // lblFullTimeDenomTag
            // 
            this.lblFullTimeDenomTag.AutoSize = true;
            this.lblFullTimeDenomTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFullTimeDenomTag.Location = new System.Drawing.Point(29, 92);
            this.lblFullTimeDenomTag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFullTimeDenomTag.Name = "lblFullTimeDenomTag";
            this.lblFullTimeDenomTag.Size = new System.Drawing.Size(276, 20);
            this.lblFullTimeDenomTag.TabIndex = 22;
            this.lblFullTimeDenomTag.Text = "Store full-time determination in GP?";
            // 
            // lblMileagePieceworkEmployeesTag
            // 
            this.lblMileagePieceworkEmployeesTag.AutoSize = true;
            this.lblMileagePieceworkEmployeesTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMileagePieceworkEmployeesTag.Location = new System.Drawing.Point(29, 183);
            this.lblMileagePieceworkEmployeesTag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMileagePieceworkEmployeesTag.Name = "lblMileagePieceworkEmployeesTag";
            this.lblMileagePieceworkEmployeesTag.Size = new System.Drawing.Size(320, 20);
            this.lblMileagePieceworkEmployeesTag.TabIndex = 33;
            this.lblMileagePieceworkEmployeesTag.Text = "Mileage- or Piecework-based employees?";
            // 
            // lblPaycodesTowardHoursWorkedTag
            // 
            this.lblPaycodesTowardHoursWorkedTag.AutoSize = true;
            this.lblPaycodesTowardHoursWorkedTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaycodesTowardHoursWorkedTag.Location = new System.Drawing.Point(29, 213);
            this.lblPaycodesTowardHoursWorkedTag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPaycodesTowardHoursWorkedTag.Name = "lblPaycodesTowardHoursWorkedTag";
            this.lblPaycodesTowardHoursWorkedTag.Size = new System.Drawing.Size(336, 20);
            this.lblPaycodesTowardHoursWorkedTag.TabIndex = 23;
            this.lblPaycodesTowardHoursWorkedTag.Text = "Paycodes to include toward Hours Worked?";
            // 
            // lblInitialMeasurementStart
            // 
            this.lblInitialMeasurementStart.AutoSize = true;
            this.lblInitialMeasurementStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInitialMeasurementStart.Location = new System.Drawing.Point(407, 154);
            this.lblInitialMeasurementStart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInitialMeasurementStart.Name = "lblInitialMeasurementStart";
            this.lblInitialMeasurementStart.Size = new System.Drawing.Size(118, 20);
            this.lblInitialMeasurementStart.TabIndex = 32;
            this.lblInitialMeasurementStart.Text = "Date of Hire.";
            // 
            // lblBreakInService
            // 
            this.lblBreakInService.AutoSize = true;
            this.lblBreakInService.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBreakInService.Location = new System.Drawing.Point(408, 66);
            this.lblBreakInService.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBreakInService.Name = "lblBreakInService";
            this.lblBreakInService.Size = new System.Drawing.Size(208, 20);
            this.lblBreakInService.TabIndex = 24;
            this.lblBreakInService.Text = "Yes.  Use 13-week rule.";
            // 
            // lblAutoFullTime
            // 
            this.lblAutoFullTime.AutoEllipsis = true;
            this.lblAutoFullTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoFullTime.Location = new System.Drawing.Point(407, 119);
            this.lblAutoFullTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoFullTime.Name = "lblAutoFullTime";
            this.lblAutoFullTime.Size = new System.Drawing.Size(415, 22);
            this.lblAutoFullTime.TabIndex = 31;
            this.lblAutoFullTime.Text = "Employement Types: FullTimeRegular, FullTimeTemp.";
            this.lblAutoFullTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullTimeDenom
            // 
            this.lblFullTimeDenom.AutoSize = true;
            this.lblFullTimeDenom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFullTimeDenom.Location = new System.Drawing.Point(409, 92);
            this.lblFullTimeDenom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFullTimeDenom.Name = "lblFullTimeDenom";
            this.lblFullTimeDenom.Size = new System.Drawing.Size(37, 20);
            this.lblFullTimeDenom.TabIndex = 25;
            this.lblFullTimeDenom.Text = "No.";
            // 
            // lblInitialMeasurementStartTag
            // 
            this.lblInitialMeasurementStartTag.AutoSize = true;
            this.lblInitialMeasurementStartTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInitialMeasurementStartTag.Location = new System.Drawing.Point(29, 154);
            this.lblInitialMeasurementStartTag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInitialMeasurementStartTag.Name = "lblInitialMeasurementStartTag";
            this.lblInitialMeasurementStartTag.Size = new System.Drawing.Size(270, 20);
            this.lblInitialMeasurementStartTag.TabIndex = 30;
            this.lblInitialMeasurementStartTag.Text = "New hire initial measurement start:";
            // 
            // lblPaycodesTowardHoursWorked
            // 
            this.lblPaycodesTowardHoursWorked.AutoEllipsis = true;
            this.lblPaycodesTowardHoursWorked.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaycodesTowardHoursWorked.Location = new System.Drawing.Point(405, 213);
            this.lblPaycodesTowardHoursWorked.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPaycodesTowardHoursWorked.Name = "lblPaycodesTowardHoursWorked";
            this.lblPaycodesTowardHoursWorked.Size = new System.Drawing.Size(415, 18);
            this.lblPaycodesTowardHoursWorked.TabIndex = 26;
            this.lblPaycodesTowardHoursWorked.Text = "CODE CODE, CODE, CODE, CODE, CODE, CODE,";
            // 
            // lblAutoFullTimeTag
            // 
            this.lblAutoFullTimeTag.AutoSize = true;
            this.lblAutoFullTimeTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoFullTimeTag.Location = new System.Drawing.Point(29, 119);
            this.lblAutoFullTimeTag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoFullTimeTag.Name = "lblAutoFullTimeTag";
            this.lblAutoFullTimeTag.Size = new System.Drawing.Size(326, 20);
            this.lblAutoFullTimeTag.TabIndex = 29;
            this.lblAutoFullTimeTag.Text = "Employees that are automatically full-time:";
            // 
            // llblViewAllPaycodes
            // 
            this.llblViewAllPaycodes.AutoSize = true;
            this.llblViewAllPaycodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblViewAllPaycodes.Location = new System.Drawing.Point(817, 209);
            this.llblViewAllPaycodes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llblViewAllPaycodes.Name = "llblViewAllPaycodes";
            this.llblViewAllPaycodes.Size = new System.Drawing.Size(147, 20);
            this.llblViewAllPaycodes.TabIndex = 27;
            this.llblViewAllPaycodes.TabStop = true;
            this.llblViewAllPaycodes.Text = "View All Paycodes";
            this.llblViewAllPaycodes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblViewAllPaycodes_LinkClicked);
            // 
            // btnEditCompanySettings
            // 
            this.btnEditCompanySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.btnEditCompanySettings.Location = new System.Drawing.Point(9, 265);
            this.btnEditCompanySettings.Margin = new System.Windows.Forms.Padding(4);
            this.btnEditCompanySettings.Name = "btnEditCompanySettings";
            this.btnEditCompanySettings.Size = new System.Drawing.Size(243, 31);
            this.btnEditCompanySettings.TabIndex = 28;
            this.btnEditCompanySettings.Text = "Edit Company Settings";
            this.btnEditCompanySettings.UseVisualStyleBackColor = true;
            this.btnEditCompanySettings.Click += new System.EventHandler(this.btnEditCompanySettings_Click);
            // 
            // gbMeasurementGroups
            // 
            this.gbMeasurementGroups.Controls.Add(this.bCreateMeasurementGroup);
            this.gbMeasurementGroups.Controls.Add(this.lblEEsCoveredByMeasurementGroup);
            this.gbMeasurementGroups.Controls.Add(this.lblMeasurementGroupDescription);
            this.gbMeasurementGroups.Controls.Add(this.panel1);
            this.gbMeasurementGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMeasurementGroups.Location = new System.Drawing.Point(4, 601);
            this.gbMeasurementGroups.Margin = new System.Windows.Forms.Padding(4);
            this.gbMeasurementGroups.Name = "gbMeasurementGroups";
            this.gbMeasurementGroups.Padding = new System.Windows.Forms.Padding(4);
            this.gbMeasurementGroups.Size = new System.Drawing.Size(987, 313);
            this.gbMeasurementGroups.TabIndex = 1;
            this.gbMeasurementGroups.TabStop = false;
            this.gbMeasurementGroups.Text = "Measurement Groups";
            // 
            // dgvMeasurementGroups
            // 
            this.dgvMeasurementGroups.AllowUserToAddRows = false;
            this.dgvMeasurementGroups.AllowUserToDeleteRows = false;
            this.dgvMeasurementGroups.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMeasurementGroups.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMeasurementGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMeasurementGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EditLink,
            this.MeasurementGroupName,
            this.MeasurementPeriodLength,
            this.StabilityPeriodStartRule,
            this.FullTimeStabilityPeriodLength,
            this.NonFullTimeStabilityPeriodLength,
            this.RemoveLink,
            this.GroupId});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMeasurementGroups.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMeasurementGroups.Location = new System.Drawing.Point(4, 4);
            this.dgvMeasurementGroups.Margin = new System.Windows.Forms.Padding(4);
            this.dgvMeasurementGroups.Name = "dgvMeasurementGroups";
            this.dgvMeasurementGroups.ReadOnly = true;
            this.dgvMeasurementGroups.RowHeadersVisible = false;
            this.dgvMeasurementGroups.Size = new System.Drawing.Size(968, 180);
            this.dgvMeasurementGroups.TabIndex = 6;
            this.dgvMeasurementGroups.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMeasurementGroups_CellContentClick);
            // 
            // EditLink
            // 
            this.EditLink.ActiveLinkColor = System.Drawing.Color.Blue;
            this.EditLink.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.EditLink.FillWeight = 50.94601F;
            this.EditLink.HeaderText = "";
            this.EditLink.Name = "EditLink";
            this.EditLink.ReadOnly = true;
            this.EditLink.Text = "Edit";
            this.EditLink.UseColumnTextForLinkValue = true;
            this.EditLink.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // MeasurementGroupName
            // 
            this.MeasurementGroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MeasurementGroupName.DataPropertyName = "Name";
            this.MeasurementGroupName.FillWeight = 101.892F;
            this.MeasurementGroupName.HeaderText = "Name";
            this.MeasurementGroupName.Name = "MeasurementGroupName";
            this.MeasurementGroupName.ReadOnly = true;
            // 
            // MeasurementPeriodLength
            // 
            this.MeasurementPeriodLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MeasurementPeriodLength.DataPropertyName = "MeasurementPeriodLength";
            this.MeasurementPeriodLength.FillWeight = 101.892F;
            this.MeasurementPeriodLength.HeaderText = "Measurement Period Length";
            this.MeasurementPeriodLength.Name = "MeasurementPeriodLength";
            this.MeasurementPeriodLength.ReadOnly = true;
            // 
            // StabilityPeriodStartRule
            // 
            this.StabilityPeriodStartRule.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StabilityPeriodStartRule.DataPropertyName = "StabilityPeriodStartRule";
            this.StabilityPeriodStartRule.FillWeight = 101.892F;
            this.StabilityPeriodStartRule.HeaderText = "Stability Period Start Rule";
            this.StabilityPeriodStartRule.Name = "StabilityPeriodStartRule";
            this.StabilityPeriodStartRule.ReadOnly = true;
            // 
            // FullTimeStabilityPeriodLength
            // 
            this.FullTimeStabilityPeriodLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FullTimeStabilityPeriodLength.DataPropertyName = "FullTimeStabilityPeriodLength";
            this.FullTimeStabilityPeriodLength.FillWeight = 101.892F;
            this.FullTimeStabilityPeriodLength.HeaderText = "Full-Time Stability Period Length";
            this.FullTimeStabilityPeriodLength.Name = "FullTimeStabilityPeriodLength";
            this.FullTimeStabilityPeriodLength.ReadOnly = true;
            // 
            // NonFullTimeStabilityPeriodLength
            // 
            this.NonFullTimeStabilityPeriodLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NonFullTimeStabilityPeriodLength.DataPropertyName = "NonFullTimeStabilityPeriodLength";
            this.NonFullTimeStabilityPeriodLength.FillWeight = 101.892F;
            this.NonFullTimeStabilityPeriodLength.HeaderText = "Non Full-Time Stability Period Length";
            this.NonFullTimeStabilityPeriodLength.Name = "NonFullTimeStabilityPeriodLength";
            this.NonFullTimeStabilityPeriodLength.ReadOnly = true;
            // 
            // RemoveLink
            // 
            this.RemoveLink.ActiveLinkColor = System.Drawing.Color.Blue;
            this.RemoveLink.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RemoveLink.FillWeight = 39.59391F;
            this.RemoveLink.HeaderText = "";
            this.RemoveLink.Name = "RemoveLink";
            this.RemoveLink.ReadOnly = true;
            this.RemoveLink.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RemoveLink.Text = "Remove";
            this.RemoveLink.UseColumnTextForLinkValue = true;
            this.RemoveLink.VisitedLinkColor = System.Drawing.Color.Blue;
            this.RemoveLink.Width = 68;
            // 
            // GroupId
            // 
            this.GroupId.DataPropertyName = "GroupID";
            this.GroupId.HeaderText = "";
            this.GroupId.Name = "GroupId";
            this.GroupId.ReadOnly = true;
            this.GroupId.Visible = false;
            // 
            // bCreateMeasurementGroup
            // 
            this.bCreateMeasurementGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCreateMeasurementGroup.Location = new System.Drawing.Point(8, 84);
            this.bCreateMeasurementGroup.Margin = new System.Windows.Forms.Padding(4);
            this.bCreateMeasurementGroup.Name = "bCreateMeasurementGroup";
            this.bCreateMeasurementGroup.Size = new System.Drawing.Size(367, 31);
            this.bCreateMeasurementGroup.TabIndex = 5;
            this.bCreateMeasurementGroup.Text = "Create Measurement Group";
            this.bCreateMeasurementGroup.UseVisualStyleBackColor = true;
            this.bCreateMeasurementGroup.Click += new System.EventHandler(this.bCreateMeasurementGroup_Click);
            // 
            // lblEEsCoveredByMeasurementGroup
            // 
            this.lblEEsCoveredByMeasurementGroup.AutoSize = true;
            this.lblEEsCoveredByMeasurementGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.lblEEsCoveredByMeasurementGroup.Location = new System.Drawing.Point(399, 91);
            this.lblEEsCoveredByMeasurementGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEEsCoveredByMeasurementGroup.Name = "lblEEsCoveredByMeasurementGroup";
            this.lblEEsCoveredByMeasurementGroup.Size = new System.Drawing.Size(473, 18);
            this.lblEEsCoveredByMeasurementGroup.TabIndex = 2;
            this.lblEEsCoveredByMeasurementGroup.Text = "num employees of num are currently covered by a measurement group";
            // 
            // lblMeasurementGroupDescription
            // 
            this.lblMeasurementGroupDescription.AutoSize = true;
            this.lblMeasurementGroupDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.lblMeasurementGroupDescription.Location = new System.Drawing.Point(8, 25);
            this.lblMeasurementGroupDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMeasurementGroupDescription.MaximumSize = new System.Drawing.Size(867, 0);
            this.lblMeasurementGroupDescription.Name = "lblMeasurementGroupDescription";
            this.lblMeasurementGroupDescription.Size = new System.Drawing.Size(788, 40);
            this.lblMeasurementGroupDescription.TabIndex = 1;
            this.lblMeasurementGroupDescription.Text = resources.GetString("lblMeasurementGroupDescription.Text");
            // 
            // gbAggregateGroups
            // 
            this.gbAggregateGroups.Controls.Add(this.lblAggregateGroupName);
            this.gbAggregateGroups.Controls.Add(this.pbQuestionMark);
            this.gbAggregateGroups.Controls.Add(this.lblAggregateGroupStatus);
            this.gbAggregateGroups.Controls.Add(this.bManageAggregateGroups);
            this.gbAggregateGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.gbAggregateGroups.Location = new System.Drawing.Point(4, 23);
            this.gbAggregateGroups.Margin = new System.Windows.Forms.Padding(4);
            this.gbAggregateGroups.Name = "gbAggregateGroups";
            this.gbAggregateGroups.Padding = new System.Windows.Forms.Padding(4);
            this.gbAggregateGroups.Size = new System.Drawing.Size(987, 124);
            this.gbAggregateGroups.TabIndex = 2;
            this.gbAggregateGroups.TabStop = false;
            this.gbAggregateGroups.Text = "Aggregated Group";
            // 
            // lblAggregateGroupName
            // 
            this.lblAggregateGroupName.AutoSize = true;
            this.lblAggregateGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAggregateGroupName.Location = new System.Drawing.Point(12, 50);
            this.lblAggregateGroupName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAggregateGroupName.Name = "lblAggregateGroupName";
            this.lblAggregateGroupName.Size = new System.Drawing.Size(193, 18);
            this.lblAggregateGroupName.TabIndex = 4;
            this.lblAggregateGroupName.Text = "Aggregated Group Name";
            this.lblAggregateGroupName.Visible = false;
            // 
            // pbQuestionMark
            // 
            this.pbQuestionMark.Image = ((System.Drawing.Image)(resources.GetObject("pbQuestionMark.Image")));
            this.pbQuestionMark.Location = new System.Drawing.Point(951, 12);
            this.pbQuestionMark.Margin = new System.Windows.Forms.Padding(4);
            this.pbQuestionMark.Name = "pbQuestionMark";
            this.pbQuestionMark.Size = new System.Drawing.Size(32, 30);
            this.pbQuestionMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbQuestionMark.TabIndex = 3;
            this.pbQuestionMark.TabStop = false;
            this.pbQuestionMark.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbQuestionMark_MouseClick);
            this.pbQuestionMark.MouseHover += new System.EventHandler(this.pbQuestionMark_MouseHover);
            // 
            // lblAggregateGroupStatus
            // 
            this.lblAggregateGroupStatus.AutoSize = true;
            this.lblAggregateGroupStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.lblAggregateGroupStatus.Location = new System.Drawing.Point(8, 27);
            this.lblAggregateGroupStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAggregateGroupStatus.Name = "lblAggregateGroupStatus";
            this.lblAggregateGroupStatus.Size = new System.Drawing.Size(568, 20);
            this.lblAggregateGroupStatus.TabIndex = 2;
            this.lblAggregateGroupStatus.Text = "This company is not currently setup as a member of an Aggregated ALE Group.";
            // 
            // bManageAggregateGroups
            // 
            this.bManageAggregateGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.bManageAggregateGroups.Location = new System.Drawing.Point(8, 76);
            this.bManageAggregateGroups.Margin = new System.Windows.Forms.Padding(4);
            this.bManageAggregateGroups.Name = "bManageAggregateGroups";
            this.bManageAggregateGroups.Size = new System.Drawing.Size(299, 31);
            this.bManageAggregateGroups.TabIndex = 1;
            this.bManageAggregateGroups.Text = "Manage Aggregated ALE Groups";
            this.bManageAggregateGroups.UseVisualStyleBackColor = true;
            this.bManageAggregateGroups.Click += new System.EventHandler(this.bManageAggregateGroups_Click);
            // 
            // llblACATools
            // 
            this.llblACATools.AutoSize = true;
            this.llblACATools.Location = new System.Drawing.Point(915, 11);
            this.llblACATools.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.llblACATools.Name = "llblACATools";
            this.llblACATools.Size = new System.Drawing.Size(0, 17);
            this.llblACATools.TabIndex = 3;
            this.llblACATools.TabStop = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvMeasurementGroups);
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(4, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(985, 198);
            this.panel1.TabIndex = 7;
            // 
            // EmployeeEligibilitySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.llblACATools);
            this.Controls.Add(this.gbAggregateGroups);
            this.Controls.Add(this.gbMeasurementGroups);
            this.Controls.Add(this.gbCompanySettings);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "EmployeeEligibilitySettings";
            this.Size = new System.Drawing.Size(932, 823);
            this.gbCompanySettings.ResumeLayout(false);
            this.gbCompanySettings.PerformLayout();
            this.flowLayoutPanelCompanySettings.ResumeLayout(false);
            this.panelCompanySettingsAG.ResumeLayout(false);
            this.panelCompanySettingsAG.PerformLayout();
            this.panelCompanySettingsCurrent.ResumeLayout(false);
            this.panelCompanySettingsCurrent.PerformLayout();
            this.gbMeasurementGroups.ResumeLayout(false);
            this.gbMeasurementGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMeasurementGroups)).EndInit();
            this.gbAggregateGroups.ResumeLayout(false);
            this.gbAggregateGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuestionMark)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbCompanySettings;
        private System.Windows.Forms.GroupBox gbMeasurementGroups;
        private System.Windows.Forms.Label lblEEsCoveredByMeasurementGroup;
        private System.Windows.Forms.Label lblMeasurementGroupDescription;
        private System.Windows.Forms.DataGridView dgvMeasurementGroups;
        private System.Windows.Forms.Button bCreateMeasurementGroup;
        private System.Windows.Forms.GroupBox gbAggregateGroups;
        private System.Windows.Forms.Label lblAggregateGroupStatus;
        private System.Windows.Forms.Button bManageAggregateGroups;
        private System.Windows.Forms.PictureBox pbQuestionMark;
        private System.Windows.Forms.Label lblAggregateGroupName;
        private System.Windows.Forms.LinkLabel llblACATools;
        private System.Windows.Forms.ComboBox cbAggCompanies;
        private System.Windows.Forms.Label lblMileagePieceworkEmployees;
        private System.Windows.Forms.Label lblMileagePieceworkEmployeesTag;
        private System.Windows.Forms.Label lblInitialMeasurementStart;
        private System.Windows.Forms.Label lblAutoFullTime;
        private System.Windows.Forms.Label lblInitialMeasurementStartTag;
        private System.Windows.Forms.Label lblAutoFullTimeTag;
        private System.Windows.Forms.Button btnEditCompanySettings;
        private System.Windows.Forms.LinkLabel llblViewAllPaycodes;
        private System.Windows.Forms.Label lblPaycodesTowardHoursWorked;
        private System.Windows.Forms.Label lblFullTimeDenom;
        private System.Windows.Forms.Label lblBreakInService;
        private System.Windows.Forms.Label lblPaycodesTowardHoursWorkedTag;
        private System.Windows.Forms.Label lblFullTimeDenomTag;
        private System.Windows.Forms.Label lblBreakInServiceTag;
        private System.Windows.Forms.Label lblCompanySettingsInstructions;
        private System.Windows.Forms.Label lblAggGroupSetupWarning;
        private System.Windows.Forms.Panel panelCompanySettingsCurrent;
        private System.Windows.Forms.Panel panelCompanySettingsAG;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCompanySettings;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel llblViewAllTypes;
        private System.Windows.Forms.DataGridViewLinkColumn EditLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasurementGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MeasurementPeriodLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn StabilityPeriodStartRule;
        private System.Windows.Forms.DataGridViewTextBoxColumn FullTimeStabilityPeriodLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn NonFullTimeStabilityPeriodLength;
        private System.Windows.Forms.DataGridViewLinkColumn RemoveLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupId;
        private System.Windows.Forms.Panel panel1;
    }
}
