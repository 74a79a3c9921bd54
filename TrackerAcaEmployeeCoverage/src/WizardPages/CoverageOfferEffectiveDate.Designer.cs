namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages
{
    partial class CoverageOfferEffectiveDate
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.llHistoricalCosts = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(5, 9);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(600, 40);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Employee-only code";
            // 
            // llHistoricalCosts
            // 
            this.llHistoricalCosts.AutoSize = true;
            this.llHistoricalCosts.Location = new System.Drawing.Point(5, 60);
            this.llHistoricalCosts.Name = "llHistoricalCosts";
            this.llHistoricalCosts.Size = new System.Drawing.Size(240, 13);
            this.llHistoricalCosts.TabIndex = 1;
            this.llHistoricalCosts.TabStop = true;
            this.llHistoricalCosts.Text = "Manage historical monthly employee-only costs";
            this.llHistoricalCosts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llHistoricalCosts_LinkClicked);
            // 
            // CoverageOfferEffectiveDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llHistoricalCosts);
            this.Controls.Add(this.lblCode);
            this.Name = "CoverageOfferEffectiveDate";
            this.Size = new System.Drawing.Size(625, 285);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.LinkLabel llHistoricalCosts;
    }
}
