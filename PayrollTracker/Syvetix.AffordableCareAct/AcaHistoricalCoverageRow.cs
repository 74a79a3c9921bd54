using System;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// The employee-only cost of a code over a date range.
    /// </summary>
    public class AcaHistoricalCoverageRow
    {
        public string Code { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public decimal Value { get; set; }
    }
}
