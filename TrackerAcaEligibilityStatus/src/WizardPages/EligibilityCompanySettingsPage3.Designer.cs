namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages
{
    partial class EligibilityCompanySettingsPage3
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
            this.lblInitialMeasurementStart = new System.Windows.Forms.Label();
            this.cbInitialMeasurementStart = new System.Windows.Forms.ComboBox();
            this.chkbxPiecework = new System.Windows.Forms.CheckBox();
            this.lblPaycodes = new System.Windows.Forms.Label();
            this.dgvPaycodes = new System.Windows.Forms.DataGridView();
            this.colInclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPaycode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPiecesPerHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaycodes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInitialMeasurementStart
            // 
            this.lblInitialMeasurementStart.AutoSize = true;
            this.lblInitialMeasurementStart.Location = new System.Drawing.Point(5, 9);
            this.lblInitialMeasurementStart.Name = "lblInitialMeasurementStart";
            this.lblInitialMeasurementStart.Size = new System.Drawing.Size(235, 13);
            this.lblInitialMeasurementStart.TabIndex = 0;
            this.lblInitialMeasurementStart.Text = "A new hire\'s initial measurement period starts on:";
            // 
            // cbInitialMeasurementStart
            // 
            this.cbInitialMeasurementStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInitialMeasurementStart.Location = new System.Drawing.Point(260, 6);
            this.cbInitialMeasurementStart.Name = "cbInitialMeasurementStart";
            this.cbInitialMeasurementStart.Size = new System.Drawing.Size(250, 21);
            this.cbInitialMeasurementStart.TabIndex = 1;
            // 
            // chkbxPiecework
            // 
            this.chkbxPiecework.AutoSize = true;
            this.chkbxPiecework.Location = new System.Drawing.Point(8, 35);
            this.chkbxPiecework.Name = "chkbxPiecework";
            this.chkbxPiecework.Size = new System.Drawing.Size(260, 17);
            this.chkbxPiecework.TabIndex = 2;
            this.chkbxPiecework.Text = "This company has mileage or piecework employees";
            this.chkbxPiecework.CheckedChanged += new System.EventHandler(this.chkbxPiecework_CheckedChanged);
            // 
            // lblPaycodes
            // 
            this.lblPaycodes.AutoSize = true;
            this.lblPaycodes.Location = new System.Drawing.Point(5, 62);
            this.lblPaycodes.Name = "lblPaycodes";
            this.lblPaycodes.Size = new System.Drawing.Size(220, 13);
            this.lblPaycodes.TabIndex = 3;
            this.lblPaycodes.Text = "Paycodes to include towards Hours Worked:";
            // 
            // dgvPaycodes
            // 
            this.dgvPaycodes.AllowUserToAddRows = false;
            this.dgvPaycodes.AllowUserToDeleteRows = false;
            this.dgvPaycodes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPaycodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInclude,
            this.colPaycode,
            this.colDescription,
            this.colPiecesPerHour});
            this.dgvPaycodes.Location = new System.Drawing.Point(8, 80);
            this.dgvPaycodes.Name = "dgvPaycodes";
            this.dgvPaycodes.RowHeadersVisible = false;
            this.dgvPaycodes.Size = new System.Drawing.Size(600, 195);
            this.dgvPaycodes.TabIndex = 4;
            // 
            // colInclude
            // 
            this.colInclude.DataPropertyName = "IncludeRow";
            this.colInclude.FillWeight = 20F;
            this.colInclude.HeaderText = "Include";
            this.colInclude.Name = "colInclude";
            // 
            // colPaycode
            // 
            this.colPaycode.DataPropertyName = "Paycode";
            this.colPaycode.FillWeight = 40F;
            this.colPaycode.HeaderText = "Paycode";
            this.colPaycode.Name = "colPaycode";
            this.colPaycode.ReadOnly = true;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colPiecesPerHour
            // 
            this.colPiecesPerHour.DataPropertyName = "PiecesPerHour";
            this.colPiecesPerHour.FillWeight = 40F;
            this.colPiecesPerHour.HeaderText = "Pieces/Miles per Hour";
            this.colPiecesPerHour.Name = "colPiecesPerHour";
            // 
            // EligibilityCompanySettingsPage3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvPaycodes);
            this.Controls.Add(this.lblPaycodes);
            this.Controls.Add(this.chkbxPiecework);
            this.Controls.Add(this.cbInitialMeasurementStart);
            this.Controls.Add(this.lblInitialMeasurementStart);
            this.Name = "EligibilityCompanySettingsPage3";
            this.Size = new System.Drawing.Size(625, 285);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaycodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInitialMeasurementStart;
        private System.Windows.Forms.ComboBox cbInitialMeasurementStart;
        private System.Windows.Forms.CheckBox chkbxPiecework;
        private System.Windows.Forms.Label lblPaycodes;
        private System.Windows.Forms.DataGridView dgvPaycodes;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colInclude;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPaycode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPiecesPerHour;
    }
}
