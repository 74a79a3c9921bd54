namespace Syvetix.PayrollInspector.Geocode {
    partial class GeocodeEmpFixStateW4Options {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.ddlFilingStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAdditionalAllowances = new System.Windows.Forms.TextBox();
            this.tbAdditionalWithholding = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labError = new System.Windows.Forms.Label();
            this.panAllowanceCheckboxes = new System.Windows.Forms.Panel();
            this.ckSpecial = new System.Windows.Forms.CheckBox();
            this.ckSpouseO65 = new System.Windows.Forms.CheckBox();
            this.ckO65 = new System.Windows.Forms.CheckBox();
            this.ckBlindSpouse = new System.Windows.Forms.CheckBox();
            this.ckBlind = new System.Windows.Forms.CheckBox();
            this.ckSpouse = new System.Windows.Forms.CheckBox();
            this.ckSelf = new System.Windows.Forms.CheckBox();
            this.tbNumberDependents = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panAllowanceCheckboxes.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filing Status:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ddlFilingStatus
            // 
            this.ddlFilingStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlFilingStatus.FormattingEnabled = true;
            this.ddlFilingStatus.Location = new System.Drawing.Point(121, 16);
            this.ddlFilingStatus.Name = "ddlFilingStatus";
            this.ddlFilingStatus.Size = new System.Drawing.Size(287, 21);
            this.ddlFilingStatus.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(462, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Personal Exemptions:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Additional Allowances:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbAdditionalAllowances
            // 
            this.tbAdditionalAllowances.Location = new System.Drawing.Point(121, 70);
            this.tbAdditionalAllowances.MaxLength = 2;
            this.tbAdditionalAllowances.Name = "tbAdditionalAllowances";
            this.tbAdditionalAllowances.Size = new System.Drawing.Size(32, 20);
            this.tbAdditionalAllowances.TabIndex = 5;
            // 
            // tbAdditionalWithholding
            // 
            this.tbAdditionalWithholding.Location = new System.Drawing.Point(121, 96);
            this.tbAdditionalWithholding.MaxLength = 20;
            this.tbAdditionalWithholding.Name = "tbAdditionalWithholding";
            this.tbAdditionalWithholding.Size = new System.Drawing.Size(83, 20);
            this.tbAdditionalWithholding.TabIndex = 7;
            this.tbAdditionalWithholding.Text = "$0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Additional Withholding:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labError
            // 
            this.labError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labError.ForeColor = System.Drawing.Color.Red;
            this.labError.Location = new System.Drawing.Point(3, 121);
            this.labError.Name = "labError";
            this.labError.Size = new System.Drawing.Size(551, 25);
            this.labError.TabIndex = 8;
            // 
            // panAllowanceCheckboxes
            // 
            this.panAllowanceCheckboxes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panAllowanceCheckboxes.Controls.Add(this.ckSpecial);
            this.panAllowanceCheckboxes.Controls.Add(this.ckSpouseO65);
            this.panAllowanceCheckboxes.Controls.Add(this.ckO65);
            this.panAllowanceCheckboxes.Controls.Add(this.ckBlindSpouse);
            this.panAllowanceCheckboxes.Controls.Add(this.ckBlind);
            this.panAllowanceCheckboxes.Controls.Add(this.ckSpouse);
            this.panAllowanceCheckboxes.Controls.Add(this.ckSelf);
            this.panAllowanceCheckboxes.Location = new System.Drawing.Point(570, 16);
            this.panAllowanceCheckboxes.Name = "panAllowanceCheckboxes";
            this.panAllowanceCheckboxes.Size = new System.Drawing.Size(197, 130);
            this.panAllowanceCheckboxes.TabIndex = 16;
            // 
            // ckSpecial
            // 
            this.ckSpecial.AutoSize = true;
            this.ckSpecial.Location = new System.Drawing.Point(3, 114);
            this.ckSpecial.Name = "ckSpecial";
            this.ckSpecial.Size = new System.Drawing.Size(113, 17);
            this.ckSpecial.TabIndex = 22;
            this.ckSpecial.Tag = "EXMFSPAL";
            this.ckSpecial.Text = "Special Allowance";
            this.ckSpecial.UseVisualStyleBackColor = true;
            // 
            // ckSpouseO65
            // 
            this.ckSpouseO65.AutoSize = true;
            this.ckSpouseO65.Location = new System.Drawing.Point(3, 96);
            this.ckSpouseO65.Name = "ckSpouseO65";
            this.ckSpouseO65.Size = new System.Drawing.Size(103, 17);
            this.ckSpouseO65.TabIndex = 21;
            this.ckSpouseO65.Tag = "EXFSPO65";
            this.ckSpouseO65.Text = "Spouse Over 65";
            this.ckSpouseO65.UseVisualStyleBackColor = true;
            // 
            // ckO65
            // 
            this.ckO65.AutoSize = true;
            this.ckO65.Location = new System.Drawing.Point(3, 78);
            this.ckO65.Name = "ckO65";
            this.ckO65.Size = new System.Drawing.Size(64, 17);
            this.ckO65.TabIndex = 20;
            this.ckO65.Tag = "EXFORO65";
            this.ckO65.Text = "Over 65";
            this.ckO65.UseVisualStyleBackColor = true;
            // 
            // ckBlindSpouse
            // 
            this.ckBlindSpouse.AutoSize = true;
            this.ckBlindSpouse.Location = new System.Drawing.Point(3, 59);
            this.ckBlindSpouse.Name = "ckBlindSpouse";
            this.ckBlindSpouse.Size = new System.Drawing.Size(88, 17);
            this.ckBlindSpouse.TabIndex = 19;
            this.ckBlindSpouse.Tag = "EXFBLSPS";
            this.ckBlindSpouse.Text = "Blind Spouse";
            this.ckBlindSpouse.UseVisualStyleBackColor = true;
            // 
            // ckBlind
            // 
            this.ckBlind.AutoSize = true;
            this.ckBlind.Location = new System.Drawing.Point(3, 40);
            this.ckBlind.Name = "ckBlind";
            this.ckBlind.Size = new System.Drawing.Size(49, 17);
            this.ckBlind.TabIndex = 18;
            this.ckBlind.Tag = "EXMFBLND";
            this.ckBlind.Text = "Blind";
            this.ckBlind.UseVisualStyleBackColor = true;
            // 
            // ckSpouse
            // 
            this.ckSpouse.AutoSize = true;
            this.ckSpouse.Location = new System.Drawing.Point(3, 21);
            this.ckSpouse.Name = "ckSpouse";
            this.ckSpouse.Size = new System.Drawing.Size(62, 17);
            this.ckSpouse.TabIndex = 17;
            this.ckSpouse.Tag = "EXMFRSPS";
            this.ckSpouse.Text = "Spouse";
            this.ckSpouse.UseVisualStyleBackColor = true;
            // 
            // ckSelf
            // 
            this.ckSelf.AutoSize = true;
            this.ckSelf.Location = new System.Drawing.Point(3, 3);
            this.ckSelf.Name = "ckSelf";
            this.ckSelf.Size = new System.Drawing.Size(44, 17);
            this.ckSelf.TabIndex = 16;
            this.ckSelf.Tag = "EXMFRSLF";
            this.ckSelf.Text = "Self";
            this.ckSelf.UseVisualStyleBackColor = true;
            // 
            // tbNumberDependents
            // 
            this.tbNumberDependents.Location = new System.Drawing.Point(121, 44);
            this.tbNumberDependents.MaxLength = 2;
            this.tbNumberDependents.Name = "tbNumberDependents";
            this.tbNumberDependents.Size = new System.Drawing.Size(32, 20);
            this.tbNumberDependents.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(-2, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Number of Dependents:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // GeocodeEmpFixStateW4Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbNumberDependents);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labError);
            this.Controls.Add(this.tbAdditionalWithholding);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbAdditionalAllowances);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ddlFilingStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panAllowanceCheckboxes);
            this.Name = "GeocodeEmpFixStateW4Options";
            this.Size = new System.Drawing.Size(770, 147);
            this.Load += new System.EventHandler(this.GeocodeEmpFixStateW4Options_Load);
            this.panAllowanceCheckboxes.ResumeLayout(false);
            this.panAllowanceCheckboxes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ddlFilingStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAdditionalAllowances;
        private System.Windows.Forms.TextBox tbAdditionalWithholding;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labError;
        private System.Windows.Forms.Panel panAllowanceCheckboxes;
        private System.Windows.Forms.CheckBox ckSpecial;
        private System.Windows.Forms.CheckBox ckSpouseO65;
        private System.Windows.Forms.CheckBox ckO65;
        private System.Windows.Forms.CheckBox ckBlindSpouse;
        private System.Windows.Forms.CheckBox ckBlind;
        private System.Windows.Forms.CheckBox ckSpouse;
        private System.Windows.Forms.CheckBox ckSelf;
        private System.Windows.Forms.TextBox tbNumberDependents;
        private System.Windows.Forms.Label label5;
    }
}
