/*
 * Fills a coverage summary panel with counts computed from a list of per-employee coverage
 * results, and turns clicks on those counts into either a filter request for the hosting form or
 * an Excel export. UpdatePanel stores the data source, results and year that every later step
 * reads, rewrites the captions, recomputes every count and finally recolors the numbers from the
 * label texts it just wrote. Clicks on the upper grid store a filter value in FilterMode, raise
 * SetFilterToFormEventHandler and hide the panel. Clicks on the three lower counts write a
 * data-source table to a new file in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using IDpiDataSource.Models;

using Syvetix.AffordableCareAct;
using Syvetix.GSUtils;

using System.Data;
using System.Drawing;
using System.IO;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
	public partial class ResultsSummaryPanel : UserControl
	{
		#region Event Handlers
		/// <summary>
		/// Delegate field raised with this panel as sender; subscribers are expected to read
		/// FilterMode, which is always set before the call.
		/// </summary>
		internal EventHandler SetFilterToFormEventHandler;
		#endregion
		#region Constructors
		/// <summary>
		/// Controls, captions and placeholder texts come from InitializeComponent; no data is shown
		/// until UpdatePanel runs.
		/// </summary>
		public ResultsSummaryPanel()
		{
			InitializeComponent();
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// Used in Export
		/// </summary>
		private IDpiDataSource TrackerDataSource { get; set; }

		/// <summary>
		/// Used to Get the List that feeds other displays for this panel.
		/// </summary>
		private List<AcaCoverageResult> EmployeeResults { get; set; }

		public string NumberInspected
		{
			// Returns the label text, so it reads the designer placeholder until
			// RefreshValidationSummaries has run.
			get { return this.lblLinkNumInspected.Text; }
		}
		#endregion
		#region Public Methods

		/// <summary>
		/// Should be Called before the form is shown.
		/// </summary>
		public void UpdatePanel(IDpiAcaTrackerDataSource trackerDataSource, List<AcaCoverageResult> employeeResults, string companyID, int reportingYear, bool isAggregatedOptionSelected)
		{
			// The as cast leaves TrackerDataSource null when the object does not implement
			// IDpiDataSource; the export handlers then do nothing when clicked.
			this.TrackerDataSource = trackerDataSource as IDpiDataSource;

			this.EmployeeResults = employeeResults;

			// ReportingYear must be set before the next two calls, since both the caption text and
			// the year filter on the results read it.
			this.ReportingYear = reportingYear;

			// Captions are rewritten before the counts so that the required percentage and year in
			// the MEC sentence match the year being counted.
			this.UpdateDisplayText(isAggregatedOptionSelected);

			this.RefreshValidationSummaries(companyID, isAggregatedOptionSelected);

			this.lblReportingYear.Text = $"Reporting Year {reportingYear}";
		}
		#endregion
		#region Private Properties

		/// <summary>
		/// Defaults to current year.  Set in UpdatePanel
		/// </summary>
		private int ReportingYear { get; set; } = DateTime.Now.Year;
		#endregion
		#region Private Methods
		/// <summary>
		/// Reads back the label texts that RefreshValidationSummaries wrote, so it must run after
		/// them. Zero counts turn Indigo; nonzero counts turn Red for missing coverage, MEC or
		/// dependent coverage, and DarkOrange for MV, affordability or overall adequacy.
		/// </summary>
		private void ColorNumbers()
		{
			// A failed parse returns -1, which stays below any non-negative requirement and so
			// turns the percentage red.
			if (this.ParseFullTimePercent() >= AcaEngine.RequiredMECCoveragePercentageForYear(this.ReportingYear))
			{
				this.lblFullTimePercent.ForeColor = Color.Indigo;
			}
			else
			{
				this.lblFullTimePercent.ForeColor = Color.Red;
			}

			// The comparison is on text, so only the exact string "0" counts as zero.
			if (this.lblLinkNotOfferedCoverageButEligible.Text.Equals("0"))
			{
				this.lblLinkNotOfferedCoverageButEligible.VisitedLinkColor = this.lblLinkNotOfferedCoverageButEligible.LinkColor = this.lblLinkNotOfferedCoverageButEligible.ActiveLinkColor = Color.Indigo;
			}
			else
			{
				this.lblLinkNotOfferedCoverageButEligible.VisitedLinkColor = this.lblLinkNotOfferedCoverageButEligible.LinkColor = this.lblLinkNotOfferedCoverageButEligible.ActiveLinkColor = Color.Red;
			}

			if (this.lblLinkNumNoMEC.Text.Equals("0"))
			{
				this.lblLinkNumNoMEC.VisitedLinkColor = this.lblLinkNumNoMEC.LinkColor = this.lblLinkNumNoMEC.ActiveLinkColor = Color.Indigo;
			}
			else
			{
				this.lblLinkNumNoMEC.VisitedLinkColor = this.lblLinkNumNoMEC.LinkColor = this.lblLinkNumNoMEC.ActiveLinkColor = Color.Red;
			}

			if (this.lblLinkNoDepenentCoverage.Text.Equals("0"))
			{
				this.lblLinkNoDepenentCoverage.VisitedLinkColor = this.lblLinkNoDepenentCoverage.LinkColor = this.lblLinkNoDepenentCoverage.ActiveLinkColor = Color.Indigo;
			}
			else
			{
				this.lblLinkNoDepenentCoverage.VisitedLinkColor = this.lblLinkNoDepenentCoverage.LinkColor = this.lblLinkNoDepenentCoverage.ActiveLinkColor = Color.Red;
			}

			if (this.lblLinkNotOfferedAdequateCoverage.Text.Equals("0"))
			{
				this.lblLinkNotOfferedAdequateCoverage.VisitedLinkColor = this.lblLinkNotOfferedAdequateCoverage.LinkColor = this.lblLinkNotOfferedAdequateCoverage.ActiveLinkColor = Color.Indigo;
			}
			else
			{
				this.lblLinkNotOfferedAdequateCoverage.VisitedLinkColor = this.lblLinkNotOfferedAdequateCoverage.LinkColor = this.lblLinkNotOfferedAdequateCoverage.ActiveLinkColor = Color.DarkOrange;
			}

			if (this.lblLinkNumNoMV.Text.Equals("0"))
			{
				this.lblLinkNumNoMV.VisitedLinkColor = this.lblLinkNumNoMV.LinkColor = this.lblLinkNumNoMV.ActiveLinkColor = Color.Indigo;
			}
			else
			{
				this.lblLinkNumNoMV.VisitedLinkColor = this.lblLinkNumNoMV.LinkColor = this.lblLinkNumNoMV.ActiveLinkColor = Color.DarkOrange;
			}

			if (this.lblLinkNumAffordable.Text.Equals("0"))
			{
				this.lblLinkNumAffordable.VisitedLinkColor = this.lblLinkNumAffordable.LinkColor = this.lblLinkNumAffordable.ActiveLinkColor = Color.Indigo;
			}
			else
			{
				this.lblLinkNumAffordable.VisitedLinkColor = this.lblLinkNumAffordable.LinkColor = this.lblLinkNumAffordable.ActiveLinkColor = Color.DarkOrange;
			}
		}
		private decimal ParseFullTimePercent()
		{
			// Drops the last character, the trailing percent sign, so "85.5%" parses as 85.5. The
			// text must not be empty, or Remove is given a negative index and throws.
			string fixedString = this.lblFullTimePercent.Text.Remove(this.lblFullTimePercent.Text.Length - 1);
			decimal returnDecimal = default;
			return decimal.TryParse(fixedString, out returnDecimal) ? returnDecimal : -1;
		}
		/// <summary>
		/// Both branches produce the same nine captions; aggregated mode only adds the word
		/// aggregated. The MEC sentence embeds ReportingYear and its required percentage, so the
		/// caption is current only if the year has already been set.
		/// </summary>
		public void UpdateDisplayText(bool isAggregatedOptionSelected)
		{
			if (isAggregatedOptionSelected)
			{
				this.lblPercentageFullTimeMEC.Text = $"of aggregated full-time employees are being offered minimum essential coverage.  You are required to cover at least {AcaEngine.RequiredMECCoveragePercentageForYear(this.ReportingYear)}% for the {this.ReportingYear} calendar year.";
				this.lblLeftTop.Text = "Aggregated employees' health insurance coverage was inspected";
				this.lblMiddleTop.Text = "Aggregated employees are being offered adequate coverage";
				this.lblRightTop.Text = "Aggregated Non Full-Time employees have been offered and enrolled in self-insured coverage";
				this.lblLeftMiddle.Text = "Aggregated employees are not being offered any coverage and are eligible";
				this.lblMiddleMiddle.Text = "Eligible aggregated employees are not being offered Minimum Essential Coverage (MEC)";
				this.lblRightMiddle.Text = "Aggregated employees are not being offered coverage for dependents";
				this.lblLeftBottom.Text = "Aggregated employees are not being offered adequate coverage";
				this.lblMiddleBottom.Text = "Aggregated employees are not being offered Minimum Value (MV) coverage";
				this.lblRightBottom.Text = "Aggregated employees are not being offered Affordable Coverage";
			}
			else
			{
				this.lblPercentageFullTimeMEC.Text = $"of Full-Time employees are being offered Minimum Essential Coverage (MEC).  You are required to cover at least {AcaEngine.RequiredMECCoveragePercentageForYear(this.ReportingYear)}% for the {this.ReportingYear} calendar year.";
				this.lblLeftTop.Text = "Employees' health insurance coverage was inspected";
				this.lblMiddleTop.Text = "Employees are being offered adequate coverage";
				this.lblRightTop.Text = "Non Full-Time employees have been offered and enrolled in self-insured coverage";
				this.lblLeftMiddle.Text = "Employees are not being offered any coverage and are eligible";
				this.lblMiddleMiddle.Text = "Eligible employees are not being offered Minimum Essential Coverage (MEC)";
				this.lblRightMiddle.Text = "Employees are not being offered coverage for dependents";
				this.lblLeftBottom.Text = "Employees are not being offered adequate coverage";
				this.lblMiddleBottom.Text = "Employees are not being offered Minimum Value (MV) coverage";
				this.lblRightBottom.Text = "Employees are not being offered Affordable Coverage";
			}
		}

		public void RefreshValidationSummaries(string companyID, bool isAggregatedOptionSelected)
		{
			List<AcaCoverageResult> aggregatedEmployeeResults = new List<AcaCoverageResult>();

			List<AcaCoverageResult> fullTimeResults = new List<AcaCoverageResult>();

			if (isAggregatedOptionSelected)
			{
				// Aggregated mode keeps every company's results for the reporting year; the other
				// branch also requires a matching companyID.
				aggregatedEmployeeResults = this.EmployeeResults.Where(emp => emp.Year == this.ReportingYear).ToList();

				fullTimeResults = aggregatedEmployeeResults.Where(emp => emp.WasFullTimeThisYear).ToList();

			}
			else
			{
				aggregatedEmployeeResults = this.EmployeeResults.Where(emp => emp.Year == this.ReportingYear && companyID == emp.CompanyID).ToList();

				fullTimeResults = aggregatedEmployeeResults.Where(emp => emp.WasFullTimeThisYear && companyID == emp.CompanyID).ToList();
			}
			int fullTimeCount = fullTimeResults.Count();

			int fullTimeWithoutCoverage = fullTimeResults.Count(emp => !emp.CoverageOffered);

			// Counts anyone who was full-time this year or was a non-full-time self-insured
			// employee, so the inspected total can exceed the full-time total.
			this.lblLinkNumInspected.Text = aggregatedEmployeeResults.Count(emp => emp.IsNonFullTimeSelfInsured || emp.WasFullTimeThisYear).ToString();

			// Every coverage count below is taken over full-time results only, except the
			// self-insured count, which uses the wider list.
			this.lblLinkOfferedAdequateCoverage.Text = fullTimeResults.Count(emp => emp.CoverageStatuses.Contains(AcaShortCoverageStatusForFilter.ValidAdequateCoverage)).ToString();

			this.lblLinkSelfInsuredForNonFullTime.Text = aggregatedEmployeeResults.Count(emp => emp.IsNonFullTimeSelfInsured).ToString();

			this.lblLinkNotOfferedCoverageButEligible.Text = fullTimeWithoutCoverage.ToString();

			this.lblLinkNumNoMEC.Text = fullTimeResults.Count(emp => !emp.CoverageIsMEC).ToString();

			this.lblLinkNoDepenentCoverage.Text = fullTimeResults.Count(emp => !emp.DependentsOffered).ToString();

			// An employee fails here if any one of four checks fails, so this count is never lower
			// than the MEC, MV, affordability or dependent count on its own.
			this.lblLinkNotOfferedAdequateCoverage.Text = fullTimeResults.Count(d => !d.DependentsOffered || !d.CoverageIsMV || !d.CoverageIsAffordable || !d.CoverageIsMEC).ToString();

			this.lblLinkNumNoMV.Text = fullTimeResults.Count(emp => !emp.CoverageIsMV).ToString();

			this.lblLinkNumAffordable.Text = fullTimeResults.Count(emp => !emp.CoverageIsAffordable).ToString();

			// Share of full-time employees who were offered coverage. For example, 40 full-time
			// with 6 not offered gives (40 - 6) / 40 * 100 = 85. With no full-time employees the
			// divisor becomes 1 and the numerator 0, so the result is 0 rather than a division by
			// zero.
			decimal mecPercentage = ((decimal)fullTimeCount - fullTimeWithoutCoverage) / (fullTimeCount == 0 ? (decimal)1 : fullTimeCount) * 100;

			this.lblFullTimePercent.Text = $"{Math.Round(mecPercentage, 2)}%";

			// These three counts come straight from the data source rather than from
			// EmployeeResults, so the year and company filters above do not apply to them.
			// TrackerDataSource is dereferenced without a check here.
			this.lblNumFullTimeExpectedOffer.Text = this.TrackerDataSource.GetRecentlyFullTimeEmployeesThatNeedCoverageNextStabilityPeriodCount().ToString();

			this.lblTrendingFullTime.Text = this.TrackerDataSource.GetTrendingFullTimeEmployeeCount().ToString();

			this.lblNumNewEmpOffers.Text = this.TrackerDataSource.GetNewEmployeesNeedCoverageNextMonthCount().ToString();

			// Must stay last, because ColorNumbers reads the percentage and count texts set above.
			this.ColorNumbers();
		}
		private void llblPenaltiesHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Hands the reference document's address to the shell, which opens it in the system's
			// default handler.
			Process.Start("https://www.irs.gov/pub/irs-pdf/i1099gi.pdf#18");
		}
		/// <summary>
		/// The filter is stored before the delegate is raised so the subscriber sees the new value;
		/// the panel then hides itself.
		/// </summary>
		private void SetFilterForForm(AcaShortCoverageStatusForFilter filterMode, EventArgs e)
		{
			this.FilterMode = filterMode;
			this.SetFilter(e);
			this.Visible = false;
		}

		internal AcaShortCoverageStatusForFilter FilterMode { get; set; }
		private void SetFilter(EventArgs e)
		{
			this.SetFilterToFormEventHandler?.Invoke(this, e);
		}
		#endregion
		#region Event Handlers

		/// <summary>
		/// Both the inspected count and its caption are wired here, and it sends the same None
		/// filter as View All Results.
		/// </summary>
		private void lblNumInspected_Click(object sender, EventArgs e)
		{
			this.SetFilterForForm(AcaShortCoverageStatusForFilter.None, e);
		}

		private void lblOfferedAdequateCoverage_Click(object sender, EventArgs e)
		{
			this.SetFilterForForm(AcaShortCoverageStatusForFilter.ValidAdequateCoverage, e);
		}

		private void lblSelfInsuredForNonFullTime_Click(object sender, EventArgs e)
		{
			this.SetFilterForForm(AcaShortCoverageStatusForFilter.NotFullTimeSelfInsured, e);
		}

		private void lblNotOfferedCoverageButEligible_Click(object sender, EventArgs e)
		{
			this.SetFilterForForm(AcaShortCoverageStatusForFilter.NotEnrolledCanBeNonFT, e);
		}

		private void lblNumNoMEC_Click(object sender, EventArgs e)
		{
			this.SetFilterForForm(AcaShortCoverageStatusForFilter.NotMEC, e);
		}

		private void lblNoDepenentCoverage_Click(object sender, EventArgs e)
		{
			this.SetFilterForForm(AcaShortCoverageStatusForFilter.NotDependentCoverage, e);
		}

		private void lblNotOfferedAdequateCoverage_Click(object sender, EventArgs e)
		{
			this.SetFilterForForm(AcaShortCoverageStatusForFilter.NotAdequateCoverage, e);
		}

		private void lblNumNoMV_Click(object sender, EventArgs e)
		{
			this.SetFilterForForm(AcaShortCoverageStatusForFilter.NotMV, e);
		}

		private void lblNumAffordable_Click(object sender, EventArgs e)
		{
			this.SetFilterForForm(AcaShortCoverageStatusForFilter.NonAffordableCoverage, e);
		}

		private void llViewAllResults_Click(object sender, EventArgs e)
		{
			this.SetFilterForForm(AcaShortCoverageStatusForFilter.None, e);
		}

		/// <summary>
		/// Exports recently full-time employees to a new file in the temp folder. If the first name
		/// ("ACA Status Changed to FT-1.xls") exists, the loop tries "…-1 .xls", then "…-2 .xls",
		/// and so on, each of which has a space before the extension.
		/// </summary>
		private void lblNumFullTimeExpectedOffer_Click(object sender, EventArgs e)
		{
			string fileNameBase = "ACA Status Changed to FT";
			string fileName = Path.Combine(Path.GetTempPath(), fileNameBase + "-1" + ".xls");
			int count = 1;

			while (File.Exists(fileName))
			{
				fileName = Path.Combine(Path.GetTempPath(), $"{fileNameBase}-{count} .xls");
				count++;
			}
			string worksheetName = "Affordable Care Act Recently Full-Time Employees Requiring an Offer of Coverage before Next Stability Period Start";
			string worksheetNameTab = "";

			// With no data source, the click silently does nothing. Any failure while writing is
			// logged and reported to the user instead of being thrown.
			if (this.TrackerDataSource != null)
			{
				try
				{
					SqlUtils.WriteTableToExcel(TrackerDataSource.GetRecentlyFullTimeEmployeesThatNeedCoverageNextStabilityPeriod(), fileName, worksheetName, worksheetNameTab);
				}
				catch (Exception ex)
				{
					Logger.WriteToLog("Error Exporting to Excel", ex);
					VisualUtils.ShowError(
							"Excel file cannot download or open. Please ensure that Microsoft Office Excel is installed on this machine and try again.  If the issue persists, please contact Syvetix Support.",
							"Error during Export");
				}
			}
		}

		/// <summary>
		/// Same export pattern as above, for new employees who need an offer by next month. The
		/// first candidate file name is "ACA New FT Employees-1.xls".
		/// </summary>
		private void lblNumNewEmpOffers_Click(object sender, EventArgs e)
		{
			string fileNameBase = "ACA New FT Employees";
			string fileName = Path.Combine(Path.GetTempPath(), fileNameBase + "-1" + ".xls");
			int count = 1;

			while (File.Exists(fileName))
			{
				fileName = Path.Combine(Path.GetTempPath(), $"{fileNameBase}-{count} .xls");
				count++;
			}
			string worksheetName = "Affordable Care Act New Full-Time Employees Requiring an Offer of Coverage before Next Stability Period Start";
			string worksheetNameTab = "";
			// Only writes the file when a data source is present; exceptions are logged and shown
			// to the user.
			if (this.TrackerDataSource != null)
			{
				try
				{
					SqlUtils.WriteTableToExcel(TrackerDataSource.GetNewEmployeesNeedCoverageNextMonth(), fileName, worksheetName, worksheetNameTab);
				}
				catch (Exception ex)
				{
					Logger.WriteToLog("Error Exporting to Excel", ex);
					VisualUtils.ShowError(
							"Excel file cannot download or open. Please ensure that Microsoft Office Excel is installed on this machine and try again.  If the issue persists, please contact Syvetix Support.",
							"Error during Export");
				}
			}
		}

		/// <summary>
		/// Same export pattern, for employees trending toward 30+ hours a week. Both the count and
		/// its long description link are wired to this handler in the designer.
		/// </summary>
		private void lblTrendingFullTime_Click(object sender, EventArgs e)
		{
			string fileNameBase = "Trending FT";
			string fileName = Path.Combine(Path.GetTempPath(), fileNameBase + "-1" + ".xls");
			int count = 1;

			while (File.Exists(fileName))
			{
				fileName = Path.Combine(Path.GetTempPath(), $"{fileNameBase}-{count} .xls");
				count++;
			}
			string worksheetName = "Affordable Care Act Employees Trending 30+ Hours in Current Measurement Period";
			string worksheetNameTab = "";
			// Only writes the file when a data source is present; exceptions are logged and shown
			// to the user.
			if (this.TrackerDataSource != null)
			{
				try
				{
					SqlUtils.WriteTableToExcel(TrackerDataSource.GetTrendingFullTimeEmployees(), fileName, worksheetName, worksheetNameTab);
				}
				catch (Exception ex)
				{
					Logger.WriteToLog("Error Exporting to Excel", ex);
					VisualUtils.ShowError(
							"Excel file cannot download or open. Please ensure that Microsoft Office Excel is installed on this machine and try again.  If the issue persists, please contact Syvetix Support.",
							"Error during Export");
				}
			}
		}
		#endregion
	}
}
