/*
 * A single editor row for a date range and a value kept as text. Start takes the date part of the
 * start picker, while End and both setters go through RowDates, and Period is only held here,
 * never read. Each edit raises RowChanged, and the delete button raises DeleteClicked.
 */
using System;
using System.Windows.Forms;

namespace Syvetix.TimeTools.Controls
{
	/// <summary>
	/// Editor row: a date range and a value typed as text.
	/// </summary>
	public partial class TimelineRowDecimal<T> : UserControl, ITimelineRow<T>
	{
		public event EventHandler RowChanged;
		public event EventHandler DeleteClicked;

		public TimelineRowDecimal()
		{
			InitializeComponent();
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

		public bool ValueIsBlank => tbValue.Text.Trim().Length == 0;

		public void ShowUIValue(object uiValue)
		{
			tbValue.Text = Convert.ToString(uiValue);
		}

		private void dtpStart_ValueChanged(object sender, EventArgs e)
		{
			// Only dates are compared, so times of day on the pickers never trigger this. An end
			// before the start is pulled up to it, keeping start no later than end.
			if (dtpEnd.Value.Date < dtpStart.Value.Date)
				dtpEnd.Value = dtpStart.Value;
			RowChanged?.Invoke(this, EventArgs.Empty);
		}

		private void dtpEnd_ValueChanged(object sender, EventArgs e)
		{
			if (dtpEnd.Value.Date < dtpStart.Value.Date)
				dtpStart.Value = dtpEnd.Value;
			RowChanged?.Invoke(this, EventArgs.Empty);
		}

		private void tbValue_TextChanged(object sender, EventArgs e)
		{
			RowChanged?.Invoke(this, EventArgs.Empty);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			DeleteClicked?.Invoke(this, EventArgs.Empty);
		}
	}
}
