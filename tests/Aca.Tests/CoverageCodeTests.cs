using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IDpiDataSource.Models;
using Syvetix.AffordableCareAct;
using Xunit;

namespace Aca.Tests
{
    public class CoverageCodeTests
    {
        /// <summary>
        /// Month arrays are zero-based, so index 5 is June and index 9, read in a later test, is
        /// October.
        /// </summary>
        private const int June = 5;

        /// <summary>
        /// Builds employee "500" for 2023, the same ID the wage rows of the affordability test use.
        /// Tests pass DateTime.MaxValue for both span ends when the employee is meant to be
        /// non-full-time all year.
        /// </summary>
        private static DynamicsAcaEmployee Employee(DateTime hireDate, DateTime fullTimeFrom, DateTime fullTimeTo)
        {
            var employee = new DynamicsAcaEmployee("500", "Sam Roe", "TWO", "HOURLY", hireDate, AcaEmployeeStatus.FullTime, new DateTime(2022, 12, 31), false, false)
            {
                EligibilityBreakdown = new AcaMonthlyEligibilityBreakdown(2023)
            };
            // The whole year is marked non-full-time first and the full-time span is set after it,
            // so months outside the span keep the non-full-time status. With a September full-time
            // start, the later test expects June to read 1H with 2B.
            employee.EligibilityBreakdown.SetMonthlyStatusDetail(new DateTime(2023, 1, 1), new DateTime(2023, 12, 31), AcaEmployeeStatus.NonFullTime);
            employee.EligibilityBreakdown.SetMonthlyStatusDetail(fullTimeFrom, fullTimeTo, AcaEmployeeStatus.FullTime);
            return employee;
        }

        /// <summary>
        /// Offers of the plan "MED" at the given levels; the employee-only level costs the given
        /// monthly amount.
        /// </summary>
        private static EmployeeCoverageCollection Offers(string levels, decimal employeeOnlyCost, bool minimumValue, bool enrolled, bool selfInsured = false, DateTime? from = null)
        {
            // One employee-only coverage object serves the "MED" level and is referenced by every
            // other level through EmployeeOnlyGroupCoverage. Only this object carries the
            // minimum-value and self-insured flags.
            var employeeOnly = new CoverageInformation { Code = "MED", Category = CoverageCategory.EmployeeOnly, ProvidesMinimumEssentialCoverage = true, ProvidesMinimumValue = minimumValue, IsSelfInsuredCoverage = selfInsured };
            var coverages = new EmployeeCoverageCollection();
            foreach (var level in levels.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var coverage = level == "MED" ? employeeOnly : new CoverageInformation
                {
                    Code = level,
                    Category = level == "MEDFAM" ? CoverageCategory.Family : level == "MEDCH" ? CoverageCategory.EmployeeChild : CoverageCategory.EmployeeSpouse,
                    ProvidesMinimumEssentialCoverage = true,
                    EmployeeOnlyGroupCoverage = employeeOnly
                };
                // Each offer runs from the given start, January 1 by default, to the end of the
                // year. Other levels cost three times the employee-only amount, e.g. 150 a month
                // when it is 50. Only the "MED" level is enrolled, and only when enrolled is true.
                coverages.Coverages.Add(new EmployeeCoverageInformation(from ?? new DateTime(2023, 1, 1), new DateTime(2023, 12, 31), coverage)
                {
                    EmployeeCost = level == "MED" ? employeeOnlyCost : employeeOnlyCost * 3,
                    Frequency = AcaFrequency.Monthly,
                    EnrollmentOption = enrolled && level == "MED" ? AcaCoverageEnrollmentOption.Enrolled : AcaCoverageEnrollmentOption.NotEnrolled
                });
            }
            return coverages;
        }

        /// <summary>
        /// The stored form of the year, read back the way the results screens read it.
        /// </summary>
        private static AcaCoverageResult StoredResult(DynamicsAcaEmployee employee)
        {
            // The breakdown must be calculated before FullYearMonthlyBreakdown and the lowest
            // minimum-value cost are read.
            employee.EmployeeCoverages.CalculateBreakdownForYear(employee, CancellationToken.None);
            var breakdown = employee.EmployeeCoverages.FullYearMonthlyBreakdown;
            // Line14Codes and Line16Codes are not set here, so the assertions check what
            // AcaCoverageResult derives from the stored DPI codes, safe-harbor statuses and costs.
            return new AcaCoverageResult
            {
                Year = employee.EmployeeCoverages.Year,
                DPICoverageCodes = breakdown.DpiCodes.ToList(),
                SafeHarborStatuses = breakdown.SafeHarborMonthlyBreakdown.ToList(),
                MinimumValueCost = employee.EmployeeCoverages.LowestEmployeeCostPerMonthThatProvidesMinimumValue.ToList()
            };
        }

        /// <summary>
        /// Rows give levels, employee-only cost, minimum value, enrolled, full-time and the
        /// expected June codes. Compared pairs: a family offer at 50 gives 1A but at 200 gives 1E,
        /// and enrolling at 200 adds 2C. An offer without minimum value gives 1F. A non-full-time
        /// employee offered MED gives 1B with 2B.
        /// </summary>
        [Theory]
        [InlineData("", 50, true, false, true, "1H", "")]
        [InlineData("MED", 50, true, false, true, "1B", "2G")]
        [InlineData("MED,MEDCH", 50, true, false, true, "1C", "2G")]
        [InlineData("MED,MEDSP", 50, true, false, true, "1D", "2G")]
        [InlineData("MED,MEDFAM", 50, true, false, true, "1A", "2G")]
        [InlineData("MED,MEDFAM", 200, true, false, true, "1E", "")]
        [InlineData("MED,MEDFAM", 200, true, true, true, "1E", "2C")]
        [InlineData("MED", 50, false, false, true, "1F", "")]
        [InlineData("MED", 50, true, false, false, "1B", "2B")]
        public void CoverageMonthGetsTheCodesItsOfferImplies(string levels, decimal employeeOnlyCost, bool minimumValue, bool enrolled, bool fullTime, string line14, string line16)
        {
            // The full-time case is full-time for all of 2023; the other case is given no
            // full-time span.
            var employee = fullTime
                ? Employee(new DateTime(2015, 1, 5), new DateTime(2023, 1, 1), new DateTime(2023, 12, 31))
                : Employee(new DateTime(2015, 1, 5), DateTime.MaxValue, DateTime.MaxValue);
            employee.EmployeeCoverages = Offers(levels, employeeOnlyCost, minimumValue, enrolled);

            var result = StoredResult(employee);
            var fromBreakdown = DynamicsAcaEngine.GetAca1095Lines14To16ResultsFromBreakdown(employee.EmployeeCoverages, null, false);

            Assert.Equal(line14, result.Line14Codes[June]);
            Assert.Equal(line16, result.Line16Codes[June]);
            Assert.Equal(line14, fromBreakdown[June].Line14Code);
            // IsEnrolled follows the enrollment of the MED level, the only level Offers can
            // enroll.
            Assert.Equal(enrolled, result.IsEnrolled);
        }

        [Fact]
        public void MonthsBeforeHireAndBeforeFullTimeAreReportedAsSuch()
        {
            // Hired May 10 and full-time from September 1, with the offer starting September 1.
            // January falls before hire, June after hire but before full-time, and October inside
            // the offer.
            var employee = Employee(new DateTime(2023, 5, 10), new DateTime(2023, 9, 1), new DateTime(2023, 12, 31));
            employee.EmployeeCoverages = Offers("MED", 50, true, false, from: new DateTime(2023, 9, 1));

            var result = StoredResult(employee);

            Assert.Equal(new[] { "1H", "2A" }, new[] { result.Line14Codes[0], result.Line16Codes[0] });
            Assert.Equal(new[] { "1H", "2B" }, new[] { result.Line14Codes[June], result.Line16Codes[June] });
            Assert.Equal(new[] { "1B", "2G" }, new[] { result.Line14Codes[9], result.Line16Codes[9] });
            Assert.True(result.WasFullTimeThisYear);
            // October's lowest minimum-value cost is the employee-only cost of 50 a month.
            Assert.Equal(50m, employee.EmployeeCoverages.LowestEmployeeCostPerMonthThatProvidesMinimumValue[9]);
            // Only the employee was offered coverage, not their children.
            Assert.Equal("NoOfferAndDependents", employee.OverallCoverageStatus);
        }

        [Fact]
        public void NeverFullTimeEmployeeEnrolledInSelfInsuredCoverageIsReportedAs1GAllYear()
        {
            // No full-time span and one enrolled, self-insured MED offer for the whole year, so
            // every month, not only June, must read 1G.
            var employee = Employee(new DateTime(2015, 1, 5), DateTime.MaxValue, DateTime.MaxValue);
            employee.EmployeeCoverages = Offers("MED", 50, true, true, selfInsured: true);

            var result = StoredResult(employee);

            Assert.All(result.Line14Codes, code => Assert.Equal("1G", code));
            Assert.True(result.IsNonFullTimeSelfInsured);
            Assert.True(employee.EmployeeCoverages.WasNonFullTimeEnrolledInSelfInsuredCoverage);
            Assert.Equal("NoCoverageRequired", employee.OverallCoverageStatus);
        }

        [Theory]
        [InlineData(AcaSafeHarbor.W2, 150, "2F")]
        [InlineData(AcaSafeHarbor.W2, 190, "")]
        [InlineData(AcaSafeHarbor.RateOfPay, 110, "2H")]
        [InlineData(AcaSafeHarbor.RateOfPay, 120, "")]
        public void OfferIsAffordableWhenTheEmployeeOnlyCostFitsTheSafeHarbor(AcaSafeHarbor safeHarbor, decimal employeeOnlyCost, string line16)
        {
            // Full-time all year with MED and MEDFAM offered. MEDFAM costs three times the
            // employee-only amount, so the rows differ only in the employee-only cost that is
            // compared with the safe-harbor limit.
            var employee = Employee(new DateTime(2015, 1, 5), new DateTime(2023, 1, 1), new DateTime(2023, 12, 31));
            // The safe harbor is passed by its enum name; PeriodAndGroupTests checks that the
            // group parses such a string back into SafeHarbor.
            employee.SafeHarborGroup = new SafeHarborGroup("Group", safeHarbor.ToString(), 1);
            employee.EmployeeCoverages = Offers("MED,MEDFAM", employeeOnlyCost, true, false);
            // W-2 wages of 24,000 a year: 9.12% (2023) is 182.40 a month. A rate of 10 an hour:
            // 130 hours is 1,300 a month, 9.12% of it 118.56.
            var wages = new AcaW2HoursSummaryModel { EmployeeID = "500" };
            // Both wage sources are filled for every month, 2,000 of federal wages and a rate of
            // 10 an hour, so the group's safe harbor decides which source the limit comes from.
            for (int month = 1; month <= 12; month++)
            {
                // FederalWages is zero-based, while the loop's month runs from 1 to 12.
                wages.FederalWages[month - 1] = 2000m;
                employee.FillYearlyWagesFromRateOfPay(new AcaRateOfPayHoursModel { EmployeeID = "500", Year = 2023, Month = month, Paycode = "HOUR", PayType = MonthlyWage.PayType.Hourly, PayRate = 10m }, employee.HireDate, "TWO", null);
            }
            employee.FillYearlyWagesFromHistory(wages, 2023, employee.HireDate);

            var result = StoredResult(employee);

            Assert.Equal(line16, result.Line16Codes[June]);
            Assert.Equal(line16 == "" ? "NoOfferAffordable" : "AdequateOffer", employee.OverallCoverageStatus);
        }
    }
}
