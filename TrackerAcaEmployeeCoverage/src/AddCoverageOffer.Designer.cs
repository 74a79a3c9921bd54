namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    partial class AddCoverageOffer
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
            this.cbPlanGroups = new System.Windows.Forms.ComboBox();
            this.llblAddCoverageOffer = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // cbPlanGroups
            // 
            this.cbPlanGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlanGroups.Location = new System.Drawing.Point(3, 3);
            this.cbPlanGroups.Name = "cbPlanGroups";
            this.cbPlanGroups.Size = new System.Drawing.Size(150, 21);
            this.cbPlanGroups.TabIndex = 0;
            // 
            // llblAddCoverageOffer
            // 
            this.llblAddCoverageOffer.AutoSize = true;
            this.llblAddCoverageOffer.Location = new System.Drawing.Point(159, 6);
            this.llblAddCoverageOffer.Name = "llblAddCoverageOffer";
            this.llblAddCoverageOffer.Size = new System.Drawing.Size(88, 13);
            this.llblAddCoverageOffer.TabIndex = 1;
            this.llblAddCoverageOffer.TabStop = true;
            this.llblAddCoverageOffer.Text = "Add Offer";
            this.llblAddCoverageOffer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblAddCoverageOffer_LinkClicked);
            // 
            // AddCoverageOffer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llblAddCoverageOffer);
            this.Controls.Add(this.cbPlanGroups);
            this.Name = "AddCoverageOffer";
            this.Size = new System.Drawing.Size(250, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cbPlanGroups;
        private System.Windows.Forms.LinkLabel llblAddCoverageOffer;
    }
}
