namespace Syvetix.AffordableCareAct.ACADynamicsMinimumCodeSetupControls
{
    partial class ACADynamicsMinimumCodeSetupRowControl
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
            this.components = new System.ComponentModel.Container();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.cbEmployeeOnly = new System.Windows.Forms.ComboBox();
            this.cbMinimumValue = new System.Windows.Forms.CheckBox();
            this.cbSelfInsured = new System.Windows.Forms.CheckBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.AutoEllipsis = true;
            this.lblCode.Location = new System.Drawing.Point(3, 7);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(80, 15);
            this.lblCode.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.Location = new System.Drawing.Point(89, 7);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(140, 15);
            this.lblDescription.TabIndex = 1;
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.Location = new System.Drawing.Point(235, 3);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(120, 21);
            this.cbCategory.TabIndex = 2;
            this.cbCategory.SelectedIndexChanged += new System.EventHandler(this.cbCategory_SelectedIndexChanged);
            // 
            // cbEmployeeOnly
            // 
            this.cbEmployeeOnly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmployeeOnly.Location = new System.Drawing.Point(361, 3);
            this.cbEmployeeOnly.Name = "cbEmployeeOnly";
            this.cbEmployeeOnly.Size = new System.Drawing.Size(100, 21);
            this.cbEmployeeOnly.TabIndex = 3;
            this.cbEmployeeOnly.SelectedIndexChanged += new System.EventHandler(this.cbEmployeeOnly_SelectedIndexChanged);
            // 
            // cbMinimumValue
            // 
            this.cbMinimumValue.AutoSize = true;
            this.cbMinimumValue.Location = new System.Drawing.Point(477, 6);
            this.cbMinimumValue.Name = "cbMinimumValue";
            this.cbMinimumValue.Size = new System.Drawing.Size(15, 14);
            this.cbMinimumValue.TabIndex = 4;
            this.cbMinimumValue.CheckedChanged += new System.EventHandler(this.cbMinimumValue_CheckedChanged);
            // 
            // cbSelfInsured
            // 
            this.cbSelfInsured.AutoSize = true;
            this.cbSelfInsured.Location = new System.Drawing.Point(527, 6);
            this.cbSelfInsured.Name = "cbSelfInsured";
            this.cbSelfInsured.Size = new System.Drawing.Size(15, 14);
            this.cbSelfInsured.TabIndex = 5;
            this.cbSelfInsured.CheckedChanged += new System.EventHandler(this.cbSelfInsured_CheckedChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(567, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ACADynamicsMinimumCodeSetupRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.cbSelfInsured);
            this.Controls.Add(this.cbMinimumValue);
            this.Controls.Add(this.cbEmployeeOnly);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblCode);
            this.Name = "ACADynamicsMinimumCodeSetupRowControl";
            this.Size = new System.Drawing.Size(632, 28);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.ComboBox cbEmployeeOnly;
        private System.Windows.Forms.CheckBox cbMinimumValue;
        internal System.Windows.Forms.CheckBox cbSelfInsured;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
