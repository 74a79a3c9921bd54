/*
 * Shows full-time status results in the result grid, filtered by the preset views in categories
 * and, for an aggregate group, by company. The constructor gives the grid its data source and
 * group, fills the company list, loads the results, then binds the view list. Changing the view or
 * company calls SetCategory on the grid. The grid raises OnResultsFiltered, which redraws the
 * paging line. Apply writes the results flagged NeedToPerformUpdate through the data source and
 * closes with OK; Close writes nothing and returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.AffordableCareAct.GenericControls;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    /// <summary>
    /// The results of a full-time status inspection: every employee's status and its change,
    /// filtered by a preset view (and, in an aggregated group, by company). Choices made on the
    /// changed statuses are written back with Apply.
    /// </summary>
    public partial class EligibilityStatusResolutionForm : Form
    {
        /// <summary>
        /// The preset views of AcaEligibilityResultControl.SetCategory, in display order.
        /// </summary>
        private static readonly List<KeyValuePair<string, string>> categories = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("AllEmployees", "All Employees"),
            new KeyValuePair<string, string>("NewFullTime", "Newly Full-Time Employees"),
            new KeyValuePair<string, string>("NoLongerFullTime", "Employees No Longer Full-Time"),
            new KeyValuePair<string, string>("NoChangeStatus", "Employees With No Change in Status"),
            new KeyValuePair<string, string>("NeedOfferOfCoverage", "Employees Needing an Offer of Coverage"),
            new KeyValuePair<string, string>("MeasurementEndingNextMonth", "Measurement Periods Ending Next Month"),
            new KeyValuePair<string, string>("StabilityStartingNextMonth", "Stability Periods Starting Next Month"),
            new KeyValuePair<string, string>("StabilityEndingNextMonth", "Stability Periods Ending Next Month"),
            new KeyValuePair<string, string>("UnknownEmployees", "Employees With an Undetermined Status")
        };

        /// <summary>
        /// The same list handed to the grid by SetData; Apply reads NeedToPerformUpdate from these
        /// objects.
        /// </summary>
        private readonly List<AcaFullTimeStatusResult> results;
        private readonly IDpiDataSource dataSource;

        public EligibilityStatusResolutionForm()
        {
            InitializeComponent();
        }

        public EligibilityStatusResolutionForm(List<AcaFullTimeStatusResult> results, IDpiDataSource dataSource, string theirCompanyID, DynamicsAcaAggregateGroup aggGroup) : this()
        {
            // A null list becomes empty, so SetData and PendingUpdates never see null.
            this.results = results ?? new List<AcaFullTimeStatusResult>();
            this.dataSource = dataSource;
            this.Text = "Employee Full-Time Status Results - " + theirCompanyID;

            this.resultGrid.IDpiDataSource = dataSource;
            this.resultGrid.AggregateGroup = aggGroup;

            if (aggGroup != null)
            {
                // The all-companies entry goes first, so selecting index 0 below starts the grid
                // on every company in the group.
                this.cbCompany.Items.Add(new CompanySelector(CompanySelector.ALLID));
                foreach (var company in aggGroup.CompaniesInGroup)
                {
                    this.cbCompany.Items.Add(new CompanySelector(company));
                }

                // Company must be set before the grid filters, which read it for every group.
                this.cbCompany.SelectedIndex = 0;
                this.resultGrid.Company = (CompanySelector)this.cbCompany.SelectedItem;
            }
            else
            {
                // Without a group the company filter is hidden, and cbCompany_SelectedIndexChanged
                // returns early because AggregateGroup is null.
                this.cbCompany.Visible = this.lblCompany.Visible = false;
            }

            this.resultGrid.SetData(this.results);

            this.cbCategory.DisplayMember = "Value";
            this.cbCategory.ValueMember = "Key";
            this.cbCategory.DataSource = categories;
            // The handler is attached only after DataSource is set, so binding the list does not
            // itself call SetCategory.
            this.cbCategory.SelectedIndexChanged += this.cbCategory_SelectedIndexChanged;
            // Draws the paging line once for the data just loaded, without waiting for a filter
            // event.
            this.HandlePaging();
        }

        private void cbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.resultGrid.SetCategory((string)this.cbCategory.SelectedValue);
        }

        private void cbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.resultGrid.AggregateGroup == null)
            {
                return;
            }

            // The current view is applied again, so a company change refilters while keeping the
            // chosen view.
            this.resultGrid.Company = (CompanySelector)this.cbCompany.SelectedItem;
            this.resultGrid.SetCategory((string)this.cbCategory.SelectedValue);
        }

        private void resultGrid_OnResultsFiltered(object sender, EventArgs e)
        {
            this.HandlePaging();
        }

        private void HandlePaging()
        {
            // With PageSize 25, CurrentPage 3 and TotalResults 60, first is 51 and last is Min(75,
            // 60) = 60, giving "Results 51 - 60 of 60". With no results, both are 0.
            int first = this.resultGrid.TotalResults == 0 ? 0 : ((this.resultGrid.CurrentPage - 1) * this.resultGrid.PageSize) + 1;
            int last = Math.Min(this.resultGrid.CurrentPage * this.resultGrid.PageSize, this.resultGrid.TotalResults);
            this.lblResults.Text = $"Results {first} - {last} of {this.resultGrid.TotalResults}";
            // Previous shows only after page 1; Next shows only while pages remain.
            this.llPreviousPage.Visible = this.resultGrid.CurrentPage > 1;
            this.llNextPage.Visible = this.resultGrid.CurrentPage < this.resultGrid.NumberOfPages;
        }

        private void llPreviousPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.resultGrid.ChangePage(PageNavigation.PreviousPage);
        }

        private void llNextPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.resultGrid.ChangePage(PageNavigation.NextPage);
        }

        private void llResetFilters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.resultGrid.ResetFilters();
        }

        private void llExport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.resultGrid.ExportResults("EmployeeFullTimeStatus.xlsx", "Affordable Care Act Full-Time Status Results", string.Empty, true);
        }

        /// <summary>
        /// The employees whose Remind / Ignore / Update choice asks for a write back to Dynamics.
        /// </summary>
        private List<AcaFullTimeStatusResult> PendingUpdates => this.results.Where(r => r.NeedToPerformUpdate).ToList();

        private void bApply_Click(object sender, EventArgs e)
        {
            // PendingUpdates builds a new filtered list on each read, so it is read once here.
            var pending = this.PendingUpdates;
            if (pending.Any())
            {
                this.Cursor = Cursors.WaitCursor;
                // Runs on the UI thread with CancellationToken.None, so the form waits for the
                // whole write and it cannot be cancelled.
                this.dataSource.ApplyUpdates("EligibilityStatusTracker", CancellationToken.None, pending);
                this.Cursor = Cursors.Default;
            }

            // OK is returned even when nothing was pending.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
