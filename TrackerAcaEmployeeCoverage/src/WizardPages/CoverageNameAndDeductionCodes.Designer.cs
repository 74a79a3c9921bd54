namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages
{
    partial class CoverageNameAndDeductionCodes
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
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblEmployeeOnlyCode = new System.Windows.Forms.Label();
            this.cbEmployeeOnlyCode = new System.Windows.Forms.ComboBox();
            this.lblCodes = new System.Windows.Forms.Label();
            this.dgvCodes = new System.Windows.Forms.DataGridView();
            this.colInclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLevel = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(5, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(93, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Plan Group Name:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(150, 6);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(250, 20);
            this.tbName.TabIndex = 1;
            // 
            // lblEmployeeOnlyCode
            // 
            this.lblEmployeeOnlyCode.AutoSize = true;
            this.lblEmployeeOnlyCode.Location = new System.Drawing.Point(5, 36);
            this.lblEmployeeOnlyCode.Name = "lblEmployeeOnlyCode";
            this.lblEmployeeOnlyCode.Size = new System.Drawing.Size(107, 13);
            this.lblEmployeeOnlyCode.TabIndex = 2;
            this.lblEmployeeOnlyCode.Text = "Employee-Only Code:";
            // 
            // cbEmployeeOnlyCode
            // 
            this.cbEmployeeOnlyCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmployeeOnlyCode.Location = new System.Drawing.Point(150, 33);
            this.cbEmployeeOnlyCode.Name = "cbEmployeeOnlyCode";
            this.cbEmployeeOnlyCode.Size = new System.Drawing.Size(250, 21);
            this.cbEmployeeOnlyCode.TabIndex = 3;
            // 
            // lblCodes
            // 
            this.lblCodes.AutoSize = true;
            this.lblCodes.Location = new System.Drawing.Point(5, 64);
            this.lblCodes.Name = "lblCodes";
            this.lblCodes.Size = new System.Drawing.Size(300, 13);
            this.lblCodes.TabIndex = 4;
            this.lblCodes.Text = "Codes of the other coverage levels offered in this plan group:";
            // 
            // dgvCodes
            // 
            this.dgvCodes.AllowUserToAddRows = false;
            this.dgvCodes.AllowUserToDeleteRows = false;
            this.dgvCodes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInclude,
            this.colCode,
            this.colDescription,
            this.colLevel});
            this.dgvCodes.Location = new System.Drawing.Point(8, 82);
            this.dgvCodes.Name = "dgvCodes";
            this.dgvCodes.RowHeadersVisible = false;
            this.dgvCodes.Size = new System.Drawing.Size(600, 195);
            this.dgvCodes.TabIndex = 5;
            // 
            // colInclude
            // 
            this.colInclude.FillWeight = 20F;
            this.colInclude.HeaderText = "Include";
            this.colInclude.Name = "colInclude";
            // 
            // colCode
            // 
            this.colCode.FillWeight = 40F;
            this.colCode.HeaderText = "Code";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colLevel
            // 
            this.colLevel.FillWeight = 50F;
            this.colLevel.HeaderText = "Coverage Level";
            this.colLevel.Name = "colLevel";
            // 
            // CoverageNameAndDeductionCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvCodes);
            this.Controls.Add(this.lblCodes);
            this.Controls.Add(this.cbEmployeeOnlyCode);
            this.Controls.Add(this.lblEmployeeOnlyCode);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblName);
            this.Name = "CoverageNameAndDeductionCodes";
            this.Size = new System.Drawing.Size(625, 285);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblEmployeeOnlyCode;
        private System.Windows.Forms.ComboBox cbEmployeeOnlyCode;
        private System.Windows.Forms.Label lblCodes;
        private System.Windows.Forms.DataGridView dgvCodes;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colInclude;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewComboBoxColumn colLevel;
    }
}
