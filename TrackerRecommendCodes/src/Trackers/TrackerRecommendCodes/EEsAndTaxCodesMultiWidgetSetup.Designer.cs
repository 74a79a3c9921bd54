namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes
{
    partial class EEsAndTaxCodesMultiWidgetSetup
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
            this.pReciprocity = new System.Windows.Forms.Panel();
            this.gpReciprocity = new System.Windows.Forms.GroupBox();
            this.fpReciprocitySettings = new System.Windows.Forms.FlowLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pWhite = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.llblEmployeeAddressOverride = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.gbTaxTypes = new System.Windows.Forms.GroupBox();
            this.lblOtherTax = new System.Windows.Forms.Label();
            this.lblLocals = new System.Windows.Forms.Label();
            this.cbOtherTax = new System.Windows.Forms.CheckBox();
            this.cbLocal = new System.Windows.Forms.CheckBox();
            this.cbSUTA = new System.Windows.Forms.CheckBox();
            this.cbStateTax = new System.Windows.Forms.CheckBox();
            this.rbPSDField = new System.Windows.Forms.GroupBox();
            this.labPSDMessage = new System.Windows.Forms.Label();
            this.cbEEPSDField = new System.Windows.Forms.ComboBox();
            this.gpLST = new System.Windows.Forms.GroupBox();
            this.rbYesLSTSuggestions = new System.Windows.Forms.RadioButton();
            this.rbSkipLSTSuggestions = new System.Windows.Forms.RadioButton();
            this.pReciprocity.SuspendLayout();
            this.gpReciprocity.SuspendLayout();
            this.pWhite.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbTaxTypes.SuspendLayout();
            this.rbPSDField.SuspendLayout();
            this.gpLST.SuspendLayout();
            this.SuspendLayout();
            // 
            // pReciprocity
            // 
            this.pReciprocity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pReciprocity.BackColor = System.Drawing.Color.White;
            this.pReciprocity.Controls.Add(this.gpReciprocity);
            this.pReciprocity.Controls.Add(this.label16);
            this.pReciprocity.Location = new System.Drawing.Point(395, 1);
            this.pReciprocity.Name = "pReciprocity";
            this.pReciprocity.Size = new System.Drawing.Size(347, 427);
            this.pReciprocity.TabIndex = 27;
            // 
            // gpReciprocity
            // 
            this.gpReciprocity.Controls.Add(this.fpReciprocitySettings);
            this.gpReciprocity.Controls.Add(this.label20);
            this.gpReciprocity.Controls.Add(this.label18);
            this.gpReciprocity.Location = new System.Drawing.Point(3, 2);
            this.gpReciprocity.Name = "gpReciprocity";
            this.gpReciprocity.Size = new System.Drawing.Size(341, 428);
            this.gpReciprocity.TabIndex = 5;
            this.gpReciprocity.TabStop = false;
            this.gpReciprocity.Text = "State Reciprocity Agreements";
            // 
            // fpReciprocitySettings
            // 
            this.fpReciprocitySettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpReciprocitySettings.AutoScroll = true;
            this.fpReciprocitySettings.BackColor = System.Drawing.Color.Gainsboro;
            this.fpReciprocitySettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpReciprocitySettings.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpReciprocitySettings.Location = new System.Drawing.Point(10, 38);
            this.fpReciprocitySettings.Margin = new System.Windows.Forms.Padding(0);
            this.fpReciprocitySettings.Name = "fpReciprocitySettings";
            this.fpReciprocitySettings.Size = new System.Drawing.Size(328, 387);
            this.fpReciprocitySettings.TabIndex = 2;
            this.fpReciprocitySettings.WrapContents = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(121, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(37, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "Work";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(42, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(39, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Home";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(7, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(175, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "State Reciprocity Agreements";
            // 
            // pWhite
            // 
            this.pWhite.BackColor = System.Drawing.Color.White;
            this.pWhite.Controls.Add(this.groupBox1);
            this.pWhite.Controls.Add(this.gbTaxTypes);
            this.pWhite.Controls.Add(this.rbPSDField);
            this.pWhite.Controls.Add(this.gpLST);
            this.pWhite.Controls.Add(this.pReciprocity);
            this.pWhite.Location = new System.Drawing.Point(3, 14);
            this.pWhite.Name = "pWhite";
            this.pWhite.Size = new System.Drawing.Size(742, 437);
            this.pWhite.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.llblEmployeeAddressOverride);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 352);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 79);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "For employees that require using a different home address for Geocoding";
            // 
            // llblEmployeeAddressOverride
            // 
            this.llblEmployeeAddressOverride.AutoSize = true;
            this.llblEmployeeAddressOverride.Location = new System.Drawing.Point(15, 21);
            this.llblEmployeeAddressOverride.Name = "llblEmployeeAddressOverride";
            this.llblEmployeeAddressOverride.Size = new System.Drawing.Size(137, 13);
            this.llblEmployeeAddressOverride.TabIndex = 38;
            this.llblEmployeeAddressOverride.TabStop = true;
            this.llblEmployeeAddressOverride.Text = "Employee Address Override";
            this.llblEmployeeAddressOverride.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblEmployeeAddressOverride_LinkClicked);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(329, 34);
            this.label1.TabIndex = 37;
            this.label1.Text = "The Geocoding process will use overwritten addresses when determining the employee home location.";
            // 
            // gbTaxTypes
            // 
            this.gbTaxTypes.Controls.Add(this.lblOtherTax);
            this.gbTaxTypes.Controls.Add(this.lblLocals);
            this.gbTaxTypes.Controls.Add(this.cbOtherTax);
            this.gbTaxTypes.Controls.Add(this.cbLocal);
            this.gbTaxTypes.Controls.Add(this.cbSUTA);
            this.gbTaxTypes.Controls.Add(this.cbStateTax);
            this.gbTaxTypes.Location = new System.Drawing.Point(3, 12);
            this.gbTaxTypes.Name = "gbTaxTypes";
            this.gbTaxTypes.Size = new System.Drawing.Size(362, 145);
            this.gbTaxTypes.TabIndex = 37;
            this.gbTaxTypes.TabStop = false;
            this.gbTaxTypes.Text = "Which Tax Codes should we recommend suggestions for?";
            // 
            // lblOtherTax
            // 
            this.lblOtherTax.AutoSize = true;
            this.lblOtherTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOtherTax.Location = new System.Drawing.Point(37, 118);
            this.lblOtherTax.Name = "lblOtherTax";
            this.lblOtherTax.Size = new System.Drawing.Size(240, 13);
            this.lblOtherTax.TabIndex = 5;
            this.lblOtherTax.Text = "As defined within the tax code identification setup";
            // 
            // lblLocals
            // 
            this.lblLocals.AutoSize = true;
            this.lblLocals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocals.Location = new System.Drawing.Point(35, 83);
            this.lblLocals.Name = "lblLocals";
            this.lblLocals.Size = new System.Drawing.Size(289, 13);
            this.lblLocals.TabIndex = 4;
            this.lblLocals.Text = "May include taxes for County, City, School Districts, PA, etc.";
            // 
            // cbOtherTax
            // 
            this.cbOtherTax.AutoSize = true;
            this.cbOtherTax.Checked = true;
            this.cbOtherTax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOtherTax.Location = new System.Drawing.Point(18, 100);
            this.cbOtherTax.Name = "cbOtherTax";
            this.cbOtherTax.Size = new System.Drawing.Size(84, 17);
            this.cbOtherTax.TabIndex = 3;
            this.cbOtherTax.Text = "Other Taxes";
            this.cbOtherTax.UseVisualStyleBackColor = true;
            this.cbOtherTax.CheckedChanged += new System.EventHandler(this.cbTaxOptions_CheckedChanged);
            // 
            // cbLocal
            // 
            this.cbLocal.AutoSize = true;
            this.cbLocal.Checked = true;
            this.cbLocal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLocal.Location = new System.Drawing.Point(18, 65);
            this.cbLocal.Name = "cbLocal";
            this.cbLocal.Size = new System.Drawing.Size(84, 17);
            this.cbLocal.TabIndex = 2;
            this.cbLocal.Text = "Local Taxes";
            this.cbLocal.UseVisualStyleBackColor = true;
            this.cbLocal.CheckedChanged += new System.EventHandler(this.cbTaxOptions_CheckedChanged);
            // 
            // cbSUTA
            // 
            this.cbSUTA.AutoSize = true;
            this.cbSUTA.Checked = true;
            this.cbSUTA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSUTA.Location = new System.Drawing.Point(18, 42);
            this.cbSUTA.Name = "cbSUTA";
            this.cbSUTA.Size = new System.Drawing.Size(197, 17);
            this.cbSUTA.TabIndex = 1;
            this.cbSUTA.Text = "State Unemployment Taxes (SUTA) ";
            this.cbSUTA.UseVisualStyleBackColor = true;
            this.cbSUTA.CheckedChanged += new System.EventHandler(this.cbTaxOptions_CheckedChanged);
            // 
            // cbStateTax
            // 
            this.cbStateTax.AutoSize = true;
            this.cbStateTax.Checked = true;
            this.cbStateTax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStateTax.Location = new System.Drawing.Point(18, 19);
            this.cbStateTax.Name = "cbStateTax";
            this.cbStateTax.Size = new System.Drawing.Size(145, 17);
            this.cbStateTax.TabIndex = 0;
            this.cbStateTax.Text = "State Withholding Taxes ";
            this.cbStateTax.UseVisualStyleBackColor = true;
            this.cbStateTax.CheckedChanged += new System.EventHandler(this.cbTaxOptions_CheckedChanged);
            // 
            // rbPSDField
            // 
            this.rbPSDField.Controls.Add(this.labPSDMessage);
            this.rbPSDField.Controls.Add(this.cbEEPSDField);
            this.rbPSDField.Location = new System.Drawing.Point(3, 247);
            this.rbPSDField.Name = "rbPSDField";
            this.rbPSDField.Size = new System.Drawing.Size(362, 99);
            this.rbPSDField.TabIndex = 36;
            this.rbPSDField.TabStop = false;
            this.rbPSDField.Text = "For employees who live in Pennsylvania, please record their Political SubDivision (PSD) Code in:";
            // 
            // labPSDMessage
            // 
            this.labPSDMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labPSDMessage.Location = new System.Drawing.Point(15, 62);
            this.labPSDMessage.Name = "labPSDMessage";
            this.labPSDMessage.Size = new System.Drawing.Size(329, 34);
            this.labPSDMessage.TabIndex = 37;
            this.labPSDMessage.Text = "Any information currently in this field will be overwritten for all Pennsylvania employees.";
            // 
            // cbEEPSDField
            // 
            this.cbEEPSDField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEEPSDField.FormattingEnabled = true;
            this.cbEEPSDField.Location = new System.Drawing.Point(18, 34);
            this.cbEEPSDField.Name = "cbEEPSDField";
            this.cbEEPSDField.Size = new System.Drawing.Size(185, 21);
            this.cbEEPSDField.TabIndex = 20;
            this.cbEEPSDField.SelectedIndexChanged += new System.EventHandler(this.cbEEPSDField_SelectedIndexChanged);
            // 
            // gpLST
            // 
            this.gpLST.Controls.Add(this.rbYesLSTSuggestions);
            this.gpLST.Controls.Add(this.rbSkipLSTSuggestions);
            this.gpLST.Location = new System.Drawing.Point(3, 169);
            this.gpLST.Name = "gpLST";
            this.gpLST.Size = new System.Drawing.Size(362, 62);
            this.gpLST.TabIndex = 35;
            this.gpLST.TabStop = false;
            this.gpLST.Text = "Should we recommend Pennsylvania LSTs as Local Tax Codes?";
            // 
            // rbYesLSTSuggestions
            // 
            this.rbYesLSTSuggestions.AutoSize = true;
            this.rbYesLSTSuggestions.Location = new System.Drawing.Point(18, 16);
            this.rbYesLSTSuggestions.Name = "rbYesLSTSuggestions";
            this.rbYesLSTSuggestions.Size = new System.Drawing.Size(313, 17);
            this.rbYesLSTSuggestions.TabIndex = 1;
            this.rbYesLSTSuggestions.TabStop = true;
            this.rbYesLSTSuggestions.Text = "Yes. Check for and recommend local service local tax codes.";
            this.rbYesLSTSuggestions.UseVisualStyleBackColor = true;
            // 
            // rbSkipLSTSuggestions
            // 
            this.rbSkipLSTSuggestions.AutoSize = true;
            this.rbSkipLSTSuggestions.Location = new System.Drawing.Point(18, 38);
            this.rbSkipLSTSuggestions.Name = "rbSkipLSTSuggestions";
            this.rbSkipLSTSuggestions.Size = new System.Drawing.Size(291, 17);
            this.rbSkipLSTSuggestions.TabIndex = 2;
            this.rbSkipLSTSuggestions.TabStop = true;
            this.rbSkipLSTSuggestions.Text = "No. I use Deduction Codes for LSTs and not local taxes.";
            this.rbSkipLSTSuggestions.UseVisualStyleBackColor = true;
            this.rbSkipLSTSuggestions.CheckedChanged += new System.EventHandler(this.ckSkipLSTs_CheckedChanged);
            // 
            // EEsAndTaxCodesMultiWidgetSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pWhite);
            this.Name = "EEsAndTaxCodesMultiWidgetSetup";
            this.Size = new System.Drawing.Size(748, 452);
            this.pReciprocity.ResumeLayout(false);
            this.pReciprocity.PerformLayout();
            this.gpReciprocity.ResumeLayout(false);
            this.gpReciprocity.PerformLayout();
            this.pWhite.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbTaxTypes.ResumeLayout(false);
            this.gbTaxTypes.PerformLayout();
            this.rbPSDField.ResumeLayout(false);
            this.gpLST.ResumeLayout(false);
            this.gpLST.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pReciprocity;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.FlowLayoutPanel fpReciprocitySettings;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel pWhite;
        private System.Windows.Forms.GroupBox gpLST;
        private System.Windows.Forms.RadioButton rbYesLSTSuggestions;
        private System.Windows.Forms.RadioButton rbSkipLSTSuggestions;
        private System.Windows.Forms.GroupBox rbPSDField;
        private System.Windows.Forms.ComboBox cbEEPSDField;
        private System.Windows.Forms.GroupBox gpReciprocity;
        private System.Windows.Forms.Label labPSDMessage;
        private System.Windows.Forms.GroupBox gbTaxTypes;
        private System.Windows.Forms.CheckBox cbOtherTax;
        private System.Windows.Forms.CheckBox cbLocal;
        private System.Windows.Forms.CheckBox cbSUTA;
        private System.Windows.Forms.CheckBox cbStateTax;
        private System.Windows.Forms.Label lblLocals;
        private System.Windows.Forms.Label lblOtherTax;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel llblEmployeeAddressOverride;
        private System.Windows.Forms.Label label1;
    }
}
