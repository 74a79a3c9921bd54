/*
 * Computes when a tracker should next run from the time of its last run and its frequency
 * settings, with one subclass per schedule kind. The KnownType attributes let a data contract
 * serializer write and read any of the five subclasses where the abstract type is declared. Daily,
 * weekly and monthly modes move to a later calendar day and then replace the time of day with the
 * frequency's hour and minute, seconds zero. Hourly adds exactly one hour and ignores the
 * frequency.
 */
using System;
using System.Runtime.Serialization;

namespace Syvetix.PayrollInspector.Trackers
{
    [DataContract()]
    [KnownType(typeof(ManualInspectionMode))]
    [KnownType(typeof(HourlyInspectionMode))]
    [KnownType(typeof(DailyInspectionMode))]
    [KnownType(typeof(WeeklyInspectionMode))]
    [KnownType(typeof(MonthlyInspectionMode))]
    public abstract class InspectionMode
    {
        public abstract string Name { get; }
        public abstract string DescriptionOfHowFrequencyInspects { get; }
        public abstract DateTime CalculateNextTimeToInspect(DateTime lastInspected, TrackerFrequency trackerFrequency);
    }

    public class ManualInspectionMode : InspectionMode
    {
        public override string Name
        {
            get { return "Manual"; }
        }
        public override string DescriptionOfHowFrequencyInspects
        {
            get { return "manually"; }
        }

        public override DateTime CalculateNextTimeToInspect(DateTime lastInspected, TrackerFrequency trackerFrequency)
        {
            // Returns DateTime.MaxValue, a time no real clock reaches, as the next inspection.
            return DateTime.MaxValue;
        }
    }

    public class HourlyInspectionMode : InspectionMode
    {
        public override string Name 
        {
            get { return "Hourly"; }
        }
        public override string DescriptionOfHowFrequencyInspects
        {
            get { return "every hour"; }
        }

        public override DateTime CalculateNextTimeToInspect(DateTime lastInspected, TrackerFrequency trackerFrequency)
        {

            return lastInspected.AddHours(1);
        }
    }

    public class DailyInspectionMode : InspectionMode
    {
        public override string Name
        {
            get { return "Daily"; }
        }
        public override string DescriptionOfHowFrequencyInspects
        {
            get { return "every day"; }
        }

        public override DateTime CalculateNextTimeToInspect(DateTime lastInspected, TrackerFrequency trackerFrequency)
        {
            // Always the next calendar day at the set time, even if that time is still ahead
            // today: a last run Monday 07:00 with 09:30 set gives Tuesday 09:30.
            DateTime tmp = lastInspected.AddDays(1);
            tmp = new DateTime(tmp.Year, tmp.Month, tmp.Day, trackerFrequency.TimeToInspect.Hour, trackerFrequency.TimeToInspect.Minute, 0);
            return tmp;
        }

    }

    public class WeeklyInspectionMode : InspectionMode
    {
        public override string Name
        {
            get { return "Weekly"; }
        }
        public override string DescriptionOfHowFrequencyInspects
        {
            get { return "weekly"; }
        }

        public override DateTime CalculateNextTimeToInspect(DateTime lastInspected, TrackerFrequency trackerFrequency)
        {
            // Starts one day later so a run on the inspection day itself moves a full week ahead:
            // a last run Monday with Monday set gives the next Monday, and with Wednesday set
            // gives Wednesday of the same week.
            DateTime tmp = lastInspected.AddDays(1);
            while (tmp.DayOfWeek != trackerFrequency.DayOfWeekToInspect)
            {
                tmp = tmp.AddDays(1);
            }
            tmp = new DateTime(tmp.Year, tmp.Month, tmp.Day, trackerFrequency.TimeToInspect.Hour, trackerFrequency.TimeToInspect.Minute, 0);
            return tmp;
        }

    }

    public class MonthlyInspectionMode : InspectionMode
    {
        public override string Name
        {
            get { return "Monthly"; }
        }
        public override string DescriptionOfHowFrequencyInspects
        {
            get { return "monthly"; }
        }

        public override DateTime CalculateNextTimeToInspect(DateTime lastInspected, TrackerFrequency trackerFrequency)
        {
            // Walks forward a day at a time until the day number matches, and stops on a month's
            // last day when the set day lies past it. With day 31 set and a last run on the 10th
            // of a 28-day month, it reaches the 28th, sees the next day is in a new month, and
            // stops there.
            DateTime tmp = lastInspected.AddDays(1);
            while (tmp.Day != trackerFrequency.DayOfMonthToInspect)
            {

                if (tmp.Day < trackerFrequency.DayOfMonthToInspect && tmp.AddDays(1).Month != (tmp.Month))
                {
                    break;
                }
                else
                {
                    tmp = tmp.AddDays(1);
                }
            }
            tmp = new DateTime(tmp.Year, tmp.Month, tmp.Day, trackerFrequency.TimeToInspect.Hour, trackerFrequency.TimeToInspect.Minute, 0);
            return tmp;
        }
    }
}
