namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    partial class EligibilityCompanySettingsWizard
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.wizardControl1 = new Syvetix.WizardControl.WizardControl();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Size = new System.Drawing.Size(625, 471);
            this.wizardControl1.TabIndex = 0;
            this.wizardControl1.OnWizardQuit += new Syvetix.WizardControl.WizardQuitEventHandler(this.CompanySettingsWizardController_OnWizardQuit);
            // 
            // EligibilityCompanySettingsWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 471);
            this.Controls.Add(this.wizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EligibilityCompanySettingsWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Company Settings";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
