using System;

namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    /// <summary>
    /// Holds the report definitions for this tracker.
    /// </summary>
    class Reports
    {
        /// <summary>
        /// The report shows one row per employee result, with readable result text and a single
        /// suggestion.
        /// </summary>
        public static TrackerReport EEAddressResultsReport(string employeeView, DateTime lastChecked)
        {
            // {0} is replaced by the filtered employee view. In the WHERE, the grouped subquery
            // selects the highest suggestion ID of the result's own ID, and the IS NULL branch keeps
            // results that have no suggestion. An employee with several suggestions therefore
            // appears once, with a single suggestion. Correct, invalid and foreign results show a
            // fixed text in place of a suggestion.
            string baseSQL = "SELECT r.EmployeeID [Employee ID], e.LASTNAME [Last Name], e.FRSTNAME [First Name],\n" +
	                        "Result = CASE r.Result \n\t\t" +
	                        "WHEN 'AddressIsCorrect' THEN 'Verified'\n                        \t\t" +
	                        "WHEN 'InvalidAddress' THEN 'Invalid Address'\n\t                        \t" +
	                        "WHEN 'ForeignAddress' THEN 'Foreign Address'\n                        \t\t" +
	                        "WHEN 'MajorAddressSuggestion' THEN 'Major Address Suggestion'\n\t\t                        " +
	                        "WHEN 'MinorAddressSuggestion' THEN 'Minor Address Suggestion'\n" +
	                        "WHEN 'UncertainAddressSuggestion' THEN 'Uncertain Address Suggestion'\n" +
	                        "WHEN 'MoveUpdateFound' THEN 'Move Update(s) Found'\n\t\t" +
	                        "ELSE r.Result END,\n\t                        " +
	                        "r.CurrentAddressString [Current Address],\n\t                        " +
	                        "[Suggested Fix] = CASE r.Result\n\t\t                        " +
	                            "WHEN 'AddressIsCorrect' THEN ''\n                        \t\t" +
	                            "WHEN 'InvalidAddress' THEN 'No Suggestions'\n\t\t                        " +
	                            "WHEN 'ForeignAddress' THEN 'No Suggestions'\n\t                        " +
	                        "ELSE s.SuggestedAddressString END\n" +
                        "FROM GS_EEAddressTrackerResults r \n" +
                        "INNER JOIN {0} e\n\t\t\t\t\t\t\t" +
	                        "ON r.EmployeeID = e.EMPLOYID\n" +
                        "LEFT JOIN GS_EEAddressTrackerResultSuggestions s\n\t\t\t\t\t\t\t" +
	                        "ON r.AddressTrackerResults_ID = s.AddressTrackerResults_ID\n" +
						"WHERE s.AddressTrackerResultSuggestions_ID IN (\n" +
							"SELECT MAX(s.AddressTrackerResultSuggestions_ID) ID FROM GS_EEAddressTrackerResultSuggestions s\n" +
							"WHERE s.AddressTrackerResults_ID = r.AddressTrackerResults_ID\n" +
							"GROUP BY EmployeeID\n" +
						") OR s.AddressTrackerResultSuggestions_ID IS NULL\n" +
						"ORDER BY r.EmployeeID ASC";

            // The subtitle shows the time of the last inspection in the default ToString format.
            return new TrackerReport("Employee Address Verification Results", 
                "A report detailing the results of the address verification.", string.Format(baseSQL, employeeView), 
                string.Format("Last Inspected: {0}", lastChecked.ToString()));
        }
    }
}
