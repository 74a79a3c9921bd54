using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.PayrollInspector;
using IDpiDataSource.Models;
using Syvetix.AffordableCareAct;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    public partial class ACAMonthlyCoverageDetailsForm : Form
    {
        private void linkLabelReportingCompany_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new AcaInformationBox(AcaInformationText.ReportingCompanyExplanation.Item1,
                                      AcaInformationText.ReportingCompanyExplanation.Item2, 0, 40).ShowDialog();
        }

        private void linkLabel1095cLine14_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The explanation is chosen by the year of the coverages being edited, so it matches
            // the year shown in the form.
            var details = AcaInformationText.Line14ExplanationForYear(AssignedCoverageInfo.EditedCoverages.Year);

            new AcaInformationBox(details.Item1, details.Item2, 100, 80)
                .ShowDialog();
        }

        private void linkLabel1095cLine15_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new AcaInformationBox(AcaInformationText.Line15Explanation.Item1, AcaInformationText.Line15Explanation.Item2, -150, 80)
                .ShowDialog();
        }

        private void linkLabel1095cLine16_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var details = AcaInformationText.Line16ExplanationForYear(AssignedCoverageInfo.EditedCoverages.Year);

            new AcaInformationBox(details.Item1, details.Item2, 200, 110)
                .ShowDialog();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new AcaInformationBox(AcaInformationText.BlankLine15Explanation.Item1, AcaInformationText.BlankLine15Explanation.Item2, -50, 40)
                .ShowDialog();
        }
        
        private void linkLabelAddDependent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The new dependent is linked to the current employee by EmployeeID and to its company
            // through SourceID. The cast throws if EmployeeInfo is not an AcaEmployee.
            var newDependent = new AcaCoveredIndividualUserEdit();
            newDependent.Dependent = new AcaDependent();
            newDependent.Dependent.RelativeEmployeeID = ((AcaEmployee)AssignedCoverageInfo.EmployeeInfo).EmployeeID;
            newDependent.Dependent.SourceID = AssignedCoverageInfo.EmployeeInfo.CompanyID;
            newDependent.EmployeeCoverages = AssignedCoverageInfo.EditedCoverages;

            var addDependentForm = new ManageDependents(newDependent, AssignedCoverageInfo.EditedCoverages.Year, null);
            var addResult = addDependentForm.ShowDialog();

            // Cancel or No ends the method with nothing saved. Any other dialog result goes on to
            // save the dependent.
            if (addResult == DialogResult.Cancel || addResult == DialogResult.No)
            {
                return;
            }

            ((IDpiAcaCoverageDataSource)dataSource).SaveAcaCoveredIndividualUpdate(addDependentForm.EditedDependent);
            // After saving, the edit is kept in the form's edits and the dependent is added to the
            // employee's list, so the refresh below shows it.
            edits.Add(addDependentForm.EditedDependent);
            AssignedCoverageInfo.EmployeeInfo.Dependents.Add(addDependentForm.EditedDependent.Dependent);
            RefreshFromEditedPlanGroups();
        }

        private void ACAMonthlyCoverageDetailsForm_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            // Cancel is placed 260 pixels and Save 140 pixels left of the form's right edge, both
            // at Save's current Y. For example, a width of 900 puts Cancel at x 640 and Save at x
            // 760.
            btnCancel.Location = new Point(Width - 260, Save.Location.Y);
            Save.Location = new Point(Width - 140, Save.Location.Y);
            Application.DoEvents();
        }

        private void ACAMonthlyCoverageDetailsForm_ResizeEnd(object sender, EventArgs e)
        {
            // Buttons are repositioned only when the form is narrower than 1000 pixels. They are
            // brought to the front first so other controls do not cover them.
            if (Width < 1000)
            {
                btnCancel.BringToFront();
                Save.BringToFront();
                Application.DoEvents();
                btnCancel.Location = new Point(Width - 260, Save.Location.Y);
                Save.Location = new Point(Width - 140, Save.Location.Y);
                Application.DoEvents();
            }
        }
        
        #region Designer Methods

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call. The base class is
            // disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion
    }
}
