namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    partial class SickLeaveTrackerSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowRules = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNewLaw = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // flowRules
            // 
            this.flowRules.AutoSize = true;
            this.flowRules.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowRules.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.flowRules.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowRules.Location = new System.Drawing.Point(0, 42);
            this.flowRules.MinimumSize = new System.Drawing.Size(740, 500);
            this.flowRules.Name = "flowRules";
            this.flowRules.Size = new System.Drawing.Size(740, 500);
            this.flowRules.TabIndex = 0;
            this.flowRules.WrapContents = false;
            // 
            // btnNewLaw
            // 
            this.btnNewLaw.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnNewLaw.Image = global::Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave.Properties.Resources.PlusSign_16x16;
            this.btnNewLaw.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewLaw.Location = new System.Drawing.Point(3, 3);
            this.btnNewLaw.Name = "btnNewLaw";
            this.btnNewLaw.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnNewLaw.Size = new System.Drawing.Size(232, 33);
            this.btnNewLaw.TabIndex = 1;
            this.btnNewLaw.Text = "Add a New Sick Leave Law";
            this.btnNewLaw.UseVisualStyleBackColor = true;
            this.btnNewLaw.Click += new System.EventHandler(this.btnNewLaw_Click);
            // 
            // SickLeaveTrackerSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.btnNewLaw);
            this.Controls.Add(this.flowRules);
            this.Name = "SickLeaveTrackerSettings";
            this.Size = new System.Drawing.Size(765, 585);
            this.Load += new System.EventHandler(this.TrackerSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowRules;
        private System.Windows.Forms.Button btnNewLaw;

    }
}
