namespace Syvetix.PayrollInspector.Geocode
{
	partial class GeoWorkDialog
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
			this.label1 = new System.Windows.Forms.Label();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.bCancel = new System.Windows.Forms.Button();
			this.labTimeRemaining = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.label1.Location = new System.Drawing.Point(8, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(315, 39);
			this.label1.TabIndex = 0;
			this.label1.Text = "Payroll Inspector is attempting to Geocode your work location addresses into correct tax jurisdictions.";
			// 
			// pbProgress
			// 
			this.pbProgress.Location = new System.Drawing.Point(7, 74);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(310, 20);
			this.pbProgress.TabIndex = 1;
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.bCancel.Location = new System.Drawing.Point(200, 101);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(117, 23);
			this.bCancel.TabIndex = 2;
			this.bCancel.Text = "Cancel Geocoding";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// labTimeRemaining
			// 
			this.labTimeRemaining.AutoSize = true;
			this.labTimeRemaining.Location = new System.Drawing.Point(13, 55);
			this.labTimeRemaining.Name = "labTimeRemaining";
			this.labTimeRemaining.Size = new System.Drawing.Size(0, 13);
			this.labTimeRemaining.TabIndex = 3;
			// 
			// GeoWorkDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(329, 135);
			this.ControlBox = false;
			this.Controls.Add(this.labTimeRemaining);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.pbProgress);
			this.Controls.Add(this.label1);
			this.Cursor = System.Windows.Forms.Cursors.AppStarting;
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "GeoWorkDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Geocoding Work Locations";
			this.Load += new System.EventHandler(this.WorkGeocodeDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar pbProgress;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Label labTimeRemaining;
	}
}
