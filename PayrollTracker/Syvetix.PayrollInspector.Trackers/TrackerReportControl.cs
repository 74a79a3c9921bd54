/*
 * Shows one tracker report as a clickable name above its description. Clicking it runs the
 * report's SQL and writes the result to a spreadsheet file in the temp folder. The click handler
 * opens a connection and a command that last only for one RunExcel call. RunExcel swaps the name
 * and description for a progress bar and a message, and fills a table. It can add lookup columns
 * from the local code list given to the constructor, then picks an unused file name and exports.
 * Its finally block always restores the name, the description and the default cursor.
 */
namespace Syvetix.PayrollInspector.Trackers
{
    #region Using Statements
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Syvetix.GSUtils;
    using GSClientSecurityCommon.GSSecureService;
    #endregion

    public partial class TrackerReportControl : UserControl {
        private TrackerReport report;
        private string connectionString;
        /// <summary>
        /// This list is optional; when it is null, RunExcel exports the query result unchanged,
        /// with no lookup columns.
        /// </summary>
        private List<BriefLocalCode4> gsLocalCodeLibrary;

        public TrackerReportControl(TrackerReport tReport, string sqlConnectionString,
            List<BriefLocalCode4> gsLocalCodes = null) {
            InitializeComponent();

            report = tReport;
            connectionString = sqlConnectionString;
            gsLocalCodeLibrary = gsLocalCodes;

            // Lay out the report
            llReportName.Text = report.ReportName;
            lblDescription.Text = report.ReportDescription;

            // hide stuff
            progReport.Visible = false;
            labMSG.Visible = false;
        }

        private void llReportName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();

                    using (SqlCommand com = new SqlCommand(report.SqlToCreateReport, conn))
                    {
                        RunExcel(com, report.ReportName, report.ReportSpreadsheetDescription, report.ReportSpreadsheetDescription2);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void RunExcel(SqlCommand scom, string name, string description, string description2 = "") {
            try {
                llReportName.Visible = false;
                lblDescription.Visible = false;

                labMSG.Text = "Producing report...";
                labMSG.ForeColor = System.Drawing.Color.Black;
                labMSG.Visible = true;

                progReport.Value = 0;
                progReport.Visible = true;
                progReport.Maximum = 50;
                
                this.Cursor = Cursors.WaitCursor;
                // Lets pending repaints run, so the message, the progress bar and the wait cursor
                // appear before the fill blocks the UI thread.
                Application.DoEvents();
                Application.DoEvents();

                DataTable datTabReport = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(scom);
                da.Fill(datTabReport);

                if (gsLocalCodeLibrary != null) {
                    datTabReport.Columns.Add("Friendly Name");
                    datTabReport.Columns.Add("State's Tax Code");
                    // Rows whose code has no entry in the list keep both new columns empty.
                    foreach (DataRow row in datTabReport.Rows) {
                        // get the orginal code we asssigned just to be sure it's trimmed
                        var gscode = (row["Syvetix Code"] == DBNull.Value) ? "" : (string)row["Syvetix Code"];
                        if (gscode != null) {
                            gscode = gscode.Trim();
                        }
                        // SingleOrDefault gives null when nothing matches and throws if two
                        // entries share the same LocalTax, which lands in the catch below.
                        var match = gsLocalCodeLibrary
                            .Where(row2 => row2.LocalTax == gscode)
                            .SingleOrDefault();
                        if (match != null) {
                            row["Friendly Name"] = match.FullFriendlyName.Trim();
                            row["State's Tax Code"] = match.PSDCode;
                        }
                    }
                    // The query must return a "Syvetix Code" column whenever a library is
                    // supplied; that column is dropped from the export.
                    datTabReport.Columns.Remove("Syvetix Code");
                }

                string filePathExcel = Path.Combine(Path.GetTempPath(), name + ".xls");
                // Picks the first free name: if Payroll.xls exists, it tries Payroll2.xls, then
                // Payroll3.xls, and so on.
                int idx = 2;
                while (File.Exists(filePathExcel))
                {
                    filePathExcel = Path.Combine(Path.GetTempPath(), string.Format("{0}{1}.xls", name, idx));
                    ++idx;
                }
                SqlUtils.WriteTableToExcel(datTabReport, filePathExcel, name, description, description2, progReport);
                // Clearing the text makes the finally block hide the message after a successful
                // export.
                labMSG.Text = "";

            }
            catch (System.Exception ex) {
                Logger.WriteToLog(ex, "Reports error");
                labMSG.Text = "Error while producing report.";
                labMSG.ForeColor = System.Drawing.Color.Red;
            }
            finally {
                progReport.Visible = false;
                // Shows the message only when it has text, so only an error message stays visible
                // after the run.
                labMSG.Visible = labMSG.Text.Length > 0;
                llReportName.Visible = true;
                lblDescription.Visible = true;
                this.Cursor = Cursors.Default;
            }
        }
    }
}
