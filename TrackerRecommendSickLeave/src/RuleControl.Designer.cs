namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    partial class RuleControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupRule = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ddlPaycodesToConsiderWhenCalculatingTimeWorked = new System.Windows.Forms.ComboBox();
            this.lblPaycodesToConsiderWhenCalculatingTimeWorked = new System.Windows.Forms.Label();
            this.lblToInclude = new System.Windows.Forms.Label();
            this.dgridTimeOffCodes = new System.Windows.Forms.DataGridView();
            this.Include = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TimeOffCodeSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeOffCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBalanceCode = new System.Windows.Forms.Label();
            this.cbxBalanceCode = new System.Windows.Forms.ComboBox();
            this.dGridLocalCodesToInclude = new Syvetix.Controls.SearchableDataGridView();
            this.LocalCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocalCodeDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGridWorkLocationsToInclude = new Syvetix.Controls.SearchableDataGridView();
            this.WorkLocationID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WorkLocationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZipCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkEnforceCarryOverMax = new System.Windows.Forms.CheckBox();
            this.chkEnforceCalYearMax = new System.Windows.Forms.CheckBox();
            this.gbRuleMaximums = new System.Windows.Forms.GroupBox();
            this.lblMaximumsExplanation = new System.Windows.Forms.Label();
            this.lblCarryOverError = new System.Windows.Forms.Label();
            this.lblCalYearError = new System.Windows.Forms.Label();
            this.lblCarryOverSuffix = new System.Windows.Forms.Label();
            this.lblCalYearSuffix = new System.Windows.Forms.Label();
            this.txtCarryOverMaxAmount = new System.Windows.Forms.TextBox();
            this.txtCalYearMaxAmount = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.separator = new System.Windows.Forms.Label();
            this.groupRule.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridTimeOffCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridLocalCodesToInclude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridWorkLocationsToInclude)).BeginInit();
            this.gbRuleMaximums.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupRule
            // 
            this.groupRule.Controls.Add(this.panel1);
            this.groupRule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupRule.Location = new System.Drawing.Point(3, 3);
            this.groupRule.Name = "groupRule";
            this.groupRule.Size = new System.Drawing.Size(836, 354);
            this.groupRule.TabIndex = 0;
            this.groupRule.TabStop = false;
            this.groupRule.Text = "Sick Leave Settings";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.separator);
            this.panel1.Controls.Add(this.ddlPaycodesToConsiderWhenCalculatingTimeWorked);
            this.panel1.Controls.Add(this.lblPaycodesToConsiderWhenCalculatingTimeWorked);
            this.panel1.Controls.Add(this.lblToInclude);
            this.panel1.Controls.Add(this.dgridTimeOffCodes);
            this.panel1.Controls.Add(this.lblBalanceCode);
            this.panel1.Controls.Add(this.cbxBalanceCode);
            this.panel1.Controls.Add(this.dGridLocalCodesToInclude);
            this.panel1.Controls.Add(this.dGridWorkLocationsToInclude);
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(830, 337);
            this.panel1.TabIndex = 9;
            // 
            // ddlPaycodesToConsiderWhenCalculatingTimeWorked
            // 
            this.ddlPaycodesToConsiderWhenCalculatingTimeWorked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ddlPaycodesToConsiderWhenCalculatingTimeWorked.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlPaycodesToConsiderWhenCalculatingTimeWorked.Items.AddRange(new object[] {
            "Work Locations",
            "Local Codes"});
            this.ddlPaycodesToConsiderWhenCalculatingTimeWorked.Location = new System.Drawing.Point(423, 35);
            this.ddlPaycodesToConsiderWhenCalculatingTimeWorked.Name = "ddlPaycodesToConsiderWhenCalculatingTimeWorked";
            this.ddlPaycodesToConsiderWhenCalculatingTimeWorked.Size = new System.Drawing.Size(237, 21);
            this.ddlPaycodesToConsiderWhenCalculatingTimeWorked.TabIndex = 9;
            this.ddlPaycodesToConsiderWhenCalculatingTimeWorked.SelectedIndexChanged += new System.EventHandler(this.ddlPaycodesToConsiderWhenCalculatingTimeWorked_SelectedIndexChanged);
            // 
            // lblPaycodesToConsiderWhenCalculatingTimeWorked
            // 
            this.lblPaycodesToConsiderWhenCalculatingTimeWorked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPaycodesToConsiderWhenCalculatingTimeWorked.AutoSize = true;
            this.lblPaycodesToConsiderWhenCalculatingTimeWorked.Location = new System.Drawing.Point(420, 4);
            this.lblPaycodesToConsiderWhenCalculatingTimeWorked.Name = "lblPaycodesToConsiderWhenCalculatingTimeWorked";
            this.lblPaycodesToConsiderWhenCalculatingTimeWorked.Size = new System.Drawing.Size(241, 26);
            this.lblPaycodesToConsiderWhenCalculatingTimeWorked.TabIndex = 8;
            this.lblPaycodesToConsiderWhenCalculatingTimeWorked.Text = "Use Work Locations or Local Codes to associate \r\nhours worked:";
            // 
            // lblToInclude
            // 
            this.lblToInclude.AutoSize = true;
            this.lblToInclude.Location = new System.Drawing.Point(12, 62);
            this.lblToInclude.Name = "lblToInclude";
            this.lblToInclude.Size = new System.Drawing.Size(207, 13);
            this.lblToInclude.TabIndex = 1;
            this.lblToInclude.Text = "Time off codes to include towards accrual:";
            // 
            // dgridTimeOffCodes
            // 
            this.dgridTimeOffCodes.AllowUserToAddRows = false;
            this.dgridTimeOffCodes.AllowUserToDeleteRows = false;
            this.dgridTimeOffCodes.AllowUserToResizeRows = false;
            this.dgridTimeOffCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.dgridTimeOffCodes.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgridTimeOffCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgridTimeOffCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Include,
            this.TimeOffCodeSource,
            this.TimeOffCode,
            this.Description});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgridTimeOffCodes.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgridTimeOffCodes.Location = new System.Drawing.Point(15, 81);
            this.dgridTimeOffCodes.Name = "dgridTimeOffCodes";
            this.dgridTimeOffCodes.RowHeadersVisible = false;
            this.dgridTimeOffCodes.Size = new System.Drawing.Size(397, 249);
            this.dgridTimeOffCodes.TabIndex = 4;
            this.dgridTimeOffCodes.Leave += new System.EventHandler(this.dgridTimeOffCodes_Leave);
            this.dgridTimeOffCodes.MouseEnter += new System.EventHandler(this.dgridScrollable_MouseEnter);
            this.dgridTimeOffCodes.MouseLeave += new System.EventHandler(this.dgridScrollable_MouseLeave);
            // 
            // Include
            // 
            this.Include.HeaderText = "";
            this.Include.Name = "Include";
            this.Include.Width = 25;
            // 
            // TimeOffCodeSource
            // 
            this.TimeOffCodeSource.HeaderText = "Time Off Code Source";
            this.TimeOffCodeSource.Name = "TimeOffCodeSource";
            this.TimeOffCodeSource.Visible = false;
            // 
            // TimeOffCode
            // 
            this.TimeOffCode.FillWeight = 116.2791F;
            this.TimeOffCode.HeaderText = "Time Off Code";
            this.TimeOffCode.Name = "TimeOffCode";
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.FillWeight = 83.72093F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // lblBalanceCode
            // 
            this.lblBalanceCode.Location = new System.Drawing.Point(12, 4);
            this.lblBalanceCode.Name = "lblBalanceCode";
            this.lblBalanceCode.Size = new System.Drawing.Size(265, 30);
            this.lblBalanceCode.TabIndex = 2;
            this.lblBalanceCode.Text = "Time off code to use when updating GP with sick balance suggestions:";
            // 
            // cbxBalanceCode
            // 
            this.cbxBalanceCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBalanceCode.Location = new System.Drawing.Point(15, 35);
            this.cbxBalanceCode.Name = "cbxBalanceCode";
            this.cbxBalanceCode.Size = new System.Drawing.Size(237, 21);
            this.cbxBalanceCode.TabIndex = 3;
            // 
            // dGridLocalCodesToInclude
            // 
            this.dGridLocalCodesToInclude.AllowUserToAddRows = false;
            this.dGridLocalCodesToInclude.AllowUserToDeleteRows = false;
            this.dGridLocalCodesToInclude.AllowUserToResizeRows = false;
            this.dGridLocalCodesToInclude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGridLocalCodesToInclude.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dGridLocalCodesToInclude.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridLocalCodesToInclude.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LocalCode,
            this.LocalCodeDescription});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridLocalCodesToInclude.DefaultCellStyle = dataGridViewCellStyle2;
            this.dGridLocalCodesToInclude.FilterDelay = null;
            this.dGridLocalCodesToInclude.FilterValues = null;
            this.dGridLocalCodesToInclude.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dGridLocalCodesToInclude.Location = new System.Drawing.Point(423, 81);
            this.dGridLocalCodesToInclude.MultiSelect = false;
            this.dGridLocalCodesToInclude.Name = "dGridLocalCodesToInclude";
            this.dGridLocalCodesToInclude.RowHeadersVisible = false;
            this.dGridLocalCodesToInclude.Size = new System.Drawing.Size(397, 249);
            this.dGridLocalCodesToInclude.TabIndex = 7;
            // 
            // LocalCode
            // 
            this.LocalCode.HeaderText = "Local Code";
            this.LocalCode.Name = "LocalCode";
            // 
            // LocalCodeDescription
            // 
            this.LocalCodeDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LocalCodeDescription.HeaderText = "Description";
            this.LocalCodeDescription.Name = "LocalCodeDescription";
            // 
            // dGridWorkLocationsToInclude
            // 
            this.dGridWorkLocationsToInclude.AllowUserToAddRows = false;
            this.dGridWorkLocationsToInclude.AllowUserToDeleteRows = false;
            this.dGridWorkLocationsToInclude.AllowUserToResizeRows = false;
            this.dGridWorkLocationsToInclude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGridWorkLocationsToInclude.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGridWorkLocationsToInclude.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dGridWorkLocationsToInclude.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridWorkLocationsToInclude.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.WorkLocationID,
            this.WorkLocationName,
            this.City,
            this.State,
            this.ZipCode});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridWorkLocationsToInclude.DefaultCellStyle = dataGridViewCellStyle4;
            this.dGridWorkLocationsToInclude.FilterDelay = null;
            this.dGridWorkLocationsToInclude.FilterValues = null;
            this.dGridWorkLocationsToInclude.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dGridWorkLocationsToInclude.Location = new System.Drawing.Point(423, 81);
            this.dGridWorkLocationsToInclude.MultiSelect = false;
            this.dGridWorkLocationsToInclude.Name = "dGridWorkLocationsToInclude";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGridWorkLocationsToInclude.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dGridWorkLocationsToInclude.RowHeadersVisible = false;
            this.dGridWorkLocationsToInclude.Size = new System.Drawing.Size(397, 249);
            this.dGridWorkLocationsToInclude.TabIndex = 10;
            // 
            // WorkLocationID
            // 
            this.WorkLocationID.HeaderText = "Work Location ID";
            this.WorkLocationID.Name = "WorkLocationID";
            this.WorkLocationID.Visible = false;
            // 
            // WorkLocationName
            // 
            this.WorkLocationName.HeaderText = "Work Location";
            this.WorkLocationName.Name = "WorkLocationName";
            this.WorkLocationName.Width = 165;
            // 
            // City
            // 
            this.City.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.City.HeaderText = "City";
            this.City.Name = "City";
            // 
            // State
            // 
            this.State.HeaderText = "State";
            this.State.Name = "State";
            this.State.Width = 40;
            // 
            // ZipCode
            // 
            this.ZipCode.HeaderText = "Zip Code";
            this.ZipCode.Name = "ZipCode";
            this.ZipCode.Width = 75;
            // 
            // chkEnforceCarryOverMax
            // 
            this.chkEnforceCarryOverMax.AutoSize = true;
            this.chkEnforceCarryOverMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnforceCarryOverMax.Location = new System.Drawing.Point(18, 62);
            this.chkEnforceCarryOverMax.Name = "chkEnforceCarryOverMax";
            this.chkEnforceCarryOverMax.Size = new System.Drawing.Size(159, 17);
            this.chkEnforceCarryOverMax.TabIndex = 6;
            this.chkEnforceCarryOverMax.Text = "Enforce carry over maximum";
            this.chkEnforceCarryOverMax.UseVisualStyleBackColor = true;
            this.chkEnforceCarryOverMax.CheckedChanged += new System.EventHandler(this.chkEnforceCarryOverMax_CheckedChanged);
            // 
            // chkEnforceCalYearMax
            // 
            this.chkEnforceCalYearMax.AutoSize = true;
            this.chkEnforceCalYearMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnforceCalYearMax.Location = new System.Drawing.Point(18, 39);
            this.chkEnforceCalYearMax.Name = "chkEnforceCalYearMax";
            this.chkEnforceCalYearMax.Size = new System.Drawing.Size(176, 17);
            this.chkEnforceCalYearMax.TabIndex = 5;
            this.chkEnforceCalYearMax.Text = "Enforce calendar year maximum";
            this.chkEnforceCalYearMax.UseVisualStyleBackColor = true;
            this.chkEnforceCalYearMax.CheckedChanged += new System.EventHandler(this.chkEnforceCalYearMax_CheckedChanged);
            // 
            // gbRuleMaximums
            // 
            this.gbRuleMaximums.Controls.Add(this.lblMaximumsExplanation);
            this.gbRuleMaximums.Controls.Add(this.lblCarryOverError);
            this.gbRuleMaximums.Controls.Add(this.lblCalYearError);
            this.gbRuleMaximums.Controls.Add(this.lblCarryOverSuffix);
            this.gbRuleMaximums.Controls.Add(this.lblCalYearSuffix);
            this.gbRuleMaximums.Controls.Add(this.txtCarryOverMaxAmount);
            this.gbRuleMaximums.Controls.Add(this.txtCalYearMaxAmount);
            this.gbRuleMaximums.Controls.Add(this.lblDescription);
            this.gbRuleMaximums.Controls.Add(this.chkEnforceCalYearMax);
            this.gbRuleMaximums.Controls.Add(this.chkEnforceCarryOverMax);
            this.gbRuleMaximums.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRuleMaximums.Location = new System.Drawing.Point(6, 364);
            this.gbRuleMaximums.Name = "gbRuleMaximums";
            this.gbRuleMaximums.Size = new System.Drawing.Size(833, 94);
            this.gbRuleMaximums.TabIndex = 1;
            this.gbRuleMaximums.TabStop = false;
            this.gbRuleMaximums.Text = "Enforce Maximums";
            // 
            // lblMaximumsExplanation
            // 
            this.lblMaximumsExplanation.AutoSize = true;
            this.lblMaximumsExplanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaximumsExplanation.Location = new System.Drawing.Point(10, 83);
            this.lblMaximumsExplanation.MaximumSize = new System.Drawing.Size(800, 0);
            this.lblMaximumsExplanation.Name = "lblMaximumsExplanation";
            this.lblMaximumsExplanation.Size = new System.Drawing.Size(347, 13);
            this.lblMaximumsExplanation.TabIndex = 2;
            this.lblMaximumsExplanation.Text = "This is where some rule descriptions would go, visibility is false by default";
            this.lblMaximumsExplanation.Visible = false;
            // 
            // lblCarryOverError
            // 
            this.lblCarryOverError.AutoSize = true;
            this.lblCarryOverError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarryOverError.ForeColor = System.Drawing.Color.Red;
            this.lblCarryOverError.Location = new System.Drawing.Point(338, 64);
            this.lblCarryOverError.Name = "lblCarryOverError";
            this.lblCarryOverError.Size = new System.Drawing.Size(320, 13);
            this.lblCarryOverError.TabIndex = 12;
            this.lblCarryOverError.Text = "must be equal to or greater than the regulated maximum ({0} hours)";
            this.lblCarryOverError.Visible = false;
            // 
            // lblCalYearError
            // 
            this.lblCalYearError.AutoSize = true;
            this.lblCalYearError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalYearError.ForeColor = System.Drawing.Color.Red;
            this.lblCalYearError.Location = new System.Drawing.Point(338, 41);
            this.lblCalYearError.Name = "lblCalYearError";
            this.lblCalYearError.Size = new System.Drawing.Size(320, 13);
            this.lblCalYearError.TabIndex = 11;
            this.lblCalYearError.Text = "must be equal to or greater than the regulated maximum ({0} hours)";
            this.lblCalYearError.Visible = false;
            // 
            // lblCarryOverSuffix
            // 
            this.lblCarryOverSuffix.AutoSize = true;
            this.lblCarryOverSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarryOverSuffix.Location = new System.Drawing.Point(308, 64);
            this.lblCarryOverSuffix.Name = "lblCarryOverSuffix";
            this.lblCarryOverSuffix.Size = new System.Drawing.Size(33, 13);
            this.lblCarryOverSuffix.TabIndex = 10;
            this.lblCarryOverSuffix.Text = "hours";
            // 
            // lblCalYearSuffix
            // 
            this.lblCalYearSuffix.AutoSize = true;
            this.lblCalYearSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCalYearSuffix.Location = new System.Drawing.Point(308, 41);
            this.lblCalYearSuffix.Name = "lblCalYearSuffix";
            this.lblCalYearSuffix.Size = new System.Drawing.Size(33, 13);
            this.lblCalYearSuffix.TabIndex = 9;
            this.lblCalYearSuffix.Text = "hours";
            // 
            // txtCarryOverMaxAmount
            // 
            this.txtCarryOverMaxAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCarryOverMaxAmount.Location = new System.Drawing.Point(206, 60);
            this.txtCarryOverMaxAmount.MaxLength = 3;
            this.txtCarryOverMaxAmount.Name = "txtCarryOverMaxAmount";
            this.txtCarryOverMaxAmount.ShortcutsEnabled = false;
            this.txtCarryOverMaxAmount.Size = new System.Drawing.Size(100, 20);
            this.txtCarryOverMaxAmount.TabIndex = 8;
            this.txtCarryOverMaxAmount.TextChanged += new System.EventHandler(this.txtCarryOverMaxAmount_TextChanged);
            this.txtCarryOverMaxAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numberBox_KeyPress);
            // 
            // txtCalYearMaxAmount
            // 
            this.txtCalYearMaxAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCalYearMaxAmount.Location = new System.Drawing.Point(206, 37);
            this.txtCalYearMaxAmount.MaxLength = 3;
            this.txtCalYearMaxAmount.Name = "txtCalYearMaxAmount";
            this.txtCalYearMaxAmount.ShortcutsEnabled = false;
            this.txtCalYearMaxAmount.Size = new System.Drawing.Size(100, 20);
            this.txtCalYearMaxAmount.TabIndex = 7;
            this.txtCalYearMaxAmount.TextChanged += new System.EventHandler(this.txtCalYearMaxAmount_TextChanged);
            this.txtCalYearMaxAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numberBox_KeyPress);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(6, 16);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(629, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Maximums are set at default values specified within the law. You may enforce at t" +
    "he default amounts of hours or increase if you wish.";
            // 
            // separator
            // 
            this.separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separator.Location = new System.Drawing.Point(9, 60);
            this.separator.Name = "separator";
            this.separator.Size = new System.Drawing.Size(405, 2);
            this.separator.TabIndex = 11;
            // 
            // RuleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbRuleMaximums);
            this.Controls.Add(this.groupRule);
            this.MinimumSize = new System.Drawing.Size(735, 394);
            this.Name = "RuleControl";
            this.Size = new System.Drawing.Size(851, 467);
            this.Load += new System.EventHandler(this.RuleControl_Load);
            this.groupRule.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridTimeOffCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridLocalCodesToInclude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGridWorkLocationsToInclude)).EndInit();
            this.gbRuleMaximums.ResumeLayout(false);
            this.gbRuleMaximums.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupRule;
        private System.Windows.Forms.CheckBox chkEnforceCarryOverMax;
        private System.Windows.Forms.CheckBox chkEnforceCalYearMax;
        private System.Windows.Forms.DataGridView dgridTimeOffCodes;
        private System.Windows.Forms.ComboBox cbxBalanceCode;
        private System.Windows.Forms.Label lblBalanceCode;
        private System.Windows.Forms.Label lblToInclude;
        private Controls.SearchableDataGridView dGridLocalCodesToInclude;
        private System.Windows.Forms.GroupBox gbRuleMaximums;
        private System.Windows.Forms.Label lblCarryOverSuffix;
        private System.Windows.Forms.Label lblCalYearSuffix;
        private System.Windows.Forms.TextBox txtCarryOverMaxAmount;
        private System.Windows.Forms.TextBox txtCalYearMaxAmount;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Include;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeOffCodeSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeOffCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocalCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocalCodeDescription;
        private System.Windows.Forms.Label lblPaycodesToConsiderWhenCalculatingTimeWorked;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox ddlPaycodesToConsiderWhenCalculatingTimeWorked;
        private Controls.SearchableDataGridView dGridWorkLocationsToInclude;
        private System.Windows.Forms.Label lblCarryOverError;
        private System.Windows.Forms.Label lblCalYearError;
        private System.Windows.Forms.Label lblMaximumsExplanation;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorkLocationID;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorkLocationName;
        private System.Windows.Forms.DataGridViewTextBoxColumn City;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZipCode;
        private System.Windows.Forms.Label separator;
    }
}
