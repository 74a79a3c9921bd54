namespace Syvetix.PayrollInspector
{
    partial class InspectionFrequencySetup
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
            this.labMode = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.labTime = new System.Windows.Forms.Label();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.labDayOfWeek = new System.Windows.Forms.Label();
            this.cbDayOfWeek = new System.Windows.Forms.ComboBox();
            this.labDayOfMonth = new System.Windows.Forms.Label();
            this.nudDayOfMonth = new System.Windows.Forms.NumericUpDown();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDayOfMonth)).BeginInit();
            this.SuspendLayout();
            // 
            // labMode
            // 
            this.labMode.AutoSize = true;
            this.labMode.Location = new System.Drawing.Point(12, 15);
            this.labMode.Name = "labMode";
            this.labMode.Size = new System.Drawing.Size(46, 13);
            this.labMode.TabIndex = 0;
            this.labMode.Text = "Inspect";
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Location = new System.Drawing.Point(110, 12);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(140, 21);
            this.cbMode.TabIndex = 1;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // labTime
            // 
            this.labTime.AutoSize = true;
            this.labTime.Location = new System.Drawing.Point(12, 42);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(89, 13);
            this.labTime.TabIndex = 2;
            this.labTime.Text = "Time to Inspect";
            // 
            // dtpTime
            // 
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpTime.Location = new System.Drawing.Point(110, 39);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(140, 20);
            this.dtpTime.TabIndex = 3;
            // 
            // labDayOfWeek
            // 
            this.labDayOfWeek.AutoSize = true;
            this.labDayOfWeek.Location = new System.Drawing.Point(12, 68);
            this.labDayOfWeek.Name = "labDayOfWeek";
            this.labDayOfWeek.Size = new System.Drawing.Size(72, 13);
            this.labDayOfWeek.TabIndex = 4;
            this.labDayOfWeek.Text = "Day of Week";
            // 
            // cbDayOfWeek
            // 
            this.cbDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDayOfWeek.Location = new System.Drawing.Point(110, 65);
            this.cbDayOfWeek.Name = "cbDayOfWeek";
            this.cbDayOfWeek.Size = new System.Drawing.Size(140, 21);
            this.cbDayOfWeek.TabIndex = 5;
            // 
            // labDayOfMonth
            // 
            this.labDayOfMonth.AutoSize = true;
            this.labDayOfMonth.Location = new System.Drawing.Point(12, 68);
            this.labDayOfMonth.Name = "labDayOfMonth";
            this.labDayOfMonth.Size = new System.Drawing.Size(74, 13);
            this.labDayOfMonth.TabIndex = 6;
            this.labDayOfMonth.Text = "Day of Month";
            // 
            // nudDayOfMonth
            // 
            this.nudDayOfMonth.Location = new System.Drawing.Point(110, 66);
            this.nudDayOfMonth.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudDayOfMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDayOfMonth.Name = "nudDayOfMonth";
            this.nudDayOfMonth.Size = new System.Drawing.Size(60, 20);
            this.nudDayOfMonth.TabIndex = 7;
            this.nudDayOfMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(94, 100);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 8;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(175, 100);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 9;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // InspectionFrequencySetup
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(264, 135);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.nudDayOfMonth);
            this.Controls.Add(this.labDayOfMonth);
            this.Controls.Add(this.cbDayOfWeek);
            this.Controls.Add(this.labDayOfWeek);
            this.Controls.Add(this.dtpTime);
            this.Controls.Add(this.labTime);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.labMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InspectionFrequencySetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inspection Frequency";
            ((System.ComponentModel.ISupportInitialize)(this.nudDayOfMonth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labMode;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label labTime;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Label labDayOfWeek;
        private System.Windows.Forms.ComboBox cbDayOfWeek;
        private System.Windows.Forms.Label labDayOfMonth;
        private System.Windows.Forms.NumericUpDown nudDayOfMonth;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bCancel;
    }
}
