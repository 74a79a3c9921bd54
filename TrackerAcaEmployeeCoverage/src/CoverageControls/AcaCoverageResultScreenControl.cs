/*
 * Drives the coverage results screen: it holds the full list of coverage results and narrows it by
 * ACA reporting year and, when an aggregate group is given, by scope (the whole group or only the
 * current company). InitControl must run first; it stores the list and the company, hands the grid
 * its data source, tracker and manager, and fills both dropdowns. Changing the year or the scope
 * reloads the grid, rewrites the caption and count labels, and raises SettingsChangedOnControl.
 * The count links apply a grid filter, and the paging links move the grid and then rebuild the
 * paging captions from its page numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector;
using Syvetix.AffordableCareAct;
using IDpiDataSource.Models;
using Syvetix.AffordableCareAct.GenericControls;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls
{
	public partial class AcaCoverageResultScreenControl : UserControl
	{
		/// <summary>
		/// Every result across all years and companies; it is never narrowed in place, and
		/// FilteredEmployees derives each view from it.
		/// </summary>
		private List<AcaCoverageResult> employees;
		/// <summary>
		/// Null means single-company mode: the scope dropdown stays hidden and every view is
		/// limited to companyID.
		/// </summary>
		private DynamicsAcaAggregateGroup aggGroup;
		private string companyID;
		/// <summary>
		/// Raised only by the year and scope dropdown handlers, not by InitControl or
		/// UpdateGridFilter, because both dropdowns are set up behind the Tag guard.
		/// </summary>
		internal EventHandler SettingsChangedOnControl;
		private AcaEmployeeCoverageTracker tracker;
		private List<CoverageInformation> availableCoverages;
		private CoverageManager manager;

		public AcaCoverageResultScreenControl()
		{
			InitializeComponent();
			// The overlay is docked to the whole control and stays hidden until the grid reports
			// an open filter.
			this.buttonSoftDismiss.Dock = DockStyle.Fill;
		}

		internal bool IsAggregatedOptionSelected
		{
			get
			{
				// True only when the selected text contains "Aggregated", which is the first scope
				// item; a hidden, empty dropdown gives false.
				return this.cbAggregateGroup.Text.Contains("Aggregated");
			}
		}

		public int SelectedReportingYear
		{
			get
			{
				// With no years listed this falls back to the current calendar year; with years
				// listed, text that is not an integer gives 0.
				if (this.cbReportingYear.Items.Count > 0)
				{
					var year = 0;
					int.TryParse(this.cbReportingYear.Text, out year);
					return year;
				}

				return DateTime.Now.Year;
			}
		}

		private List<int> ValidReportingYearsForDropDownSelections
		{
			get
			{
				// Distinct years, newest first, so index 0 of the dropdown is the latest year in
				// the current scope.
				if (this.aggGroup != null && this.IsAggregatedOptionSelected)
					return this.employees.Select(c => c.Year).Distinct().OrderByDescending(c => c).ToList();
				else
					return this.employees.Where(c => c.CompanyID == this.companyID).Select(c => c.Year).Distinct().OrderByDescending(c => c).ToList();
			}
		}

		internal void InitControl(List<AcaCoverageResult> employees, string companyID, IDpiDataSource dataSource, AcaEmployeeCoverageTracker tracker, CoverageManager manager, DynamicsAcaAggregateGroup aggGroup = null)
		{
			this.companyID = companyID;
			this.aggGroup = aggGroup;
			this.employees = employees;
			this.tracker = tracker;
			this.manager = manager;

			this.resultGrid.DataSource = dataSource;
			this.resultGrid.AggregateGroup = aggGroup;
			this.resultGrid.Tracker = this.tracker;
			this.resultGrid.Manager = manager;

			// Counts are computed before the year dropdown is rebuilt, so they use whatever year
			// it holds at this moment.
			UpdateLinkLabels();

			if (aggGroup == null)
			{
				this.cbAggregateGroup.Visible = false;
				this.lblCategoryDropdown.Visible = false;
			}
			else
			{
				this.cbAggregateGroup.Visible = true;
				this.lblCategoryDropdown.Visible = true;
				this.cbAggregateGroup.Items.Clear();
				// Item order matters: index 0 must contain "Aggregated" for
				// IsAggregatedOptionSelected to detect the group scope.
				this.cbAggregateGroup.Items.Add("All Employees in Aggregated Group");
				this.cbAggregateGroup.Items.Add("Only " + companyID + " Employees");
				// A non-null Tag makes the SelectedIndexChanged handler skip its work while the
				// default item is picked; it is cleared right after so later user choices go
				// through.
				this.cbAggregateGroup.Tag = "Using this to bypass the SelectedIndex event on initialization";
				this.cbAggregateGroup.SelectedIndex = 0;
				this.cbAggregateGroup.Tag = null;
			}
			this.RefreshReportingYearsDropDown();
		}

		private void UpdateLinkLabels()
		{
			var empList = this.FilteredEmployees(this.employees)?.ToList();
			if (empList != null)
			{
				// All four counts are drawn only from employees who were full-time in the selected
				// year and scope.
				var atRiskEmployees = empList.Where(emp => emp.WasFullTimeThisYear).ToList();
				var noLongerFullTime = atRiskEmployees.Count(emp => !emp.CoverageOffered);

				var totalCnt = atRiskEmployees.Count();

				// A zero divisor is replaced by 1, so an empty set shows 0% instead of throwing.
				// Example: 3 full-time employees, 1 without an offer, gives (3 - 1) / 3 * 100,
				// rounded to 66.67.
				decimal percentage = ((decimal)(totalCnt - noLongerFullTime) / (totalCnt == 0 ? 1 : totalCnt)) * 100;

				lblLinkPercentOfferedMEC.Text = $"{Math.Round(percentage, 2)}%";
				lblLinkOfferedAdequateCoverage.Text = atRiskEmployees.Count(d => d.CoverageStatuses.Contains(AcaShortCoverageStatusForFilter.NeedOfferOfCoverage)).ToString();
				// An employee is counted once if any one of the four checks fails: dependents
				// offered, MV, affordable or MEC.
				lblLinkNotOfferedAdequateCoverage.Text = atRiskEmployees.Count(d => !d.DependentsOffered || !d.CoverageIsMV || !d.CoverageIsAffordable || !d.CoverageIsMEC).ToString();
				lblLinkNoOfferOfCoverage.Text = noLongerFullTime.ToString();
			}
		}

		public void UpdateDisplayText()
		{
			if (this.IsAggregatedOptionSelected)
			{
				lblLinkAllEmployeesReview.Text = "of Aggregated Full-Time employees are being offered Minimum Essential Coverage (MEC)";
				lblLinkNeedOfferOfCoverageReview.Text = "Aggregated employees are being offered adequate coverage";
				labelNewFullTimeReview.Text = "Aggregated employees are not being offered adequate coverage";
				lblLinkNotOfferedButEligible.Text = "Aggregated employees are not being offered any coverage and are eligible";
			}
			else
			{
				lblLinkAllEmployeesReview.Text = "of Full-Time employees are being offered Minimum Essential Coverage (MEC)";
				lblLinkNeedOfferOfCoverageReview.Text = "Employees are being offered adequate coverage";
				labelNewFullTimeReview.Text = "Employees are not being offered adequate coverage";
				lblLinkNotOfferedButEligible.Text = "Employees are not being offered any coverage and are eligible";
			}
		}

		internal IEnumerable<AcaCoverageResult> FilteredEmployees(List<AcaCoverageResult> emps)
		{
			// The Where is deferred, so the selected year and scope are read each time the
			// sequence is enumerated, not when this method returns.
			if (this.aggGroup != null && this.IsAggregatedOptionSelected)
				return emps.Where(c => c.Year == this.SelectedReportingYear);
			else
				return emps.Where(c => c.Year == this.SelectedReportingYear && c.CompanyID == this.companyID);
		}

		/// <summary>
		/// Dedicated method to update the grid. 
		/// If you are switching to a new aggregated group/report year,
		/// call this method directly. 
		/// </summary>
		internal void UpdateGridFilter(List<AcaCoverageResult> employees, AcaShortCoverageStatusForFilter filterMode)
		{
			// Replaces the stored list before the grid reload, so the labels and later dropdown
			// changes also work from the new list; the year dropdown is not rebuilt here.
			this.employees = employees;
			this.resultGrid.SetData(this.FilteredEmployees(this.employees), true);
			this.SetGridFilterWithFilteredEmployees(filterMode);
		}

		/// <summary>
		/// Updates the reporting years dropdown based on the currently available employees.
		/// </summary>
		internal void RefreshReportingYearsDropDown()
		{
			this.cbReportingYear.Items.Clear();
			// Rebuilt from the stored list in the current scope, then the newest year is picked
			// without triggering the year handler.
			var validYears = this.ValidReportingYearsForDropDownSelections.ToList();
			if (validYears != null)
				foreach (var year in validYears)
					this.cbReportingYear.Items.Add(year);

			if (this.cbReportingYear.Items.Count > 0)
			{
				this.cbReportingYear.Tag = "Using this to bypass the SelectedIndex event on initialization";
				this.cbReportingYear.SelectedIndex = 0;
				this.cbReportingYear.Tag = null;
			}
		}

		private void cbReportingYear_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbReportingYear.Tag == null)
			{
				SettingsChanged(e);
				// Listeners are told first, then the grid is reloaded for the new year and the
				// captions and counts are recomputed.
				this.resultGrid.SetData(this.FilteredEmployees(this.employees), true);
				UpdateDisplayText();
				UpdateLinkLabels();
			}
		}

		private void cbAggregateGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cbAggregateGroup.Tag == null)
			{
				// The year list of the new scope comes first, so listeners, the grid and the
				// labels all use its newest year.
				RefreshReportingYearsDropDown();
				SettingsChanged(e);
				this.resultGrid.SetData(this.FilteredEmployees(this.employees), false);
				UpdateDisplayText();
				UpdateLinkLabels();
			}
		}

		private void SettingsChanged(EventArgs e)
		{
			this.SettingsChangedOnControl?.Invoke(this, e);
		}

		/// <summary>
		/// Please set the employees first. 
		/// This is useful when making crosswide changes to the way employees are selected. 
		/// </summary>
		private void SetGridFilterWithFilteredEmployees(AcaShortCoverageStatusForFilter filter)
		{
			// Both the large count and its caption link route here, so either one applies the same
			// filter mode.
			this.resultGrid.SetFilters(filter);
			// Counts are refreshed and the paging captions rebuilt, because the filtered grid can
			// have a different number of pages.
			UpdateLinkLabels();
			HandlePaging();
		}

		private void lblLinkAllEmployeesReview_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SetGridFilterWithFilteredEmployees(AcaShortCoverageStatusForFilter.AllEmployees);
		}

		private void lblLinkOfferedAdequateCoverage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SetGridFilterWithFilteredEmployees(AcaShortCoverageStatusForFilter.NeedOfferOfCoverage);
		}

		private void lblLinkNotOfferedAdequateCoverage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SetGridFilterWithFilteredEmployees(AcaShortCoverageStatusForFilter.NewFullTime);
		}

		private void lblLinkNoOfferOfCoverage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SetGridFilterWithFilteredEmployees(AcaShortCoverageStatusForFilter.NoLongerFullTime);
		}

		private void llLastPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.resultGrid.ChangePage(PageNavigation.Last);
			HandlePaging();
		}

		private void llFirstPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.resultGrid.ChangePage(PageNavigation.First);
			HandlePaging();
		}

		private void llPreviousPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.resultGrid.ChangePage(PageNavigation.Previous);
			HandlePaging();
		}

		private void llNextPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.resultGrid.ChangePage(PageNavigation.Next);
			HandlePaging();
		}

		private void HandlePaging()
		{
			var totalCnt = this.resultGrid.TotalResults;
			var currPageNum = this.resultGrid.CurrentPage;
			var totalPagesCnt = this.resultGrid.NumberOfPages;
			var pageSize = this.resultGrid.PageSize;
			// Size of the last page, with a full page when the total divides evenly. Example: 45
			// results at 20 per page gives 5; 40 results gives 20.
			var lastRemCnt = totalCnt % pageSize;
			if (lastRemCnt == 0)
			{
				lastRemCnt = pageSize;
			}

			this.llFirstPage.Visible = this.llPreviousPage.Visible = currPageNum > 1;
			// Next and Last are hidden only on the final page; First and Previous are shown on any
			// page after the first.
			this.llLastPage.Visible = this.llNextPage.Visible = currPageNum != totalPagesCnt;
			this.lCurrResults.Visible = totalCnt > 0;

			var currStart = ((currPageNum - 1) * pageSize) + 1;
			var currEnd = currStart + pageSize - 1;
			var prevStart = currStart - pageSize;
			var prevEnd = currEnd - pageSize;
			var nextStart = currStart + pageSize;
			var nextEnd = currEnd + pageSize;

			if (currPageNum == totalPagesCnt)
			{
				// Example: 45 results, page 3 of 3 starts at 41, so the end becomes 41 + 5 - 1 =
				// 45 instead of 60.
				currEnd = currStart + lastRemCnt - 1;
			}
			// When the next page is the last one its range is cut short the same way; on page 2 of
			// 3 the Next text reads 41 - 45.
			if (currPageNum + 1 == totalPagesCnt)
			{
				nextEnd = nextStart + lastRemCnt - 1;
			}

			this.llPreviousPage.Text = $"<Previous ({prevStart} - {prevEnd})";
			this.llNextPage.Text = $"Next ({nextStart} - {nextEnd})>";
			this.lCurrResults.Text = $"Results {currStart} - {currEnd}";
		}

		private void resultGrid_OnResultsFiltered(object sender, EventArgs e)
		{
			// The grid can change its result count by itself, so paging captions are rebuilt
			// whenever it reports a new filter.
			HandlePaging();
		}

		private void linkLabelExportToExcel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Exports with a fixed file name and title; the empty string is passed as it stands.
			this.resultGrid.ExportResults("EmployeeCoverage.xlsx", "Affordable Care Act Coverage Result", string.Empty, true);
		}

		private void linkLabelResetFilters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.resultGrid.ResetFilters();
		}

		public event EventHandler OnFilterOpen;
		public event EventHandler OnFilterClosed;

		private void resultGrid_OnFilterOpen(object sender, EventArgs e)
		{
			// The overlay is shown only while a grid filter is open, and the grid's own sender is
			// passed on to outside listeners.
			this.buttonSoftDismiss.Visible = true;
			this.OnFilterOpen?.Invoke(sender, e);
		}

		private void resultGrid_OnFilterClosed(object sender, EventArgs e)
		{
			this.buttonSoftDismiss.Visible = false;
			this.OnFilterClosed?.Invoke(sender, e);
		}

		private void pbQuestionMark_Click(object sender, EventArgs e)
		{
			(new AcaInformationBox(
					AcaInformationText.OfferDetermination.Item1,
					AcaInformationText.OfferDetermination.Item2,
					0,
					0
				)
			).ShowDialog();
		}
	}
}
