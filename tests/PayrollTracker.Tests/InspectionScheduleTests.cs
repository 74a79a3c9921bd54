using System;
using Syvetix.PayrollInspector.Trackers;
using Xunit;

namespace PayrollTracker.Tests
{
    public class InspectionScheduleTests
    {
        private static TrackerFrequency Frequency(InspectionMode mode, int hour = 12, int minute = 0, int dayOfMonth = 1, DayOfWeek dayOfWeek = DayOfWeek.Monday)
        {
            return new TrackerFrequency
            {
                InspectionMode = mode,
                TimeToInspect = new DateTime(1900, 1, 1, hour, minute, 0),
                DayOfMonthToInspect = dayOfMonth,
                DayOfWeekToInspect = dayOfWeek
            };
        }

        public static TheoryData<InspectionMode, DateTime, DateTime> NextInspections()
        {
            var data = new TheoryData<InspectionMode, DateTime, DateTime>();
            // hourly keeps the minutes of the last run and ignores the time of day
            data.Add(new HourlyInspectionMode(), new DateTime(2024, 3, 5, 9, 17, 30), new DateTime(2024, 3, 5, 10, 17, 30));
            // daily: the set time on the next calendar day, even after a late run
            data.Add(new DailyInspectionMode(), new DateTime(2024, 3, 5, 23, 50, 0), new DateTime(2024, 3, 6, 12, 0, 0));
            // weekly: never the same day, so a Monday run waits a whole week
            data.Add(new WeeklyInspectionMode(), new DateTime(2024, 3, 4, 8, 0, 0), new DateTime(2024, 3, 11, 12, 0, 0));
            data.Add(new WeeklyInspectionMode(), new DateTime(2024, 3, 7, 8, 0, 0), new DateTime(2024, 3, 11, 12, 0, 0));
            // monthly on the 1st rolls into the next month
            data.Add(new MonthlyInspectionMode(), new DateTime(2024, 1, 15, 8, 0, 0), new DateTime(2024, 2, 1, 12, 0, 0));
            return data;
        }

        [Theory]
        [MemberData(nameof(NextInspections))]
        public void Each_mode_finds_the_next_inspection_time(InspectionMode mode, DateTime lastInspected, DateTime expected)
        {
            Assert.Equal(expected, mode.CalculateNextTimeToInspect(lastInspected, Frequency(mode)));
        }

        [Theory]
        [InlineData(2024, 4, 30)] // April has no 31st: its last day is used
        [InlineData(2024, 2, 29)] // leap-year February
        [InlineData(2023, 2, 28)]
        public void Monthly_on_a_day_the_month_lacks_stops_on_the_months_last_day(int year, int month, int lastDay)
        {
            var mode = new MonthlyInspectionMode();
            DateTime next = mode.CalculateNextTimeToInspect(new DateTime(year, month, 2), Frequency(mode, 6, 30, dayOfMonth: 31));
            Assert.Equal(new DateTime(year, month, lastDay, 6, 30, 0), next);
        }

        [Fact]
        public void A_tracker_is_due_only_once_its_next_time_has_passed()
        {
            Assert.True(Frequency(new HourlyInspectionMode()).ShouldIInspectNow(DateTime.Now.AddHours(-2)));
            Assert.False(Frequency(new HourlyInspectionMode()).ShouldIInspectNow(DateTime.Now.AddMinutes(-10)));
            // a manual tracker never comes due on its own, however old its last run
            Assert.False(Frequency(new ManualInspectionMode()).ShouldIInspectNow(DateTime.MinValue));
        }

        [Fact]
        public void The_default_schedule_is_hourly_and_described_for_the_widget()
        {
            var frequency = new TrackerFrequency();
            Assert.IsType<HourlyInspectionMode>(frequency.InspectionMode);
            Assert.Equal("This tracker is set to inspect your payroll data every hour.", frequency.BehaviorDescription);
        }
    }
}
