using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls;
using Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    public partial class ACAMonthlyCoverageDetailsForm : Form
    {
        /// <summary>
        /// Used with WM_SETREDRAW in Refresh1095cPartIII to stop the form painting while the Part
        /// III rows are rebuilt, then to turn painting back on.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);
        const int WM_SETREDRAW = 0x000B;
        /// <summary>
        /// Holds the clone made in the constructor. Each removal or save of a covered individual
        /// goes through it, cast to IDpiAcaCoverageDataSource.
        /// </summary>
        private IDpiDataSource dataSource;

        /// <summary>
        /// EditedCoverages is what every panel is drawn from. It is copied onto
        /// EmployeeInfo.EmployeeCoverages only in Save_Click.
        /// </summary>
        public DynamicsAcaEmployeeResultCollection AssignedCoverageInfo;
        /// <summary>
        /// The ResultsToShow list of covered-individual edits, one per row in Part III. An edited
        /// dependent replaces its entry here, and a removed one is taken out.
        /// </summary>
        private List<AcaCoveredIndividualUserEdit> edits;
        /// <summary>
        /// The RawFromGpData list. It is searched by DependentID so ManageDependents also receives
        /// the stored record for the dependent being edited.
        /// </summary>
        private List<AcaCoveredIndividualUserEdit> currentGPInfo;
        /// <summary>
        /// Plan groups read from the settings store. Only those assigned to the employee get a
        /// status control, but AddCoverageOffer receives the whole list.
        /// </summary>
        private List<PlanGroup> planGroups;
        private IAcaSettingsStore settingsStore;
        /// <summary>
        /// Built in the constructor from the company settings store. It supplies the active
        /// employee-only coverage infos and each plan group's coverages.
        /// </summary>
        public CoverageManager CovManager;

        private IContainer components;

        public AcaAggregateGroup aggGroup { get; set; }
        /// <summary>
        /// True only when aggGroup has been given a value.
        /// </summary>
        public bool IsAggGroup => aggGroup != null;

        /// <summary>
        /// Only builds the controls and leaves the data fields unset. The refresh methods read
        /// them, so they rely on the other constructor having filled them in.
        /// </summary>
        public ACAMonthlyCoverageDetailsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the whole view from AssignedCoverageInfo and the edits list. It is called by
        /// the constructor and after each dependent change, and the form is passed as this to the
        /// plan group controls. Each fill method writes into controls that already exist in the
        /// designer tables, so it can run any number of times.
        /// </summary>
        public void RefreshFromEditedPlanGroups()
        {
            this.lblDescription.Text = this.AssignedCoverageInfo.EmployeeInfo.CoverageDescription(true, this.AssignedCoverageInfo.EditedCoverages);
            this.labelEmployeeName.Text = this.AssignedCoverageInfo.EmployeeInfo.EmployeeName;
            this.labelEmployeeID.Text = ((AcaEmployee)this.AssignedCoverageInfo.EmployeeInfo).EmployeeID;
            this.labelEmployeeCoverageRequirements.Text = string.Format("{0} IRS Employee Coverage Requirements", (object)this.AssignedCoverageInfo.EditedCoverages.Year);
            this.labelEmployeeCoverageRequirementsChartDescription.Text = string.Format("The chart below illustrates this employee's Affordable Care Act health insurance requirements for {0}. It is based on the employee's full-time status and represents whether or not you have fulfilled and are compliant with IRS requirements to offer this employee adequate coverage under the Affordable Care Act. If your company settings reflect different offering requirements, this section will still display the IRS specific requirements.", (object)this.AssignedCoverageInfo.EditedCoverages.Year);
            this.DisplayPlanGroupEnrolledStatus();
            this.SetEmployeeCoverageStatus();
            this.FillEmployeeCoverage();
            this.FillPart2Grid();
            this.Refresh1095cPartIII();
            this.MaximizeFormIfScreenSizePermits();
            // Right padding the width of a vertical scroll bar keeps the plan group controls from
            // sitting under the scroll bar when the panel scrolls.
            this.flpOfferedPlanGroupDisplay.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
        }
        private void MaximizeFormIfScreenSizePermits()
        {
            // Grows the form to its MaximumSize only when that height fits the primary screen's
            // working area. Width is not checked.
            if (this.MaximumSize.Height <= Screen.PrimaryScreen.WorkingArea.Height)
                this.Size = new Size(this.MaximumSize.Width, this.MaximumSize.Height);
        }
        /// <summary>
        /// Part III rows are built in a fixed order: the employee row, then the first spouse found,
        /// then children sorted by last and first name, then every other relationship sorted the
        /// same way. Each edit gets EmployeeCoverages set before AddDependent, because AddDependent
        /// reads the year from it.
        /// </summary>
        private void Refresh1095cPartIII()
        {
            try
            {
                SendMessage(Handle, WM_SETREDRAW, false, 0);
                tableLayout1095cPartIII.SuspendLayout();
                ResetTableLayout();
                UpdateEmployee();
                var spouse = edits.FirstOrDefault(d => d.Relationship == Relationships.SPOUSE);
                if (spouse != null)
                {
                    spouse.EmployeeCoverages = AssignedCoverageInfo.EditedCoverages;
                    AddDependent(spouse);
                }
                var children = edits.Where(d => d.Relationship == Relationships.CHILD).OrderBy(d => d.LastName).ThenBy(d => d.FirstName);
                foreach (var child in children)
                {
                    child.EmployeeCoverages = AssignedCoverageInfo.EditedCoverages;
                    AddDependent(child);
                }

                var otherDependents = edits.Where(d => d.Relationship != Relationships.CHILD && d.Relationship != Relationships.SPOUSE).OrderBy(d => d.LastName).ThenBy(d => d.FirstName);
                foreach (var dependent in otherDependents)
                {
                    dependent.EmployeeCoverages = AssignedCoverageInfo.EditedCoverages;
                    AddDependent(dependent);
                }

                // Sizes the table to its rows. For example, two header rows plus three dependents
                // gives 5 × 25 + 5 = 130 pixels.
                tableLayout1095cPartIII.Height = tableLayout1095cPartIII.RowStyles.OfType<RowStyle>().Sum(d => (int)d.Height) + 5;
                tableLayout1095cPartIII.ResumeLayout();

                // Disable this tab entirely if we cannot report self insured coverages
                if (AssignedCoverageInfo.EditedCoverages.Coverages.Any(d => d.Coverage.IsSelfInsuredCoverage))
                {
                    tabPage1095CPartIII.Enabled = true;
                    // Removing a handler that was never attached does nothing, so this is harmless
                    // on the first refresh.
                    tabControl1095C.Selecting -= this.TabControl1095C_Selecting;
                    tabControl1095C.ShowToolTips = false;
                }
                else
                {
                    tabPage1095CPartIII.Enabled = false;
                    // A disabled TabPage can still be selected in a TabControl, so this handler
                    // cancels moving to it.
                    tabControl1095C.Selecting += this.TabControl1095C_Selecting;
                    tabControl1095C.ShowToolTips = true;
                }
            }
            finally
            {
                // Runs even if the rebuild throws, so the form never stays with painting switched
                // off. Refresh then repaints everything at once.
                SendMessage(Handle, WM_SETREDRAW, true, 0);
                this.Refresh();
            }
        }

        /// <summary>
        /// Vetoes selection of any tab page whose Enabled is false. It is attached only while Part
        /// III has no self-insured coverage.
        /// </summary>
        private void TabControl1095C_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!e.TabPage.Enabled)
                e.Cancel = true;
        }

        /// <summary>
        /// Keeps rows 0 and 1, the header and the employee row, and removes the controls in every
        /// column of the later rows. It then resets RowCount and the row styles to two 25-pixel
        /// rows, ready for AddDependent to append.
        /// </summary>
        private void ResetTableLayout()
        {
            for (int iterator = 2; iterator < this.tableLayout1095cPartIII.RowCount; ++iterator)
            {
                for (int index = 0; index < this.tableLayout1095cPartIII.ColumnCount; ++index)
                    this.tableLayout1095cPartIII.Controls.Remove(this.tableLayout1095cPartIII.GetControlFromPosition(index, iterator));
            }
            this.tableLayout1095cPartIII.RowCount = 2;
            this.tableLayout1095cPartIII.RowStyles.Clear();
            this.tableLayout1095cPartIII.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            this.tableLayout1095cPartIII.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
        }


        /// <summary>
        /// ORs together the months covered by the employee's own self-insured coverages, skipping
        /// those with the Dependent enrollment option. Column i + 1 of row 1 shows month i. All
        /// twelve marks are hidden first. A mark is shown again only when its month is covered and
        /// that month's safe harbor code is not Unknown. When no coverage reaches the year, the
        /// merged list stays empty and every mark stays hidden.
        /// </summary>
        private void UpdateEmployee()
        {
            this.label1095cPartIIIEmpName.Text = this.AssignedCoverageInfo.EmployeeInfo.EmployeeName;
            var availabilityPerMonth = new List<bool>();
            foreach (var coverage in this.AssignedCoverageInfo.EditedCoverages.Coverages.Where(cov => cov.EnrollmentOption != AcaCoverageEnrollmentOption.Dependent && cov.Coverage.IsSelfInsuredCoverage))
            {
                var currCoverageMonths = this.MonthsCoveredByCoverage(coverage);
                availabilityPerMonth = MergePartIIICoverageMonths(availabilityPerMonth, currCoverageMonths);
            }

            for (var iterator = 0; iterator < 12; iterator++)
            {
                this.tableLayout1095cPartIII.GetControlFromPosition(iterator + 1, 1).Visible = false;
            }

            if (availabilityPerMonth.Count == 12)
            {
                for (var iterator = 0; iterator < 12; iterator++)
                {
                    var codeForMonth = this.AssignedCoverageInfo.EditedCoverages.FullYearMonthlyBreakdown.SafeHarborMonthlyBreakdown[iterator];
                    this.tableLayout1095cPartIII.GetControlFromPosition(iterator + 1, 1).Visible = availabilityPerMonth[iterator] && codeForMonth != AcaSafeHarbor.Unknown;
                }
            }
        }

        /// <summary>
        /// Returns twelve flags for the form's year, or an empty list when the coverage does not
        /// touch that year. An end date on or before the first day of 1900 is treated as
        /// open-ended. A month counts when its first day is on or before the end date. For example,
        /// a coverage starting mid-March and ending mid-July of the year gives false for
        /// January–February, true for March–July and false for August–December.
        /// </summary>
        private List<bool> MonthsCoveredByCoverage(EmployeeCoverageInformation empCoverage)
        {
            var year = this.AssignedCoverageInfo.EditedCoverages.Year;
            var monthList = new List<bool>();
            var end = empCoverage.CoverageEndDate <= new DateTime(1900, 1, 1) ? new DateTime(2099, 12, 31) : empCoverage.CoverageEndDate;
            if (empCoverage.CoverageStartDate.Year <= year && end.Year >= year)
            {
                if (empCoverage.CoverageStartDate.Year < year)
                {
                    for (var i = 0; i < 12; i++)
                    {
                        if (new DateTime(year, i + 1, 1) <= end)
                            monthList.Add(true);
                        else
                            monthList.Add(false);
                    }
                }
                else if (empCoverage.CoverageStartDate.Year == year)
                {
                    var startMonth = empCoverage.CoverageStartDate.Month - 1;
                    for (var i = 0; i < startMonth; i++)
                    {
                        monthList.Add(false);
                    }
                    for (int i = startMonth; i < 12; i++)
                    {
                        if (new DateTime(year, i + 1, 1) <= end)
                            monthList.Add(true);
                        else
                            monthList.Add(false);
                    }
                }
            }
            return monthList;
        }

        /// <summary>
        /// Either list may be empty (no overlap with the year) or hold twelve flags. When both are
        /// full, list1 is changed in place to the OR of each month and returned. Otherwise
        /// whichever list is full is returned as it is, or a new empty list if neither is. Starting
        /// from an empty list1, the first call simply returns list2.
        /// </summary>
        private List<bool> MergePartIIICoverageMonths(List<bool> list1, List<bool> list2)
        {
            if (list1.Count == 12 && list2.Count == 12)
            {
                for (var i = 0; i < 12; i++)
                    list1[i] = list1[i] || list2[i];
                return list1;
            }
            else if (list1.Count == 12)
                return list1;
            else if (list2.Count == 12)
                return list2;
            else
                return new List<bool>();
        }


        /// <summary>
        /// Recomputed on each access from the edited coverages. The IDs are strings, so callers
        /// compare them against PlanGroupID.ToString().
        /// </summary>
        public List<string> AssignedPlanGroupIDs => this.AssignedCoverageInfo.EditedCoverages.Coverages.Select(c => c.Coverage.PlanGroupID).ToList();

        /// <summary>
        /// Clears the panel and adds one status control for each plan group that is assigned to the
        /// employee and whose mappedEmpOnlyCode matches an active employee-only coverage. Plan
        /// groups failing either test are skipped. The AddCoverageOffer control is always added
        /// last.
        /// </summary>
        private void DisplayPlanGroupEnrolledStatus()
        {
            this.flpOfferedPlanGroupDisplay.Controls.Clear();
            foreach (var planGroup in this.planGroups)
            {
                if (!this.AssignedPlanGroupIDs.Contains(planGroup.PlanGroupID.ToString()))
                    continue;
                var baseCoverage = this.CovManager.ActiveEmployeeOnlyCoverageInfos.FirstOrDefault(a => a.Code == planGroup.mappedEmpOnlyCode);
                if (baseCoverage == null)
                    continue;
                var planGroupCoverage = this.CovManager.GetCoveragesForPlanGroup(planGroup.PlanGroupID);
                this.flpOfferedPlanGroupDisplay.Controls.Add(new OfferedPlanGroupEnrolledStatusControl(planGroup, baseCoverage, planGroupCoverage, this, AssignedCoverageInfo.EditedCoverages));
            }
            this.flpOfferedPlanGroupDisplay.Controls.Add(new AddCoverageOffer(planGroups, this));
        }
        /// <summary>
        /// Appends one 25-pixel row. Column 0 holds a link showing the name and SourceID, and the
        /// edit object is stored in Tag so the click handler can find it. Columns 1–12 get a green
        /// check for each month GetSelfInsuredCoveredMonths marks for the coverage year. Months not
        /// covered leave their cell empty.
        /// </summary>
        private void AddDependent(AcaCoveredIndividualUserEdit dependent)
        {
            var dependentName = new LinkLabel();
            this.tableLayout1095cPartIII.RowCount += 1;
            this.tableLayout1095cPartIII.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            dependentName.Text = dependent.FirstName + " " + dependent.LastName + " (" + dependent.Dependent.SourceID + ")";
            dependentName.Tag = (Object)dependent;
            dependentName.AutoSize = true;
            this.tableLayout1095cPartIII.Controls.Add(dependentName, 0, this.tableLayout1095cPartIII.RowCount - 1);
            dependentName.Anchor = AnchorStyles.None;
            dependentName.LinkClicked += DependentName_LinkClicked;
            for (var month = 0; month < 12; month++)
            {
                if (dependent.GetSelfInsuredCoveredMonths(dependent.EmployeeCoverages.Year, this.settingsStore)[month])
                {
                    var check = new PictureBox();
                    check.Image = Resources.GreenCheck;
                    check.SizeMode = PictureBoxSizeMode.AutoSize;
                    this.tableLayout1095cPartIII.Controls.Add(check, month + 1, this.tableLayout1095cPartIII.RowCount - 1);
                    check.Anchor = AnchorStyles.None;
                }
            }
        }

        /// <summary>
        /// Opens ManageDependents modally for the clicked row. Cancel changes nothing. No removes
        /// the individual from the data source, the employee's Dependents and the edits list. Any
        /// other result swaps in EditedDependent and saves it. Both changing paths call
        /// RefreshFromEditedPlanGroups so every panel reflects the change.
        /// </summary>
        private void DependentName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var dependent = (sender as Control).Tag as AcaCoveredIndividualUserEdit;
            var currentInfo = this.currentGPInfo.FirstOrDefault(i => i.Dependent.DependentID == dependent.Dependent.DependentID);
            var mdForm = new ManageDependents(dependent, this.AssignedCoverageInfo.EditedCoverages.Year, currentInfo);
            var result = mdForm.ShowDialog();
            if (result == DialogResult.Cancel) return;
            else if (result == DialogResult.No)
            {
                ((IDpiAcaCoverageDataSource)this.dataSource).RemoveAcaCoveredIndividual(dependent);
                this.AssignedCoverageInfo.EmployeeInfo.Dependents.Remove(dependent.Dependent);
                this.edits.Remove(dependent);
                this.RefreshFromEditedPlanGroups();
            }
            else
            {
                this.edits.Remove(dependent);
                this.edits.Add(mdForm.EditedDependent);
                (sender as Control).Tag = (Object)mdForm.EditedDependent;
                ((IDpiAcaCoverageDataSource)this.dataSource).SaveAcaCoveredIndividualUpdate(mdForm.EditedDependent);
                this.RefreshFromEditedPlanGroups();
            }
        }
        /// <summary>
        /// Order matters here. The data source is cloned before ChangeCompany switches it to the
        /// employee's company to read the "AcaEmployeeCoverageTracker" settings. The coverage
        /// manager and plan groups come from those settings, and the dependent edits are loaded for
        /// the employee and coverage year. The refresh comes last because it reads all of these
        /// fields.
        /// </summary>
        public ACAMonthlyCoverageDetailsForm(DynamicsAcaEmployeeResultCollection assignedCoverageInfo,
            CoverageManager manager, IDpiDataSource dataSource, AcaAggregateGroup aggGroup = null)
        {
            this.InitializeComponent();
            this.dataSource = dataSource.Clone();
            this.AssignedCoverageInfo = assignedCoverageInfo;
            settingsStore = (IAcaSettingsStore)(object)this.dataSource.ChangeCompany(this.AssignedCoverageInfo.EmployeeInfo.CompanyID, true).GetSettingsObject("AcaEmployeeCoverageTracker");
            this.CovManager = new CoverageManager(settingsStore);
            this.planGroups = settingsStore.GetPlanGroupInformation();
            var userEdits = ((IDpiAcaCoverageDataSource)this.dataSource).GetCoveredIndividualUserEdits(assignedCoverageInfo.EmployeeInfo, assignedCoverageInfo.EditedCoverages.Year);
            this.edits = userEdits.ResultsToShow;
            this.currentGPInfo = userEdits.RawFromGpData;
            this.RefreshFromEditedPlanGroups();
        }
        /// <summary>
        /// Rows 1–4 of the requirements table show self minimum essential coverage, dependents'
        /// coverage, minimum value and safe harbor for columns 1–12. currentActualMonth is
        /// zero-based. For the current year with today in April (index 3), months 0–2 show settled
        /// images and months 3–11 show "expect" images. Earlier years always show settled images.
        /// </summary>
        private void FillEmployeeCoverage()
        {
            int currentActualMonth = DateTime.Now.Month - 1;
            bool isPreviousYear = this.AssignedCoverageInfo.EditedCoverages.Year < DateTime.Now.Year;
            for (var i = 0; i < 12; i++)
            {
                var nextCoverage = this.AssignedCoverageInfo.EditedCoverages.FullYearMonthlyBreakdown;
                var employeeStatus = this.tableLayoutEmployeeCoverageRequirements.GetControlFromPosition(i + 1, 1) as PictureBox;
                var dependentStatus = this.tableLayoutEmployeeCoverageRequirements.GetControlFromPosition(i + 1, 2) as PictureBox;
                var minValue = this.tableLayoutEmployeeCoverageRequirements.GetControlFromPosition(i + 1, 3) as PictureBox;
                var safeHarbor = this.tableLayoutEmployeeCoverageRequirements.GetControlFromPosition(i + 1, 4) as PictureBox;
                employeeStatus.Image = this.GetImageFromStatus(nextCoverage.MinimumEssentialCoverageSelfBreakdown.GetStatusForMonth(i), isPreviousYear, currentActualMonth, i);
                dependentStatus.Image = this.GetImageFromStatus(nextCoverage.MinimumEssentialCoverageDependentsBreakdown.GetStatusForMonth(i), isPreviousYear, currentActualMonth, i);
                minValue.Image = this.GetImageFromStatus(nextCoverage.MinimumValueBreakdown.GetStatusForMonth(i), isPreviousYear, currentActualMonth, i);
                // The safe harbor cell uses the other overload so that a month where the employee
                // is IxEmployee shows no offer, whatever the safe harbor value is.
                safeHarbor.Image = this.GetImageFromStatus(nextCoverage.SafeHarborCoverageAvailabilityBreakdown[i], nextCoverage.MinimumEssentialCoverageSelfBreakdown.GetStatusForMonth(i), isPreviousYear, currentActualMonth, i);
            }
        }
        private void FillPart2Grid()
        {
            var lines14To16 = DynamicsAcaEngine.GetAca1095Lines14To16ResultsFromBreakdown(this.AssignedCoverageInfo.EditedCoverages, null, false);

            for (var i = 0; i < 12; i++)
            {
                var line14Year = this.tableLayoutPartII.GetControlFromPosition(i + 1, 1) as Label;
                var line14 = this.tableLayoutPartII.GetControlFromPosition(i + 1, 2) as Label;
                var line15 = this.tableLayoutPartII.GetControlFromPosition(i + 1, 3) as Label;
                var line16 = this.tableLayoutPartII.GetControlFromPosition(i + 1, 4) as Label;

                line14Year.Text = this.AssignedCoverageInfo.EditedCoverages.CompanyReportingCoverageByMonth[i];
                line14.Text = lines14To16[i].Line14Code;
                line15.Text = lines14To16[i].IsRequiredToReportEmployeeCost ? this.AssignedCoverageInfo.EditedCoverages.LowestEmployeeCostPerMonthThatProvidesMinimumValue[i].ToString("C") : string.Empty;
                line16.Text = lines14To16[i].Line16Code;
            }
        }
        /// <summary>
        /// If the employee's own status is IxEmployee, status is replaced with a no-offer value,
        /// using the same past/future rule as the other overload. Both no-coverage-required reasons
        /// share one image. An unlisted availability throws NotSupportedException.
        /// </summary>
        private Image GetImageFromStatus(AcaCoverageAvailability status, AcaCoverageStatus selfCoverage, bool isPreviousYear, int currentActualMonth,
      int currentMonthIndex)
        {
            if (selfCoverage == AcaCoverageStatus.IxEmployee)
                status = isPreviousYear ? AcaCoverageAvailability.NoOfferOfCoverage : (currentActualMonth > currentMonthIndex ? AcaCoverageAvailability.NoOfferOfCoverage : AcaCoverageAvailability.ExpectNoOfferOfCoverage);
            switch (status)
            {
                case AcaCoverageAvailability.NoOfferOfCoverage:
                    return Resources.NoOfferOfCoverage;
                case AcaCoverageAvailability.ExpectNoOfferOfCoverage:
                    return Resources.ExpectNoOfferOfCoverage;
                case AcaCoverageAvailability.NoCoverageRequiredLowIncome:
                case AcaCoverageAvailability.NoCoverageRequiredOtherReason:
                    return Resources.NoCoverageRequired;
                case AcaCoverageAvailability.CoverageOffered:
                    return Resources.CoverageOffered;
                case AcaCoverageAvailability.ExpectCoverageToBeOffered:
                    return Resources.ExpectCoverageToBeOffered;
                default:
                    throw new NotSupportedException($"ACA Coverage Availability {status} is not supported.");
            }
        }
        /// <summary>
        /// Every Ix variant maps to a no-offer image, and Covered maps to an offered image. Each is
        /// the settled version for past years or months before the current month, and the "expect"
        /// version otherwise. NotApplicable and any unlisted status show NoCoverageRequired.
        /// </summary>
        private Image GetImageFromStatus(AcaCoverageStatus status, bool isPreviousYear, int currentActualMonth, int currentMonthIndex)
        {
            switch (status)
            {
                case AcaCoverageStatus.IxEmployee:
                case AcaCoverageStatus.IxEmployeeDepIx:
                case AcaCoverageStatus.IxEmployeeDepChild:
                case AcaCoverageStatus.IxEmployeeDepSpouse:
                case AcaCoverageStatus.IxEmployeeDepOther:
                    return (isPreviousYear || currentActualMonth > currentMonthIndex) ? Resources.NoOfferOfCoverage : Resources.ExpectNoOfferOfCoverage;
                case AcaCoverageStatus.NotApplicable:
                    return Resources.NoCoverageRequired;
                case AcaCoverageStatus.Covered:
                    return (isPreviousYear || currentActualMonth > currentMonthIndex) ? Resources.CoverageOffered : Resources.ExpectCoverageToBeOffered;
                default:
                    return Resources.NoCoverageRequired;
            }
        }

        /// <summary>
        /// The checks run in priority order over the year's statuses, and the first match wins: any
        /// expected status, then IxEmployee, then any dependent Ix status, then NotApplicable,
        /// otherwise fully covered. For example, eleven Covered months and one IxEmployee month
        /// show NotCovered.
        /// </summary>
        private void SetEmployeeCoverageStatus()
        {
            string statusText;
            Color statusColor;
            var employeeStatus = this.AssignedCoverageInfo.EditedCoverages.CompleteCoverageStatus;
            if (employeeStatus.Contains(AcaCoverageStatus.ExpectNoOfferOfCoverage) || employeeStatus.Contains(AcaCoverageStatus.ExpectCoverageToBeOffered))
            {
                statusText = NoOfferRequirement.LabelText;
                statusColor = NoOfferRequirement.LabelColor;
            }
            else if (employeeStatus.Contains(AcaCoverageStatus.IxEmployee))
            {
                statusText = NotCovered.LabelText;
                statusColor = NotCovered.LabelColor;
            }
            else if (employeeStatus.Contains(AcaCoverageStatus.IxEmployeeDepOther) ||
                     employeeStatus.Contains(AcaCoverageStatus.IxEmployeeDepIx) ||
                     employeeStatus.Contains(AcaCoverageStatus.IxEmployeeDepSpouse) ||
                     employeeStatus.Contains(AcaCoverageStatus.IxEmployeeDepChild))
            {
                statusText = InadequateCoverage.LabelText;
                statusColor = InadequateCoverage.LabelColor;
            }
            else if (employeeStatus.Contains(AcaCoverageStatus.NotApplicable))
            {
                statusText = NonFullTimeSelfInsuredCoverage.LabelText;
                statusColor = NonFullTimeSelfInsuredCoverage.LabelColor;
            }
            else
            {
                statusText = FullyCovered.LabelText;
                statusColor = FullyCovered.LabelColor;
            }
            this.labelCoverageStatus.Text = statusText;
            this.labelCoverageStatus.ForeColor = statusColor;
        }

        /// <summary>
        /// This is the only place the form writes coverages back to the employee. Dependent changes
        /// were already saved through the data source when they were made.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            this.AssignedCoverageInfo.EmployeeInfo.EmployeeCoverages = this.AssignedCoverageInfo.EditedCoverages.Clone();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Discards coverage edits only. Dependent saves and removals made through ManageDependents
        /// have already gone to the data source.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
