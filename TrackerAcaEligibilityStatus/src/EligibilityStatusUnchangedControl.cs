/*
 * Shows one employee's ACA eligibility result as a panel with a bold name, a description box and a
 * stack of title/value rows. The rich constructor picks which rows to add from the employee's type
 * and status. Each row is appended below the previous one, and the control grows to fit. When an
 * aggregate group is passed, the name is shown without an ID and an info icon appears. Hovering
 * that icon lists, for each company in the group, the company name and the employee's ID there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.AffordableCareAct;
using IDpiDataSource.Models;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus {
    public class EligibilityStatusUnchangedControl : UserControl {
        public AcaFullTimeStatusResult AcaEmployee;
        public AcaAggregateGroup aggGroup;
        /// <summary>
        /// Counts the detail rows added so far, and AddEligibilityDetailLabel uses it to place the
        /// next row.
        /// </summary>
        private int numberOfLabels = 0;
        private bool initializing = true;
        /// <summary>
        /// Row n sits at Y = 99 + 22n, so the third row (n = 2) lands at 143, and each row adds 22
        /// to Height.
        /// </summary>
        private int verticalSpacing = 22;
        private ToolTip tt;
        private IContainer components;
        private Label lblEmployeeName;
        private Label lblDescription;
        private PictureBox pbInfoIcon;

        public EligibilityStatusUnchangedControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Sets only the two texts and adds no detail rows.
        /// </summary>
        public EligibilityStatusUnchangedControl(String employeeName, String description) : this() {
            this.lblEmployeeName.Text = employeeName;
            this.lblDescription.Text = description;
        }

        public EligibilityStatusUnchangedControl(AcaFullTimeStatusResult acaEmployee, Color desiredBackgroundColor, AcaAggregateGroup aggGroup = null) : this() {
            AcaEmployee = acaEmployee;
            this.aggGroup = aggGroup;
            var isAcaGroup = aggGroup != null;
            this.BackColor = desiredBackgroundColor;
            this.lblDescription.BackColor = this.BackColor;
            // A grouped employee spans several companies, each with its own ID (see the tooltip),
            // so only the name is shown; otherwise the text is "Name (ID)".
            this.lblEmployeeName.Text = isAcaGroup ? AcaEmployee.EmployeeName : String.Format("{0} ({1})", AcaEmployee.EmployeeName,
                AcaEmployee.EmployeeID);
            this.pbInfoIcon.Visible = isAcaGroup;
            // Puts the icon 10 pixels past the right edge of the name label, at Y 7.
            this.pbInfoIcon.Location = new Point(lblEmployeeName.Location.X + lblEmployeeName.Size.Width + 10, 7);

            this.lblDescription.Text = AcaEmployee.Description;

            // With an empty EmployeeID, only the name and description are shown.
            if (!String.IsNullOrEmpty(acaEmployee.EmployeeID)) {
                if (AcaEmployee.EmployeeType == AcaEmployeeType.NewHire) {
                    AddEligibilityDetailLabel("Hire Date:", AcaEmployee.CalculatedHireDate.ToShortDateString());
                    AddEligibilityDetailLabel("Measurement Period:", AcaEmployee.MeasurementPeriod.ToString());
                } else {
                    AddEligibilityDetailLabel("Stability Period:", AcaEmployee.StabilityPeriod.ToString());
                    AddEligibilityDetailLabel("Eligibility Determination Date:",
                        AcaEmployee.MeasurementPeriod.EndDate.AddDays(1).ToShortDateString());
                    // The average-hours row appears only for MonthlyFullTime, and F2 shows 32.5
                    // hours as "32.50/week".
                    if (AcaEmployee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.MonthlyFullTime) {
                        if (isAcaGroup) {
                            AddEligibilityDetailLabel("Measurement Period (Avg Aggregated Hours):",
                                String.Format("{0} ({1:F2}/week)", AcaEmployee.MeasurementPeriod,
                                    AcaEmployee.AverageHours));
                        } else {
                            AddEligibilityDetailLabel("Measurement Period (Avg Hours):",
                                String.Format("{0} ({1:F2}/week)", AcaEmployee.MeasurementPeriod,
                                    AcaEmployee.AverageHours));
                        }
                    }
                }

                // Whenever detail rows are shown, this row is always the last one.
                AddEligibilityDetailLabel("Next Verification Date", AcaEmployee.NextVerificationDate.ToShortDateString());
            }
        }

        private void EligibleEmployeeControl_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Adds a right-aligned title at X 17 (width 242) and an auto-sized value at X 272 on the
        /// same Y. numberOfLabels is incremented last, so the next row goes below this one.
        /// </summary>
        private void AddEligibilityDetailLabel(String title, String value) {
            var lblTitle = new Label();
            var lblValue = new Label();
            this.Height += verticalSpacing;
            lblTitle.ImageAlign = ContentAlignment.MiddleRight;
            lblTitle.Location = new Point(17, 99 + verticalSpacing * numberOfLabels);
            lblTitle.Size = new Size(242, 20);
            lblTitle.TabIndex = 2;
            lblTitle.Text = title;
            lblTitle.TextAlign = ContentAlignment.TopRight;
            lblValue.AutoSize = true;
            lblValue.Location = new Point(272, lblTitle.Location.Y);
            lblValue.Size = new Size(35, 13);
            lblValue.TabIndex = 3;
            lblValue.Text = value;
            this.Controls.Add(lblTitle);
            this.Controls.Add(lblValue);
            numberOfLabels++;
        }

        /// <summary>
        /// The icon is visible only when aggGroup was given, so aggGroup is set here. Each group
        /// info is matched to its company by CompanyID, and First() throws if no company in the
        /// group matches. A new ToolTip is created on every hover.
        /// </summary>
        private void pbInfoIcon_MouseOver(object sender, EventArgs e) {
            tt = new ToolTip();
            tt.SetToolTip(pbInfoIcon,
                String.Join("\n",
                    AcaEmployee.EmployeeCompanyGroupInfos.Select(
                        o => aggGroup.CompaniesInGroup.Where(c => c.ID == o.CompanyID).First().Name + " \t" + o.EmployeeID)
                        .ToArray()));
            pbInfoIcon.Cursor = Cursors.Hand;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The base size is 701x109, with the description ending near Y 91, which is why detail
        /// rows start at Y 99.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.lblEmployeeName = new Label();
            this.lblDescription = new Label();
            this.pbInfoIcon = new PictureBox();
            ((ISupportInitialize)this.pbInfoIcon).BeginInit();
            this.SuspendLayout();
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.AutoSize = true;
            this.lblEmployeeName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblEmployeeName.Location = new Point(14, 10);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new Size(97, 13);
            this.lblEmployeeName.TabIndex = 0;
            this.lblEmployeeName.Text = "Employee Name";
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = Color.AliceBlue;
            this.lblDescription.Location = new Point(14, 35);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(561, 56);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Description Goes Here";
            // 
            // pbInfoIcon
            // 
            this.pbInfoIcon.BackgroundImage = Properties.Resources.Info_16;
            this.pbInfoIcon.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbInfoIcon.InitialImage = Properties.Resources.QuestionMark;
            this.pbInfoIcon.Location = new Point(117, 7);
            this.pbInfoIcon.Name = "pbInfoIcon";
            this.pbInfoIcon.Size = new Size(18, 17);
            this.pbInfoIcon.TabIndex = 2;
            this.pbInfoIcon.TabStop = false;
            this.pbInfoIcon.MouseHover += new EventHandler(this.pbInfoIcon_MouseOver);
            // 
            // EligibilityStatusUnchangedControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.pbInfoIcon);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblEmployeeName);
            this.Name = "EligibilityStatusUnchangedControl";
            this.Size = new Size(701, 109);
            ((ISupportInitialize)this.pbInfoIcon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
