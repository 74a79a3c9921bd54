using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    /// <summary>
    /// The coverage results: a summary of the reporting year first, and from any of its figures
    /// the filtered list of employees, each of whose coverage details can be viewed and edited.
    /// </summary>
    public partial class EmployeeCoverageResolutionForm : Form
    {
        private readonly List<AcaCoverageResult> results;
        private readonly IDpiDataSource dataSource;
        private readonly string companyID;

        public EmployeeCoverageResolutionForm()
        {
            InitializeComponent();
        }

        public EmployeeCoverageResolutionForm(List<AcaCoverageResult> results, IDpiDataSource dataSource, CoverageManager manager, AcaEmployeeCoverageTracker tracker) : this()
        {
            this.results = results ?? new List<AcaCoverageResult>();
            this.dataSource = dataSource;
            this.companyID = dataSource.CurrentCompanyID;

            this.resultScreen.InitControl(this.results, this.companyID, dataSource, tracker, manager, dataSource.GetDynamicsAcaAggregateGroup());
            this.resultScreen.UpdateDisplayText();
            this.resultScreen.SettingsChangedOnControl += this.resultScreen_SettingsChanged;
            this.summaryPanel.SetFilterToFormEventHandler += this.summaryPanel_SetFilter;
            this.RefreshSummary();
        }

        private void RefreshSummary()
        {
            this.summaryPanel.UpdatePanel(this.dataSource as IDpiAcaTrackerDataSource, this.results, this.companyID, this.resultScreen.SelectedReportingYear, this.resultScreen.IsAggregatedOptionSelected);
        }

        private void resultScreen_SettingsChanged(object sender, EventArgs e)
        {
            this.RefreshSummary();
        }

        /// <summary>
        /// A figure of the summary was clicked: the summary hides itself and the list opens on
        /// that figure's filter.
        /// </summary>
        private void summaryPanel_SetFilter(object sender, EventArgs e)
        {
            this.resultScreen.Visible = true;
            this.llSummary.Visible = true;
            this.resultScreen.UpdateGridFilter(this.results, this.summaryPanel.FilterMode);
        }

        private void llSummary_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.RefreshSummary();
            this.resultScreen.Visible = false;
            this.llSummary.Visible = false;
            this.summaryPanel.Visible = true;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
