namespace Syvetix.PayrollInspector
{
    partial class ManualUpdateForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualUpdateForm));
            this.label1 = new System.Windows.Forms.Label();
            this.lblLastUpdatedDateTime = new System.Windows.Forms.Label();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.lblUpdateFormStatus = new System.Windows.Forms.Label();
            this.lblCurrentStatusDetails = new System.Windows.Forms.Label();
            this.pbCheckForUpdates = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckForUpdates)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Last Updated:";
            // 
            // lblLastUpdatedDateTime
            // 
            this.lblLastUpdatedDateTime.AutoSize = true;
            this.lblLastUpdatedDateTime.Location = new System.Drawing.Point(12, 25);
            this.lblLastUpdatedDateTime.Name = "lblLastUpdatedDateTime";
            this.lblLastUpdatedDateTime.Size = new System.Drawing.Size(35, 13);
            this.lblLastUpdatedDateTime.TabIndex = 1;
            this.lblLastUpdatedDateTime.Text = "label2";
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new System.Drawing.Point(147, 95);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(101, 23);
            this.btnLeft.TabIndex = 2;
            this.btnLeft.Text = "button1";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Location = new System.Drawing.Point(254, 95);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(136, 23);
            this.btnRight.TabIndex = 3;
            this.btnRight.Text = "Launch Updates";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // lblUpdateFormStatus
            // 
            this.lblUpdateFormStatus.AutoSize = true;
            this.lblUpdateFormStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateFormStatus.Location = new System.Drawing.Point(12, 46);
            this.lblUpdateFormStatus.Name = "lblUpdateFormStatus";
            this.lblUpdateFormStatus.Size = new System.Drawing.Size(198, 20);
            this.lblUpdateFormStatus.TabIndex = 5;
            this.lblUpdateFormStatus.Text = "Checking for Updates...";
            // 
            // lblCurrentStatusDetails
            // 
            this.lblCurrentStatusDetails.AutoSize = true;
            this.lblCurrentStatusDetails.Location = new System.Drawing.Point(13, 70);
            this.lblCurrentStatusDetails.Name = "lblCurrentStatusDetails";
            this.lblCurrentStatusDetails.Size = new System.Drawing.Size(35, 13);
            this.lblCurrentStatusDetails.TabIndex = 6;
            this.lblCurrentStatusDetails.Text = "label2";
            // 
            // pbCheckForUpdates
            // 
            this.pbCheckForUpdates.Image = ((System.Drawing.Image)(resources.GetObject("pbCheckForUpdates.Image")));
            this.pbCheckForUpdates.Location = new System.Drawing.Point(16, 69);
            this.pbCheckForUpdates.Name = "pbCheckForUpdates";
            this.pbCheckForUpdates.Size = new System.Drawing.Size(374, 20);
            this.pbCheckForUpdates.TabIndex = 7;
            this.pbCheckForUpdates.TabStop = false;
            // 
            // ManualUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 126);
            this.Controls.Add(this.pbCheckForUpdates);
            this.Controls.Add(this.lblCurrentStatusDetails);
            this.Controls.Add(this.lblUpdateFormStatus);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.lblLastUpdatedDateTime);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualUpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dynamics Payroll Inspector Updates";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ManualUpdateForm_Load);
            this.Shown += new System.EventHandler(this.ManualUpdateForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckForUpdates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLastUpdatedDateTime;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Label lblUpdateFormStatus;
        private System.Windows.Forms.Label lblCurrentStatusDetails;
        private System.Windows.Forms.PictureBox pbCheckForUpdates;
    }
}
