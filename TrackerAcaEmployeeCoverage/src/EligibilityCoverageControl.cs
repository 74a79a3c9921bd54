/*
 * A WinForms user control that shows one employee's ACA eligibility and coverage summary and lets
 * the user pick a follow-up action for that record. The constructor builds the designer layout and
 * fills the labels from the employee result. In group mode it also places an info icon whose
 * tooltip lists the employee's ID in each company. All three radio buttons share one handler that
 * writes the chosen action back into the passed-in employee object, so the caller can read the
 * choice there or through UpdateInGP.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using IDpiDataSource.Models;
using System.Drawing;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    /// <summary>
    /// One instance is bound to one employee result for its whole life; nothing rebinds the labels
    /// after the constructor runs.
    /// </summary>
    public class EligibilityCoverageControl : UserControl
    {
        /// <summary>
        /// A non-null group switches the control into group mode. It is read during construction,
        /// so setting it later does not change the name label or the tooltip.
        /// </summary>
        public AcaAggregateGroup aggGroup { get; set; }
        /// <summary>
        /// This is the caller's object, not a copy: radio changes are written straight into its
        /// RadioOptionSelected.
        /// </summary>
        public DynamicsAcaEmployeeResultCollection _employee;
        private string _dynamicsConnString;
        private List<CoverageInformation> _availableCoverages;
        private bool _coveragesBasedOnPayrollCodes;
        private string sqlConnectionString;
        /// <summary>
        /// SetMyToolTipOnInfoIcon dereferences aggGroup without a check, so it is reached only
        /// behind this test.
        /// </summary>
        public bool IsAggGroup { get { return aggGroup != null; } }

        private IContainer components;
        private Label lblEmployeeName;
        private RadioButton rbRemindMeLater;
        private RadioButton rbIgnore;
        private RadioButton rbUpdateDynamics;
        private LinkLabel llDetailDescription;
        private Label lblFullTimeStatus;
        private Label lblStabilityPeriod;
        private Label lblCoverageStatus;
        private PictureBox pbxInfoTooltip;

        // define a class to manage the labels to be displayed 
        protected class StatusLabel
        {
            public string LabelText;
            public Color LabelColor;
        }

        // define the coverage status and other labels
        private static StatusLabel FullyCovered = new StatusLabel { LabelText = "Fully Covered", LabelColor = Color.Green };
        private static StatusLabel InadequateCoverage = new StatusLabel { LabelText = "Inadequate Coverage", LabelColor = Color.Orange};
        private static StatusLabel NotCovered = new StatusLabel{ LabelText = "No Coverage", LabelColor = Color.Red };
        private static StatusLabel NoCoverageRequired = new StatusLabel { LabelText = "No Coverage Required", LabelColor = Color.Black };
        private static StatusLabel NonFullTimeSelfInsuredCoverage = new StatusLabel { LabelText = "Non FT Self-Insured Coverage", LabelColor = Color.Black };

        /// <summary>
        /// The order matters: the designer layout must exist before any label is touched, and the
        /// radio state is applied last so that the write-back handler sees the final visibility
        /// choices.
        /// </summary>
        public EligibilityCoverageControl(DynamicsAcaEmployeeResultCollection ee, List<CoverageInformation> availableCoverages, string conString, bool coveragesBasedOnPayrollCodes = true, AcaAggregateGroup aggGroup = null)
        {
            InitializeComponent();
            _employee = ee;
            _availableCoverages = availableCoverages;
            _coveragesBasedOnPayrollCodes = coveragesBasedOnPayrollCodes;
            _dynamicsConnString = conString;
            this.aggGroup = aggGroup;
            // This must run before the tooltip setup, which places the icon using the name label's
            // width after its text is set.
            BindFormVisuals();

            // The designer hides and disables the update option, so it appears only for edited
            // records.
            if (ee.Edited)
            {
                rbUpdateDynamics.Visible = true;
                rbUpdateDynamics.Enabled = true;
            }


            // Outside a group the icon keeps its designer setting of hidden and gets no tooltip.
            if(IsAggGroup)
            {
                pbxInfoTooltip.Visible = true;
                SetMyToolTipOnInfoIcon();
            }

            // Setting Checked raises rbAny_CheckedChanged, which writes the same choice back to
            // _employee. If the stored choice matches none of the three, all end up unchecked and
            // the designer default of Remind is lost.
            rbRemindMeLater.Checked = ee.RadioOptionSelected == DynamicsAcaEmployeeResultCollection.RadioButtonSelection.Remind;
            rbIgnore.Checked = ee.RadioOptionSelected == DynamicsAcaEmployeeResultCollection.RadioButtonSelection.Ignore;
            rbUpdateDynamics.Checked = ee.RadioOptionSelected == DynamicsAcaEmployeeResultCollection.RadioButtonSelection.UpdateNow;
        }

        /// <summary>
        /// Builds one tooltip string from the employee's company entries, matching each CompanyID
        /// against the group's companies.
        /// </summary>
        private void SetMyToolTipOnInfoIcon()
        {
            // Keeps the icon 5 pixels right of the auto-sized name label.
            pbxInfoTooltip.Location = new Point(lblEmployeeName.Location.X + lblEmployeeName.Width + 5, lblEmployeeName.Location.Y);

            var tt = new ToolTip();
            // Text grows by concatenation. For example, two company entries yield
            // "A\t101\r\nB\t202\r\n", with the trailing line break kept.
            var text = "";
            foreach ( var empComp in _employee.EmployeeInfo.EmployeeCompanyGroupInfos)
            {
                // A company missing from the group gives a null name, which prints as empty before
                // the tab.
                var coName  = aggGroup.CompaniesInGroup.Where(c => c.ID == empComp.CompanyID).Select(s => s.Name).FirstOrDefault();
                // One line per company: name, tab, that company's employee ID.
                text += string.Format("{0}\t{1}\r\n", coName, empComp.EmployeeID);
            }

            tt.SetToolTip(pbxInfoTooltip, text);
        }


        /// <summary>
        /// This reports the live checked state rather than the stored choice. It can be true only
        /// for edited records, where the button is enabled.
        /// </summary>
        public bool UpdateInGP {
            get { return rbUpdateDynamics.Checked; }
        }

        /// <summary>
        /// Fills every data label from _employee. The coverage label comes from EditedCoverages,
        /// while the other labels come from EmployeeInfo.
        /// </summary>
        private void BindFormVisuals()
        {
            // In a group the ID is left out because the tooltip lists one ID per company.
            this.lblEmployeeName.Text = IsAggGroup ? _employee.EmployeeInfo.EmployeeName : string.Format("{0} ({1})", _employee.EmployeeInfo.EmployeeName, _employee.EmployeeInfo.EmployeeID);

            // When this flag is set, the full-time date line is replaced entirely and
            // MeasurementPeriod is never read.
            if (_employee.EmployeeInfo.EmployeeCoverages.WasNonFullTimeEnrolledInSelfInsuredCoverage)
            {
                lblFullTimeStatus.Text = "Full Time Status:  Non Full-Time (self-insured coverage)";
            }
            else
            {

                // Full-time starts the day after the measurement period ends, so a period ending
                // on a month's last day shows the first of the next month.
                lblFullTimeStatus.Text = String.Format("Full Time Status: Full-Time (as of {0})", _employee.EmployeeInfo.MeasurementPeriod.EndDate.AddDays(1).ToShortDateString());
            }

            // The label shows whatever StabilityPeriod's ToString returns.
            lblStabilityPeriod.Text = String.Format("Stability Period: {0}", _employee.EmployeeInfo.StabilityPeriod.ToString());

            SetCoverageStatusLabel(_employee.EditedCoverages.CompleteCoverageStatus);

            string detailDescriptionLinkText = "See full details.";

            // The phrase is appended only when the description lacks it, so the link text appears
            // once and the LinkArea below always finds it.
            if (!_employee.EmployeeInfo.CoverageDescription(false).Contains(detailDescriptionLinkText))
            {
                llDetailDescription.Text = String.Format("{0} {1}", _employee.EmployeeInfo.CoverageDescription(false), detailDescriptionLinkText);
            }
            else
            {
                llDetailDescription.Text = _employee.EmployeeInfo.CoverageDescription(false);
            }

            // Only the trailing phrase is clickable; IndexOf takes its first occurrence.
            llDetailDescription.LinkArea = new LinkArea(llDetailDescription.Text.IndexOf(detailDescriptionLinkText), detailDescriptionLinkText.Length);
        }

        /// <summary>
        /// Set the status label for this control. This is bassically a list of priorities on how to
        /// treat the diff combinations of coverages.
        /// </summary>
        /// <param name="acaCoverageStatus"></param>
        private void SetCoverageStatusLabel(List<AcaCoverageStatus> acaCoverageStatus)
        {
            // The current month picks the flag: Month runs 1 to 12, so March reads index 2. This
            // check comes first, so it outranks every status in the list.
            if (_employee.EditedCoverages.FullYearMonthlyBreakdown.NonFullTimeEnrolledInSelfInsuredMec[DateTime.Now.Month-1])
            {
                lblCoverageStatus.Text = NonFullTimeSelfInsuredCoverage.LabelText;
                lblCoverageStatus.ForeColor = NonFullTimeSelfInsuredCoverage.LabelColor;
            }
            else if (acaCoverageStatus.Contains(AcaCoverageStatus.Covered_NotOffered) || acaCoverageStatus.Contains(AcaCoverageStatus.Covered_NotEnrolled))
            {
                // Later branches are reached only when earlier ones fail, so any not-offered or
                // not-enrolled entry wins over an inadequate one. For example, a list holding
                // Covered_InadequateMV and Covered_NotEnrolled shows "No Coverage".
                lblCoverageStatus.Text = NotCovered.LabelText;
                lblCoverageStatus.ForeColor = NotCovered.LabelColor;
            }
            else if (acaCoverageStatus.Contains(AcaCoverageStatus.Covered_InadequateMV) || acaCoverageStatus.Contains(AcaCoverageStatus.Covered_InadequateMEC))
            {
                lblCoverageStatus.Text = InadequateCoverage.LabelText;
                lblCoverageStatus.ForeColor = InadequateCoverage.LabelColor;
            }
            else if (acaCoverageStatus.Contains(AcaCoverageStatus.NoCoverage_NotEligible) || acaCoverageStatus.Contains(AcaCoverageStatus.NoCoverage_NotRequired))
            {
                lblCoverageStatus.Text = NoCoverageRequired.LabelText;
                lblCoverageStatus.ForeColor = NoCoverageRequired.LabelColor;
            }
            else if (acaCoverageStatus.Contains(AcaCoverageStatus.Unspecified) && _employee.EmployeeInfo.WasFullTimeThisYear == false)
            {
                // Unspecified counts as not required only for someone not full-time this year. A
                // full-time employee with Unspecified falls through to Fully Covered.
                lblCoverageStatus.Text = NoCoverageRequired.LabelText;
                lblCoverageStatus.ForeColor = NoCoverageRequired.LabelColor;
            }
            else
            {
                // This is reached by an empty list too, and by a list holding only statuses not
                // named above.
                lblCoverageStatus.Text = FullyCovered.LabelText;
                lblCoverageStatus.ForeColor = FullyCovered.LabelColor;
                // Hiding these here is undone below when the employee has edits, so an edited
                // record always offers all three choices.
                rbIgnore.Visible = false;
                rbRemindMeLater.Visible = false;
            }

            // The update option also becomes visible here for edited records, matching what the
            // constructor already does.
            if (_employee.Edited)
            {
                rbIgnore.Visible = true;
                rbRemindMeLater.Visible = true;
                rbUpdateDynamics.Visible = true;
            }
        }

        public void UpdateGP()
        {
        }

        /// <summary>
        /// Shared by all three buttons. It fires for the unchecked button too, but the chain always
        /// records whichever one ends up checked.
        /// </summary>
        private void rbAny_CheckedChanged(object sender, EventArgs e)
        {
            // If no button is checked, none of these branches runs and the previously stored
            // choice stays as it was.
            if (rbRemindMeLater.Checked)
                _employee.RadioOptionSelected = DynamicsAcaEmployeeResultCollection.RadioButtonSelection.Remind;
            else if (rbIgnore.Checked)
                _employee.RadioOptionSelected = DynamicsAcaEmployeeResultCollection.RadioButtonSelection.Ignore;
            else if (rbUpdateDynamics.Checked)
                _employee.RadioOptionSelected = DynamicsAcaEmployeeResultCollection.RadioButtonSelection.UpdateNow;
        }

        private void llDetailDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Only the components container is disposed here. The child controls in Controls are
        /// disposed by the base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the fixed child controls. Remind is checked by default, while the update option
        /// starts hidden and disabled. The radio buttons share one parent, so checking one unchecks
        /// the others. Each Checked value is set before its handler is attached, so no write-back
        /// happens while _employee is still null. The radio buttons anchor to the bottom left and
        /// the status label anchors to the top right, so they track resizing. SuspendLayout and
        /// ResumeLayout batch the layout passes, and the picture box's BeginInit and EndInit
        /// bracket its image setup from the embedded resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EligibilityCoverageControl));
            this.lblEmployeeName = new Label();
            this.rbRemindMeLater = new RadioButton();
            this.rbIgnore = new RadioButton();
            this.rbUpdateDynamics = new RadioButton();
            this.llDetailDescription = new LinkLabel();
            this.lblFullTimeStatus = new Label();
            this.lblStabilityPeriod = new Label();
            this.lblCoverageStatus = new Label();
            this.pbxInfoTooltip = new PictureBox();
            ((ISupportInitialize)(this.pbxInfoTooltip)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.AutoSize = true;
            this.lblEmployeeName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblEmployeeName.Location = new Point(14, 7);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new Size(176, 13);
            this.lblEmployeeName.TabIndex = 0;
            this.lblEmployeeName.Text = "Employee Name (EmployeeID)";
            // 
            // rbRemindMeLater
            // 
            this.rbRemindMeLater.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.rbRemindMeLater.AutoSize = true;
            this.rbRemindMeLater.Checked = true;
            this.rbRemindMeLater.Font = new Font("Microsoft Sans Serif", 6.5F);
            this.rbRemindMeLater.Location = new Point(34, 147);
            this.rbRemindMeLater.Name = "rbRemindMeLater";
            this.rbRemindMeLater.Size = new Size(94, 16);
            this.rbRemindMeLater.TabIndex = 8;
            this.rbRemindMeLater.TabStop = true;
            this.rbRemindMeLater.Text = "Remind Me Later";
            this.rbRemindMeLater.UseVisualStyleBackColor = true;
            this.rbRemindMeLater.CheckedChanged += new EventHandler(this.rbAny_CheckedChanged);
            // 
            // rbIgnore
            // 
            this.rbIgnore.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.rbIgnore.AutoSize = true;
            this.rbIgnore.Font = new Font("Microsoft Sans Serif", 6.5F);
            this.rbIgnore.Location = new Point(155, 147);
            this.rbIgnore.Name = "rbIgnore";
            this.rbIgnore.Size = new Size(132, 16);
            this.rbIgnore.TabIndex = 9;
            this.rbIgnore.Text = "Ignore (don't prompt again)";
            this.rbIgnore.UseVisualStyleBackColor = true;
            this.rbIgnore.CheckedChanged += new EventHandler(this.rbAny_CheckedChanged);
            // 
            // rbUpdateDynamics
            // 
            this.rbUpdateDynamics.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.rbUpdateDynamics.AutoSize = true;
            this.rbUpdateDynamics.Enabled = false;
            this.rbUpdateDynamics.Font = new Font("Microsoft Sans Serif", 6.5F);
            this.rbUpdateDynamics.Location = new Point(306, 147);
            this.rbUpdateDynamics.Name = "rbUpdateDynamics";
            this.rbUpdateDynamics.Size = new Size(170, 16);
            this.rbUpdateDynamics.TabIndex = 10;
            this.rbUpdateDynamics.Text = "Update Dynamics with Suggestions";
            this.rbUpdateDynamics.UseVisualStyleBackColor = true;
            this.rbUpdateDynamics.Visible = false;
            this.rbUpdateDynamics.CheckedChanged += new EventHandler(this.rbAny_CheckedChanged);
            // 
            // llDetailDescription
            // 
            this.llDetailDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.llDetailDescription.Location = new Point(34, 28);
            this.llDetailDescription.Name = "llDetailDescription";
            this.llDetailDescription.Size = new Size(568, 73);
            this.llDetailDescription.TabIndex = 11;
            this.llDetailDescription.TabStop = true;
            this.llDetailDescription.Text = "This employee is currently being offered minimum essential coverage but not being offered minimum value coverage. This employee should be offered a plan meeting minimum value. See full details.";
            this.llDetailDescription.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llDetailDescription_LinkClicked);
            // 
            // lblFullTimeStatus
            // 
            this.lblFullTimeStatus.AutoSize = true;
            this.lblFullTimeStatus.Location = new Point(78, 105);
            this.lblFullTimeStatus.Name = "lblFullTimeStatus";
            this.lblFullTimeStatus.Size = new Size(88, 13);
            this.lblFullTimeStatus.TabIndex = 12;
            this.lblFullTimeStatus.Text = "Full Time Status: ";
            // 
            // lblStabilityPeriod
            // 
            this.lblStabilityPeriod.AutoSize = true;
            this.lblStabilityPeriod.Location = new Point(78, 127);
            this.lblStabilityPeriod.Name = "lblStabilityPeriod";
            this.lblStabilityPeriod.Size = new Size(82, 13);
            this.lblStabilityPeriod.TabIndex = 13;
            this.lblStabilityPeriod.Text = "Stability Period: ";
            // 
            // lblCoverageStatus
            // 
            this.lblCoverageStatus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblCoverageStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblCoverageStatus.Location = new Point(404, 7);
            this.lblCoverageStatus.Name = "lblCoverageStatus";
            this.lblCoverageStatus.Size = new Size(240, 20);
            this.lblCoverageStatus.TabIndex = 14;
            this.lblCoverageStatus.Text = "Coverage Status";
            this.lblCoverageStatus.TextAlign = ContentAlignment.TopRight;
            // 
            // pbxInfoTooltip
            // 
            this.pbxInfoTooltip.BackgroundImage = ((Image)(resources.GetObject("pbxInfoTooltip.BackgroundImage")));
            this.pbxInfoTooltip.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbxInfoTooltip.InitialImage = null;
            this.pbxInfoTooltip.Location = new Point(192, 9);
            this.pbxInfoTooltip.Name = "pbxInfoTooltip";
            this.pbxInfoTooltip.Size = new Size(16, 16);
            this.pbxInfoTooltip.TabIndex = 15;
            this.pbxInfoTooltip.TabStop = false;
            this.pbxInfoTooltip.Visible = false;
            // 
            // EligibilityCoverageControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.pbxInfoTooltip);
            this.Controls.Add(this.lblCoverageStatus);
            this.Controls.Add(this.lblStabilityPeriod);
            this.Controls.Add(this.lblFullTimeStatus);
            this.Controls.Add(this.llDetailDescription);
            this.Controls.Add(this.rbUpdateDynamics);
            this.Controls.Add(this.rbIgnore);
            this.Controls.Add(this.rbRemindMeLater);
            this.Controls.Add(this.lblEmployeeName);
            this.Name = "EligibilityCoverageControl";
            this.Size = new Size(647, 171);
            ((ISupportInitialize)(this.pbxInfoTooltip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
