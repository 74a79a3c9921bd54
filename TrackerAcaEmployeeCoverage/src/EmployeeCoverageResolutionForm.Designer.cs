namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    partial class EmployeeCoverageResolutionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.summaryPanel = new Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.ResultsSummaryPanel();
            this.resultScreen = new Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls.AcaCoverageResultScreenControl();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.llSummary = new System.Windows.Forms.LinkLabel();
            this.bClose = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // summaryPanel
            // 
            this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryPanel.Location = new System.Drawing.Point(0, 0);
            this.summaryPanel.Name = "summaryPanel";
            this.summaryPanel.Size = new System.Drawing.Size(1280, 650);
            this.summaryPanel.TabIndex = 0;
            // 
            // resultScreen
            // 
            this.resultScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultScreen.Location = new System.Drawing.Point(0, 0);
            this.resultScreen.Name = "resultScreen";
            this.resultScreen.Size = new System.Drawing.Size(1280, 650);
            this.resultScreen.TabIndex = 1;
            this.resultScreen.Visible = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.llSummary);
            this.panelButtons.Controls.Add(this.bClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 650);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(1280, 40);
            this.panelButtons.TabIndex = 2;
            // 
            // llSummary
            // 
            this.llSummary.AutoSize = true;
            this.llSummary.Location = new System.Drawing.Point(12, 14);
            this.llSummary.Name = "llSummary";
            this.llSummary.Size = new System.Drawing.Size(90, 13);
            this.llSummary.TabIndex = 0;
            this.llSummary.TabStop = true;
            this.llSummary.Text = "< Back to Summary";
            this.llSummary.Visible = false;
            this.llSummary.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSummary_LinkClicked);
            // 
            // bClose
            // 
            this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bClose.Location = new System.Drawing.Point(1193, 9);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 1;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // EmployeeCoverageResolutionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 690);
            this.Controls.Add(this.resultScreen);
            this.Controls.Add(this.summaryPanel);
            this.Controls.Add(this.panelButtons);
            this.Name = "EmployeeCoverageResolutionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee Coverage Results";
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.ResultsSummaryPanel summaryPanel;
        private Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls.AcaCoverageResultScreenControl resultScreen;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.LinkLabel llSummary;
        private System.Windows.Forms.Button bClose;
    }
}
