namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    partial class StateRuleSummaryRow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.lblRuleName = new System.Windows.Forms.Label();
            this.lblIssueCount = new System.Windows.Forms.Label();
            this.llViewIssues = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblRuleName
            // 
            this.lblRuleName.AutoSize = true;
            this.lblRuleName.Location = new System.Drawing.Point(8, 7);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.Size = new System.Drawing.Size(208, 13);
            this.lblRuleName.TabIndex = 0;
            this.lblRuleName.Text = "California (State) Minimum Sick Leave Law";
            // 
            // lblIssueCount
            // 
            this.lblIssueCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIssueCount.AutoSize = true;
            this.lblIssueCount.Location = new System.Drawing.Point(432, 7);
            this.lblIssueCount.MinimumSize = new System.Drawing.Size(110, 0);
            this.lblIssueCount.Name = "lblIssueCount";
            this.lblIssueCount.Size = new System.Drawing.Size(110, 13);
            this.lblIssueCount.TabIndex = 1;
            this.lblIssueCount.Text = "2 Issues Found";
            this.lblIssueCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // llViewIssues
            // 
            this.llViewIssues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llViewIssues.AutoSize = true;
            this.llViewIssues.Location = new System.Drawing.Point(576, 7);
            this.llViewIssues.Name = "llViewIssues";
            this.llViewIssues.Size = new System.Drawing.Size(63, 13);
            this.llViewIssues.TabIndex = 2;
            this.llViewIssues.TabStop = true;
            this.llViewIssues.Text = "View Issues";
            this.llViewIssues.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llViewIssues_LinkClicked);
            // 
            // StateRuleSummaryRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llViewIssues);
            this.Controls.Add(this.lblIssueCount);
            this.Controls.Add(this.lblRuleName);
            this.MaximumSize = new System.Drawing.Size(2000, 26);
            this.MinimumSize = new System.Drawing.Size(502, 26);
            this.Name = "StateRuleSummaryRow";
            this.Size = new System.Drawing.Size(655, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRuleName;
        private System.Windows.Forms.Label lblIssueCount;
        private System.Windows.Forms.LinkLabel llViewIssues;
    }
}
