/*
 * Holds the fixed description of one report: its name, display texts and the SQL that produces it.
 * All values are set by the constructor, and the private setters keep them read-only outside the
 * class.
 */
namespace Syvetix.PayrollInspector.Trackers
{
    public partial class TrackerReport
    {
        public string ReportName { get; private set; }
        public string ReportDescription { get; private set; }
        public string ReportSpreadsheetDescription { get; private set; }
        public string ReportSpreadsheetDescription2 { get; private set; }
        /// <summary>
        /// The SQL is only stored here as text; nothing in this class runs or checks it.
        /// </summary>
        public string SqlToCreateReport { get; private set; }

        /// <summary>
        /// Both spreadsheet descriptions are optional and default to empty strings rather than
        /// null.
        /// </summary>
        public TrackerReport(string reportName, string reportDescription, string sqlToCreateReport, string reportSpreadsheetDescription = "", string reportSpreadsheetDescription2 = "")
        {
            // Values are stored as passed, with no null or empty checks, so a null report name
            // stays null.
            this.ReportName = reportName;
            this.ReportDescription = reportDescription;
            this.SqlToCreateReport = sqlToCreateReport;
            this.ReportSpreadsheetDescription = reportSpreadsheetDescription;
            this.ReportSpreadsheetDescription2 = reportSpreadsheetDescription2;
        }
    }
}
