using System;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A measurement, administrative or stability period. Only the start is stored; each subclass
    /// derives the end from its length rule, so moving the start moves the whole period.
    /// </summary>
    public abstract class AcaPeriod : ICloneable
    {
        protected AcaPeriod(DateTime startDate, int periodUnits)
        {
            StartDate = startDate;
            PeriodUnits = periodUnits;
        }

        public DateTime StartDate { get; set; }

        /// <summary>
        /// The length in the subclass's unit (months or days).
        /// </summary>
        public int PeriodUnits { get; protected set; }

        public abstract DateTime EndDate { get; }

        /// <summary>
        /// Hours are spread over every calendar day of a pay period, so a week is counted as 7 days.
        /// </summary>
        public int WorkWeekDuration => 7;

        /// <summary>
        /// The start of the period that came before this one; MinValue when there was none.
        /// </summary>
        public DateTime LastPeriodStartDate { get; set; }

        public TimeSpan PeriodLength => EndDate - StartDate;

        public object Clone()
        {
            return MemberwiseClone();
        }

        public string ToZeroPaddedString()
        {
            return $"{StartDate:MM/dd/yyyy} - {EndDate:MM/dd/yyyy}";
        }

        public override string ToString()
        {
            return $"{StartDate.ToShortDateString()} - {EndDate.ToShortDateString()}";
        }
    }

    /// <summary>
    /// A fixed date range; moving the start keeps its length.
    /// </summary>
    public class AcaPeriodRange : AcaPeriod
    {
        private readonly TimeSpan _length;

        public AcaPeriodRange(DateTime startDate, DateTime endDate) : base(startDate, (endDate - startDate).Days)
        {
            _length = endDate - startDate;
        }

        public override DateTime EndDate => StartDate.Add(_length);
    }

    public class AcaPeriodByMonths : AcaPeriod
    {
        public AcaPeriodByMonths(DateTime startDate, int months) : base(startDate, months)
        {
        }

        public override DateTime EndDate => StartDate.AddMonths(PeriodUnits).AddDays(-1);
    }

    /// <summary>
    /// Runs from the start through the day that lies the given number of days after it.
    /// </summary>
    public class AcaPeriodXDays : AcaPeriod
    {
        public AcaPeriodXDays(DateTime startDate, int days) : base(startDate, days)
        {
        }

        public override DateTime EndDate => StartDate.AddDays(PeriodUnits);
    }

    /// <summary>
    /// Runs from the start to the end of the month in which the day that lies the given number of
    /// days after the start falls, so the next period begins on the first of a month.
    /// </summary>
    public class AcaPeriodEndOfMonthAfterXDays : AcaPeriod
    {
        public AcaPeriodEndOfMonthAfterXDays(DateTime startDate, int days) : base(startDate, days)
        {
        }

        public override DateTime EndDate
        {
            get
            {
                var day = StartDate.AddDays(PeriodUnits);
                return new DateTime(day.Year, day.Month, 1).AddMonths(1).AddDays(-1);
            }
        }
    }
}
