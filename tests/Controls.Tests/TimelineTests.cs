/*
 * Tests Timeline<decimal> through CostTimeline, a subclass bounded to 1900 through the last second
 * of 2099 with a default value of 5. The tests cover how overwriting periods cut back, split or
 * remove older ones, how Get chooses a value, and the row manager's error text and Save path. A
 * zero value shows as a blank cell, which is how the missing-value case is produced.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Syvetix.TimeTools;
using Syvetix.TimeTools.Controls;
using Xunit;

namespace Controls.Tests
{
	public class CostTimeline : Timeline<decimal>
	{
		/// <summary>
		/// Counts how many times Save is called.
		/// </summary>
		public int Saves;

		public CostTimeline(OverlapPreventionMethod overlap)
		{
			MinValue = new DateTime(1900, 1, 1);
			// One second before 2100 makes the last period end at 2099-12-31 23:59:59.
			MaxValue = new DateTime(2100, 1, 1).AddSeconds(-1);
			OverlapPreventionMethod = overlap;
			UseDefaultValue = true;
			DefaultValue = 5m;
		}

		public override bool Save()
		{
			Saves++;
			return true;
		}

		public override RowManager<decimal> GetRowManager()
		{
			RowManager<decimal> manager = new RowManager<decimal>(this);
			manager.DisplayMessageOn.Add(DisplayMessageTypes.UponEveryRowChangeEvent);
			// "note" is preset as the label text, so it remains when the rows show no problem.
			manager.TimelinePanel.lblError.Text = "note";
			// Checks the rows straight away, so the error text can be read without showing the
			// panel.
			manager.UpdateDisplayToMatchTimeline(this, EventArgs.Empty);
			return manager;
		}

		public override object GetUIValueFromTimelineValue(decimal input) => input == 0 ? "" : input.ToString(CultureInfo.InvariantCulture);

		public override decimal GetValueFromUIValue(object input) => decimal.Parse(((TimelineRowDecimal<decimal>)input).tbValue.Text, CultureInfo.InvariantCulture);

		/// <summary>
		/// Renders each period as start..end=value, for example 2020-01-01..2020-12-31 23:59:59=10.
		/// </summary>
		public string Describe() => string.Join(" ", TimelinePeriods.Select(p => p.Start.ToString("yyyy-MM-dd") + ".." + p.End.ToString("yyyy-MM-dd HH:mm:ss") + "=" + p.Value));
	}

	public class TimelineTests
	{
		private static DateTime D(string date) => DateTime.Parse(date, CultureInfo.InvariantCulture);

		/// <summary>
		/// Worked case: 12 for the second half of 2021, inside 10 for 2020 to 2022, splits the old
		/// period into three. A period that covers all of the old one removes it.
		/// </summary>
		[Theory]
		[InlineData("2021-07-01", "2021-12-31 23:59:59", "2020-01-01..2021-06-30 23:59:59=10 2021-07-01..2021-12-31 23:59:59=12 2022-01-01..2022-12-31 23:59:59=10")]
		[InlineData("2019-01-01", "2020-06-30 23:59:59", "2019-01-01..2020-06-30 23:59:59=12 2020-07-01..2022-12-31 23:59:59=10")]
		[InlineData("2022-07-01", "2023-12-31 23:59:59", "2020-01-01..2022-06-30 23:59:59=10 2022-07-01..2023-12-31 23:59:59=12")]
		[InlineData("2019-01-01", "2099-12-31 23:59:59", "2019-01-01..2099-12-31 23:59:59=12")]
		public void AnOverwritingPeriodCutsBackSplitsOrRemovesOlderOnes(string start, string end, string expected)
		{
			CostTimeline timeline = new CostTimeline(OverlapPreventionMethod.ThisTimelinePeriodOverwritesPreviousTimelinePeriod);
			timeline.Add(10m, D("2020-01-01"), D("2022-12-31 23:59:59"), true);

			timeline.Add(12m, D(start), D(end), false);

			Assert.Equal(expected, timeline.Describe());
		}

		[Fact]
		public void GetReadsTheLatestCoveringPeriodElseTheDefault()
		{
			CostTimeline timeline = new CostTimeline(OverlapPreventionMethod.None);
			timeline.Add(10m, D("1800-01-01"), D("2020-12-31 23:59:59"), true);
			timeline.Add(12m, D("2020-07-01"), D("2200-01-01"), false);

			// With no overlap prevention both periods are kept. Their dates are clamped to the
			// 1900 start and the last second of 2099.
			Assert.Equal("1900-01-01..2020-12-31 23:59:59=10 2020-07-01..2099-12-31 23:59:59=12", timeline.Describe());
			Assert.Equal(10m, timeline.Get(D("2020-03-01")));
			// August 2020 lies in both periods, and the later one, 12, wins. A date past every
			// period gives the default, 5.
			Assert.Equal(12m, timeline.Get(D("2020-08-01")));
			Assert.Equal(5m, timeline.Get(D("2100-06-01")));
		}

		[Theory]
		[InlineData("2021-06-01", "12", "Two date ranges include the same date.")]
		[InlineData("2022-01-01", "", "Enter a value for every date range.")]
		[InlineData("2022-01-01", "12", "note")]
		public void EveryRowChangeShowsTheRowsFirstProblem(string secondStart, string secondValue, string expected)
		{
			CostTimeline timeline = new CostTimeline(OverlapPreventionMethod.None);
			timeline.Add(10m, D("2020-01-01"), D("2021-12-31 23:59:59"), true);
			timeline.Add(secondValue == "" ? 0m : decimal.Parse(secondValue), D(secondStart), D("2022-12-31 23:59:59"), false);

			RowManager<decimal> manager = timeline.GetRowManager();

			Assert.Equal(expected, manager.TimelinePanel.lblError.Text);
		}

		[Fact]
		public void SaveWritesTheRowsBackIntoTheTimeline()
		{
			CostTimeline timeline = new CostTimeline(OverlapPreventionMethod.None);
			timeline.Add(10m, D("2020-01-01"), D("2020-12-31 23:59:59"), true);
			RowManager<decimal> manager = timeline.GetRowManager();
			int addedCount = 0;
			manager.OnRowAdded += (sender, e) => addedCount = e.CurrentRowCount;
			using (Form form = new Form())
			{
				manager.TimelinePanel.Dock = DockStyle.Fill;
				form.Controls.Add(manager.TimelinePanel);
				form.Show();

				manager.TimelinePanel.Controls.Find("btnAdd", true).OfType<Button>().Single().PerformClick();
				TimelineRowDecimal<decimal> added = manager.TimelinePanel.Controls.Find("TimelineRowDecimal", true).OfType<TimelineRowDecimal<decimal>>().Last();
				added.tbValue.Text = "12.50";
				// The added row starts the day after the last period ends and runs to the end of
				// the timeline, and Save calls the override once.
				manager.TimelinePanel.btnSave.PerformClick();
			}

			Assert.Equal(3, addedCount);
			Assert.Equal(1, timeline.Saves);
			Assert.Equal("2020-01-01..2020-12-31 23:59:59=10 2021-01-01..2099-12-31 23:59:59=12.50", timeline.Describe());
		}
	}
}
