using System.ComponentModel;

namespace IDpiDataSource
{
    /// <summary>
    /// Setting choices of the data sources. Where two spellings of a choice exist they share one
    /// value.
    /// </summary>
    public static class DpiEnums
    {
        /// <summary>
        /// Where a new hire's initial measurement period starts. Stored by number.
        /// </summary>
        public enum MeasurementPeriodStart
        {
            [Description("Date of Hire")]
            DateOfHire = 0,
            [Description("Nearest First Of Month")]
            NearestFirstOfMonth = 1,
            [Description("Adjusted Date of Hire")]
            AdjustedHireDate = 2,
            [Description("Nearest 1st of Month (Adj)")]
            NearestFirstOfMonthAdj = 3
        }

        /// <summary>
        /// When a terminated employee's coverage ends.
        /// </summary>
        public enum CoverageEndDate
        {
            DateCoverageLapsed,
            DateOfTermination,
            EndOfTerminationMonth,
            LastDayOfTerminatedMonth = EndOfTerminationMonth,
            AdjustedHireDate,
            LastDayOfTerminatedYear,
            LastDayOfOfferPeriod,
            Invalid
        }

        /// <summary>
        /// The employee field whose values make new hires automatically full time.
        /// </summary>
        public enum AutoFullTimeDeterminationField
        {
            Unset,
            None,
            EmployeeClass,
            Class = EmployeeClass,
            EmployeeClasses = EmployeeClass,
            EmployeeType,
            Type = EmployeeType,
            TypeOfEmployment = EmployeeType,
            Department,
            Position
        }

        /// <summary>
        /// The result filter of the recommended codes trackers; its name is the filter text.
        /// </summary>
        public enum RecommendedCodesResultsFilters
        {
            All
        }
    }
}
