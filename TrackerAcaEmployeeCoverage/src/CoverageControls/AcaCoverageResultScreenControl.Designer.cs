namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls
{
	partial class AcaCoverageResultScreenControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcaCoverageResultScreenControl));
			this.lblLinkPercentOfferedMEC = new System.Windows.Forms.LinkLabel();
			this.lblLinkAllEmployeesReview = new System.Windows.Forms.LinkLabel();
			this.lblLinkOfferedAdequateCoverage = new System.Windows.Forms.LinkLabel();
			this.lblLinkNeedOfferOfCoverageReview = new System.Windows.Forms.LinkLabel();
			this.lblLinkNoOfferOfCoverage = new System.Windows.Forms.LinkLabel();
			this.lblLinkNotOfferedButEligible = new System.Windows.Forms.LinkLabel();
			this.lblLinkNotOfferedAdequateCoverage = new System.Windows.Forms.LinkLabel();
			this.labelNewFullTimeReview = new System.Windows.Forms.LinkLabel();
			this.lblCategoryDropdown = new System.Windows.Forms.Label();
			this.cbAggregateGroup = new System.Windows.Forms.ComboBox();
			this.cbReportingYear = new System.Windows.Forms.ComboBox();
			this.lblYear = new System.Windows.Forms.Label();
			this.pbQuestionMark = new System.Windows.Forms.PictureBox();
			this.lCurrResults = new System.Windows.Forms.Label();
			this.llLastPage = new System.Windows.Forms.LinkLabel();
			this.llFirstPage = new System.Windows.Forms.LinkLabel();
			this.llNextPage = new System.Windows.Forms.LinkLabel();
			this.llPreviousPage = new System.Windows.Forms.LinkLabel();
			this.linkLabelExportToExcel = new System.Windows.Forms.LinkLabel();
			this.linkLabelResetFilters = new System.Windows.Forms.LinkLabel();
			this.buttonSoftDismiss = new Syvetix.AffordableCareAct.GenericControls.TransparentButtonControl();
			this.resultGrid = new Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls.AcaCoverageResultsControl();
			((System.ComponentModel.ISupportInitialize)(this.pbQuestionMark)).BeginInit();
			this.SuspendLayout();
			// 
			// lblLinkPercentOfferedMEC
			// 
			this.lblLinkPercentOfferedMEC.ActiveLinkColor = System.Drawing.Color.Indigo;
			this.lblLinkPercentOfferedMEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLinkPercentOfferedMEC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblLinkPercentOfferedMEC.LinkColor = System.Drawing.Color.Indigo;
			this.lblLinkPercentOfferedMEC.Location = new System.Drawing.Point(0, 0);
			this.lblLinkPercentOfferedMEC.Margin = new System.Windows.Forms.Padding(0);
			this.lblLinkPercentOfferedMEC.Name = "lblLinkPercentOfferedMEC";
			this.lblLinkPercentOfferedMEC.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.lblLinkPercentOfferedMEC.Size = new System.Drawing.Size(215, 60);
			this.lblLinkPercentOfferedMEC.TabIndex = 2;
			this.lblLinkPercentOfferedMEC.TabStop = true;
			this.lblLinkPercentOfferedMEC.Tag = "AllEmployees";
			this.lblLinkPercentOfferedMEC.Text = "597.56%";
			this.lblLinkPercentOfferedMEC.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblLinkPercentOfferedMEC.VisitedLinkColor = System.Drawing.Color.Indigo;
			this.lblLinkPercentOfferedMEC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkAllEmployeesReview_LinkClicked);
			// 
			// lblLinkAllEmployeesReview
			// 
			this.lblLinkAllEmployeesReview.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLinkAllEmployeesReview.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblLinkAllEmployeesReview.LinkColor = System.Drawing.Color.Black;
			this.lblLinkAllEmployeesReview.Location = new System.Drawing.Point(204, 9);
			this.lblLinkAllEmployeesReview.Margin = new System.Windows.Forms.Padding(0);
			this.lblLinkAllEmployeesReview.Name = "lblLinkAllEmployeesReview";
			this.lblLinkAllEmployeesReview.Size = new System.Drawing.Size(269, 65);
			this.lblLinkAllEmployeesReview.TabIndex = 7;
			this.lblLinkAllEmployeesReview.TabStop = true;
			this.lblLinkAllEmployeesReview.Tag = "AllEmployees";
			this.lblLinkAllEmployeesReview.Text = "of Full-Time employees are being offered Minimum Essential Coverage (MEC)";
			this.lblLinkAllEmployeesReview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLinkAllEmployeesReview.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkAllEmployeesReview_LinkClicked);
			// 
			// lblLinkOfferedAdequateCoverage
			// 
			this.lblLinkOfferedAdequateCoverage.ActiveLinkColor = System.Drawing.Color.Indigo;
			this.lblLinkOfferedAdequateCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLinkOfferedAdequateCoverage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblLinkOfferedAdequateCoverage.LinkColor = System.Drawing.Color.Indigo;
			this.lblLinkOfferedAdequateCoverage.Location = new System.Drawing.Point(473, -1);
			this.lblLinkOfferedAdequateCoverage.Margin = new System.Windows.Forms.Padding(0);
			this.lblLinkOfferedAdequateCoverage.Name = "lblLinkOfferedAdequateCoverage";
			this.lblLinkOfferedAdequateCoverage.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.lblLinkOfferedAdequateCoverage.Size = new System.Drawing.Size(133, 60);
			this.lblLinkOfferedAdequateCoverage.TabIndex = 1;
			this.lblLinkOfferedAdequateCoverage.TabStop = true;
			this.lblLinkOfferedAdequateCoverage.Tag = "NeedOfferOfCoverage";
			this.lblLinkOfferedAdequateCoverage.Text = "0000";
			this.lblLinkOfferedAdequateCoverage.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblLinkOfferedAdequateCoverage.VisitedLinkColor = System.Drawing.Color.Indigo;
			this.lblLinkOfferedAdequateCoverage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkOfferedAdequateCoverage_LinkClicked);
			// 
			// lblLinkNeedOfferOfCoverageReview
			// 
			this.lblLinkNeedOfferOfCoverageReview.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLinkNeedOfferOfCoverageReview.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblLinkNeedOfferOfCoverageReview.LinkColor = System.Drawing.Color.Black;
			this.lblLinkNeedOfferOfCoverageReview.Location = new System.Drawing.Point(600, 7);
			this.lblLinkNeedOfferOfCoverageReview.Margin = new System.Windows.Forms.Padding(0);
			this.lblLinkNeedOfferOfCoverageReview.Name = "lblLinkNeedOfferOfCoverageReview";
			this.lblLinkNeedOfferOfCoverageReview.Size = new System.Drawing.Size(243, 58);
			this.lblLinkNeedOfferOfCoverageReview.TabIndex = 0;
			this.lblLinkNeedOfferOfCoverageReview.TabStop = true;
			this.lblLinkNeedOfferOfCoverageReview.Tag = "NeedOfferOfCoverage";
			this.lblLinkNeedOfferOfCoverageReview.Text = "Employees are being offered adequate coverage";
			this.lblLinkNeedOfferOfCoverageReview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLinkNeedOfferOfCoverageReview.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
			this.lblLinkNeedOfferOfCoverageReview.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkOfferedAdequateCoverage_LinkClicked);
			// 
			// lblLinkNoOfferOfCoverage
			// 
			this.lblLinkNoOfferOfCoverage.ActiveLinkColor = System.Drawing.Color.Indigo;
			this.lblLinkNoOfferOfCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLinkNoOfferOfCoverage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblLinkNoOfferOfCoverage.LinkColor = System.Drawing.Color.Indigo;
			this.lblLinkNoOfferOfCoverage.Location = new System.Drawing.Point(1188, -4);
			this.lblLinkNoOfferOfCoverage.Margin = new System.Windows.Forms.Padding(0);
			this.lblLinkNoOfferOfCoverage.Name = "lblLinkNoOfferOfCoverage";
			this.lblLinkNoOfferOfCoverage.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.lblLinkNoOfferOfCoverage.Size = new System.Drawing.Size(129, 60);
			this.lblLinkNoOfferOfCoverage.TabIndex = 1;
			this.lblLinkNoOfferOfCoverage.TabStop = true;
			this.lblLinkNoOfferOfCoverage.Tag = "NoLongerFullTime";
			this.lblLinkNoOfferOfCoverage.Text = "0000";
			this.lblLinkNoOfferOfCoverage.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblLinkNoOfferOfCoverage.VisitedLinkColor = System.Drawing.Color.Indigo;
			this.lblLinkNoOfferOfCoverage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkNoOfferOfCoverage_LinkClicked);
			// 
			// lblLinkNotOfferedButEligible
			// 
			this.lblLinkNotOfferedButEligible.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLinkNotOfferedButEligible.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblLinkNotOfferedButEligible.LinkColor = System.Drawing.Color.Black;
			this.lblLinkNotOfferedButEligible.Location = new System.Drawing.Point(1311, 5);
			this.lblLinkNotOfferedButEligible.Margin = new System.Windows.Forms.Padding(0);
			this.lblLinkNotOfferedButEligible.Name = "lblLinkNotOfferedButEligible";
			this.lblLinkNotOfferedButEligible.Size = new System.Drawing.Size(226, 69);
			this.lblLinkNotOfferedButEligible.TabIndex = 0;
			this.lblLinkNotOfferedButEligible.TabStop = true;
			this.lblLinkNotOfferedButEligible.Tag = "NoLongerFullTime";
			this.lblLinkNotOfferedButEligible.Text = "Employees are not being offered any coverage and are eligible";
			this.lblLinkNotOfferedButEligible.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLinkNotOfferedButEligible.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
			this.lblLinkNotOfferedButEligible.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkNoOfferOfCoverage_LinkClicked);
			// 
			// lblLinkNotOfferedAdequateCoverage
			// 
			this.lblLinkNotOfferedAdequateCoverage.ActiveLinkColor = System.Drawing.Color.Indigo;
			this.lblLinkNotOfferedAdequateCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLinkNotOfferedAdequateCoverage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lblLinkNotOfferedAdequateCoverage.LinkColor = System.Drawing.Color.Indigo;
			this.lblLinkNotOfferedAdequateCoverage.Location = new System.Drawing.Point(845, 0);
			this.lblLinkNotOfferedAdequateCoverage.Margin = new System.Windows.Forms.Padding(0);
			this.lblLinkNotOfferedAdequateCoverage.Name = "lblLinkNotOfferedAdequateCoverage";
			this.lblLinkNotOfferedAdequateCoverage.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.lblLinkNotOfferedAdequateCoverage.Size = new System.Drawing.Size(136, 68);
			this.lblLinkNotOfferedAdequateCoverage.TabIndex = 1;
			this.lblLinkNotOfferedAdequateCoverage.TabStop = true;
			this.lblLinkNotOfferedAdequateCoverage.Tag = "NewFullTime";
			this.lblLinkNotOfferedAdequateCoverage.Text = "0000";
			this.lblLinkNotOfferedAdequateCoverage.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblLinkNotOfferedAdequateCoverage.VisitedLinkColor = System.Drawing.Color.Indigo;
			this.lblLinkNotOfferedAdequateCoverage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkNotOfferedAdequateCoverage_LinkClicked);
			// 
			// labelNewFullTimeReview
			// 
			this.labelNewFullTimeReview.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNewFullTimeReview.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.labelNewFullTimeReview.LinkColor = System.Drawing.Color.Black;
			this.labelNewFullTimeReview.Location = new System.Drawing.Point(975, 9);
			this.labelNewFullTimeReview.Margin = new System.Windows.Forms.Padding(0);
			this.labelNewFullTimeReview.Name = "labelNewFullTimeReview";
			this.labelNewFullTimeReview.Size = new System.Drawing.Size(213, 73);
			this.labelNewFullTimeReview.TabIndex = 0;
			this.labelNewFullTimeReview.TabStop = true;
			this.labelNewFullTimeReview.Tag = "NewFullTime";
			this.labelNewFullTimeReview.Text = "Employees are not being offered adequate coverage";
			this.labelNewFullTimeReview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelNewFullTimeReview.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
			this.labelNewFullTimeReview.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkNotOfferedAdequateCoverage_LinkClicked);
			// 
			// lblCategoryDropdown
			// 
			this.lblCategoryDropdown.AutoSize = true;
			this.lblCategoryDropdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCategoryDropdown.Location = new System.Drawing.Point(7, 80);
			this.lblCategoryDropdown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblCategoryDropdown.Name = "lblCategoryDropdown";
			this.lblCategoryDropdown.Size = new System.Drawing.Size(55, 20);
			this.lblCategoryDropdown.TabIndex = 42;
			this.lblCategoryDropdown.Text = "Show:";
			// 
			// cbAggregateGroup
			// 
			this.cbAggregateGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAggregateGroup.FormattingEnabled = true;
			this.cbAggregateGroup.Location = new System.Drawing.Point(75, 78);
			this.cbAggregateGroup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cbAggregateGroup.Name = "cbAggregateGroup";
			this.cbAggregateGroup.Size = new System.Drawing.Size(327, 24);
			this.cbAggregateGroup.TabIndex = 43;
			this.cbAggregateGroup.SelectedIndexChanged += new System.EventHandler(this.cbAggregateGroup_SelectedIndexChanged);
			// 
			// cbReportingYear
			// 
			this.cbReportingYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbReportingYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReportingYear.FormattingEnabled = true;
			this.cbReportingYear.Location = new System.Drawing.Point(1436, 78);
			this.cbReportingYear.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.cbReportingYear.Name = "cbReportingYear";
			this.cbReportingYear.Size = new System.Drawing.Size(115, 24);
			this.cbReportingYear.TabIndex = 45;
			this.cbReportingYear.SelectedIndexChanged += new System.EventHandler(this.cbReportingYear_SelectedIndexChanged);
			// 
			// lblYear
			// 
			this.lblYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblYear.AutoSize = true;
			this.lblYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblYear.Location = new System.Drawing.Point(1244, 80);
			this.lblYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblYear.Name = "lblYear";
			this.lblYear.Size = new System.Drawing.Size(164, 20);
			this.lblYear.TabIndex = 44;
			this.lblYear.Text = "ACA Reporting Year:";
			// 
			// lCurrResults
			// 
			this.lCurrResults.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lCurrResults.Location = new System.Drawing.Point(661, 839);
			this.lCurrResults.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lCurrResults.Name = "lCurrResults";
			this.lCurrResults.Size = new System.Drawing.Size(159, 16);
			this.lCurrResults.TabIndex = 51;
			this.lCurrResults.Text = "Results 181 - 200";
			this.lCurrResults.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// llLastPage
			// 
			this.llLastPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.llLastPage.AutoSize = true;
			this.llLastPage.LinkColor = System.Drawing.Color.RoyalBlue;
			this.llLastPage.Location = new System.Drawing.Point(936, 839);
			this.llLastPage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.llLastPage.Name = "llLastPage";
			this.llLastPage.Size = new System.Drawing.Size(24, 17);
			this.llLastPage.TabIndex = 50;
			this.llLastPage.TabStop = true;
			this.llLastPage.Text = ">>";
			this.llLastPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.llLastPage.Visible = false;
			this.llLastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLastPage_LinkClicked);
			// 
			// llFirstPage
			// 
			this.llFirstPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.llFirstPage.AutoSize = true;
			this.llFirstPage.LinkColor = System.Drawing.Color.RoyalBlue;
			this.llFirstPage.Location = new System.Drawing.Point(495, 839);
			this.llFirstPage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.llFirstPage.Name = "llFirstPage";
			this.llFirstPage.Size = new System.Drawing.Size(24, 17);
			this.llFirstPage.TabIndex = 49;
			this.llFirstPage.TabStop = true;
			this.llFirstPage.Text = "<<";
			this.llFirstPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.llFirstPage.Visible = false;
			this.llFirstPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llFirstPage_LinkClicked);
			// 
			// llNextPage
			// 
			this.llNextPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.llNextPage.LinkColor = System.Drawing.Color.RoyalBlue;
			this.llNextPage.Location = new System.Drawing.Point(817, 839);
			this.llNextPage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.llNextPage.Name = "llNextPage";
			this.llNextPage.Size = new System.Drawing.Size(119, 16);
			this.llNextPage.TabIndex = 48;
			this.llNextPage.TabStop = true;
			this.llNextPage.Text = "Next (201-400)>";
			this.llNextPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.llNextPage.Visible = false;
			this.llNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llNextPage_LinkClicked);
			// 
			// llPreviousPage
			// 
			this.llPreviousPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.llPreviousPage.LinkColor = System.Drawing.Color.RoyalBlue;
			this.llPreviousPage.Location = new System.Drawing.Point(520, 839);
			this.llPreviousPage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.llPreviousPage.Name = "llPreviousPage";
			this.llPreviousPage.Size = new System.Drawing.Size(144, 16);
			this.llPreviousPage.TabIndex = 47;
			this.llPreviousPage.TabStop = true;
			this.llPreviousPage.Text = "<Previous (181-200)";
			this.llPreviousPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.llPreviousPage.Visible = false;
			this.llPreviousPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPreviousPage_LinkClicked);
			// 
			// linkLabelExportToExcel
			// 
			this.linkLabelExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkLabelExportToExcel.AutoSize = true;
			this.linkLabelExportToExcel.Location = new System.Drawing.Point(7, 839);
			this.linkLabelExportToExcel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.linkLabelExportToExcel.Name = "linkLabelExportToExcel";
			this.linkLabelExportToExcel.Size = new System.Drawing.Size(101, 17);
			this.linkLabelExportToExcel.TabIndex = 52;
			this.linkLabelExportToExcel.TabStop = true;
			this.linkLabelExportToExcel.Text = "Export to Excel";
			this.linkLabelExportToExcel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelExportToExcel_LinkClicked);
			// 
			// linkLabelResetFilters
			// 
			this.linkLabelResetFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkLabelResetFilters.AutoSize = true;
			this.linkLabelResetFilters.Location = new System.Drawing.Point(119, 839);
			this.linkLabelResetFilters.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.linkLabelResetFilters.Name = "linkLabelResetFilters";
			this.linkLabelResetFilters.Size = new System.Drawing.Size(87, 17);
			this.linkLabelResetFilters.TabIndex = 53;
			this.linkLabelResetFilters.TabStop = true;
			this.linkLabelResetFilters.Text = "Reset Filters";
			this.linkLabelResetFilters.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelResetFilters_LinkClicked);
			// 
			// pbQuestionMark
			// 
			this.pbQuestionMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pbQuestionMark.Image = ((System.Drawing.Image)(resources.GetObject("pbQuestionMark.Image")));
			this.pbQuestionMark.Location = new System.Drawing.Point(1524, 0);
			this.pbQuestionMark.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.pbQuestionMark.Name = "pbQuestionMark";
			this.pbQuestionMark.Size = new System.Drawing.Size(32, 30);
			this.pbQuestionMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbQuestionMark.TabIndex = 46;
			this.pbQuestionMark.TabStop = false;
			this.pbQuestionMark.Click += new System.EventHandler(this.pbQuestionMark_Click);
			// 
			// buttonSoftDismiss
			// 
			this.buttonSoftDismiss.Location = new System.Drawing.Point(643, 69);
			this.buttonSoftDismiss.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.buttonSoftDismiss.Name = "buttonSoftDismiss";
			this.buttonSoftDismiss.Size = new System.Drawing.Size(200, 34);
			this.buttonSoftDismiss.TabIndex = 54;
			this.buttonSoftDismiss.Visible = false;
			// 
			// resultGrid
			// 
			this.resultGrid.AggregateGroup = null;
			this.resultGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.resultGrid.Cursor = System.Windows.Forms.Cursors.Default;
			this.resultGrid.DataSource = null;
			this.resultGrid.Location = new System.Drawing.Point(11, 111);
			this.resultGrid.Manager = null;
			this.resultGrid.Margin = new System.Windows.Forms.Padding(5);
			this.resultGrid.Name = "resultGrid";
			this.resultGrid.PageSize = 20;
			this.resultGrid.ShowNoResults = false;
			this.resultGrid.Size = new System.Drawing.Size(1541, 697);
			this.resultGrid.TabIndex = 0;
			this.resultGrid.Tracker = null;
			this.resultGrid.OnResultsFiltered += new System.EventHandler(this.resultGrid_OnResultsFiltered);
			this.resultGrid.OnFilterOpen += new System.EventHandler(this.resultGrid_OnFilterOpen);
			this.resultGrid.OnFilterClosed += new System.EventHandler(this.resultGrid_OnFilterClosed);
			// 
			// AcaCoverageResultScreenControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.resultGrid);
			this.Controls.Add(this.linkLabelResetFilters);
			this.Controls.Add(this.linkLabelExportToExcel);
			this.Controls.Add(this.lCurrResults);
			this.Controls.Add(this.llLastPage);
			this.Controls.Add(this.llFirstPage);
			this.Controls.Add(this.llNextPage);
			this.Controls.Add(this.llPreviousPage);
			this.Controls.Add(this.lblLinkNotOfferedButEligible);
			this.Controls.Add(this.lblLinkNoOfferOfCoverage);
			this.Controls.Add(this.labelNewFullTimeReview);
			this.Controls.Add(this.lblLinkNotOfferedAdequateCoverage);
			this.Controls.Add(this.lblLinkNeedOfferOfCoverageReview);
			this.Controls.Add(this.lblLinkOfferedAdequateCoverage);
			this.Controls.Add(this.pbQuestionMark);
			this.Controls.Add(this.lblLinkAllEmployeesReview);
			this.Controls.Add(this.cbReportingYear);
			this.Controls.Add(this.lblYear);
			this.Controls.Add(this.cbAggregateGroup);
			this.Controls.Add(this.lblCategoryDropdown);
			this.Controls.Add(this.lblLinkPercentOfferedMEC);
			this.Controls.Add(this.buttonSoftDismiss);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "AcaCoverageResultScreenControl";
			this.Size = new System.Drawing.Size(1561, 862);
			((System.ComponentModel.ISupportInitialize)(this.pbQuestionMark)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private AcaCoverageResultsControl resultGrid;
		private System.Windows.Forms.LinkLabel lblLinkOfferedAdequateCoverage;
		private System.Windows.Forms.LinkLabel lblLinkNeedOfferOfCoverageReview;
		private System.Windows.Forms.LinkLabel lblLinkNoOfferOfCoverage;
		private System.Windows.Forms.LinkLabel lblLinkNotOfferedButEligible;
		private System.Windows.Forms.LinkLabel lblLinkNotOfferedAdequateCoverage;
		private System.Windows.Forms.LinkLabel labelNewFullTimeReview;
		private System.Windows.Forms.LinkLabel lblLinkPercentOfferedMEC;
		private System.Windows.Forms.LinkLabel lblLinkAllEmployeesReview;
		private System.Windows.Forms.Label lblCategoryDropdown;
		private System.Windows.Forms.ComboBox cbAggregateGroup;
		private System.Windows.Forms.ComboBox cbReportingYear;
		private System.Windows.Forms.Label lblYear;
		private System.Windows.Forms.PictureBox pbQuestionMark;
		private System.Windows.Forms.Label lCurrResults;
		private System.Windows.Forms.LinkLabel llLastPage;
		private System.Windows.Forms.LinkLabel llFirstPage;
		private System.Windows.Forms.LinkLabel llNextPage;
		private System.Windows.Forms.LinkLabel llPreviousPage;
		private System.Windows.Forms.LinkLabel linkLabelExportToExcel;
		private System.Windows.Forms.LinkLabel linkLabelResetFilters;
		private AffordableCareAct.GenericControls.TransparentButtonControl buttonSoftDismiss;
	}
}
