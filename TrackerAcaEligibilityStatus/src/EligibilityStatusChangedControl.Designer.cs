namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    partial class EligibilityStatusChangedControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.RadioButton rbRemindMeLater;
        private System.Windows.Forms.RadioButton rbIgnore;
        private System.Windows.Forms.RadioButton rbUpdateDynamics;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.PictureBox pbInfoIcon;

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
            this.components = new System.ComponentModel.Container();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.rbRemindMeLater = new System.Windows.Forms.RadioButton();
            this.rbIgnore = new System.Windows.Forms.RadioButton();
            this.rbUpdateDynamics = new System.Windows.Forms.RadioButton();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pbInfoIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.AutoSize = true;
            this.lblEmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeName.Location = new System.Drawing.Point(14, 10);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(97, 13);
            this.lblEmployeeName.TabIndex = 0;
            this.lblEmployeeName.Text = "Employee Name";
            // 
            // rbRemindMeLater
            // 
            this.rbRemindMeLater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbRemindMeLater.AutoSize = true;
            this.rbRemindMeLater.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.rbRemindMeLater.Location = new System.Drawing.Point(34, 123);
            this.rbRemindMeLater.Name = "rbRemindMeLater";
            this.rbRemindMeLater.Size = new System.Drawing.Size(94, 16);
            this.rbRemindMeLater.TabIndex = 8;
            this.rbRemindMeLater.TabStop = true;
            this.rbRemindMeLater.Text = "Remind Me Later";
            this.rbRemindMeLater.UseVisualStyleBackColor = true;
            // 
            // rbIgnore
            // 
            this.rbIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbIgnore.AutoSize = true;
            this.rbIgnore.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.rbIgnore.Location = new System.Drawing.Point(155, 123);
            this.rbIgnore.Name = "rbIgnore";
            this.rbIgnore.Size = new System.Drawing.Size(140, 16);
            this.rbIgnore.TabIndex = 9;
            this.rbIgnore.TabStop = true;
            this.rbIgnore.Text = "Ignore (set to Non-Full-Time)";
            this.rbIgnore.UseVisualStyleBackColor = true;
            // 
            // rbUpdateDynamics
            // 
            this.rbUpdateDynamics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbUpdateDynamics.AutoSize = true;
            this.rbUpdateDynamics.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.rbUpdateDynamics.Location = new System.Drawing.Point(306, 123);
            this.rbUpdateDynamics.Name = "rbUpdateDynamics";
            this.rbUpdateDynamics.Size = new System.Drawing.Size(170, 16);
            this.rbUpdateDynamics.TabIndex = 10;
            this.rbUpdateDynamics.TabStop = true;
            this.rbUpdateDynamics.Text = "Update Dynamics with Suggestions";
            this.rbUpdateDynamics.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.AliceBlue;
            this.lblDescription.Location = new System.Drawing.Point(14, 34);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(561, 56);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "Description Goes Here";
            // 
            // pbInfoIcon
            // 
            this.pbInfoIcon.BackgroundImage = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Properties.Resources.Info_16;
            this.pbInfoIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbInfoIcon.Location = new System.Drawing.Point(14, 10);
            this.pbInfoIcon.Name = "pbInfoIcon";
            this.pbInfoIcon.Size = new System.Drawing.Size(19, 17);
            this.pbInfoIcon.TabIndex = 12;
            this.pbInfoIcon.TabStop = false;
            this.pbInfoIcon.MouseHover += new System.EventHandler(this.pbInfoIcon_MouseOver);
            // 
            // EligibilityStatusChangedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pbInfoIcon);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.rbUpdateDynamics);
            this.Controls.Add(this.rbIgnore);
            this.Controls.Add(this.rbRemindMeLater);
            this.Controls.Add(this.lblEmployeeName);
            this.Name = "EligibilityStatusChangedControl";
            this.Size = new System.Drawing.Size(746, 155);
            this.Load += new System.EventHandler(this.EligibleEmployeeControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbInfoIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
