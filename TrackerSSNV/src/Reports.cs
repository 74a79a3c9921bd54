/*
 * Builds the social security number verification report: a SQL query joins stored tracker results
 * to a caller-supplied employee view, and the result is wrapped in a TrackerReport with a
 * last-inspected note.
 */
using System;
using Syvetix.PayrollInspector;

namespace Syvetix.PayrollInspector.Trackers.TrackerSSNV
{
    class Reports
    {
        /// <summary>
        /// Only result rows whose BatchID is greater than this value appear in the report.
        /// </summary>
        private static int minBatchID = 319;

        public static TrackerReport SSNVResultsReport(string employeeView, DateTime lastChecked)
        {
            // SOCSCNUM is split 3-2-4 with dashes, so nine characters ABCDEFGHI become
            // ABC-DE-FGHI, and any ErrorCode other than 'Valid' is shown as 'Needs Update'.
            var sql = "SELECT r.EmployeeID [Employee ID], e.LASTNAME [Last Name], e.FRSTNAME [First Name], SUBSTRING(SOCSCNUM, 1,3) + '-' + SUBSTRING(SOCSCNUM, 4,2) + '-' + SUBSTRING(SOCSCNUM, 6,4) [Social Security Number], \n" +
                            "Result = CASE r.ErrorCode WHEN 'Valid' THEN 'Valid' ELSE 'Needs Update' END, \n" +
                            "r.ErrorString Issue\n" +
                            "FROM GS_SSNVTrackerResults r\n" +
                            "INNER JOIN {0} e ON\n" +
                            "e.EMPLOYID = r.EmployeeID\n" +
                            "WHERE r.BatchID > {1}";

            // The inner Format keeps the placeholder by substituting the literal "{0}" and fills
            // {1} with 319, so the outer Format inserts the view name into the join.
            return new TrackerReport("Social Security Number Verification Results", "A report detailing employees with possible issues with their social security number.", string.Format(string.Format(sql, "{0}", minBatchID), employeeView), string.Format("Last Inspected: {0}", lastChecked.ToString()), "");
        }
    }
}
