using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The full-time status of an employee in each month of one year, built from the stability
    /// periods that fall into it. Where stability periods overlap, full time wins.
    /// </summary>
    public class AcaMonthlyEligibilityBreakdown
    {
        private readonly AcaEmployeeStatus?[] monthlyStatuses = new AcaEmployeeStatus?[12];

        public AcaMonthlyEligibilityBreakdown(int year)
        {
            Year = year;
        }

        public int Year { get; }

        /// <summary>
        /// Sets the status of every month of the year that the range touches.
        /// </summary>
        public void SetMonthlyStatusDetail(DateTime from, DateTime to, AcaEmployeeStatus status)
        {
            for (int month = 0; month < 12; month++)
            {
                var first = new DateTime(Year, month + 1, 1);
                var last = first.AddMonths(1).AddDays(-1);
                if (from.Date > last || to.Date < first)
                {
                    continue;
                }
                if (monthlyStatuses[month] == null || (IsFullTime(status) && !IsFullTime(monthlyStatuses[month].Value)))
                {
                    monthlyStatuses[month] = status;
                }
            }
        }

        /// <summary>
        /// The status of a month (0 = January); Unknown when no stability period covers it.
        /// </summary>
        public AcaEmployeeStatus GetStatusForMonth(int month)
        {
            return monthlyStatuses[month] ?? AcaEmployeeStatus.Unknown;
        }

        public List<bool> FullYearFullTimeStatus => monthlyStatuses.Select(s => s.HasValue && IsFullTime(s.Value)).ToList();

        public static bool IsFullTime(AcaEmployeeStatus status)
        {
            return status == AcaEmployeeStatus.FullTime
                || status == AcaEmployeeStatus.FullTimeAsOfMeasurementPeriod
                || status == AcaEmployeeStatus.MonthlyFullTime
                || status == AcaEmployeeStatus.FullTime_AcaStandards;
        }
    }
}
