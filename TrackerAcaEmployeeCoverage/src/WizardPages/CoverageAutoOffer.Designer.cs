namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages
{
    partial class CoverageAutoOffer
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
            this.chkAutoOffer = new System.Windows.Forms.CheckBox();
            this.lblLocations = new System.Windows.Forms.Label();
            this.clbLocations = new System.Windows.Forms.CheckedListBox();
            this.lblClasses = new System.Windows.Forms.Label();
            this.clbClasses = new System.Windows.Forms.CheckedListBox();
            this.lblPositions = new System.Windows.Forms.Label();
            this.clbPositions = new System.Windows.Forms.CheckedListBox();
            this.lblTypes = new System.Windows.Forms.Label();
            this.clbTypes = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // chkAutoOffer
            // 
            this.chkAutoOffer.AutoSize = true;
            this.chkAutoOffer.Location = new System.Drawing.Point(8, 8);
            this.chkAutoOffer.Name = "chkAutoOffer";
            this.chkAutoOffer.Size = new System.Drawing.Size(420, 17);
            this.chkAutoOffer.TabIndex = 0;
            this.chkAutoOffer.Text = "Automatically offer this plan group to employees with any of the values ticked below";
            this.chkAutoOffer.CheckedChanged += new System.EventHandler(this.chkAutoOffer_CheckedChanged);
            // 
            // lblLocations
            // 
            this.lblLocations.AutoSize = true;
            this.lblLocations.Location = new System.Drawing.Point(5, 35);
            this.lblLocations.Name = "lblLocations";
            this.lblLocations.Size = new System.Drawing.Size(80, 13);
            this.lblLocations.TabIndex = 1;
            this.lblLocations.Text = "Work Locations";
            // 
            // clbLocations
            // 
            this.clbLocations.CheckOnClick = true;
            this.clbLocations.Location = new System.Drawing.Point(5, 52);
            this.clbLocations.Name = "clbLocations";
            this.clbLocations.Size = new System.Drawing.Size(148, 229);
            this.clbLocations.TabIndex = 2;
            // 
            // lblClasses
            // 
            this.lblClasses.AutoSize = true;
            this.lblClasses.Location = new System.Drawing.Point(158, 35);
            this.lblClasses.Name = "lblClasses";
            this.lblClasses.Size = new System.Drawing.Size(80, 13);
            this.lblClasses.TabIndex = 3;
            this.lblClasses.Text = "Employee Classes";
            // 
            // clbClasses
            // 
            this.clbClasses.CheckOnClick = true;
            this.clbClasses.Location = new System.Drawing.Point(158, 52);
            this.clbClasses.Name = "clbClasses";
            this.clbClasses.Size = new System.Drawing.Size(148, 229);
            this.clbClasses.TabIndex = 4;
            // 
            // lblPositions
            // 
            this.lblPositions.AutoSize = true;
            this.lblPositions.Location = new System.Drawing.Point(311, 35);
            this.lblPositions.Name = "lblPositions";
            this.lblPositions.Size = new System.Drawing.Size(80, 13);
            this.lblPositions.TabIndex = 5;
            this.lblPositions.Text = "Positions";
            // 
            // clbPositions
            // 
            this.clbPositions.CheckOnClick = true;
            this.clbPositions.Location = new System.Drawing.Point(311, 52);
            this.clbPositions.Name = "clbPositions";
            this.clbPositions.Size = new System.Drawing.Size(148, 229);
            this.clbPositions.TabIndex = 6;
            // 
            // lblTypes
            // 
            this.lblTypes.AutoSize = true;
            this.lblTypes.Location = new System.Drawing.Point(464, 35);
            this.lblTypes.Name = "lblTypes";
            this.lblTypes.Size = new System.Drawing.Size(80, 13);
            this.lblTypes.TabIndex = 7;
            this.lblTypes.Text = "Employment Types";
            // 
            // clbTypes
            // 
            this.clbTypes.CheckOnClick = true;
            this.clbTypes.Location = new System.Drawing.Point(464, 52);
            this.clbTypes.Name = "clbTypes";
            this.clbTypes.Size = new System.Drawing.Size(148, 229);
            this.clbTypes.TabIndex = 8;
            // 
            // CoverageAutoOffer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clbTypes);
            this.Controls.Add(this.lblTypes);
            this.Controls.Add(this.clbPositions);
            this.Controls.Add(this.lblPositions);
            this.Controls.Add(this.clbClasses);
            this.Controls.Add(this.lblClasses);
            this.Controls.Add(this.clbLocations);
            this.Controls.Add(this.lblLocations);
            this.Controls.Add(this.chkAutoOffer);
            this.Name = "CoverageAutoOffer";
            this.Size = new System.Drawing.Size(625, 285);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkAutoOffer;
        private System.Windows.Forms.Label lblLocations;
        private System.Windows.Forms.CheckedListBox clbLocations;
        private System.Windows.Forms.Label lblClasses;
        private System.Windows.Forms.CheckedListBox clbClasses;
        private System.Windows.Forms.Label lblPositions;
        private System.Windows.Forms.CheckedListBox clbPositions;
        private System.Windows.Forms.Label lblTypes;
        private System.Windows.Forms.CheckedListBox clbTypes;
    }
}
