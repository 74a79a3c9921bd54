namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
	partial class EmployeeStatusExplanationForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeStatusExplanationForm));
			this.labelEmployeeName = new System.Windows.Forms.Label();
			this.labelEmployeeID = new System.Windows.Forms.Label();
			this.labelStatusDescription = new TheArtOfDev.HtmlRenderer.WinForms.HtmlLabel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelCalculatedHireDate = new System.Windows.Forms.Label();
			this.labelMeasurementPeriod = new System.Windows.Forms.Label();
			this.labelAverageHours = new System.Windows.Forms.Label();
			this.labelNextVerificationDate = new System.Windows.Forms.Label();
			this.labelCoverageMustBeOfferedBy = new System.Windows.Forms.Label();
			this.labelAutoFullTimeMessage = new System.Windows.Forms.Label();
			this.labelCalculatedHireDateValue = new System.Windows.Forms.Label();
			this.labelMeasurementPeriodValue = new System.Windows.Forms.Label();
			this.labelNextVerificationDateValue = new System.Windows.Forms.Label();
			this.labelCoverageMustBeOfferedByValue = new System.Windows.Forms.Label();
			this.linkLabelAverageHoursValue = new System.Windows.Forms.LinkLabel();
			this.flowLayoutCheckBoxes = new System.Windows.Forms.FlowLayoutPanel();
			this.checkBoxAccept = new System.Windows.Forms.CheckBox();
			this.checkBoxOverrideStatus = new System.Windows.Forms.CheckBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutCheckBoxes.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelEmployeeName
			// 
			this.labelEmployeeName.AutoSize = true;
			this.labelEmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEmployeeName.Location = new System.Drawing.Point(3, 0);
			this.labelEmployeeName.Name = "labelEmployeeName";
			this.labelEmployeeName.Size = new System.Drawing.Size(131, 18);
			this.labelEmployeeName.TabIndex = 0;
			this.labelEmployeeName.Text = "Employee Name";
			// 
			// labelEmployeeID
			// 
			this.labelEmployeeID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelEmployeeID.AutoSize = true;
			this.labelEmployeeID.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelEmployeeID.Location = new System.Drawing.Point(504, 0);
			this.labelEmployeeID.Name = "labelEmployeeID";
			this.labelEmployeeID.Size = new System.Drawing.Size(103, 18);
			this.labelEmployeeID.TabIndex = 1;
			this.labelEmployeeID.Text = "Employee ID";
			// 
			// labelStatusDescription
			// 
			this.labelStatusDescription.AutoSize = false;
			this.labelStatusDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelStatusDescription.BaseStylesheet = "span {\r\nfont-family: \"Microsoft Sans Serif\";\r\nfont-size: 10px;\r\n}";
			this.tableLayoutPanel1.SetColumnSpan(this.labelStatusDescription, 2);
			this.labelStatusDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelStatusDescription.Location = new System.Drawing.Point(50, 30);
			this.labelStatusDescription.Margin = new System.Windows.Forms.Padding(50, 0, 50, 0);
			this.labelStatusDescription.Name = "labelStatusDescription";
			this.labelStatusDescription.Size = new System.Drawing.Size(510, 45);
			this.labelStatusDescription.TabIndex = 2;
			this.labelStatusDescription.Text = "<span>This employee was determined to be <b>Full-Time</b> in the most " +
    "recent measurement period. Health insurance coverage must be offered according t" +
    "o the Affordable Care Act.</span>";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.labelStatusDescription, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelEmployeeID, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelEmployeeName, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelCalculatedHireDate, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelMeasurementPeriod, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelAverageHours, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.labelNextVerificationDate, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.labelCoverageMustBeOfferedBy, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.labelAutoFullTimeMessage, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.labelCalculatedHireDateValue, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelMeasurementPeriodValue, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelNextVerificationDateValue, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.labelCoverageMustBeOfferedByValue, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.linkLabelAverageHoursValue, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutCheckBoxes, 0, 8);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 13);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 9;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(610, 262);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// labelCalculatedHireDate
			// 
			this.labelCalculatedHireDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelCalculatedHireDate.AutoSize = true;
			this.labelCalculatedHireDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCalculatedHireDate.Location = new System.Drawing.Point(173, 78);
			this.labelCalculatedHireDate.Name = "labelCalculatedHireDate";
			this.labelCalculatedHireDate.Size = new System.Drawing.Size(129, 13);
			this.labelCalculatedHireDate.TabIndex = 3;
			this.labelCalculatedHireDate.Text = "Calculated Hire Date:";
			// 
			// labelMeasurementPeriod
			// 
			this.labelMeasurementPeriod.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelMeasurementPeriod.AutoSize = true;
			this.labelMeasurementPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMeasurementPeriod.Location = new System.Drawing.Point(176, 98);
			this.labelMeasurementPeriod.Name = "labelMeasurementPeriod";
			this.labelMeasurementPeriod.Size = new System.Drawing.Size(126, 13);
			this.labelMeasurementPeriod.TabIndex = 4;
			this.labelMeasurementPeriod.Text = "Measurement Period:";
			// 
			// labelAverageHours
			// 
			this.labelAverageHours.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelAverageHours.AutoSize = true;
			this.labelAverageHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAverageHours.Location = new System.Drawing.Point(207, 118);
			this.labelAverageHours.Name = "labelAverageHours";
			this.labelAverageHours.Size = new System.Drawing.Size(95, 13);
			this.labelAverageHours.TabIndex = 5;
			this.labelAverageHours.Text = "Average Hours:";
			this.labelAverageHours.Visible = false;
			// 
			// labelNextVerificationDate
			// 
			this.labelNextVerificationDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelNextVerificationDate.AutoSize = true;
			this.labelNextVerificationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNextVerificationDate.Location = new System.Drawing.Point(166, 138);
			this.labelNextVerificationDate.Name = "labelNextVerificationDate";
			this.labelNextVerificationDate.Size = new System.Drawing.Size(136, 13);
			this.labelNextVerificationDate.TabIndex = 6;
			this.labelNextVerificationDate.Text = "Next Verification Date:";
			this.labelNextVerificationDate.Visible = false;
			// 
			// labelCoverageMustBeOfferedBy
			// 
			this.labelCoverageMustBeOfferedBy.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelCoverageMustBeOfferedBy.AutoSize = true;
			this.labelCoverageMustBeOfferedBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCoverageMustBeOfferedBy.Location = new System.Drawing.Point(123, 158);
			this.labelCoverageMustBeOfferedBy.Name = "labelCoverageMustBeOfferedBy";
			this.labelCoverageMustBeOfferedBy.Size = new System.Drawing.Size(179, 13);
			this.labelCoverageMustBeOfferedBy.TabIndex = 7;
			this.labelCoverageMustBeOfferedBy.Text = "Coverage Must Be Offered By:";
			this.labelCoverageMustBeOfferedBy.Visible = false;
			// 
			// labelAutoFullTimeMessage
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.labelAutoFullTimeMessage, 2);
			this.labelAutoFullTimeMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAutoFullTimeMessage.Location = new System.Drawing.Point(50, 175);
			this.labelAutoFullTimeMessage.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
			this.labelAutoFullTimeMessage.Name = "labelAutoFullTimeMessage";
			this.labelAutoFullTimeMessage.Size = new System.Drawing.Size(510, 26);
			this.labelAutoFullTimeMessage.TabIndex = 8;
			this.labelAutoFullTimeMessage.Text = "Note: If this employee\'s avg hours/week is less than 30, you may want to consider" +
    " changing their status to           Non Full-Time for compliance purposes.";
			this.labelAutoFullTimeMessage.Visible = false;
			// 
			// labelCalculatedHireDateValue
			// 
			this.labelCalculatedHireDateValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelCalculatedHireDateValue.AutoSize = true;
			this.labelCalculatedHireDateValue.Location = new System.Drawing.Point(308, 78);
			this.labelCalculatedHireDateValue.Name = "labelCalculatedHireDateValue";
			this.labelCalculatedHireDateValue.Size = new System.Drawing.Size(65, 13);
			this.labelCalculatedHireDateValue.TabIndex = 10;
			this.labelCalculatedHireDateValue.Text = "07/25/2015";
			// 
			// labelMeasurementPeriodValue
			// 
			this.labelMeasurementPeriodValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelMeasurementPeriodValue.AutoSize = true;
			this.labelMeasurementPeriodValue.Location = new System.Drawing.Point(308, 98);
			this.labelMeasurementPeriodValue.Name = "labelMeasurementPeriodValue";
			this.labelMeasurementPeriodValue.Size = new System.Drawing.Size(132, 13);
			this.labelMeasurementPeriodValue.TabIndex = 11;
			this.labelMeasurementPeriodValue.Text = "07/25/2015 - 07/25/2016";
			// 
			// labelNextVerificationDateValue
			// 
			this.labelNextVerificationDateValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelNextVerificationDateValue.AutoSize = true;
			this.labelNextVerificationDateValue.Location = new System.Drawing.Point(308, 138);
			this.labelNextVerificationDateValue.Name = "labelNextVerificationDateValue";
			this.labelNextVerificationDateValue.Size = new System.Drawing.Size(68, 13);
			this.labelNextVerificationDateValue.TabIndex = 13;
			this.labelNextVerificationDateValue.Text = " 08/25/2016";
			this.labelNextVerificationDateValue.Visible = false;
			// 
			// labelCoverageMustBeOfferedByValue
			// 
			this.labelCoverageMustBeOfferedByValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelCoverageMustBeOfferedByValue.AutoSize = true;
			this.labelCoverageMustBeOfferedByValue.Location = new System.Drawing.Point(308, 158);
			this.labelCoverageMustBeOfferedByValue.Name = "labelCoverageMustBeOfferedByValue";
			this.labelCoverageMustBeOfferedByValue.Size = new System.Drawing.Size(65, 13);
			this.labelCoverageMustBeOfferedByValue.TabIndex = 14;
			this.labelCoverageMustBeOfferedByValue.Text = "10/01/2016";
			this.labelCoverageMustBeOfferedByValue.Visible = false;
			// 
			// linkLabelAverageHoursValue
			// 
			this.linkLabelAverageHoursValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.linkLabelAverageHoursValue.AutoSize = true;
			this.linkLabelAverageHoursValue.Location = new System.Drawing.Point(308, 118);
			this.linkLabelAverageHoursValue.Name = "linkLabelAverageHoursValue";
			this.linkLabelAverageHoursValue.Size = new System.Drawing.Size(94, 13);
			this.linkLabelAverageHoursValue.TabIndex = 15;
			this.linkLabelAverageHoursValue.TabStop = true;
			this.linkLabelAverageHoursValue.Text = "25.63 hours/week";
			this.linkLabelAverageHoursValue.Visible = false;
			this.linkLabelAverageHoursValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAverageHoursValue_LinkClicked);
			// 
			// flowLayoutCheckBoxes
			// 
			this.flowLayoutCheckBoxes.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutCheckBoxes, 2);
			this.flowLayoutCheckBoxes.Controls.Add(this.checkBoxAccept);
			this.flowLayoutCheckBoxes.Controls.Add(this.checkBoxOverrideStatus);
			this.flowLayoutCheckBoxes.Location = new System.Drawing.Point(50, 216);
			this.flowLayoutCheckBoxes.Name = "flowLayoutCheckBoxes";
			this.flowLayoutCheckBoxes.Size = new System.Drawing.Size(510, 43);
			this.flowLayoutCheckBoxes.TabIndex = 16;
			// 
			// checkBoxAccept
			// 
			this.checkBoxAccept.AutoSize = true;
			this.checkBoxAccept.Location = new System.Drawing.Point(3, 3);
			this.checkBoxAccept.Name = "checkBoxAccept";
			this.checkBoxAccept.Size = new System.Drawing.Size(335, 17);
			this.checkBoxAccept.TabIndex = 0;
			this.checkBoxAccept.Tag = "Accept";
			this.checkBoxAccept.Text = "Accept this employee\'s determination for this measurement period.";
			this.checkBoxAccept.UseVisualStyleBackColor = true;
			this.checkBoxAccept.CheckedChanged += new System.EventHandler(this.AcceptOverride_CheckedChanged);
			// 
			// checkBoxOverrideStatus
			// 
			this.checkBoxOverrideStatus.AutoSize = true;
			this.checkBoxOverrideStatus.Location = new System.Drawing.Point(3, 26);
			this.checkBoxOverrideStatus.Name = "checkBoxOverrideStatus";
			this.checkBoxOverrideStatus.Size = new System.Drawing.Size(349, 17);
			this.checkBoxOverrideStatus.TabIndex = 1;
			this.checkBoxOverrideStatus.Tag = "Override";
			this.checkBoxOverrideStatus.Text = "Override employee\'s determination and set status to \"Non Full-Time\".";
			this.checkBoxOverrideStatus.UseVisualStyleBackColor = true;
			this.checkBoxOverrideStatus.CheckedChanged += new System.EventHandler(this.AcceptOverride_CheckedChanged);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(547, 281);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// EmployeeStatusExplanationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(634, 316);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmployeeStatusExplanationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Status Explanation";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutCheckBoxes.ResumeLayout(false);
			this.flowLayoutCheckBoxes.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Label labelEmployeeName;
		private System.Windows.Forms.Label labelEmployeeID;
		private TheArtOfDev.HtmlRenderer.WinForms.HtmlLabel labelStatusDescription;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label labelCalculatedHireDate;
		private System.Windows.Forms.Label labelMeasurementPeriod;
		private System.Windows.Forms.Label labelAverageHours;
		private System.Windows.Forms.Label labelNextVerificationDate;
		private System.Windows.Forms.Label labelCoverageMustBeOfferedBy;
		private System.Windows.Forms.Label labelAutoFullTimeMessage;
		private System.Windows.Forms.Label labelCalculatedHireDateValue;
		private System.Windows.Forms.Label labelMeasurementPeriodValue;
		private System.Windows.Forms.Label labelNextVerificationDateValue;
		private System.Windows.Forms.Label labelCoverageMustBeOfferedByValue;
		private System.Windows.Forms.LinkLabel linkLabelAverageHoursValue;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutCheckBoxes;
		private System.Windows.Forms.CheckBox checkBoxAccept;
		private System.Windows.Forms.CheckBox checkBoxOverrideStatus;
	}
}
