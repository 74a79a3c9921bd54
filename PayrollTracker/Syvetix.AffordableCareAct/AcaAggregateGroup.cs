using System.Collections.Generic;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// Companies that are reported together as one employer (an aggregated ALE group).
    /// </summary>
    public class AcaAggregateGroup
    {
        public string Name { get; set; }

        public List<Company> CompaniesInGroup { get; set; } = new List<Company>();

        public class Company
        {
            /// <summary>
            /// The company database name.
            /// </summary>
            public string ID { get; set; }

            public string Name { get; set; }

            public string EIN { get; set; }

            public bool UserHasDBPermissions { get; set; } = true;
        }

        /// <summary>
        /// The settings of an aggregate measurement group as stored in the system database.
        /// </summary>
        public class MeasurementGroupInfo
        {
            public int AggMeasurementGroupID { get; set; }

            public string Name { get; set; }

            public string CalculationPeriodUnits { get; set; }

            public int PeriodLength { get; set; }

            public System.DateTime StartDate { get; set; }

            public string WeekdayStart { get; set; }

            public int AdministrativePeriodLength { get; set; }

            public bool StabilityStartOnMonthAfterLength { get; set; }

            public int StabilityLengthFullTime { get; set; }

            public int StabilityLengthNonFullTime { get; set; }

            public bool IsAnySalaryStatus { get; set; }

            public bool IsAnyUnionCode { get; set; }

            public bool IsAnyWorkState { get; set; }

            /// <summary>
            /// A length in the group's period units, e.g. "12 Months"; null without units.
            /// </summary>
            public string PeriodUnitDescription(int length)
            {
                if (string.IsNullOrWhiteSpace(CalculationPeriodUnits))
                {
                    return null;
                }
                var units = CalculationPeriodUnits.Trim();
                if (length == 1 && units.EndsWith("s"))
                {
                    units = units.Substring(0, units.Length - 1);
                }
                return $"{length} {units}";
            }
        }
    }
}
