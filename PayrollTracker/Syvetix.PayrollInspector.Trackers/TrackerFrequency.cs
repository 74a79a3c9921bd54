using System;

namespace Syvetix.PayrollInspector.Trackers
{
    ///<summary>
    ///These are the possible settings for how often a Tracker will inspect. Different 
    ///Trackers should override the defaults and only support the set of options that are relevant to the tracker.
    ///
    ///If not overridden, the default Tracker should contain all three options and allow all three options be
    ///selected in the Preferences UI option.
    ///
    ///The three options are as follows
    /// 1. Hourly:
    ///  These trackers will inspect the data after a set interval has elapsed since the last inspection attempt.
    ///  The valid settings at this point are Every 1 Hour, 5 Hours, 10 Hours
    ///  Specifically this option should have no settings related to Every once an hour on the hour, which we removed.
    /// 2. Daily: 
    ///  These trackers will inspect the data once a day. The time the tracker will inspect on is conigurable in the 
    ///  Time to Inspect option.  Note: The Time to Inspect control is semi-confusing, since all the dates will be January 1 1900. /
    ///  The time options go down to the minutes however, the time the tracker was selected will be the time displayed.  
    /// 3. Monthly:
    ///  These trackers will inspect the data once a month. 
    ///  There will be two options related to Monthly:
    ///  a) On the first day of the month: This will ignore the day the time to inspect is set for, and use the time to inspect 
    ///     set above for the first day of the month. Note: This can cause an issue for February and for months with fewer than 31 days.
    ///  b) On the last day of the month: This will ignore the day the time to inspect is set for, and use the time to inspect 
    ///     set above for the last day of the month. Note: This option should always appear please with Feb, Sept, April, and November.
    ///     
    ///</summary>


    [System.Runtime.Serialization.DataContractAttribute]
    public class TrackerFrequency
    {
        public InspectionMode InspectionMode
        {
            get
            {

                return inspectionMode;
            }
            set
            {
                inspectionMode = value;
            }
        }
        /// <summary>
        /// Serialized with the other members below; the default mode is hourly.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private InspectionMode inspectionMode = new HourlyInspectionMode();

        /// <summary>
        /// Only the time of day is used; the 1900-01-01 date is a placeholder, and noon is the
        /// default.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        private DateTime timeToInspect = new DateTime(1900, 01, 01, 12, 00, 00);
        [System.Runtime.Serialization.DataMemberAttribute]
        private int dayOfMonthToInspect = 1;
        [System.Runtime.Serialization.DataMemberAttribute]
        private DayOfWeek dayOfWeekToInspect = DayOfWeek.Monday;

        public TrackerFrequency() { }

        ///<summary>
        ///Returns the value of the timeToInspect parameter.
        ///</summary>
        public DateTime TimeToInspect
        {
            get
            {
                return timeToInspect;
            }
            set
            {
                timeToInspect = value;
            }
        }

        ///<summary>
        ///Returns the value of the dayOfMonthToInspect parameter.
        ///</summary>
        public int DayOfMonthToInspect
        {
            get
            {
                return dayOfMonthToInspect;
            }
            set
            {
                dayOfMonthToInspect = value;
            }
        }

        ///<summary>
        //Returns the value of the dayOfWeekToInspect parameter. 
        ///</summary>
        public DayOfWeek DayOfWeekToInspect
        {
            get
            {
                return dayOfWeekToInspect;
            }
            set
            {
                dayOfWeekToInspect = value;
            }
        }



        ///<summary>
        //This method looks at the time we last attempted to inspect and determines whether we are ready to inspect 
        //again and returns a boolean. 
        ///</summary>
        public bool ShouldIInspectNow(DateTime lastInspected)
        {
            
            // The calculation belongs to the mode, which gets this instance so it can read the
            // time and day settings.
            DateTime nextInspection = InspectionMode.CalculateNextTimeToInspect(lastInspected, this);

            //if the current time is greater than the next inspection time, we should inspect
            return DateTime.Now >= nextInspection;
        }

        ///<summary>
        //This method returns a description of when the tracker will inspect. 
        ///</summary>
        public string BehaviorDescription
        {
            get
            {
                try
                {
                    // An empty mode description gives an empty string and not a half-filled
                    // sentence; the catch below does the same if reading the description throws.
                    if (string.IsNullOrEmpty(InspectionMode.DescriptionOfHowFrequencyInspects))
                    {
                        return "";
                    }
                    else
                    {
                        return string.Format("This tracker is set to inspect your payroll data {0}.", InspectionMode.DescriptionOfHowFrequencyInspects);
                    }
                }
                catch
                {
                    return "";
                }
            }
        }
    }
}
