namespace Syvetix.PayrollInspector.Geocode
{
    partial class GeoWizardForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.wizardControl1.Size = new System.Drawing.Size(634, 561);
            this.wizardControl1.TabIndex = 0;
            this.wizardControl1.OnWizardQuit += new Syvetix.WizardControl.WizardQuitEventHandler(this.wizardControl1_OnWizardQuit);
            // 
            // GeoWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 561);
            this.Controls.Add(this.wizardControl1);
            this.MinimumSize = new System.Drawing.Size(650, 600);
            this.Name = "GeoWizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recommended Tax Codes";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
