/*
 * Shows one employee's ACA full-time status result as a panel: name, description, three mutually
 * exclusive radio choices and a column of title/value detail rows that the constructor appends one
 * by one. Each added row grows the control's height, so a host can stack these panels. Radio
 * changes are written straight back into the shared AcaEmployee object, so the caller reads the
 * user's choice from that object. When an aggregate group is given, hovering the info icon lists
 * the employee's ID in each company of the group.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IDpiDataSource;
using System.Drawing;
using System.Data;
using IDpiDataSource.Models;
using Syvetix.AffordableCareAct;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    public partial class EligibilityStatusChangedControl : UserControl
    {
        /// <summary>
        /// Owned by the caller; rbAny_CheckedChanged writes the user's choice into its two
        /// UserWantsTo flags.
        /// </summary>
        public AcaFullTimeStatusResult AcaEmployee =null;
        AcaAggregateGroup aggGroup = null;
        public bool Remind = false;
        public bool Ignore = false;
        public bool Update = false;
        private string sqlConnectionString;
        /// <summary>
        /// Count of detail rows added so far; it sets the vertical position of the next row.
        /// </summary>
        private int numberOfLabels=0;
        private int verticalSpacing = 22;
        private ToolTip tt;
        private bool initializing = true;

        public EligibilityStatusChangedControl()
        {
            InitializeComponent();
        }

        public void SetToUpdate()
        {
            // Checking this radio unchecks the other two in the same container and, once the
            // handlers are attached, fires rbAny_CheckedChanged, which stores the choice on
            // AcaEmployee.
            Update = rbUpdateDynamics.Checked = true;
            // Pumps pending window messages so the new check state is painted before the caller
            // moves on.
            Application.DoEvents();
        }

        public EligibilityStatusChangedControl(AcaFullTimeStatusResult acaEmployee,
            System.Drawing.Color desiredBackgroundColor, 
            string sqlConnectionString, 
            bool showUpdateOption = true
            , AcaAggregateGroup aggGroup = null)
            : this()
        {
            AcaEmployee = acaEmployee;
            this.aggGroup = aggGroup;
            bool hasAggGroup = aggGroup != null;
            // With an aggregate group the ID is left out of the title, because the per-company IDs
            // appear in the info icon's tooltip instead.
            this.lblEmployeeName.Text = (hasAggGroup)? AcaEmployee.EmployeeName: String.Format("{0} ({1})", AcaEmployee.EmployeeName, AcaEmployee.EmployeeID);
            pbInfoIcon.Visible = hasAggGroup;
            this.lblDescription.Text = AcaEmployee.Description;
            // Puts the icon 10 pixels to the right of the employee name label.
            this.pbInfoIcon.Location = new System.Drawing.Point(this.lblEmployeeName.Location.X + this.lblEmployeeName.Size.Width + 10, 7);
            this.sqlConnectionString = sqlConnectionString;
            this.BackColor = desiredBackgroundColor;
            this.lblDescription.BackColor = desiredBackgroundColor; //do this so it can wrap around the text for easy reading
            // Remind stays selected only when neither flag below is true, because checking Ignore
            // or Update unchecks it, while assigning false changes nothing.
            rbRemindMeLater.Checked = true;
            rbIgnore.Checked = AcaEmployee.UserWantsToIgnoreEligibilityStatus;
            rbUpdateDynamics.Checked = AcaEmployee.UserWantsToUpdateEligibilityStatus;
            // Handlers are attached only after the initial state is set, so loading the saved
            // flags does not write them back to AcaEmployee.
            rbRemindMeLater.CheckedChanged += new EventHandler(rbAny_CheckedChanged);
            rbIgnore.CheckedChanged += new EventHandler(rbAny_CheckedChanged);
            rbUpdateDynamics.CheckedChanged += new EventHandler(rbAny_CheckedChanged);
            // The Ignore label names the opposite of the computed status, so ignoring a
            // Non-Full-Time result sets Full Time, and the reverse.
            rbIgnore.Text = acaEmployee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.NonFullTime
                ? string.Format("Ignore (set to Full Time)")
                : string.Format("Ignore (set to Non-Full Time)");
            if (!showUpdateOption)
            {
                this.rbUpdateDynamics.Visible = false;
            }

            //Add the Employee Eligibility Details
            if (AcaEmployee.EmployeeType == AcaEmployeeType.NewEmployee)//only some details are shown for a new employee
            { 
                AddEligibilityDetailLabel("Hire Date:", AcaEmployee.CalculatedHireDate.ToShortDateString());
                // The determination date is the day after the measurement period ends, so a period
                // ending on the 31st gives the 1st of the next month.
                AddEligibilityDetailLabel("Full-Time Determination Date:", AcaEmployee.MeasurementPeriod != null
                    ? AcaEmployee.MeasurementPeriod.EndDate.AddDays(1).ToShortDateString()
                    : "There was an error that prevented the employee from being calculated, There may be a measurement group conflict that is causing the employee to be included in multiple groups. Please edit your measurement period settings.");
                // An automatically full-time new employee gets no measurement-period row, since no
                // average hours decide the status.
                if (!AcaEmployee.IsAutomaticallyFullTime)
                {
                    if (hasAggGroup)
                    {
                        AddEligibilityDetailLabel("Measurement Period (Avg Aggregated Hours):", string.Format("{0} ({1:F2}/week)", AcaEmployee.MeasurementPeriod, AcaEmployee.AverageHours));
                    }
                    else
                    {
                        AddEligibilityDetailLabel("Measurement Period (Avg Hours):", string.Format("{0} ({1:F2}/week)", AcaEmployee.MeasurementPeriod, AcaEmployee.AverageHours));
                    }
                }
            }   
            else
            {
                if (AcaEmployee.MeasurementPeriod != null)
                {
                    AddEligibilityDetailLabel("Full-Time Determination Date:", AcaEmployee.MeasurementPeriod.EndDate.AddDays(1).ToShortDateString());
                }
                else
                {
                    AddEligibilityDetailLabel("Full-Time Determination Date:", "There was an error that prevented the employee from being calculated, There may be a measurement group conflict that is causing the employee to be included in multiple groups. Please edit your measurement period settings.");
                }
                
                if (hasAggGroup)
                {
                    AddEligibilityDetailLabel("Measurement Period (Avg Aggregated Hours):", string.Format("{0} ({1:F2}/week)", AcaEmployee.MeasurementPeriod, AcaEmployee.AverageHours));
                }
                else if (AcaEmployee.MeasurementPeriod != null)
                {
                    AddEligibilityDetailLabel("Measurement Period (Avg Hours):", string.Format("{0} ({1:F2}/week)", AcaEmployee.MeasurementPeriod, AcaEmployee.AverageHours));
                }
                else
                {
                    AddEligibilityDetailLabel("Full-Time Determination Date:", "There was an error that prevented the employee from being calculated, There may be a measurement group conflict that is causing the employee to be included in multiple groups. Please edit your measurement period settings.");
                
                }


            }           
            
            // For an employee who is full time under ACA standards, the stability period's start
            // date is shown as the coverage deadline, not the whole period.
            if(AcaEmployee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime_AcaStandards && AcaEmployee.StabilityPeriod != null)
            {
                AddEligibilityDetailLabel("Coverage Must be Offered by:", AcaEmployee.StabilityPeriod.StartDate.ToShortDateString());
            }
            else if (AcaEmployee.StabilityPeriod != null)
            {
                AddEligibilityDetailLabel("Stability Period:", AcaEmployee.StabilityPeriod.ToString());
            }
            else
            {
                AddEligibilityDetailLabel("Stability Period:", "Employee not calculated, please recreate your measurement groups in the tracker settings");
            }
                
            AddEligibilityDetailLabel("Next Verification Date", AcaEmployee.NextVerificationDate.ToShortDateString());
        }

        private void EligibleEmployeeControl_Load(object sender, EventArgs e)
        {
            initializing = false;
        }

        private void AddEligibilityDetailLabel(string title, string value )
        {
            Label eligibilityInfoLabel = new Label(); 
            Label eligibilityValue = new Label();
            // Each row grows the control by one spacing, so the rows below the radio area stay
            // visible.
            this.Height += verticalSpacing;
            eligibilityInfoLabel.ImageAlign = ContentAlignment.MiddleRight;
            // Rows start at y = 99 and step by 22, so the third row (numberOfLabels = 2) sits at y
            // = 143.
            eligibilityInfoLabel.Location = new Point(17, 99 + (verticalSpacing * numberOfLabels));
            eligibilityInfoLabel.Size = new Size(242, 20);
            eligibilityInfoLabel.TabIndex = 2;
            eligibilityInfoLabel.Text = title;
            eligibilityInfoLabel.TextAlign = ContentAlignment.TopRight;

            eligibilityValue.AutoSize = true;
            // The value label shares the title's Y coordinate and starts just right of the
            // 242-pixel-wide, right-aligned title, so each pair reads as one line.
            eligibilityValue.Location = new Point(272, eligibilityInfoLabel.Location.Y);
            eligibilityValue.Size = new Size(35, 13);
            eligibilityValue.TabIndex = 3;
            eligibilityValue.Text = value;
            this.Controls.Add(eligibilityInfoLabel);
            this.Controls.Add(eligibilityValue);
            numberOfLabels += 1;
        }

        public void UpdateGP()
        {
        }

        private void rbAny_CheckedChanged(object sender, EventArgs e)
        {
            // This runs for the button being unchecked as well as the one being checked, and it
            // reads the current state of both buttons, so the result does not depend on the order
            // of the events. Remind is recorded as both flags false.
            AcaEmployee.UserWantsToUpdateEligibilityStatus = rbUpdateDynamics.Checked;
            AcaEmployee.UserWantsToIgnoreEligibilityStatus = rbIgnore.Checked;
        }

        private void pbInfoIcon_MouseOver(object sender, EventArgs e)
        {
            tt = new ToolTip();
            // Builds one line per company entry, as the company name, a tab and the employee's ID
            // in that company. First() needs each CompanyID to appear in
            // aggGroup.CompaniesInGroup. aggGroup is set here because the icon is only visible
            // when a group was passed in.
            tt.SetToolTip(this.pbInfoIcon, string.Join("\n", AcaEmployee.EmployeeCompanyGroupInfos.Select(o => aggGroup.CompaniesInGroup.Where(c=>c.ID == o.CompanyID).First().Name + " \t" + o.EmployeeID).ToArray()));
            pbInfoIcon.Cursor = System.Windows.Forms.Cursors.Hand;
        }

    }
}
