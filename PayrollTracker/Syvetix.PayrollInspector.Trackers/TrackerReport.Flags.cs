/*
 * Describes one tracker report: the name, description and SQL passed to the constructor, two
 * spreadsheet descriptions and three feature flags. The constructor sets every flag to false and
 * both spreadsheet descriptions to empty, so callers switch on only what a report needs.
 */
namespace Syvetix.PayrollInspector.Trackers {
    #region Using Statements

    using System.Data.SqlClient;
    using System.Dynamic;
    using Syvetix.GSUtils;
    using GSClientSecurityCommon.GSSecureService;

    #endregion

    public partial class TrackerReport {
        public bool RequiresGS { get; set; }
        public bool UsesStateTaxCodes { get; set; }
        public bool UsesTaxCodeCategory { get; set; }

        public TrackerReport(string reportName, string reportDescription, string sqlToCreateReport) {
            ReportName = reportName;
            ReportDescription = reportDescription;
            SqlToCreateReport = sqlToCreateReport;
            ReportSpreadsheetDescription = "";
            ReportSpreadsheetDescription2 = "";
            RequiresGS = false;
            UsesStateTaxCodes = false;
            UsesTaxCodeCategory = false;
        }
    }
}
