namespace Syvetix.PayrollInspector.Trackers
{
    partial class TrackerReportControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel llReportName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ProgressBar progReport;
        private System.Windows.Forms.Label labMSG;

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
            this.llReportName = new System.Windows.Forms.LinkLabel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.progReport = new System.Windows.Forms.ProgressBar();
            this.labMSG = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // llReportName
            // 
            this.llReportName.AutoSize = true;
            this.llReportName.Location = new System.Drawing.Point(19, 9);
            this.llReportName.Name = "llReportName";
            this.llReportName.Size = new System.Drawing.Size(121, 13);
            this.llReportName.TabIndex = 0;
            this.llReportName.TabStop = true;
            this.llReportName.Text = "This is the Report Name";
            this.llReportName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llReportName_LinkClicked);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(19, 27);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(540, 32);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "This is a very long description of the report so that I can make sure it looks go" +
    "od when it wraps inside this label control";
            // 
            // progReport
            // 
            this.progReport.Location = new System.Drawing.Point(27, 17);
            this.progReport.Name = "progReport";
            this.progReport.Size = new System.Drawing.Size(544, 23);
            this.progReport.TabIndex = 2;
            // 
            // labMSG
            // 
            this.labMSG.AutoSize = true;
            this.labMSG.Location = new System.Drawing.Point(24, 46);
            this.labMSG.Name = "labMSG";
            this.labMSG.Size = new System.Drawing.Size(35, 13);
            this.labMSG.TabIndex = 3;
            this.labMSG.Text = "label1";
            // 
            // TrackerReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labMSG);
            this.Controls.Add(this.progReport);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.llReportName);
            this.Name = "TrackerReportControl";
            this.Size = new System.Drawing.Size(617, 74);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
