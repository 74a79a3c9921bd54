using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syvetix.TimeTools.Controls
{
	/// <summary>
	/// Runs the period editor of one timeline: one row control per period in TimelinePanel, Add
	/// and delete rows, and Save, which checks the rows (no blank value, no two ranges sharing a
	/// date), writes them back into the timeline and saves it. Shown as a dialog, ShowManager
	/// answers OK after a save, No when the whole timeline is removed, Cancel otherwise.
	/// </summary>
	public class RowManager<T>
	{
		private readonly Timeline<T> timeline;
		private TimelinePanel timelinePanel;
		private bool noteKept;
		private string noteText;
		private Color noteColor;

		public event EventHandler<RowManagerEventArgs<T>> OnRowAdded;
		public event EventHandler<RowManagerEventArgs<T>> OnRowDeleted;

		public RowManager(Timeline<T> timeline)
		{
			this.timeline = timeline;
			TimelinePanel = new TimelinePanel();
		}

		public TimelineForm<T> TimelineForm { get; set; }

		public TimelinePanel TimelinePanel
		{
			get { return timelinePanel; }
			set
			{
				if (timelinePanel != null)
				{
					timelinePanel.btnAdd.Click -= btnAdd_Click;
					timelinePanel.btnSave.Click -= btnSave_Click;
					timelinePanel.btnRemove.Click -= btnRemove_Click;
				}
				timelinePanel = value;
				noteKept = false;
				timelinePanel.btnAdd.Click += btnAdd_Click;
				timelinePanel.btnSave.Click += btnSave_Click;
				timelinePanel.btnRemove.Click += btnRemove_Click;
			}
		}

		/// <summary>
		/// Choices of the plan code box of offer rows.
		/// </summary>
		public List<string> ComboBoxValues { get; set; } = new List<string>();

		/// <summary>
		/// Row control: 0 = date range and value (TimelineRowDecimal), 1 = plan offer and
		/// enrollment (TimelineOfferAndEnrollment).
		/// </summary>
		public int SelectedRowType { get; set; }

		public List<DisplayMessageTypes> DisplayMessageOn { get; } = new List<DisplayMessageTypes>();

		public string RemoveTimelineConfirmation { get; set; } = "Remove all of these dates?";
		public string ValueBlankErrorMessage { get; set; } = "Enter a value for every date range.";
		public string AddFailedErrorTitle { get; set; } = "Date Range";
		public string AddFailedErrorMessage { get; set; } = "Two date ranges include the same date.";
		public string AddFailedTimelineFullTitle { get; set; } = "Date Range";
		public string AddFailedTimelineFullMessage { get; set; } = "There is no time left to add another date range.";

		private IEnumerable<Control> RowControls => timelinePanel.flpRows.Controls.OfType<ITimelineRow<T>>().Cast<Control>();

		private int CurrentRowCount => timelinePanel.flpRows.Controls.Count;

		/// <summary>
		/// Rebuilds the rows from the timeline's periods.
		/// </summary>
		public void UpdateDisplayToMatchTimeline(object sender, EventArgs e)
		{
			foreach (Control row in RowControls.ToList())
			{
				timelinePanel.flpRows.Controls.Remove(row);
				row.Dispose();
			}
			foreach (TimelinePeriod<T> period in timeline.TimelinePeriods)
				AddRow(new TimelinePeriod<T>(period.Value, period.Start, period.End));
			ShowCheckResult();
		}

		public DialogResult ShowManager()
		{
			if (TimelineForm == null)
			{
				TimelineForm = new TimelineForm<T>(this);
				TimelinePanel = TimelineForm.TimelinePanel;
				UpdateDisplayToMatchTimeline(this, EventArgs.Empty);
			}
			return TimelineForm.ShowDialog();
		}

		private Control AddRow(TimelinePeriod<T> period)
		{
			ITimelineRow<T> row;
			if (SelectedRowType == 1)
				row = new TimelineOfferAndEnrollment<T>(ComboBoxValues);
			else
				row = new TimelineRowDecimal<T>();
			row.Period = period;
			row.Start = period.Start;
			row.End = period.End;
			row.ShowUIValue(timeline.GetUIValueFromTimelineValue(period.Value));
			row.RowChanged += row_RowChanged;
			row.DeleteClicked += row_DeleteClicked;
			Control control = (Control)row;
			timelinePanel.flpRows.Controls.Add(control);
			return control;
		}

		#region Buttons and rows

		private void btnAdd_Click(object sender, EventArgs e)
		{
			DateTime start;
			List<ITimelineRow<T>> rows = RowControls.Cast<ITimelineRow<T>>().ToList();
			if (rows.Count == 0)
				start = new DateTime(DateTime.Today.Year, 1, 1);
			else
				start = rows.Max(r => r.End).Date.AddDays(1);
			if (start < timeline.MinValue)
				start = timeline.MinValue;
			if (start > timeline.MaxValue)
			{
				MessageBox.Show(AddFailedTimelineFullMessage, AddFailedTimelineFullTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Control added = AddRow(new TimelinePeriod<T>(default(T), start, timeline.MaxValue));
			timelinePanel.flpRows.ScrollControlIntoView(added);
			OnRowAdded?.Invoke(this, new RowManagerEventArgs<T>(CurrentRowCount));
			ShowCheckResult();
		}

		private void row_DeleteClicked(object sender, EventArgs e)
		{
			Control row = (Control)sender;
			timelinePanel.flpRows.Controls.Remove(row);
			row.Dispose();
			OnRowDeleted?.Invoke(this, new RowManagerEventArgs<T>(CurrentRowCount));
			ShowCheckResult();
		}

		private void row_RowChanged(object sender, EventArgs e)
		{
			ShowCheckResult();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			string title, message;
			if (!TrySaveRows(out title, out message))
			{
				MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (TimelineForm != null && TimelineForm.Visible)
				TimelineForm.DialogResult = DialogResult.OK;
			else
				UpdateDisplayToMatchTimeline(this, EventArgs.Empty);
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(RemoveTimelineConfirmation, timelinePanel.header.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			if (TimelineForm != null)
				TimelineForm.DialogResult = DialogResult.No;
		}

		#endregion

		#region Checking and saving

		/// <summary>
		/// The first problem of the rows as (title, message), or null when they can be saved.
		/// </summary>
		internal Tuple<string, string> CheckRows()
		{
			List<ITimelineRow<T>> rows = RowControls.Cast<ITimelineRow<T>>().ToList();
			if (rows.Any(r => r.ValueIsBlank))
				return Tuple.Create(AddFailedErrorTitle, ValueBlankErrorMessage);
			List<ITimelineRow<T>> ordered = rows.OrderBy(r => r.Start).ToList();
			for (int i = 1; i < ordered.Count; i++)
				if (ordered[i].Start <= ordered[i - 1].End)
					return Tuple.Create(AddFailedErrorTitle, AddFailedErrorMessage);
			return null;
		}

		/// <summary>
		/// Checks the rows, replaces the timeline's periods with them and saves the timeline.
		/// </summary>
		internal bool TrySaveRows(out string title, out string message)
		{
			title = message = null;
			Tuple<string, string> problem = CheckRows();
			if (problem != null)
			{
				title = problem.Item1;
				message = problem.Item2;
				return false;
			}

			List<Tuple<T, DateTime, DateTime>> entered = new List<Tuple<T, DateTime, DateTime>>();
			try
			{
				foreach (Control control in RowControls)
				{
					ITimelineRow<T> row = (ITimelineRow<T>)control;
					entered.Add(Tuple.Create(timeline.GetValueFromUIValue(control), row.Start, row.End));
				}
			}
			catch (Exception x)
			{
				// A timeline may put a title and message for the user in the exception's Data.
				title = x.Data["title"] as string ?? AddFailedErrorTitle;
				message = x.Data["message"] as string ?? x.Message;
				return false;
			}

			timeline.Clear();
			bool first = true;
			foreach (Tuple<T, DateTime, DateTime> period in entered.OrderBy(p => p.Item2))
			{
				timeline.Add(period.Item1, period.Item2, period.Item3, first);
				first = false;
			}
			timeline.Save();
			return true;
		}

		/// <summary>
		/// With UponEveryRowChangeEvent, shows the rows' first problem in lblError, or the note it
		/// held before when there is none.
		/// </summary>
		private void ShowCheckResult()
		{
			if (!DisplayMessageOn.Contains(DisplayMessageTypes.UponEveryRowChangeEvent))
				return;
			if (!noteKept)
			{
				noteText = timelinePanel.lblError.Text;
				noteColor = timelinePanel.lblError.ForeColor;
				noteKept = true;
			}
			Tuple<string, string> problem = CheckRows();
			timelinePanel.lblError.Text = problem == null ? noteText : problem.Item2;
			timelinePanel.lblError.ForeColor = problem == null ? noteColor : Color.Red;
		}

		#endregion
	}
}
