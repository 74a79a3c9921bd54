namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls
{
    partial class OfferedPlanGroupEnrolledStatusControl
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.llblPlanGroupName = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPlanGroupMonthlyCost = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.PlusSign_16x16;
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(20, 20);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // llblPlanGroupName
            // 
            this.llblPlanGroupName.AutoEllipsis = true;
            this.llblPlanGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblPlanGroupName.Location = new System.Drawing.Point(29, 5);
            this.llblPlanGroupName.Name = "llblPlanGroupName";
            this.llblPlanGroupName.Size = new System.Drawing.Size(99, 18);
            this.llblPlanGroupName.TabIndex = 1;
            this.llblPlanGroupName.TabStop = true;
            this.llblPlanGroupName.Text = "Plan Group";
            this.llblPlanGroupName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblPlanGroupName_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.GreenCheck;
            this.pictureBox1.Location = new System.Drawing.Point(134, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 17);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lblPlanGroupMonthlyCost
            // 
            this.lblPlanGroupMonthlyCost.AutoSize = true;
            this.lblPlanGroupMonthlyCost.Location = new System.Drawing.Point(178, 7);
            this.lblPlanGroupMonthlyCost.Name = "lblPlanGroupMonthlyCost";
            this.lblPlanGroupMonthlyCost.Size = new System.Drawing.Size(37, 13);
            this.lblPlanGroupMonthlyCost.TabIndex = 3;
            this.lblPlanGroupMonthlyCost.Text = "$ Cost";
            // 
            // OfferedPlanGroupEnrolledStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.lblPlanGroupMonthlyCost);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.llblPlanGroupName);
            this.Controls.Add(this.button1);
            this.Name = "OfferedPlanGroupEnrolledStatusControl";
            this.Size = new System.Drawing.Size(253, 27);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.LinkLabel llblPlanGroupName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblPlanGroupMonthlyCost;
    }
}
