/*
 * Checks each employee's sick-leave figures against a rule list and produces per-rule
 * recommendations, which can also be exported as a spreadsheet. The rule list is fetched once from
 * a remote geocode service and kept in static fields. InspectEmployeeSickLeaveForRecommendations
 * drives the work: for every employee and every tracked rule, DetermineEligibility decides whether
 * the rule applies and is met. Only eligible pairs go on to DetermineAccrual, which derives the
 * recommended accrual, carry-over and balance. A static cancel flag stops the loop between
 * employees, and the static AtParks value filters which rules enter the cache, so it must be
 * settled before the first rule fetch or followed by ResetCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix;
using Syvetix.GSUtils;
using System.Data;

namespace Syvetix.Engines.SickLeaveRulesEngine
{
    /// <summary>
    /// All state here is static, so every caller in the process shares one rule cache, one cancel
    /// flag and one AtParks value.
    /// </summary>
    public class SickLeaveEngine
    {
        /// <summary>
        /// Sent with the rule-service request in GetAllSickLeaveRules.
        /// </summary>
        private static string webKey = "YOUR_WEB_KEY";
        /// <summary>
        /// Checked at the top of each employee iteration. It stays set until
        /// SetCancelBatchFlag(false), so while it is true any later inspection call returns an
        /// empty list straight away.
        /// </summary>
        private static bool cancelSickLeaveBatch = false;
        private static DateTime lastCacheTime;
        /// <summary>
        /// Null means the rules are not loaded yet. Once filled, the list is reused until
        /// ResetCache, so rule changes on the service are not seen before then.
        /// </summary>
        private static List<SickLeaveRule> _getAllSickLeaveRulesCache;
        /// <summary>
        /// Nullable so that the first read of AtParks can load the value from GeneralProperties
        /// once and keep it.
        /// </summary>
        private static bool? atParks;
        public static bool AtParks
        {
            get
            {
                // Lazy load on first access; later reads return the stored value even if
                // GeneralProperties changes.
                if (!atParks.HasValue)
                    atParks = GeneralProperties.AtParks;

                return (bool)atParks;
            }
            // Because the cached rule list was filtered by this value when it was built, changing
            // it after loading has no effect on the rules until ResetCache is called.
            internal set { atParks = value; }
        }
        internal static void ResetCache()
        {
            // Forces the next GetAllSickLeaveRules call to contact the service again and rebuild
            // the list under the current AtParks value.
            _getAllSickLeaveRulesCache = null;
        }
        /// <summary>
        /// Returns the shared cached list itself, so a caller that adds or removes items changes
        /// what every later caller sees.
        /// </summary>
        public static List<SickLeaveRule> GetAllSickLeaveRules()
        {
            //just do it at start
            if (_getAllSickLeaveRulesCache == null)
            {
                var service = new GSClientSecurityCommon.GeocodeSecureService.GeocodeService();
                // This service call happens only while the cache is empty, so a batch over many
                // employees makes it once.
                var results = service.GetAllSickLeaveRulesWithEndDate(webKey);
                _getAllSickLeaveRulesCache = new List<SickLeaveRule>();
                foreach (var result in results)
                {
                    //reverse the old visibility behavior
                    if (result.RuleVisibility != GSClientSecurityCommon.GeocodeSecureService.RuleVisibility.NoYPD)
                    {
                        // Two filters apply: a rule marked NoYPD is dropped outright, and a rule
                        // marked AtParksOnly is kept only when AtParks is true. For example, with
                        // AtParks false only rules of the remaining visibilities are cached.
                        if (AtParks || result.RuleVisibility != GSClientSecurityCommon.GeocodeSecureService.RuleVisibility.AtParksOnly)
                        {

                            // Copies every service field into the local rule type, so the rest of
                            // the engine never touches the service's types.
                            var rule = new SickLeaveRule()
                            {
                                DaysWorkedAccrualBase = result.AccrualBasedOnDaysWorked,
                                HoursWorkedAccrualBase = result.AccrualBasedOnHoursWorked,
                                AccrualFactor = result.AccrualFactor,
                                BasedOnHomeAddress = result.BasedOnHomeAddress,
                                BasedOnWorkAddress = result.BasedOnWorkAddress,
                                BasedOnRuleCities = result.BasedOnRuleCities,
                                CalendarYearMaximum = result.CalendarYearMaximum,
                                CarryOverMaximum = result.CarryOverMaximum,
                                EligibleAfterDaysWorked = result.EligibleAfterDaysWorked,
                                EligibleAfterHoursWorked = result.EligibleAfterHoursWorked,
                                EligibleAfterPreviousQuarterHoursWorkedPerWeek = result.EligibleAfterPreviousQuarterHoursWorkedPerWeek,
                                RuleName = result.RuleName,
                                RuleCities = result.RuleCities,
                                RuleState = result.RuleState,
                                RuleID = result.RuleID,
                                EffectiveDate = result.EffectiveDate,
                                AccuralStartDateOffset = result.AccuralStartDateOffset,
                                WholeHourIncrements = result.WholeHourIncrements,
                                EndEffectiveDate = result.EndEffectiveDate //pc-62
                            };
                            _getAllSickLeaveRulesCache.Add(rule);
                        }
                    }
                }
            }


            return _getAllSickLeaveRulesCache;
        }

        /// <summary>
        /// Flattens employee results into one row per employee and rule. A null ruleName exports
        /// every rule; otherwise only rule results whose name matches exactly are exported. The
        /// rows are then sorted and written out only if at least one row exists.
        /// </summary>
        public static void ExportResultsToExcel(List<EmployeeSickLeaveRuleResult> resultsToExport, string ruleName = null)
        {
            DataTable table = new DataTable();
            table.Columns.Add("State");
            table.Columns.Add("Rule");
            table.Columns.Add("EmployeeID");
            table.Columns.Add("Employee Name");
            table.Columns.Add("Time Off Code");
            table.Columns.Add("Current Available Balance");
            table.Columns.Add("Current YTD Accrual");
            table.Columns.Add("Recommended Available Balance");
            table.Columns.Add("Recommended YTD Accrual");
            table.Columns.Add("Reason");
            table.Columns.Add("Eligible");
            table.Columns.Add("Eligibility Reason");

            foreach (var employeeResult in resultsToExport)
            {
                foreach (var ruleResult in employeeResult.SickLeaveRuleResults)
                {
                    if (ruleName == null || ruleName == ruleResult.RuleName)
                    {
                        DataRow row = table.NewRow();
                        row["EmployeeID"] = employeeResult.EmpSickLeaveInfo.EmployeeID;
                        row["Employee Name"] = employeeResult.EmpSickLeaveInfo.EmployeeName;
                        row["Time Off Code"] = ruleResult.SickLeaveBalanceCode;
                        row["Rule"] = ruleResult.RuleName;
                        // The State column holds the looked-up state value for the rule's state
                        // code, not the code itself.
                        row["State"] = PayrollInspector.Utilities.StateLookup.GetState(ruleResult.RuleState);
                        // A rule result without current sick-leave info shows "0" for both current
                        // balance and YTD accrual rather than leaving the cells empty.
                        row["Current Available Balance"] = ruleResult.CurrentSickLeaveInfo == null ? "0" : ruleResult.CurrentSickLeaveInfo.CurrentBalance.ToString();
                        row["Current YTD Accrual"] = ruleResult.CurrentSickLeaveInfo == null ? "0" : ruleResult.CurrentSickLeaveInfo.YTDAccrued.ToString();
                        row["Recommended Available Balance"] = ruleResult.RecommendedBalance;
                        row["Recommended YTD Accrual"] = ruleResult.RecommendedAccrual;
                        // The same ResultDescription goes either to Reason (eligible) or to
                        // Eligibility Reason (not eligible), so each row fills exactly one of the
                        // two columns.
                        row["Reason"] = ruleResult.EligibilityStatus == SickLeaveRuleEligibilityStatus.NotEligible ? "" : ruleResult.ResultDescription;
                        row["Eligible"] = ruleResult.EligibilityStatus == SickLeaveRuleEligibilityStatus.NotEligible ? "Not Eligible" : "Eligible";
                        row["Eligibility Reason"] = ruleResult.EligibilityStatus == SickLeaveRuleEligibilityStatus.NotEligible ? ruleResult.ResultDescription : "";
                        table.Rows.Add(row);
                    }
                }
            }
            // Columns were added without a type, so they default to string and the sort is
            // textual: EmployeeID "10" sorts before "9".
            table.DefaultView.Sort = "State, Rule, EmployeeID";
            // ToTable materialises the sorted view as a new table; without it the rows would keep
            // their insertion order.
            table = table.DefaultView.ToTable();
            // The file name is the rule name (or "All") plus today's short date, for example "All
            // Sick Leave Results " followed by the date.
            if (table.Rows.Count > 0)
                SqlUtils.WriteTableToExcel(table, (string.IsNullOrEmpty(ruleName) ? "All Sick Leave Results " : ruleName + " Sick Leave Results ") + DateTime.Now.ToShortDateString(), "Dynamics Payroll Inspector Sick Time Leave Results", "Below are the results of that were calculated by applying the sick leave rules that are setup to be tracked within the Dynamics Payroll Inspector");
        }
        public static void SetCancelBatchFlag(bool cancelBatch)
        {
            cancelSickLeaveBatch = cancelBatch;
        }
        /// <summary>
        /// Returns one entry per employee that has at least one applicable tracked rule.
        /// oregonEmpCounts is read only for rules whose state is "OR", under the keys "Oregon" and
        /// "Portland".
        /// </summary>
        public static List<EmployeeSickLeaveRuleResult> InspectEmployeeSickLeaveForRecommendations(List<SickLeaveRuleApplicationSettings> ruleSettings, List<EmployeeSickLeaveInfo> infoToInspect, Dictionary<string, int> oregonEmpCounts = null)
        {


            List<EmployeeSickLeaveRuleResult> results = new List<EmployeeSickLeaveRuleResult>();
            // A cancel observed mid-batch returns the employees finished so far, not an empty
            // list.
            foreach (var employee in infoToInspect)
            {
                //pc-60 added the cancelsickleaveBatch so that the user can get out of their system if the process gets hung up
                if (cancelSickLeaveBatch)
                    return results;
                var result = new EmployeeSickLeaveRuleResult();
                result.EmpSickLeaveInfo = employee;



                PayrollInspector.TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", "SickLeaveTracker", null, PayrollInspector.EventInitiators.WindowsService, "About to contaact web service", "Hitting web service to get current rules", PayrollInspector.EventReportVisibility.NoYPD);

                // Called inside the employee loop, but the static cache means only the first call
                // reaches the service.
                var rules = GetAllSickLeaveRules();

                PayrollInspector.TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", "SickLeaveTracker", null, PayrollInspector.EventInitiators.WindowsService, "About to loop through sick leave rules", string.Format("Sick leave rules: {0}", rules.Count), PayrollInspector.EventReportVisibility.NoYPD);
                foreach (var rule in rules)
                {
                    //Check to see if we are tracking this rule
                    var trackerSettings = ruleSettings.FirstOrDefault(s => s.Rule.RuleID == rule.RuleID);
                    // A rule with no matching settings entry, or one whose settings say not to
                    // track it, is skipped. If several settings share a RuleID, FirstOrDefault
                    // uses the first one.
                    if (trackerSettings != null && trackerSettings.TrackThisRule)
                    {
                        var ruleResult = new SickLeaveRuleResult();
                        ruleResult.RuleName = rule.RuleName;
                        // Assumes every tracked rule's settings carry a SickLeaveCode; the balance
                        // code shown in results and exports comes from here.
                        ruleResult.SickLeaveBalanceCode = trackerSettings.SickLeaveCode.Code;
                        ruleResult.RuleState = rule.RuleState;


                        var eligibilityResult = DetermineEligibility(employee, rule, trackerSettings, oregonEmpCounts);
                        ruleResult.CurrentSickLeaveInfo = eligibilityResult.SickLeaveInfo;

                        // Results marked NotApplicable are dropped entirely and never reach the
                        // export. Applicable-but-ineligible results are kept with status
                        // NotEligible.
                        if (!eligibilityResult.NotApplicable)
                        {
                           
                            if (eligibilityResult.IsEligible)
                            {

                                // DetermineAccrual dereferences the employee's sick-leave info for
                                // this rule without a null check. It is safe to call only here
                                // because IsEligible is set only after DetermineEligibility has
                                // found that info.
                                var accrualResult = DetermineAccrual(employee, rule, trackerSettings);
                                ruleResult.MaximumAccrualPassed = accrualResult.MaximumAccrualPassed;
                                ruleResult.MinimumAccruedPassed = accrualResult.MinimumAccrualPassed;
                                ruleResult.MaximumCarryOverPassed = accrualResult.MaximumCarryOverPassed;
                                ruleResult.RecommendedAccrual = accrualResult.RecommendedAccrual;
                                ruleResult.RecommendedBalance = accrualResult.RecommendedBalance;
                                ruleResult.RecommendedBeginningBalance = accrualResult.RecommendedCarryOver;
                                ruleResult.ResultDescription = accrualResult.AccrualDescription;
                                ruleResult.EligibilityStatus = SickLeaveRuleEligibilityStatus.EligibleWithNoSuggestions;
                                
                                // A non-empty description means at least one of the maximum,
                                // minimum or carry-over checks failed and recommendations differ
                                // from current values.
                                if (!string.IsNullOrEmpty(accrualResult.AccrualDescription))
                                {
                                    ruleResult.EligibilityStatus = SickLeaveRuleEligibilityStatus.EligibleWithSuggestions;
                                }
                                else
                                {
                                    ruleResult.ResultDescription = "This employee has accrued more than or equal to the minimum requirement.";
                                }
                            }
                            else //not eligible
                            {
                                ruleResult.EligibilityStatus = SickLeaveRuleEligibilityStatus.NotEligible;
                                ruleResult.ResultDescription = eligibilityResult.EligibilityReason;
                            }

                            result.SickLeaveRuleResults.Add(ruleResult);
                        }


                    }

                }
                // Employees for whom every rule was untracked or not applicable are left out of
                // the returned list.
                if (result.SickLeaveRuleResults.Count > 0)
                    results.Add(result);
            }

            PayrollInspector.TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.CheckForAlerts", "SickLeaveTracker", null, PayrollInspector.EventInitiators.WindowsService, "Sick Leave inspection complete", "Finished inspecting", PayrollInspector.EventReportVisibility.NoYPD);
            return results;
        }

        /// <summary>
        /// Encodes three outcomes. NotApplicable true means the rule is dropped. NotApplicable and
        /// IsEligible both false means the rule applies but its thresholds are not met. IsEligible
        /// true means accrual should be checked.
        /// </summary>
        private class EligibilityResult
        {
            public SickLeaveInfo SickLeaveInfo { get; set; }

            public bool NotApplicable { get; set; }

            public bool IsEligible { get; set; }

            public string EligibilityReason { get; set; }
            
        }

        /// <summary>
        /// Starts from the employee's current values; each failed check adjusts RecommendedBalance
        /// by the amount its own figure changes, so adjustments add up.
        /// </summary>
        private class AccrualResult
        {
            public string AccrualDescription { get; set; }

            public bool MinimumAccrualPassed { get; set; }

            public bool MaximumAccrualPassed { get; set; }

            public bool MaximumCarryOverPassed { get; set; }

            public decimal RecommendedAccrual { get; set; }

            public decimal RecommendedCarryOver { get; set; }

            public decimal RecommendedBalance { get; set; }

        }

        /// <summary>
        /// Derives the accrual the rule calls for, caps it by the calendar-year maximum, then
        /// compares current YTD accrual, balance and beginning balance against that and the
        /// carry-over cap. Descriptions are written only for checks that fail.
        /// </summary>
        private static AccrualResult DetermineAccrual(EmployeeSickLeaveInfo employee, SickLeaveRule rule, SickLeaveRuleApplicationSettings settings)
        {
            var result = new AccrualResult();

            var sickLeaveInfo = employee.CurrentSickLeaveInfos.FirstOrDefault(e => e.RuleName == rule.RuleName);

            //PC-16 Added offset logic
            var startDate = employee.HireDate;
            if (rule.AccuralStartDateOffset > 0)
            {
                startDate = startDate.AddDays(rule.AccuralStartDateOffset);

            }

            if (startDate.Year < DateTime.Now.Year)
            {
                startDate = new DateTime(DateTime.Now.Year, 1, 1);
            }



            // Days-based accrual wins when both bases are set, and with neither set the correct
            // accrual stays 0. Example: 300 YTD hours, base 30, factor 1 gives 10.
            var correctAccrual = 0m;
            //get the correct accrual based on the rule
            if (rule.DaysWorkedAccrualBase > 0)
            {
                correctAccrual = (sickLeaveInfo.YTDDaysWorked / rule.DaysWorkedAccrualBase) * rule.AccrualFactor;
            }
            else if (rule.HoursWorkedAccrualBase > 0)
            {
                correctAccrual = (sickLeaveInfo.YTDHoursWorked / rule.HoursWorkedAccrualBase) * rule.AccrualFactor;
            }
            //pc-14 rounds down to whole hours
            if (rule.WholeHourIncrements)
            {
                // Floor runs before the two-place rounding, so 10.83 becomes 10 rather than 10.83.
                correctAccrual = Math.Floor(correctAccrual);
            }

            correctAccrual = Math.Round(correctAccrual, 2);

            decimal maxAccrual = 0;
            if (settings.EnforceCalendarYearMaximum)
            {
                // The cap is the larger of the rule's maximum and the settings amount. Rule 40
                // with settings 48 caps at 48. When the cap is not enforced, maxAccrual stays 0
                // and no cap applies.
                maxAccrual = Math.Max(rule.CalendarYearMaximum, settings.CalYearMaxAmount);
                if (maxAccrual < correctAccrual)
                {
                    correctAccrual = maxAccrual;
                }
            }

            result.RecommendedAccrual = sickLeaveInfo.YTDAccrued; //Start out assuming that everything is correct
            result.RecommendedBalance = sickLeaveInfo.CurrentBalance;

            // A value of -1 stands for "no carry-over cap"; the check below requires a cap of 0 or
            // more.
            var maxCarryOver = -1m;
            if (settings.EnforceCarryOverMaximum)
            {
                maxCarryOver = Math.Max(rule.CarryOverMaximum, settings.CarryOverMaxAmount);
            }
            result.MaximumAccrualPassed = true;

            //are we enforcing the calendar year maximum and is accrued sick leave less than the current accrued?
            if (maxAccrual > 0 && sickLeaveInfo.YTDSickAccrued > maxAccrual && settings.EnforceCalendarYearMaximum)
            {
                // This check compares YTDSickAccrued, while the minimum check below uses
                // YTDAccrued. Example: YTDSickAccrued 50 against cap 40 gives an adjustment of 10,
                // a recommended accrual of 40, and a balance lowered by 10.
                var adjustment = sickLeaveInfo.YTDSickAccrued - maxAccrual;
                result.MaximumAccrualPassed = false;
                result.RecommendedAccrual = maxAccrual;
                result.RecommendedBalance -= adjustment;
            }

            // The minimum check is skipped once the maximum has failed, so one result never both
            // raises and lowers accrual.
            if (result.MaximumAccrualPassed)
            {
                //are we enforcing minimum and is actual accrued sick time less than the minimum we calculated due to hours/days minimum being met?
                if (sickLeaveInfo.YTDAccrued < correctAccrual && Math.Abs(correctAccrual - sickLeaveInfo.YTDAccrued) > .01m)
                {
                    // Differences of 0.01 or less are ignored. Example: YTDAccrued 8 against
                    // correct accrual 10 recommends 10 and raises the balance by 2.
                    var adjustment = correctAccrual - sickLeaveInfo.YTDAccrued;
                    result.MinimumAccrualPassed = false;
                    result.RecommendedAccrual = correctAccrual;
                    result.RecommendedBalance += adjustment;
                }
                else
                {
                    result.MinimumAccrualPassed = true;
                }
            }


            // Example: beginning balance 60 with a cap of 48 recommends a carry-over of 48 and
            // lowers the recommended balance by 12.
            if (settings.EnforceCarryOverMaximum && sickLeaveInfo.BeginningBalance > maxCarryOver && maxCarryOver >= 0)
            {
                var adjustment = sickLeaveInfo.BeginningBalance - maxCarryOver;
                result.MaximumCarryOverPassed = false;
                result.RecommendedCarryOver = maxCarryOver;
                result.RecommendedBalance -= adjustment;
            }
            else
            {
                result.RecommendedCarryOver = sickLeaveInfo.BeginningBalance;
                result.MaximumCarryOverPassed = true;
            }

            // The maximum and minimum messages are mutually exclusive; the carry-over message may
            // be appended after either one.
            if (!result.MaximumAccrualPassed)
            {
                result.AccrualDescription += string.Format("This employee's hours accrued exceeds the calendar year accrual maximum and should be to lowered to {0}", maxAccrual.ToString("N"));
            }
            else if (!result.MinimumAccrualPassed)
            {
                result.AccrualDescription += string.Format("This employee has only accrued {0} hours of sick time this year but should have accrued {1} hours. This is because they have met the minimum eligibility requirements and worked {2} eligible hours with an accrual rate of 1 hour per {3} hours worked.",
                    sickLeaveInfo.YTDAccrued.ToString("N"),
                    correctAccrual.ToString("N"),
                    sickLeaveInfo.YTDHoursWorked.ToString("N"),
                    rule.HoursWorkedAccrualBase.ToString("N"));
                // Adds a note when hours-based accrual, before the factor and rounding, would
                // exceed the enforced cap.
                if (settings.EnforceCalendarYearMaximum && rule.HoursWorkedAccrualBase > 0)
                {
                    var theorhetical = sickLeaveInfo.YTDHoursWorked / rule.HoursWorkedAccrualBase;
                    if (theorhetical > maxAccrual)
                    {
                        result.AccrualDescription += string.Format("This employee's accrued YTD was capped at {0:N} instead of {1:N} due to enforced maximums.", maxAccrual, theorhetical);
                    }
                }

            }

            if (!result.MaximumCarryOverPassed)
            {
                result.AccrualDescription += string.Format("This employee's current balance exceeds the calendar year carry over maximum and should be to lowered to {0}", maxCarryOver.ToString("N"));
            }

            return result;
        }






        /// <summary>
        /// Runs its checks in order and stops at the first one that returns: missing info, work
        /// location, Oregon employer size, then hours, days and previous-quarter thresholds.
        /// Returns that set no NotApplicable flag leave the result applicable but ineligible.
        /// </summary>
        private static EligibilityResult DetermineEligibility(EmployeeSickLeaveInfo employee, SickLeaveRule rule, SickLeaveRuleApplicationSettings settings, Dictionary<string, int> oregonEmpCounts = null)
        {
            var result = new EligibilityResult();
            // Matched by rule name, not RuleID, so two rules with the same name share one info
            // record.
            result.SickLeaveInfo = employee.CurrentSickLeaveInfos.FirstOrDefault(e => e.RuleName == rule.RuleName);

            if (result.SickLeaveInfo == null)
            {
                result.EligibilityReason = "This employee is not eligible because there is no sick leave info for this rule.\r\n\r\n";
                result.NotApplicable = true;
                return result;
            }


            if (rule.EffectiveDate > DateTime.Now)
            {
                result.EligibilityReason = string.Format("This law does not take effect until {0}.\r\n\r\n", rule.EffectiveDate.ToShortDateString());
                result.NotApplicable = true;
            }



            // For work-address rules, the employee's WorksiteID must appear among the locations
            // configured in the settings.
            if (rule.BasedOnWorkAddress && !settings.SickLeaveWorkLocations.Any(f => f.WorkLocationID == employee.WorksiteID))
            {
                result.EligibilityReason = string.Format("This employee is not eligible because the current rule configuration does not include their work location.");
                result.NotApplicable = true;
                return result;
            }

            // With an Oregon count of 10 or more, an OR rule listing Portland is not applicable to
            // Portland workers. Otherwise, with a Portland count of 6 or more, an OR rule with no
            // cities is not applicable. With neither count high enough, every OR rule is not
            // applicable. Example: Oregon 8 and Portland 7 drops the city-less rule and keeps the
            // Portland one.
            if (rule.RuleState.Equals("OR", StringComparison.OrdinalIgnoreCase))
            {
                // A null map is treated as empty, which falls to the final branch and marks every
                // Oregon rule not applicable.
                if (oregonEmpCounts == null)
                    oregonEmpCounts = new Dictionary<string, int>();

                if (oregonEmpCounts.ContainsKey("Oregon") && oregonEmpCounts["Oregon"] >= 10)
                {
                    if (
                            rule.RuleState.Equals("OR", StringComparison.OrdinalIgnoreCase) &&
                            rule.RuleCities.Contains("Portland", StringComparer.OrdinalIgnoreCase) &&
                            employee.WorkCityState.City.Equals("Portland", StringComparison.OrdinalIgnoreCase))
                    {
                        result.EligibilityReason = "Oregon's statewide sick time law (OL 537, 2015) applies to work locations with 10 or more employees.";
                        result.NotApplicable = true;
                        return result;
                    }
                }
                else if (oregonEmpCounts.ContainsKey("Portland") && oregonEmpCounts["Portland"] >= 6)
                {
                    if (
                        rule.RuleState.Equals("OR", StringComparison.OrdinalIgnoreCase) &&
                        rule.RuleCities.Count == 0)
                    {
                        result.EligibilityReason = "Portland, Oregon sick time law (OL 537, 2015) applies to work locations with 6 or more employees in Portland but less than 10 employees in the state of Oregon.";
                        result.NotApplicable = true;
                        return result;
                    }
                }
                else
                {
                    result.EligibilityReason = "Only employers with 10 or more employees (\u200Bat least 6 for employers located in Portland) in Oregon must provide up to 40 hours of paid leave per year.";
                    result.NotApplicable = true;
                    return result;
                }
            }

            //Count all eligible time, is there a min?
            if (rule.EligibleAfterHoursWorked > 0 && result.SickLeaveInfo.TotalHoursWorked < rule.EligibleAfterHoursWorked)
            {
                // These threshold failures return without setting NotApplicable, so the rule still
                // appears in results, with status NotEligible and this reason.
                result.EligibilityReason = string.Format("This employee is not eligible because they have not worked the required number of hours.  The law states that the employee must have worked at least {0} hours, but the employee has only worked {1} hour(s)\r\n\r\n", rule.EligibleAfterHoursWorked, result.SickLeaveInfo.TotalHoursWorked);
                return result;
            }

            //Count days in the state, is there a min?
            if (rule.EligibleAfterDaysWorked > 0 && result.SickLeaveInfo.TotalDaysWorked < rule.EligibleAfterDaysWorked)
            {
                // The same as the hours threshold, using total days worked.
                result.EligibilityReason = string.Format("This employee is not eligible because they have not worked the required number of days.  The law states that the employee must have worked at least {0} days, but the employee has only worked {1} day(s)\r\n\r\n", rule.EligibleAfterDaysWorked, result.SickLeaveInfo.TotalDaysWorked);
                return result;
            }

            //Count average hours worked in the previous quarter, is there a min?
            if (rule.EligibleAfterPreviousQuarterHoursWorkedPerWeek > 0 && result.SickLeaveInfo.PreviousQuarterAverageHoursWorkedPerWeek < rule.EligibleAfterPreviousQuarterHoursWorkedPerWeek)
            {
                // The same again, using the previous quarter's average weekly hours.
                result.EligibilityReason = string.Format("This employee is not eligible because they did not work the required average number of hours per week for the previous quarter.  The law states that the employee must have worked an average of at least {0} hours per week, but the employee has only worked an average of {1} hours(s) per week\r\n\r\n", rule.EligibleAfterPreviousQuarterHoursWorkedPerWeek, result.SickLeaveInfo.PreviousQuarterAverageHoursWorkedPerWeek);
                return result;
            }

            // Reached only when every configured threshold is met or unset (0).
            result.IsEligible = true;
            return result;
        }




    }

    //Change CheckForAlertsWindowsService, WebService and actual Oregon tracker (Webtracker) when adding items here!
    public enum SickLeaveRuleEligibilityStatus
    {
        /// <summary>
        /// Ordinal 0, so it is also the default value of the enum.
        /// </summary>
        NotEligible,
        EligibleWithSuggestions,
        EligibleWithNoSuggestions,
        Completed,
        /// <summary>
        /// The aliases share underlying values with earlier members: Eligible and PositiveResult
        /// equal EligibleWithSuggestions, WasRecommended equals EligibleWithNoSuggestions, and
        /// EmployeeNotEligible equals NotEligible. Comparisons therefore cannot tell them apart.
        /// </summary>
        Eligible = EligibleWithSuggestions,
        PositiveResult = EligibleWithSuggestions,
        WasRecommended = EligibleWithNoSuggestions,
        EmployeeNotEligible = NotEligible
    }



}
