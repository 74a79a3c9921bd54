/*
 * Lets the user choose whether SSNV verification also checks birthdates, and stores that choice in
 * the settings store under "SSNVCheckDOB" as "True" or "False". The two-argument constructor loads
 * the stored choice into two radio buttons and shows a red error label when the company EIN is
 * missing or invalid. When the user picks an option, the shared handler writes the choice back,
 * logs both SSNV settings, and marks the tracker as waiting to enable. The isinitializing flag
 * keeps loading from counting as a user change.
 */
using System;
using System.Windows.Forms;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;

namespace Syvetix.PayrollInspector.Trackers.TrackerSSNV
{
    public class SSNVSettings : System.Windows.Forms.UserControl
    {
        public SSNVSettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to this() first so the designer-built controls exist before InitSettings reads or
        /// sets them.
        /// </summary>
        public SSNVSettings(LocalDBSettingsStore settingsHash, Tracker myTracker)
            : this()
        {
            this.settingsHash = settingsHash;
            this.myTracker = myTracker;
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
            TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null, EventInitiators.System, "Initializing SSNV settings", null, EventReportVisibility.Normal);
            InitSettings();
        }

        private LocalDBSettingsStore settingsHash;
        Tracker myTracker;
        private System.ComponentModel.IContainer components = null;
        private bool isinitializing = false;

        public void InitSettings()
        {
            this.isinitializing = true;

            // Any stored value other than exactly "True" selects the names-and-SSN-only option.
            if (settingsHash["SSNVCheckDOB"] == "True")
            {
                this.rbCheckDOB.Checked = true;
            }
            else
            {
                this.rbCheckNoDOB.Checked = true;
            }
            
            // The label shows when the EIN is empty or fails ValidateEIN, and hides otherwise.
            lblEINError.Visible = String.IsNullOrEmpty(settingsHash["CompanyEIN"]) || !PayrollInspectorPackageStuffs.PackageStuffs.ValidateEIN(settingsHash["CompanyEIN"]);

            string rawsettings = "Setting for including Inactive EEs for SSNV found in DB and pushed to UI as:" + settingsHash["SSNVIncludeInactive"];
            rawsettings += ";  Setting for including DOB check for SSNV found in DB and pushed to UI as:" + settingsHash["SSNVCheckDOB"];
            TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null, EventInitiators.System, "SSNV Settings Loaded from DB", rawsettings, EventReportVisibility.Normal);

            this.isinitializing = false;
        }
        /// <summary>
        /// Both radio buttons share this handler. Switching options raises CheckedChanged on each
        /// button, once for the one being unchecked and once for the one being checked.
        /// </summary>
        private void rbAnyOption_CheckedChanged(object sender, System.EventArgs e)
        {
            // Setting Checked inside InitSettings raises this event. Without this guard, loading
            // would rewrite the store and mark the tracker.
            if (this.isinitializing)
                return;
            // Only the newly checked button passes this point, so each switch writes and logs
            // once.
            if (!((RadioButton)sender).Checked)
                return;
            settingsHash["SSNVCheckDOB"] = rbCheckDOB.Checked ? "True" : "False";

            string rawsettings = "Setting for including Inactive EEs for SSNV found in DB and pushed to UI as:" + settingsHash["SSNVIncludeInactive"];
            rawsettings += ";  Setting for including DOB check for SSNV found in DB and pushed to UI as:" + settingsHash["SSNVCheckDOB"];
            TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Settings", this.myTracker.ID, null, EventInitiators.System, "SSNV Settings Changed by User", rawsettings, EventReportVisibility.Normal);
            // After a user change, the tracker is set to waiting to enable.
            this.myTracker.MarkTrackerAsWaitingToEnable();
        }
       

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpWhatToCheck = new System.Windows.Forms.GroupBox();
            this.rbCheckDOB = new System.Windows.Forms.RadioButton();
            this.rbCheckNoDOB = new System.Windows.Forms.RadioButton();
            this.lblEINError = new System.Windows.Forms.Label();
            this.gpWhatToCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpWhatToCheck
            // 
            this.gpWhatToCheck.Controls.Add(this.rbCheckDOB);
            this.gpWhatToCheck.Controls.Add(this.rbCheckNoDOB);
            this.gpWhatToCheck.Location = new System.Drawing.Point(15, 17);
            this.gpWhatToCheck.Name = "gpWhatToCheck";
            this.gpWhatToCheck.Size = new System.Drawing.Size(427, 82);
            this.gpWhatToCheck.TabIndex = 4;
            this.gpWhatToCheck.TabStop = false;
            this.gpWhatToCheck.Text = "What information should be verified?";
            // 
            // rbCheckDOB
            // 
            this.rbCheckDOB.AutoSize = true;
            this.rbCheckDOB.Location = new System.Drawing.Point(18, 43);
            this.rbCheckDOB.Name = "rbCheckDOB";
            this.rbCheckDOB.Size = new System.Drawing.Size(336, 17);
            this.rbCheckDOB.TabIndex = 1;
            this.rbCheckDOB.TabStop = true;
            this.rbCheckDOB.Text = "Verify Employee Names, Social Security Numbers, AND Birthdates";
            this.rbCheckDOB.UseVisualStyleBackColor = true;
            this.rbCheckDOB.CheckedChanged += new System.EventHandler(this.rbAnyOption_CheckedChanged);
            // 
            // rbCheckNoDOB
            // 
            this.rbCheckNoDOB.AutoSize = true;
            this.rbCheckNoDOB.Location = new System.Drawing.Point(18, 20);
            this.rbCheckNoDOB.Name = "rbCheckNoDOB";
            this.rbCheckNoDOB.Size = new System.Drawing.Size(297, 17);
            this.rbCheckNoDOB.TabIndex = 0;
            this.rbCheckNoDOB.TabStop = true;
            this.rbCheckNoDOB.Text = "Verify Employee Names and Social Security Numbers only";
            this.rbCheckNoDOB.UseVisualStyleBackColor = true;
            this.rbCheckNoDOB.CheckedChanged += new System.EventHandler(this.rbAnyOption_CheckedChanged);
            // 
            // lblEINError
            // 
            this.lblEINError.AutoSize = true;
            this.lblEINError.ForeColor = System.Drawing.Color.Red;
            this.lblEINError.Location = new System.Drawing.Point(21, 214);
            this.lblEINError.Name = "lblEINError";
            this.lblEINError.Size = new System.Drawing.Size(384, 13);
            this.lblEINError.TabIndex = 5;
            this.lblEINError.Text = "You must enter a valid company EIN within Dynamics in order to use this widget.";
            // 
            // SSNVSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.lblEINError);
            this.Controls.Add(this.gpWhatToCheck);
            this.Name = "SSNVSettings";
            this.Size = new System.Drawing.Size(445, 280);
            this.gpWhatToCheck.ResumeLayout(false);
            this.gpWhatToCheck.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// These controls are created and wired in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.GroupBox gpWhatToCheck;
        private System.Windows.Forms.RadioButton rbCheckDOB;
        private System.Windows.Forms.RadioButton rbCheckNoDOB;
        private System.Windows.Forms.Label lblEINError;
    }
}
