/*
 * Holds one employee's full-time eligibility result for a measurement period, along with the
 * user's pending choices to ignore, update or acknowledge it. Weekly hours arrive as delimited
 * text in HoursWorkedPerWeekCsv. They are parsed on first demand into a date-to-hours dictionary,
 * and its values are then summed once for TotalHoursWorked. Setting the current status or the
 * automatic full-time flag raises PropertyChanged through ChangeProperty. HoursWorkedPerWeekCsv
 * must be set before HoursWorkedPerWeek or TotalHoursWorked is first read, because both values are
 * cached from then on.
 */
using Syvetix.AffordableCareAct;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IDpiDataSource.Models
{
    public class AcaFullTimeStatusResult : INotifyPropertyChanged
    {
        private AcaEmployeeStatus statusForThisMeasurementPeriod;

        public event PropertyChangedEventHandler PropertyChanged;
        public string Description { get; set; }
        public string EmployeeName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        //EmployeeID - internal location code and EmployeeNumber
        public string EmployeeID { get; set; }
        /// <summary>
        /// True only when the employee is not automatically full time and the two period statuses
        /// differ, so an automatically full-time employee never reports a change.
        /// </summary>
        public bool StatusChanged
        {
            get
            {
                //only if the status changed
                return !IsAutomaticallyFullTime && StatusForLastMeasurementPeriod != StatusForThisMeasurementPeriod;
            }
        }
        public AcaEmployeeStatus StatusForLastMeasurementPeriod { get; set; }

        public AcaEmployeeStatus StatusForThisMeasurementPeriod
        {
            get { return statusForThisMeasurementPeriod; }
            set
            {
                ChangeProperty(ref statusForThisMeasurementPeriod, value);
                // StatusChanged is derived from this value, so it is announced after every set,
                // even when ChangeProperty found the value equal and raised nothing.
                NotifyPropertyChanged("StatusChanged");
            }
        }
        public bool UserWantsToIgnoreEligibilityStatus { get; set; }
        public string SSN { get; set; }
        public int StatusID { get; set; }
        /// <summary>
        /// Equality looks only at SSN, so two results with the same SSN are equal whatever their
        /// statuses or periods, and two results with a null SSN are also equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            AcaFullTimeStatusResult compareResult = obj as AcaFullTimeStatusResult;
            if (compareResult == null)
            {
                return false;
            }

            return this.SSN == compareResult.SSN;
        }

        /// <summary>
        /// True as soon as any one of the three user choices is set.
        /// </summary>
        public bool NeedToPerformUpdate
        {
            get
            {
                return UserWantsToIgnoreEligibilityStatus || UserWantsToUpdateEligibilityStatus || UserWantsToAcknowledgeEligibilityStatus;
            }
        }

        public bool UserWantsToUpdateEligibilityStatus { get; set; }
        public AcaEmployeeType EmployeeType { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string UpdatedByUser { get; set; }
        public List<EmployeeCompanyGroupInfo> EmployeeCompanyGroupInfos { get; set; }
        /// <summary>
        /// Does a case-insensitive substring match against the name or against any company group's
        /// employee or company ID. An empty key matches every result with a non-null name.
        /// searchKey, EmployeeName and EmployeeCompanyGroupInfos must all be non-null.
        /// </summary>
        public bool EmployeeMatchesSearchKey(string searchKey)
        {
            searchKey = searchKey.ToLower();
            return (this.EmployeeName.ToLower().Contains(searchKey) || EmployeeCompanyGroupInfos.Any(d => d.EmployeeID.ToLower().Contains(searchKey) || d.CompanyID.ToLower().Contains(searchKey)));
        }

        public AcaPeriod MeasurementPeriod { get; set; }

        public DateTime CalculatedHireDate { get; set; }
        public decimal AverageHours { get; set; }
        public AcaPeriod StabilityPeriod { get; set; }
        public DateTime NextVerificationDate { get; set; }

        public string HoursWorkedPerWeekCsv { get; set; }

        /// <summary>
        /// Parsed once, on first read; later changes to HoursWorkedPerWeekCsv are not reflected.
        /// </summary>
        public Dictionary<DateTime, decimal> HoursWorkedPerWeek
        {
            get { return _hoursWorkedPerWeek.Value; }
        }

        //the results will not populate in the right order
        //therefore if these values are null they need to be added
        //when needed in order to be correct.
        public AcaPeriodRange AdministrativePeriod { get; set; }

        public decimal TotalHoursWorked
        {
            get
            {
                return _totalHoursWorked.Value;
            }
        }

        private bool _isAutomaticallyFullTime;
        public bool IsAutomaticallyFullTime
        {
            get
            {
                return _isAutomaticallyFullTime;
            }
            set
            {
                ChangeProperty(ref _isAutomaticallyFullTime, value);
            }
        }

        //this does not depend on average hours worked per pay period
        public bool IsInInitialMeasurementPeriod { get; set; }

        public bool IsActiveResult { get; set; }

        public bool Acknowledged { get; set; }

        public bool UserWantsToAcknowledgeEligibilityStatus { get; set; }

        private Lazy<Dictionary<DateTime, decimal>> _hoursWorkedPerWeek;
        
        public Lazy<decimal> _totalHoursWorked;

        public AcaFullTimeStatusResult()
        {
            _hoursWorkedPerWeek = new Lazy<Dictionary<DateTime, decimal>>(() =>
            {

                Dictionary<DateTime, decimal> hoursWorkedPerWeek = new Dictionary<DateTime,decimal>();

                // Entries are "date,hours" pairs, split on '|' when any pipe is present and on
                // newlines otherwise; for example, "1/6/2020,40|1/13/2020,32.5" yields two weeks.
                // A null CSV throws NullReferenceException here.
                if (HoursWorkedPerWeekCsv.IndexOf('|') > -1) //sql pipe delimited
                {
                    var singleWeek = HoursWorkedPerWeekCsv.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(d => new Tuple<DateTime, decimal>(DateTime.Parse(d.Split(new char[] { ',' })[0]), decimal.Parse(d.Split(new char[] { ',' })[1])));

                    foreach (var range in singleWeek)
                    {
                        // Dictionary.Add throws on a repeated date, so each week may appear only
                        // once. Blank entries are dropped by RemoveEmptyEntries, but an entry
                        // without a comma fails when index 1 is read.
                        hoursWorkedPerWeek.Add(range.Item1, range.Item2);
                    }
                }
                else//https://stackoverflow.com/questions/6804608/split-sql-multi-lines-into-colums
                {
                    var weeks = HoursWorkedPerWeekCsv.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Select(d => new Tuple<DateTime, decimal>(DateTime.Parse(d.Split(new char[] { ',' })[0]), decimal.Parse(d.Split(new char[] { ',' })[1])));

                    foreach (var range in weeks)
                    {
                        hoursWorkedPerWeek.Add(range.Item1, range.Item2);
                    }
                }
                return hoursWorkedPerWeek;
            });

            // Sums the parsed weeks once; for example, weeks of 40 and 32.5 hours give 72.5.
            _totalHoursWorked = new Lazy<decimal>(() =>
            {
                return this.HoursWorkedPerWeek.Values.Sum();
            });
        }

        /// <summary>
        /// Assigns and notifies only when the default comparer sees a different value;
        /// CallerMemberName supplies the calling property's name.
        /// </summary>
        private void ChangeProperty<T>(ref T fieldValue, T newValue, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(fieldValue, newValue)) return;
            fieldValue = newValue;
            NotifyPropertyChanged(propertyName);
        }
        
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
