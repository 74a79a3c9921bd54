namespace Syvetix.TimeTools.Controls
{
	partial class TimelineForm<T>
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.timelinePanel1 = new Syvetix.TimeTools.Controls.TimelinePanel();
			this.SuspendLayout();
			// 
			// timelinePanel1
			// 
			this.timelinePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.timelinePanel1.Location = new System.Drawing.Point(0, 0);
			this.timelinePanel1.Name = "timelinePanel1";
			this.timelinePanel1.Size = new System.Drawing.Size(624, 461);
			this.timelinePanel1.TabIndex = 0;
			// 
			// TimelineForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 461);
			this.Controls.Add(this.timelinePanel1);
			this.MinimizeBox = false;
			this.Name = "TimelineForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}

		#endregion

		private Syvetix.TimeTools.Controls.TimelinePanel timelinePanel1;
	}
}
