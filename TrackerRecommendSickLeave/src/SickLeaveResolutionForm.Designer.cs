namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
	partial class SickLeaveResolutionForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SickLeaveResolutionForm));
			this.flowReviewRuleSuggestions = new System.Windows.Forms.FlowLayoutPanel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.bNextFinish = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.bQuit = new System.Windows.Forms.Button();
			this.cbSuggestionFilter = new System.Windows.Forms.ComboBox();
			this.lblShow = new System.Windows.Forms.Label();
			this.llPreviousPage = new System.Windows.Forms.LinkLabel();
			this.llNextPage = new System.Windows.Forms.LinkLabel();
			this.addressSuggestionLoader = new System.ComponentModel.BackgroundWorker();
			this.llLastPage = new System.Windows.Forms.LinkLabel();
			this.llFirstPage = new System.Windows.Forms.LinkLabel();
			this.lCurrResults = new System.Windows.Forms.Label();
			this.llExportVisibleResults = new System.Windows.Forms.LinkLabel();
			this.llUpdateAllRuleSuggestions = new System.Windows.Forms.LinkLabel();
			this.panSummary = new System.Windows.Forms.Panel();
			this.flowSummary = new System.Windows.Forms.FlowLayoutPanel();
			this.lblSummaryPossibleIssues = new System.Windows.Forms.Label();
			this.tbSearchEmployees = new System.Windows.Forms.TextBox();
			this.timerSearchBox = new System.Windows.Forms.Timer(this.components);
			this.lblSearchEmployees = new System.Windows.Forms.Label();
			this.panSummary.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowReviewRuleSuggestions
			// 
			this.flowReviewRuleSuggestions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.flowReviewRuleSuggestions.AutoScroll = true;
			this.flowReviewRuleSuggestions.BackColor = System.Drawing.Color.White;
			this.flowReviewRuleSuggestions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowReviewRuleSuggestions.Location = new System.Drawing.Point(12, 72);
			this.flowReviewRuleSuggestions.Name = "flowReviewRuleSuggestions";
			this.flowReviewRuleSuggestions.Size = new System.Drawing.Size(835, 463);
			this.flowReviewRuleSuggestions.TabIndex = 3;
			this.flowReviewRuleSuggestions.WrapContents = false;
			this.flowReviewRuleSuggestions.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flowReviewRuleSuggestions_Scroll);
			this.flowReviewRuleSuggestions.Paint += new System.Windows.Forms.PaintEventHandler(this.flowReviewRuleSuggestions_Paint);
			this.flowReviewRuleSuggestions.Enter += new System.EventHandler(this.flowReviewRuleSuggestions_Enter);
			this.flowReviewRuleSuggestions.MouseLeave += new System.EventHandler(this.flowReviewRuleSuggestions_MouseLeave);
			this.flowReviewRuleSuggestions.Resize += new System.EventHandler(this.flowReviewRuleSuggestions_Resize);
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.AutoSize = true;
			this.lblTitleDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitleDesc.Location = new System.Drawing.Point(10, 25);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(500, 17);
			this.lblTitleDesc.TabIndex = 5;
			this.lblTitleDesc.Text = "The results of the address verification are shown below. Click Next to proceed.";
			// 
			// bNextFinish
			// 
			this.bNextFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bNextFinish.Location = new System.Drawing.Point(756, 541);
			this.bNextFinish.Name = "bNextFinish";
			this.bNextFinish.Size = new System.Drawing.Size(91, 23);
			this.bNextFinish.TabIndex = 6;
			this.bNextFinish.Text = "Next";
			this.bNextFinish.UseVisualStyleBackColor = true;
			this.bNextFinish.Visible = false;
			this.bNextFinish.Click += new System.EventHandler(this.bNextFinish_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(10, 4);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(228, 16);
			this.lblTitle.TabIndex = 8;
			this.lblTitle.Text = "Employee Verification Summary";
			// 
			// bQuit
			// 
			this.bQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bQuit.Location = new System.Drawing.Point(13, 541);
			this.bQuit.Name = "bQuit";
			this.bQuit.Size = new System.Drawing.Size(75, 23);
			this.bQuit.TabIndex = 9;
			this.bQuit.Text = "Quit";
			this.bQuit.UseVisualStyleBackColor = true;
			this.bQuit.Click += new System.EventHandler(this.bQuit_Click);
			// 
			// cbSuggestionFilter
			// 
			this.cbSuggestionFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSuggestionFilter.FormattingEnabled = true;
			this.cbSuggestionFilter.Items.AddRange(new object[] {
			"All Employees",
			"Employees with Suggestions",
			"Employees with No Suggestions",
			"Employees Not Eligible"});
			this.cbSuggestionFilter.Location = new System.Drawing.Point(660, 47);
			this.cbSuggestionFilter.Name = "cbSuggestionFilter";
			this.cbSuggestionFilter.Size = new System.Drawing.Size(187, 21);
			this.cbSuggestionFilter.TabIndex = 10;
			this.cbSuggestionFilter.Visible = false;
			this.cbSuggestionFilter.SelectedIndexChanged += new System.EventHandler(this.cbSuggestionFilter_SelectedIndexChanged);
			// 
			// lblShow
			// 
			this.lblShow.AutoSize = true;
			this.lblShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblShow.Location = new System.Drawing.Point(601, 48);
			this.lblShow.Name = "lblShow";
			this.lblShow.Size = new System.Drawing.Size(44, 16);
			this.lblShow.TabIndex = 20;
			this.lblShow.Text = "Show:";
			this.lblShow.Visible = false;
			// 
			// llPreviousPage
			// 
			this.llPreviousPage.AutoSize = true;
			this.llPreviousPage.Location = new System.Drawing.Point(137, 546);
			this.llPreviousPage.Name = "llPreviousPage";
			this.llPreviousPage.Size = new System.Drawing.Size(90, 13);
			this.llPreviousPage.TabIndex = 20;
			this.llPreviousPage.TabStop = true;
			this.llPreviousPage.Text = "<Previous (21-40)";
			this.llPreviousPage.Visible = false;
			this.llPreviousPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPreviousPage_LinkClicked);
			// 
			// llNextPage
			// 
			this.llNextPage.AutoSize = true;
			this.llNextPage.Location = new System.Drawing.Point(322, 546);
			this.llNextPage.Name = "llNextPage";
			this.llNextPage.Size = new System.Drawing.Size(83, 13);
			this.llNextPage.TabIndex = 21;
			this.llNextPage.TabStop = true;
			this.llNextPage.Text = "Next (201-400)>";
			this.llNextPage.Visible = false;
			this.llNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llNextPage_LinkClicked);
			// 
			// addressSuggestionLoader
			// 
			this.addressSuggestionLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.addressSuggestionLoader_DoWork);
			this.addressSuggestionLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.addressSuggestionLoader_RunWorkerCompleted);
			// 
			// llLastPage
			// 
			this.llLastPage.AutoSize = true;
			this.llLastPage.Location = new System.Drawing.Point(400, 546);
			this.llLastPage.Name = "llLastPage";
			this.llLastPage.Size = new System.Drawing.Size(19, 13);
			this.llLastPage.TabIndex = 23;
			this.llLastPage.TabStop = true;
			this.llLastPage.Text = ">>";
			this.llLastPage.Visible = false;
			this.llLastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLastPage_LinkClicked);
			// 
			// llFirstPage
			// 
			this.llFirstPage.AutoSize = true;
			this.llFirstPage.Location = new System.Drawing.Point(120, 546);
			this.llFirstPage.Name = "llFirstPage";
			this.llFirstPage.Size = new System.Drawing.Size(19, 13);
			this.llFirstPage.TabIndex = 22;
			this.llFirstPage.TabStop = true;
			this.llFirstPage.Text = "<<";
			this.llFirstPage.Visible = false;
			this.llFirstPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llFirstPage_LinkClicked);
			// 
			// lCurrResults
			// 
			this.lCurrResults.AutoSize = true;
			this.lCurrResults.Location = new System.Drawing.Point(240, 546);
			this.lCurrResults.Name = "lCurrResults";
			this.lCurrResults.Size = new System.Drawing.Size(78, 13);
			this.lCurrResults.TabIndex = 24;
			this.lCurrResults.Text = "Results 21 - 40";
			// 
			// llExportVisibleResults
			// 
			this.llExportVisibleResults.AutoSize = true;
			this.llExportVisibleResults.Location = new System.Drawing.Point(281, 52);
			this.llExportVisibleResults.Name = "llExportVisibleResults";
			this.llExportVisibleResults.Size = new System.Drawing.Size(75, 13);
			this.llExportVisibleResults.TabIndex = 25;
			this.llExportVisibleResults.TabStop = true;
			this.llExportVisibleResults.Text = "Export Results";
			this.llExportVisibleResults.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExportVisibleResults_LinkClicked);
			// 
			// llUpdateAllRuleSuggestions
			// 
			this.llUpdateAllRuleSuggestions.AutoSize = true;
			this.llUpdateAllRuleSuggestions.Location = new System.Drawing.Point(478, 52);
			this.llUpdateAllRuleSuggestions.Name = "llUpdateAllRuleSuggestions";
			this.llUpdateAllRuleSuggestions.Size = new System.Drawing.Size(56, 13);
			this.llUpdateAllRuleSuggestions.TabIndex = 27;
			this.llUpdateAllRuleSuggestions.TabStop = true;
			this.llUpdateAllRuleSuggestions.Text = "Update All";
			this.llUpdateAllRuleSuggestions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUpdateAllRuleSuggestions_LinkClicked);
			// 
			// panSummary
			// 
			this.panSummary.BackColor = System.Drawing.SystemColors.Window;
			this.panSummary.Controls.Add(this.flowSummary);
			this.panSummary.Controls.Add(this.lblSummaryPossibleIssues);
			this.panSummary.Location = new System.Drawing.Point(12, 43);
			this.panSummary.Name = "panSummary";
			this.panSummary.Size = new System.Drawing.Size(835, 492);
			this.panSummary.TabIndex = 4;
			// 
			// flowSummary
			// 
			this.flowSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.flowSummary.AutoScroll = true;
			this.flowSummary.Location = new System.Drawing.Point(3, 36);
			this.flowSummary.Name = "flowSummary";
			this.flowSummary.Size = new System.Drawing.Size(832, 456);
			this.flowSummary.TabIndex = 1;
			this.flowSummary.Resize += new System.EventHandler(this.flowSummary_Resize);
			// 
			// lblSummaryPossibleIssues
			// 
			this.lblSummaryPossibleIssues.AutoSize = true;
			this.lblSummaryPossibleIssues.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSummaryPossibleIssues.Location = new System.Drawing.Point(20, 10);
			this.lblSummaryPossibleIssues.Name = "lblSummaryPossibleIssues";
			this.lblSummaryPossibleIssues.Size = new System.Drawing.Size(411, 18);
			this.lblSummaryPossibleIssues.TabIndex = 0;
			this.lblSummaryPossibleIssues.Text = "8 Employees may have incorrect Sick Leave Amounts";
			// 
			// tbSearchEmployees
			// 
			this.tbSearchEmployees.Location = new System.Drawing.Point(15, 48);
			this.tbSearchEmployees.Name = "tbSearchEmployees";
			this.tbSearchEmployees.Size = new System.Drawing.Size(223, 20);
			this.tbSearchEmployees.TabIndex = 29;
			this.tbSearchEmployees.Click += new System.EventHandler(this.tbSearchBox_Click);
			this.tbSearchEmployees.TextChanged += new System.EventHandler(this.tbSearchBox_TextChanged);
			// 
			// timerSearchBox
			// 
			this.timerSearchBox.Interval = 1200;
			this.timerSearchBox.Tick += new System.EventHandler(this.timerSearchBox_Tick);
			// 
			// lblSearchEmployees
			// 
			this.lblSearchEmployees.AutoSize = true;
			this.lblSearchEmployees.BackColor = System.Drawing.SystemColors.Window;
			this.lblSearchEmployees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSearchEmployees.Location = new System.Drawing.Point(23, 51);
			this.lblSearchEmployees.Name = "lblSearchEmployees";
			this.lblSearchEmployees.Size = new System.Drawing.Size(95, 13);
			this.lblSearchEmployees.TabIndex = 30;
			this.lblSearchEmployees.Text = "Search Employees";
			this.lblSearchEmployees.Click += new System.EventHandler(this.lblSearchEmployees_Click);
			// 
			// SickLeaveResolutionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(859, 576);
			this.Controls.Add(this.lblShow);
			this.Controls.Add(this.cbSuggestionFilter);
			this.Controls.Add(this.lblSearchEmployees);
			this.Controls.Add(this.tbSearchEmployees);
			this.Controls.Add(this.panSummary);
			this.Controls.Add(this.llUpdateAllRuleSuggestions);
			this.Controls.Add(this.llExportVisibleResults);
			this.Controls.Add(this.lCurrResults);
			this.Controls.Add(this.llLastPage);
			this.Controls.Add(this.llFirstPage);
			this.Controls.Add(this.llNextPage);
			this.Controls.Add(this.llPreviousPage);
			this.Controls.Add(this.bQuit);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.bNextFinish);
			this.Controls.Add(this.lblTitleDesc);
			this.Controls.Add(this.flowReviewRuleSuggestions);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(660, 39);
			this.Name = "SickLeaveResolutionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Employee Sick Leave Minimum Results";
			this.Load += new System.EventHandler(this.SickLeaveResolutionForm_Load);
			this.Shown += new System.EventHandler(this.AddressResolutionForm_Shown);
			this.MouseEnter += new System.EventHandler(this.SickLeaveResolutionForm_MouseEnter);
			this.panSummary.ResumeLayout(false);
			this.panSummary.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.DataGridViewTextBoxColumn errorDataGridViewTextBoxColumn;
		private System.Windows.Forms.FlowLayoutPanel flowReviewRuleSuggestions;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Button bNextFinish;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button bQuit;
		private System.Windows.Forms.ComboBox cbSuggestionFilter;
		private System.Windows.Forms.Label lblShow;
		private System.Windows.Forms.LinkLabel llPreviousPage;
		private System.Windows.Forms.LinkLabel llNextPage;
		private System.ComponentModel.BackgroundWorker addressSuggestionLoader;
		private System.Windows.Forms.LinkLabel llLastPage;
		private System.Windows.Forms.LinkLabel llFirstPage;
		private System.Windows.Forms.Label lCurrResults;
		private System.Windows.Forms.LinkLabel llExportVisibleResults;
		private System.Windows.Forms.LinkLabel llUpdateAllRuleSuggestions;
		private System.Windows.Forms.Panel panSummary;
		private System.Windows.Forms.FlowLayoutPanel flowSummary;
		private System.Windows.Forms.Label lblSummaryPossibleIssues;
		private System.Windows.Forms.TextBox tbSearchEmployees;
		private System.Windows.Forms.Timer timerSearchBox;
		private System.Windows.Forms.Label lblSearchEmployees;
	}
}
