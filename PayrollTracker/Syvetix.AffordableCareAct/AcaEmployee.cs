using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace Syvetix.AffordableCareAct
{
    public class AcaEmployee
    {
        private AcaEmployeeStatus _statusForLastMeasurementPeriod;
        private AcaEmployeeType _employeeType;
        private DateTime _terminatedDate = DateTime.MaxValue;
        private bool hoursNeedSorting;
        private DateTime _calculatedHireDate = DateTime.MinValue;
        private AcaPeriod _stabilityPeriod;
        private AcaPeriod _administrativePeriod;
        private AcaPeriod _measurementPeriod;
        private decimal _averageHours;
        private decimal _totalHours;
        private bool _calculated;
        private AcaEmployeeStatus _statusForThisMeasurementPeriod = AcaEmployeeStatus.NonFullTime;
        private bool _lastTransactionWasInsideMeasurementPeriod = false;
        private bool _unknownUntilNextPayrollTransaction = false;
        private bool _13MonthRuleUsed = false;
        private bool _isInitialMeasurementPeriod = false;
        private List<AcaHours> _acaHours = new List<AcaHours>();
        private DateTime _nextVerificationDate = DateTime.MinValue;
        private AcaEngine.BreakInServiceRule breakInServiceRuleSetting;
        private bool isEducationalEmployee;
        private string _acaCalculationDescription;
        private string employeeHireDateDescription;
        private string EmployeeBasicTypeDescription;
        private string averageHoursDescription;
        private string measurementPeriodsDescription;
        private string DeterminationDescription;
        private bool descriptionFlag;
        private string _description;
        private List<MovedToFullTimeGroupInfo> _movedToFullTimeGroupEvents = null;
        private MovedToFullTimeGroupInfo _releventMovedToFullTimeGroupEvent;
        private DateTime _releventMovedToFullTimeGroupEventCalcStartDate;
        private DateTime _releventMovedToFullTimeGroupEventCalcEndDate;
        private string _employmentType = "None";
        private string _employeeClass = "None";
        public AcaEmployee(string employeeID, DateTime hireDate, AcaEmployeeStatus statusForLastMeasurementPeriod, DateTime dateOfStatusForLastMeasurementPeriod)
        {
            EmployeeID = employeeID;

            HireDate = hireDate;

            StatusForLastMeasurementPeriod = statusForLastMeasurementPeriod;

            DateOfStatusForLastMeasurementPeriod = dateOfStatusForLastMeasurementPeriod;
        }

        public string EmployeeID { get; set; }

        public DateTime TerminatedDate
        {
            get { return this._terminatedDate; }
            set
            {
                // Dates in or before year 1900, such as MinValue, are ignored, so the "not
                // terminated" value MaxValue stays in place.
                if (value.Year > 1900)
                    this._terminatedDate = value;
            }
        }

        public DateTime HireDate { get; set; }

        public DateTime CalculatedHireDate
        {
            // Before Calculate runs, or while no computed date is set, this returns HireDate.
            get { return this._calculated && this._calculatedHireDate != DateTime.MinValue ? this._calculatedHireDate : this.HireDate; }
        }

        public AcaEmployeeStatus StatusForLastMeasurementPeriod
        {
            get { return this._statusForLastMeasurementPeriod; }
            set
            {
                // Clearing the stored description here keeps stale text from being kept when only
                // the previous status changes.
                this._description = null;

                this._statusForLastMeasurementPeriod = value;
            }
        }

        public DateTime DateOfStatusForLastMeasurementPeriod { get; set; }

        public AcaEmployeeStatus StatusForThisMeasurementPeriod
        {
            // Before a calculation, the current status reads as the previous one, so StatusChanged
            // is false.
            get { return this.Calculated ? this._statusForThisMeasurementPeriod : this.StatusForLastMeasurementPeriod; }
        }

        public virtual bool StatusChanged
        {
            get { return !(this.StatusForLastMeasurementPeriod == this.StatusForThisMeasurementPeriod); }
        }

        public AcaEmployeeType EmployeeType
        {
            get { return this._employeeType; }
            set { this._employeeType = value; }
        }

        public void AddAcaHours(AcaHours hours)
        {
            // Adding hours marks the data for sorting and the result as stale. The sort happens
            // lazily in GetAcaHours or Calculate.
            this.hoursNeedSorting = true;
            this._calculated = false;
            this._acaHours.Add(hours);
        }

        public void SetAcaHours(List<AcaHours> hours, bool needToSortHours = true)
        {
            // Callers that pass needToSortHours false must supply a list already in date order.
            // The list is used directly, not copied.
            this.hoursNeedSorting = needToSortHours;
            this._calculated = false;
            this._acaHours = hours;
        }

        public List<AcaHours> GetAcaHours()
        {
            if (this.hoursNeedSorting)
            {
                this._acaHours.Sort();
                this.hoursNeedSorting = false;
            }

            return this._acaHours;
        }

        protected List<string> GetReportingCompanies(int year)
        {
            // There is one slot per month, January first. Months without hours stay as empty
            // strings.
            List<string> pastPayrollPeriods = new List<string> { "", "", "", "", "", "", "", "", "", "", "", "" };

            if (this._acaHours.Any(h => h.Date.Year == year))
            {
                var x = from h in this._acaHours
                        where h.Date.Year == year
                        group h by new { h.Date.Month, h.CompanyID } into temp
                        select new { CompID = temp.Key.CompanyID, Month = temp.Key.Month, TotalHours = temp.Sum(h => h.Hours) };

                for (int i = 1; i <= 12; i++)
                {
                    // Each month is attributed to the company with the most hours logged in that
                    // month.
                    var mostHoursForMonth = (from r in x where r.Month == i orderby r.TotalHours descending select r).FirstOrDefault();

                    if (mostHoursForMonth != null)
                        pastPayrollPeriods[i - 1] = mostHoursForMonth.CompID;
                }
            }

            return pastPayrollPeriods;
        }

        public AcaPeriod StabilityPeriod
        {
            get { return _stabilityPeriod; }
            set { _stabilityPeriod = value; }
        }

        public AcaPeriod AdministrativePeriod
        {
            get { return _administrativePeriod; }
            set { _administrativePeriod = value; }
        }

        public DateTime NextVerificationDate
        {
            get
            {
                // This is computed lazily. Only MinValue is treated as unset, and a null
                // measurement period leaves it unset.
                if (_nextVerificationDate == DateTime.MinValue)
                    SetNextVerificationDateFromCurrentMeasurementPeriod(_measurementPeriod);
                
                return _nextVerificationDate;
            }

            set
            {
                _nextVerificationDate = value;
            }
        }

        private void SetNextVerificationDateFromCurrentMeasurementPeriod(AcaPeriod measurementPeriod)
        {
            if (measurementPeriod != null)
            {
                // StartDate is moved to the day after the given period ends, and EndDate is read
                // from the clone after that move.
                AcaPeriod x = (AcaPeriod)measurementPeriod.Clone();
                x.StartDate = measurementPeriod.EndDate.AddDays(1);
                _nextVerificationDate = x.EndDate.AddDays(1);
            }
        }

        public AcaPeriod MeasurementPeriod
        {
            get { return _measurementPeriod; }
            set { _measurementPeriod = value; }
        }

        public decimal AverageHours
        {
            get { return Math.Round(this._averageHours, 2); }
        }

        public Dictionary<DateTime, decimal> HoursWorkedPerWeekStarting { get; private set; }

        public string HoursWorkedPerWeekStartingCsv
        {
            // Dates are written month/day/year, with dashes replaced by slashes in case the
            // culture uses dashes. Hours use two decimals, one line per week. This throws if
            // Calculate has not yet filled the dictionary.
            get { return string.Join(Environment.NewLine, this.HoursWorkedPerWeekStarting.Select(d => $"{d.Key.ToString("MM/dd/yyyy").Replace('-', '/')},{d.Value:F2}")); }
        }

        public decimal TotalHours
        {
            get { return Math.Round(_totalHours, 2); }
        }

        public bool Calculated
        {
            get { return this._calculated; }
        }

        public bool MeasurementPeriodIsInProgress
        {
            get { return this._lastTransactionWasInsideMeasurementPeriod; }
        }

        public bool IsInitialMeasurementPeriod
        {
            get { return this._isInitialMeasurementPeriod; }
        }

        public void Calculate(AcaPeriod standardMeasurementPeriod, AcaPeriod standardAdministrativePeriod, AcaPeriod stabilityPeriodForFullTimeStatus, AcaPeriod stabilityPeriodForNonFullTimeStatus, DayOfWeek firstDayOfWeek, DateTime calculateAsOfDate, CancellationToken cancellationToken, bool startInitialMeasurementAtFirstOfNextMonth = false, bool educationalEmployee = false, AcaEngine.BreakInServiceRule breakInServiceRule = AcaEngine.BreakInServiceRule.ThirteenWeeks, bool? applyRuleOfParity = false)
        {
            this.breakInServiceRuleSetting = breakInServiceRule;

            this.isEducationalEmployee = educationalEmployee;

            this.setupCalculationDescriptionVars();

            // sort if needed. (If new hours were added since we last sorted.
            if (this.hoursNeedSorting)
            {
                this._acaHours.Sort();
                this.hoursNeedSorting = false;
            }

            // we want to have resonable and rational defaults, if nothing gets calcluated the statuses
            // would've already been set when the data was loaded from the database, but those couldve
            // been hardcoded and thus not fit all rules. Therefore, we don't keep the status from the
            // DB, and set it to nonfulltime if nothing gets calculated.
            this._lastTransactionWasInsideMeasurementPeriod = false;
            this._unknownUntilNextPayrollTransaction = false;
            this._13MonthRuleUsed = false;
            // _calculated is set before any cancellation check. A cancelled run therefore still
            // reports Calculated as true while holding the previous run's periods and totals.
            // StatusForThisMeasurementPeriod then reads the field's last stored value.
            this._calculated = true;

            // stop if cancellation has been requested
            if (cancellationToken.IsCancellationRequested) return;

            #region setup initial variables

            // if first acahour on file is before hiredate, don't use hiredate,
            // use the date of the first hours instead!
            this._calculatedHireDate = this.HireDate;

            // we only want to use the first hours if the measurement period we're checking against is an employee's initial measurement period!

            // we will just default to adjusting it regardless of what measurement period is being calculated were assuming that its their initial measurement period.

            AcaHours firstAcaHours = this._acaHours.FirstOrDefault();
            // This relies on _acaHours being sorted just above, so the first entry is the
            // earliest. The hire date can only move earlier here.
            if (firstAcaHours != null && firstAcaHours.Date < this._calculatedHireDate)
            {
                this._calculatedHireDate =  firstAcaHours.Date;
                employeeHireDateDescription = string.Format("HireDate:\t\t{0}", this.HireDate.ToShortDateString()) + string.Format("\nadjusted hiredate:\t{0}\nbecause the first hours the employee worked were before his official hiredate.", this.CalculatedHireDate.ToShortDateString());
            }

            if (cancellationToken.IsCancellationRequested) return;

            this.SetNextVerificationDateFromCurrentMeasurementPeriod(standardMeasurementPeriod);

            int breakInServiceDays;

            // Educational employees always get the 26-week gap (182 days) unless the rule is None.
            // Otherwise TwentySixWeeks gives 182 days and ThirteenWeeks gives 91. Any other
            // setting uses a gap so large that it never triggers.
            if ((educationalEmployee && breakInServiceRule != AcaEngine.BreakInServiceRule.None) || breakInServiceRule == AcaEngine.BreakInServiceRule.TwentySixWeeks)
                breakInServiceDays = 182;
            else if (breakInServiceRule == AcaEngine.BreakInServiceRule.ThirteenWeeks)
                breakInServiceDays = 91;
            else
                breakInServiceDays = 36500; // ie; more than 100 years, so no break in service is ever found

            AcaHours previousAcaHours = null;
            DateTime? firstDateWorked = null;

            if (cancellationToken.IsCancellationRequested) return;

            // create a queue with copies of all the hours in in this employees record so we can remove hours from the calculation post break in service 
            // thereby making sure we're only including hours after the break in service.
            // the reason we need to make a copy (and can't just update the original _hours list) is because we need to keep the employee's "hours worked" are the same as what they were when this has been calcualted.
            var acaHoursCopy = new Queue<AcaHours>();
            foreach (AcaHours currentAcaHours in this._acaHours)
            {
                // Entries with a MinValue date are rejected. Such an entry sorts first and would
                // open a very large gap to the next real entry.
                if (currentAcaHours.Date == DateTime.MinValue)
                    throw new ArgumentOutOfRangeException("If an AcaHour has a MinValue Date, this will incorrectly calculate a break in service.");

                if (cancellationToken.IsCancellationRequested) return;

                // Hours dated after calculateAsOfDate are left out of both the break-in-service
                // scan and the copy used for averaging. They stay in the employee's own list.
                if (currentAcaHours.Date <= calculateAsOfDate)
                {
                    if (!firstDateWorked.HasValue)
                        firstDateWorked = currentAcaHours.Date;

                    if (previousAcaHours != null)
                    {
                        // A gap only counts when it is strictly greater than breakInServiceDays.
                        // With the 13-week rule, 91 days between two entries is not a break, and
                        // 92 days is.
                        var daysBetweenHours = (currentAcaHours.Date - previousAcaHours.Date).Days;

                        if (daysBetweenHours > breakInServiceDays)
                        {
                            // After a break, the rehire is treated as a new hire starting on the
                            // first date worked after the gap. Later breaks can move this date
                            // forward again, so the last break found wins.
                            this._employeeType = AcaEmployeeType.NewEmployee;
                            this._calculatedHireDate = currentAcaHours.Date;
                            firstDateWorked = currentAcaHours.Date;
                            this.employeeHireDateDescription = string.Format("HireDate:\t\t{0}", this.HireDate.ToShortDateString()) + string.Format("\nadjusted hiredate:\t{0}\nbecause the employee was rehired after a break that was longer than 26 weeks.", this.CalculatedHireDate.ToShortDateString());
                            this.EmployeeBasicTypeDescription += "Employee Type:\t new employee \n\nbecause they are a rehire that has been on break longer than " + (educationalEmployee ? "26 weeks (education worker)" : "13") + " weeks";
                        }
                        else if (applyRuleOfParity == true)
                        {
                            // Rule of parity: the span worked runs from the first date worked, or
                            // from the last rehire, to the last date before the gap. If the gap is
                            // longer than that span, the employee restarts as a new hire. Example:
                            // 20 days worked, then a 30-day gap, makes a new hire. 40 days worked,
                            // then a 30-day gap, does not.
                            var daysWorkedInLastMeasurementPeriod = (previousAcaHours.Date - firstDateWorked.Value.Date).Days;

                            if (daysWorkedInLastMeasurementPeriod < daysBetweenHours)
                            {
                                this._employeeType = AcaEmployeeType.NewEmployee;
                                this._calculatedHireDate = currentAcaHours.Date;
                                firstDateWorked = currentAcaHours.Date;
                                this.employeeHireDateDescription = string.Format("HireDate:\t\t{0}", this.HireDate.ToShortDateString()) + string.Format("\nadjusted hiredate:\t{0}\nbbecause the employee was rehired after a break longer than 4 weeks and they only worked {1} before they had their break.", this.CalculatedHireDate, daysWorkedInLastMeasurementPeriod);
                                this.EmployeeBasicTypeDescription += string.Format(string.Format("\nEmployee Type:{0} new employee \n\nbecause they are a rehire that had a break longer than 4 weeks ({1} days, last worked {2}) and they only worked {3} days in total before they had their break.", "\t", daysBetweenHours, previousAcaHours.Date.ToShortDateString(), daysWorkedInLastMeasurementPeriod));
                            }
                        }
                    }

                    acaHoursCopy.Enqueue(currentAcaHours);

                    previousAcaHours = currentAcaHours;
                }
            }

            if (cancellationToken.IsCancellationRequested) return;

            // _employeeType is not reset at the start of Calculate. A type set by a previous run,
            // or set through EmployeeType, carries into this run unless one of these rules
            // overwrites it.
            if (this.CalculatedHireDate < standardMeasurementPeriod.StartDate)
            {
                this._employeeType = AcaEmployeeType.OngoingEmployee;
                this.EmployeeBasicTypeDescription += "Employee Type:\t ongoing employee \n\nbecause the current measurement period start date is after their hire date.";
            }

            // if they weren't found to an ongoing employee, then they must be a new employee. We test for this, because even though they might be hired after our standard measurement period, they might still be new, once we calculate the hiredate based on first hours.
            if (this.EmployeeType == AcaEmployeeType.Unknown)
            {
                this._employeeType = AcaEmployeeType.NewEmployee;
                EmployeeBasicTypeDescription += "Employee Type:\t new employee \n\nbecause their calculated hiredate is after the start date of the current measurement period being calculated.";
            }

            // initial periods will be null until we calculate them in the next section below.
            AcaPeriod initialMeasurementPeriod = null;
            AcaPeriod initialAdministrativePeriod = null;
            AcaPeriod initialStabilityPeriod = null;

            #endregion

            #region figure out measurement periods

            if (cancellationToken.IsCancellationRequested) return;

            if (this.EmployeeType == AcaEmployeeType.NewEmployee)
            {
                // remove hours from before the hiredate.
                while (acaHoursCopy.Count > 0 && acaHoursCopy.Peek().Date < this.CalculatedHireDate)
                {
                    if (cancellationToken.IsCancellationRequested) return;

                    acaHoursCopy.Dequeue();
                    this.descriptionFlag = true;
                }

                if (this.descriptionFlag)
                    this.averageHoursDescription = "We removed any hours that the employee had before his calculated hiredate. " + this.averageHoursDescription;

                this.descriptionFlag = false;

                // create a measurement period that matches the definition of it but simply starting at their hiredate.
                initialMeasurementPeriod = (AcaPeriod)standardMeasurementPeriod.Clone();
                initialMeasurementPeriod.StartDate = this.CalculatedHireDate;

                // optionally start the initial measurement period at the first of the next month
                if (startInitialMeasurementAtFirstOfNextMonth)
                {
                    // This moves to the first of the following month even when hire falls on the
                    // 1st. A hire on the 1st of June starts the initial measurement period on the
                    // 1st of July.
                    initialMeasurementPeriod.StartDate = new DateTime(this.CalculatedHireDate.Year, this.CalculatedHireDate.Month, 1).AddMonths(1);
                    this.averageHoursDescription += $"We are starting the intial meaesurement period at the first of the month, which is month number {this.CalculatedHireDate.Month}, this is because the option to stat the initial measurement period at the first of the month has been selected";
                }

                // create an administrative period that matches the definition of it but 
                initialAdministrativePeriod = (AcaPeriod)standardAdministrativePeriod.Clone();
                // The initial administrative and stability periods are placed back to back, each
                // starting the day after the previous one ends. Their lengths come from the cloned
                // standard definitions.
                initialAdministrativePeriod.StartDate = initialMeasurementPeriod.EndDate.AddDays(1);

                // pick and create a stability period that matches the definition of it, but is adjusted to their new dates.
                if (StatusForLastMeasurementPeriod == AcaEmployeeStatus.FullTime)
                    initialStabilityPeriod = (AcaPeriod)stabilityPeriodForFullTimeStatus.Clone();
                else // use stability period for nonfulltimers even if they are still unknown.
                    initialStabilityPeriod = (AcaPeriod)stabilityPeriodForNonFullTimeStatus.Clone();

                initialStabilityPeriod.StartDate = initialAdministrativePeriod.EndDate.AddDays(1);
            }
            else // they aren't new employees, so they must be ongoing employees
            {
                // ongoing - is determined where it was set above

                // figure out which measurement period they fall into and copy the standard measurement period as a starting point (we'll set the date range to match them below).
                AcaPeriod employeeMeasurementPeriod = (AcaPeriod)standardMeasurementPeriod.Clone();
                // An ongoing employee is checked against the most recent start of the standard
                // measurement period.
                employeeMeasurementPeriod.StartDate = standardMeasurementPeriod.LastPeriodStartDate;

                if (cancellationToken.IsCancellationRequested) return;

                // if the employee was hired in the middle of the measurement period and there measurement period is still within the current standard one.
                if (this.CalculatedHireDate > employeeMeasurementPeriod.StartDate && calculateAsOfDate <= employeeMeasurementPeriod.EndDate)
                {
                    // create a measurement period that matches the definition of it but simply starting at their hiredate.
                    initialMeasurementPeriod = (AcaPeriod)standardMeasurementPeriod.Clone();
                    initialMeasurementPeriod.StartDate = this.CalculatedHireDate;

                    // create an administrative period that matches the definition of it but 
                    if (initialMeasurementPeriod.EndDate >= standardMeasurementPeriod.EndDate)
                    {
                        initialAdministrativePeriod = (AcaPeriod)standardAdministrativePeriod.Clone();
                        initialAdministrativePeriod.StartDate = initialMeasurementPeriod.EndDate.AddDays(1);
                    }
                    else
                    {
                        // as they are pertaining to the standard measurement period, we null the initial measurement period so that it's not mistaken for the employee's initial employment measurement period.
                        initialMeasurementPeriod = null;
                    }

                    if (initialMeasurementPeriod != null)
                    {
                        // pick and create a stability period that matches the definition of it, but is adjusted to their new dates.
                        if (this.StatusForLastMeasurementPeriod == AcaEmployeeStatus.FullTime)
                            initialStabilityPeriod = (AcaPeriod)stabilityPeriodForFullTimeStatus.Clone();
                        else
                            initialStabilityPeriod = (AcaPeriod)stabilityPeriodForNonFullTimeStatus.Clone();

                        initialStabilityPeriod.StartDate = initialAdministrativePeriod.EndDate.AddDays(1);
                    }
                }
            }

            if (cancellationToken.IsCancellationRequested) return;

            // these vars will store the FINAL measurement periods resulting from all of the above.
            AcaPeriod acaMeasurementPeriod = null;

            AcaPeriod acaAdministrativePeriod = null;

            AcaPeriod acaStabilityPeriod = null;

            this._isInitialMeasurementPeriod = false;

            if (initialMeasurementPeriod != null)
            {
                // The 13-month limit ends on the last day of the month that closes the 13th full
                // calendar month after hire. Hired on the 15th of March: start from the 1st of
                // March, add a year and two months, then step back a day, giving the last day of
                // April a year later. Hired on the 1st of March: add a year and one month, then
                // step back a day, giving the last day of March a year later.
                var thirteenMonthsAfterHiringDate = CalculatedHireDate.Day != 1 ? new DateTime(CalculatedHireDate.Year, CalculatedHireDate.Month, 1).AddYears(1).AddMonths(2).AddDays(-1) : CalculatedHireDate.AddYears(1).AddMonths(1).AddDays(-1);

                var maxAdminPeriodEndDate = thirteenMonthsAfterHiringDate;

                // The initial administrative period may not run past the 13-month limit. When it
                // would, it is cut at the limit and the stability period is moved to start the day
                // after. The stability period keeps its PeriodLength from the period picked
                // earlier.
                if (initialAdministrativePeriod.EndDate > maxAdminPeriodEndDate)
                {
                    // AcaPeriodRange fixes both dates explicitly. From here on the periods no
                    // longer follow the standard definitions.
                    initialAdministrativePeriod = new AcaPeriodRange(initialAdministrativePeriod.StartDate, maxAdminPeriodEndDate);

                    var adjStartDate = initialAdministrativePeriod.EndDate.AddDays(1);
                    var endDate = adjStartDate.Add(initialStabilityPeriod.PeriodLength);
                    initialStabilityPeriod = new AcaPeriodRange(adjStartDate, endDate);

                    this._13MonthRuleUsed = true;

                    // A measurement period that ends after the limit makes the cut start later
                    // than its end. The administrative period then shrinks to a single day on its
                    // start date.
                    if (initialAdministrativePeriod.StartDate > maxAdminPeriodEndDate)
                        initialAdministrativePeriod = new AcaPeriodRange(initialAdministrativePeriod.StartDate, initialAdministrativePeriod.StartDate);

                    this.measurementPeriodsDescription += "\n\n" + string.Join("\n\n", new string[] {
                        "The employee admin period was too long, in order to comply with the ACA 13 months rule we needed to shorten it to", "Start Date:\t" + initialAdministrativePeriod.StartDate.ToShortDateString() + "\nEnd Date:\t" + initialAdministrativePeriod.EndDate.ToShortDateString() });
                }

                acaMeasurementPeriod = initialMeasurementPeriod;
                acaAdministrativePeriod = initialAdministrativePeriod;
                acaStabilityPeriod = initialStabilityPeriod;

                this._isInitialMeasurementPeriod = true;
            }
            else
            {
                // The stability period is left null here and filled in after the status is known.
                acaMeasurementPeriod = standardMeasurementPeriod;
                acaAdministrativePeriod = standardAdministrativePeriod;
            }

            #endregion

            if (cancellationToken.IsCancellationRequested) return;

            #region calculate average hours based on hours list and dates in the measurement period

            this.HoursWorkedPerWeekStarting = new Dictionary<DateTime, decimal>();
            var weeksWorked = 0;
            var totalHoursWorked = decimal.Zero;
            var daysCounted = 0;
            var hoursWorkedInOneWeek = decimal.Zero;

            {
                var startDate = acaMeasurementPeriod.StartDate.Date;
                this.descriptionFlag = false;

                // if any acahours are before the start of the measurement period being calculated, remove them. (An acahour could be before the measurement period start date if they are part of a back-dated transaction that they were rehired for)
                while (acaHoursCopy.Count > 0 && acaHoursCopy.Peek().Date < startDate)
                {
                    if (cancellationToken.IsCancellationRequested) return;

                    acaHoursCopy.Dequeue();
                    this.descriptionFlag = true;
                }

                if (this.descriptionFlag)
                    this.averageHoursDescription += $" We only start calculating the hours on first day of the measurement period which is {startDate}";

                this.descriptionFlag = false;

                // The loop walks day by day and stops at the period end or at calculateAsOfDate,
                // whichever comes first. Later days add nothing to the average.
                while (startDate <= acaMeasurementPeriod.EndDate.Date && startDate <= calculateAsOfDate)
                {
                    if (cancellationToken.IsCancellationRequested) return;

                    // count the day that we're looking at as one of the days of the work week only if it's a day of the week that's not a weekend or the employer is on 7 day work weeks.
                    if (startDate.DayOfWeek != DayOfWeek.Saturday && startDate.DayOfWeek != DayOfWeek.Sunday || acaMeasurementPeriod.WorkWeekDuration == 7)
                    {
                        // tally the weeks as we iterate through each day of the measurement period that we're looking at...
                        daysCounted++;
                    }

                    bool exceptionAdded = false;

                    // Several entries can share one day. All of them are consumed here so the
                    // queue head moves on to a later date.
                    while (acaHoursCopy.Count > 0 && acaHoursCopy.Peek().Date.Date == startDate)
                    {
                        if (cancellationToken.IsCancellationRequested) return;

                        AcaHours hours = acaHoursCopy.Dequeue();

                        // if this is an acahour that should be treated as a "ignore day"
                        if (hours.IgnoreDay && !exceptionAdded)
                        {
                            // if the day that we're ignoring is also a regular work day (eg; the employee would have been working that day anyway), then we remove it from the working days tally. Otherwise, it's a junk acahour that doesn't correlate to an actual account of time that the employee worked. (We can't actually find out how much time the employee worked that day, because the payroll software just added the normal time even though he didn't actually do any work!).
                            if (startDate.DayOfWeek != DayOfWeek.Saturday && startDate.DayOfWeek != DayOfWeek.Sunday || acaMeasurementPeriod.WorkWeekDuration == 7)
                            {
                                daysCounted--;
                                exceptionAdded = true;
                                this.descriptionFlag = true;
                                continue;
                            }
                        }

                        if (!exceptionAdded)
                            hoursWorkedInOneWeek += hours.Hours;
                    }

                    startDate = startDate.AddDays(1);

                    // when we get to the last day of the week, reset the workday count...
                    if (startDate.DayOfWeek == firstDayOfWeek)
                    {
                        // if there were no regular work days in this week then we leave it out of the average, but we highlight it in the hours calcs section of the extended description text.
                        if (daysCounted > 0)
                        {
                            // if it's a 5 day work week, we need to prorate the hours by 7/5 to bring up the number.
                            var workWeekAdjustedHoursWorkedInOneWeek = acaMeasurementPeriod.WorkWeekDuration / (decimal)daysCounted * hoursWorkedInOneWeek;

                            // minus 7 because we've already incremented the day one day ahead of the end of the week, but we actually need to record this info on the first day of the week.
                            var startOfWeekDate = startDate.AddDays(-7);

                            this.HoursWorkedPerWeekStarting.Add(startOfWeekDate, workWeekAdjustedHoursWorkedInOneWeek);

                            weeksWorked++;

                            totalHoursWorked += workWeekAdjustedHoursWorkedInOneWeek;

                            this.averageHoursDescription += $" \ntime worked for week of {startOfWeekDate.ToShortDateString()}:".PadRight(38) + Math.Round(workWeekAdjustedHoursWorkedInOneWeek, 5);

                            if (this.descriptionFlag == true)
                                this.averageHoursDescription += "\nClient is using HR, therefore we may attempt to ignore days.";

                            this.descriptionFlag = false;
                        }
                        daysCounted = 0;
                        hoursWorkedInOneWeek = decimal.Zero;
                    }
                }
                if (cancellationToken.IsCancellationRequested) return;

                

                // if they don't have 52 or more weeks worked, then we stretch the workweek calc to include them.
                if(weeksWorked < 52 && daysCounted > 0)
                {
                    var workWeekAdjustedHoursWorkedInOneWeek = acaMeasurementPeriod.WorkWeekDuration / (decimal)daysCounted * hoursWorkedInOneWeek;

                    // step back to the first day of the work week.
                    var startOfWeekDate = startDate;

                    // This walks back to the first day of the partial week, at most 6 steps, so
                    // the key matches the full-week entries.
                    while (startOfWeekDate.DayOfWeek != firstDayOfWeek)
                    {
                        // if the thread gets killed cancel the calc.
                        if (cancellationToken.IsCancellationRequested) return;

                        startOfWeekDate = startOfWeekDate.AddDays(-1);
                    }
                    this.HoursWorkedPerWeekStarting.Add(startOfWeekDate, workWeekAdjustedHoursWorkedInOneWeek);

                    weeksWorked ++;

                    totalHoursWorked += workWeekAdjustedHoursWorkedInOneWeek;

                    this.averageHoursDescription += $" \ntime worked for week of {startOfWeekDate.ToShortDateString()}:".PadRight(38) + Math.Round(workWeekAdjustedHoursWorkedInOneWeek, 5);
                }
            }

            if (cancellationToken.IsCancellationRequested) return;

            this._measurementPeriod = acaMeasurementPeriod;
            this._administrativePeriod = acaAdministrativePeriod;
            this._stabilityPeriod = acaStabilityPeriod;

            this._totalHours = totalHoursWorked;
            // With no weeks recorded, the average is zero, so the status falls below the 30-hour
            // threshold.
            this._averageHours = weeksWorked == 0 ? decimal.Zero : totalHoursWorked / weeksWorked;

            // The summary is put in front of the per-week lines that were built up during the
            // loop.
            averageHoursDescription = $"the employee worked a total of {decimal.Round(totalHoursWorked, 3)} hours over a period of {weeksWorked} weeks for an average of {decimal.Round(this._averageHours, 3)} hours" + "\n" + averageHoursDescription;

            if (cancellationToken.IsCancellationRequested) return;

            if (this.EmployeeType == AcaEmployeeType.NewEmployee)
            {
                // This getter uses MeasurementPeriod, which was just assigned above. The cached
                // result is reused while the period dates are unchanged.
                var globalGroup = this.ReleventMovedToFullTimeGroupInfo;

                if (globalGroup != null && globalGroup.MemberOfFullTimeNewHireGroup)
                {
                    // Members of a full-time new-hire group still get their status from the same
                    // 30-hour average threshold.
                    this._statusForThisMeasurementPeriod = this._averageHours >= 30 ? AcaEmployeeStatus.FullTime : AcaEmployeeStatus.NonFullTime;

                    // set the employment type from the group
                    this.EmploymentType = globalGroup.EmploymentType;
                    this.EmployeeClass = globalGroup.EmployeeClass;

                    this.MemberOfAutomaticFullTimeGroup = true;

                    // The group's period starts at the later of the move date and the hire date.
                    DateTime startDate = globalGroup.MoveEventDate > this.CalculatedHireDate ? globalGroup.MoveEventDate : this.CalculatedHireDate;

                    this._measurementPeriod = new AcaPeriodXDays(startDate, 0);

                    // find out what our FIRST standard admin period will be
                    
                    // the 4th month of the employees hire month. between 1 and 30, being considered the 4th month, 31+ being more than a month before the administrative period.
                    DateTime dayInFirstAdminPeriod = this._measurementPeriod.EndDate.AddMonths(this.CalculatedHireDate.Day == 1 ? 3 : 4);

                    dayInFirstAdminPeriod = new DateTime(dayInFirstAdminPeriod.Year, dayInFirstAdminPeriod.Month, 1);

                    // This expects _administrativePeriod to be already set by the section above.
                    // The administrative period here starts on the measurement end date itself,
                    // not the day after.
                    if (dayInFirstAdminPeriod > this._administrativePeriod.EndDate) // if day is after the end of the first admin period, then our administrative period will be from the end of the measurement period to the end of the administrative period.
                    {
                        this._administrativePeriod = new AcaPeriodRange(this._measurementPeriod.EndDate, this._administrativePeriod.EndDate);
                    }
                    else // otherwise, the administrative period will be from the end of the measurement to the day before the next administrative period.
                    {
                        this._administrativePeriod = new AcaPeriodRange(this._measurementPeriod.EndDate, dayInFirstAdminPeriod.AddDays(-1));
                    }

                    // When the administrative period runs past the standard full-time stability
                    // start, the stability end comes from a clone re-started the day after the
                    // administrative period. Otherwise the standard full-time stability end is
                    // kept.
                    if (this._administrativePeriod.EndDate > stabilityPeriodForFullTimeStatus.StartDate)
                    {
                        AcaPeriod temp = (AcaPeriod)stabilityPeriodForFullTimeStatus.Clone();
                        temp.StartDate = this._administrativePeriod.EndDate.AddDays(1); //admin period end date + 1

                        this._stabilityPeriod = new AcaPeriodRange(this._administrativePeriod.EndDate.AddDays(1), temp.EndDate);
                    }
                    else
                    {
                        this._stabilityPeriod = new AcaPeriodRange(this._administrativePeriod.EndDate.AddDays(1), stabilityPeriodForFullTimeStatus.EndDate);
                    }

                    DeterminationDescription = "This employee is a member of a fulltime class. Therefore he is automatically considered" +
                        "\n\n\tFullTime" +
                        "\n\nTheir stability period could possibly be very long because it needs to go from 90 days" +
                        " \nafter the employee's hiredate through to the end of the stability period for the current" +
                        " \nmeasurement period being calculated. Reason being: He won't have a full" +
                        " \nmeasurement period completed by the time the stability period ends.\n";
                }
                else
                {
                    // This branch applies only when the initial measurement period has already
                    // ended before calculateAsOfDate and started inside the standard measurement
                    // period. Because of the first condition, the inner check below never takes
                    // its Unknown branch.
                    if (this.MeasurementPeriod.EndDate < calculateAsOfDate && standardMeasurementPeriod.StartDate <= this._measurementPeriod.StartDate && this._measurementPeriod.StartDate < standardMeasurementPeriod.EndDate)
                    {
                        if (calculateAsOfDate < this._measurementPeriod.EndDate)
                        {
                            this._statusForThisMeasurementPeriod = AcaEmployeeStatus.Unknown;
                        }
                        else
                        {
                            if (this.AverageHours >= 30)
                            {
                                this._statusForThisMeasurementPeriod = AcaEmployeeStatus.FullTime;
                                DeterminationDescription = "This is a new employee who has complete their intial measurement period and has worked more than 30 hours per week on average and therefore is a \n\n\tfulltime employee\n";
                            }
                            else
                            {
                                this._statusForThisMeasurementPeriod = AcaEmployeeStatus.NonFullTime;
                                DeterminationDescription = "This is a new employee who has complete their intial measurement period and has worked less than 30 hours per week on average and therefore is a \n\n\tparttime employee\n";
                            }
                        }

                    }
                    else
                    {
                        // This overwrites the stored previous status as well, so StatusChanged is
                        // false and the Description reports an incomplete initial period.
                        this._statusForLastMeasurementPeriod = AcaEmployeeStatus.Unknown;
                        this._statusForThisMeasurementPeriod = AcaEmployeeStatus.Unknown;
                        DeterminationDescription = "The employee is \n\n\tunknown\n\nbecause the employee is still in the initial measurement period";
                    }
                }
            }
            else
            {
                // An ongoing employee whose period has not ended as of calculateAsOfDate keeps the
                // previous status.
                if (calculateAsOfDate.Date < acaMeasurementPeriod.EndDate)
                {
                    this._statusForThisMeasurementPeriod = this._statusForLastMeasurementPeriod;
                    DeterminationDescription = $"The employee will be \n\n\t{this._statusForLastMeasurementPeriod}\n\nbecause this was his status for last measurement period and we haven't finished this one yet";
                    // This check uses the current clock, not calculateAsOfDate. Recalculating a
                    // past date can therefore mark the employee Unknown.
                    if (DateTime.Now > acaMeasurementPeriod.EndDate)
                    {
                        this._statusForThisMeasurementPeriod = AcaEmployeeStatus.Unknown;
                        _unknownUntilNextPayrollTransaction = true;
                        DeterminationDescription = "The employee hasn't worked for a while but is still set to active in the db, so we're going to keep him but set his status to \n\n\tunknown.\n";
                    }
                    // This marks the status as carried over. Description reads this flag.
                    this._lastTransactionWasInsideMeasurementPeriod = true;
                }
                else
                {
                    if (this.AverageHours >= 30)
                    {
                        this._statusForThisMeasurementPeriod = AcaEmployeeStatus.FullTime;
                        DeterminationDescription = "This is a normal ongoing employee who has worked more than 30 hours per week on average and therefore is a \n\n\tfulltime employee\n";
                    }
                    else
                    {
                        this._statusForThisMeasurementPeriod = AcaEmployeeStatus.NonFullTime;
                        DeterminationDescription = "This is a normal ongoing employee who has worked less than 30 hours per week on average and therefore is a \n\n\tparttime employee\n";
                    }
                }
            }

            if (cancellationToken.IsCancellationRequested) return;

            // without an initial measurement period the standard stability period for the status applies.
            if (initialMeasurementPeriod == null)
                this._stabilityPeriod = this.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime ? stabilityPeriodForFullTimeStatus : stabilityPeriodForNonFullTimeStatus;

            if (string.IsNullOrEmpty(EmployeeBasicTypeDescription) && EmployeeType == AcaEmployeeType.NewEmployee)
                EmployeeBasicTypeDescription = "Employee Type:\t new employee \n\nbecause their calculated hiredate is after the start date of the current measurement period being calculated.";

            // This replaces any 13-month note added to measurementPeriodsDescription earlier in
            // this run. Description still reports that rule through _13MonthRuleUsed.
            measurementPeriodsDescription = string.Join("\n", new string[] {
                "Standard fulltime/ongoing employee Aca Date Ranges for the current timeframe being calculated:",
                string.Format("measurement period start: \t {0} \t end: \t {1}", standardMeasurementPeriod.StartDate.ToShortDateString(), standardMeasurementPeriod.EndDate.ToShortDateString()),
                string.Format("admin period start: \t\t {0} \t end: \t {1}", standardAdministrativePeriod.StartDate.ToShortDateString(),  standardAdministrativePeriod.EndDate.ToShortDateString()),
                string.Format("stability period start:    \t {0} \t end: \t {1}", stabilityPeriodForFullTimeStatus.StartDate.ToShortDateString(), stabilityPeriodForFullTimeStatus.EndDate.ToShortDateString()),
                "\nAdjusted Date Ranges for this employee:",
                string.Format("measurement period start: \t {0} \t end: \t {1}", this._measurementPeriod.StartDate.ToShortDateString(), this._measurementPeriod.EndDate.ToShortDateString()),
                string.Format("admin period start: \t\t {0} \t end: \t {1}", this._administrativePeriod.StartDate.ToShortDateString(),  this._administrativePeriod.EndDate.ToShortDateString()),
                string.Format("stability period start:    \t {0} \t end: \t {1}", this._stabilityPeriod.StartDate.ToShortDateString(), this._stabilityPeriod.EndDate.ToShortDateString()) });

            if (string.IsNullOrEmpty(employeeHireDateDescription))
            {
                employeeHireDateDescription = string.Format("HireDate:\t{0}", this.HireDate.ToShortDateString());
            }

            this._acaCalculationDescription = string.Join("\n\n", new string[] {
                "employee ID: " + this.EmployeeID,
                employeeHireDateDescription,
                EmployeeBasicTypeDescription,
                DeterminationDescription,
                measurementPeriodsDescription,
                averageHoursDescription });

            #endregion
        }

        public string AcaCalculationDescription
        {
            get { return this._acaCalculationDescription; }
        }

        /// <summary>
        /// This resets all explanation parts so text from an earlier run is not appended to.
        /// </summary>
        private void setupCalculationDescriptionVars()
        {
            this.employeeHireDateDescription = "";
            this.EmployeeBasicTypeDescription = "";
            this.averageHoursDescription = "";
            this.measurementPeriodsDescription = "";
            this.DeterminationDescription = "Because of the following, the employee was determined to be a ";

            this.descriptionFlag = false;
        }

        public string Description
        {
            get
            {
                if (this.EmployeeType == AcaEmployeeType.OngoingEmployee)
                {
                    if (this._lastTransactionWasInsideMeasurementPeriod)
                    {
                        if(this.StatusForThisMeasurementPeriod == AcaEmployeeStatus.Unknown)
                        {
                            this._description = string.Format("The last transaction found for this employee fell within the current measurement period. Their current status is not able to be determined.");

                            if (this._unknownUntilNextPayrollTransaction)
                            {
                                this._description = string.Format("The full-time eligibility status of this employee was unable to be determined because there were no acceptable payroll transactions found that occurred after the measurement period. This is typically due to an employee no longer working for the company or the measurement period very recently ended.");
                            }
                        }
                        else
                        {

                            string fullTimeStatus = this.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime ? "full time" : "non-full-time";

                            this._description = string.Format("This employee was previously determined to be {0}. The last transaction found for this employee fell within the current measurement period. Their status will remain unchanged.", fullTimeStatus);
                        }
                    }
                    else if (this.StatusChanged && this.StatusForThisMeasurementPeriod != AcaEmployeeStatus.Unknown)
                    {
                        if (this.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime)
                        {
                            this._description = "This employee was determined to be a full-time employee in the most recent measurement period. Health insurance coverage must be offered according to the Affordable Care Act.";
                        }
                        else
                        {
                            this._description = "This employee was determined to no longer be full-time in the most recent measurement period. They no longer need to be offered health insurance at the end of the current stability period.";
                        }
                    }
                    else if (this.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime)
                    {
                        this._description = "This employee is currently a full-time employee and was determined to be full time in the most recent measurement period.";
                    }
                    else
                    {
                        this._description = "This employee is currently a non-full-time employee and was determined to not be full time in the most recent measurement period.";
                    }
                }

                if (this.EmployeeType == AcaEmployeeType.NewEmployee)
                {
                    if (this.MemberOfAutomaticFullTimeGroup)
                    {
                        this._description = "This new employee was hired and determined to be full-time based on the setup.";
                    }
                    else
                    {
                        if (this.StatusChanged && this.StatusForThisMeasurementPeriod != AcaEmployeeStatus.Unknown)
                        {
                            if (this.StatusForThisMeasurementPeriod == AcaEmployeeStatus.FullTime)
                            {
                                this._description = "This new employee has completed their initial measurement period and was determined to be full-time. They need to be offered health insurance under the Affordable Care Act.";
                            }
                            else if (this.StatusForLastMeasurementPeriod == AcaEmployeeStatus.FullTime)
                            {
                                this._description = "This new employee was determined to no longer be full-time in the most recent measurement period. They no longer need to be offered health insurance at the end of their stability period.";
                            }
                            else
                            {
                                this._description = "This new employee was determined to be non-full-time in the most recent measurement period. They do not need to be offered health insurance for the current stability period.";
                            }
                        }
                        else
                        {
                            this._description = "This employee is a new hire that has not completed his/her initial measurement period.";
                        }
                    }
                }

                // This is appended on every read after the text above is rebuilt. Types other than
                // new or ongoing keep the earlier _description before the note is added.
                if (this._13MonthRuleUsed)
                    this._description += " The administrative period was reduced to comply with the IRS  new hire 13 week rule.";

                return _description;
            }
            set
            {
                this._description = value;
            }
        }

        public bool MemberOfAutomaticFullTimeGroup { get; set; }

        public List<MovedToFullTimeGroupInfo> MovedToFullTimeGroupEvents
        {
            get
            {
                // Reading this getter changes the stored events. It moves dates to the hire date
                // and removes earlier events, and repeated reads see the changed list.
                if (this._movedToFullTimeGroupEvents != null && this._movedToFullTimeGroupEvents.Any())
                {
                    // find any relevent move events that have occurred before the employee's hiredate...
                    if (this._movedToFullTimeGroupEvents.Any(d => d.MoveEventDate < this.CalculatedHireDate))
                    {
                        // find the LAST move event that occurred before the employee's hiredate.
                        var eventToCorrectDate = this._movedToFullTimeGroupEvents.Where(d => d.MoveEventDate < this.CalculatedHireDate).OrderByDescending(d => d.MoveEventDate).FirstOrDefault();

                        if(eventToCorrectDate != null)
                        {
                            // if the move event falls within the break in service window or is the only record, adjust its date to the employee's hiredate.
                            var breakInServiceDays = 36500;
                            if ((this.isEducationalEmployee && this.breakInServiceRuleSetting != AcaEngine.BreakInServiceRule.None) || this.breakInServiceRuleSetting == AcaEngine.BreakInServiceRule.TwentySixWeeks)
                                breakInServiceDays = 182;
                            else if (this.breakInServiceRuleSetting == AcaEngine.BreakInServiceRule.ThirteenWeeks)
                                breakInServiceDays = 91;

                            // The last event before hire is moved to the hire date when it falls
                            // within the break-in-service window, or when it is the only event.
                            if (eventToCorrectDate.MoveEventDate.AddDays(breakInServiceDays) >= this.CalculatedHireDate || this._movedToFullTimeGroupEvents.Count == 1)
                                eventToCorrectDate.MoveEventDate = this.CalculatedHireDate;
                        }

                        // remove all events that occured before the employee's hiredate
                        this._movedToFullTimeGroupEvents.RemoveAll(d => d.MoveEventDate < this.CalculatedHireDate);

                        // find the FIRST move event that occurred after the employee's hiredate.
                        var whateverTheFirstMoveToFFTGroupIs = this._movedToFullTimeGroupEvents.OrderBy(a => a.MoveEventDate).FirstOrDefault();

                        if (whateverTheFirstMoveToFFTGroupIs != null)
                        {
                            // After the removal, the earliest remaining event is also moved to the
                            // hire date.
                            whateverTheFirstMoveToFFTGroupIs.MoveEventDate = this.CalculatedHireDate;
                        }
                    }

                    return this._movedToFullTimeGroupEvents;
                }
                else
                    return new List<MovedToFullTimeGroupInfo>() { new MovedToFullTimeGroupInfo(this.CalculatedHireDate, this.EmployeeClass, this.EmploymentType, this.MemberOfAutomaticFullTimeGroup) };
            }
            set
            {
                this._movedToFullTimeGroupEvents = value;
            }
        }

        public MovedToFullTimeGroupInfo ReleventMovedToFullTimeGroupInfo
        {
            get
            {
                // if we've already calculated it for this measurement period, then just return it.
                if (this._releventMovedToFullTimeGroupEventCalcStartDate == this.MeasurementPeriod.StartDate && this._releventMovedToFullTimeGroupEventCalcEndDate == this.MeasurementPeriod.EndDate)
                    return this._releventMovedToFullTimeGroupEvent;

                // redo calc since its a new measurement period...
                this._releventMovedToFullTimeGroupEventCalcStartDate = this.MeasurementPeriod.StartDate;
                this._releventMovedToFullTimeGroupEventCalcEndDate = this.MeasurementPeriod.EndDate;

                if (this.MovedToFullTimeGroupEvents == null)
                {
                    return null;
                }

                if (this.MovedToFullTimeGroupEvents.Count == 1)
                {
                    this._releventMovedToFullTimeGroupEvent = new MovedToFullTimeGroupInfo(CalculatedHireDate, EmployeeClass, EmploymentType, MovedToFullTimeGroupEvents[0].MemberOfFullTimeNewHireGroup);
                }
                else if (this.MovedToFullTimeGroupEvents.Any(a => a.MoveEventDate > this.MeasurementPeriod.StartDate && a.MoveEventDate < this.MeasurementPeriod.EndDate && a.MemberOfFullTimeNewHireGroup == true))
                {
                    // find the first relevent group transfer event occurring within this measurement period
                    this._releventMovedToFullTimeGroupEvent = this.MovedToFullTimeGroupEvents.Where(a => a.MoveEventDate >= this.MeasurementPeriod.StartDate && a.MoveEventDate <= this.MeasurementPeriod.EndDate && a.MemberOfFullTimeNewHireGroup == true).OrderBy(b => b.MoveEventDate).First();
                }
                else if (this.MovedToFullTimeGroupEvents.Any(a => a.MoveEventDate.Date <= this.MeasurementPeriod.StartDate))
                {
                    // find the latest group transfer event occurring on or before the start of the measurement period.
                    this._releventMovedToFullTimeGroupEvent = this.MovedToFullTimeGroupEvents.Where(a => a.MoveEventDate.Date <= this.MeasurementPeriod.StartDate).OrderByDescending(b => b.MoveEventDate).First();
                }
                else
                {
                    // otherwise, take the earliest group transfer event.
                    this._releventMovedToFullTimeGroupEvent = this.MovedToFullTimeGroupEvents.OrderBy(b => b.MoveEventDate).First();
                }

                return this._releventMovedToFullTimeGroupEvent;
            }
        }

        public SafeHarborGroup SafeHarborGroup { get; set; } = null;
        /// <summary>
        /// Without a group, the poverty-line safe harbor is used.
        /// </summary>
        public AcaSafeHarbor SafeHarborType => this.SafeHarborGroup?.SafeHarbor ?? AcaSafeHarbor.Afford_PovertyLine;
        public bool DisqualifiedFromRateOfPaySalarySafeHarbor { get; set; } = false;

        public override string ToString()
        {
            return $"E:{this.EmployeeID} S:{(this.Calculated ? this.StatusForThisMeasurementPeriod.ToString() : this.StatusForLastMeasurementPeriod.ToString())} H:{this.AverageHours.ToString("f2")}";
        }

        public override bool Equals(object obj)
        {
            // Equality is by EmployeeID only. Any other object is compared through its ToString
            // text, so an employee equals a string holding its ID, but the reverse does not hold.
            if (obj is AcaEmployee)
                return this.EmployeeID == ((AcaEmployee)obj).EmployeeID;
            else
                return obj != null && this.EmployeeID == obj.ToString();
        }

        protected bool Equals(AcaEmployee other)
        {
            return string.Equals(this.EmployeeID, other.EmployeeID);
        }

        public override int GetHashCode()
        {
            // This throws when EmployeeID is null.
            return this.EmployeeID.GetHashCode();
        }

        public string EmploymentType
        {
            get
            {
                return this._employmentType;
            }
            set
            {
                this._employmentType = value;
            }
        }

        public string EmployeeClass
        {
            get
            {
                return this._employeeClass;
            }
            set
            {
                this._employeeClass= value;
            }
        }
    }
}
