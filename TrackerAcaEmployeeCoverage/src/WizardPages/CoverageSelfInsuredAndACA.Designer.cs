namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages
{
    partial class CoverageSelfInsuredAndACA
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
            this.chkMEC = new System.Windows.Forms.CheckBox();
            this.chkMV = new System.Windows.Forms.CheckBox();
            this.chkSelfInsured = new System.Windows.Forms.CheckBox();
            this.chkSpousal = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkMEC
            // 
            this.chkMEC.AutoSize = true;
            this.chkMEC.Location = new System.Drawing.Point(20, 20);
            this.chkMEC.Name = "chkMEC";
            this.chkMEC.Size = new System.Drawing.Size(330, 17);
            this.chkMEC.TabIndex = 0;
            this.chkMEC.Text = "This plan group provides Minimum Essential Coverage (MEC)";
            // 
            // chkMV
            // 
            this.chkMV.AutoSize = true;
            this.chkMV.Location = new System.Drawing.Point(20, 50);
            this.chkMV.Name = "chkMV";
            this.chkMV.Size = new System.Drawing.Size(330, 17);
            this.chkMV.TabIndex = 1;
            this.chkMV.Text = "This plan group provides Minimum Value (MV)";
            // 
            // chkSelfInsured
            // 
            this.chkSelfInsured.AutoSize = true;
            this.chkSelfInsured.Location = new System.Drawing.Point(20, 80);
            this.chkSelfInsured.Name = "chkSelfInsured";
            this.chkSelfInsured.Size = new System.Drawing.Size(330, 17);
            this.chkSelfInsured.TabIndex = 2;
            this.chkSelfInsured.Text = "This plan group is self-insured";
            // 
            // chkSpousal
            // 
            this.chkSpousal.AutoSize = true;
            this.chkSpousal.Location = new System.Drawing.Point(20, 110);
            this.chkSpousal.Name = "chkSpousal";
            this.chkSpousal.Size = new System.Drawing.Size(330, 17);
            this.chkSpousal.TabIndex = 3;
            this.chkSpousal.Text = "This plan group offers spouses conditional coverage";
            // 
            // CoverageSelfInsuredAndACA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSpousal);
            this.Controls.Add(this.chkSelfInsured);
            this.Controls.Add(this.chkMV);
            this.Controls.Add(this.chkMEC);
            this.Name = "CoverageSelfInsuredAndACA";
            this.Size = new System.Drawing.Size(625, 285);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkMEC;
        private System.Windows.Forms.CheckBox chkMV;
        private System.Windows.Forms.CheckBox chkSelfInsured;
        private System.Windows.Forms.CheckBox chkSpousal;
    }
}
