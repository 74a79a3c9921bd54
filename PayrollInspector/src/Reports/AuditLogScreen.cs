/*
 * Shows a remote audit log page in an embedded browser and reloads it whenever the date range or
 * the Normal/Verbose choice changes. Each picker change, and each flip of the radio group, goes
 * through RefreshAndShowPanel to RefreshLog. RefreshLog hides the browser, builds the query URL,
 * logs it and navigates. The browser's Navigating, ProgressChanged and DocumentCompleted events
 * then share the loading panel and progress bar: they reset the bar, advance it, and finally show
 * the page and hide the panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using Syvetix.PayrollInspector.SettingsScreensAndControls;

namespace Syvetix.PayrollInspector.Reports
{
    /// <summary>
    /// Shows the audit log web page inside an embedded browser, with a loading panel while each
    /// request runs.
    /// </summary>
    public class AuditLogScreen : UserControl
    {
        /// <summary>
        /// Placeholders are filled in order: registration key, visibility, database name, from date
        /// and to date.
        /// </summary>
        private string logPage = "https://www.auditservice.example/webservices/efpgeocodeservice/utilpages/logging.aspx?RegCode={0}&Visibility={1}&TheirCompanyID={2}&From={3}&To={4}";
        /// <summary>
        /// Same page with no query string; the constructor loads it before the date assignments
        /// start the first filtered request.
        /// </summary>
        private string basePage = "https://www.auditservice.example/webservices/efpgeocodeservice/utilpages/logging.aspx";
        private System.ComponentModel.IContainer components;

        
        /// <summary>
        /// Public, so code outside this control can reach the browser directly.
        /// </summary>
        public WebBrowser ieWebReport;
        private Panel panel1;
        private RadioButton rbVerbose;
        private RadioButton rbNormal;
        private Label label4;
        private Label logFromLabel;
        private DateTimePicker auditLogDateFrom;
        private Label logToLabel;
        private DateTimePicker auditLogDateTo;
        /// <summary>
        /// The designer never sets Visible to false, so this panel shows from construction until
        /// the first DocumentCompleted.
        /// </summary>
        private Panel auditLoadingPanel;
        private Label auditLoadingLabel2;
        private ProgressBar auditLogProgress;
        private Label auditLoadingLabel;

        public AuditLogScreen()
        {
            InitializeComponent();
            // In the designer, stop here so no page loads and no date change handler runs.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;

            ieWebReport.Navigate(basePage);
            // Each of these assignments raises ValueChanged, which calls RefreshLog, so the log
            // loads during construction. The default range runs from one day before now to one day
            // after.
            auditLogDateFrom.Value = DateTime.Now.AddDays(-1);
            auditLogDateTo.Value = DateTime.Now.AddDays(1);

        }

        public void RefreshLog()
        {
            // The browser stays hidden until ieWebReport_DocumentCompleted shows it again.
            ieWebReport.Hide();
            // If MainForm.s is null, nothing loads and the browser stays hidden.
            if (MainForm.s != null)
            {
                // Starting from zero lets the bar track only this request.
                auditLogProgress.Value = 0;
                // Dates use the invariant culture's short date pattern, so their text does not depend on the machine's regional settings.
                string fullLogPath = string.Format(logPage, MainForm.Registration.RegistrationKey, rbVerbose.Checked ? "AdvancedOnly" : "All", MainForm.databaseName, auditLogDateFrom.Value.ToString("d", CultureInfo.InvariantCulture), auditLogDateTo.Value.ToString("d", CultureInfo.InvariantCulture));
                // Visibility follows the radio choice: Verbose logs as TooltechOnly and Normal as
                // TheirCompanyAdministrator, matching the AdvancedOnly/All value in the URL.
                TheirCompanyLogger.For(null).LogFullEvent(null, "Application.AuditLog", null, null, EventInitiators.Unspecified, "Showing audit log", fullLogPath, rbVerbose.Checked ? EventReportVisibility.TooltechOnly : EventReportVisibility.TheirCompanyAdministrator, null, null);
                // Set here as well, so a direct public call to RefreshLog also shows the panel.
                auditLoadingPanel.Visible = true;

                ieWebReport.Navigate(fullLogPath);

            }
        }

        

        /// <summary>
        /// Only Normal has a handler. Both buttons are in one group, so switching to Verbose also
        /// unchecks Normal and fires this.
        /// </summary>
        private void rbNormal_CheckedChanged(object sender, EventArgs e)
        {
            RefreshAndShowPanel();
        }

        private void auditLogDateFrom_ValueChanged(object sender, EventArgs e)
        {
            RefreshAndShowPanel();
        }

        private void auditLogDateTo_ValueChanged(object sender, EventArgs e)
        {
            RefreshAndShowPanel();
        }

        /// <summary>
        /// The panel is shown even if RefreshLog then loads nothing because MainForm.s is null; it
        /// stays up until a later DocumentCompleted.
        /// </summary>
        private void RefreshAndShowPanel()
        {
            auditLoadingPanel.Visible = true;
            RefreshLog();
        }

        private void ieWebReport_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            // Events that report a MaximumProgress of zero leave the bar unchanged.
            if (e.MaximumProgress > 0)
            {
                // Step grows by 10 on each event, so the bar moves by 10, then 20, then 30.
                // PerformStep caps Value at Maximum.
                auditLogProgress.Step += 10;
                auditLogProgress.PerformStep();
            }
      }

        private void ieWebReport_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Reveals the page hidden by RefreshLog; the panel and bar are cleared after it so
            // they are ready for the next request.
            ieWebReport.Show();
            // This hides the page's own scrollbars.
            ieWebReport.Document.Body.Style = "overflow:hidden";
            auditLoadingPanel.Visible = false;
            auditLogProgress.Value = 0;


        }

        private void ieWebReport_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Forces a full garbage collection before every navigation, including the first load
            // of basePage.
            GC.Collect();
            // The bar restarts on every navigation, including links followed inside the page.
            auditLogProgress.Value = 0;

        }

        /// <summary>
        /// The base Dispose also disposes the child controls added in InitializeComponent,
        /// including the browser.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ieWebReport = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.logToLabel = new System.Windows.Forms.Label();
            this.auditLogDateTo = new System.Windows.Forms.DateTimePicker();
            this.logFromLabel = new System.Windows.Forms.Label();
            this.auditLogDateFrom = new System.Windows.Forms.DateTimePicker();
            this.rbVerbose = new System.Windows.Forms.RadioButton();
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.auditLoadingPanel = new System.Windows.Forms.Panel();
            this.auditLoadingLabel2 = new System.Windows.Forms.Label();
            this.auditLogProgress = new System.Windows.Forms.ProgressBar();
            this.auditLoadingLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.auditLoadingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ieWebReport
            // 
            this.ieWebReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ieWebReport.Location = new System.Drawing.Point(3, 52);
            this.ieWebReport.MinimumSize = new System.Drawing.Size(20, 20);
            this.ieWebReport.Name = "ieWebReport";
            this.ieWebReport.ScriptErrorsSuppressed = true;
            this.ieWebReport.Size = new System.Drawing.Size(691, 606);
            this.ieWebReport.TabIndex = 58;
            this.ieWebReport.Url = new System.Uri("", System.UriKind.Relative);
            this.ieWebReport.WebBrowserShortcutsEnabled = false;
            this.ieWebReport.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.ieWebReport_DocumentCompleted);
            this.ieWebReport.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.ieWebReport_Navigating);
            this.ieWebReport.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.ieWebReport_ProgressChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.logToLabel);
            this.panel1.Controls.Add(this.auditLogDateTo);
            this.panel1.Controls.Add(this.logFromLabel);
            this.panel1.Controls.Add(this.auditLogDateFrom);
            this.panel1.Controls.Add(this.rbVerbose);
            this.panel1.Controls.Add(this.rbNormal);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 46);
            this.panel1.TabIndex = 59;
            // 
            // logToLabel
            // 
            this.logToLabel.AutoSize = true;
            this.logToLabel.Location = new System.Drawing.Point(419, 22);
            this.logToLabel.Name = "logToLabel";
            this.logToLabel.Size = new System.Drawing.Size(23, 13);
            this.logToLabel.TabIndex = 64;
            this.logToLabel.Text = "To:";
            // 
            // auditLogDateTo
            // 
            this.auditLogDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.auditLogDateTo.Location = new System.Drawing.Point(446, 18);
            this.auditLogDateTo.Name = "auditLogDateTo";
            this.auditLogDateTo.Size = new System.Drawing.Size(95, 20);
            this.auditLogDateTo.TabIndex = 63;
            this.auditLogDateTo.ValueChanged += new System.EventHandler(this.auditLogDateTo_ValueChanged);
            // 
            // logFromLabel
            // 
            this.logFromLabel.AutoSize = true;
            this.logFromLabel.Location = new System.Drawing.Point(278, 22);
            this.logFromLabel.Name = "logFromLabel";
            this.logFromLabel.Size = new System.Drawing.Size(33, 13);
            this.logFromLabel.TabIndex = 62;
            this.logFromLabel.Text = "From:";
            // 
            // auditLogDateFrom
            // 
            this.auditLogDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.auditLogDateFrom.Location = new System.Drawing.Point(315, 18);
            this.auditLogDateFrom.Name = "auditLogDateFrom";
            this.auditLogDateFrom.Size = new System.Drawing.Size(95, 20);
            this.auditLogDateFrom.TabIndex = 61;
            this.auditLogDateFrom.ValueChanged += new System.EventHandler(this.auditLogDateFrom_ValueChanged);
            // 
            // rbVerbose
            // 
            this.rbVerbose.AutoSize = true;
            this.rbVerbose.Location = new System.Drawing.Point(622, 18);
            this.rbVerbose.Name = "rbVerbose";
            this.rbVerbose.Size = new System.Drawing.Size(64, 17);
            this.rbVerbose.TabIndex = 60;
            this.rbVerbose.Text = "Verbose";
            this.rbVerbose.UseVisualStyleBackColor = true;
            // 
            // rbNormal
            // 
            this.rbNormal.AutoSize = true;
            this.rbNormal.Checked = true;
            this.rbNormal.Location = new System.Drawing.Point(558, 18);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Size = new System.Drawing.Size(58, 17);
            this.rbNormal.TabIndex = 59;
            this.rbNormal.TabStop = true;
            this.rbNormal.Text = "Normal";
            this.rbNormal.UseVisualStyleBackColor = true;
            this.rbNormal.CheckedChanged += new System.EventHandler(this.rbNormal_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(260, 24);
            this.label4.TabIndex = 58;
            this.label4.Text = "Payroll Inspector Audit Log";
            // 
            // auditLoadingPanel
            // 
            this.auditLoadingPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.auditLoadingPanel.AutoSize = true;
            this.auditLoadingPanel.BackColor = System.Drawing.Color.LightGray;
            this.auditLoadingPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.auditLoadingPanel.Controls.Add(this.auditLoadingLabel2);
            this.auditLoadingPanel.Controls.Add(this.auditLogProgress);
            this.auditLoadingPanel.Controls.Add(this.auditLoadingLabel);
            this.auditLoadingPanel.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.auditLoadingPanel.Location = new System.Drawing.Point(250, 242);
            this.auditLoadingPanel.Name = "auditLoadingPanel";
            this.auditLoadingPanel.Size = new System.Drawing.Size(200, 100);
            this.auditLoadingPanel.TabIndex = 60;
            // 
            // auditLoadingLabel2
            // 
            this.auditLoadingLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.auditLoadingLabel2.AutoSize = true;
            this.auditLoadingLabel2.Location = new System.Drawing.Point(60, 33);
            this.auditLoadingLabel2.Name = "auditLoadingLabel2";
            this.auditLoadingLabel2.Size = new System.Drawing.Size(98, 13);
            this.auditLoadingLabel2.TabIndex = 2;
            this.auditLoadingLabel2.Text = "Please be patient...";
            // 
            // auditLogProgress
            // 
            this.auditLogProgress.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.auditLogProgress.Location = new System.Drawing.Point(33, 58);
            this.auditLogProgress.Name = "auditLogProgress";
            this.auditLogProgress.Size = new System.Drawing.Size(151, 23);
            this.auditLogProgress.TabIndex = 1;
            // 
            // auditLoadingLabel
            // 
            this.auditLoadingLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.auditLoadingLabel.AutoSize = true;
            this.auditLoadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.auditLoadingLabel.Location = new System.Drawing.Point(29, 13);
            this.auditLoadingLabel.Name = "auditLoadingLabel";
            this.auditLoadingLabel.Size = new System.Drawing.Size(155, 20);
            this.auditLoadingLabel.TabIndex = 0;
            this.auditLoadingLabel.Text = "Loading Audit Log";
            // 
            // AuditLogScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.auditLoadingPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ieWebReport);
            this.Name = "AuditLogScreen";
            this.Size = new System.Drawing.Size(697, 676);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.auditLoadingPanel.ResumeLayout(false);
            this.auditLoadingPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
