namespace Syvetix.PayrollInspector
{
    partial class Splash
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
            this.loadingLabel = new System.Windows.Forms.Label();
            this.pbSecureStatus = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecureStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // loadingLabel
            // 
            this.loadingLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.loadingLabel.BackColor = System.Drawing.Color.Transparent;
            this.loadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadingLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.loadingLabel.Location = new System.Drawing.Point(12, 188);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new System.Drawing.Size(345, 51);
            this.loadingLabel.TabIndex = 2;
            this.loadingLabel.Text = "Loading....";
            this.loadingLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pbSecureStatus
            // 
            this.pbSecureStatus.BackColor = System.Drawing.Color.White;
            this.pbSecureStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbSecureStatus.Image = global::Syvetix.PayrollInspector.Properties.Resources.DPI_Splash_Screen;
            this.pbSecureStatus.InitialImage = global::Syvetix.PayrollInspector.Properties.Resources.DPILogo;
            this.pbSecureStatus.Location = new System.Drawing.Point(-4, 0);
            this.pbSecureStatus.Name = "pbSecureStatus";
            this.pbSecureStatus.Size = new System.Drawing.Size(376, 250);
            this.pbSecureStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbSecureStatus.TabIndex = 1;
            this.pbSecureStatus.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Syvetix.PayrollInspector.Properties.Resources.DPI_Preloader;
            this.pictureBox1.Location = new System.Drawing.Point(79, 166);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(219, 20);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(372, 248);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.loadingLabel);
            this.Controls.Add(this.pbSecureStatus);
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Splash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dynamics Payroll Inspector";
            ((System.ComponentModel.ISupportInitialize)(this.pbSecureStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label loadingLabel;
        private System.Windows.Forms.PictureBox pbSecureStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
