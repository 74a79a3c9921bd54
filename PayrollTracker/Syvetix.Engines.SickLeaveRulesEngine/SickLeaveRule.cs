/*
 * Models one employee's sick-leave balances and per-rule results, reads them from GSSqlDataReader
 * rows, and writes them back to the GS_SickLeaveResults table. EmployeeSickLeaveInfo holds the
 * employee's locations and a list of SickLeaveInfo balances, and EmployeeSickLeaveRuleResult pairs
 * it with one SickLeaveRuleResult per rule. Balance columns are stored as integers in hundredths
 * of an hour, so they are divided by 100 on read and multiplied by 100 on write. Results for the
 * same employee can be merged, adjusted after a recommendation is applied, then cached or marked
 * ignored. SickLeaveRule holds a rule's parameters and builds readable text from them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Syvetix.Engines.SickLeaveRulesEngine
{
    public class EmployeeSickLeaveInfo
    {
        public EmployeeSickLeaveInfo()
        {
        }

        /// <summary>
        /// Backing field for HomeCityState; no constructor here sets it, so the getter falls back
        /// to HQCityState until a caller assigns it.
        /// </summary>
        CityState homeCityState;

        /// <summary>
        /// Builds the employee from one reader row. CityStates always starts with the HQ location,
        /// and a separate work location is added only for non-HQ worksites. Balances are not read
        /// here: CurrentSickLeaveInfos starts empty for callers to fill.
        /// </summary>
        public EmployeeSickLeaveInfo(GSSqlDataReader dr )
        {
            this.EmployeeID = dr.GetString("EmployeeID");
            this.EmployeeName = dr.GetString("EmployeeName");
            this.HireDate = dr.GetDate("HireDate");
            this.RehireDate = dr.GetDate("RehireDate");
            this.Checksum = dr.GetInt("Checksum");
            this.WorksiteID = dr.GetString("WorksiteID");
            this.CityStates = new List<CityState>();
            HQCityState = new CityState();
            HQCityState.City = dr.GetString("HQCity");
            HQCityState.State = dr.GetString("HQState");
            this.CityStates.Add(HQCityState);
            // A worksite of "HQ_WS" means the employee works at headquarters, so workCityState
            // stays null and WorkCityState returns the HQ location.
            if (this.WorksiteID != "HQ_WS")
            {
                this.workCityState = new CityState();
                this.workCityState.City = dr.GetString("WorkCity");
                this.workCityState.State = dr.GetString("WorkState");
                this.CityStates.Add(this.workCityState);
            }

            // Initialized empty so callers can add balances without checking for null.
            this.CurrentSickLeaveInfos = new List<SickLeaveInfo>();
        }

        public void FillSickLeaveInfo(GSSqlDataReader dr)
        {

        }

        public List<CityState> CityStates { get; set; }

        public string EmployeeID { get; set; }

        public string EmployeeName { get; set; }

        public DateTime HireDate { get; set; }

        public DateTime RehireDate { get; set; }

        /// <summary>
        /// Falls back to the HQ location when no home location was assigned.
        /// </summary>
        public CityState HomeCityState { get { return homeCityState != null ? homeCityState : HQCityState; } set { homeCityState = value; } }
        
        /// <summary>
        /// Set only for non-HQ worksites; a null value makes WorkCityState fall back to
        /// HQCityState.
        /// </summary>
        CityState workCityState;

        public CityState WorkCityState { get { return workCityState != null ? workCityState : HQCityState; } set { workCityState = value; } }

        public CityState HQCityState { get; set; }

        public string WorksiteID { get; set; }

        public int Checksum { get; set; }

        public List<SickLeaveInfo> CurrentSickLeaveInfos { get; set; }
    }

    public class CityState
    {
        public CityState()
        {
        }

        public String City { get; set; }
        public String State { get; set; }
    }

    /// <summary>
    /// One rule's balances and hours worked for an employee. Balances are in hours, converted from
    /// stored hundredths, while hour totals are read as they are.
    /// </summary>
    public class SickLeaveInfo
    {
        public SickLeaveInfo()
        {

        }

        /// <summary>
        /// Reads a balance row. The balance and accrual columns are divided by 100 (a stored 2450
        /// becomes 24.50 hours), but the hours-worked columns are taken unscaled.
        /// </summary>
        public SickLeaveInfo(GSSqlDataReader dr)
        {
            this.RuleName = dr.GetString("RuleName");
            this.BeginningBalance = dr.GetDecimal("BeginningBalance") / 100;
            this.CurrentBalance = dr.GetDecimal("EndingBalance") / 100;
            this.MainCodeBeginningBalance = dr.GetDecimal("MainCodeBeginningBalance") / 100;
            this.MainCodeEndingBalance = dr.GetDecimal("MainCodeEndingBalance") / 100;
            this.YTDSickAccrued = dr.GetDecimal("YTDMainCodeAccrued") / 100;
            this.YTDAccrued = dr.GetDecimal("YTDTotalSickLeaveHoursAccrued") / 100;
            this.Quarter1HoursWorked = dr.GetDecimal("Quarter1HoursWorked");
            this.Quarter2HoursWorked = dr.GetDecimal("Quarter2HoursWorked");
            this.Quarter3HoursWorked = dr.GetDecimal("Quarter3HoursWorked");
            this.Quarter4HoursWorked = dr.GetDecimal("Quarter4HoursWorked");
            this.LastYearQuarter4HoursWorked = dr.GetDecimal("LastYearQuarter4HoursWorked");
            this.TotalHoursWorked = dr.GetDecimal("TotalHoursOfEmployment");
            this.TotalRuleHoursWorked = dr.GetDecimal("TotalRuleHoursWorked");
            this.First90DaysHoursWorked = dr.GetDecimal("First90DaysHoursWorked");
            this.First90DaysRuleHoursWorked = dr.GetDecimal("First90DaysRuleHoursWorked");
        }

        public string RuleName { get; set; }

        /// <summary>
        /// Stores the raw year-to-date accrual, which may be negative; only the getter clamps it.
        /// </summary>
        decimal _ytdAccrued;

        /// <summary>
        /// Never reports below zero. For example, after setting -5 the getter returns 0, so a later
        /// "+=" starts from 0 rather than from -5.
        /// </summary>
        public decimal YTDAccrued
        {
            get
            {
                return _ytdAccrued < 0 ? 0 : _ytdAccrued;
            }
            set
            {
                _ytdAccrued = value;
            }
        }

        public decimal YTDSickAccrued { get; set; }

        public decimal BeginningBalance { get; set; }

        public decimal CurrentBalance { get; set; }

        public decimal Quarter1HoursWorked { get; set; }

        public decimal Quarter2HoursWorked { get; set; }

        public decimal Quarter3HoursWorked { get; set; }

        public decimal Quarter4HoursWorked { get; set; }
        public decimal LastYearQuarter4HoursWorked { get; set; }
        /// <summary>
        /// Chooses the most recently finished calendar quarter from today's month. January to March
        /// returns last year's Q4, April to June Q1, July to September Q2, and October to December
        /// Q3. For example, in May it returns Quarter1HoursWorked.
        /// </summary>
        public decimal PreviousQuarterHoursWorked
        {
            get
            {
                if (DateTime.Now.Month < 4)
                    return LastYearQuarter4HoursWorked;
                if (DateTime.Now.Month < 7)
                    return Quarter1HoursWorked;
                if (DateTime.Now.Month < 10)
                    return Quarter2HoursWorked;
                return Quarter3HoursWorked;
            }
        }

        public decimal TotalHoursWorked { get; set; }

        public decimal TotalRuleHoursWorked { get; set; }

        public decimal First90DaysHoursWorked { get; set; }
        public decimal First90DaysRuleHoursWorked { get; set; }

        /// <summary>
        /// Converts total hours to days at 8 hours a day, so 1,000 hours gives 125 days.
        /// </summary>
        public decimal TotalDaysWorked
        {
            get
            {
                return this.TotalHoursWorked / 8;
            }
        }

        public decimal YTDDaysWorked
        {
            get
            {
                return YTDHoursWorked / 8;
            }
        }

        /// <summary>
        /// Sums all four quarters of the current year. LastYearQuarter4HoursWorked is not included.
        /// </summary>
        public decimal YTDHoursWorked
        {
            get
            {
                return Quarter1HoursWorked + Quarter2HoursWorked + Quarter3HoursWorked + Quarter4HoursWorked;
            }
        }

        /// <summary>
        /// Each quarter is treated as 13 weeks, so 520 hours in Q1 averages 40 hours a week. The
        /// same divisor is used for the other quarters and for the previous quarter.
        /// </summary>
        public decimal Quarter1AverageHoursWorkedPerWeek
        {
            get
            {
                return Quarter1HoursWorked / 13;
            }
        }

        public decimal Quarter2AverageHoursWorkedPerWeek
        {
            get
            {
                return Quarter2HoursWorked / 13;
            }
        }

        public decimal Quarter3AverageHoursWorkedPerWeek
        {
            get
            {
                return Quarter3HoursWorked / 13;
            }
        }

        public decimal Quarter4AverageHoursWorkedPerWeek
        {
            get
            {
                return Quarter4HoursWorked / 13;
            }
        }
        public decimal PreviousQuarterAverageHoursWorkedPerWeek
        {
            get
            {
                return PreviousQuarterHoursWorked / 13;
            }
        }

        public decimal MainCodeBeginningBalance { get; set; }

        public decimal MainCodeEndingBalance { get; set; }
    }


    /// <summary>
    /// One employee's results across rules, along with the balances each result was computed
    /// against.
    /// </summary>
    public class EmployeeSickLeaveRuleResult
    {
        public EmployeeSickLeaveRuleResult()
        {
            this.EmpSickLeaveInfo = new EmployeeSickLeaveInfo();
            this.SickLeaveRuleResults = new List<SickLeaveRuleResult>();
        }

        /// <summary>
        /// Rebuilds a cached row from GS_SickLeaveResults. One row yields exactly one SickLeaveInfo
        /// and one SickLeaveRuleResult, and both share the same SickLeaveInfo object. Rows for
        /// other rules are merged in with CombineEmployeeSickLeaveRuleResults.
        /// </summary>
        public EmployeeSickLeaveRuleResult(GSSqlDataReader dr)
        {
            this.EmpSickLeaveInfo = new EmployeeSickLeaveInfo();
            this.EmpSickLeaveInfo.EmployeeID = dr.GetString("EmployeeID");
            this.EmpSickLeaveInfo.EmployeeName = dr.GetString("EmployeeName");
            this.EmpSickLeaveInfo.CurrentSickLeaveInfos = new List<SickLeaveInfo>();
            SickLeaveInfo currentSickLeaveInfo = new SickLeaveInfo();
            currentSickLeaveInfo.RuleName = dr.GetString("RuleName");
            // Cached balances are integer hundredths. The cast to decimal happens before the
            // division so fractions are kept: 2450 becomes 24.50, not 24.
            currentSickLeaveInfo.BeginningBalance = (decimal)dr.GetInt("CurrentBeginningBalance") / 100;
            currentSickLeaveInfo.CurrentBalance = (decimal)dr.GetInt("CurrentBalance") / 100;
            currentSickLeaveInfo.MainCodeBeginningBalance = (decimal)dr.GetInt("MainCodeBeginningBalance") / 100;
            currentSickLeaveInfo.MainCodeEndingBalance = (decimal)dr.GetInt("MainCodeEndingBalance") / 100;
            currentSickLeaveInfo.YTDAccrued = (decimal)dr.GetInt("CurrentYTDAccrual") / 100;
            currentSickLeaveInfo.YTDSickAccrued = (decimal)dr.GetInt("CurrentYTDSickAccrual") / 100;
            this.EmpSickLeaveInfo.CurrentSickLeaveInfos.Add(currentSickLeaveInfo);
            this.SickLeaveRuleResults = new List<SickLeaveRuleResult>();
            SickLeaveRuleResult result = new SickLeaveRuleResult();
            result.RuleName = dr.GetString("RuleName");
            result.RuleState = dr.GetString("RuleState");
            result.RecommendedBeginningBalance = (decimal)dr.GetInt("RecommendedBeginningBalance") / 100;
            result.RecommendedBalance = (decimal)dr.GetInt("RecommendedBalance") / 100;
            result.RecommendedAccrual = (decimal)dr.GetInt("RecommendedYTDAccrual") / 100;
            result.CurrentSickLeaveInfo = currentSickLeaveInfo;

            // Maps several stored status strings onto the three statuses this code sets. An
            // unrecognized string leaves EligibilityStatus at the enum type's default value.
            switch (dr.GetString("EligibilityStatus"))
            {
                case "EligibleWithSuggestions":
                case "Eligible":
                case "PositiveResult":
                    result.EligibilityStatus = SickLeaveRuleEligibilityStatus.EligibleWithSuggestions;
                    break;
                case "EligibleWithNoSuggestions":
                case "WasRecommended":
                    result.EligibilityStatus = SickLeaveRuleEligibilityStatus.EligibleWithNoSuggestions;
                    break;
                case "NotEligible":
                case "EmployeeNotEligible":
                    result.EligibilityStatus = SickLeaveRuleEligibilityStatus.NotEligible;
                    break;
                default:
                    break;
            }
            result.ResultDescription = dr.GetString("ResultDescription");
            result.SickLeaveBalanceCode = dr.GetString("TimeOffCode");
            this.SickLeaveRuleResults.Add(result);
        }

        /// <summary>
        /// After one rule's recommendation is applied, passes the same balance change to each other
        /// eligible rule whose setup counts the applied result's time-off code. It then
        /// re-evaluates whether that rule still needs a suggestion. Rules that are not eligible, or
        /// that have no matching entry in currentRulesSetup, are left alone. Nothing happens unless
        /// appliedResult.RecommendationApplied is true.
        /// </summary>
        public void UpdateRecommendationBasedOnAppliedSuggestion(SickLeaveRuleResult appliedResult, List<SickLeaveRuleApplicationSettings> currentRulesSetup)   
        {
            if (appliedResult.RecommendationApplied)
            {
                // The change is read from the applied result's CurrentBalance as it stands at call
                // time. For example, recommended 40 with current 24 gives a change of +16.
                Decimal appliedChange = appliedResult.RecommendedBalance - appliedResult.CurrentSickLeaveInfo.CurrentBalance;
                var otherResults = SickLeaveRuleResults.Where(r => r.RuleName != appliedResult.RuleName);
                foreach (var otherResult in otherResults)
                {
                    if (otherResult.EligibilityStatus != SickLeaveRuleEligibilityStatus.NotEligible)

                    {
                        // Is this rule being accrued under the same code
                        var otherRule = currentRulesSetup.FirstOrDefault(r => r.Rule.RuleName == otherResult.RuleName);
                        // Time-off codes are compared as strings, using ToString on each
                        // configured code against SickLeaveBalanceCode.
                        if (otherRule != null
                            && otherRule.TimeOffCodesToIncludeInAccrualCalc.Any(c => c.ToString() == appliedResult.SickLeaveBalanceCode))
                        {
                            // Other results that share the same SickLeaveInfo object are each
                            // changed in place. With a change of +16, a current balance of 10
                            // becomes 26.
                            otherResult.CurrentSickLeaveInfo.CurrentBalance += appliedChange;
                            otherResult.CurrentSickLeaveInfo.YTDAccrued += appliedChange;
                            // Continuing the example, 26 meets a recommended balance of 24, so
                            // that rule no longer needs a suggestion. At 20 it would be marked
                            // EligibleWithSuggestions.
                            if (otherResult.CurrentSickLeaveInfo.CurrentBalance >= otherResult.RecommendedBalance)
                            {
                                otherResult.EligibilityStatus = SickLeaveRuleEligibilityStatus.EligibleWithNoSuggestions;
                            }
                            else
                            {
                                otherResult.EligibilityStatus = SickLeaveRuleEligibilityStatus.EligibleWithSuggestions;
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Merges another result set for the same employee; a set with a different EmployeeID is
        /// silently ignored. The result objects are added as references, so both sets then share
        /// them.
        /// </summary>
        public void CombineEmployeeSickLeaveRuleResults(EmployeeSickLeaveRuleResult toCombine)
        {
            if (this.EmpSickLeaveInfo.EmployeeID != toCombine.EmpSickLeaveInfo.EmployeeID)
                return;
            this.SickLeaveRuleResults.AddRange(toCombine.SickLeaveRuleResults);
        }

        /// <summary>
        /// Sets Ignored = 1 on the cached row of each result marked Ignore. One command is reused,
        /// and only the rule name value changes between executions. Results not marked Ignore are
        /// never reset to 0 here. The connection must already be open.
        /// </summary>
        public void UpdateCacheResultsToIgnore(SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand("UPDATE GS_SickLeaveResults SET Ignored = 1 where EmployeeID = @empid and RuleName = @rulename", con))
            {
                cmd.Parameters.AddWithValue("@empid", this.EmpSickLeaveInfo.EmployeeID);
                // Placeholder value so the parameter exists; each execution overwrites it with a
                // real rule name first.
                cmd.Parameters.AddWithValue("@rulename", "");
                foreach (SickLeaveRuleResult result in this.SickLeaveRuleResults)
                {
                    if (result.Ignore)
                    {
                        cmd.Parameters["@rulename"].Value = result.RuleName;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces each result's cached row: it deletes any existing row for the employee and
        /// rule, then inserts the current values. Decimal hours are written as integer hundredths,
        /// and the cast to int drops any fraction, so 12.345 hours is stored as 1234. The
        /// connection must already be open.
        /// </summary>
        public void CacheResults(SqlConnection con)
        {
            foreach (SickLeaveRuleResult result in this.SickLeaveRuleResults)
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("EmployeeID", EmpSickLeaveInfo.EmployeeID));
                parameters.Add(new SqlParameter("EmployeeName", EmpSickLeaveInfo.EmployeeName));
                // The inspection date is sent as a short date string formatted by the current
                // culture, not as a DateTime.
                parameters.Add(new SqlParameter("InspectedDate", DateTime.Now.ToShortDateString()));
                parameters.Add(new SqlParameter("RuleName", result.RuleName));
                parameters.Add(new SqlParameter("RuleState", result.RuleState));
                parameters.Add(new SqlParameter("TimeOffCode", result.SickLeaveBalanceCode));
                // A result with no SickLeaveInfo attached still gets a row, with every
                // current-balance column written as zero.
                if (result.CurrentSickLeaveInfo != null)
                {
                    parameters.Add(new SqlParameter("CurrentBeginningBalance", (int)(result.CurrentSickLeaveInfo.BeginningBalance * 100)));
                    parameters.Add(new SqlParameter("CurrentBalance", (int)(result.CurrentSickLeaveInfo.CurrentBalance * 100)));
                    parameters.Add(new SqlParameter("MainCodeBeginningBalance", (int)(result.CurrentSickLeaveInfo.MainCodeBeginningBalance * 100)));
                    parameters.Add(new SqlParameter("MainCodeEndingBalance", (int)(result.CurrentSickLeaveInfo.MainCodeEndingBalance * 100)));
                    parameters.Add(new SqlParameter("CurrentYTDAccrual", (int)(result.CurrentSickLeaveInfo.YTDAccrued * 100)));
                    parameters.Add(new SqlParameter("CurrentYTDSickAccrual", (int)(result.CurrentSickLeaveInfo.YTDSickAccrued * 100)));
                }
                else
                {
                    int zero = 0;
                    parameters.Add(new SqlParameter("CurrentBeginningBalance", zero));
                    parameters.Add(new SqlParameter("CurrentBalance", zero));
                    parameters.Add(new SqlParameter("MainCodeBeginningBalance", zero));
                    parameters.Add(new SqlParameter("MainCodeEndingBalance", zero));
                    parameters.Add(new SqlParameter("CurrentYTDAccrual", zero));
                    parameters.Add(new SqlParameter("CurrentYTDSickAccrual", zero));
                }
                parameters.Add(new SqlParameter("RecommendedBeginningBalance", (int)(result.RecommendedBeginningBalance * 100)));
                parameters.Add(new SqlParameter("RecommendedBalance", (int)(result.RecommendedBalance * 100)));
                parameters.Add(new SqlParameter("RecommendedYTDAccrual", (int)(result.RecommendedAccrual * 100)));
                parameters.Add(new SqlParameter("EligibilityStatus", result.EligibilityStatus.ToString()));
                // A null description is written as an empty string.
                parameters.Add(new SqlParameter("ResultDescription", result.ResultDescription == null ? "" : result.ResultDescription));
                parameters.Add(new SqlParameter("Ignored", result.Ignore));
                // The command is reused: its delete parameters are cleared before it is passed
                // with the insert parameters to SqlUtils.TableInsert.
                using (SqlCommand cmd = new SqlCommand("", con))
                {
                    cmd.CommandText = "DELETE FROM GS_SickLeaveResults WHERE EmployeeID = @empid and RuleName = @rulename";
                    cmd.Parameters.AddWithValue("@empid", this.EmpSickLeaveInfo.EmployeeID);
                    cmd.Parameters.AddWithValue("@rulename", result.RuleName);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    SqlUtils.TableInsert("GS_SickLeaveResults", parameters.ToArray(), cmd);
                }
            }
        }

        public EmployeeSickLeaveInfo EmpSickLeaveInfo { get; set; }

        
        public List<SickLeaveRuleResult> SickLeaveRuleResults { get; set; }

        /// <summary>
        /// Counts only results that still carry a suggestion; EligibleWithNoSuggestions and
        /// NotEligible are not counted.
        /// </summary>
        public int RecommendationCount { get { return this.SickLeaveRuleResults.Count(res => res.EligibilityStatus == SickLeaveRuleEligibilityStatus.EligibleWithSuggestions); } }
    }

    /// <summary>
    /// The outcome of checking one rule for one employee. It holds the recommended balances, the
    /// pass flags for the minimum and maximum checks, and flags for what the user chose to do with
    /// it.
    /// </summary>
    public class SickLeaveRuleResult
    {

        public SickLeaveRuleResult()
        {

        }

        public String RuleName { get; set; }

        public string RuleState { get; set; }

        public SickLeaveRuleEligibilityStatus EligibilityStatus {get; set;}

        public string ResultDescription { get; set; }

        public bool MinimumAccruedPassed { get; set; }
        public bool MaximumAccrualPassed { get; set; }
        public bool MaximumCarryOverPassed { get; set; }

        public decimal RecommendedAccrual { get; set; }
        public decimal RecommendedBalance { get; set; }

        public bool Ignore { get; set; }

        public bool UserWantsToApplyThisResult { get; set; }
        public bool RecommendationApplied { get; set; }

        public SickLeaveInfo CurrentSickLeaveInfo { get; set; }

        public string SickLeaveBalanceCode { get; set; }

        /// <summary>
        /// Gives the first failing check as text, and the minimum-accrual check wins over the
        /// maximum checks. The minimum branch reads CurrentSickLeaveInfo, so that must be set. For
        /// example, recommended 40 and current 24.5 gives "an additional 15.50 hours", formatted by
        /// the current culture's "N" format.
        /// </summary>
        public string ShortDescription
        {
            get
            {
                if (this.MinimumAccruedPassed == false)
                {
                    return String.Format("This employee needs an additional {0} hours of sick time.", (this.RecommendedBalance - this.CurrentSickLeaveInfo.CurrentBalance).ToString("N"));
                }
                if (this.MaximumAccrualPassed == false || this.MaximumCarryOverPassed == false)
                {
                    return String.Format("This employee's sick time needs to be reduced to {0} hours.", this.RecommendedBalance.ToString("N"));
                }
                return "Please review the employee sick leave recommendation below.";
            }
        }

        public decimal RecommendedBeginningBalance { get; set; }
    }

    /// <summary>
    /// Parameters of one sick-leave rule. Instances sort by RuleName.
    /// </summary>
    public class SickLeaveRule : IComparable<SickLeaveRule>
    {
        public SickLeaveRule()
        {

        }

        public int RuleID { get; set; }
        public String RuleName { get; set; }

        public bool BasedOnHomeAddress { get; set; }
        public bool BasedOnWorkAddress { get; set; }
        public bool BasedOnRuleCities { get; set; }

        public List<String> RuleCities { get; set; }

        public String RuleState { get; set; }

        public decimal CarryOverMaximum { get; set; }

        /// <summary>
        /// If this maximum is met no additional hours will be accrued after that.
        /// </summary>
        public decimal CalendarYearMaximum { get; set; }

        /// <summary>
        /// Based on either the effective date of the rule for this employee,
        /// Or that of when this employee was hired we'll figure out if this employee
        /// has worked enough days to now accrue time.
        /// </summary>
        public decimal EligibleAfterDaysWorked { get; set; }

        /// <summary>
        /// Some Sick Leave Laws Require That an Employee work a certain amount of hours
        /// before BEING eligible to accrue that.  So we will determine if this employee
        /// will be eligible to accrue time under this laws by the total hours worked.
        /// </summary>
        public decimal EligibleAfterHoursWorked { get; set; }


        /// <summary>
        /// So far this is the ony Sick Leave Law that takes this in an account
        /// NNDSLA - (2011 and now 2015) has provisions about the average amount
        /// of hours worked. 
        /// </summary>
        public decimal EligibleAfterPreviousQuarterHoursWorkedPerWeek { get; set; }

        /// <summary>
        /// Sick Leave laws usually include a provision when they take effect.
        /// </summary>
        public DateTime EffectiveDate { get; set; }

        public DateTime? EndEffectiveDate { get; set; }

        /// <summary>
        /// Used for the accrual calculation, so usually 30 or 40.  (working Hours per week base)
        /// </summary>
        public decimal HoursWorkedAccrualBase { get; set; }

        /// <summary>
        /// Used for the accrual calculation, so usually 1 to a specific maximum.  (working days per week base)
        /// i.e. 2007 NJ Family Leave Act just quoted: An employee earns one (1) hour of paid sick time for every 30 days
        /// worked for a maximum of 40 hours per year.
        /// </summary>
        public decimal DaysWorkedAccrualBase { get; set; }

        /// <summary>
        /// The amount that the law says an employee is accrue.  Based on the probably working hours/days.
        /// </summary>
        public decimal AccrualFactor { get; set; }

        public int AccuralStartDateOffset { get; set; }
        public bool WholeHourIncrements { get; set; }
        /// <summary>
        /// Adds " law" unless the name already contains "law" in any letter case, so "City Rule"
        /// becomes "City Rule law" and "State Law" stays as it is.
        /// </summary>
        public string RuleNameAsObjectOfASentence { get {
            if (RuleName.ToLower().Contains("law"))
                return RuleName;
            return RuleName + " law";
        } }

        /// <summary>
        /// Orders by RuleName with string.CompareTo, which uses the current culture. A null
        /// RuleName on this instance throws.
        /// </summary>
        public int CompareTo(SickLeaveRule that)
        {
            return this.RuleName.CompareTo(that.RuleName);
        }

        /// <summary>
        /// Builds one sentence from the accrual settings. An hours base wins over a days base. For
        /// example, AccrualFactor 1 and HoursWorkedAccrualBase 30 give "an accrual of 1 hour per
        /// every 30 hours worked".
        /// </summary>
        public string RuleFriendlyDescription
        {
            get
            {
                decimal baseValue;
                baseValue = 0;
                string units = "";
                // The singular "hour" is used only when the base is exactly 1 or lower. The days
                // branch always says "days".
                if (HoursWorkedAccrualBase > 0)
                {
                    baseValue = HoursWorkedAccrualBase;
                    units = "hour" + (HoursWorkedAccrualBase > 1 ? "s" : "");
                }
                else if (DaysWorkedAccrualBase > 0)
                {
                    baseValue = DaysWorkedAccrualBase;
                    units = "days";
                }
                // With neither base above zero, baseValue stays 0 and units stays empty, so the
                // text reads "0  worked".
                string workBase = string.Format("{0} {1} worked", baseValue, units);
                 return String.Format("The {0} requires an accrual of {1} hour per every {2} if the employee has met the minimum eligibility rules.", RuleNameAsObjectOfASentence, AccrualFactor, workBase);
            }
        }
    }
}
