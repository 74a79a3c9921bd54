namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
	partial class NonEligbileEmployeeControl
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
			this.lblEmployeeName = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblEmployeeName
			// 
			this.lblEmployeeName.AutoSize = true;
			this.lblEmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEmployeeName.Location = new System.Drawing.Point(14, 10);
			this.lblEmployeeName.Name = "lblEmployeeName";
			this.lblEmployeeName.Size = new System.Drawing.Size(97, 13);
			this.lblEmployeeName.TabIndex = 0;
			this.lblEmployeeName.Text = "Employee Name";
			// 
			// lblDescription
			// 
			this.lblDescription.BackColor = System.Drawing.Color.AliceBlue;
			this.lblDescription.Location = new System.Drawing.Point(14, 35);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(561, 52);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.Text = "Description Goes Here";
			// 
			// NonEligbileEmployeeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblEmployeeName);
			this.Name = "NonEligbileEmployeeControl";
			this.Size = new System.Drawing.Size(589, 92);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label lblEmployeeName;
		private System.Windows.Forms.Label lblDescription;
	}
}
