namespace Syvetix.PayrollInspector.Trackers
{
    partial class TrackerReportsPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowReports;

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
            this.flowReports = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowReports
            // 
            this.flowReports.AutoScroll = true;
            this.flowReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowReports.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowReports.Location = new System.Drawing.Point(0, 0);
            this.flowReports.Name = "flowReports";
            this.flowReports.Size = new System.Drawing.Size(640, 400);
            this.flowReports.TabIndex = 0;
            this.flowReports.WrapContents = false;
            // 
            // TrackerReportsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowReports);
            this.Name = "TrackerReportsPage";
            this.Size = new System.Drawing.Size(640, 400);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
