using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
	partial class ResultsSummaryPanel
	{
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panAcaEmployeeCoverageSummary;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblPercentageFullTimeMEC;
		private System.Windows.Forms.Label lblFullTimePercent;
		private System.Windows.Forms.LinkLabel llblPenaltiesHelp;
		private System.Windows.Forms.Label lblPenaltiesHelp;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.LinkLabel lblLinkNumInspected;
		private System.Windows.Forms.LinkLabel lblLinkSelfInsuredForNonFullTime;
		private System.Windows.Forms.LinkLabel lblLinkOfferedAdequateCoverage;
		private System.Windows.Forms.LinkLabel lblLinkNotOfferedCoverageButEligible;
		private System.Windows.Forms.LinkLabel lblLinkNumNoMEC;
		private System.Windows.Forms.LinkLabel lblLinkNoDepenentCoverage;
		private System.Windows.Forms.LinkLabel lblLinkNotOfferedAdequateCoverage;
		private System.Windows.Forms.LinkLabel lblLinkNumNoMV;
		private System.Windows.Forms.LinkLabel lblLinkNumAffordable;
		private System.Windows.Forms.LinkLabel lblLinkViewAllResults;
		private System.Windows.Forms.LinkLabel lblLeftTop;
		private System.Windows.Forms.LinkLabel lblRightTop;
		private System.Windows.Forms.LinkLabel lblMiddleTop;
		private System.Windows.Forms.LinkLabel lblLeftMiddle;
		private System.Windows.Forms.LinkLabel lblMiddleMiddle;
		private System.Windows.Forms.LinkLabel lblRightMiddle;
		private System.Windows.Forms.LinkLabel lblLeftBottom;
		private System.Windows.Forms.LinkLabel lblMiddleBottom;
		private System.Windows.Forms.LinkLabel lblRightBottom;
		private System.Windows.Forms.LinkLabel lblNumFullTimeExpectedOffer;
		private System.Windows.Forms.LinkLabel lblNumNewEmpOffers;
		private System.Windows.Forms.LinkLabel lblTrendingFullTime;
		private System.Windows.Forms.LinkLabel lblExpectedFullTimeNextMonth;
		private System.Windows.Forms.LinkLabel lblLinkNewEmployeesNeedOffer;
		private System.Windows.Forms.Label lblReportingYear;
		private LinkLabel lblLinkTrendingFullTime;
		private Label lbbActionItems;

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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.panAcaEmployeeCoverageSummary = new System.Windows.Forms.Panel();
            this.lbbActionItems = new System.Windows.Forms.Label();
            this.lblLinkTrendingFullTime = new System.Windows.Forms.LinkLabel();
            this.lblReportingYear = new System.Windows.Forms.Label();
            this.lblExpectedFullTimeNextMonth = new System.Windows.Forms.LinkLabel();
            this.lblLinkNewEmployeesNeedOffer = new System.Windows.Forms.LinkLabel();
            this.lblLeftBottom = new System.Windows.Forms.LinkLabel();
            this.lblMiddleBottom = new System.Windows.Forms.LinkLabel();
            this.lblRightBottom = new System.Windows.Forms.LinkLabel();
            this.lblRightMiddle = new System.Windows.Forms.LinkLabel();
            this.lblMiddleMiddle = new System.Windows.Forms.LinkLabel();
            this.lblLeftMiddle = new System.Windows.Forms.LinkLabel();
            this.lblLeftTop = new System.Windows.Forms.LinkLabel();
            this.lblMiddleTop = new System.Windows.Forms.LinkLabel();
            this.lblRightTop = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.llblPenaltiesHelp = new System.Windows.Forms.LinkLabel();
            this.lblPenaltiesHelp = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPercentageFullTimeMEC = new System.Windows.Forms.Label();
            this.lblFullTimePercent = new System.Windows.Forms.Label();
            this.lblLinkNumInspected = new System.Windows.Forms.LinkLabel();
            this.lblLinkSelfInsuredForNonFullTime = new System.Windows.Forms.LinkLabel();
            this.lblLinkNotOfferedCoverageButEligible = new System.Windows.Forms.LinkLabel();
            this.lblLinkNumNoMEC = new System.Windows.Forms.LinkLabel();
            this.lblLinkNoDepenentCoverage = new System.Windows.Forms.LinkLabel();
            this.lblLinkNotOfferedAdequateCoverage = new System.Windows.Forms.LinkLabel();
            this.lblLinkNumNoMV = new System.Windows.Forms.LinkLabel();
            this.lblLinkNumAffordable = new System.Windows.Forms.LinkLabel();
            this.lblLinkViewAllResults = new System.Windows.Forms.LinkLabel();
            this.lblNumFullTimeExpectedOffer = new System.Windows.Forms.LinkLabel();
            this.lblTrendingFullTime = new System.Windows.Forms.LinkLabel();
            this.lblNumNewEmpOffers = new System.Windows.Forms.LinkLabel();
            this.lblLinkOfferedAdequateCoverage = new System.Windows.Forms.LinkLabel();
            this.panAcaEmployeeCoverageSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // panAcaEmployeeCoverageSummary
            // 
            this.panAcaEmployeeCoverageSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panAcaEmployeeCoverageSummary.AutoScroll = true;
            this.panAcaEmployeeCoverageSummary.BackColor = System.Drawing.Color.White;
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lbbActionItems);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkTrendingFullTime);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblReportingYear);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblExpectedFullTimeNextMonth);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkNewEmployeesNeedOffer);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLeftBottom);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblMiddleBottom);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblRightBottom);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblRightMiddle);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblMiddleMiddle);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLeftMiddle);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLeftTop);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblMiddleTop);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblRightTop);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblTitle);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblTitleDesc);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.llblPenaltiesHelp);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblPenaltiesHelp);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.label5);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.label4);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblPercentageFullTimeMEC);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblFullTimePercent);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkNumInspected);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkSelfInsuredForNonFullTime);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkNotOfferedCoverageButEligible);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkNumNoMEC);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkNoDepenentCoverage);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkNotOfferedAdequateCoverage);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkNumNoMV);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkNumAffordable);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkViewAllResults);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblNumFullTimeExpectedOffer);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblTrendingFullTime);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblNumNewEmpOffers);
            this.panAcaEmployeeCoverageSummary.Controls.Add(this.lblLinkOfferedAdequateCoverage);
            this.panAcaEmployeeCoverageSummary.Location = new System.Drawing.Point(0, 0);
            this.panAcaEmployeeCoverageSummary.Name = "panAcaEmployeeCoverageSummary";
            this.panAcaEmployeeCoverageSummary.Size = new System.Drawing.Size(1277, 650);
            this.panAcaEmployeeCoverageSummary.TabIndex = 1;
            // 
            // lbbActionItems
            // 
            this.lbbActionItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbbActionItems.Location = new System.Drawing.Point(19, 419);
            this.lbbActionItems.Name = "lbbActionItems";
            this.lbbActionItems.Size = new System.Drawing.Size(1128, 40);
            this.lbbActionItems.TabIndex = 79;
            this.lbbActionItems.Text = "Note: Each of the below items will be pre-filtered and are clickable.  When click" +
    "ed, you will be shown the effected employees in Coverage Variance & Details.";
            // 
            // lblLinkTrendingFullTime
            // 
            this.lblLinkTrendingFullTime.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblLinkTrendingFullTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblLinkTrendingFullTime.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkTrendingFullTime.LinkColor = System.Drawing.Color.Black;
            this.lblLinkTrendingFullTime.Location = new System.Drawing.Point(62, 549);
            this.lblLinkTrendingFullTime.Name = "lblLinkTrendingFullTime";
            this.lblLinkTrendingFullTime.Size = new System.Drawing.Size(609, 37);
            this.lblLinkTrendingFullTime.TabIndex = 78;
            this.lblLinkTrendingFullTime.TabStop = true;
            this.lblLinkTrendingFullTime.Text = "Employees are trending 30+ hours/week in their current measurement period and may" +
    " need to be offered coverage starting in the next administrative period";
            this.lblLinkTrendingFullTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLinkTrendingFullTime.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblLinkTrendingFullTime.Click += new System.EventHandler(this.lblTrendingFullTime_Click);
            // 
            // lblReportingYear
            // 
            this.lblReportingYear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReportingYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportingYear.Location = new System.Drawing.Point(18, 35);
            this.lblReportingYear.Name = "lblReportingYear";
            this.lblReportingYear.Size = new System.Drawing.Size(322, 20);
            this.lblReportingYear.TabIndex = 77;
            this.lblReportingYear.Text = "Reporting Year 0000";
            // 
            // lblExpectedFullTimeNextMonth
            // 
            this.lblExpectedFullTimeNextMonth.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblExpectedFullTimeNextMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblExpectedFullTimeNextMonth.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblExpectedFullTimeNextMonth.LinkColor = System.Drawing.Color.Black;
            this.lblExpectedFullTimeNextMonth.Location = new System.Drawing.Point(62, 504);
            this.lblExpectedFullTimeNextMonth.Name = "lblExpectedFullTimeNextMonth";
            this.lblExpectedFullTimeNextMonth.Size = new System.Drawing.Size(590, 37);
            this.lblExpectedFullTimeNextMonth.TabIndex = 75;
            this.lblExpectedFullTimeNextMonth.TabStop = true;
            this.lblExpectedFullTimeNextMonth.Text = "Employees that are Full-Time and should be offered coverage by the start of the ne" +
    "xt stability period starting within the next month";
            this.lblExpectedFullTimeNextMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExpectedFullTimeNextMonth.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblExpectedFullTimeNextMonth.Click += new System.EventHandler(this.lblNumFullTimeExpectedOffer_Click);
            // 
            // lblLinkNewEmployeesNeedOffer
            // 
            this.lblLinkNewEmployeesNeedOffer.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblLinkNewEmployeesNeedOffer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblLinkNewEmployeesNeedOffer.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkNewEmployeesNeedOffer.LinkColor = System.Drawing.Color.Black;
            this.lblLinkNewEmployeesNeedOffer.Location = new System.Drawing.Point(735, 500);
            this.lblLinkNewEmployeesNeedOffer.Name = "lblLinkNewEmployeesNeedOffer";
            this.lblLinkNewEmployeesNeedOffer.Size = new System.Drawing.Size(524, 41);
            this.lblLinkNewEmployeesNeedOffer.TabIndex = 76;
            this.lblLinkNewEmployeesNeedOffer.TabStop = true;
            this.lblLinkNewEmployeesNeedOffer.Text = "New employees that should be offered coverage by the start of the next month";
            this.lblLinkNewEmployeesNeedOffer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLinkNewEmployeesNeedOffer.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblLinkNewEmployeesNeedOffer.Click += new System.EventHandler(this.lblNumNewEmpOffers_Click);
            // 
            // lblLeftBottom
            // 
            this.lblLeftBottom.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblLeftBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftBottom.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLeftBottom.LinkColor = System.Drawing.Color.Black;
            this.lblLeftBottom.Location = new System.Drawing.Point(155, 322);
            this.lblLeftBottom.Margin = new System.Windows.Forms.Padding(0);
            this.lblLeftBottom.Name = "lblLeftBottom";
            this.lblLeftBottom.Size = new System.Drawing.Size(222, 79);
            this.lblLeftBottom.TabIndex = 66;
            this.lblLeftBottom.TabStop = true;
            this.lblLeftBottom.Text = "Employees are not being offered adequate coverage";
            this.lblLeftBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLeftBottom.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblLeftBottom.Click += new System.EventHandler(this.lblNotOfferedAdequateCoverage_Click);
            // 
            // lblMiddleBottom
            // 
            this.lblMiddleBottom.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblMiddleBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMiddleBottom.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblMiddleBottom.LinkColor = System.Drawing.Color.Black;
            this.lblMiddleBottom.Location = new System.Drawing.Point(561, 323);
            this.lblMiddleBottom.Name = "lblMiddleBottom";
            this.lblMiddleBottom.Size = new System.Drawing.Size(247, 76);
            this.lblMiddleBottom.TabIndex = 68;
            this.lblMiddleBottom.TabStop = true;
            this.lblMiddleBottom.Text = "Employees are not being offered Minimum Value (MV) coverage";
            this.lblMiddleBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMiddleBottom.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblMiddleBottom.Click += new System.EventHandler(this.lblNumNoMV_Click);
            // 
            // lblRightBottom
            // 
            this.lblRightBottom.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblRightBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightBottom.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblRightBottom.LinkColor = System.Drawing.Color.Black;
            this.lblRightBottom.Location = new System.Drawing.Point(985, 323);
            this.lblRightBottom.Name = "lblRightBottom";
            this.lblRightBottom.Size = new System.Drawing.Size(234, 76);
            this.lblRightBottom.TabIndex = 70;
            this.lblRightBottom.TabStop = true;
            this.lblRightBottom.Text = "Employees are not being offered Affordable Coverage";
            this.lblRightBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRightBottom.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblRightBottom.Click += new System.EventHandler(this.lblNumAffordable_Click);
            // 
            // lblRightMiddle
            // 
            this.lblRightMiddle.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblRightMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightMiddle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblRightMiddle.LinkColor = System.Drawing.Color.Black;
            this.lblRightMiddle.Location = new System.Drawing.Point(985, 241);
            this.lblRightMiddle.Name = "lblRightMiddle";
            this.lblRightMiddle.Size = new System.Drawing.Size(234, 73);
            this.lblRightMiddle.TabIndex = 69;
            this.lblRightMiddle.TabStop = true;
            this.lblRightMiddle.Text = "Employees are not being offered coverage for dependents";
            this.lblRightMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRightMiddle.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblRightMiddle.Click += new System.EventHandler(this.lblNoDepenentCoverage_Click);
            // 
            // lblMiddleMiddle
            // 
            this.lblMiddleMiddle.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblMiddleMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMiddleMiddle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblMiddleMiddle.LinkColor = System.Drawing.Color.Black;
            this.lblMiddleMiddle.Location = new System.Drawing.Point(561, 241);
            this.lblMiddleMiddle.Name = "lblMiddleMiddle";
            this.lblMiddleMiddle.Size = new System.Drawing.Size(247, 73);
            this.lblMiddleMiddle.TabIndex = 67;
            this.lblMiddleMiddle.TabStop = true;
            this.lblMiddleMiddle.Text = "Eligible employees are not being offered Minimum Essential Coverage (MEC)";
            this.lblMiddleMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMiddleMiddle.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblMiddleMiddle.Click += new System.EventHandler(this.lblNumNoMEC_Click);
            // 
            // lblLeftMiddle
            // 
            this.lblLeftMiddle.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblLeftMiddle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftMiddle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLeftMiddle.LinkColor = System.Drawing.Color.Black;
            this.lblLeftMiddle.Location = new System.Drawing.Point(155, 241);
            this.lblLeftMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.lblLeftMiddle.Name = "lblLeftMiddle";
            this.lblLeftMiddle.Size = new System.Drawing.Size(222, 73);
            this.lblLeftMiddle.TabIndex = 65;
            this.lblLeftMiddle.TabStop = true;
            this.lblLeftMiddle.Text = "Employees are not being offered any coverage and are eligible";
            this.lblLeftMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLeftMiddle.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblLeftMiddle.Click += new System.EventHandler(this.lblNotOfferedCoverageButEligible_Click);
            // 
            // lblLeftTop
            // 
            this.lblLeftTop.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblLeftTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftTop.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLeftTop.LinkColor = System.Drawing.Color.Black;
            this.lblLeftTop.Location = new System.Drawing.Point(155, 159);
            this.lblLeftTop.Margin = new System.Windows.Forms.Padding(0);
            this.lblLeftTop.Name = "lblLeftTop";
            this.lblLeftTop.Size = new System.Drawing.Size(222, 69);
            this.lblLeftTop.TabIndex = 62;
            this.lblLeftTop.TabStop = true;
            this.lblLeftTop.Text = "Employees\' health insurance coverage was inspected";
            this.lblLeftTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLeftTop.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblLeftTop.Click += new System.EventHandler(this.lblNumInspected_Click);
            // 
            // lblMiddleTop
            // 
            this.lblMiddleTop.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblMiddleTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMiddleTop.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblMiddleTop.LinkColor = System.Drawing.Color.Black;
            this.lblMiddleTop.Location = new System.Drawing.Point(561, 156);
            this.lblMiddleTop.Name = "lblMiddleTop";
            this.lblMiddleTop.Size = new System.Drawing.Size(247, 74);
            this.lblMiddleTop.TabIndex = 63;
            this.lblMiddleTop.TabStop = true;
            this.lblMiddleTop.Text = "Employees are being offered adequate coverage";
            this.lblMiddleTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMiddleTop.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblMiddleTop.Click += new System.EventHandler(this.lblOfferedAdequateCoverage_Click);
            // 
            // lblRightTop
            // 
            this.lblRightTop.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblRightTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightTop.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblRightTop.LinkColor = System.Drawing.Color.Black;
            this.lblRightTop.Location = new System.Drawing.Point(985, 159);
            this.lblRightTop.Name = "lblRightTop";
            this.lblRightTop.Size = new System.Drawing.Size(234, 69);
            this.lblRightTop.TabIndex = 64;
            this.lblRightTop.TabStop = true;
            this.lblRightTop.Text = "Non Full-Time employees have been offered and enrolled in self-insured coverage";
            this.lblRightTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRightTop.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblRightTop.Click += new System.EventHandler(this.lblSelfInsuredForNonFullTime_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(18, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(411, 20);
            this.lblTitle.TabIndex = 51;
            this.lblTitle.Text = "Affordable Care Act Coverage Verification Results";
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitleDesc.AutoSize = true;
            this.lblTitleDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleDesc.Location = new System.Drawing.Point(19, 60);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(885, 17);
            this.lblTitleDesc.TabIndex = 50;
            this.lblTitleDesc.Text = "Click any of the links below to view pre-filtered Coverage results. If you wish t" +
    "o view results for all employees, click the “View All Results” link.";
            // 
            // llblPenaltiesHelp
            // 
            this.llblPenaltiesHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.llblPenaltiesHelp.AutoSize = true;
            this.llblPenaltiesHelp.Location = new System.Drawing.Point(18, 614);
            this.llblPenaltiesHelp.Name = "llblPenaltiesHelp";
            this.llblPenaltiesHelp.Size = new System.Drawing.Size(469, 13);
            this.llblPenaltiesHelp.TabIndex = 48;
            this.llblPenaltiesHelp.TabStop = true;
            this.llblPenaltiesHelp.Text = "Click here for additional IRS reference regarding ACA penalties (reference pages " +
    "18-19, section O)";
            this.llblPenaltiesHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblPenaltiesHelp_LinkClicked);
            // 
            // lblPenaltiesHelp
            // 
            this.lblPenaltiesHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPenaltiesHelp.AutoSize = true;
            this.lblPenaltiesHelp.Location = new System.Drawing.Point(18, 601);
            this.lblPenaltiesHelp.Name = "lblPenaltiesHelp";
            this.lblPenaltiesHelp.Size = new System.Drawing.Size(588, 13);
            this.lblPenaltiesHelp.TabIndex = 47;
            this.lblPenaltiesHelp.Text = "Note: You may be liable for penalties for any eligible employee that is not being" +
    " offered coverage or coverage is inadequate.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(687, 477);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "New Employees";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(18, 477);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(195, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Upcoming Action Items";
            // 
            // lblPercentageFullTimeMEC
            // 
            this.lblPercentageFullTimeMEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercentageFullTimeMEC.Location = new System.Drawing.Point(234, 87);
            this.lblPercentageFullTimeMEC.Name = "lblPercentageFullTimeMEC";
            this.lblPercentageFullTimeMEC.Size = new System.Drawing.Size(584, 72);
            this.lblPercentageFullTimeMEC.TabIndex = 5;
            this.lblPercentageFullTimeMEC.Text = "of Full-Time employees are being offered Minimum Essential Coverage (MEC).  You a" +
    "re required to cover at least [...]% for the [...] calendar year.";
            this.lblPercentageFullTimeMEC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFullTimePercent
            // 
            this.lblFullTimePercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFullTimePercent.ForeColor = System.Drawing.Color.Indigo;
            this.lblFullTimePercent.Location = new System.Drawing.Point(9, 87);
            this.lblFullTimePercent.Margin = new System.Windows.Forms.Padding(0);
            this.lblFullTimePercent.Name = "lblFullTimePercent";
            this.lblFullTimePercent.Size = new System.Drawing.Size(224, 72);
            this.lblFullTimePercent.TabIndex = 4;
            this.lblFullTimePercent.Text = "000.00%";
            this.lblFullTimePercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLinkNumInspected
            // 
            this.lblLinkNumInspected.ActiveLinkColor = System.Drawing.Color.Indigo;
            this.lblLinkNumInspected.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblLinkNumInspected.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkNumInspected.LinkColor = System.Drawing.Color.Indigo;
            this.lblLinkNumInspected.Location = new System.Drawing.Point(23, 169);
            this.lblLinkNumInspected.Name = "lblLinkNumInspected";
            this.lblLinkNumInspected.Size = new System.Drawing.Size(140, 69);
            this.lblLinkNumInspected.TabIndex = 52;
            this.lblLinkNumInspected.TabStop = true;
            this.lblLinkNumInspected.Text = "0000";
            this.lblLinkNumInspected.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblLinkNumInspected.VisitedLinkColor = System.Drawing.Color.Indigo;
            this.lblLinkNumInspected.Click += new System.EventHandler(this.lblNumInspected_Click);
            // 
            // lblLinkSelfInsuredForNonFullTime
            // 
            this.lblLinkSelfInsuredForNonFullTime.ActiveLinkColor = System.Drawing.Color.Indigo;
            this.lblLinkSelfInsuredForNonFullTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblLinkSelfInsuredForNonFullTime.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkSelfInsuredForNonFullTime.LinkColor = System.Drawing.Color.Indigo;
            this.lblLinkSelfInsuredForNonFullTime.Location = new System.Drawing.Point(853, 169);
            this.lblLinkSelfInsuredForNonFullTime.Name = "lblLinkSelfInsuredForNonFullTime";
            this.lblLinkSelfInsuredForNonFullTime.Size = new System.Drawing.Size(140, 69);
            this.lblLinkSelfInsuredForNonFullTime.TabIndex = 54;
            this.lblLinkSelfInsuredForNonFullTime.TabStop = true;
            this.lblLinkSelfInsuredForNonFullTime.Text = "0000";
            this.lblLinkSelfInsuredForNonFullTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblLinkSelfInsuredForNonFullTime.VisitedLinkColor = System.Drawing.Color.Indigo;
            this.lblLinkSelfInsuredForNonFullTime.Click += new System.EventHandler(this.lblSelfInsuredForNonFullTime_Click);
            // 
            // lblLinkNotOfferedCoverageButEligible
            // 
            this.lblLinkNotOfferedCoverageButEligible.ActiveLinkColor = System.Drawing.Color.Red;
            this.lblLinkNotOfferedCoverageButEligible.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblLinkNotOfferedCoverageButEligible.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkNotOfferedCoverageButEligible.LinkColor = System.Drawing.Color.Red;
            this.lblLinkNotOfferedCoverageButEligible.Location = new System.Drawing.Point(23, 249);
            this.lblLinkNotOfferedCoverageButEligible.Name = "lblLinkNotOfferedCoverageButEligible";
            this.lblLinkNotOfferedCoverageButEligible.Size = new System.Drawing.Size(140, 69);
            this.lblLinkNotOfferedCoverageButEligible.TabIndex = 55;
            this.lblLinkNotOfferedCoverageButEligible.TabStop = true;
            this.lblLinkNotOfferedCoverageButEligible.Text = "0000";
            this.lblLinkNotOfferedCoverageButEligible.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblLinkNotOfferedCoverageButEligible.VisitedLinkColor = System.Drawing.Color.Red;
            this.lblLinkNotOfferedCoverageButEligible.Click += new System.EventHandler(this.lblNotOfferedCoverageButEligible_Click);
            // 
            // lblLinkNumNoMEC
            // 
            this.lblLinkNumNoMEC.ActiveLinkColor = System.Drawing.Color.Red;
            this.lblLinkNumNoMEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblLinkNumNoMEC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkNumNoMEC.LinkColor = System.Drawing.Color.Red;
            this.lblLinkNumNoMEC.Location = new System.Drawing.Point(429, 249);
            this.lblLinkNumNoMEC.Name = "lblLinkNumNoMEC";
            this.lblLinkNumNoMEC.Size = new System.Drawing.Size(140, 69);
            this.lblLinkNumNoMEC.TabIndex = 56;
            this.lblLinkNumNoMEC.TabStop = true;
            this.lblLinkNumNoMEC.Text = "0000";
            this.lblLinkNumNoMEC.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblLinkNumNoMEC.VisitedLinkColor = System.Drawing.Color.Red;
            this.lblLinkNumNoMEC.Click += new System.EventHandler(this.lblNumNoMEC_Click);
            // 
            // lblLinkNoDepenentCoverage
            // 
            this.lblLinkNoDepenentCoverage.ActiveLinkColor = System.Drawing.Color.Red;
            this.lblLinkNoDepenentCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblLinkNoDepenentCoverage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkNoDepenentCoverage.LinkColor = System.Drawing.Color.Red;
            this.lblLinkNoDepenentCoverage.Location = new System.Drawing.Point(853, 249);
            this.lblLinkNoDepenentCoverage.Name = "lblLinkNoDepenentCoverage";
            this.lblLinkNoDepenentCoverage.Size = new System.Drawing.Size(140, 69);
            this.lblLinkNoDepenentCoverage.TabIndex = 57;
            this.lblLinkNoDepenentCoverage.TabStop = true;
            this.lblLinkNoDepenentCoverage.Text = "0000";
            this.lblLinkNoDepenentCoverage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblLinkNoDepenentCoverage.VisitedLinkColor = System.Drawing.Color.Red;
            this.lblLinkNoDepenentCoverage.Click += new System.EventHandler(this.lblNoDepenentCoverage_Click);
            // 
            // lblLinkNotOfferedAdequateCoverage
            // 
            this.lblLinkNotOfferedAdequateCoverage.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.lblLinkNotOfferedAdequateCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblLinkNotOfferedAdequateCoverage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkNotOfferedAdequateCoverage.LinkColor = System.Drawing.Color.DarkOrange;
            this.lblLinkNotOfferedAdequateCoverage.Location = new System.Drawing.Point(23, 332);
            this.lblLinkNotOfferedAdequateCoverage.Name = "lblLinkNotOfferedAdequateCoverage";
            this.lblLinkNotOfferedAdequateCoverage.Size = new System.Drawing.Size(140, 69);
            this.lblLinkNotOfferedAdequateCoverage.TabIndex = 58;
            this.lblLinkNotOfferedAdequateCoverage.TabStop = true;
            this.lblLinkNotOfferedAdequateCoverage.Text = "0000";
            this.lblLinkNotOfferedAdequateCoverage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblLinkNotOfferedAdequateCoverage.VisitedLinkColor = System.Drawing.Color.DarkOrange;
            this.lblLinkNotOfferedAdequateCoverage.Click += new System.EventHandler(this.lblNotOfferedAdequateCoverage_Click);
            // 
            // lblLinkNumNoMV
            // 
            this.lblLinkNumNoMV.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.lblLinkNumNoMV.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblLinkNumNoMV.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkNumNoMV.LinkColor = System.Drawing.Color.DarkOrange;
            this.lblLinkNumNoMV.Location = new System.Drawing.Point(430, 330);
            this.lblLinkNumNoMV.Name = "lblLinkNumNoMV";
            this.lblLinkNumNoMV.Size = new System.Drawing.Size(140, 69);
            this.lblLinkNumNoMV.TabIndex = 59;
            this.lblLinkNumNoMV.TabStop = true;
            this.lblLinkNumNoMV.Text = "0000";
            this.lblLinkNumNoMV.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblLinkNumNoMV.VisitedLinkColor = System.Drawing.Color.DarkOrange;
            this.lblLinkNumNoMV.Click += new System.EventHandler(this.lblNumNoMV_Click);
            // 
            // lblLinkNumAffordable
            // 
            this.lblLinkNumAffordable.ActiveLinkColor = System.Drawing.Color.DarkOrange;
            this.lblLinkNumAffordable.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblLinkNumAffordable.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkNumAffordable.LinkColor = System.Drawing.Color.DarkOrange;
            this.lblLinkNumAffordable.Location = new System.Drawing.Point(853, 332);
            this.lblLinkNumAffordable.Name = "lblLinkNumAffordable";
            this.lblLinkNumAffordable.Size = new System.Drawing.Size(140, 69);
            this.lblLinkNumAffordable.TabIndex = 60;
            this.lblLinkNumAffordable.TabStop = true;
            this.lblLinkNumAffordable.Text = "0000";
            this.lblLinkNumAffordable.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblLinkNumAffordable.VisitedLinkColor = System.Drawing.Color.DarkOrange;
            this.lblLinkNumAffordable.Click += new System.EventHandler(this.lblNumAffordable_Click);
            // 
            // lblLinkViewAllResults
            // 
            this.lblLinkViewAllResults.ActiveLinkColor = System.Drawing.Color.Indigo;
            this.lblLinkViewAllResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLinkViewAllResults.AutoSize = true;
            this.lblLinkViewAllResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblLinkViewAllResults.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkViewAllResults.LinkColor = System.Drawing.Color.Indigo;
            this.lblLinkViewAllResults.Location = new System.Drawing.Point(985, 105);
            this.lblLinkViewAllResults.Name = "lblLinkViewAllResults";
            this.lblLinkViewAllResults.Size = new System.Drawing.Size(225, 31);
            this.lblLinkViewAllResults.TabIndex = 61;
            this.lblLinkViewAllResults.TabStop = true;
            this.lblLinkViewAllResults.Text = "View All Results";
            this.lblLinkViewAllResults.VisitedLinkColor = System.Drawing.Color.Indigo;
            this.lblLinkViewAllResults.Click += new System.EventHandler(this.llViewAllResults_Click);
            // 
            // lblNumFullTimeExpectedOffer
            // 
            this.lblNumFullTimeExpectedOffer.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblNumFullTimeExpectedOffer.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.lblNumFullTimeExpectedOffer.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblNumFullTimeExpectedOffer.LinkColor = System.Drawing.Color.Black;
            this.lblNumFullTimeExpectedOffer.Location = new System.Drawing.Point(3, 512);
            this.lblNumFullTimeExpectedOffer.Name = "lblNumFullTimeExpectedOffer";
            this.lblNumFullTimeExpectedOffer.Size = new System.Drawing.Size(63, 32);
            this.lblNumFullTimeExpectedOffer.TabIndex = 71;
            this.lblNumFullTimeExpectedOffer.TabStop = true;
            this.lblNumFullTimeExpectedOffer.Text = "000";
            this.lblNumFullTimeExpectedOffer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblNumFullTimeExpectedOffer.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblNumFullTimeExpectedOffer.Click += new System.EventHandler(this.lblNumFullTimeExpectedOffer_Click);
            // 
            // lblTrendingFullTime
            // 
            this.lblTrendingFullTime.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblTrendingFullTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.lblTrendingFullTime.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblTrendingFullTime.LinkColor = System.Drawing.Color.Black;
            this.lblTrendingFullTime.Location = new System.Drawing.Point(3, 552);
            this.lblTrendingFullTime.Name = "lblTrendingFullTime";
            this.lblTrendingFullTime.Size = new System.Drawing.Size(63, 32);
            this.lblTrendingFullTime.TabIndex = 73;
            this.lblTrendingFullTime.TabStop = true;
            this.lblTrendingFullTime.Text = "000";
            this.lblTrendingFullTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblTrendingFullTime.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblTrendingFullTime.Click += new System.EventHandler(this.lblTrendingFullTime_Click);
            // 
            // lblNumNewEmpOffers
            // 
            this.lblNumNewEmpOffers.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblNumNewEmpOffers.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.lblNumNewEmpOffers.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblNumNewEmpOffers.LinkColor = System.Drawing.Color.Black;
            this.lblNumNewEmpOffers.Location = new System.Drawing.Point(676, 509);
            this.lblNumNewEmpOffers.Name = "lblNumNewEmpOffers";
            this.lblNumNewEmpOffers.Size = new System.Drawing.Size(63, 32);
            this.lblNumNewEmpOffers.TabIndex = 72;
            this.lblNumNewEmpOffers.TabStop = true;
            this.lblNumNewEmpOffers.Text = "000";
            this.lblNumNewEmpOffers.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblNumNewEmpOffers.VisitedLinkColor = System.Drawing.Color.Black;
            this.lblNumNewEmpOffers.Click += new System.EventHandler(this.lblNumNewEmpOffers_Click);
            // 
            // lblLinkOfferedAdequateCoverage
            // 
            this.lblLinkOfferedAdequateCoverage.ActiveLinkColor = System.Drawing.Color.Indigo;
            this.lblLinkOfferedAdequateCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblLinkOfferedAdequateCoverage.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblLinkOfferedAdequateCoverage.LinkColor = System.Drawing.Color.Indigo;
            this.lblLinkOfferedAdequateCoverage.Location = new System.Drawing.Point(429, 169);
            this.lblLinkOfferedAdequateCoverage.Name = "lblLinkOfferedAdequateCoverage";
            this.lblLinkOfferedAdequateCoverage.Size = new System.Drawing.Size(140, 69);
            this.lblLinkOfferedAdequateCoverage.TabIndex = 53;
            this.lblLinkOfferedAdequateCoverage.TabStop = true;
            this.lblLinkOfferedAdequateCoverage.Text = "0000";
            this.lblLinkOfferedAdequateCoverage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblLinkOfferedAdequateCoverage.VisitedLinkColor = System.Drawing.Color.Indigo;
            this.lblLinkOfferedAdequateCoverage.Click += new System.EventHandler(this.lblOfferedAdequateCoverage_Click);
            // 
            // ResultsSummaryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panAcaEmployeeCoverageSummary);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ResultsSummaryPanel";
            this.Size = new System.Drawing.Size(1280, 650);
            this.panAcaEmployeeCoverageSummary.ResumeLayout(false);
            this.panAcaEmployeeCoverageSummary.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
