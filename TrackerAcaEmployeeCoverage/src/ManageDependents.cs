/*
 * Edits one covered individual's name, relationship, SSN and birthdate, plus a list of enrolled
 * coverage periods, and previews which months of the reporting year count as covered. The
 * constructor stores the dependent and fills the controls through UpdateFormAndCoverages. Each
 * period gets an editor control, and that control's events keep editedCoverageDates in step with
 * the panel. SelfInsuredCoveredMonths turns those periods into twelve month flags, which drive the
 * icon row. Save copies the fields and clones of the periods back into the dependent and returns
 * OK, Remove returns No, Cancel returns Cancel, and refresh swaps the dependent for the GP result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using System.Linq;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Controls;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    public partial class ManageDependents : Form
    {
        /// <summary>
        /// The object edited in place: Save writes into it, EditedDependent exposes it, and refresh
        /// replaces it.
        /// </summary>
        private AcaCoveredIndividualUserEdit dependent;
        /// <summary>
        /// Working copies of the periods shown in the panel; they reach dependent.CoveredDates only
        /// on Save, so Cancel leaves the dependent's dates untouched.
        /// </summary>
        private List<AcaPeriod> editedCoverageDates;
        private readonly int reportingYear;
        /// <summary>
        /// May be null, in which case the refresh button is hidden, so its click handler is only
        /// reachable when this is set.
        /// </summary>
        private AcaCoveredIndividualUserEdit rawFromGPResult;
        public ManageDependents()
        {
            InitializeComponent();
        }
        public AcaCoveredIndividualUserEdit EditedDependent { get { return this.dependent; } }

        /// <summary>
        /// The dependent must not be null, since dependent.Dependent is read here. The list and
        /// combo items must exist before UpdateFormAndCoverages, which fills the list and sets
        /// SelectedItem.
        /// </summary>
        public ManageDependents(AcaCoveredIndividualUserEdit dependent, int reportingYear, AcaCoveredIndividualUserEdit rawFromGPResult)
            : this()
        {
            this.dependent = dependent;
            this.reportingYear = reportingYear;
            this.rawFromGPResult = rawFromGPResult;
            btnRefreshGPData.Visible = (rawFromGPResult != null);
            if (dependent.Dependent.DependentID == 0)
            {
                buttonRemove.Visible = false;
            }

            editedCoverageDates = new List<AcaPeriod>();
            labelReportingYear.Text = "Reporting Year: " + this.reportingYear;
            // Items are boxed Relationships values (all except Self), so SelectedItem can match
            // dependent.Relationship and be cast back in Save.
            comboBoxRelationship.Items.AddRange((from object d in (from Relationships d in Enum.GetValues(typeof(Relationships)) where d != Relationships.Self select d) select d).ToArray());
            UpdateFormAndCoverages();
        }
        /// <summary>
        /// Coverages come first because SetDependentInfo ends with SetCoveredMonthsVisible, which
        /// reads editedCoverageDates.
        /// </summary>
        private void UpdateFormAndCoverages()
        {
            AddCoverageDates();
            SetDependentInfo();
        }

        private void AddCoverageDates()
        {
            // Clearing both collections lets a refresh rebuild the panel without keeping the
            // previous periods.
            flowLayoutPaneCoveredDates.Controls.Clear();
            editedCoverageDates.Clear();
            foreach (var originalCoveragePeriod in dependent.CoveredDates)
            {
                // Cloning keeps editor changes away from dependent.CoveredDates until Save.
                var editedCoveragePeriod = (AcaPeriod)originalCoveragePeriod.Clone();
                AddPeriodControl(editedCoveragePeriod, false);
            }
        }

        /// <summary>
        /// Keeps the control and its period paired: the period goes into editedCoverageDates as the
        /// control enters the panel. A control opened in edit mode calls OnEditBegin directly so
        /// the other editors are locked at once.
        /// </summary>
        private void AddPeriodControl(AcaPeriod newPeriod, bool inEditMode)
        {
            var newEditor = new AcaEnrolledCoverageEditorControl(newPeriod, reportingYear, inEditMode);
            flowLayoutPaneCoveredDates.Controls.Add(newEditor);
            editedCoverageDates.Add(newPeriod);
            newEditor.OnDeletePeriod += OnDeletePeriod;
            newEditor.OnSavePeriod += OnSavePeriod;
            newEditor.OnEditBegin += OnEditBegin;
            newEditor.OnEditEnd += OnEditEnd;
            if (inEditMode)
            {
                OnEditBegin(newEditor, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only one editor may be active; adding and saving stay disabled until OnEditEnd.
        /// </summary>
        private void OnEditBegin(object sender, EventArgs e)
        {
            buttonAddCoveredDates.Enabled = false;
            foreach (AcaEnrolledCoverageEditorControl ctrl in flowLayoutPaneCoveredDates.Controls)
            {
                if (ctrl != sender)
                {
                    ctrl.Enabled = false;
                }
            }

            btnSave.Enabled = false;
        }
        private void OnEditEnd(object sender, EventArgs e)
        {
            foreach (AcaEnrolledCoverageEditorControl ctrl in flowLayoutPaneCoveredDates.Controls)
            {
                if (ctrl != sender)
                {
                    ctrl.Enabled = true;
                }
            }
            btnSave.Enabled = true;
            buttonAddCoveredDates.Enabled = true;
        }

        /// <summary>
        /// Swaps the edited instance for the new one, which lands at the end of the list, then
        /// refreshes the month preview.
        /// </summary>
        private void OnSavePeriod(object sender, SavePeriodEventArg e)
        {
            labelDateError.Visible = false;
            if (editedCoverageDates.Contains(e.Original))
            {
                editedCoverageDates.Remove(e.Original);
            }
            editedCoverageDates.Add(e.New);
            SetCoveredMonthsVisible();
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Handlers are detached after removal so the dropped control no longer calls back into the
        /// form.
        /// </summary>
        private void OnDeletePeriod(object sender, DeletePeriodEventArgs e)
        {
            if (editedCoverageDates.Contains(e.Period))
            {
                editedCoverageDates.Remove(e.Period);
            }

            var ctrl = sender as AcaEnrolledCoverageEditorControl;
            flowLayoutPaneCoveredDates.Controls.Remove(ctrl);
            ctrl.OnDeletePeriod -= OnDeletePeriod;
            ctrl.OnSavePeriod -= OnSavePeriod;
            ctrl.OnEditBegin -= OnEditBegin;
            ctrl.OnEditEnd -= OnEditEnd;
            SetCoveredMonthsVisible();
            btnSave.Enabled = true;
        }

        private void SetDependentInfo()
        {
            this.textBoxFirstName.Text = this.dependent.FirstName;
            this.textBoxLastName.Text = this.dependent.LastName;
            labelSourceDatabaseOutput.Text = dependent.Dependent.SourceID;
            this.comboBoxRelationship.SelectedItem = this.dependent.Relationship;
            this.maskedTextBoxSSN.Text = this.dependent.Dependent.SocialSecurityNumber;
            this.dateTimePickerBirthdate.Value = this.dependent.Dependent.BirthDate.Date;
            // Set after Value so the picker shows as checked with the dependent's date.
            this.dateTimePickerBirthdate.Checked = true;
            SetCoveredMonthsVisible();
        }

        /// <summary>
        /// Row 1 of the table holds the twelve icons; column i is month i+1, shown when that month
        /// is covered.
        /// </summary>
        private void SetCoveredMonthsVisible()
        {
            for (var i = 0; i < 12; ++i)
            {
                this.tableLayoutPanelCoveredMonths.GetControlFromPosition(i, 1).Visible = this.SelfInsuredCoveredMonths[i];
            }
        }

        /// <summary>
        /// First pass: each period overlapping the reporting year is widened to whole months and
        /// clamped to the year. Example for 2015: 2014-11-15..2015-03-10 becomes
        /// 2015-01-01..2015-03-31, marking Jan, Feb and Mar.
        /// </summary>
        public bool[] SelfInsuredCoveredMonths
        {
            get
            {
                var coveredMonths = new bool[12];
                foreach (var editedCoveredDate in editedCoverageDates)
                {
                    if (editedCoveredDate.StartDate.Year <= reportingYear && editedCoveredDate.EndDate.Year >= reportingYear)
                    {
                        var coveredStart = new DateTime(editedCoveredDate.StartDate.Year, editedCoveredDate.StartDate.Month, 1);
                        if (coveredStart.Year < reportingYear)
                        {
                            coveredStart = new DateTime(reportingYear, 1, 1);
                        }

                        var coveredEnd = new DateTime(editedCoveredDate.EndDate.Year, editedCoveredDate.EndDate.Month, 1).AddMonths(1).AddDays(-1);
                        if (coveredEnd.Year > reportingYear)
                        {
                            coveredEnd = new DateTime(reportingYear, 12, 31);
                        }

                        while (coveredStart <= coveredEnd)
                        {
                            coveredMonths[coveredStart.Month - 1] = true;
                            coveredStart = coveredStart.AddMonths(1);
                        }
                    }

                }
                // Second pass clears each month unless some coverage is added mid-year,
                // self-insured, starts by the month's first day, and ends on or after its last day
                // or has end date 1900-01-01. Its category must also include a spouse or child to
                // match the saved relationship. Example: June 2015 needs start <= 2015-06-01 and
                // end >= 2015-06-30. Any other relationship clears all twelve months.
                if(dependent!=null && dependent.EmployeeCoverages != null)
                { 
                    for (var i = 0; i < 12; i++)
                    {
                        if (!this.dependent.EmployeeCoverages.Coverages.Any(d => d.EnrollmentOption == AcaCoverageEnrollmentOption.AddedInMidYear
                            && d.Coverage.IsSelfInsuredCoverage
                            && d.CoverageStartDate <= new DateTime(reportingYear, i+1, 1)
                            && (d.CoverageEndDate >= ((new DateTime(reportingYear, i + 1, 1)).AddMonths(1).AddDays(-1)) || 
                                d.CoverageEndDate == new DateTime(1900, 1, 1)) 
                            && (((dependent.Dependent.Relationship == Relationships.Spouse) &&  (d.CoverageCategory == CoverageCategory.EmployeeAndFamily || d.CoverageCategory == CoverageCategory.EmployeeAndSpouse)) ||
                                ((dependent.Dependent.Relationship == Relationships.Child) &&  (d.CoverageCategory == CoverageCategory.EmployeeAndChild || d.CoverageCategory == CoverageCategory.EmployeeAndFamily))) ))
                        { 
                            coveredMonths[i] = false;
                        }
                    }
                }
                else
                {
                    // Without coverages the first-pass months are returned unfiltered and the
                    // event is logged.
                    TheirCompanyLogger.For().LogEssentialInfoEvent("AcaEmployeeCoverageTracker", "Null Coverages Object", "Employee Coverages Object was null in Dependent - " + Environment.StackTrace);
                }
                return coveredMonths;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.dependent.Dependent.FirstName = this.textBoxFirstName.Text;
            this.dependent.Dependent.LastName = this.textBoxLastName.Text;
            this.dependent.Dependent.Relationship = (Relationships)this.comboBoxRelationship.SelectedItem;
            // Hyphens from the mask are removed so only the digits are stored.
            this.dependent.Dependent.SocialSecurityNumber = maskedTextBoxSSN.Text.Replace("-", String.Empty); 
            this.dependent.Dependent.BirthDate = this.dateTimePickerBirthdate.Value.Date;
            // Fresh clones again, so the dependent never shares period instances with the editors.
            this.dependent.CoveredDates.Clear();
            foreach (var editedCoverageDate in editedCoverageDates)
            {
                this.dependent.CoveredDates.Add((AcaPeriod)editedCoverageDate.Clone());
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you wish to remove this covered individual?", "Confirm Covered Individual Removal", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // No tells the caller to remove this individual rather than save it.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void buttonAddCoveredDates_Click(object sender, EventArgs e)
        {
            // A new period spans the whole reporting year and opens in edit mode.
            var added = new AcaPeriodRange(new DateTime(reportingYear, 1, 1), new DateTime(reportingYear, 12, 31));
            AddPeriodControl(added, true);
        }

        private void btnRefreshGPData_Click(object sender, EventArgs e)
        {
            const string message = "Refreshing this Covered Individual's coverage information from GP will remove any manual edits made and revert back to pulling from the selected GP source." +
                " \n\nWould you still like to refresh coverage information from GP for this Covered Individual ?";
            if (DialogResult.Yes == MessageBox.Show(message,"Refresh to GP Coverage Info?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            { 
                // The current EmployeeCoverages are carried over because the month filter needs
                // them. The GP object itself becomes the dependent, so a later Save writes into
                // it.
                rawFromGPResult.EmployeeCoverages = dependent.EmployeeCoverages;
                dependent = rawFromGPResult;
                UpdateFormAndCoverages();
            }
        }
    }
}
