/*
 * Shows the ACA full-time determination for one employee and lets the user acknowledge it or flip
 * it. The constructor fills the value labels from the result object, then UpdateVisibleFields
 * picks which rows, check boxes and HTML description apply to the current status. It picks the
 * description from UpdatedByUser, routing to UpdateFieldsForUpdated or UpdateFieldsForNonUpdated.
 * On Close, a checked box changes the shared result object, sends it through
 * dataSource.ApplyUpdates and redraws the form with UpdateVisibleFields.
 * AcceptOverride_CheckedChanged keeps the two check boxes mutually exclusive.
 */
using Syvetix.AffordableCareAct;
using IDpiDataSource.Models;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
	public partial class EmployeeStatusExplanationForm : Form
	{
		/// <summary>
		/// The caller's result object; acknowledging or overriding changes it in place before it is
		/// passed to ApplyUpdates.
		/// </summary>
		private readonly AcaFullTimeStatusResult employee;
		/// <summary>
		/// When null, every status branch except NotPayable hides the check boxes, and the Accept
		/// box is always hidden.
		/// </summary>
		private readonly IDpiDataSource dataSource;
		/// <summary>
		/// Set once the coverage labels have been moved out of the table, so a later redraw does
		/// not add the panel offset to coordinates that are already form-relative.
		/// </summary>
		private bool hasCoverageOfferBeenAdjustedAlready;

		public EmployeeStatusExplanationForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Dates use MM/dd/yyyy, and average hours use two decimals, e.g. 25.625 becomes "25.63
		/// hours/week".
		/// </summary>
		public EmployeeStatusExplanationForm(AcaFullTimeStatusResult employee, IDpiDataSource dataSource) : this()
		{
			this.employee = employee;
			this.dataSource = dataSource;

			labelEmployeeID.Text = employee.EmployeeID;
			labelEmployeeName.Text = employee.EmployeeName;
			
			labelCalculatedHireDateValue.Text = employee.CalculatedHireDate.ToString("MM/dd/yyyy");
			labelMeasurementPeriodValue.Text = employee.MeasurementPeriod.ToZeroPaddedString();
			linkLabelAverageHoursValue.Text = $"{employee.AverageHours:F2} hours/week";
			labelCoverageMustBeOfferedByValue.Text = employee.StabilityPeriod.StartDate.ToString("MM/dd/yyyy");
			labelNextVerificationDateValue.Text = employee.NextVerificationDate.ToString("MM/dd/yyyy");
			
			checkBoxAccept.Checked = false;
			checkBoxOverrideStatus.Checked = false;

			UpdateVisibleFields(employee);
		}

		private void UpdateVisibleFields(AcaFullTimeStatusResult employee)
		{
			// Reset first so the coverage row shows only when the FullTime branch turns it back
			// on.
			labelCoverageMustBeOfferedBy.Visible = labelCoverageMustBeOfferedByValue.Visible = false;

			// Only a non-automatic NewHire or NotPayable result sets this, so it never blocks the
			// automatic branch below.
			var hasEmployeeBeenManuallyUpdated = !employee.IsAutomaticallyFullTime
				&& (employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.NewHire || employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.NotPayable);

			if (employee.IsAutomaticallyFullTime && !hasEmployeeBeenManuallyUpdated)
			{
				labelAutoFullTimeMessage.Visible = true;
				labelAverageHours.Visible = linkLabelAverageHoursValue.Visible =true;

				// The Accept visibility set here and in the other branches is replaced after the
				// chain; only the Override visibility set here remains.
				checkBoxAccept.Visible = checkBoxOverrideStatus.Visible = dataSource != null;
			}
			else if (employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime)
			{
				labelAverageHours.Visible = linkLabelAverageHoursValue.Visible = true;
				labelCoverageMustBeOfferedBy.Visible = labelCoverageMustBeOfferedByValue.Visible = true;
				checkBoxAccept.Visible = checkBoxOverrideStatus.Visible = dataSource != null;
			}
			else if (employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.NonFullTime)
			{
				labelAverageHours.Visible = linkLabelAverageHoursValue.Visible = true;
				
				checkBoxAccept.Visible = checkBoxOverrideStatus.Visible = dataSource != null;
			}
			else if (employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.NewHire)
			{
				labelNextVerificationDate.Visible = labelNextVerificationDateValue.Visible = true;

				checkBoxOverrideStatus.Visible = false;
				checkBoxAccept.Visible = false;
			}
			else if (employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.NotPayable)
			{
				// This branch leaves both check boxes' visibility as it already was.
				labelAverageHours.Visible = linkLabelAverageHoursValue.Visible = true;
			}

			// The Accept box needs a data source and a result nobody has updated or acknowledged
			// yet, and is never offered to a new hire.
			checkBoxAccept.Visible = dataSource != null && string.IsNullOrWhiteSpace(employee.UpdatedByUser)
				&& !employee.Acknowledged && employee.StatusForThisMeasurementPeriod != AcaEmployeeStatus.NewHire;

			if (string.IsNullOrWhiteSpace(employee.UpdatedByUser))
			{
				UpdateFieldsForNonUpdated(employee);
			}
			else
			{
				UpdateFieldsForUpdated(employee);
			}

			// Below is a dirty hack to adjust the labels and since doing it with tableLayoutPanel seems impossible.
			if (!labelNextVerificationDate.Visible && labelCoverageMustBeOfferedBy.Visible && !hasCoverageOfferBeenAdjustedAlready)
			{
				// Moved to the form so they can sit on the hidden next-verification row instead of
				// leaving a blank row in the table. With the designer positions the caption moves
				// from (123,158) in the panel to (135,151) on the form.
				labelCoverageMustBeOfferedBy.Parent = this;
				labelCoverageMustBeOfferedByValue.Parent = this;

				labelCoverageMustBeOfferedBy.Location = new Point(
					labelCoverageMustBeOfferedBy.Location.X + tableLayoutPanel1.Location.X, 
					labelNextVerificationDate.Location.Y + tableLayoutPanel1.Location.Y);
				labelCoverageMustBeOfferedByValue.Location = new Point(
					labelCoverageMustBeOfferedByValue.Location.X + tableLayoutPanel1.Location.X,
					labelNextVerificationDate.Location.Y + tableLayoutPanel1.Location.Y);

				// Brought to the front so the table panel, which now overlaps them, does not cover
				// them.
				labelCoverageMustBeOfferedBy.BringToFront();
				labelCoverageMustBeOfferedByValue.BringToFront();
				hasCoverageOfferBeenAdjustedAlready = true;
			}
		}

		private void UpdateFieldsForUpdated(AcaFullTimeStatusResult employee)
		{
			// Completes "th{0}": "is" gives "this measurement period", while "eir initial" gives
			// "their initial measurement period".
			string docIsOrInitial = employee.EmployeeType == AcaEmployeeType.OngoingEmployee ? "is" : "eir initial";
			// An empty string yields "Full-Time"; "Non " yields "Non Full-Time".
			string fullTimeOrNonFull = employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime || employee.IsAutomaticallyFullTime ? string.Empty : "Non ";
			string acceptOrChanged = employee.Acknowledged ? "acknowledged as" : "changed to";

			labelStatusDescription.Text = EncloseInHTMLToAlterSize(string.Format(
				"This employee's determination for th{0} measurement period was {5} <b>{1}Full-Time</b> by {2} on {3} at {4}."
				, docIsOrInitial, fullTimeOrNonFull, employee.UpdatedByUser, employee.UpdatedDate.ToShortDateString(), employee.UpdatedDate.ToShortTimeString(), acceptOrChanged));

			// The offered target is always the opposite of the current status, matching what
			// UpdateEmployeeStatus will set.
			checkBoxOverrideStatus.Text = string.Format("Override employee's determination and set status to \"{0}\"."
				, employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime || employee.IsAutomaticallyFullTime ? "Non Full-Time" : "Full-Time");
		}

		private void UpdateFieldsForNonUpdated(AcaFullTimeStatusResult employee)
		{
			checkBoxOverrideStatus.Text = string.Format("Override employee's determination and set status to \"{0}\"."
				, employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime || employee.IsAutomaticallyFullTime ? "Non Full-Time" : "Full-Time");
			// Automatic full-time is checked before the initial-employee case, so it keeps its own
			// wording even for initial employees.
			if (employee.IsAutomaticallyFullTime || employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime)
			{
				if (employee.IsAutomaticallyFullTime)
				{
					labelStatusDescription.Text = EncloseInHTMLToAlterSize("This employee was classified as always being considered <b>Full-Time</b>. "
						+ "Health insurance coverage must be offered according to the Affordable Care Act.");
				}
				else if (employee.EmployeeType == AcaEmployeeType.InitialEmployee)
				{
					// Make it clear that this is the first measurement period.
					labelMeasurementPeriod.Text = "Initial " + labelMeasurementPeriod.Text;
					labelStatusDescription.Text = EncloseInHTMLToAlterSize("This employee was determined to be <b>Full-Time</b> in their initial measurement period. "
						+ "Health insurance coverage must be offered according to the Affordable Care Act.");
				}
				else
				{
					labelStatusDescription.Text = EncloseInHTMLToAlterSize("This employee was determined to be <b>Full-Time</b> in the most recent measurement period. "
						+ "Health insurance coverage must be offered according to the Affordable Care Act.");
				}
			}
			else if (employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.NonFullTime)
			{
				labelStatusDescription.Text = EncloseInHTMLToAlterSize("This employee was determined to be <b>Non Full-Time</b> in the most recent measurement period. "
					+ "Health insurance coverage is not required to be offered according to the Affordable Care Act.");
			}
			else if (employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.NewHire)
			{
				labelStatusDescription.Text = EncloseInHTMLToAlterSize("This employee is a new hire that has not completed their initial measurment period. "
					+ "The administrative period was reduced to comply with the IRS new hire 13 week rule.");
				// Make it clear that this is the first measurement period.
				labelMeasurementPeriod.Text = "Initial " + labelMeasurementPeriod.Text;
			}
			else if (employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.NotPayable)
			{
				// Smaller text than the 12px default so the three sentences fit the 45-pixel
				// description row.
				labelStatusDescription.Text = EncloseInHTMLToAlterSize("The full-time elgibility status of this employee was unable to be determined because "
					+ "there were no acceptable payroll transactions found that occurred after the measurement period. "
					+ "This is typically due to an employee no longer working for the company or the measurement period very recently ended."
					, pixelSize: 10.5f);
			}
		}

		/// <summary>
		/// Wraps text in a div whose inline font size is 12px by default, for display in the HTML
		/// label.
		/// </summary>
		private static string EncloseInHTMLToAlterSize(string stringToEnclose, float pixelSize = 12f)
		{
			return $"<div style=\"font-size:{pixelSize}px\">{stringToEnclose}</div>";
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			// OK is returned whether or not anything was saved. Accept wins over Override, though
			// the change handler lets at most one be checked.
			DialogResult = DialogResult.OK;
			if (checkBoxAccept.Checked)
			{
				AcknowledgeEmployeeStatus();
			}
			else if (checkBoxOverrideStatus.Checked)
			{
				UpdateEmployeeStatus();
			}
			Close();
		}

		private void linkLabelAverageHoursValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Shown modally and owned by this form, so it blocks the explanation until closed.
			var weeklyBreakdown = new EmployeeWeeklyBreakdownForm(employee);
			weeklyBreakdown.ShowDialog(this);
		}

		private void AcknowledgeEmployeeStatus()
		{
			// Acknowledged hides the Accept box on the redraw; the Want flag asks ApplyUpdates to
			// store the acknowledgement.
			employee.Acknowledged = true;
			employee.UserWantsToAcknowledgeEligibilityStatus = true;
			dataSource.ApplyUpdates("EligibilityStatusTracker", CancellationToken.None, employee);
			UpdateVisibleFields(employee);
		}

		private void UpdateEmployeeStatus()
		{
			// Two ways this could get to false, but both are the same thing! Can't toggle IsAutomaticallyFullTime at DataSource.
			if (employee.IsAutomaticallyFullTime)
			{
				employee.IsAutomaticallyFullTime = false;
				employee.StatusForThisMeasurementPeriod = AcaEmployeeStatus.NonFullTime;
			}
			else
			{
				employee.StatusForThisMeasurementPeriod = 
					employee.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime ? AcaEmployeeStatus.NonFullTime : AcaEmployeeStatus.FullTime;
			}
			// Marks an update rather than an acknowledgement and clears any earlier
			// acknowledgement.
			employee.UserWantsToUpdateEligibilityStatus = true;
			employee.UserWantsToAcknowledgeEligibilityStatus = false;
			employee.Acknowledged = false;
			
			dataSource.ApplyUpdates("EligibilityStatusTracker", CancellationToken.None, employee);
			UpdateVisibleFields(employee);
		}

		private void AcceptOverride_CheckedChanged(object sender, EventArgs e)
		{
			var checkBox = sender as CheckBox;
			// Unchecking returns at once, so unchecking the other box below raises this handler
			// again and stops there. Both boxes may end up clear.
			if (!checkBox.Checked)
			{
				return;
			}
			if (checkBox == checkBoxAccept)
			{
				checkBoxOverrideStatus.Checked = false;
			}
			else if (checkBox == checkBoxOverrideStatus)
			{
				checkBoxAccept.Checked = false;
			}
		}
	}
}
