using System;

namespace Syvetix.TimeTools.Controls
{
	/// <summary>
	/// A row control of the period editor: one period's dates and value.
	/// </summary>
	internal interface ITimelineRow<T>
	{
		TimelinePeriod<T> Period { get; set; }
		DateTime Start { get; set; }
		/// <summary>
		/// The end of the day picked, e.g. 2024-12-31 23:59:59.
		/// </summary>
		DateTime End { get; set; }
		bool ValueIsBlank { get; }
		void ShowUIValue(object uiValue);
		event EventHandler RowChanged;
		event EventHandler DeleteClicked;
	}
}

namespace Syvetix.TimeTools.Controls
{
	internal static class RowDates
	{
		/// <summary>
		/// A date the DateTimePicker can show.
		/// </summary>
		internal static DateTime ForPicker(DateTime date)
		{
			if (date < System.Windows.Forms.DateTimePicker.MinimumDateTime)
				return System.Windows.Forms.DateTimePicker.MinimumDateTime;
			if (date > System.Windows.Forms.DateTimePicker.MaximumDateTime)
				return System.Windows.Forms.DateTimePicker.MaximumDateTime;
			return date;
		}

		internal static DateTime EndOfDay(DateTime date)
		{
			return date.Date.AddDays(1).AddSeconds(-1);
		}
	}
}
