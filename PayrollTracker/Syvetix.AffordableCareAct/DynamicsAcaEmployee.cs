/*
 * Holds one GP employee's ACA data and turns it into results and stored rows. Each of three
 * twelve-slot arrays (slot 0 is January) collects a kind of monthly wage:
 * FillYearlyWagesFromHistory adds W-2 wages, FillYearlyWagesFromRateOfPay keeps the lowest
 * rate-based wage and checks salaries for a drop, and MaximumAffordableMonthlyCost reads these to
 * get a monthly affordability limit, so the fills must come first. When one person works in
 * several companies of an aggregate group, CombineWith merges the other records into one, adding
 * their company entries, hours, coverages, dependents and wages. CoverageDescription and
 * StoreCoverageResult then read EmployeeCoverages and EligibilityBreakdown, the first to build
 * text and the second to write GS_Aca1095, GS_AcaEmployeeCoverageResults and GS_Aca1095Dependents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A GP employee with the ACA data the trackers keep for them: measurement group, company
    /// records, coverages, dependents and the wages the affordability safe harbors use.
    /// </summary>
    public class DynamicsAcaEmployee : AcaEmployee
    {
        /// <summary>
        /// Filled only by AddCompanyGroupInfo. While it is empty, EmployeeCompanyGroupInfos builds
        /// one entry from the employee's own fields.
        /// </summary>
        private readonly List<EmployeeCompanyGroupInfo> companyGroupInfos = new List<EmployeeCompanyGroupInfo>();
        /// <summary>
        /// W-2 wages plus tips per month. They are added to, never replaced, so repeated fills and
        /// merges add up.
        /// </summary>
        private readonly decimal[] w2MonthlyWages = new decimal[12];
        /// <summary>
        /// The lowest monthly wage that any rate of pay gives in each month; null means no rate was
        /// seen in that month.
        /// </summary>
        private readonly decimal?[] rateOfPayMonthlyWages = new decimal?[12];
        /// <summary>
        /// The lowest salary-based monthly amount per month. It is used only to find a salary that
        /// drops later in the year.
        /// </summary>
        private readonly decimal?[] salaryMonthlyWages = new decimal?[12];
        /// <summary>
        /// Records already merged into this one, compared by reference, so CombineWith takes each
        /// record in only once.
        /// </summary>
        private readonly List<DynamicsAcaEmployee> combinedRecords = new List<DynamicsAcaEmployee>();
        /// <summary>
        /// Set only through CompanyID; while it is null, CompanyID returns CompanyDatabase.
        /// </summary>
        private string companyID;

        public DynamicsAcaEmployee(string employeeID, string employeeName, string companyDatabase, string employeeClass, DateTime hireDate, AcaEmployeeStatus statusForLastMeasurementPeriod,
            DateTime dateOfStatusForLastMeasurementPeriod, bool userWantsToIgnoreEligibilityStatus, bool userHasUpdatedThisEligibilityStatus)
            : base(employeeID, hireDate, statusForLastMeasurementPeriod, dateOfStatusForLastMeasurementPeriod)
        {
            EmployeeName = employeeName;
            CompanyDatabase = companyDatabase;
            EmployeeClass = employeeClass;
            UserWantsToIgnoreEligibilityStatus = userWantsToIgnoreEligibilityStatus;
            UserHasUpdatedThisEligibilityStatus = userHasUpdatedThisEligibilityStatus;
        }

        public string EmployeeName { get; private set; }

        /// <summary>
        /// The database the employee was read from.
        /// </summary>
        public string CompanyDatabase { get; }

        public string CompanyID
        {
            get { return companyID ?? CompanyDatabase; }
            set { companyID = value; }
        }

        public string SSN { get; set; }

        public string Position { get; set; }

        public string Location { get; set; }

        public DynamicsAcaMeasurementGroup MeasurementGroup { get; set; }

        /// <summary>
        /// Gives the group ID of the built-in company entry when MeasurementGroup is null.
        /// </summary>
        public int MemberOfGroupID { get; set; }

        public EmployeeCoverageCollection EmployeeCoverages { get; set; }

        public EmployeeCoverageCollection HistoricalEmployeeCoverages { get; set; }

        public List<AcaDependent> Dependents { get; } = new List<AcaDependent>();

        public AcaMonthlyEligibilityBreakdown EligibilityBreakdown { get; set; }

        public bool NeedsUpdate { get; set; }

        public bool UserWantsToIgnoreEligibilityStatus { get; set; }

        public bool UserHasUpdatedThisEligibilityStatus { get; }

        public bool UserHasEverUpdated { get; set; }

        public DateTime LastUserUpdateDate { get; set; }

        public bool EducationalEmployee { get; set; }

        public DateTime CalculateAsOfDate { get; set; }

        public bool StartInitialMeasurementPeriodAtFirstOfNextMonth { get; set; }

        public bool CoverageSuggestionIgnored { get; set; }

        public bool UseHigherNumberOfWeeksForCalculatingCost { get; set; }

        /// <summary>
        /// The start of the employee's first pay period of 2015 (2015 offer relief).
        /// </summary>
        public DateTime January2015FirstPayPeriodStartDate { get; set; }

        /// <summary>
        /// One entry per company the employee works in; a person in one company has the entry of
        /// that company.
        /// </summary>
        public List<EmployeeCompanyGroupInfo> EmployeeCompanyGroupInfos
        {
            get
            {
                // A non-empty stored list is returned itself, so changes made to it by callers are
                // kept.
                if (companyGroupInfos.Count > 0)
                {
                    return companyGroupInfos;
                }
                // Otherwise a new one-entry list is built on each call, so changes made to it are
                // not kept.
                return new List<EmployeeCompanyGroupInfo>
                {
                    new EmployeeCompanyGroupInfo
                    {
                        // CompanyID here falls back to CompanyDatabase, and GroupID comes from
                        // MeasurementGroup, or from MemberOfGroupID when there is none.
                        CompanyID = CompanyID,
                        EmployeeID = EmployeeID,
                        EmployeeName = EmployeeName,
                        EmployeeClass = EmployeeClass,
                        EmploymentType = EmploymentType,
                        GroupID = MeasurementGroup?.GroupID ?? MemberOfGroupID
                    }
                };
            }
        }

        /// <summary>
        /// True when EligibilityBreakdown is set and any month of the year is marked full-time.
        /// </summary>
        public bool WasFullTimeThisYear => EligibilityBreakdown != null && EligibilityBreakdown.FullYearFullTimeStatus.Any(f => f);

        public string OverallCoverageStatus => EmployeeCoverages?.OverallStatus.ToString();

        /// <summary>
        /// Whether a status the user has settled (for example by ignoring it) must be looked at
        /// again: the stored result needs hours, or the user last acted before the period started.
        /// </summary>
        public bool EmpNeedsToBeReSaved(AcaPeriod measurementPeriod)
        {
            // LastUserUpdateDate is DateTime.MinValue when never set, so an employee the user
            // never updated always needs saving again.
            return NeedsUpdate || LastUserUpdateDate < measurementPeriod.StartDate;
        }

        internal void AddCompanyGroupInfo(EmployeeCompanyGroupInfo info)
        {
            // An entry with the same CompanyID and EmployeeID as one already held is ignored, and
            // the first such entry is kept.
            if (!companyGroupInfos.Any(i => i.CompanyID == info.CompanyID && i.EmployeeID == info.EmployeeID))
            {
                companyGroupInfos.Add(info);
            }
        }

        /// <summary>
        /// Takes in the record of the same person in another company, once.
        /// </summary>
        internal void CombineWith(DynamicsAcaEmployee other)
        {
            // Merging the same record twice would count its wages and hours twice, so a record
            // already in combinedRecords is skipped.
            if (combinedRecords.Any(r => ReferenceEquals(r, other)))
            {
                return;
            }
            combinedRecords.Add(other);
            // If the other record has no stored entries, this reads its built-in entry, so its own
            // company is still added.
            foreach (var info in other.EmployeeCompanyGroupInfos)
            {
                AddCompanyGroupInfo(info);
            }
            foreach (var hours in other.GetAcaHours())
            {
                AddAcaHours(hours);
            }
            // The earliest hire date of the merged records is kept; for example, 2019-06-01 and
            // 2017-02-15 give 2017-02-15.
            if (other.HireDate < HireDate)
            {
                HireDate = other.HireDate;
            }
            if (other.EmployeeCoverages != null)
            {
                // A missing collection is created first; coverages the collection already Contains
                // are skipped, so a shared coverage is not listed twice.
                EmployeeCoverages = EmployeeCoverages ?? new EmployeeCoverageCollection();
                EmployeeCoverages.Coverages.AddRange(other.EmployeeCoverages.Coverages.Where(c => !EmployeeCoverages.Coverages.Contains(c)));
            }
            if (other.HistoricalEmployeeCoverages != null)
            {
                HistoricalEmployeeCoverages = HistoricalEmployeeCoverages ?? new EmployeeCoverageCollection();
                HistoricalEmployeeCoverages.Coverages.AddRange(other.HistoricalEmployeeCoverages.Coverages.Where(c => !HistoricalEmployeeCoverages.Coverages.Contains(c)));
            }
            // Dependents count as the same only when both DependentID and SourceID match, so equal
            // IDs from two company databases are both kept.
            Dependents.AddRange(other.Dependents.Where(d => !Dependents.Any(x => x.DependentID == d.DependentID && x.SourceID == d.SourceID)));
            // W-2 wages of the same month are added. For each month's rate of pay the lower value
            // is kept, and a month with no rate on one side takes the other side's value.
            for (int month = 0; month < 12; month++)
            {
                w2MonthlyWages[month] += other.w2MonthlyWages[month];
                rateOfPayMonthlyWages[month] = Lowest(rateOfPayMonthlyWages[month], other.rateOfPayMonthlyWages[month]);
            }
            // If either record was disqualified from the rate-of-pay salary safe harbor, the
            // merged record is too.
            DisqualifiedFromRateOfPaySalarySafeHarbor |= other.DisqualifiedFromRateOfPaySalarySafeHarbor;
        }

        /// <summary>
        /// Keeps the monthly W-2 (box 1) wages, tips included, of the months employed.
        /// </summary>
        public void FillYearlyWagesFromHistory(AcaW2HoursSummaryModel wages, int year, DateTime hireDate)
        {
            // A month is skipped when its last day falls before the hire date. For a hire on
            // 2024-03-15, February ends before the hire (2024-03-01 <= 2024-03-15) and is skipped,
            // while March counts because 2024-04-01 is later.
            for (int month = 0; month < 12; month++)
            {
                if (new DateTime(year, month + 1, 1).AddMonths(1) <= hireDate)
                {
                    continue;
                }
                w2MonthlyWages[month] += wages.FederalWages[month] + wages.Tips[month];
            }
        }

        /// <summary>
        /// Keeps the lowest monthly wage a rate gives in its month: an hourly rate times 130 hours,
        /// or a salary turned into a monthly amount. Only the pay codes of the employee's safe
        /// harbor group count when it names any. A salary lower than in an earlier month rules out
        /// the rate-of-pay safe harbor.
        /// </summary>
        public void FillYearlyWagesFromRateOfPay(AcaRateOfPayHoursModel rate, DateTime hireDate, string company, DynamicsAcaAggregateGroup aggregateGroup)
        {
            // A month number outside 1 to 12 is ignored, and a month that ended before the hire
            // date is ignored as in FillYearlyWagesFromHistory.
            if (rate.Month < 1 || rate.Month > 12 || new DateTime(rate.Year, rate.Month, 1).AddMonths(1) <= hireDate)
            {
                return;
            }
            // With no safe harbor group, or a group that lists no pay codes, every pay code
            // counts. Otherwise the code must be in the list, paired with the company only when an
            // aggregate group is passed and with null if not.
            var payCodes = SafeHarborGroup?.RateOfPayPaycodes;
            if (payCodes != null && payCodes.Count > 0
                && !payCodes.Contains(new SafeHarborGroupPayCode(rate.Paycode, aggregateGroup != null ? company : null)))
            {
                return;
            }

            var month = rate.Month - 1;
            decimal monthly;
            switch (rate.PayType)
            {
                case MonthlyWage.PayType.Hourly:
                    // For example, an hourly rate of 15.00 gives 15.00 × 130 = 1950.00 for the
                    // month.
                    monthly = rate.PayRate * 130m;
                    break;
                case MonthlyWage.PayType.Salary:
                    // For example, a biweekly salary of 2000 gives 2000 × 26 / 12 = 4333.33 a
                    // month, or 2000 × 27 / 12 = 4500 when the higher number of weeks is used.
                    monthly = rate.PayRate * CoverageInformation.PayPeriodsPerYear(rate.PayPeriodForPayrate, UseHigherNumberOfWeeksForCalculatingCost) / 12m;
                    // After the month's lowest salary is stored, every pair of months is compared.
                    // Any later month below an earlier one, such as 4000 in January and 3800 in
                    // March, sets the disqualification flag, and nothing here clears it.
                    salaryMonthlyWages[month] = Lowest(salaryMonthlyWages[month], monthly);
                    for (int earlier = 0; earlier < 12; earlier++)
                    {
                        for (int later = earlier + 1; later < 12; later++)
                        {
                            if (salaryMonthlyWages[earlier].HasValue && salaryMonthlyWages[later].HasValue && salaryMonthlyWages[later] < salaryMonthlyWages[earlier])
                            {
                                DisqualifiedFromRateOfPaySalarySafeHarbor = true;
                            }
                        }
                    }
                    break;
                default:
                    // Pay types other than hourly and salary leave every wage array unchanged.
                    return;
            }
            // Hourly and salary rates of the same month compete, and the lower monthly figure is
            // kept.
            rateOfPayMonthlyWages[month] = Lowest(rateOfPayMonthlyWages[month], monthly);
        }

        /// <summary>
        /// The highest monthly employee-only cost that is affordable in a month under a safe
        /// harbor. The W-2 wages of the year are spread over the months employed; a month without a
        /// rate of pay uses the latest earlier one.
        /// </summary>
        internal decimal MaximumAffordableMonthlyCost(AcaSafeHarbor safeHarbor, int year, int month, int monthsEmployed)
        {
            // The percentage depends on the year and comes from AcaEngine.
            var percentage = AcaEngine.AcaAffordabilityDeterminationPercentage(year);
            switch (safeHarbor)
            {
                case AcaSafeHarbor.W2:
                case AcaSafeHarbor.WithholdingTax:
                    // The wages of all twelve slots are summed, so the month argument is not used
                    // here. For example, 36000 in wages at a 0.09 percentage over 12 months
                    // employed gives 270.00; zero months employed counts as 1.
                    return Math.Round(w2MonthlyWages.Sum() * percentage / Math.Max(1, monthsEmployed), 2);
                case AcaSafeHarbor.RateOfPay:
                    if (DisqualifiedFromRateOfPaySalarySafeHarbor)
                    {
                        // A disqualified employee gets -1, which is lower than any cost of zero or
                        // more.
                        return -1m;
                    }
                    // The search starts at the given 0-based month and goes back toward January,
                    // so a month without a rate uses the latest earlier rate; with none at all the
                    // result is 0.
                    for (int m = month; m >= 0; m--)
                    {
                        if (rateOfPayMonthlyWages[m].HasValue)
                        {
                            return Math.Round(rateOfPayMonthlyWages[m].Value * percentage, 2);
                        }
                    }
                    return 0m;
                case AcaSafeHarbor.Multiemployer:
                case AcaSafeHarbor.Multiemployer_Interim_Relief:
                    // No cost limit applies under the multiemployer safe harbors.
                    return decimal.MaxValue;
                default:
                    // Any other safe harbor, None included, gets the poverty line amount for the
                    // year.
                    return AcaEngine.AcaPovertyLineSafeHarborMonthlyPremiumMax(year, year);
            }
        }

        /// <summary>
        /// A sentence on the employee's coverage year; the detailed form lists the months of each
        /// requirement.
        /// </summary>
        public string CoverageDescription(bool detailed, EmployeeCoverageCollection coverages = null)
        {
            // A collection passed in is described instead of the employee's own coverages.
            coverages = coverages ?? EmployeeCoverages;
            if (coverages == null)
            {
                return "No coverage information is available for this employee.";
            }
            var breakdown = coverages.FullYearMonthlyBreakdown;
            // An empty month description means no full-time month, and the offer and affordability
            // sentences are then skipped.
            var fullTime = EmployeeCoverageCollection.DescribeMonths(m => EligibilityBreakdown != null && EligibilityBreakdown.FullYearFullTimeStatus[m]);
            var text = new StringBuilder();
            text.Append(string.IsNullOrEmpty(fullTime)
                ? $"{EmployeeName} was not full-time in {coverages.Year}."
                : $"{EmployeeName} was full-time in {coverages.Year} ({fullTime}).");

            if (!string.IsNullOrEmpty(fullTime))
            {
                // A month whose self coverage status is IxEmployee counts as not offered.
                var notOffered = EmployeeCoverageCollection.DescribeMonths(m => breakdown.MinimumEssentialCoverageSelfBreakdown.GetStatusForMonth(m) == AcaCoverageStatus.IxEmployee);
                // Both an actual missing offer and an expected missing offer count as
                // unaffordable.
                var unaffordable = EmployeeCoverageCollection.DescribeMonths(m => breakdown.SafeHarborCoverageAvailabilityBreakdown[m] == AcaCoverageAvailability.NoOfferOfCoverage || breakdown.SafeHarborCoverageAvailabilityBreakdown[m] == AcaCoverageAvailability.ExpectNoOfferOfCoverage);
                text.Append(string.IsNullOrEmpty(notOffered) ? " Minimum essential coverage was offered in every full-time month." : $" Minimum essential coverage was not offered in {notOffered}.");
                if (!string.IsNullOrEmpty(unaffordable))
                {
                    text.Append($" No affordable minimum value offer in {unaffordable}.");
                }
            }
            if (coverages.WasNonFullTimeEnrolledInSelfInsuredCoverage)
            {
                text.Append(" Enrolled in self-insured coverage while not full-time.");
            }

            // The detailed form adds a blank line, one line for each requirement, and the safe
            // harbors used, listed once each and without None.
            if (detailed)
            {
                text.AppendLine();
                text.AppendLine();
                text.AppendLine(Requirement("Minimum essential coverage (employee)", m => breakdown.MinimumEssentialCoverageSelfBreakdown.GetStatusForMonth(m)));
                text.AppendLine(Requirement("Minimum essential coverage (dependents)", m => breakdown.MinimumEssentialCoverageDependentsBreakdown.GetStatusForMonth(m)));
                text.AppendLine(Requirement("Minimum value", m => breakdown.MinimumValueBreakdown.GetStatusForMonth(m)));
                var safeHarbors = breakdown.SafeHarborMonthlyBreakdown.Where(s => s != AcaSafeHarbor.None).Distinct().ToList();
                text.Append(safeHarbors.Any() ? "Affordable under: " + string.Join(", ", safeHarbors) : "Affordable under: no safe harbor");
            }
            return text.ToString();
        }

        /// <summary>
        /// Refreshes the eligibility details of the employee's stored coverage result of the year.
        /// </summary>
        public void WriteEmployeeDetailToTable(SqlConnection con)
        {
            // Without a breakdown there is nothing to write.
            if (EligibilityBreakdown == null)
            {
                return;
            }
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            using (var cmd = con.CreateCommand())
            {
                // Only an existing row is updated; if no result row exists for the employee and
                // year, the command changes nothing.
                cmd.CommandText = @"UPDATE GS_AcaEmployeeCoverageResults SET FullTimeStatus = @FullTimeStatus, EmployeeType = @EmployeeType, MemberOfAutomaticFullTimeGroup = @MemberOfAutomaticFullTimeGroup,
StabilityStart = @StabilityStart, StabilityEnd = @StabilityEnd, MeasurementPeriodEnd = @MeasurementPeriodEnd
WHERE EmployeeId = @EmployeeID AND [Year] = @Year";
                AddDetailParameters(cmd);
                cmd.Parameters.AddWithValue("@EmployeeID", EmployeeID);
                cmd.Parameters.AddWithValue("@Year", EligibilityBreakdown.Year);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// For each month of the year, the company in which the employee worked the most hours
        /// (by company name); empty for months without hours.
        /// </summary>
        public List<string> GetSavedReportingCompanies(int year, string systemDatabase, SqlConnection con)
        {
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            // For each month, the hours and the name of the company that leads so far.
            var hoursByMonth = new decimal[12];
            var companies = Enumerable.Repeat(string.Empty, 12).ToList();
            foreach (var info in EmployeeCompanyGroupInfos)
            {
                var name = info.CompanyID;
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT CMPNYNAM FROM [{systemDatabase.Replace("]", "]]")}].[dbo].[SY01500] WHERE INTERID = @CompanyID";
                    cmd.Parameters.AddWithValue("@CompanyID", info.CompanyID);
                    var found = cmd.ExecuteScalar();
                    // The company ID stays as the name when the system database has no name, or
                    // only a blank one, for it.
                    if (found != null && found != DBNull.Value && !string.IsNullOrWhiteSpace(found.ToString()))
                    {
                        name = found.ToString().Trim();
                    }

                    // The same command is reused, so it still carries @CompanyID, which this query
                    // does not use.
                    cmd.CommandText = $"SELECT MONTH(TRXBEGDT) AS [Month], SUM(UNTSTOPY) AS [Hours] FROM [{info.CompanyID.Trim().Replace("]", "]]")}].[dbo].[UPR30300] WHERE EMPLOYID = @EmployeeID AND YEAR(TRXBEGDT) = @Year AND PYRLRTYP = 1 GROUP BY MONTH(TRXBEGDT)";
                    cmd.Parameters.AddWithValue("@EmployeeID", info.EmployeeID);
                    cmd.Parameters.AddWithValue("@Year", year);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // SQL month numbers 1 to 12 become slots 0 to 11.
                            var month = Convert.ToInt32(reader["Month"]) - 1;
                            var hours = reader["Hours"] == DBNull.Value ? 0m : Convert.ToDecimal(reader["Hours"]);
                            // The first row of a month always takes the slot; a later company
                            // takes it only with strictly more hours, so on a tie the earlier
                            // company stays.
                            if (month >= 0 && month < 12 && (companies[month].Length == 0 || hours > hoursByMonth[month]))
                            {
                                hoursByMonth[month] = hours;
                                companies[month] = name;
                            }
                        }
                    }
                }
            }
            return companies;
        }

        /// <summary>
        /// Stores the year's 1095-C data: the coded months (GS_Aca1095), the result summary
        /// (GS_AcaEmployeeCoverageResults) and the covered months of the dependents
        /// (GS_Aca1095Dependents).
        /// </summary>
        public void StoreCoverageResult(SqlConnection con, bool usePayrollCodesForHealthVersusHRCodes, CancellationToken cancellationToken)
        {
            // Nothing is written without coverages or after cancellation. Cancellation is also
            // checked between the three writes, so rows already written stay in place.
            if (EmployeeCoverages == null || cancellationToken.IsCancellationRequested)
            {
                return;
            }
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            var coverages = EmployeeCoverages;
            var breakdown = coverages.FullYearMonthlyBreakdown;
            var year = coverages.Year;
            // A month is self-insured when any active, enrolled coverage that is self-insured
            // covers the range from its first to its last day.
            var selfInsuredMonths = Enumerable.Range(0, 12).Select(m => coverages.Coverages.Any(c => c.Active && c.Coverage != null && c.Coverage.IsSelfInsuredCoverage && c.IsEnrolled
                && c.Covers(new DateTime(year, m + 1, 1), new DateTime(year, m + 1, 1).AddMonths(1).AddDays(-1)))).ToList();

            using (var cmd = con.CreateCommand())
            {
                cmd.Parameters.AddWithValue("@EmployeeID", EmployeeID);
                cmd.Parameters.AddWithValue("@Year", year);

                var columns = new StringBuilder("AcaYear, EmployeeID, SelfInsuredIndicator");
                var values = new StringBuilder("@Year, @EmployeeID, @SelfInsured");
                // The yearly indicator is true when any month is self-insured.
                cmd.Parameters.AddWithValue("@SelfInsured", selfInsuredMonths.Any(s => s));
                // Three columns per month give 36 columns. Slot month - 1 feeds column
                // Month{month}, and MVCost is written as text with two decimals, so 85.5 becomes
                // "85.50".
                for (int month = 1; month <= 12; month++)
                {
                    columns.Append($", Month{month}Coverage, Month{month}MVCost, Month{month}SafeHarbor");
                    values.Append($", @Coverage{month}, @MVCost{month}, @SafeHarbor{month}");
                    cmd.Parameters.AddWithValue($"@Coverage{month}", breakdown.DpiCodes[month - 1]);
                    cmd.Parameters.AddWithValue($"@MVCost{month}", coverages.LowestEmployeeCostPerMonthThatProvidesMinimumValue[month - 1].ToString("0.00"));
                    cmd.Parameters.AddWithValue($"@SafeHarbor{month}", breakdown.SafeHarborMonthlyBreakdown[month - 1].ToString());
                }
                // Deleting first keeps a single GS_Aca1095 row per employee and year.
                cmd.CommandText = $"DELETE FROM GS_Aca1095 WHERE EmployeeID = @EmployeeID AND AcaYear = @Year; INSERT INTO GS_Aca1095 ({columns}) VALUES ({values});";
                cmd.ExecuteNonQuery();
            }

            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            using (var cmd = con.CreateCommand())
            {
                // This is -1 when there is no breakdown or no full-time month, and
                // FullTimeStartDate is then written as NULL. Slot 3 gives April 1 of the year.
                var firstFullTimeMonth = EligibilityBreakdown?.FullYearFullTimeStatus.IndexOf(true) ?? -1;
                cmd.CommandText = @"DELETE FROM GS_AcaEmployeeCoverageResults WHERE EmployeeId = @EmployeeID AND [Year] = @Year;
INSERT INTO GS_AcaEmployeeCoverageResults (EmployeeId, [Year], IgnoredDate, FullTimeStatus, CoverageOffered, CoverageStatus, MemberOfAutomaticFullTimeGroup, EmployeeType,
FullTimeStartDate, StabilityStart, StabilityEnd, MECSelfDesc, MECDepDesc, MinValDesc, AffordDesc, MeasurementPeriodEnd)
VALUES (@EmployeeID, @Year, '1900-01-01', @FullTimeStatus, @CoverageOffered, @CoverageStatus, @MemberOfAutomaticFullTimeGroup, @EmployeeType,
@FullTimeStartDate, @StabilityStart, @StabilityEnd, @MECSelfDesc, @MECDepDesc, @MinValDesc, @AffordDesc, @MeasurementPeriodEnd);";
                cmd.Parameters.AddWithValue("@EmployeeID", EmployeeID);
                cmd.Parameters.AddWithValue("@Year", year);
                AddDetailParameters(cmd);
                // Written as "True" when self coverage is Covered in any month, and "False"
                // otherwise.
                cmd.Parameters.AddWithValue("@CoverageOffered", Enumerable.Range(0, 12).Any(m => breakdown.MinimumEssentialCoverageSelfBreakdown.GetStatusForMonth(m) == AcaCoverageStatus.Covered).ToString());
                cmd.Parameters.AddWithValue("@CoverageStatus", OverallCoverageStatus);
                cmd.Parameters.AddWithValue("@FullTimeStartDate", firstFullTimeMonth >= 0 ? (object)new DateTime(year, firstFullTimeMonth + 1, 1) : DBNull.Value);
                cmd.Parameters.AddWithValue("@MECSelfDesc", RequirementSummary(m => breakdown.MinimumEssentialCoverageSelfBreakdown.GetStatusForMonth(m)));
                cmd.Parameters.AddWithValue("@MECDepDesc", RequirementSummary(m => breakdown.MinimumEssentialCoverageDependentsBreakdown.GetStatusForMonth(m)));
                cmd.Parameters.AddWithValue("@MinValDesc", RequirementSummary(m => breakdown.MinimumValueBreakdown.GetStatusForMonth(m)));
                // Offers and expected offers count as Covered, and missing offers as IxEmployee,
                // so RequirementSummary can describe affordability; other values become
                // NotApplicable and are left out of both lists.
                cmd.Parameters.AddWithValue("@AffordDesc", RequirementSummary(m =>
                    breakdown.SafeHarborCoverageAvailabilityBreakdown[m] == AcaCoverageAvailability.CoverageOffered || breakdown.SafeHarborCoverageAvailabilityBreakdown[m] == AcaCoverageAvailability.ExpectCoverageToBeOffered ? AcaCoverageStatus.Covered
                    : breakdown.SafeHarborCoverageAvailabilityBreakdown[m] == AcaCoverageAvailability.NoOfferOfCoverage || breakdown.SafeHarborCoverageAvailabilityBreakdown[m] == AcaCoverageAvailability.ExpectNoOfferOfCoverage ? AcaCoverageStatus.IxEmployee
                    : AcaCoverageStatus.NotApplicable));
                cmd.ExecuteNonQuery();
            }

            // Dependents whose relationship is Self are skipped, and cancellation is checked
            // before each remaining dependent.
            foreach (var dependent in Dependents.Where(d => d.Relationship != Relationships.Self))
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }
                using (var cmd = con.CreateCommand())
                {
                    // Dependent tables are read from the dependent's SourceID database, or from
                    // the connection's current database when it has none.
                    var database = $"[{(dependent.SourceID ?? con.Database).Trim().Replace("]", "]]")}].[dbo]";
                    var months = new StringBuilder();
                    // A dependent's user-edited dates are matched against the month; its payroll
                    // dates are matched only when it has no user edits at all, and a payroll end
                    // date on or before 1900-01-01 counts as still running.
                    for (int month = 1; month <= 12; month++)
                    {
                        // A month counts when the employee had self-insured coverage and the
                        // dependent was covered on any of its days; user-entered dates replace the
                        // payroll dates when there are any.
                        months.Append($@", CASE WHEN @SelfInsured{month} = 1 AND EXISTS (
    SELECT 1 FROM {database}.GS_AcaCoveredIndividualUserEdit ue WHERE ue.DependentID = d.DependentID AND ue.CoverageStartDate <= @MonthEnd{month} AND ue.CoverageEndDate >= @MonthStart{month}
    UNION ALL
    SELECT 1 FROM {database}.GS_AcaDependentCoverages dc WHERE dc.DependentID = d.DependentID
        AND NOT EXISTS (SELECT 1 FROM {database}.GS_AcaCoveredIndividualUserEdit ue2 WHERE ue2.DependentID = d.DependentID)
        AND dc.CoverageStartDate <= @MonthEnd{month} AND (dc.CoverageEndDate >= @MonthStart{month} OR dc.CoverageEndDate <= '1900-01-01')) THEN 1 ELSE 0 END");
                        cmd.Parameters.AddWithValue($"@SelfInsured{month}", selfInsuredMonths[month - 1]);
                        cmd.Parameters.AddWithValue($"@MonthStart{month}", new DateTime(year, month, 1));
                        cmd.Parameters.AddWithValue($"@MonthEnd{month}", new DateTime(year, month, 1).AddMonths(1).AddDays(-1));
                    }
                    // The new row is copied from GS_AcaDependents, so if that table has no row for
                    // the dependent, the delete leaves no row at all.
                    cmd.CommandText = $@"DELETE FROM {database}.GS_Aca1095Dependents WHERE AcaDependentID = @DependentID AND [Year] = @Year;
INSERT INTO {database}.GS_Aca1095Dependents (AcaDependentID, EmployeeID, DependentNumber, FirstName, MiddleName, LastName, SocialSecurityNumber, BirthDate, Gender, Relationship, [Year],
Month1Covered, Month2Covered, Month3Covered, Month4Covered, Month5Covered, Month6Covered, Month7Covered, Month8Covered, Month9Covered, Month10Covered, Month11Covered, Month12Covered)
SELECT d.DependentID, d.EmployeeID, d.DependentNumber, d.FirstName, d.MiddleName, d.LastName, d.SocialSecurityNumber, d.BirthDate, d.Gender, d.Relationship, @Year{months}
FROM {database}.GS_AcaDependents d WHERE d.DependentID = @DependentID;";
                    cmd.Parameters.AddWithValue("@DependentID", dependent.DependentID);
                    cmd.Parameters.AddWithValue("@Year", year);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private void AddDetailParameters(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@FullTimeStatus", StatusForThisMeasurementPeriod.ToString());
            cmd.Parameters.AddWithValue("@EmployeeType", EmployeeType.ToString());
            cmd.Parameters.AddWithValue("@MemberOfAutomaticFullTimeGroup", MemberOfAutomaticFullTimeGroup);
            // A missing stability or measurement period is written as NULL.
            cmd.Parameters.AddWithValue("@StabilityStart", StabilityPeriod != null ? (object)StabilityPeriod.StartDate : DBNull.Value);
            cmd.Parameters.AddWithValue("@StabilityEnd", StabilityPeriod != null ? (object)StabilityPeriod.EndDate : DBNull.Value);
            cmd.Parameters.AddWithValue("@MeasurementPeriodEnd", MeasurementPeriod != null ? (object)MeasurementPeriod.EndDate : DBNull.Value);
        }

        private static string RequirementSummary(Func<int, AcaCoverageStatus> statusOfMonth)
        {
            var met = EmployeeCoverageCollection.DescribeMonths(m => statusOfMonth(m) == AcaCoverageStatus.Covered);
            // Any status other than Covered and NotApplicable counts as missed.
            var missed = EmployeeCoverageCollection.DescribeMonths(m => statusOfMonth(m) != AcaCoverageStatus.Covered && statusOfMonth(m) != AcaCoverageStatus.NotApplicable);
            if (met.Length == 0 && missed.Length == 0)
            {
                return "Not required";
            }
            // For example, "Offered: <months>; Not offered: <months>", and a part with no months
            // is left out.
            return string.Join("; ", new[] { met.Length > 0 ? "Offered: " + met : null, missed.Length > 0 ? "Not offered: " + missed : null }.Where(s => s != null));
        }

        private static string Requirement(string title, Func<int, AcaCoverageStatus> statusOfMonth)
        {
            return title + ": " + RequirementSummary(statusOfMonth);
        }

        /// <summary>
        /// A null candidate keeps the current value, and a tie keeps the current value too. For
        /// example, Lowest(null, 1950) gives 1950 and Lowest(1950, 1800) gives 1800.
        /// </summary>
        private static decimal? Lowest(decimal? current, decimal? candidate)
        {
            if (!candidate.HasValue)
            {
                return current;
            }
            return current.HasValue && current.Value <= candidate.Value ? current : candidate;
        }
    }
}
