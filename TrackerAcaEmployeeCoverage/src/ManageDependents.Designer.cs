namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    partial class ManageDependents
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

        private void InitializeComponent()
        {
            System.Windows.Forms.Label labelCoveredIndividualDetails;
            System.Windows.Forms.Panel panelCenter;
            System.Windows.Forms.Panel panelBottom;
            System.Windows.Forms.Label labelJan;
            System.Windows.Forms.Label labelFeb;
            System.Windows.Forms.Label labelMar;
            System.Windows.Forms.Label labelApr;
            System.Windows.Forms.Label labelMay;
            System.Windows.Forms.Label labelJun;
            System.Windows.Forms.Label labelJul;
            System.Windows.Forms.Label labelAug;
            System.Windows.Forms.Label labelSep;
            System.Windows.Forms.Label labelOct;
            System.Windows.Forms.Label labelNov;
            System.Windows.Forms.Label labelDec;
            System.Windows.Forms.PictureBox pictureBox1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageDependents));
            this.btnRefreshGPData = new System.Windows.Forms.PictureBox();
            this.labelDateError = new System.Windows.Forms.Label();
            this.buttonAddCoveredDates = new System.Windows.Forms.Button();
            this.labelEnrolledCoverageDates = new System.Windows.Forms.Label();
            this.flowLayoutPaneCoveredDates = new System.Windows.Forms.FlowLayoutPanel();
            this.labelReportingYear = new System.Windows.Forms.Label();
            this.tableLayoutPanelCoveredMonths = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelIndividualDetails = new System.Windows.Forms.Panel();
            this.dateTimePickerBirthdate = new System.Windows.Forms.DateTimePicker();
            this.maskedTextBoxSSN = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelSSN = new System.Windows.Forms.Label();
            this.comboBoxRelationship = new System.Windows.Forms.ComboBox();
            this.labelRelationship = new System.Windows.Forms.Label();
            this.textBoxLastName = new System.Windows.Forms.TextBox();
            this.labelLastName = new System.Windows.Forms.Label();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.labelSourceDatabase = new System.Windows.Forms.Label();
            this.labelSourceDatabaseOutput = new System.Windows.Forms.Label();
            labelCoveredIndividualDetails = new System.Windows.Forms.Label();
            panelCenter = new System.Windows.Forms.Panel();
            panelBottom = new System.Windows.Forms.Panel();
            labelJan = new System.Windows.Forms.Label();
            labelFeb = new System.Windows.Forms.Label();
            labelMar = new System.Windows.Forms.Label();
            labelApr = new System.Windows.Forms.Label();
            labelMay = new System.Windows.Forms.Label();
            labelJun = new System.Windows.Forms.Label();
            labelJul = new System.Windows.Forms.Label();
            labelAug = new System.Windows.Forms.Label();
            labelSep = new System.Windows.Forms.Label();
            labelOct = new System.Windows.Forms.Label();
            labelNov = new System.Windows.Forms.Label();
            labelDec = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox2 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox3 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox4 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox5 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox6 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox7 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox8 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox9 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox10 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox11 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.PictureBox pictureBox12 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.Label label1095cPartIIIPreview = new System.Windows.Forms.Label();
            panelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefreshGPData)).BeginInit();
            panelBottom.SuspendLayout();
            this.tableLayoutPanelCoveredMonths.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox12)).BeginInit();
            this.panelIndividualDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCoveredIndividualDetails
            // 
            labelCoveredIndividualDetails.AutoSize = true;
            labelCoveredIndividualDetails.Location = new System.Drawing.Point(12, 9);
            labelCoveredIndividualDetails.Name = "labelCoveredIndividualDetails";
            labelCoveredIndividualDetails.Size = new System.Drawing.Size(130, 13);
            labelCoveredIndividualDetails.TabIndex = 0;
            labelCoveredIndividualDetails.Text = "Covered Individual Details";
            // 
            // panelCenter
            // 
            panelCenter.Controls.Add(this.btnRefreshGPData);
            panelCenter.Controls.Add(this.labelDateError);
            panelCenter.Controls.Add(this.buttonAddCoveredDates);
            panelCenter.Controls.Add(this.labelEnrolledCoverageDates);
            panelCenter.Controls.Add(this.flowLayoutPaneCoveredDates);
            panelCenter.Controls.Add(panelBottom);
            panelCenter.Location = new System.Drawing.Point(0, 147);
            panelCenter.Name = "panelCenter";
            panelCenter.Size = new System.Drawing.Size(755, 352);
            panelCenter.TabIndex = 5;
            // 
            // btnRefreshGPData
            // 
            this.btnRefreshGPData.BackgroundImage = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.RefreshFromGP;
            this.btnRefreshGPData.Location = new System.Drawing.Point(715, 3);
            this.btnRefreshGPData.Name = "btnRefreshGPData";
            this.btnRefreshGPData.Size = new System.Drawing.Size(37, 37);
            this.btnRefreshGPData.TabIndex = 12;
            this.btnRefreshGPData.TabStop = false;
            this.btnRefreshGPData.Click += new System.EventHandler(this.btnRefreshGPData_Click);
            // 
            // labelDateError
            // 
            this.labelDateError.AutoSize = true;
            this.labelDateError.ForeColor = System.Drawing.Color.Red;
            this.labelDateError.Location = new System.Drawing.Point(148, 9);
            this.labelDateError.Name = "labelDateError";
            this.labelDateError.Size = new System.Drawing.Size(0, 13);
            this.labelDateError.TabIndex = 10;
            this.labelDateError.Visible = false;
            // 
            // buttonAddCoveredDates
            // 
            this.buttonAddCoveredDates.Location = new System.Drawing.Point(13, 226);
            this.buttonAddCoveredDates.Name = "buttonAddCoveredDates";
            this.buttonAddCoveredDates.Size = new System.Drawing.Size(158, 23);
            this.buttonAddCoveredDates.TabIndex = 5;
            this.buttonAddCoveredDates.Text = "Add Enrolled Coverage Date";
            this.buttonAddCoveredDates.UseVisualStyleBackColor = true;
            this.buttonAddCoveredDates.Click += new System.EventHandler(this.buttonAddCoveredDates_Click);
            // 
            // labelEnrolledCoverageDates
            // 
            this.labelEnrolledCoverageDates.AutoSize = true;
            this.labelEnrolledCoverageDates.Location = new System.Drawing.Point(16, 9);
            this.labelEnrolledCoverageDates.Name = "labelEnrolledCoverageDates";
            this.labelEnrolledCoverageDates.Size = new System.Drawing.Size(125, 13);
            this.labelEnrolledCoverageDates.TabIndex = 0;
            this.labelEnrolledCoverageDates.Text = "Enrolled Coverage Dates";
            // 
            // flowLayoutPaneCoveredDates
            // 
            this.flowLayoutPaneCoveredDates.Location = new System.Drawing.Point(0, 32);
            this.flowLayoutPaneCoveredDates.Name = "flowLayoutPaneCoveredDates";
            this.flowLayoutPaneCoveredDates.Size = new System.Drawing.Size(755, 188);
            this.flowLayoutPaneCoveredDates.TabIndex = 4;
            // 
            // panelBottom
            // 
            panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelBottom.Controls.Add(this.labelReportingYear);
            panelBottom.Controls.Add(this.tableLayoutPanelCoveredMonths);
            panelBottom.Controls.Add(label1095cPartIIIPreview);
            panelBottom.Location = new System.Drawing.Point(0, 255);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(755, 97);
            panelBottom.TabIndex = 9;
            // 
            // labelReportingYear
            // 
            this.labelReportingYear.AutoSize = true;
            this.labelReportingYear.Location = new System.Drawing.Point(635, 8);
            this.labelReportingYear.Name = "labelReportingYear";
            this.labelReportingYear.Size = new System.Drawing.Size(108, 13);
            this.labelReportingYear.TabIndex = 7;
            this.labelReportingYear.Text = "Reporting Year: 2015";
            this.labelReportingYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanelCoveredMonths
            // 
            this.tableLayoutPanelCoveredMonths.ColumnCount = 12;
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelJan, 0, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelFeb, 1, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelMar, 2, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelApr, 3, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelMay, 4, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelJun, 5, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelJul, 6, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelAug, 7, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelSep, 8, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelOct, 9, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelNov, 10, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(labelDec, 11, 0);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox1, 0, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox2, 1, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox3, 2, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox4, 3, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox5, 4, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox6, 5, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox7, 6, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox8, 7, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox9, 8, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox10, 9, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox11, 10, 1);
            this.tableLayoutPanelCoveredMonths.Controls.Add(pictureBox12, 11, 1);
            this.tableLayoutPanelCoveredMonths.Location = new System.Drawing.Point(48, 29);
            this.tableLayoutPanelCoveredMonths.Name = "tableLayoutPanelCoveredMonths";
            this.tableLayoutPanelCoveredMonths.RowCount = 2;
            this.tableLayoutPanelCoveredMonths.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCoveredMonths.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCoveredMonths.Size = new System.Drawing.Size(646, 54);
            this.tableLayoutPanelCoveredMonths.TabIndex = 8;
            // 
            // labelJan
            // 
            labelJan.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelJan.AutoSize = true;
            labelJan.Location = new System.Drawing.Point(14, 7);
            labelJan.Name = "labelJan";
            labelJan.Size = new System.Drawing.Size(24, 13);
            labelJan.TabIndex = 0;
            labelJan.Text = "Jan";
            // 
            // labelFeb
            // 
            labelFeb.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelFeb.AutoSize = true;
            labelFeb.Location = new System.Drawing.Point(67, 7);
            labelFeb.Name = "labelFeb";
            labelFeb.Size = new System.Drawing.Size(25, 13);
            labelFeb.TabIndex = 0;
            labelFeb.Text = "Feb";
            // 
            // labelMar
            // 
            labelMar.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelMar.AutoSize = true;
            labelMar.Location = new System.Drawing.Point(120, 7);
            labelMar.Name = "labelMar";
            labelMar.Size = new System.Drawing.Size(25, 13);
            labelMar.TabIndex = 0;
            labelMar.Text = "Mar";
            // 
            // labelApr
            // 
            labelApr.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelApr.AutoSize = true;
            labelApr.Location = new System.Drawing.Point(174, 7);
            labelApr.Name = "labelApr";
            labelApr.Size = new System.Drawing.Size(23, 13);
            labelApr.TabIndex = 0;
            labelApr.Text = "Apr";
            // 
            // labelMay
            // 
            labelMay.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelMay.AutoSize = true;
            labelMay.Location = new System.Drawing.Point(225, 7);
            labelMay.Name = "labelMay";
            labelMay.Size = new System.Drawing.Size(27, 13);
            labelMay.TabIndex = 0;
            labelMay.Text = "May";
            // 
            // labelJun
            // 
            labelJun.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelJun.AutoSize = true;
            labelJun.Location = new System.Drawing.Point(279, 7);
            labelJun.Name = "labelJun";
            labelJun.Size = new System.Drawing.Size(24, 13);
            labelJun.TabIndex = 0;
            labelJun.Text = "Jun";
            // 
            // labelJul
            // 
            labelJul.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelJul.AutoSize = true;
            labelJul.Location = new System.Drawing.Point(334, 7);
            labelJul.Name = "labelJul";
            labelJul.Size = new System.Drawing.Size(20, 13);
            labelJul.TabIndex = 0;
            labelJul.Text = "Jul";
            // 
            // labelAug
            // 
            labelAug.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelAug.AutoSize = true;
            labelAug.Location = new System.Drawing.Point(384, 7);
            labelAug.Name = "labelAug";
            labelAug.Size = new System.Drawing.Size(26, 13);
            labelAug.TabIndex = 0;
            labelAug.Text = "Aug";
            // 
            // labelSep
            // 
            labelSep.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelSep.AutoSize = true;
            labelSep.Location = new System.Drawing.Point(437, 7);
            labelSep.Name = "labelSep";
            labelSep.Size = new System.Drawing.Size(26, 13);
            labelSep.TabIndex = 0;
            labelSep.Text = "Sep";
            // 
            // labelOct
            // 
            labelOct.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelOct.AutoSize = true;
            labelOct.Location = new System.Drawing.Point(491, 7);
            labelOct.Name = "labelOct";
            labelOct.Size = new System.Drawing.Size(24, 13);
            labelOct.TabIndex = 0;
            labelOct.Text = "Oct";
            // 
            // labelNov
            // 
            labelNov.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelNov.AutoSize = true;
            labelNov.Location = new System.Drawing.Point(543, 7);
            labelNov.Name = "labelNov";
            labelNov.Size = new System.Drawing.Size(27, 13);
            labelNov.TabIndex = 0;
            labelNov.Text = "Nov";
            // 
            // labelDec
            // 
            labelDec.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelDec.AutoSize = true;
            labelDec.Location = new System.Drawing.Point(601, 7);
            labelDec.Name = "labelDec";
            labelDec.Size = new System.Drawing.Size(27, 13);
            labelDec.TabIndex = 0;
            labelDec.Text = "Dec";
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(18, 32);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(16, 16);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            pictureBox2.Location = new System.Drawing.Point(71, 32);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(16, 16);
            pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox2.TabIndex = 1;
            pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            pictureBox3.Location = new System.Drawing.Point(124, 32);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(16, 16);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox3.TabIndex = 1;
            pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            pictureBox4.Location = new System.Drawing.Point(177, 32);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(16, 16);
            pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox4.TabIndex = 1;
            pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            pictureBox5.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            pictureBox5.Location = new System.Drawing.Point(230, 32);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new System.Drawing.Size(16, 16);
            pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox5.TabIndex = 1;
            pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            pictureBox6.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            pictureBox6.Location = new System.Drawing.Point(283, 32);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new System.Drawing.Size(16, 16);
            pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox6.TabIndex = 1;
            pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            pictureBox7.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            pictureBox7.Location = new System.Drawing.Point(336, 32);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new System.Drawing.Size(16, 16);
            pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox7.TabIndex = 1;
            pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            pictureBox8.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            pictureBox8.Location = new System.Drawing.Point(389, 32);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new System.Drawing.Size(16, 16);
            pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox8.TabIndex = 1;
            pictureBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            pictureBox9.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            pictureBox9.Location = new System.Drawing.Point(442, 32);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new System.Drawing.Size(16, 16);
            pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox9.TabIndex = 1;
            pictureBox9.TabStop = false;
            // 
            // pictureBox10
            // 
            pictureBox10.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            pictureBox10.Location = new System.Drawing.Point(495, 32);
            pictureBox10.Name = "pictureBox10";
            pictureBox10.Size = new System.Drawing.Size(16, 16);
            pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox10.TabIndex = 1;
            pictureBox10.TabStop = false;
            // 
            // pictureBox11
            // 
            pictureBox11.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            pictureBox11.Location = new System.Drawing.Point(548, 32);
            pictureBox11.Name = "pictureBox11";
            pictureBox11.Size = new System.Drawing.Size(16, 16);
            pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox11.TabIndex = 1;
            pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            pictureBox12.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            pictureBox12.Location = new System.Drawing.Point(606, 32);
            pictureBox12.Name = "pictureBox12";
            pictureBox12.Size = new System.Drawing.Size(16, 16);
            pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox12.TabIndex = 1;
            pictureBox12.TabStop = false;
            // 
            // label1095cPartIIIPreview
            // 
            label1095cPartIIIPreview.AutoSize = true;
            label1095cPartIIIPreview.Location = new System.Drawing.Point(10, 8);
            label1095cPartIIIPreview.Name = "label1095cPartIIIPreview";
            label1095cPartIIIPreview.Size = new System.Drawing.Size(116, 13);
            label1095cPartIIIPreview.TabIndex = 6;
            label1095cPartIIIPreview.Text = "1095-C Part III Preview";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(644, 505);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(538, 505);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelIndividualDetails
            // 
            this.panelIndividualDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIndividualDetails.Controls.Add(this.dateTimePickerBirthdate);
            this.panelIndividualDetails.Controls.Add(this.maskedTextBoxSSN);
            this.panelIndividualDetails.Controls.Add(this.label1);
            this.panelIndividualDetails.Controls.Add(this.labelSSN);
            this.panelIndividualDetails.Controls.Add(this.comboBoxRelationship);
            this.panelIndividualDetails.Controls.Add(this.labelRelationship);
            this.panelIndividualDetails.Controls.Add(this.textBoxLastName);
            this.panelIndividualDetails.Controls.Add(this.labelSourceDatabaseOutput);
            this.panelIndividualDetails.Controls.Add(this.labelSourceDatabase);
            this.panelIndividualDetails.Controls.Add(this.labelLastName);
            this.panelIndividualDetails.Controls.Add(this.textBoxFirstName);
            this.panelIndividualDetails.Controls.Add(this.labelFirstName);
            this.panelIndividualDetails.Controls.Add(labelCoveredIndividualDetails);
            this.panelIndividualDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelIndividualDetails.Location = new System.Drawing.Point(0, 0);
            this.panelIndividualDetails.Margin = new System.Windows.Forms.Padding(0);
            this.panelIndividualDetails.Name = "panelIndividualDetails";
            this.panelIndividualDetails.Size = new System.Drawing.Size(755, 138);
            this.panelIndividualDetails.TabIndex = 2;
            // 
            // dateTimePickerBirthdate
            // 
            this.dateTimePickerBirthdate.Checked = false;
            this.dateTimePickerBirthdate.CustomFormat = "MM/dd/yyyy";
            this.dateTimePickerBirthdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerBirthdate.Location = new System.Drawing.Point(83, 100);
            this.dateTimePickerBirthdate.Name = "dateTimePickerBirthdate";
            this.dateTimePickerBirthdate.Size = new System.Drawing.Size(158, 20);
            this.dateTimePickerBirthdate.TabIndex = 5;
            // 
            // maskedTextBoxSSN
            // 
            this.maskedTextBoxSSN.Location = new System.Drawing.Point(585, 75);
            this.maskedTextBoxSSN.Mask = "000-00-0000";
            this.maskedTextBoxSSN.Name = "maskedTextBoxSSN";
            this.maskedTextBoxSSN.Size = new System.Drawing.Size(158, 20);
            this.maskedTextBoxSSN.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Birthdate";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSSN
            // 
            this.labelSSN.AutoSize = true;
            this.labelSSN.Location = new System.Drawing.Point(550, 78);
            this.labelSSN.Name = "labelSSN";
            this.labelSSN.Size = new System.Drawing.Size(29, 13);
            this.labelSSN.TabIndex = 5;
            this.labelSSN.Text = "SSN";
            // 
            // comboBoxRelationship
            // 
            this.comboBoxRelationship.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRelationship.FormattingEnabled = true;
            this.comboBoxRelationship.Location = new System.Drawing.Point(83, 70);
            this.comboBoxRelationship.Name = "comboBoxRelationship";
            this.comboBoxRelationship.Size = new System.Drawing.Size(158, 21);
            this.comboBoxRelationship.TabIndex = 3;
            // 
            // labelRelationship
            // 
            this.labelRelationship.AutoSize = true;
            this.labelRelationship.Location = new System.Drawing.Point(12, 73);
            this.labelRelationship.Name = "labelRelationship";
            this.labelRelationship.Size = new System.Drawing.Size(65, 13);
            this.labelRelationship.TabIndex = 3;
            this.labelRelationship.Text = "Relationship";
            this.labelRelationship.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.Location = new System.Drawing.Point(585, 45);
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new System.Drawing.Size(158, 20);
            this.textBoxLastName.TabIndex = 2;
            // 
            // labelLastName
            // 
            this.labelLastName.AutoSize = true;
            this.labelLastName.Location = new System.Drawing.Point(522, 46);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new System.Drawing.Size(58, 13);
            this.labelLastName.TabIndex = 1;
            this.labelLastName.Text = "Last Name";
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.Location = new System.Drawing.Point(83, 43);
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new System.Drawing.Size(158, 20);
            this.textBoxFirstName.TabIndex = 1;
            // 
            // labelFirstName
            // 
            this.labelFirstName.AutoSize = true;
            this.labelFirstName.Location = new System.Drawing.Point(20, 45);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Size = new System.Drawing.Size(57, 13);
            this.labelFirstName.TabIndex = 1;
            this.labelFirstName.Text = "First Name";
            this.labelFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(13, 505);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 3;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // labelSourceDatabase
            // 
            this.labelSourceDatabase.AutoSize = true;
            this.labelSourceDatabase.Location = new System.Drawing.Point(490, 107);
            this.labelSourceDatabase.Name = "labelSourceDatabase";
            this.labelSourceDatabase.Size = new System.Drawing.Size(90, 13);
            this.labelSourceDatabase.TabIndex = 1;
            this.labelSourceDatabase.Text = "Source Database";
            // 
            // labelSourceDatabaseOutput
            // 
            this.labelSourceDatabaseOutput.AutoSize = true;
            this.labelSourceDatabaseOutput.Location = new System.Drawing.Point(586, 107);
            this.labelSourceDatabaseOutput.Name = "labelSourceDatabaseOutput";
            this.labelSourceDatabaseOutput.Size = new System.Drawing.Size(90, 13);
            this.labelSourceDatabaseOutput.TabIndex = 1;
            this.labelSourceDatabaseOutput.Text = "Source Database";
            // 
            // ManageDependents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(755, 540);
            this.Controls.Add(panelCenter);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.panelIndividualDetails);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageDependents";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Covered Individual";
            panelCenter.ResumeLayout(false);
            panelCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRefreshGPData)).EndInit();
            panelBottom.ResumeLayout(false);
            panelBottom.PerformLayout();
            this.tableLayoutPanelCoveredMonths.ResumeLayout(false);
            this.tableLayoutPanelCoveredMonths.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox12)).EndInit();
            this.panelIndividualDetails.ResumeLayout(false);
            this.panelIndividualDetails.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelIndividualDetails;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.TextBox textBoxLastName;
        private System.Windows.Forms.Label labelLastName;
        private System.Windows.Forms.Label labelSSN;
        private System.Windows.Forms.ComboBox comboBoxRelationship;
        private System.Windows.Forms.Label labelRelationship;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxSSN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePickerBirthdate;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Label labelEnrolledCoverageDates;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPaneCoveredDates;
        private System.Windows.Forms.Button buttonAddCoveredDates;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCoveredMonths;
        private System.Windows.Forms.Label labelReportingYear;
        private System.Windows.Forms.Label labelDateError;
        private System.Windows.Forms.PictureBox btnRefreshGPData;
        private System.Windows.Forms.Label labelSourceDatabaseOutput;
        private System.Windows.Forms.Label labelSourceDatabase;
    }
}
