using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.TimeTools;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A GP benefit or deduction code set up for ACA: its coverage level, whether it is minimum
    /// essential coverage and of minimum value, and the employee-only code of its plan group, whose
    /// cost decides affordability. One code can stand at several levels; code and level identify an
    /// entry.
    /// </summary>
    public class CoverageInformation
    {
        private CoverageInformation employeeOnlyGroupCoverage;

        public string Code { get; set; }

        public string Description { get; set; }

        public CoverageCategory Category { get; set; }

        /// <summary>
        /// The employee-only coverage of the plan group; an employee-only coverage is its own.
        /// </summary>
        public CoverageInformation EmployeeOnlyGroupCoverage
        {
            get { return Category == CoverageCategory.EmployeeOnly && employeeOnlyGroupCoverage == null ? this : employeeOnlyGroupCoverage; }
            set { employeeOnlyGroupCoverage = value; }
        }

        /// <summary>
        /// The plan group of the coverage (GS_AcaSettings_PlanGroups.PlanGroupID as text).
        /// </summary>
        public string PlanGroupID { get; set; }

        public bool ProvidesMinimumEssentialCoverage { get; set; }

        public bool ProvidesMinimumValue { get; set; }

        public bool IsSelfInsuredCoverage { get; set; }

        public bool IsSpousalOffered { get; set; }

        public DateTime DefaultStartDate { get; set; }

        public DateTime DefaultEndDate { get; set; }

        public AcaFrequency DefaultFrequency { get; set; } = AcaFrequency.Monthly;

        /// <summary>
        /// The employee's deduction per pay period of <see cref="DefaultFrequency"/>.
        /// </summary>
        public decimal DefaultEmployeeCost { get; set; }

        public decimal DefaultEmployerCost { get; set; }

        /// <summary>
        /// Days from hire until the employee may enroll.
        /// </summary>
        public int WaitingPeriod { get; set; }

        /// <summary>
        /// The company database the code was read from.
        /// </summary>
        public string SourceID { get; set; }

        /// <summary>
        /// Count 53 weekly (27 biweekly) pay periods in a year instead of 52 (26).
        /// </summary>
        public bool UseHigherNumberOfWeeksForCalculatingCost { get; set; }

        /// <summary>
        /// The employee-only monthly cost over time.
        /// </summary>
        public Timeline<decimal> HistoricalDefaultEEOnlyPrice { get; set; }

        public bool DeleteOnSave { get; set; }

        public decimal MonthlyDefaultEmployeeCostFromGP => DefaultEmployeeCost * PayPeriodsPerYear(DefaultFrequency, UseHigherNumberOfWeeksForCalculatingCost) / 12m;

        /// <summary>
        /// A level other than employee-only needs the employee-only coverage it belongs to.
        /// </summary>
        public bool IsValidSetup => Category == CoverageCategory.EmployeeOnly
            || (employeeOnlyGroupCoverage != null && employeeOnlyGroupCoverage.Category == CoverageCategory.EmployeeOnly);

        public static int SortCompare(CoverageInformation c1, CoverageInformation c2)
        {
            return c1 == null ? 1 : c2 == null ? -1 : string.Compare(c1.Code, c2.Code, StringComparison.Ordinal);
        }

        /// <summary>
        /// Points the employee-only link at the entry of the given list with the linked code, so
        /// the entries of one list refer to each other rather than to copies.
        /// </summary>
        public void MapThisCoverageToAssociatedCoverages(IEnumerable<CoverageInformation> associatedCoverages)
        {
            if (Category == CoverageCategory.EmployeeOnly || employeeOnlyGroupCoverage == null)
            {
                return;
            }
            var match = associatedCoverages.FirstOrDefault(c => c.Category == CoverageCategory.EmployeeOnly && c.Code == employeeOnlyGroupCoverage.Code);
            if (match != null)
            {
                employeeOnlyGroupCoverage = match;
            }
        }

        public CoverageInformation Clone()
        {
            return (CoverageInformation)MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            var other = obj as CoverageInformation;
            return other != null && other.Code == Code && other.Category == Category;
        }

        public override int GetHashCode()
        {
            return (Code ?? string.Empty).GetHashCode() ^ Category.GetHashCode();
        }

        public override string ToString()
        {
            return Code;
        }

        /// <summary>
        /// Pay periods in a year for a GP frequency; a miscellaneous frequency counts as monthly.
        /// </summary>
        internal static decimal PayPeriodsPerYear(AcaFrequency frequency, bool useHigherNumberOfWeeks)
        {
            switch (frequency)
            {
                case AcaFrequency.Weekly:
                    return useHigherNumberOfWeeks ? 53m : 52m;
                case AcaFrequency.Biweekly:
                    return useHigherNumberOfWeeks ? 27m : 26m;
                case AcaFrequency.Semimonthly:
                    return 24m;
                case AcaFrequency.Quarterly:
                    return 4m;
                case AcaFrequency.Semiannually:
                    return 2m;
                case AcaFrequency.Annually:
                    return 1m;
                default:
                    return 12m;
            }
        }
    }
}
