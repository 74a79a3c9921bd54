/*
 * For one employee and one calendar year, CalculateBreakdownForYear works out each month's result
 * from the coverage records in Coverages. Each month it filters the offers in force, asks
 * DetermineEffectiveMonthlyCostAndMECandMV for each offer's cost, minimum essential coverage and
 * minimum value, and derives the self, dependent, spouse, minimum value and affordability
 * statuses. It then encodes them through DynamicsAcaEngine.EncodeDpiCode and stores everything
 * through AcaFullYearCoverageBreakdown.SetMonth. Only after all twelve months does it replace
 * Year, the breakdown, the lowest costs, CompleteCoverageStatus and OverallStatus. A cancelled run
 * therefore leaves the previous results untouched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// One employee's coverage offers and enrollments, and the month-by-month result for one year
    /// worked out from them: whether minimum essential coverage (for the employee, children and
    /// spouse) and minimum value were offered, whether the offer was affordable under the
    /// employee's safe harbor, and the resulting 1095-C codes.
    /// </summary>
    public class EmployeeCoverageCollection
    {
        /// <summary>
        /// A fresh breakdown lets results be read before any calculation; every month then holds
        /// NotEmployedCode.
        /// </summary>
        public EmployeeCoverageCollection()
        {
            FullYearMonthlyBreakdown = new AcaFullYearCoverageBreakdown();
        }

        public List<EmployeeCoverageInformation> Coverages { get; private set; } = new List<EmployeeCoverageInformation>();

        /// <summary>
        /// Used only when the employee has no eligibility breakdown; a finished calculation
        /// overwrites it with the year actually worked out.
        /// </summary>
        public int Year { get; private set; } = DateTime.Today.Year;

        public bool PreLimitedNonAssessOffered { get; set; }

        /// <summary>
        /// The length of the limited non-assessment period after hire, in days.
        /// </summary>
        public int DaysAfterHireOffered { get; set; } = 90;

        /// <summary>
        /// When set, the limited non-assessment period is stretched to the last day of the month in
        /// which hire date plus DaysAfterHireOffered falls.
        /// </summary>
        public bool CoverageOfferedFirstOfMonthFollowingHire { get; set; }

        /// <summary>
        /// The company that reports each month (January first).
        /// </summary>
        public List<string> CompanyReportingCoverageByMonth { get; set; } = Enumerable.Repeat(string.Empty, 12).ToList();

        /// <summary>
        /// Replaced with a new object by each completed calculation rather than updated in place.
        /// </summary>
        public AcaFullYearCoverageBreakdown FullYearMonthlyBreakdown { get; private set; }

        /// <summary>
        /// January is index 0; a month holds 0 when no offer gave both minimum essential coverage
        /// and minimum value, otherwise the lowest such cost rounded to cents.
        /// </summary>
        public decimal[] LowestEmployeeCostPerMonthThatProvidesMinimumValue { get; private set; } = new decimal[12];

        /// <summary>
        /// The distinct statuses met over the year, in the order first met; Unspecified until a
        /// calculation runs.
        /// </summary>
        public List<AcaCoverageStatus> CompleteCoverageStatus { get; private set; } = new List<AcaCoverageStatus> { AcaCoverageStatus.Unspecified };

        /// <summary>
        /// True when any month had a non-full-time employee enrolled in self-insured minimum
        /// essential coverage.
        /// </summary>
        public bool WasNonFullTimeEnrolledInSelfInsuredCoverage => FullYearMonthlyBreakdown.NonFullTimeEnrolledInSelfInsuredMec.Any(b => b);

        /// <summary>
        /// The result of the year in the terms the results grid filters by.
        /// </summary>
        internal AcaShortCoverageStatusForFilter OverallStatus { get; private set; } = AcaShortCoverageStatusForFilter.WasNotEligible;

        /// <summary>
        /// The employee's monthly cost of the coverage's employee-only level (which decides
        /// affordability), and whether the coverage is minimum essential coverage and of minimum
        /// value. The employee's own employee-only deduction is used where there is one; otherwise
        /// the plan's employee-only cost at that month.
        /// </summary>
        public static void DetermineEffectiveMonthlyCostAndMECandMV(out decimal cost, EmployeeCoverageInformation coverage, List<EmployeeCoverageInformation> allCoverages, DateTime month, out bool mec, out bool mv)
        {
            // Falls back to the coverage itself when it has no linked employee-only tier. Minimum
            // essential coverage and minimum value each hold if either the coverage or that tier
            // provides them.
            var employeeOnly = coverage.Coverage.EmployeeOnlyGroupCoverage ?? coverage.Coverage;
            mec = coverage.Coverage.ProvidesMinimumEssentialCoverage || employeeOnly.ProvidesMinimumEssentialCoverage;
            mv = coverage.Coverage.ProvidesMinimumValue || employeeOnly.ProvidesMinimumValue;

            // An employee-only coverage is its own employee-only cost, so no lookup is needed.
            if (coverage.Coverage.Category == CoverageCategory.EmployeeOnly)
            {
                cost = coverage.MonthlyEmployeeCost;
                return;
            }

            var first = new DateTime(month.Year, month.Month, 1);
            var last = first.AddMonths(1).AddDays(-1);
            // Looks for the employee's own employee-only record with the tier's code that Covers
            // reports as covering the whole calendar month. The first match wins when several
            // exist.
            var ownEmployeeOnly = allCoverages.FirstOrDefault(c => c.Coverage != null && c.Coverage.Category == CoverageCategory.EmployeeOnly && c.Coverage.Code == employeeOnly.Code && c.Covers(first, last));
            // Fallback order: the employee's own deduction, then the coverage's price history at
            // the month's first day, then the tier's history, then the tier's default GP cost. For
            // example, a family coverage with no own employee-only record and no histories gets
            // employeeOnly.MonthlyDefaultEmployeeCostFromGP.
            if (ownEmployeeOnly != null)
            {
                cost = ownEmployeeOnly.MonthlyEmployeeCost;
            }
            else if (coverage.Coverage.HistoricalDefaultEEOnlyPrice != null)
            {
                cost = coverage.Coverage.HistoricalDefaultEEOnlyPrice.Get(first);
            }
            else if (employeeOnly.HistoricalDefaultEEOnlyPrice != null)
            {
                cost = employeeOnly.HistoricalDefaultEEOnlyPrice.Get(first);
            }
            else
            {
                cost = employeeOnly.MonthlyDefaultEmployeeCostFromGP;
            }
        }

        /// <summary>
        /// Works out every month of the employee's eligibility year.
        /// </summary>
        public void CalculateBreakdownForYear(DynamicsAcaEmployee employee, CancellationToken cancellationToken)
        {
            // Without an eligibility breakdown the year is Year and all twelve months count as not
            // full time, so no month is judged as full time.
            var year = employee.EligibilityBreakdown?.Year ?? Year;
            var fullTimeMonths = employee.EligibilityBreakdown?.FullYearFullTimeStatus ?? Enumerable.Repeat(false, 12).ToList();
            var breakdown = new AcaFullYearCoverageBreakdown();
            var lowestCosts = new decimal[12];
            var complete = new List<AcaCoverageStatus>();
            var problems = new List<AcaShortCoverageStatusForFilter>();
            var employedMonths = 0;
            // Counts the months in which the hire date is on or before the month end and the
            // termination date is on or after the month start. An employee hired 15 March and
            // terminated in a later year counts 10. MaximumAffordableMonthlyCost receives this
            // count.
            var monthsEmployedInYear = Enumerable.Range(1, 12).Count(m => employee.CalculatedHireDate.Date <= new DateTime(year, m, 1).AddMonths(1).AddDays(-1) && employee.TerminatedDate.Date >= new DateTime(year, m, 1));
            var today = DateTime.Today;
            var safeHarbor = employee.SafeHarborType;
            // These safe harbors do not set an affordability limit here, so the poverty-line test
            // is used in their place.
            if (safeHarbor == AcaSafeHarbor.None || safeHarbor == AcaSafeHarbor.Unknown || safeHarbor == AcaSafeHarbor.MinimumGroup)
            {
                safeHarbor = AcaSafeHarbor.Afford_PovertyLine;
            }

            // Example: hired 10 January with the default 90 days gives 10 April. With
            // CoverageOfferedFirstOfMonthFollowingHire set, it becomes 30 April.
            var limitedNonAssessmentEnd = employee.CalculatedHireDate.AddDays(DaysAfterHireOffered);
            if (CoverageOfferedFirstOfMonthFollowingHire)
            {
                limitedNonAssessmentEnd = new DateTime(limitedNonAssessmentEnd.Year, limitedNonAssessmentEnd.Month, 1).AddMonths(1).AddDays(-1);
            }

            // Month index 0 is January. Cancellation is checked before each month and returns
            // before any result is stored.
            for (int month = 0; month < 12; month++)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                var first = new DateTime(year, month + 1, 1);
                var last = first.AddMonths(1).AddDays(-1);
                // Months outside employment get NotEmployedCode and NotApplicable statuses. They
                // do not count in employedMonths and add nothing to the complete status list.
                if (employee.CalculatedHireDate.Date > last || employee.TerminatedDate.Date < first)
                {
                    breakdown.SetMonth(month, DynamicsAcaEngine.NotEmployedCode, AcaCoverageStatus.NotApplicable, AcaCoverageStatus.NotApplicable, AcaCoverageStatus.NotApplicable,
                        AcaCoverageAvailability.NoCoverageRequiredOtherReason, AcaSafeHarbor.None, false);
                    continue;
                }
                employedMonths++;

                var fullTime = fullTimeMonths[month];
                // An offer counts for the month only if its coverage has started by the first of
                // the month, or by the relief date below.
                var offerDeadline = first;
                if (year == 2015 && month == 0 && employee.January2015FirstPayPeriodStartDate > first)
                {
                    // 2015 relief: an offer made by the first pay period of January counts for January.
                    offerDeadline = employee.January2015FirstPayPeriodStartDate.Date;
                }
                // The offer must run to the month's end, or to the termination date when that
                // comes first.
                var offerNeededThrough = employee.TerminatedDate.Date < last ? employee.TerminatedDate.Date : last;

                // An end date in year 1900 or earlier is treated as open-ended, so such a coverage
                // stays in force.
                var offers = Coverages.Where(c => c.Active && c.Coverage != null && c.EnrollmentOption != AcaCoverageEnrollmentOption.CanNotBeUsedByAca
                    && c.CoverageStartDate.Date <= offerDeadline && (c.CoverageEndDate.Year <= 1900 || c.CoverageEndDate.Date >= offerNeededThrough)).ToList();

                var mecOffers = new List<EmployeeCoverageInformation>();
                var mvCosts = new List<decimal>();
                foreach (var offer in offers)
                {
                    // Only minimum essential coverage offers count as offers at all; their cost is
                    // kept only when they also give minimum value.
                    DetermineEffectiveMonthlyCostAndMECandMV(out decimal cost, offer, Coverages, first, out bool mec, out bool mv);
                    if (mec)
                    {
                        mecOffers.Add(offer);
                        if (mv)
                        {
                            mvCosts.Add(cost);
                        }
                    }
                }

                // With no qualifying offer, a full-time month is marked IxEmployee and a
                // non-full-time month NotApplicable.
                var notOfferedStatus = fullTime ? AcaCoverageStatus.IxEmployee : AcaCoverageStatus.NotApplicable;
                var self = mecOffers.Any() ? AcaCoverageStatus.Covered : notOfferedStatus;
                var childrenOffered = mecOffers.Any(c => c.Coverage.Category == CoverageCategory.EmployeeChild || c.Coverage.Category == CoverageCategory.Family);
                var spouseTierOffered = mecOffers.Any(c => c.Coverage.Category == CoverageCategory.EmployeeSpouse || c.Coverage.Category == CoverageCategory.Family);
                // Spouse coverage can also come conditionally from an offer, or its employee-only
                // tier, flagged as spousal without a spouse or family tier. The encoder receives
                // this flag separately.
                var conditionalSpouse = !spouseTierOffered && mecOffers.Any(c => c.Coverage.IsSpousalOffered || (c.Coverage.EmployeeOnlyGroupCoverage?.IsSpousalOffered ?? false));
                // With no minimum essential coverage offer, the dependent and spouse statuses copy
                // the self status.
                var dependent = !mecOffers.Any() ? self : childrenOffered ? AcaCoverageStatus.Covered : fullTime ? AcaCoverageStatus.IxEmployeeDepChild : AcaCoverageStatus.NotApplicable;
                var spouse = !mecOffers.Any() ? self : spouseTierOffered || conditionalSpouse ? AcaCoverageStatus.Covered : fullTime ? AcaCoverageStatus.IxEmployeeDepSpouse : AcaCoverageStatus.NotApplicable;
                var minimumValue = mvCosts.Any() ? AcaCoverageStatus.Covered : notOfferedStatus;
                lowestCosts[month] = mvCosts.Any() ? Math.Round(mvCosts.Min(), 2) : 0m;

                // The multiemployer safe harbors count as affordable whatever the cost. Otherwise
                // a minimum value offer is needed whose rounded lowest cost is within the limit;
                // for example, 95.004 rounds to 95.00, which is affordable against a 96.50 limit.
                var affordable = safeHarbor == AcaSafeHarbor.Multiemployer || safeHarbor == AcaSafeHarbor.Multiemployer_Interim_Relief
                    || (mvCosts.Any() && lowestCosts[month] <= employee.MaximumAffordableMonthlyCost(safeHarbor, year, month, monthsEmployedInYear));
                var safeHarborStatus = !fullTime ? AcaCoverageStatus.NotApplicable : affordable ? AcaCoverageStatus.Covered : AcaCoverageStatus.IxEmployee;
                // A month counts as past only once its last day is before today; past months
                // report offers made, later ones offers expected.
                var past = last < today;
                var availability = !fullTime ? AcaCoverageAvailability.NoCoverageRequiredOtherReason
                    : affordable ? (past ? AcaCoverageAvailability.CoverageOffered : AcaCoverageAvailability.ExpectCoverageToBeOffered)
                    : (past ? AcaCoverageAvailability.NoOfferOfCoverage : AcaCoverageAvailability.ExpectNoOfferOfCoverage);

                var enrolled = mecOffers.Any(c => c.IsEnrolled);
                var nonFullTimeSelfInsured = !fullTime && mecOffers.Any(c => c.IsEnrolled && c.Coverage.IsSelfInsuredCoverage);
                // Applies only to non-full-time months starting on or before the period end. With
                // the 10 April end above, January through April qualify.
                var limitedNonAssessment = !fullTime && PreLimitedNonAssessOffered && first <= limitedNonAssessmentEnd;

                var code = DynamicsAcaEngine.EncodeDpiCode(self, dependent, spouse, minimumValue, safeHarborStatus, fullTime, nonFullTimeSelfInsured, enrolled, conditionalSpouse, limitedNonAssessment);
                // The safe harbor is recorded only for months that are both full time and
                // affordable.
                breakdown.SetMonth(month, code, self, dependent, minimumValue, availability, fullTime && affordable ? safeHarbor : AcaSafeHarbor.None, nonFullTimeSelfInsured);

                // Non-full-time months add one status and never a problem, so they cannot affect
                // OverallStatus.
                if (!fullTime)
                {
                    complete.Add(nonFullTimeSelfInsured ? AcaCoverageStatus.NotApplicable : AcaCoverageStatus.NoCoverage_NotRequired);
                    continue;
                }
                // Future months add an expectation status and still go through the checks below.
                if (!past)
                {
                    complete.Add(mecOffers.Any() ? AcaCoverageStatus.ExpectCoverageToBeOffered : AcaCoverageStatus.ExpectNoOfferOfCoverage);
                }
                // Missing minimum essential coverage is reported alone; the dependent, value and
                // affordability checks are skipped for that month.
                if (!mecOffers.Any())
                {
                    complete.Add(AcaCoverageStatus.IxEmployee);
                    complete.Add(AcaCoverageStatus.Covered_NotOffered);
                    problems.Add(AcaShortCoverageStatusForFilter.NotAdequateOffer);
                    continue;
                }
                if (!childrenOffered)
                {
                    complete.Add(AcaCoverageStatus.IxEmployeeDepChild);
                    complete.Add(AcaCoverageStatus.Covered_InadequateMEC);
                    problems.Add(AcaShortCoverageStatusForFilter.NoOfferAndDependents);
                }
                // Affordability is judged only when a minimum value offer exists, so a missing
                // minimum value hides any affordability problem.
                if (!mvCosts.Any())
                {
                    complete.Add(AcaCoverageStatus.Covered_InadequateMV);
                    problems.Add(AcaShortCoverageStatusForFilter.NoOfferMinAsNotValue);
                }
                else if (!affordable)
                {
                    problems.Add(AcaShortCoverageStatusForFilter.NoOfferAffordable);
                }
                complete.Add(enrolled ? AcaCoverageStatus.Covered : AcaCoverageStatus.Covered_NotEnrolled);
            }

            // Results are assigned only here, after every month has been worked through.
            Year = year;
            FullYearMonthlyBreakdown = breakdown;
            LowestEmployeeCostPerMonthThatProvidesMinimumValue = lowestCosts;
            // Duplicates are removed, keeping the first occurrence. A year with no employed month
            // reports NoCoverage_NotEligible.
            CompleteCoverageStatus = complete.Any() ? complete.Distinct().ToList() : new List<AcaCoverageStatus> { employedMonths == 0 ? AcaCoverageStatus.NoCoverage_NotEligible : AcaCoverageStatus.Unspecified };

            if (employedMonths == 0)
            {
                OverallStatus = AcaShortCoverageStatusForFilter.WasNotEligible;
            }
            else if (!fullTimeMonths.Any(f => f))
            {
                OverallStatus = AcaShortCoverageStatusForFilter.NoCoverageRequired;
            }
            else
            {
                // The most serious problem of the year decides.
                var order = new[] { AcaShortCoverageStatusForFilter.NotAdequateOffer, AcaShortCoverageStatusForFilter.NoOfferMinAsNotValue, AcaShortCoverageStatusForFilter.NoOfferAffordable, AcaShortCoverageStatusForFilter.NoOfferAndDependents };
                // The first entry of the order that occurred in any month wins. AdequateOffer
                // results only when no full-time month had a problem.
                OverallStatus = order.Where(problems.Contains).DefaultIfEmpty(AcaShortCoverageStatusForFilter.AdequateOffer).First();
            }
        }

        /// <summary>
        /// The months (by short name) whose status in the list matches, e.g. "Jan-Mar, Jun".
        /// </summary>
        internal static string DescribeMonths(Func<int, bool> monthMatches)
        {
            // Runs of consecutive matching month indexes (0 is January) become one range. Matches
            // on 0, 1, 2 and 5 give "Jan-Mar, Jun", and no match gives an empty string.
            var parts = new List<string>();
            int month = 0;
            while (month < 12)
            {
                if (!monthMatches(month))
                {
                    month++;
                    continue;
                }
                var start = month;
                // Extends the current run while the next month also matches, without passing
                // December.
                while (month + 1 < 12 && monthMatches(month + 1))
                {
                    month++;
                }
                // Invariant culture keeps the month names the same on every machine.
                var startName = CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(start + 1);
                parts.Add(start == month ? startName : startName + "-" + CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(month + 1));
                month++;
            }
            return string.Join(", ", parts);
        }

        public EmployeeCoverageCollection Clone()
        {
            // The breakdown and the lowest-cost array stay shared with the original until a
            // calculation on either replaces them. The coverages are cloned one by one and the
            // lists are copied.
            var copy = (EmployeeCoverageCollection)MemberwiseClone();
            copy.Coverages = Coverages.Select(c => c.Clone()).ToList();
            copy.CompanyReportingCoverageByMonth = CompanyReportingCoverageByMonth?.ToList();
            copy.CompleteCoverageStatus = CompleteCoverageStatus.ToList();
            return copy;
        }
    }

    /// <summary>
    /// The month-by-month result of an employee's coverage year, January first.
    /// </summary>
    public class AcaFullYearCoverageBreakdown
    {
        /// <summary>
        /// Every month starts as not employed until SetMonth writes it.
        /// </summary>
        private readonly int[] dpiCodes = Enumerable.Repeat(DynamicsAcaEngine.NotEmployedCode, 12).ToArray();

        public AcaMonthlyCoverageStatusBreakdown MinimumEssentialCoverageSelfBreakdown { get; } = new AcaMonthlyCoverageStatusBreakdown();

        public AcaMonthlyCoverageStatusBreakdown MinimumEssentialCoverageDependentsBreakdown { get; } = new AcaMonthlyCoverageStatusBreakdown();

        public AcaMonthlyCoverageStatusBreakdown MinimumValueBreakdown { get; } = new AcaMonthlyCoverageStatusBreakdown();

        public List<AcaCoverageAvailability> SafeHarborCoverageAvailabilityBreakdown { get; } = Enumerable.Repeat(AcaCoverageAvailability.NoCoverageRequiredOtherReason, 12).ToList();

        public List<AcaSafeHarbor> SafeHarborMonthlyBreakdown { get; } = Enumerable.Repeat(AcaSafeHarbor.None, 12).ToList();

        public List<bool> NonFullTimeEnrolledInSelfInsuredMec { get; } = Enumerable.Repeat(false, 12).ToList();

        /// <summary>
        /// The coded result of each month (see <see cref="DynamicsAcaEngine"/>).
        /// </summary>
        public IReadOnlyList<int> DpiCodes => dpiCodes;

        /// <summary>
        /// Writes one month, index 0 to 11, into every per-month store at once so they stay
        /// aligned.
        /// </summary>
        internal void SetMonth(int month, int dpiCode, AcaCoverageStatus self, AcaCoverageStatus dependents, AcaCoverageStatus minimumValue,
            AcaCoverageAvailability safeHarborAvailability, AcaSafeHarbor safeHarbor, bool nonFullTimeSelfInsured)
        {
            dpiCodes[month] = dpiCode;
            MinimumEssentialCoverageSelfBreakdown.Set(month, self);
            MinimumEssentialCoverageDependentsBreakdown.Set(month, dependents);
            MinimumValueBreakdown.Set(month, minimumValue);
            SafeHarborCoverageAvailabilityBreakdown[month] = safeHarborAvailability;
            SafeHarborMonthlyBreakdown[month] = safeHarbor;
            NonFullTimeEnrolledInSelfInsuredMec[month] = nonFullTimeSelfInsured;
        }
    }

    /// <summary>
    /// Twelve statuses with January at index 0, each NotApplicable until set. An index outside 0 to
    /// 11 throws IndexOutOfRangeException.
    /// </summary>
    public class AcaMonthlyCoverageStatusBreakdown
    {
        private readonly AcaCoverageStatus[] statuses = Enumerable.Repeat(AcaCoverageStatus.NotApplicable, 12).ToArray();

        public AcaCoverageStatus GetStatusForMonth(int month)
        {
            return statuses[month];
        }

        internal void Set(int month, AcaCoverageStatus status)
        {
            statuses[month] = status;
        }
    }
}
