using System;

namespace Syvetix.AffordableCareAct
{
    public static class PeriodHelper
    {
        /// <summary>
        /// True for a date from today through the same day next month.
        /// </summary>
        public static bool IsWithinNextMonth(DateTime date)
        {
            var today = DateTime.Today;
            return date.Date >= today && date.Date <= today.AddMonths(1);
        }
    }
}
