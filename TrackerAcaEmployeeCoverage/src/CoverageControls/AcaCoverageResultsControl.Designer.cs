namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls
{
	partial class AcaCoverageResultsControl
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AcaCoverageResultsControl";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
