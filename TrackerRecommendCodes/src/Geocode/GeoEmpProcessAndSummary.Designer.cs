namespace Syvetix.PayrollInspector.Geocode
{
    partial class GeoEmpProcessAndSummary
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
            this.labHeader = new System.Windows.Forms.Label();
            this.pbMain = new System.Windows.Forms.ProgressBar();
            this.bApply = new System.Windows.Forms.Button();
            this.labStatus = new System.Windows.Forms.Label();
            this.llViewErrors = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // labHeader
            // 
            this.labHeader.AutoSize = true;
            this.labHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.labHeader.Location = new System.Drawing.Point(34, 55);
            this.labHeader.Name = "labHeader";
            this.labHeader.Size = new System.Drawing.Size(331, 13);
            this.labHeader.TabIndex = 1;
            this.labHeader.Text = "You are about to apply {0} changes to your employee tax codes.";
            // 
            // pbMain
            // 
            this.pbMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbMain.Location = new System.Drawing.Point(40, 128);
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new System.Drawing.Size(423, 23);
            this.pbMain.TabIndex = 2;
            // 
            // bApply
            // 
            this.bApply.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.bApply.Location = new System.Drawing.Point(40, 157);
            this.bApply.Name = "bApply";
            this.bApply.Size = new System.Drawing.Size(75, 23);
            this.bApply.TabIndex = 3;
            this.bApply.Text = "Apply";
            this.bApply.UseVisualStyleBackColor = true;
            this.bApply.Click += new System.EventHandler(this.bApply_Click);
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.labStatus.Location = new System.Drawing.Point(121, 162);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(244, 13);
            this.labStatus.TabIndex = 4;
            this.labStatus.Text = "Click 'Apply' to begin processing the changes.";
            // 
            // llViewErrors
            // 
            this.llViewErrors.AutoSize = true;
            this.llViewErrors.ForeColor = System.Drawing.Color.Red;
            this.llViewErrors.LinkColor = System.Drawing.Color.Red;
            this.llViewErrors.Location = new System.Drawing.Point(49, 230);
            this.llViewErrors.Name = "llViewErrors";
            this.llViewErrors.Size = new System.Drawing.Size(394, 13);
            this.llViewErrors.TabIndex = 5;
            this.llViewErrors.TabStop = true;
            this.llViewErrors.Text = "Click here to view the errors encountered while applying the tax code suggestions.";
            this.llViewErrors.Visible = false;
            this.llViewErrors.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llViewErrors_LinkClicked);
            // 
            // GeoEmpProcessAndSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llViewErrors);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.bApply);
            this.Controls.Add(this.pbMain);
            this.Controls.Add(this.labHeader);
            this.Name = "GeoEmpProcessAndSummary";
            this.Size = new System.Drawing.Size(503, 324);
            this.WizDescription = "Review per-employee Geocoding update results.";
            this.WizTitle = "Employee Geocoding Updates";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labHeader;
        private System.Windows.Forms.ProgressBar pbMain;
        private System.Windows.Forms.Button bApply;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.LinkLabel llViewErrors;
    }
}
