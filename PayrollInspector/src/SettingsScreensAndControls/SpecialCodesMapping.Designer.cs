namespace Syvetix.PayrollInspector.SettingsScreensAndControls
{
    partial class SpecialCodesMapping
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labInstructions = new System.Windows.Forms.Label();
            this.dgvSpecialCodes = new System.Windows.Forms.DataGridView();
            this.colSpecialCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapping = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpecialCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // labInstructions
            // 
            this.labInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labInstructions.Location = new System.Drawing.Point(3, 6);
            this.labInstructions.Name = "labInstructions";
            this.labInstructions.Size = new System.Drawing.Size(692, 30);
            this.labInstructions.TabIndex = 0;
            this.labInstructions.Text = "Dynamics GP has no tax code type for these taxes. Choose the deduction, benefit or local tax code that withholds each of them.";
            // 
            // dgvSpecialCodes
            // 
            this.dgvSpecialCodes.AllowUserToAddRows = false;
            this.dgvSpecialCodes.AllowUserToDeleteRows = false;
            this.dgvSpecialCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSpecialCodes.BackgroundColor = System.Drawing.Color.White;
            this.dgvSpecialCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpecialCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSpecialCode,
            this.colMapping});
            this.dgvSpecialCodes.Location = new System.Drawing.Point(3, 39);
            this.dgvSpecialCodes.Name = "dgvSpecialCodes";
            this.dgvSpecialCodes.RowHeadersVisible = false;
            this.dgvSpecialCodes.Size = new System.Drawing.Size(692, 472);
            this.dgvSpecialCodes.TabIndex = 1;
            // 
            // colSpecialCode
            // 
            this.colSpecialCode.HeaderText = "Syvetix Code";
            this.colSpecialCode.Name = "colSpecialCode";
            this.colSpecialCode.ReadOnly = true;
            this.colSpecialCode.Width = 150;
            // 
            // colMapping
            // 
            this.colMapping.HeaderText = "Dynamics Code";
            this.colMapping.Name = "colMapping";
            this.colMapping.Width = 300;
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(620, 517);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 2;
            this.bSave.Text = "Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // SpecialCodesMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.dgvSpecialCodes);
            this.Controls.Add(this.labInstructions);
            this.Name = "SpecialCodesMapping";
            this.Size = new System.Drawing.Size(698, 543);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpecialCodes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labInstructions;
        private System.Windows.Forms.DataGridView dgvSpecialCodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpecialCode;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMapping;
        private System.Windows.Forms.Button bSave;
    }
}
