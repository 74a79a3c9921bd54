/*
 * Each control edit raises RowChanged, and the two date pickers keep the start no later than the
 * end by moving whichever picker was not edited. Start and End are read and written through
 * RowDates helpers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syvetix.TimeTools.Controls
{
	/// <summary>
	/// Editor row for a plan offer: a date range, the plan code, the monthly cost and whether the
	/// employee enrolled. Its UI value is a (plan code, cost text, enrolled) tuple.
	/// </summary>
	public partial class TimelineOfferAndEnrollment<T> : UserControl, ITimelineRow<T>
	{
		public event EventHandler RowChanged;
		public event EventHandler DeleteClicked;

		public TimelineOfferAndEnrollment(List<string> planCodes)
		{
			InitializeComponent();
			if (planCodes != null)
				cbPlanCode.Items.AddRange(planCodes.ToArray());
		}

		public TimelinePeriod<T> Period { get; set; }

		public DateTime Start
		{
			get { return dtpStart.Value.Date; }
			set { dtpStart.Value = RowDates.ForPicker(value); }
		}

		public DateTime End
		{
			get { return RowDates.EndOfDay(dtpEnd.Value); }
			set { dtpEnd.Value = RowDates.ForPicker(value); }
		}

		/// <summary>
		/// Only the cost text is checked. A row with no plan code selected or the box unchecked
		/// still counts as filled.
		/// </summary>
		public bool ValueIsBlank => tbValue.Text.Trim().Length == 0;

		public void ShowUIValue(object uiValue)
		{
			Tuple<string, string, bool> shown = uiValue as Tuple<string, string, bool>;
			// Any other UI value, including null, leaves the row as it was.
			if (shown == null)
				return;
			// A plan code missing from the choices is added first, so the SelectedItem assignment
			// below can select it.
			if (shown.Item1 != null && !cbPlanCode.Items.Contains(shown.Item1))
				cbPlanCode.Items.Add(shown.Item1);
			cbPlanCode.SelectedItem = shown.Item1;
			tbValue.Text = shown.Item2;
			chkbxEnrolled.Checked = shown.Item3;
		}

		private void dtpStart_ValueChanged(object sender, EventArgs e)
		{
			// Example: start set to 10 Mar with end 5 Mar moves the end to 10 Mar. That assignment
			// raises dtpEnd's ValueChanged, so RowChanged fires twice.
			if (dtpEnd.Value.Date < dtpStart.Value.Date)
				dtpEnd.Value = dtpStart.Value;
			OnRowChanged(sender, e);
		}

		private void dtpEnd_ValueChanged(object sender, EventArgs e)
		{
			if (dtpEnd.Value.Date < dtpStart.Value.Date)
				dtpStart.Value = dtpEnd.Value;
			OnRowChanged(sender, e);
		}

		private void OnRowChanged(object sender, EventArgs e)
		{
			RowChanged?.Invoke(this, EventArgs.Empty);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			DeleteClicked?.Invoke(this, EventArgs.Empty);
		}
	}
}
