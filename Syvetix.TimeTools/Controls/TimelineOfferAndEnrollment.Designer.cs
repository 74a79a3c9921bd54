namespace Syvetix.TimeTools.Controls
{
	partial class TimelineOfferAndEnrollment<T>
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
			this.dtpStart = new System.Windows.Forms.DateTimePicker();
			this.labTo = new System.Windows.Forms.Label();
			this.dtpEnd = new System.Windows.Forms.DateTimePicker();
			this.cbPlanCode = new System.Windows.Forms.ComboBox();
			this.tbValue = new System.Windows.Forms.TextBox();
			this.chkbxEnrolled = new System.Windows.Forms.CheckBox();
			this.btnDelete = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dtpStart
			// 
			this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStart.Location = new System.Drawing.Point(3, 3);
			this.dtpStart.Name = "dtpStart";
			this.dtpStart.Size = new System.Drawing.Size(95, 20);
			this.dtpStart.TabIndex = 0;
			this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
			// 
			// labTo
			// 
			this.labTo.AutoSize = true;
			this.labTo.Location = new System.Drawing.Point(102, 6);
			this.labTo.Name = "labTo";
			this.labTo.Size = new System.Drawing.Size(16, 13);
			this.labTo.TabIndex = 1;
			this.labTo.Text = "to";
			// 
			// dtpEnd
			// 
			this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEnd.Location = new System.Drawing.Point(122, 3);
			this.dtpEnd.Name = "dtpEnd";
			this.dtpEnd.Size = new System.Drawing.Size(95, 20);
			this.dtpEnd.TabIndex = 2;
			this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
			// 
			// cbPlanCode
			// 
			this.cbPlanCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPlanCode.Location = new System.Drawing.Point(228, 3);
			this.cbPlanCode.Name = "cbPlanCode";
			this.cbPlanCode.Size = new System.Drawing.Size(110, 21);
			this.cbPlanCode.TabIndex = 3;
			this.cbPlanCode.SelectedIndexChanged += new System.EventHandler(this.OnRowChanged);
			// 
			// tbValue
			// 
			this.tbValue.Location = new System.Drawing.Point(346, 3);
			this.tbValue.Name = "tbValue";
			this.tbValue.Size = new System.Drawing.Size(80, 20);
			this.tbValue.TabIndex = 4;
			this.tbValue.TextChanged += new System.EventHandler(this.OnRowChanged);
			// 
			// chkbxEnrolled
			// 
			this.chkbxEnrolled.AutoSize = true;
			this.chkbxEnrolled.Location = new System.Drawing.Point(436, 5);
			this.chkbxEnrolled.Name = "chkbxEnrolled";
			this.chkbxEnrolled.Size = new System.Drawing.Size(71, 17);
			this.chkbxEnrolled.TabIndex = 5;
			this.chkbxEnrolled.Text = "Enrolled?";
			this.chkbxEnrolled.UseVisualStyleBackColor = true;
			this.chkbxEnrolled.CheckedChanged += new System.EventHandler(this.OnRowChanged);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(516, 2);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(24, 22);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "X";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// TimelineOfferAndEnrollment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.chkbxEnrolled);
			this.Controls.Add(this.tbValue);
			this.Controls.Add(this.cbPlanCode);
			this.Controls.Add(this.dtpEnd);
			this.Controls.Add(this.labTo);
			this.Controls.Add(this.dtpStart);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "TimelineOfferAndEnrollment";
			this.Size = new System.Drawing.Size(546, 27);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.DateTimePicker dtpStart;
		private System.Windows.Forms.Label labTo;
		private System.Windows.Forms.DateTimePicker dtpEnd;
		public System.Windows.Forms.ComboBox cbPlanCode;
		public System.Windows.Forms.TextBox tbValue;
		public System.Windows.Forms.CheckBox chkbxEnrolled;
		private System.Windows.Forms.Button btnDelete;
	}
}
