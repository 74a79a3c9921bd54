namespace Syvetix.AffordableCareAct
{
	partial class AcaMeasurementGroupSetupPanel2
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcaMeasurementGroupSetupPanel2));
			this.lblCreateEditMeasurementGroup = new System.Windows.Forms.Label();
			this.gbStabilityPeriod = new System.Windows.Forms.GroupBox();
			this.lblStabilityPeriodWarning = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbStabilityPeriodNonFullTimeLength = new System.Windows.Forms.ComboBox();
			this.cbStabilityPeriodFullTimeLength = new System.Windows.Forms.ComboBox();
			this.lblMeasurementPeriodLength = new System.Windows.Forms.Label();
			this.llStabilityPeriod = new System.Windows.Forms.LinkLabel();
			this.llAdminPeriod = new System.Windows.Forms.LinkLabel();
			this.gbAdminPeriod = new System.Windows.Forms.GroupBox();
			this.cbAdminDaysEndOfMonth = new System.Windows.Forms.ComboBox();
			this.cbAdminDays = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.rbNumOfDays = new System.Windows.Forms.RadioButton();
			this.rbMonthAfterNumOfDays = new System.Windows.Forms.RadioButton();
			this.tbMonthAfterXDays = new System.Windows.Forms.TextBox();
			this.tbAfterXDays = new System.Windows.Forms.TextBox();
			this.cbWorkWeekStartDay = new System.Windows.Forms.ComboBox();
			this.llMeasurementPeriod = new System.Windows.Forms.LinkLabel();
			this.gbMeasurementPeriod = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbMeasurementPeriodLength = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.dgvPeriodSummary = new System.Windows.Forms.DataGridView();
			this.MeasurementPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AdministrativePeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FullTimeStabilityPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NonFullTimeStabilityPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblGraphMeasurementStartDate = new System.Windows.Forms.Label();
			this.lblGraphMeasurementEndDate = new System.Windows.Forms.Label();
			this.lblGraphStabilityStartDate = new System.Windows.Forms.Label();
			this.lblGraphStabilityEndDate = new System.Windows.Forms.Label();
			this.lblGraphAdministrativeEndDate = new System.Windows.Forms.Label();
			this.lblGraphAdministrativeStartDate = new System.Windows.Forms.Label();
			this.dtpMeasurementPeriodStartDate = new System.Windows.Forms.DateTimePicker();
			this.llMeasurementPeriodStartInfo = new System.Windows.Forms.LinkLabel();
			this.lblAdminPeriodWarning = new System.Windows.Forms.Label();
			this.lblUnexpectedErrorMessage = new System.Windows.Forms.Label();
			this.gbStabilityPeriod.SuspendLayout();
			this.gbAdminPeriod.SuspendLayout();
			this.gbMeasurementPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvPeriodSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblCreateEditMeasurementGroup
			// 
			this.lblCreateEditMeasurementGroup.AutoSize = true;
			this.lblCreateEditMeasurementGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCreateEditMeasurementGroup.Location = new System.Drawing.Point(3, 11);
			this.lblCreateEditMeasurementGroup.Name = "lblCreateEditMeasurementGroup";
			this.lblCreateEditMeasurementGroup.Size = new System.Drawing.Size(316, 24);
			this.lblCreateEditMeasurementGroup.TabIndex = 26;
			this.lblCreateEditMeasurementGroup.Text = "Create New Measurement Group";
			// 
			// gbStabilityPeriod
			// 
			this.gbStabilityPeriod.Controls.Add(this.lblStabilityPeriodWarning);
			this.gbStabilityPeriod.Controls.Add(this.label3);
			this.gbStabilityPeriod.Controls.Add(this.cbStabilityPeriodNonFullTimeLength);
			this.gbStabilityPeriod.Controls.Add(this.cbStabilityPeriodFullTimeLength);
			this.gbStabilityPeriod.Controls.Add(this.lblMeasurementPeriodLength);
			this.gbStabilityPeriod.Controls.Add(this.llStabilityPeriod);
			this.gbStabilityPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbStabilityPeriod.Location = new System.Drawing.Point(6, 46);
			this.gbStabilityPeriod.Name = "gbStabilityPeriod";
			this.gbStabilityPeriod.Size = new System.Drawing.Size(707, 98);
			this.gbStabilityPeriod.TabIndex = 25;
			this.gbStabilityPeriod.TabStop = false;
			this.gbStabilityPeriod.Text = "                 ";
			// 
			// lblStabilityPeriodWarning
			// 
			this.lblStabilityPeriodWarning.AutoSize = true;
			this.lblStabilityPeriodWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStabilityPeriodWarning.ForeColor = System.Drawing.Color.Red;
			this.lblStabilityPeriodWarning.Location = new System.Drawing.Point(25, 76);
			this.lblStabilityPeriodWarning.Name = "lblStabilityPeriodWarning";
			this.lblStabilityPeriodWarning.Size = new System.Drawing.Size(628, 15);
			this.lblStabilityPeriodWarning.TabIndex = 37;
			this.lblStabilityPeriodWarning.Text = "The Stability Period for full-time employees must be greater than or equal to the" +
    " length of the Measurement Period.";
			this.lblStabilityPeriodWarning.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(25, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(319, 15);
			this.label3.TabIndex = 34;
			this.label3.Text = "How long is your company\'s non-full-time stability period?";
			// 
			// cbStabilityPeriodNonFullTimeLength
			// 
			this.cbStabilityPeriodNonFullTimeLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStabilityPeriodNonFullTimeLength.FormattingEnabled = true;
			this.cbStabilityPeriodNonFullTimeLength.Items.AddRange(new object[] {
            "6 Months",
            "7 Months",
            "8 Months",
            "9 Months",
            "10 Months",
            "11 Months",
            "12 Months"});
			this.cbStabilityPeriodNonFullTimeLength.Location = new System.Drawing.Point(494, 49);
			this.cbStabilityPeriodNonFullTimeLength.Name = "cbStabilityPeriodNonFullTimeLength";
			this.cbStabilityPeriodNonFullTimeLength.Size = new System.Drawing.Size(121, 23);
			this.cbStabilityPeriodNonFullTimeLength.TabIndex = 31;
			// 
			// cbStabilityPeriodFullTimeLength
			// 
			this.cbStabilityPeriodFullTimeLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStabilityPeriodFullTimeLength.FormattingEnabled = true;
			this.cbStabilityPeriodFullTimeLength.Items.AddRange(new object[] {
            "6 Months",
            "7 Months",
            "8 Months",
            "9 Months",
            "10 Months",
            "11 Months",
            "12 Months"});
			this.cbStabilityPeriodFullTimeLength.Location = new System.Drawing.Point(493, 17);
			this.cbStabilityPeriodFullTimeLength.Name = "cbStabilityPeriodFullTimeLength";
			this.cbStabilityPeriodFullTimeLength.Size = new System.Drawing.Size(122, 23);
			this.cbStabilityPeriodFullTimeLength.TabIndex = 36;
			// 
			// lblMeasurementPeriodLength
			// 
			this.lblMeasurementPeriodLength.AutoSize = true;
			this.lblMeasurementPeriodLength.Location = new System.Drawing.Point(25, 20);
			this.lblMeasurementPeriodLength.Name = "lblMeasurementPeriodLength";
			this.lblMeasurementPeriodLength.Size = new System.Drawing.Size(294, 15);
			this.lblMeasurementPeriodLength.TabIndex = 28;
			this.lblMeasurementPeriodLength.Text = "How long is your company\'s full-time stability period?";
			// 
			// llStabilityPeriod
			// 
			this.llStabilityPeriod.AutoSize = true;
			this.llStabilityPeriod.Location = new System.Drawing.Point(7, -3);
			this.llStabilityPeriod.Name = "llStabilityPeriod";
			this.llStabilityPeriod.Size = new System.Drawing.Size(88, 15);
			this.llStabilityPeriod.TabIndex = 27;
			this.llStabilityPeriod.TabStop = true;
			this.llStabilityPeriod.Text = "Stability Period";
			this.llStabilityPeriod.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llStabilityPeriod_LinkClicked);
			// 
			// llAdminPeriod
			// 
			this.llAdminPeriod.AutoSize = true;
			this.llAdminPeriod.Location = new System.Drawing.Point(7, -3);
			this.llAdminPeriod.Name = "llAdminPeriod";
			this.llAdminPeriod.Size = new System.Drawing.Size(124, 15);
			this.llAdminPeriod.TabIndex = 27;
			this.llAdminPeriod.TabStop = true;
			this.llAdminPeriod.Text = "Administration Period";
			this.llAdminPeriod.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llAdminPeriod_LinkClicked);
			// 
			// gbAdminPeriod
			// 
			this.gbAdminPeriod.Controls.Add(this.lblAdminPeriodWarning);
			this.gbAdminPeriod.Controls.Add(this.cbAdminDaysEndOfMonth);
			this.gbAdminPeriod.Controls.Add(this.cbAdminDays);
			this.gbAdminPeriod.Controls.Add(this.label1);
			this.gbAdminPeriod.Controls.Add(this.label4);
			this.gbAdminPeriod.Controls.Add(this.label5);
			this.gbAdminPeriod.Controls.Add(this.rbNumOfDays);
			this.gbAdminPeriod.Controls.Add(this.rbMonthAfterNumOfDays);
			this.gbAdminPeriod.Controls.Add(this.tbMonthAfterXDays);
			this.gbAdminPeriod.Controls.Add(this.tbAfterXDays);
			this.gbAdminPeriod.Controls.Add(this.llAdminPeriod);
			this.gbAdminPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbAdminPeriod.Location = new System.Drawing.Point(7, 147);
			this.gbAdminPeriod.Name = "gbAdminPeriod";
			this.gbAdminPeriod.Size = new System.Drawing.Size(707, 101);
			this.gbAdminPeriod.TabIndex = 28;
			this.gbAdminPeriod.TabStop = false;
			this.gbAdminPeriod.Text = "                 ";
			// 
			// cbAdminDaysEndOfMonth
			// 
			this.cbAdminDaysEndOfMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAdminDaysEndOfMonth.FormattingEnabled = true;
			this.cbAdminDaysEndOfMonth.Location = new System.Drawing.Point(416, 45);
			this.cbAdminDaysEndOfMonth.Name = "cbAdminDaysEndOfMonth";
			this.cbAdminDaysEndOfMonth.Size = new System.Drawing.Size(52, 23);
			this.cbAdminDaysEndOfMonth.TabIndex = 39;
			// 
			// cbAdminDays
			// 
			this.cbAdminDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAdminDays.FormattingEnabled = true;
			this.cbAdminDays.Location = new System.Drawing.Point(259, 18);
			this.cbAdminDays.Name = "cbAdminDays";
			this.cbAdminDays.Size = new System.Drawing.Size(52, 23);
			this.cbAdminDays.TabIndex = 38;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(43, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(354, 15);
			this.label1.TabIndex = 34;
			this.label1.Text = "My Stability Period begins on the first day of the following month.";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(469, 50);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 15);
			this.label4.TabIndex = 33;
			this.label4.Text = "days. ";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(310, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(311, 15);
			this.label5.TabIndex = 32;
			this.label5.Text = "days. My Stability Period begins immediately afterwards.";
			// 
			// rbNumOfDays
			// 
			this.rbNumOfDays.AutoSize = true;
			this.rbNumOfDays.Location = new System.Drawing.Point(27, 20);
			this.rbNumOfDays.Name = "rbNumOfDays";
			this.rbNumOfDays.Size = new System.Drawing.Size(227, 19);
			this.rbNumOfDays.TabIndex = 28;
			this.rbNumOfDays.TabStop = true;
			this.rbNumOfDays.Text = "My Administrative Period lasts exactly";
			this.rbNumOfDays.UseVisualStyleBackColor = true;
			this.rbNumOfDays.CheckedChanged += new System.EventHandler(this.rbNumOfDays_CheckedChanged);
			// 
			// rbMonthAfterNumOfDays
			// 
			this.rbMonthAfterNumOfDays.AutoSize = true;
			this.rbMonthAfterNumOfDays.Location = new System.Drawing.Point(27, 47);
			this.rbMonthAfterNumOfDays.Name = "rbMonthAfterNumOfDays";
			this.rbMonthAfterNumOfDays.Size = new System.Drawing.Size(380, 19);
			this.rbMonthAfterNumOfDays.TabIndex = 29;
			this.rbMonthAfterNumOfDays.TabStop = true;
			this.rbMonthAfterNumOfDays.Text = "My Administrative Period lasts until the end of the month following";
			this.rbMonthAfterNumOfDays.UseVisualStyleBackColor = true;
			// 
			// tbMonthAfterXDays
			// 
			this.tbMonthAfterXDays.Location = new System.Drawing.Point(433, 45);
			this.tbMonthAfterXDays.MaxLength = 2;
			this.tbMonthAfterXDays.Name = "tbMonthAfterXDays";
			this.tbMonthAfterXDays.Size = new System.Drawing.Size(35, 21);
			this.tbMonthAfterXDays.TabIndex = 31;
			// 
			// tbAfterXDays
			// 
			this.tbAfterXDays.Location = new System.Drawing.Point(274, 18);
			this.tbAfterXDays.MaxLength = 2;
			this.tbAfterXDays.Name = "tbAfterXDays";
			this.tbAfterXDays.Size = new System.Drawing.Size(35, 21);
			this.tbAfterXDays.TabIndex = 30;
			// 
			// cbWorkWeekStartDay
			// 
			this.cbWorkWeekStartDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWorkWeekStartDay.FormattingEnabled = true;
			this.cbWorkWeekStartDay.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
			this.cbWorkWeekStartDay.Location = new System.Drawing.Point(492, 52);
			this.cbWorkWeekStartDay.Name = "cbWorkWeekStartDay";
			this.cbWorkWeekStartDay.Size = new System.Drawing.Size(122, 23);
			this.cbWorkWeekStartDay.TabIndex = 33;
			// 
			// llMeasurementPeriod
			// 
			this.llMeasurementPeriod.AutoSize = true;
			this.llMeasurementPeriod.Location = new System.Drawing.Point(7, -3);
			this.llMeasurementPeriod.Name = "llMeasurementPeriod";
			this.llMeasurementPeriod.Size = new System.Drawing.Size(123, 15);
			this.llMeasurementPeriod.TabIndex = 27;
			this.llMeasurementPeriod.TabStop = true;
			this.llMeasurementPeriod.Text = "Measurement Period";
			this.llMeasurementPeriod.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMeasurementPeriod_LinkClicked);
			// 
			// gbMeasurementPeriod
			// 
			this.gbMeasurementPeriod.Controls.Add(this.llMeasurementPeriodStartInfo);
			this.gbMeasurementPeriod.Controls.Add(this.dtpMeasurementPeriodStartDate);
			this.gbMeasurementPeriod.Controls.Add(this.label2);
			this.gbMeasurementPeriod.Controls.Add(this.cbWorkWeekStartDay);
			this.gbMeasurementPeriod.Controls.Add(this.cbMeasurementPeriodLength);
			this.gbMeasurementPeriod.Controls.Add(this.label6);
			this.gbMeasurementPeriod.Controls.Add(this.llMeasurementPeriod);
			this.gbMeasurementPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbMeasurementPeriod.Location = new System.Drawing.Point(7, 254);
			this.gbMeasurementPeriod.Name = "gbMeasurementPeriod";
			this.gbMeasurementPeriod.Size = new System.Drawing.Size(707, 120);
			this.gbMeasurementPeriod.TabIndex = 29;
			this.gbMeasurementPeriod.TabStop = false;
			this.gbMeasurementPeriod.Text = "                 ";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(280, 15);
			this.label2.TabIndex = 38;
			this.label2.Text = "What is the first day of your company\'s work week?";
			// 
			// cbMeasurementPeriodLength
			// 
			this.cbMeasurementPeriodLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMeasurementPeriodLength.FormattingEnabled = true;
			this.cbMeasurementPeriodLength.Items.AddRange(new object[] {
            "3 Months",
            "4 Months",
            "5 Months",
            "6 Months",
            "7 Months",
            "8 Months",
            "9 Months",
            "10 Months",
            "11 Months",
            "12 Months"});
			this.cbMeasurementPeriodLength.Location = new System.Drawing.Point(493, 20);
			this.cbMeasurementPeriodLength.Name = "cbMeasurementPeriodLength";
			this.cbMeasurementPeriodLength.Size = new System.Drawing.Size(121, 23);
			this.cbMeasurementPeriodLength.TabIndex = 37;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(24, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(380, 15);
			this.label6.TabIndex = 35;
			this.label6.Text = "How long would you like your measurement (lookback) period to be?";
			// 
			// dgvPeriodSummary
			// 
			this.dgvPeriodSummary.AllowUserToAddRows = false;
			this.dgvPeriodSummary.AllowUserToDeleteRows = false;
			this.dgvPeriodSummary.AllowUserToResizeColumns = false;
			this.dgvPeriodSummary.AllowUserToResizeRows = false;
			this.dgvPeriodSummary.BackgroundColor = System.Drawing.Color.White;
			this.dgvPeriodSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPeriodSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MeasurementPeriod,
            this.AdministrativePeriod,
            this.FullTimeStabilityPeriod,
            this.NonFullTimeStabilityPeriod});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvPeriodSummary.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvPeriodSummary.EnableHeadersVisualStyles = false;
			this.dgvPeriodSummary.Location = new System.Drawing.Point(7, 380);
			this.dgvPeriodSummary.MultiSelect = false;
			this.dgvPeriodSummary.Name = "dgvPeriodSummary";
			this.dgvPeriodSummary.ReadOnly = true;
			this.dgvPeriodSummary.RowHeadersVisible = false;
			this.dgvPeriodSummary.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvPeriodSummary.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvPeriodSummary.Size = new System.Drawing.Size(706, 86);
			this.dgvPeriodSummary.TabIndex = 30;
			this.dgvPeriodSummary.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvPeriodSummary_Paint);
			// 
			// MeasurementPeriod
			// 
			this.MeasurementPeriod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.MeasurementPeriod.DataPropertyName = "Measurement Period";
			this.MeasurementPeriod.HeaderText = "Measurement Period";
			this.MeasurementPeriod.Name = "MeasurementPeriod";
			this.MeasurementPeriod.ReadOnly = true;
			// 
			// AdministrativePeriod
			// 
			this.AdministrativePeriod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.AdministrativePeriod.DataPropertyName = "Administrative Period";
			this.AdministrativePeriod.HeaderText = "Administrative Period";
			this.AdministrativePeriod.Name = "AdministrativePeriod";
			this.AdministrativePeriod.ReadOnly = true;
			// 
			// FullTimeStabilityPeriod
			// 
			this.FullTimeStabilityPeriod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.FullTimeStabilityPeriod.DataPropertyName = "Full Time Stability Period";
			this.FullTimeStabilityPeriod.HeaderText = "Full Time Stability Period";
			this.FullTimeStabilityPeriod.Name = "FullTimeStabilityPeriod";
			this.FullTimeStabilityPeriod.ReadOnly = true;
			// 
			// NonFullTimeStabilityPeriod
			// 
			this.NonFullTimeStabilityPeriod.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.NonFullTimeStabilityPeriod.DataPropertyName = "Non-Full Time Stability Period";
			this.NonFullTimeStabilityPeriod.HeaderText = "Non-Full Time Stability Period";
			this.NonFullTimeStabilityPeriod.Name = "NonFullTimeStabilityPeriod";
			this.NonFullTimeStabilityPeriod.ReadOnly = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
			this.pictureBox1.Location = new System.Drawing.Point(7, 477);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(706, 138);
			this.pictureBox1.TabIndex = 40;
			this.pictureBox1.TabStop = false;
			// 
			// lblGraphMeasurementStartDate
			// 
			this.lblGraphMeasurementStartDate.AutoSize = true;
			this.lblGraphMeasurementStartDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(113)))), ((int)(((byte)(171)))));
			this.lblGraphMeasurementStartDate.Location = new System.Drawing.Point(108, 515);
			this.lblGraphMeasurementStartDate.Name = "lblGraphMeasurementStartDate";
			this.lblGraphMeasurementStartDate.Size = new System.Drawing.Size(65, 13);
			this.lblGraphMeasurementStartDate.TabIndex = 41;
			this.lblGraphMeasurementStartDate.Text = "11/01/2015";
			// 
			// lblGraphMeasurementEndDate
			// 
			this.lblGraphMeasurementEndDate.AutoSize = true;
			this.lblGraphMeasurementEndDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(113)))), ((int)(((byte)(171)))));
			this.lblGraphMeasurementEndDate.Location = new System.Drawing.Point(260, 515);
			this.lblGraphMeasurementEndDate.Name = "lblGraphMeasurementEndDate";
			this.lblGraphMeasurementEndDate.Size = new System.Drawing.Size(65, 13);
			this.lblGraphMeasurementEndDate.TabIndex = 42;
			this.lblGraphMeasurementEndDate.Text = "11/01/2015";
			// 
			// lblGraphStabilityStartDate
			// 
			this.lblGraphStabilityStartDate.AutoSize = true;
			this.lblGraphStabilityStartDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(165)))), ((int)(((byte)(58)))));
			this.lblGraphStabilityStartDate.Location = new System.Drawing.Point(362, 515);
			this.lblGraphStabilityStartDate.Name = "lblGraphStabilityStartDate";
			this.lblGraphStabilityStartDate.Size = new System.Drawing.Size(65, 13);
			this.lblGraphStabilityStartDate.TabIndex = 43;
			this.lblGraphStabilityStartDate.Text = "11/01/2015";
			// 
			// lblGraphStabilityEndDate
			// 
			this.lblGraphStabilityEndDate.AutoSize = true;
			this.lblGraphStabilityEndDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(165)))), ((int)(((byte)(58)))));
			this.lblGraphStabilityEndDate.Location = new System.Drawing.Point(513, 515);
			this.lblGraphStabilityEndDate.Name = "lblGraphStabilityEndDate";
			this.lblGraphStabilityEndDate.Size = new System.Drawing.Size(65, 13);
			this.lblGraphStabilityEndDate.TabIndex = 44;
			this.lblGraphStabilityEndDate.Text = "11/01/2015";
			// 
			// lblGraphAdministrativeEndDate
			// 
			this.lblGraphAdministrativeEndDate.AutoSize = true;
			this.lblGraphAdministrativeEndDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
			this.lblGraphAdministrativeEndDate.Location = new System.Drawing.Point(362, 561);
			this.lblGraphAdministrativeEndDate.Name = "lblGraphAdministrativeEndDate";
			this.lblGraphAdministrativeEndDate.Size = new System.Drawing.Size(65, 13);
			this.lblGraphAdministrativeEndDate.TabIndex = 45;
			this.lblGraphAdministrativeEndDate.Text = "11/01/2015";
			// 
			// lblGraphAdministrativeStartDate
			// 
			this.lblGraphAdministrativeStartDate.AutoSize = true;
			this.lblGraphAdministrativeStartDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
			this.lblGraphAdministrativeStartDate.Location = new System.Drawing.Point(260, 561);
			this.lblGraphAdministrativeStartDate.Name = "lblGraphAdministrativeStartDate";
			this.lblGraphAdministrativeStartDate.Size = new System.Drawing.Size(65, 13);
			this.lblGraphAdministrativeStartDate.TabIndex = 46;
			this.lblGraphAdministrativeStartDate.Text = "11/01/2015";
			// 
			// dtpMeasurementPeriodStartDate
			// 
			this.dtpMeasurementPeriodStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpMeasurementPeriodStartDate.Location = new System.Drawing.Point(492, 84);
			this.dtpMeasurementPeriodStartDate.Name = "dtpMeasurementPeriodStartDate";
			this.dtpMeasurementPeriodStartDate.Size = new System.Drawing.Size(122, 21);
			this.dtpMeasurementPeriodStartDate.TabIndex = 40;
			// 
			// llMeasurementPeriodStartInfo
			// 
			this.llMeasurementPeriodStartInfo.AutoSize = true;
			this.llMeasurementPeriodStartInfo.LinkArea = new System.Windows.Forms.LinkArea(24, 32);
			this.llMeasurementPeriodStartInfo.Location = new System.Drawing.Point(24, 89);
			this.llMeasurementPeriodStartInfo.Name = "llMeasurementPeriodStartInfo";
			this.llMeasurementPeriodStartInfo.Size = new System.Drawing.Size(338, 19);
			this.llMeasurementPeriodStartInfo.TabIndex = 41;
			this.llMeasurementPeriodStartInfo.TabStop = true;
			this.llMeasurementPeriodStartInfo.Text = "When did your company\'s current measurement period start?";
			this.llMeasurementPeriodStartInfo.UseCompatibleTextRendering = true;
			this.llMeasurementPeriodStartInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMeasurementPeriodStartInfo_LinkClicked);
			// 
			// lblAdminPeriodWarning
			// 
			this.lblAdminPeriodWarning.AutoSize = true;
			this.lblAdminPeriodWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAdminPeriodWarning.ForeColor = System.Drawing.Color.Red;
			this.lblAdminPeriodWarning.Location = new System.Drawing.Point(43, 83);
			this.lblAdminPeriodWarning.Name = "lblAdminPeriodWarning";
			this.lblAdminPeriodWarning.Size = new System.Drawing.Size(569, 15);
			this.lblAdminPeriodWarning.TabIndex = 40;
			this.lblAdminPeriodWarning.Text = "The Administrative Period cannot be greater than 90 days. It has been automatical" +
    "ly adjusted to 90 days.";
			this.lblAdminPeriodWarning.Visible = false;
			// 
			// lblUnexpectedErrorMessage
			// 
			this.lblUnexpectedErrorMessage.AutoSize = true;
			this.lblUnexpectedErrorMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUnexpectedErrorMessage.ForeColor = System.Drawing.Color.Red;
			this.lblUnexpectedErrorMessage.Location = new System.Drawing.Point(114, 34);
			this.lblUnexpectedErrorMessage.Name = "lblUnexpectedErrorMessage";
			this.lblUnexpectedErrorMessage.Size = new System.Drawing.Size(362, 15);
			this.lblUnexpectedErrorMessage.TabIndex = 47;
			this.lblUnexpectedErrorMessage.Text = "Something bad happpened when creating a measurement group";
			this.lblUnexpectedErrorMessage.Visible = false;
			// 
			// AcaMeasurementGroupSetupPanel2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lblUnexpectedErrorMessage);
			this.Controls.Add(this.lblGraphAdministrativeStartDate);
			this.Controls.Add(this.lblGraphAdministrativeEndDate);
			this.Controls.Add(this.lblGraphStabilityEndDate);
			this.Controls.Add(this.lblGraphStabilityStartDate);
			this.Controls.Add(this.lblGraphMeasurementEndDate);
			this.Controls.Add(this.lblGraphMeasurementStartDate);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.dgvPeriodSummary);
			this.Controls.Add(this.gbMeasurementPeriod);
			this.Controls.Add(this.gbAdminPeriod);
			this.Controls.Add(this.lblCreateEditMeasurementGroup);
			this.Controls.Add(this.gbStabilityPeriod);
			this.Name = "AcaMeasurementGroupSetupPanel2";
			this.Size = new System.Drawing.Size(732, 622);
			this.gbStabilityPeriod.ResumeLayout(false);
			this.gbStabilityPeriod.PerformLayout();
			this.gbAdminPeriod.ResumeLayout(false);
			this.gbAdminPeriod.PerformLayout();
			this.gbMeasurementPeriod.ResumeLayout(false);
			this.gbMeasurementPeriod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvPeriodSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		
		#endregion

		private System.Windows.Forms.Label lblCreateEditMeasurementGroup;
		private System.Windows.Forms.GroupBox gbStabilityPeriod;
		private System.Windows.Forms.LinkLabel llStabilityPeriod;
		private System.Windows.Forms.LinkLabel llAdminPeriod;
		private System.Windows.Forms.GroupBox gbAdminPeriod;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbWorkWeekStartDay;
		private System.Windows.Forms.ComboBox cbStabilityPeriodNonFullTimeLength;
		private System.Windows.Forms.Label lblMeasurementPeriodLength;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton rbNumOfDays;
		private System.Windows.Forms.RadioButton rbMonthAfterNumOfDays;
		private System.Windows.Forms.TextBox tbMonthAfterXDays;
		private System.Windows.Forms.TextBox tbAfterXDays;
		private System.Windows.Forms.LinkLabel llMeasurementPeriod;
		private System.Windows.Forms.GroupBox gbMeasurementPeriod;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbMeasurementPeriodLength;
		private System.Windows.Forms.ComboBox cbStabilityPeriodFullTimeLength;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DataGridView dgvPeriodSummary;
		private System.Windows.Forms.DataGridViewTextBoxColumn MeasurementPeriod;
		private System.Windows.Forms.DataGridViewTextBoxColumn AdministrativePeriod;
		private System.Windows.Forms.DataGridViewTextBoxColumn FullTimeStabilityPeriod;
		private System.Windows.Forms.DataGridViewTextBoxColumn NonFullTimeStabilityPeriod;
		private System.Windows.Forms.Label lblStabilityPeriodWarning;
		private System.Windows.Forms.ComboBox cbAdminDaysEndOfMonth;
		private System.Windows.Forms.ComboBox cbAdminDays;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblGraphMeasurementStartDate;
		private System.Windows.Forms.Label lblGraphMeasurementEndDate;
		private System.Windows.Forms.Label lblGraphStabilityStartDate;
		private System.Windows.Forms.Label lblGraphStabilityEndDate;
		private System.Windows.Forms.Label lblGraphAdministrativeEndDate;
		private System.Windows.Forms.Label lblGraphAdministrativeStartDate;
		private System.Windows.Forms.LinkLabel llMeasurementPeriodStartInfo;
		private System.Windows.Forms.DateTimePicker dtpMeasurementPeriodStartDate;
		private System.Windows.Forms.Label lblAdminPeriodWarning;
		private System.Windows.Forms.Label lblUnexpectedErrorMessage;

	}
}
