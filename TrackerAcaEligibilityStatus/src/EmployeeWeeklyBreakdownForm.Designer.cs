namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    partial class EmployeeWeeklyBreakdownForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelEmployee = new System.Windows.Forms.Label();
            this.labelMeasurementPeriod = new System.Windows.Forms.Label();
            this.dgvWeeks = new System.Windows.Forms.DataGridView();
            this.colWeek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelTotal = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWeeks)).BeginInit();
            this.SuspendLayout();
            // 
            // labelEmployee
            // 
            this.labelEmployee.AutoSize = true;
            this.labelEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmployee.Location = new System.Drawing.Point(12, 9);
            this.labelEmployee.Name = "labelEmployee";
            this.labelEmployee.Size = new System.Drawing.Size(75, 16);
            this.labelEmployee.TabIndex = 0;
            this.labelEmployee.Text = "Employee";
            // 
            // labelMeasurementPeriod
            // 
            this.labelMeasurementPeriod.AutoSize = true;
            this.labelMeasurementPeriod.Location = new System.Drawing.Point(12, 32);
            this.labelMeasurementPeriod.Name = "labelMeasurementPeriod";
            this.labelMeasurementPeriod.Size = new System.Drawing.Size(106, 13);
            this.labelMeasurementPeriod.TabIndex = 1;
            this.labelMeasurementPeriod.Text = "Measurement Period";
            // 
            // dgvWeeks
            // 
            this.dgvWeeks.AllowUserToAddRows = false;
            this.dgvWeeks.AllowUserToDeleteRows = false;
            this.dgvWeeks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvWeeks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWeeks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWeek,
            this.colHours});
            this.dgvWeeks.Location = new System.Drawing.Point(15, 55);
            this.dgvWeeks.Name = "dgvWeeks";
            this.dgvWeeks.ReadOnly = true;
            this.dgvWeeks.RowHeadersVisible = false;
            this.dgvWeeks.Size = new System.Drawing.Size(357, 300);
            this.dgvWeeks.TabIndex = 2;
            // 
            // colWeek
            // 
            this.colWeek.HeaderText = "Week Of";
            this.colWeek.Name = "colWeek";
            // 
            // colHours
            // 
            this.colHours.HeaderText = "Hours Worked";
            this.colHours.Name = "colHours";
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTotal.AutoSize = true;
            this.labelTotal.Location = new System.Drawing.Point(12, 366);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(0, 13);
            this.labelTotal.TabIndex = 3;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(297, 361);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // EmployeeWeeklyBreakdownForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 396);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.dgvWeeks);
            this.Controls.Add(this.labelMeasurementPeriod);
            this.Controls.Add(this.labelEmployee);
            this.MinimizeBox = false;
            this.Name = "EmployeeWeeklyBreakdownForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Weekly Hours Breakdown";
            ((System.ComponentModel.ISupportInitialize)(this.dgvWeeks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelEmployee;
        private System.Windows.Forms.Label labelMeasurementPeriod;
        private System.Windows.Forms.DataGridView dgvWeeks;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWeek;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHours;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Button buttonClose;
    }
}
