using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A plan group that is offered automatically to the employees whose class, employment type,
    /// position and work location match its options. An option list that is empty accepts every
    /// value.
    /// </summary>
    public class AutoOffer
    {
        public int PlanGroupID { get; set; }

        public string PlanGroupName { get; set; }

        public string EmployeeOnlyCode { get; set; }

        public bool AutoAssign { get; set; }

        public List<string> EmployeeClasses { get; } = new List<string>();

        public List<string> EmploymentTypes { get; } = new List<string>();

        public List<string> Positions { get; } = new List<string>();

        public List<string> WorkLocations { get; } = new List<string>();

        public List<HistoricalAutoOfferCost> HistoricalAutoOfferCosts { get; } = new List<HistoricalAutoOfferCost>();

        public bool IsMember(string employeeClass, string position, string location, string employmentType)
        {
            return Accepts(EmployeeClasses, employeeClass)
                && Accepts(Positions, position)
                && Accepts(WorkLocations, location)
                && Accepts(EmploymentTypes, employmentType);
        }

        private static bool Accepts(List<string> options, string value)
        {
            var normalized = string.IsNullOrWhiteSpace(value) ? "None" : value.Trim();
            return options.Count == 0 || options.Any(o => string.Equals(o?.Trim(), normalized, StringComparison.OrdinalIgnoreCase) || string.Equals(o?.Trim(), "Any", StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// The monthly employee-only cost of an automatically offered plan over a date range.
    /// </summary>
    public class HistoricalAutoOfferCost
    {
        public string Code { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public decimal Cost { get; set; }
    }
}
