using System;
using System.Collections.Generic;
using System.Data;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The look-back schedule of a group of employees: a standard measurement period, the
    /// administrative period that follows it and the stability periods after that. The periods
    /// repeat back to back, each cycle starting the day after the previous measurement period.
    /// </summary>
    public class AcaMeasurementPeriodGroup
    {
        private DateTime? initialStartDate;

        public string GroupName { get; set; }

        public AcaPeriod MeasurementPeriod { get; set; }

        public AcaPeriod AdministrativePeriod { get; set; }

        public AcaPeriod StabilityPeriodForFullTimeStatus { get; set; }

        public AcaPeriod StabilityPeriodForNonFullTimeStatus { get; set; }

        public DayOfWeek FirstDayOfWeek { get; set; } = DayOfWeek.Sunday;

        public List<AcaEmployee> Employees { get; private set; } = new List<AcaEmployee>();

        /// <summary>
        /// The measurement period start the group was set up with, so a caller can move the group
        /// back after stepping it through later periods.
        /// </summary>
        public DateTime InitialStartDate
        {
            get { return initialStartDate ?? MeasurementPeriod.StartDate; }
            protected set { initialStartDate = value; }
        }

        /// <summary>
        /// Moves the whole cycle so the measurement period starts on the given date; the
        /// administrative period follows it and both stability periods follow that.
        /// </summary>
        public void SetMeasurementGroupStartDate(DateTime startDate)
        {
            MeasurementPeriod.StartDate = startDate;
            AdministrativePeriod.StartDate = MeasurementPeriod.EndDate.AddDays(1);
            StabilityPeriodForFullTimeStatus.StartDate = AdministrativePeriod.EndDate.AddDays(1);
            StabilityPeriodForNonFullTimeStatus.StartDate = AdministrativePeriod.EndDate.AddDays(1);
        }

        /// <summary>
        /// Moves the group to the next cycle when that cycle's measurement period has started by
        /// the given date; otherwise leaves it and returns false.
        /// </summary>
        public bool MoveGroupToNextPeriod(DateTime now)
        {
            var nextStart = MeasurementPeriod.EndDate.AddDays(1);
            if (nextStart > now)
            {
                return false;
            }
            MeasurementPeriod.LastPeriodStartDate = MeasurementPeriod.StartDate;
            SetMeasurementGroupStartDate(nextStart);
            return true;
        }

        /// <summary>
        /// The latest measurement period of the cycle that ended before today.
        /// </summary>
        public AcaPeriod MostRecentlyCompletedMeasurementPeriod()
        {
            var period = (AcaPeriod)MeasurementPeriod.Clone();
            var today = DateTime.Today;
            while (period.EndDate >= today)
            {
                period.StartDate = PreviousStart(period);
            }
            while (period.EndDate.AddDays(1) <= today)
            {
                var next = (AcaPeriod)period.Clone();
                next.StartDate = period.EndDate.AddDays(1);
                if (next.EndDate >= today)
                {
                    break;
                }
                period = next;
            }
            return period;
        }

        /// <summary>
        /// The given number of cycles up to the one whose measurement period is running today,
        /// oldest first, one row per cycle.
        /// </summary>
        public DataTable MostRecentMeasurementPeriodSchedule(int count)
        {
            var table = new DataTable();
            table.Columns.Add("Measurement Period", typeof(string));
            table.Columns.Add("Administrative Period", typeof(string));
            table.Columns.Add("Full Time Stability Period", typeof(string));
            table.Columns.Add("Non-Full Time Stability Period", typeof(string));

            var cycle = Clone();
            var start = MostRecentlyCompletedMeasurementPeriod().EndDate.AddDays(1);
            for (int i = 1; i < count; i++)
            {
                cycle.SetMeasurementGroupStartDate(start);
                start = PreviousStart(cycle.MeasurementPeriod);
            }

            var rows = new List<object[]>();
            cycle.SetMeasurementGroupStartDate(start);
            for (int i = 0; i < count; i++)
            {
                rows.Add(new object[] { cycle.MeasurementPeriod.ToZeroPaddedString(), cycle.AdministrativePeriod.ToZeroPaddedString(), cycle.StabilityPeriodForFullTimeStatus.ToZeroPaddedString(), cycle.StabilityPeriodForNonFullTimeStatus.ToZeroPaddedString() });
                cycle.SetMeasurementGroupStartDate(cycle.MeasurementPeriod.EndDate.AddDays(1));
            }
            foreach (var row in rows)
            {
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// A copy with its own periods and an empty employee list.
        /// </summary>
        public AcaMeasurementPeriodGroup Clone()
        {
            var copy = (AcaMeasurementPeriodGroup)MemberwiseClone();
            copy.MeasurementPeriod = (AcaPeriod)MeasurementPeriod?.Clone();
            copy.AdministrativePeriod = (AcaPeriod)AdministrativePeriod?.Clone();
            copy.StabilityPeriodForFullTimeStatus = (AcaPeriod)StabilityPeriodForFullTimeStatus?.Clone();
            copy.StabilityPeriodForNonFullTimeStatus = (AcaPeriod)StabilityPeriodForNonFullTimeStatus?.Clone();
            copy.Employees = new List<AcaEmployee>();
            return copy;
        }

        private static DateTime PreviousStart(AcaPeriod period)
        {
            return period is AcaPeriodByMonths
                ? period.StartDate.AddMonths(-period.PeriodUnits)
                : period.StartDate.AddDays(-(period.PeriodLength.Days + 1));
        }
    }
}
