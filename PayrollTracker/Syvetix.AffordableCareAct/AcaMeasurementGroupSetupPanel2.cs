/*
 * Edits an ACA measurement group: a measurement period, an administrative period, full-time and
 * non-full-time stability periods, and a first day of the week. The constructor starts from the
 * given group or a default one, binds it to the controls, and then recursively wires every
 * ComboBox and DateTimePicker. After that, each change runs ApplyGroupAdjustment and then
 * UpdateMeasurmentGroupSchedule. ApplyGroupAdjustment rebuilds a clone from the control values and
 * keeps it only when every period builds without throwing. Each flip of the setup flag raises
 * SetupStatusChangedEvent. FillAdminPeriodLengthOptionsWithValidValues shortens the end-of-month
 * day list so that the administrative period never exceeds 90 days.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector;

namespace Syvetix.AffordableCareAct
{
	public partial class AcaMeasurementGroupSetupPanel2 : UserControl
	{
		/// <summary>
		/// Working group. It is replaced only by a successful ApplyGroupAdjustment, and it is
		/// exposed through MeasurementGroup only while SetupIsGood.
		/// </summary>
		private DynamicsAcaMeasurementGroup _measurementGroup;
		/// <summary>
		/// Starts false; the constructor's EverythingIsSetup call sets it true.
		/// </summary>
		private bool _setupIsGood;
		public AcaMeasurementGroupSetupPanel2()
		{
			InitializeComponent();
		}

		public AcaMeasurementGroupSetupPanel2(Syvetix.PayrollInspector.IDpiDataSource dataSource, DynamicsAcaMeasurementGroup measurementGroup, DynamicsAcaAggregateGroup aggGroup)
		{
			InitializeComponent();
			_measurementGroup = measurementGroup;
			if (_measurementGroup == null)
			{
				// Default group: a 12-month measurement period from November 1 of last year, an
				// end-of-month administrative period of 60 days, and two 12-month stability
				// periods that each start the day after the administrative period ends.
				_measurementGroup = new DynamicsAcaMeasurementGroup()
				{
					MeasurementPeriod = new AcaPeriodByMonths(new DateTime(DateTime.Now.Year - 1, 11, 1), 12),
				};
				_measurementGroup.AdministrativePeriod = new AcaPeriodEndOfMonthAfterXDays(_measurementGroup.MeasurementPeriod.EndDate.AddDays(1), 60);
				_measurementGroup.StabilityPeriodForFullTimeStatus = new AcaPeriodByMonths(_measurementGroup.AdministrativePeriod.EndDate.AddDays(1), 12);
				_measurementGroup.StabilityPeriodForNonFullTimeStatus = new AcaPeriodByMonths(_measurementGroup.AdministrativePeriod.EndDate.AddDays(1), 12);
				_measurementGroup.FirstDayOfWeek = DayOfWeek.Sunday;
			}


			// Item text is the index plus one ("1" is index 0). ApplyGroupAdjustment passes
			// SelectedIndex, so a displayed "30" becomes 29.
			cbAdminDays.Items.AddRange(Enumerable.Range(1, 90).Select(i => i.ToString()).ToArray());
			cbAdminDaysEndOfMonth.Items.AddRange(Enumerable.Range(1, 90).Select(i => i.ToString()).ToArray());
			// Binding runs before any change handler is attached, so setting Text here triggers
			// neither an adjustment nor a list trim.
			BindMeasurementGroupToSetupControls(_measurementGroup);
			// These are subscribed before HookUpMeasurementHandlers adds its handlers, so on the
			// same event the list trim runs before ApplyGroupAdjustment reads SelectedIndex.
			cbAdminDays.SelectedIndexChanged += FillAdminPeriodLengthOptionsWithValidValues;
			cbAdminDaysEndOfMonth.SelectedIndexChanged += FillAdminPeriodLengthOptionsWithValidValues;
			dtpMeasurementPeriodStartDate.ValueChanged += FillAdminPeriodLengthOptionsWithValidValues;
			// Marks the default or supplied group as valid. No outside handler can be subscribed
			// yet, so nothing is notified.
			EverythingIsSetup();
			HookUpMeasurementHandlers(this);
			// Fills the summary grid and the date labels before the user changes anything.
			UpdateMeasurmentGroupSchedule(null, null);
		}

		private void BindMeasurementGroupToSetupControls(DynamicsAcaMeasurementGroup group)
		{
			cbMeasurementPeriodLength.Text = string.Format("{0} Months", group.MeasurementPeriod.PeriodUnits);
			dtpMeasurementPeriodStartDate.Value = group.MeasurementPeriod.StartDate;
			cbStabilityPeriodFullTimeLength.Text = string.Format("{0} Months", group.StabilityPeriodForFullTimeStatus.PeriodUnits);
			cbStabilityPeriodNonFullTimeLength.Text = string.Format("{0} Months", group.StabilityPeriodForNonFullTimeStatus.PeriodUnits);
			// Attached here so that the Checked assignment below already enables the matching day
			// list. rbNumOfDays gets the same handler from the designer.
			rbMonthAfterNumOfDays.CheckedChanged += rbNumOfDays_CheckedChanged;
			rbMonthAfterNumOfDays.Checked = group.AdministrativePeriod is AcaPeriodEndOfMonthAfterXDays;
			rbNumOfDays.Checked = !rbMonthAfterNumOfDays.Checked;

			// Shows PeriodUnits + 1 because ApplyGroupAdjustment subtracts one through
			// SelectedIndex.
			cbAdminDays.Text = (group.AdministrativePeriod.PeriodUnits + 1).ToString();
			cbAdminDaysEndOfMonth.Text = (group.AdministrativePeriod.PeriodUnits + 1).ToString();

			// DayOfWeek.ToString yields English names that match the designer's
			// "Sunday".."Saturday" items.
			cbWorkWeekStartDay.Text = group.FirstDayOfWeek.ToString();
		}


		/// <summary>
		/// Walks the whole control tree from the panel down, so combo boxes inside group boxes are
		/// also wired. A second call would attach every handler twice.
		/// </summary>
		private void HookUpMeasurementHandlers(Control controlToHook)
		{
			if (controlToHook == null)
				return;
			if (controlToHook is ComboBox)
			{
				(controlToHook as ComboBox).SelectedIndexChanged += ApplyGroupAdjustment;
				(controlToHook as ComboBox).SelectedIndexChanged += UpdateMeasurmentGroupSchedule;
			}
			if (controlToHook is DateTimePicker)
			{
				(controlToHook as DateTimePicker).ValueChanged += ApplyGroupAdjustment;
				(controlToHook as DateTimePicker).ValueChanged += UpdateMeasurmentGroupSchedule;
			}
			foreach (Control control in controlToHook.Controls)
			{
				HookUpMeasurementHandlers(control);
			}
		}

		public DynamicsAcaMeasurementGroup MeasurementGroup
		{
			get
			{
				// Callers receive null while the controls describe an invalid group.
				if (SetupIsGood)
				{
					return _measurementGroup;
				}
				return null;
			}
		}

		public DayOfWeek FirstDayOfWeek
		{
			get
			{
				DayOfWeek dow = DayOfWeek.Sunday;
				// If nothing is selected or parsing fails, TryParse leaves default(DayOfWeek),
				// which is Sunday.
				Enum.TryParse(cbWorkWeekStartDay.SelectedItem?.ToString(), out dow);
				return dow;
			}
		}

		public delegate void SetupStatusChanged(object sender, EventArgs args);

		/// <summary>
		/// Raised with null arguments only when SetupIsGood actually changes value.
		/// </summary>
		public event SetupStatusChanged SetupStatusChangedEvent;

		public bool SetupIsGood { get { return _setupIsGood; } }

		private void EverythingIsSetup()
		{
			// Guards on the current value, so repeated successes or failures raise the event once
			// per transition.
			if (!_setupIsGood)
			{
				_setupIsGood = true;
				if (SetupStatusChangedEvent != null)
				{
					SetupStatusChangedEvent(this, null);
				}
			}
		}
		private void EverythingIsNotSetup()
		{
			if (_setupIsGood)
			{
				_setupIsGood = false;
				if (SetupStatusChangedEvent != null)
				{
					SetupStatusChangedEvent(this, null);
				}
			}
		}



		private void llStabilityPeriod_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each info link opens a modal AcaInformationBox built from the two strings of its
			// AcaInformationText tuple.
			var AffordableCareActInfoBox = new AcaInformationBox(AcaInformationText.StabilityPeriodInfo.Item1, AcaInformationText.StabilityPeriodInfo.Item2, 0, 0);
			AffordableCareActInfoBox.ShowDialog();

		}

		private void llAdminPeriod_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var AffordableCareActInfoBox = new AcaInformationBox(AcaInformationText.AdministrativePeriodInfo.Item1, AcaInformationText.AdministrativePeriodInfo.Item2, -150, 0);
			AffordableCareActInfoBox.ShowDialog();
		}

		private void llMeasurementPeriod_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var AffordableCareActInfoBox = new AcaInformationBox(AcaInformationText.MeasurementPeriodInfo.Item1, AcaInformationText.MeasurementPeriodInfo.Item2, 0, 0);
			AffordableCareActInfoBox.ShowDialog();
		}

		private void llMeasurementPeriodStartInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var AffordableCareActInfoBox = new AcaInformationBox(AcaInformationText.MeasurementPeriodStartInfo.Item1, AcaInformationText.MeasurementPeriodStartInfo.Item2, 0, 0);
			AffordableCareActInfoBox.ShowDialog();
		}

		private void UpdateMeasurmentGroupSchedule(object sender, EventArgs e)
		{
			// populate DGV
			if (_measurementGroup != null)
			{
				// The grid shows three schedule rows from the working group.
				dgvPeriodSummary.DataSource = _measurementGroup.MostRecentMeasurementPeriodSchedule(3);
				// Works on a clone, so shifting the start date to the period after the most
				// recently completed one changes only the graph labels and not _measurementGroup.
				var newMG = _measurementGroup.Clone();
				newMG.SetMeasurementGroupStartDate(newMG.MostRecentlyCompletedMeasurementPeriod().EndDate.AddDays(1));
				lblGraphMeasurementStartDate.Text = newMG.MeasurementPeriod.StartDate.ToString("MM/dd/yyyy");
				lblGraphMeasurementEndDate.Text = newMG.MeasurementPeriod.EndDate.ToString("MM/dd/yyyy");
				lblGraphAdministrativeStartDate.Text = newMG.AdministrativePeriod.StartDate.ToString("MM/dd/yyyy");
				lblGraphAdministrativeEndDate.Text = newMG.AdministrativePeriod.EndDate.ToString("MM/dd/yyyy");
				lblGraphStabilityStartDate.Text = newMG.StabilityPeriodForFullTimeStatus.StartDate.ToString("MM/dd/yyyy");
				lblGraphStabilityEndDate.Text = newMG.StabilityPeriodForFullTimeStatus.EndDate.ToString("MM/dd/yyyy");
			}
		}

		private void ApplyGroupAdjustment(object sender, EventArgs e)
		{
			lblUnexpectedErrorMessage.Text = string.Empty;
			lblStabilityPeriodWarning.Text = string.Empty;
			// Builds on a clone so that a failure partway through leaves the working group
			// untouched.
			var adjustedGroup = _measurementGroup.Clone();
			try
			{
				// Measurement Period
				adjustedGroup.MeasurementPeriod = new AcaPeriodByMonths(dtpMeasurementPeriodStartDate.Value,
					cbMeasurementPeriodLength.SelectedIndex + 3);
				try
				{
					// Administrative Period


					if (cbAdminDays.Text == "0")
					{
						throw new Exception("Zero was added to the drop down list. The Admin creation must be updated for this to return valid date ranges");
					}
					if (rbNumOfDays.Checked)
					{
						// The constructor argument is one less than the displayed number.
						adjustedGroup.AdministrativePeriod = new AcaPeriodXDays(adjustedGroup.MeasurementPeriod.EndDate.AddDays(1), cbAdminDays.SelectedIndex);
					}
					else
					{
						adjustedGroup.AdministrativePeriod = new AcaPeriodEndOfMonthAfterXDays(
							adjustedGroup.MeasurementPeriod.EndDate.AddDays(1), cbAdminDaysEndOfMonth.SelectedIndex);

					}

				}
				catch (Exception x)
				{
					// An administrative failure shows its message in the administrative warning
					// and returns early, keeping the previous group.
					lblAdminPeriodWarning.Text = x.Message;
					lblAdminPeriodWarning.Visible = true;
					EverythingIsNotSetup();
					return;
				}

				try
				{
					// Stability Period
					adjustedGroup.StabilityPeriodForFullTimeStatus = new AcaPeriodByMonths(
						adjustedGroup.AdministrativePeriod.EndDate.AddDays(1), cbStabilityPeriodFullTimeLength.SelectedIndex + 6);
					adjustedGroup.StabilityPeriodForNonFullTimeStatus = new AcaPeriodByMonths(
						adjustedGroup.AdministrativePeriod.EndDate.AddDays(1), cbStabilityPeriodNonFullTimeLength.SelectedIndex + 6);
				}
				catch (Exception x)
				{
					lblStabilityPeriodWarning.Text = x.Message;
					lblStabilityPeriodWarning.Visible = true;
					EverythingIsNotSetup();
					return;
				}

				// First Day of week

				adjustedGroup.FirstDayOfWeek = FirstDayOfWeek;

				EverythingIsSetup();
			}
			catch (Exception x)
			{
				lblUnexpectedErrorMessage.Visible = true;
				lblUnexpectedErrorMessage.Text = x.Message;
				EverythingIsNotSetup();
			}
			// Commits only when every step succeeded. The early returns and the outer catch all
			// leave SetupIsGood false.
			if (SetupIsGood)
			{
				_measurementGroup = adjustedGroup;
			}
		}

		/// <summary>
		/// Shared by both radio buttons; only the day list for the chosen mode stays enabled.
		/// </summary>
		private void rbNumOfDays_CheckedChanged(object sender, EventArgs e)
		{
			cbAdminDays.Enabled = rbNumOfDays.Checked;
			cbAdminDaysEndOfMonth.Enabled = !cbAdminDays.Enabled;
		}

		/// <summary>
		/// Finds the largest end-of-month day count N for which, over six consecutive measurement
		/// cycles, the span from each measurement end to the month end after end+N+1 is at most 90
		/// days. For example, with an end of Oct 31: at 90, end+91 is Jan 30, the month end is Jan
		/// 31 and the span is 93, so N becomes 90 − 30 = 60 and the check restarts. At 60, end+61
		/// is Dec 31 and the span is 62, so that cycle passes.
		/// </summary>
		private void FillAdminPeriodLengthOptionsWithValidValues(object sender, EventArgs e)
		{
			lblAdminPeriodWarning.Visible = false;
			var currentIndex = cbAdminDaysEndOfMonth.SelectedIndex;
			var maxAllowedDays = 90;
			// This reads the committed group, which on the same event is still the one before
			// ApplyGroupAdjustment runs.
			var possibleMeasurementGroupEndDate = _measurementGroup.MeasurementPeriod.EndDate;
			for (int i = 0; i < 6; i++)
			{
				var poissbleAdminPeriodEndDate = possibleMeasurementGroupEndDate.AddDays(maxAllowedDays + 1);
				var adminPeriodIncludingPossibleLength = new DateTime(poissbleAdminPeriodEndDate.Year, poissbleAdminPeriodEndDate.Month, 1).AddMonths(1);
				var numOfLengthInDays = (int)(adminPeriodIncludingPossibleLength.AddDays(-1) - possibleMeasurementGroupEndDate).TotalDays + 1;
				// if the length would be too long, push this date up
				if (numOfLengthInDays > 90)
				{
					maxAllowedDays -= poissbleAdminPeriodEndDate.Day;
					// Setting i to −1 restarts the six-cycle check from the original end date with
					// the smaller limit.
					i = -1;
					possibleMeasurementGroupEndDate = _measurementGroup.MeasurementPeriod.EndDate;
				}
				// otherwise try further out
				else
				{
					possibleMeasurementGroupEndDate = possibleMeasurementGroupEndDate.AddMonths(_measurementGroup.MeasurementPeriod.PeriodUnits);
				}
			}

			// Rebuilds the list only when its size changes. The current choice is clamped to the
			// last item, and the warning appears only if end-of-month mode is active.
			if (maxAllowedDays != cbAdminDaysEndOfMonth.Items.Count)
			{
				cbAdminDaysEndOfMonth.Items.Clear();
				cbAdminDaysEndOfMonth.Items.AddRange(Enumerable.Range(1, maxAllowedDays).Select(i => i.ToString()).ToArray());
				if (currentIndex >= maxAllowedDays)
				{
					currentIndex = maxAllowedDays -1;
					if (rbMonthAfterNumOfDays.Checked)
					{
						lblAdminPeriodWarning.Visible = true;
					}

				}

				// Setting Text fires SelectedIndexChanged again. The re-entered call finds the
				// count unchanged and skips the rebuild.
				cbAdminDaysEndOfMonth.Text = (currentIndex + 1).ToString();
			}
		}

		/// <summary>
		/// Reapplies the header colours on every paint. They match the ForeColor of the graph date
		/// labels for the measurement, administrative and stability periods, in column order.
		/// </summary>
		private void dgvPeriodSummary_Paint(object sender, PaintEventArgs e)
		{
			dgvPeriodSummary.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dgvPeriodSummary.Columns[0].HeaderCell.Style.BackColor = ColorTranslator.FromHtml("#2C71AB");
			dgvPeriodSummary.Columns[0].HeaderCell.Style.ForeColor = Color.White;
			dgvPeriodSummary.Columns[1].HeaderCell.Style.BackColor = ColorTranslator.FromHtml("#993636");
			dgvPeriodSummary.Columns[1].HeaderCell.Style.ForeColor = Color.White;
			dgvPeriodSummary.Columns[2].HeaderCell.Style.BackColor = ColorTranslator.FromHtml("#8EA53A");
			dgvPeriodSummary.Columns[2].HeaderCell.Style.ForeColor = Color.White;
			dgvPeriodSummary.Columns[3].HeaderCell.Style.BackColor = ColorTranslator.FromHtml("#8EA53A");
			dgvPeriodSummary.Columns[3].HeaderCell.Style.ForeColor = Color.White;
		}
	}
}
