namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes
{
    partial class ReciprocityLine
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
            this.lblWorksite = new System.Windows.Forms.Label();
            this.lblResident = new System.Windows.Forms.Label();
            this.lbOpenForm = new System.Windows.Forms.LinkLabel();
            this.ckEmployeesSigned = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblWorksite
            // 
            this.lblWorksite.AutoSize = true;
            this.lblWorksite.Location = new System.Drawing.Point(113, 6);
            this.lblWorksite.Name = "lblWorksite";
            this.lblWorksite.Size = new System.Drawing.Size(23, 13);
            this.lblWorksite.TabIndex = 0;
            this.lblWorksite.Text = "OH";
            // 
            // lblResident
            // 
            this.lblResident.AutoSize = true;
            this.lblResident.Location = new System.Drawing.Point(34, 6);
            this.lblResident.Name = "lblResident";
            this.lblResident.Size = new System.Drawing.Size(21, 13);
            this.lblResident.TabIndex = 1;
            this.lblResident.Text = "PA";
            // 
            // lbOpenForm
            // 
            this.lbOpenForm.AutoSize = true;
            this.lbOpenForm.Location = new System.Drawing.Point(185, 6);
            this.lbOpenForm.Name = "lbOpenForm";
            this.lbOpenForm.Size = new System.Drawing.Size(56, 13);
            this.lbOpenForm.TabIndex = 2;
            this.lbOpenForm.TabStop = true;
            this.lbOpenForm.Text = "View Form";
            this.lbOpenForm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbOpenForm_LinkClicked);
            // 
            // ckEmployeesSigned
            // 
            this.ckEmployeesSigned.AutoSize = true;
            this.ckEmployeesSigned.BackColor = System.Drawing.Color.Transparent;
            this.ckEmployeesSigned.Location = new System.Drawing.Point(3, 6);
            this.ckEmployeesSigned.Name = "cbEmployeesSigned";
            this.ckEmployeesSigned.Size = new System.Drawing.Size(15, 14);
            this.ckEmployeesSigned.TabIndex = 3;
            this.ckEmployeesSigned.UseVisualStyleBackColor = false;
            this.ckEmployeesSigned.CheckedChanged += new System.EventHandler(this.cbEmployeesSigned_CheckedChanged);
            // 
            // ReciprocityLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckEmployeesSigned);
            this.Controls.Add(this.lbOpenForm);
            this.Controls.Add(this.lblResident);
            this.Controls.Add(this.lblWorksite);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "ReciprocityLine";
            this.Size = new System.Drawing.Size(292, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblWorksite;
        private System.Windows.Forms.Label lblResident;
        private System.Windows.Forms.LinkLabel lbOpenForm;
        private System.Windows.Forms.CheckBox ckEmployeesSigned;
    }
}
