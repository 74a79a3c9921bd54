using System;
using System.Collections.Generic;
using System.Linq;
using IDpiDataSource.Models;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A covered individual of an employee with the date ranges they were covered, possibly edited
    /// by the user.
    /// </summary>
    public class AcaCoveredIndividualUserEdit
    {
        public AcaDependent Dependent { get; set; }

        public EmployeeCoverageCollection EmployeeCoverages { get; set; }

        public List<AcaPeriod> CoveredDates { get; private set; } = new List<AcaPeriod>();

        public bool ContainsUserEdits { get; set; }

        public Relationships Relationship => Dependent.Relationship;

        public string FirstName => Dependent.FirstName;

        public string LastName => Dependent.LastName;

        /// <summary>
        /// For each month of the year (January first), whether the individual was covered for at
        /// least one day of it under a self-insured plan the employee was enrolled in. Without the
        /// employee's coverages, the covered dates alone decide.
        /// </summary>
        public bool[] GetSelfInsuredCoveredMonths(int year, IAcaSettingsStore store)
        {
            var months = new bool[12];
            for (int month = 0; month < 12; month++)
            {
                var first = new DateTime(year, month + 1, 1);
                var last = first.AddMonths(1).AddDays(-1);
                if (!CoveredDates.Any(p => p.StartDate.Date <= last && p.EndDate.Date >= first))
                {
                    continue;
                }
                months[month] = EmployeeCoverages == null
                    || EmployeeCoverages.Coverages.Any(c => c.Coverage != null && c.Coverage.IsSelfInsuredCoverage
                        && c.IsEnrolled
                        && c.CoverageStartDate.Date <= last && (c.CoverageEndDate.Date >= first || c.CoverageEndDate.Year <= 1900));
            }
            return months;
        }

        public AcaCoveredIndividualUserEdit Clone()
        {
            var copy = (AcaCoveredIndividualUserEdit)MemberwiseClone();
            copy.Dependent = Dependent?.Clone();
            copy.CoveredDates = CoveredDates.Select(p => (AcaPeriod)p.Clone()).ToList();
            return copy;
        }
    }
}
