namespace Syvetix.PayrollInspector.Trackers
{
    #region Using Statements
    using System.Collections.Generic;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// A tracker's reports page: one TrackerReportControl per report, top to bottom. A tracker
    /// with no reports gets an empty page.
    /// </summary>
    public partial class TrackerReportsPage : UserControl {
        public TrackerReportsPage(List<TrackerReport> reports, string sqlConnectionString) {
            InitializeComponent();

            if (reports == null)
                return;
            foreach (TrackerReport report in reports) {
                flowReports.Controls.Add(new TrackerReportControl(report, sqlConnectionString));
            }
        }
    }
}
