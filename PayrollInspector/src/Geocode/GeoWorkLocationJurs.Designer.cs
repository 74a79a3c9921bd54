namespace Syvetix.PayrollInspector.Geocode
{
    partial class GeoWorkLocationJurs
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoWorkLocationJurs));
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.locationListHost = new System.Windows.Forms.Integration.ElementHost();
            this.packageLocationList = new WPFControlsLibrary.PackageLocationList();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.panelLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(16, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(650, 29);
            this.label4.TabIndex = 53;
            this.label4.Text = "Work Locations";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Location = new System.Drawing.Point(17, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(677, 46);
            this.label10.TabIndex = 54;
            this.label10.Text = resources.GetString("label10.Text");
            // 
            // locationListHost
            // 
            this.locationListHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.locationListHost.Location = new System.Drawing.Point(20, 77);
            this.locationListHost.Name = "locationListHost";
            this.locationListHost.Size = new System.Drawing.Size(645, 581);
            this.locationListHost.TabIndex = 56;
            this.locationListHost.Text = "locationListHost";
            this.locationListHost.Child = this.packageLocationList;
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLoading.Controls.Add(this.lblLoadingText);
            this.panelLoading.Location = new System.Drawing.Point(20, 77);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(646, 581);
            this.panelLoading.TabIndex = 57;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoadingText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoadingText.Location = new System.Drawing.Point(0, 0);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(646, 581);
            this.lblLoadingText.TabIndex = 0;
            this.lblLoadingText.Text = "Loading Work Locations";
            this.lblLoadingText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GeoWorkLocationJurs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.locationListHost);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label10);
            this.Name = "GeoWorkLocationJurs";
            this.Size = new System.Drawing.Size(697, 676);
            this.panelLoading.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Integration.ElementHost locationListHost;
        private WPFControlsLibrary.PackageLocationList packageLocationList;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label lblLoadingText;
    }
}
