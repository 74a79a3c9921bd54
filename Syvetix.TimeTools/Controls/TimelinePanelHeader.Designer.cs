namespace Syvetix.TimeTools.Controls
{
	partial class TimelinePanelHeader
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.lblSubheader = new System.Windows.Forms.Label();
			this.lblDateRangeHeader = new System.Windows.Forms.Label();
			this.lblValueHeader = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblSubheader
			// 
			this.lblSubheader.Location = new System.Drawing.Point(0, 0);
			this.lblSubheader.Name = "lblSubheader";
			this.lblSubheader.Size = new System.Drawing.Size(480, 84);
			this.lblSubheader.TabIndex = 0;
			// 
			// lblDateRangeHeader
			// 
			this.lblDateRangeHeader.AutoSize = true;
			this.lblDateRangeHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblDateRangeHeader.Location = new System.Drawing.Point(3, 88);
			this.lblDateRangeHeader.Name = "lblDateRangeHeader";
			this.lblDateRangeHeader.Size = new System.Drawing.Size(71, 13);
			this.lblDateRangeHeader.TabIndex = 1;
			this.lblDateRangeHeader.Text = "Date Range";
			// 
			// lblValueHeader
			// 
			this.lblValueHeader.AutoSize = true;
			this.lblValueHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblValueHeader.Location = new System.Drawing.Point(230, 88);
			this.lblValueHeader.Name = "lblValueHeader";
			this.lblValueHeader.Size = new System.Drawing.Size(39, 13);
			this.lblValueHeader.TabIndex = 2;
			this.lblValueHeader.Text = "Value";
			// 
			// TimelinePanelHeader
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblValueHeader);
			this.Controls.Add(this.lblDateRangeHeader);
			this.Controls.Add(this.lblSubheader);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "TimelinePanelHeader";
			this.Size = new System.Drawing.Size(580, 104);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public System.Windows.Forms.Label lblSubheader;
		public System.Windows.Forms.Label lblDateRangeHeader;
		public System.Windows.Forms.Label lblValueHeader;
	}
}
