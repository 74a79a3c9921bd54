using System;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// Hours of service on one day. An ignore day marks a confirmed absence that is taken out of
    /// the working days of its week.
    /// </summary>
    public class AcaHours : IComparable<AcaHours>
    {
        public AcaHours(DateTime date, bool ignoreDay, AcaHoursType hoursType, decimal hours)
        {
            Date = date;
            IgnoreDay = ignoreDay;
            HoursType = hoursType;
            Hours = hours;
        }

        public DateTime Date { get; }

        public bool IgnoreDay { get; }

        public AcaHoursType HoursType { get; }

        public decimal Hours { get; }

        public string CompanyID { get; set; }

        public int CompareTo(AcaHours other)
        {
            return other == null ? 1 : Date.CompareTo(other.Date);
        }
    }
}
