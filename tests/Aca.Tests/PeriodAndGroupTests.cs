/*
 * Checks the end-date rules and cloning of the period types and how a measurement group advances
 * its chain of periods. Also checks which codes make an employee a measurement-group member, how
 * an aggregate group merges one person's records from two companies, safe-harbor group membership
 * and conflicts, and the stored names of enum values that have a second spelling.
 * FullTimeStatusTests supplies the calendar-year schedule, weekday hours and the calculation run.
 * The aggregate test needs its two combining calls in order, with one list of combined groups
 * shared between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.AffordableCareAct;
using Xunit;

namespace Aca.Tests
{
    public class PeriodAndGroupTests
    {
        public static IEnumerable<object[]> PeriodEnds()
        {
            // Twelve months from November 1, 2023 end October 31, 2024.
            yield return new object[] { new AcaPeriodByMonths(new DateTime(2023, 11, 1), 12), new DateTime(2024, 10, 31) };
            // The day count is stored as the number of days after the start (the setup page
            // stores the chosen count minus one), so 89 gives a 90-day period.
            yield return new object[] { new AcaPeriodXDays(new DateTime(2024, 1, 1), 89), new DateTime(2024, 3, 30) };
            // Sixty days after November 1 is December 31, already a month end. In the next row, 89
            // days after January 1, 2024 is March 30 in the leap year, moved on to March 31.
            yield return new object[] { new AcaPeriodEndOfMonthAfterXDays(new DateTime(2023, 11, 1), 60), new DateTime(2023, 12, 31) };
            yield return new object[] { new AcaPeriodEndOfMonthAfterXDays(new DateTime(2024, 1, 1), 89), new DateTime(2024, 3, 31) };
            // A range ends on the date it was given.
            yield return new object[] { new AcaPeriodRange(new DateTime(2024, 1, 1), new DateTime(2024, 6, 30)), new DateTime(2024, 6, 30) };
        }

        [Theory]
        [MemberData(nameof(PeriodEnds))]
        public void PeriodEndFollowsItsLengthRuleAndMovesWithItsStart(AcaPeriod period, DateTime expectedEnd)
        {
            Assert.Equal(expectedEnd, period.EndDate);

            // Only the clone is moved. If Clone returned the same object, period.EndDate would
            // move too, and the comparison below would fail.
            var moved = (AcaPeriod)period.Clone();
            moved.StartDate = period.EndDate.AddDays(1);

            Assert.True(moved.EndDate > period.EndDate);
            if (period is AcaPeriodByMonths)
            {
                // By months the end follows the new start: November 1, 2024 plus twelve months,
                // less a day, is October 31, 2025.
                Assert.Equal(moved.StartDate.AddMonths(period.PeriodUnits).AddDays(-1), moved.EndDate);
            }
            else if (!(period is AcaPeriodEndOfMonthAfterXDays))
            {
                // The month-end kind is left out because rounding changes its span. Moved to
                // January 1, 2024, the 60-day one ends March 31, covering 91 days against the 61
                // from November 1 to December 31. The other kinds must keep their length.
                Assert.Equal(period.PeriodLength, moved.PeriodLength);
            }
        }

        [Fact]
        public void GroupCycleChainsItsPeriodsAndAdvancesOnlyToStartedPeriods()
        {
            var group = FullTimeStatusTests.CalendarYearGroup(2022);

            Assert.Equal(new DateTime(2023, 1, 1), group.AdministrativePeriod.StartDate);
            Assert.Equal(new DateTime(2023, 1, 31), group.AdministrativePeriod.EndDate);
            Assert.Equal(new DateTime(2023, 2, 1), group.StabilityPeriodForFullTimeStatus.StartDate);

            // The group may move because the 2023 measurement period has begun by June 1, 2023.
            // Each period shifts a year, and the previous start is kept in LastPeriodStartDate.
            Assert.True(group.MoveGroupToNextPeriod(new DateTime(2023, 6, 1)));
            Assert.Equal(new DateTime(2023, 1, 1), group.MeasurementPeriod.StartDate);
            Assert.Equal(new DateTime(2022, 1, 1), group.MeasurementPeriod.LastPeriodStartDate);
            Assert.Equal(new DateTime(2024, 2, 1), group.StabilityPeriodForNonFullTimeStatus.StartDate);

            // The 2024 measurement period has not begun by the same date, so a second call returns
            // false and leaves the group where it is.
            Assert.False(group.MoveGroupToNextPeriod(new DateTime(2023, 6, 1)));
            Assert.Equal(new DateTime(2023, 1, 1), group.MeasurementPeriod.StartDate);
        }

        /// <summary>
        /// The second row passes a lower-case class with a trailing space and a blank union and
        /// work state, and is still a member. SALARY fails on class, and TX fails on work state.
        /// </summary>
        [Theory]
        [InlineData("HOURLY", "LOCAL12", "None", true)]
        [InlineData("hourly ", "", "", true)]
        [InlineData("SALARY", "LOCAL12", "None", false)]
        [InlineData("HOURLY", "LOCAL12", "TX", false)]
        public void MeasurementGroupMembershipNeedsEveryKindOfCode(string employeeClass, string union, string workState, bool expected)
        {
            // The group lists employment class HOURLY, union "Any" and a blank work state; an
            // employee is a member only if each kind matches.
            var group = new DynamicsAcaMeasurementGroup();
            group.MeasurementGroupSetupCodes.Add(new DynamicsAcaMeasurementGroup.DynamicsCode("HOURLY", DynamicsAcaMeasurementGroup.DynamicsCodeType.EMPLOYMENT_CLASS, "TWO", false));
            group.MeasurementGroupSetupCodes.Add(new DynamicsAcaMeasurementGroup.DynamicsCode("Any", DynamicsAcaMeasurementGroup.DynamicsCodeType.UnionCode, "All", false));
            // A blank work state is the code "None".
            group.MeasurementGroupSetupCodes.Add(new DynamicsAcaMeasurementGroup.DynamicsCode("", DynamicsAcaMeasurementGroup.DynamicsCodeType.WorkState, "TWO", false));

            Assert.Equal(expected, group.IsGroupMember(employeeClass, union, workState));
        }

        [Fact]
        public void AggregateGroupCombinesThePersonOfTwoCompaniesIntoOneFullTimeEmployee()
        {
            // Two company copies of aggregate group 40: group 1 in company TWO and group 7 in
            // THREE.
            var companyGroupA = AggregateCopy("TWO", 1);
            var companyGroupB = AggregateCopy("THREE", 7);
            // E1 and X9 share the default SSN, which is listed below as a person working in
            // several companies; X10 has its own SSN.
            var inTwo = Employee("E1", "TWO", 1);
            var inThree = Employee("X9", "THREE", 7);
            var onlyInThree = Employee("X10", "THREE", 7, "999-00-0000");
            // Twenty hours a week in each company: forty together.
            FullTimeStatusTests.AddWeekdayHours(inTwo, new DateTime(2023, 1, 1), new DateTime(2023, 12, 31), 4m, "TWO");
            FullTimeStatusTests.AddWeekdayHours(inThree, new DateTime(2023, 1, 1), new DateTime(2023, 12, 31), 4m, "THREE");
            companyGroupA.Employees.Add(inTwo);
            companyGroupB.Employees.Add(inThree);
            companyGroupB.Employees.Add(onlyInThree);
            var aggregateGroup = new DynamicsAcaAggregateGroup("DYNAMICS", "Group");
            var combinedGroups = new List<DynamicsAcaMeasurementGroup>();
            var peopleInSeveralCompanies = new List<string> { "123-45-6789" };

            // Company A is handled first and B second, with the third argument false and then
            // true, and the same combinedGroups list is passed to both calls.
            aggregateGroup.HandleAggregateEmployeeCombining(new List<DynamicsAcaMeasurementGroup> { companyGroupA }, combinedGroups, false, peopleInSeveralCompanies, true, null);
            aggregateGroup.HandleAggregateEmployeeCombining(new List<DynamicsAcaMeasurementGroup> { companyGroupB }, combinedGroups, true, peopleInSeveralCompanies, true, null);

            Assert.Empty(companyGroupA.Employees);
            Assert.Equal(2, companyGroupB.Employees.Count);
            var combined = companyGroupB.Employees.OfType<DynamicsAcaEmployee>().Single(e => e.SSN == "123-45-6789");
            // The merged employee keeps each source record as company, employee ID and group, in
            // the order the companies were handled.
            Assert.Equal(new[] { "TWO:E1:1", "THREE:X9:7" }, combined.EmployeeCompanyGroupInfos.Select(i => $"{i.CompanyID}:{i.EmployeeID}:{i.GroupID}"));

            // The merged person works 40 hours a week and is full-time; X10 works 20 and is not.
            FullTimeStatusTests.Calculate(combined, companyGroupB, new DateTime(2024, 1, 15));
            FullTimeStatusTests.Calculate(onlyInThree, companyGroupB, new DateTime(2024, 1, 15));

            Assert.Equal(AcaEmployeeStatus.FullTime, combined.StatusForThisMeasurementPeriod);
            Assert.Equal(AcaEmployeeStatus.NonFullTime, onlyInThree.StatusForThisMeasurementPeriod);
        }

        private static DynamicsAcaMeasurementGroup AggregateCopy(string company, int groupID)
        {
            // Each copy takes its periods from its own new 2023 calendar-year group.
            var calendar = FullTimeStatusTests.CalendarYearGroup(2023);
            return new DynamicsAcaMeasurementGroup
            {
                GroupID = groupID,
                AggMeasurementGroupID = 40,
                CompanyCode = company,
                MeasurementPeriod = calendar.MeasurementPeriod,
                AdministrativePeriod = calendar.AdministrativePeriod,
                StabilityPeriodForFullTimeStatus = calendar.StabilityPeriodForFullTimeStatus,
                StabilityPeriodForNonFullTimeStatus = calendar.StabilityPeriodForNonFullTimeStatus
            };
        }

        private static DynamicsAcaEmployee Employee(string id, string company, int groupID, string ssn = "123-45-6789")
        {
            // SSN defaults to the value E1 and X9 share, which makes them one person.
            return new DynamicsAcaEmployee(id, "Pat Doe", company, "HOURLY", new DateTime(2015, 1, 5), AcaEmployeeStatus.NonFullTime, new DateTime(2022, 12, 31), false, false)
            {
                SSN = ssn,
                CompanyID = company,
                MemberOfGroupID = groupID
            };
        }

        [Theory]
        [InlineData("HOURLY", "MAIN", true)]
        [InlineData("HOURLY", " ", false)]
        [InlineData("SALARY", "MAIN", false)]
        public void SafeHarborGroupAcceptsAnEmployeeOnlyByEveryListedAttribute(string employeeClass, string location, bool expected)
        {
            // A rate-of-pay group listing class HOURLY and work location MAIN.
            var group = new SafeHarborGroup("Hourly main office", AcaSafeHarbor.RateOfPay.ToString(), 3);
            group.GroupValues.Add(new SafeHarborGroupValues(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.EmployeeClass.ToString(), "HOURLY"));
            group.GroupValues.Add(new SafeHarborGroupValues(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.WorkLocation.ToString(), "MAIN"));
            // The employee's location goes under the Location name, which stores as WorkLocation
            // (see the last test), so it is compared with the group's WorkLocation value. Position
            // and EmployeeType, which the group does not list, do not block membership; a blank
            // location does.
            var employee = new List<SafeHarborGroupValues>
            {
                new SafeHarborGroupValues(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.Position.ToString(), "CLERK"),
                new SafeHarborGroupValues(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.Location.ToString(), location),
                new SafeHarborGroupValues(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.EmployeeType.ToString(), "FullTimeRegular"),
                new SafeHarborGroupValues(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.EmployeeClass.ToString(), employeeClass)
            };

            Assert.Equal(AcaSafeHarbor.RateOfPay, group.SafeHarbor);
            Assert.Equal(expected, group.IsMemberOfGroup(employee));
        }

        [Theory]
        [InlineData("EmployeeClass", "HOURLY", true)]
        [InlineData("WorkLocation", "MAIN", true)]
        [InlineData("EmployeeClass", "SALARY", false)]
        public void SafeHarborGroupsConflictWhenAnEmployeeCouldBelongToBoth(string valueType, string value, bool expected)
        {
            // The stored group lists class HOURLY. An added group conflicts when one employee
            // could meet both: one also needing HOURLY, or one needing only location MAIN, which
            // an hourly employee at MAIN would meet. A SALARY group cannot overlap.
            var stored = new SafeHarborGroup("Hourly", AcaSafeHarbor.W2.ToString(), 5);
            stored.GroupValues.Add(new SafeHarborGroupValues("EmployeeClass", "HOURLY"));
            var added = new SafeHarborGroup();
            added.GroupValues.Add(new SafeHarborGroupValues(valueType, value));

            var conflicts = new SafeHarborGroupManager(new List<SafeHarborGroup> { stored }).DoesGroupConflictWithAnExistingGroup(added, out var conflict);

            Assert.Equal(expected, conflicts);
            // The conflicting stored group comes back through the out parameter, or null when
            // there is none.
            Assert.Equal(expected ? stored : null, conflict);
        }

        /// <summary>
        /// Each value has a second enum spelling, and ToString must give the name the database
        /// stores, such as WorkState for STATE_PROVINCE, the code type the measurement-group test
        /// uses.
        /// </summary>
        [Theory]
        [InlineData(Relationships.Self, "Self")]
        [InlineData(Relationships.SPOUSE, "Spouse")]
        [InlineData(DynamicsSafeHarborGroup.DynamicsSafeHarborGroupValues.Location, "WorkLocation")]
        [InlineData(DynamicsAcaMeasurementGroup.DynamicsCodeType.STATE_PROVINCE, "WorkState")]
        [InlineData(AcaEngine.BreakInServiceRule._26week, "TwentySixWeeks")]
        public void SecondSpellingsStoreUnderTheNameTheDatabaseUses(Enum value, string stored)
        {
            Assert.Equal(stored, value.ToString());
        }
    }
}
