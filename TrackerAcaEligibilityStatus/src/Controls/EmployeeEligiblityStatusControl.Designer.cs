namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls
{
    partial class EmployeeEligiblityStatusControl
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
            this.llblDetails = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // llblDetails
            // 
            this.llblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llblDetails.AutoSize = true;
            this.llblDetails.Location = new System.Drawing.Point(640, 10);
            this.llblDetails.Name = "llblDetails";
            this.llblDetails.Size = new System.Drawing.Size(90, 13);
            this.llblDetails.TabIndex = 0;
            this.llblDetails.TabStop = true;
            this.llblDetails.Text = "Status Explanation";
            this.llblDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblDetails_LinkClicked);
            // 
            // EmployeeEligiblityStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llblDetails);
            this.Name = "EmployeeEligiblityStatusControl";
            this.Size = new System.Drawing.Size(746, 155);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.LinkLabel llblDetails;
    }
}
