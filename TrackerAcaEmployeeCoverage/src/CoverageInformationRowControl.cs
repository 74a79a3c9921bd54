/*
 * Shows one coverage offering as an editable row, or, through the parameterless constructor, as a
 * row of column titles. The main constructor copies the coverage values into the controls while
 * `initializing` is set. After that, each edit runs `UpdatedValueEvent`. It checks all five text
 * fields, writes them back into `_coverageInfo` only when every field parses, and then raises
 * `CoverageInfoChangedEvent`. Key-press handlers limit what can be typed, and the Enter/Leave
 * handlers strip and then restore currency formatting on the two cost boxes.
 */
using Syvetix.AffordableCareAct;
using IDpiDataSource.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage {
    public partial class CoverageInformationRowControl : UserControl {

        #region Properties

        private DynamicsAcaEmployeeResultCollection _employee;
        /// <summary>
        /// Holds the same object that the `CoverageInfo` property returns, and it is the object
        /// `UpdatedValueEvent` writes into.
        /// </summary>
        public EmployeeCoverageInformation _coverageInfo;
        private List<AcaDependent> _dependents;
        /// <summary>
        /// Creates an empty list on first read, so `Dependents` never returns null even after
        /// `RefreshDependents(null)`.
        /// </summary>
        public List<AcaDependent> Dependents {
            get {
                if (_dependents == null) {
                    _dependents = new List<AcaDependent>();
                }
                return _dependents;
            }
        }
        public bool AssignedToEmployee { get; set; }

        private string _conString;
        public bool IsEnabled { get; private set; } = true;

        #endregion Properties


        /// <summary>
        /// `initializing` is raised before `InitializeComponent` and stays up while the fields are
        /// filled in, because setting `Text`, `Checked` and `SelectedItem` fires the handlers wired
        /// to `UpdatedValueEvent`.
        /// </summary>
        public CoverageInformationRowControl(EmployeeCoverageInformation coverageInfo, DynamicsAcaEmployeeResultCollection employee, string conString, bool assignedToEmployee = true, AcaAggregateGroup aggGroup = null) {
            initializing = true;

            InitializeComponent();

            _coverageInfo = coverageInfo;
            _employee = employee;
            // Keeps every dependent except those whose relationship is `SelfEmployed`.
            _dependents = employee.EmployeeInfo.Dependents.Where(d => d.Relationship != Relationships.SelfEmployed).ToList();
            AssignedToEmployee = assignedToEmployee;
            _conString = conString;
            this.aggGroup = aggGroup;

            chkEligible.Checked = _coverageInfo.Active;
            // The MM/dd/yyyy format gives exactly 10 characters and fits the 00/00/0000 mask,
            // which is the length `UpdatedValueEvent` requires.
            mtbEligibilityStartDate.Text = _coverageInfo.EligibilityStartDate.ToString("MM/dd/yyyy");
            mtbCoverageStartDate.Text = _coverageInfo.CoverageStartDate.ToString("MM/dd/yyyy");
            mtbCoverageEndDate.Text = _coverageInfo.CoverageEndDate.ToString("MM/dd/yyyy");
            // Currency formatting follows the current culture; under en-US, 125.5 becomes
            // "$125.50", and the handlers remove the "$" again before parsing.
            tbEmployeeCost.Text = string.Format("{0:C}", _coverageInfo.EmployeeCost);
            tbEmployerCost.Text = string.Format("{0:C}", _coverageInfo.EmployerCost);
            // Selection depends on the enum name matching one of the combo items, "Enrolled" or
            // "Waived".
            cbEnrollmont.SelectedItem = _coverageInfo.EnrollmentOption.ToString();

            lblEmployeeOnly.Text = "Employee Only";
            lblEmployeeOnly.Visible = false;

            // An EmployeeOnly offering swaps the dependents link for the "Employee Only" label,
            // which sits at nearly the same x position.
            if(_coverageInfo.Coverage.Category == CoverageCategory.EmployeeOnly) {
                llDependents.Visible = false;
                lblEmployeeOnly.Visible = true;
            } else {
                llDependents.Visible = true;
            }

            // The company column starts near x=785, so a row outside an aggregate group is cut to
            // 790 wide, which drops that column.
            if(IsAggGroup) {
                lblCompanyTitle.Visible = lblCompanyID.Visible = true;
                lblCompanyID.Text = coverageInfo.CompanyID;
            } else {
                this.Width = 790;
            }

            string minimumComment = "";
            // Example: Code "INS2" with both flags set gives "INS2 - MEC, MVP". The final branch
            // covers every case where ProvidesMinimumValue is false.
            if (_coverageInfo.Coverage.ProvidesMinimumEssentialCoverage && _coverageInfo.Coverage.ProvidesMinimumValue)
                minimumComment = "MEC, MVP";
            else if (_coverageInfo.Coverage.ProvidesMinimumValue)
                minimumComment = "MVP";
            else
                minimumComment = "MEC";

            lblOffering.Text = string.Format("{0} - {1}", _coverageInfo.Coverage.Code, minimumComment);

            initializing = false;
        }

        /// <summary>
        /// Builds a header row with no coverage data. The title panel is brought to the front so it
        /// sits over the row's input controls.
        /// </summary>
        public CoverageInformationRowControl() {
            InitializeComponent();
            displayAsTitle();
        }

        #region DisplayAsTitle

        private void displayAsTitle() {
            panTitlePanel.Visible = true;
            panTitlePanel.BringToFront();
        }

        #endregion DisplayAsTitle

        #region EllibilityChanged
        private void EmployeeCoverageEligibilityControl_Load(object sender, EventArgs e) {

        }

        public delegate void CoverageInformationChanged(object sender, System.EventArgs args);

        /// <summary>
        /// Raised only after a fully valid edit has been written back; it passes null as the event
        /// arguments.
        /// </summary>
        public event CoverageInformationChanged CoverageInfoChangedEvent = null;
        #endregion EllibilityChanged
        bool initializing;

        public EmployeeCoverageInformation CoverageInfo {
            get { return _coverageInfo; }
        }

        /// <summary>
        /// All five fields are checked even after one fails, so every bad field turns red in one
        /// pass. Any failure returns before anything is written, so `_coverageInfo` keeps its last
        /// valid values.
        /// </summary>
        public void UpdatedValueEvent(object sender, EventArgs e) {
            if(!initializing) {
                bool failedValidation = false;
                DateTime eligiblityStartDate = new DateTime(1900, 01, 01);
                // A partly filled mask fails the 10-character test before parsing is tried.
                if(mtbEligibilityStartDate.Text.Length == 10 && DateTime.TryParse(mtbEligibilityStartDate.Text, out eligiblityStartDate)) {
                    mtbEligibilityStartDate.ForeColor = System.Drawing.Color.Black;
                } else {
                    mtbEligibilityStartDate.ForeColor = System.Drawing.Color.Red;
                    failedValidation = true;
                }

                DateTime coverageStartDate = new DateTime(1900, 01, 01);
                if(mtbCoverageStartDate.Text.Length == 10 && DateTime.TryParse(mtbCoverageStartDate.Text, out coverageStartDate)) {
                    mtbCoverageStartDate.ForeColor = System.Drawing.Color.Black;
                } else {
                    mtbCoverageStartDate.ForeColor = System.Drawing.Color.Red;
                    failedValidation = true;
                }

                DateTime coverageEndDate = new DateTime(1900, 01, 01);
                if(mtbCoverageEndDate.Text.Length == 10 && DateTime.TryParse(mtbCoverageEndDate.Text, out coverageEndDate)) {
                    mtbCoverageEndDate.ForeColor = System.Drawing.Color.Black;
                } else {
                    mtbCoverageEndDate.ForeColor = System.Drawing.Color.Red;
                    failedValidation = true;
                }

                decimal employeeCost;
                // Only "$" is removed before parsing. For example, "$1,250.00" becomes "1,250.00",
                // which the default number style parses as 1250.
                if(decimal.TryParse(tbEmployeeCost.Text.Replace(@"$", "").Trim(), out employeeCost)) {
                    tbEmployeeCost.ForeColor = System.Drawing.Color.Black;
                } else {
                    tbEmployeeCost.ForeColor = System.Drawing.Color.Red;
                    failedValidation = true;
                }

                decimal employerCost;
                if(decimal.TryParse(tbEmployerCost.Text.Replace(@"$", "").Trim(), out employerCost)) {
                    tbEmployerCost.ForeColor = System.Drawing.Color.Black;
                } else {
                    tbEmployerCost.ForeColor = System.Drawing.Color.Red;
                    failedValidation = true;
                }


                if(failedValidation) {
                    return;
                }

                // Enrollment is updated only when an item is selected; the value returned by
                // `Enum.TryParse` is not checked.
                if(cbEnrollmont.SelectedIndex > -1) {
                    AcaCoverageEnrollmentOption enrollmentSelected;
                    Enum.TryParse<AcaCoverageEnrollmentOption>(cbEnrollmont.Text, out enrollmentSelected);

                    _coverageInfo.EnrollmentOption = enrollmentSelected;
                }
                _coverageInfo.EligibilityStartDate = eligiblityStartDate;
                _coverageInfo.CoverageStartDate = coverageStartDate;
                _coverageInfo.CoverageEndDate = coverageEndDate;
                _coverageInfo.EmployeeCost = employeeCost;
                _coverageInfo.EmployerCost = employerCost;
                _coverageInfo.Active = chkEligible.Checked;

                // CALL EVENT DELEGATE
                if(CoverageInfoChangedEvent != null) {
                    CoverageInfoChangedEvent(this, null);
                }
            }
        }

        /// <summary>
        /// Leaves `llDependents` enabled. Nothing in the class sets `IsEnabled` back to true.
        /// </summary>
        internal void SetDisabled() {
            chkEligible.Enabled = false;
            mtbCoverageEndDate.Enabled = false;
            mtbCoverageStartDate.Enabled = false;
            mtbEligibilityStartDate.Enabled = false;
            tbEmployeeCost.Enabled = false;
            tbEmployerCost.Enabled = false;
            cbEnrollmont.Enabled = false;

            this.BackColor = System.Drawing.Color.OldLace;
            this.IsEnabled = false;
        }

        #region ReSizing

        /// <summary>
        /// The label is capped at 100 wide, so long offering text wraps; once it is taller than 25
        /// pixels it moves up 6 pixels to stay within the 30-pixel row.
        /// </summary>
        private void lblOffering_Resize(object sender, EventArgs e) {
            if(lblOffering.Height > 25) {
                lblOffering.Location = new System.Drawing.Point(lblOffering.Location.X, lblOffering.Location.Y - 6);
            }
        }

        #endregion ReSizing

        #region KeyPressValidation

        /// <summary>
        /// Only digits and backspace (char 8) are allowed, because the mask supplies the slashes.
        /// </summary>
        private void MaskedTextBox_KeyPressValidate(object sender, KeyPressEventArgs e) {
            e.Handled = true;
            if(e.KeyChar >= '0' && e.KeyChar <= '9') {
                e.Handled = false;
            }
            if(e.KeyChar == (char)8) {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Digits, backspace and '.' pass, so "$", "-" and "," cannot be typed; the "$" only comes
        /// from formatting on Leave.
        /// </summary>
        private void TextBox_KeyPressValidation(object sender, KeyPressEventArgs e) {
            e.Handled = true;
            if(e.KeyChar >= '0' && e.KeyChar <= '9') {
                e.Handled = false;
            }
            if(e.KeyChar == (char)8) {
                e.Handled = false;
            }
            if(e.KeyChar == '.') {
                e.Handled = false;
            }
        }

        #endregion KeyPressValidation

        #region CurrencyFormatting

        /// <summary>
        /// Wired to Enter on both cost boxes. It removes the "$" so the user edits the bare number.
        /// </summary>
        private void tbEmployerCost_Click(object sender, EventArgs e) {
            ((TextBox)sender).Text = ((TextBox)sender).Text.Trim().Replace(@"$", "");
        }

        /// <summary>
        /// Reformats the value as currency when focus leaves; text that doesn't parse becomes zero.
        /// Changing the text fires TextChanged, so `UpdatedValueEvent` runs again with the
        /// formatted value.
        /// </summary>
        private void tbEmployerCost_Leave(object sender, EventArgs e) {
            decimal output = 0;
            TextBox tempBox = (TextBox)sender;

            if(!decimal.TryParse(((TextBox)sender).Text.Replace(@"$", "").Trim(), out output)) {
                tempBox.Text = decimal.Zero.ToString("C");
            } else {
                tempBox.Text = output.ToString("C");
            }
        }

        #endregion CurrencyFormatting

        #region Dependents
        /// <summary>
        /// Replaces the list reference as given, without filtering relationships the way the
        /// constructor does.
        /// </summary>
        public void RefreshDependents(List<AcaDependent> dependents) {
            _dependents = dependents;
        }

        private void llDependents_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        }
        #endregion Dependents

        #region AggGroup Methods

        public bool IsAggGroup{
            get{
                return aggGroup != null;
            }
        }

        public AcaAggregateGroup aggGroup { get; set; }

        /// <summary>
        /// Toggles only the title label; `lblCompanyID` keeps the visibility the constructor gave
        /// it.
        /// </summary>
        internal void UpdateCompanyIDVisibility(bool visible) {
            lblCompanyTitle.Visible = visible;
        }

        #endregion AggGroup Methods

    }
}
