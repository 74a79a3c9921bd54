/*
 * Checks that InspectionFrequencySetup, given a TrackerFrequency, hands back one with the same
 * mode type, weekday and day of month. The time is reduced to hour and minute on a fixed
 * 1900-01-01 date. The test runs once for each of the five inspection modes in Modes.
 */
using System;
using Syvetix.PayrollInspector;
using Syvetix.PayrollInspector.Trackers;
using Xunit;

// WinForms under Mono is not safe to drive from parallel test threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    public class InspectionFrequencySetupTests
    {
        /// <summary>
        /// A fresh instance per mode; the test compares mode types, not instances, through IsType.
        /// </summary>
        public static TheoryData<InspectionMode> Modes => new TheoryData<InspectionMode>
        {
            new ManualInspectionMode(), new HourlyInspectionMode(), new DailyInspectionMode(), new WeeklyInspectionMode(), new MonthlyInspectionMode()
        };

        [Theory]
        [MemberData(nameof(Modes))]
        public void KeepsTheModeAndDaysAndOnlyTheTimeOfDay(InspectionMode mode)
        {
            var frequency = new TrackerFrequency
            {
                InspectionMode = mode,
                TimeToInspect = new DateTime(2024, 5, 6, 14, 30, 45),
                DayOfWeekToInspect = DayOfWeek.Thursday,
                DayOfMonthToInspect = 28
            };

            using (var setup = new InspectionFrequencySetup(frequency))
            {
                var chosen = setup.TrackerFrequency;

                Assert.IsType(mode.GetType(), chosen.InspectionMode);
                // 14:30:45 on 2024-05-06 comes back as 14:30:00 on 1900-01-01, so both the date
                // and the seconds are dropped.
                Assert.Equal(new DateTime(1900, 1, 1, 14, 30, 0), chosen.TimeToInspect);
                Assert.Equal(DayOfWeek.Thursday, chosen.DayOfWeekToInspect);
                Assert.Equal(28, chosen.DayOfMonthToInspect);
            }
        }
    }
}
