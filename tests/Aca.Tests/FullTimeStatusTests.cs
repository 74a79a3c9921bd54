/*
 * Checks how the look-back measurement decides an employee's type, average weekly hours and
 * full-time status, and where the measurement, administrative and stability periods fall.
 * CalendarYearGroup builds the schedule, AddWeekdayHours feeds daily hours, and Calculate runs the
 * employee's calculation for an as-of date; PeriodAndGroupTests reuses all three. Each test adds
 * hours before calling Calculate and then reads the results from the employee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Syvetix.AffordableCareAct;
using Xunit;

namespace Aca.Tests
{
    public class FullTimeStatusTests
    {
        // The standard look-back schedule of the tests: calendar-year measurement period, an
        // administrative period to the end of January and twelve-month stability periods.
        internal static AcaMeasurementPeriodGroup CalendarYearGroup(int year)
        {
            // For 2023 the administrative period runs from January 1 to 31, 2024, the month end
            // after 29 days, so both stability periods start February 1, 2024. PeriodAndGroupTests
            // asserts the same for 2022.
            var group = new AcaMeasurementPeriodGroup
            {
                MeasurementPeriod = new AcaPeriodByMonths(new DateTime(year, 1, 1), 12),
                AdministrativePeriod = new AcaPeriodEndOfMonthAfterXDays(new DateTime(year + 1, 1, 1), 29),
                StabilityPeriodForFullTimeStatus = new AcaPeriodByMonths(new DateTime(year + 1, 2, 1), 12),
                StabilityPeriodForNonFullTimeStatus = new AcaPeriodByMonths(new DateTime(year + 1, 2, 1), 12),
                FirstDayOfWeek = DayOfWeek.Sunday
            };
            group.SetMeasurementGroupStartDate(new DateTime(year, 1, 1));
            return group;
        }

        internal static void AddWeekdayHours(AcaEmployee employee, DateTime from, DateTime to, decimal hoursPerDay, string company = null)
        {
            // Both ends are included, and one Regular record is added per Monday to Friday. All of
            // 2023 has 260 weekdays, so 6 hours a day is 1,560 hours, or 30 a week.
            for (var day = from; day <= to; day = day.AddDays(1))
            {
                if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday)
                {
                    employee.AddAcaHours(new AcaHours(day, false, AcaHoursType.Regular, hoursPerDay) { CompanyID = company });
                }
            }
        }

        /// <summary>
        /// Passes the group's four periods and first day of the week, the as-of date and the
        /// break-in-service rule, thirteen weeks unless given. The remaining flags are fixed at
        /// false.
        /// </summary>
        internal static void Calculate(AcaEmployee employee, AcaMeasurementPeriodGroup group, DateTime asOf, AcaEngine.BreakInServiceRule rule = AcaEngine.BreakInServiceRule.ThirteenWeeks)
        {
            employee.Calculate(group.MeasurementPeriod, group.AdministrativePeriod, group.StabilityPeriodForFullTimeStatus, group.StabilityPeriodForNonFullTimeStatus,
                group.FirstDayOfWeek, asOf, CancellationToken.None, false, false, rule, false);
        }

        /// <summary>
        /// 6.0 hours a weekday averages 30 a week and is full-time; 5.9 averages 29.5 and is not.
        /// The average must equal five days' hours exactly.
        /// </summary>
        [Theory]
        [InlineData(6.0, AcaEmployeeStatus.FullTime)]
        [InlineData(5.9, AcaEmployeeStatus.NonFullTime)]
        public void OngoingEmployeeIsFullTimeFromThirtyHoursAWeekOverTheMeasurementPeriod(decimal hoursPerWeekday, AcaEmployeeStatus expected)
        {
            var group = CalendarYearGroup(2023);
            var employee = new AcaEmployee("100", new DateTime(2015, 6, 1), AcaEmployeeStatus.NonFullTime, new DateTime(2022, 12, 31));
            AddWeekdayHours(employee, new DateTime(2023, 1, 1), new DateTime(2023, 12, 31), hoursPerWeekday);

            // January 15, 2024 falls in the administrative period after the 2023 measurement,
            // before the stability period begins.
            Calculate(employee, group, new DateTime(2024, 1, 15));

            Assert.Equal(AcaEmployeeType.OngoingEmployee, employee.EmployeeType);
            Assert.Equal(hoursPerWeekday * 5, employee.AverageHours);
            Assert.Equal(expected, employee.StatusForThisMeasurementPeriod);
            Assert.Equal(new DateTime(2024, 2, 1), employee.StabilityPeriod.StartDate);
            Assert.Equal(new DateTime(2025, 1, 31), employee.StabilityPeriod.EndDate);
        }

        [Fact]
        public void NewHireAdministrativePeriodIsCutAtTheThirteenMonthLimit()
        {
            var group = CalendarYearGroup(2023);
            // The administrative period is widened to 90 days after its start, since the count is
            // stored as days after the start, so that it would run past the thirteen-month limit.
            group.AdministrativePeriod = new AcaPeriodEndOfMonthAfterXDays(new DateTime(2024, 1, 1), 89);
            // Hired March 15, 2023 with unknown status, so the initial measurement period runs
            // twelve months from hire. Eight hours a weekday is 40 a week, which makes the
            // employee full-time.
            var employee = new AcaEmployee("200", new DateTime(2023, 3, 15), AcaEmployeeStatus.Unknown, new DateTime(2023, 3, 14));
            AddWeekdayHours(employee, new DateTime(2023, 3, 15), new DateTime(2024, 3, 14), 8m);

            Calculate(employee, group, new DateTime(2024, 4, 1));

            Assert.Equal(AcaEmployeeType.NewEmployee, employee.EmployeeType);
            Assert.True(employee.IsInitialMeasurementPeriod);
            Assert.Equal(new DateTime(2023, 3, 15), employee.MeasurementPeriod.StartDate);
            Assert.Equal(new DateTime(2024, 3, 14), employee.MeasurementPeriod.EndDate);
            // 90 days after the initial measurement period would reach June; the limit is the end
            // of the thirteenth full month after hire.
            Assert.Equal(new DateTime(2024, 4, 30), employee.AdministrativePeriod.EndDate);
            // Stability starts on the day after the cut administrative period.
            Assert.Equal(new DateTime(2024, 5, 1), employee.StabilityPeriod.StartDate);
            Assert.Equal(AcaEmployeeStatus.FullTime, employee.StatusForThisMeasurementPeriod);
        }

        /// <summary>
        /// The last day worked is January 31, 2023 and the return comes gapDays later, e.g. 92 days
        /// gives May 3, 2023. Thirteen weeks is 91 days, so 91 keeps the employee ongoing and 92
        /// restarts them, and the _13week spelling must act the same. Under twenty-six weeks, 150
        /// days keeps and 183 restarts. With no rule, even 200 days keeps the employee ongoing.
        /// </summary>
        [Theory]
        [InlineData(AcaEngine.BreakInServiceRule.ThirteenWeeks, 91, AcaEmployeeType.OngoingEmployee)]
        [InlineData(AcaEngine.BreakInServiceRule.ThirteenWeeks, 92, AcaEmployeeType.NewEmployee)]
        [InlineData(AcaEngine.BreakInServiceRule._13week, 92, AcaEmployeeType.NewEmployee)]
        [InlineData(AcaEngine.BreakInServiceRule.TwentySixWeeks, 150, AcaEmployeeType.OngoingEmployee)]
        [InlineData(AcaEngine.BreakInServiceRule.TwentySixWeeks, 183, AcaEmployeeType.NewEmployee)]
        [InlineData(AcaEngine.BreakInServiceRule.None, 200, AcaEmployeeType.OngoingEmployee)]
        public void ReturnAfterABreakInServiceRestartsAsANewHire(AcaEngine.BreakInServiceRule rule, int gapDays, AcaEmployeeType expected)
        {
            var group = CalendarYearGroup(2023);
            var lastDay = new DateTime(2023, 1, 31);
            var returnDay = lastDay.AddDays(gapDays);
            var employee = new AcaEmployee("300", new DateTime(2015, 1, 5), AcaEmployeeStatus.FullTime, new DateTime(2022, 12, 31));
            employee.AddAcaHours(new AcaHours(lastDay, false, AcaHoursType.Regular, 8m));
            employee.AddAcaHours(new AcaHours(returnDay, false, AcaHoursType.Regular, 8m));

            Calculate(employee, group, new DateTime(2024, 1, 15), rule);

            Assert.Equal(expected, employee.EmployeeType);
            // A restart moves the calculated hire date to the return day; otherwise it stays the
            // 2015 hire date.
            Assert.Equal(expected == AcaEmployeeType.NewEmployee ? returnDay : new DateTime(2015, 1, 5), employee.CalculatedHireDate);
        }
    }
}
