namespace Syvetix.PayrollInspector
{
    partial class LocalCodeIdentificationSettings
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
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblUnidentifiedInUseAlert = new System.Windows.Forms.Label();
            this.tcDifferentTaxTypes = new System.Windows.Forms.TabControl();
            this.tpLocalTaxes = new System.Windows.Forms.TabPage();
            this.mapCodes1 = new Syvetix.PayrollInspector.Update.MapCodes();
            this.tpOtherTaxes = new System.Windows.Forms.TabPage();
            this.specialCodesMapping1 = new Syvetix.PayrollInspector.SettingsScreensAndControls.SpecialCodesMapping();
            this.tcDifferentTaxTypes.SuspendLayout();
            this.tpLocalTaxes.SuspendLayout();
            this.tpOtherTaxes.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(16, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(224, 24);
            this.label4.TabIndex = 51;
            this.label4.Text = "Tax Code Identification";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.Location = new System.Drawing.Point(17, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(715, 42);
            this.label10.TabIndex = 52;
            this.label10.Text = "The Payroll Inspector needs to know what each of these codes are so that we may prop" +
    "erly determine the proper tax withholding for your employees. Please identify al" +
    "l of your tax codes below.";
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // lblUnidentifiedInUseAlert
            // 
            this.lblUnidentifiedInUseAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnidentifiedInUseAlert.ForeColor = System.Drawing.Color.Red;
            this.lblUnidentifiedInUseAlert.Location = new System.Drawing.Point(17, 66);
            this.lblUnidentifiedInUseAlert.Name = "lblUnidentifiedInUseAlert";
            this.lblUnidentifiedInUseAlert.Size = new System.Drawing.Size(710, 15);
            this.lblUnidentifiedInUseAlert.TabIndex = 53;
            // 
            // tcDifferentTaxTypes
            // 
            this.tcDifferentTaxTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcDifferentTaxTypes.Controls.Add(this.tpLocalTaxes);
            this.tcDifferentTaxTypes.Controls.Add(this.tpOtherTaxes);
            this.tcDifferentTaxTypes.Location = new System.Drawing.Point(17, 87);
            this.tcDifferentTaxTypes.Name = "tcDifferentTaxTypes";
            this.tcDifferentTaxTypes.SelectedIndex = 0;
            this.tcDifferentTaxTypes.Size = new System.Drawing.Size(712, 575);
            this.tcDifferentTaxTypes.TabIndex = 54;
            this.tcDifferentTaxTypes.SelectedIndexChanged += new System.EventHandler(this.tcDifferentTaxTypes_TabIndexChanged);
            // 
            // tpLocalTaxes
            // 
            this.tpLocalTaxes.Controls.Add(this.mapCodes1);
            this.tpLocalTaxes.Location = new System.Drawing.Point(4, 22);
            this.tpLocalTaxes.Name = "tpLocalTaxes";
            this.tpLocalTaxes.Padding = new System.Windows.Forms.Padding(3);
            this.tpLocalTaxes.Size = new System.Drawing.Size(704, 549);
            this.tpLocalTaxes.TabIndex = 0;
            this.tpLocalTaxes.Text = "Local Taxes";
            this.tpLocalTaxes.UseVisualStyleBackColor = true;
            // 
            // mapCodes1
            // 
            this.mapCodes1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mapCodes1.Cursor = System.Windows.Forms.Cursors.Default;
            this.mapCodes1.Location = new System.Drawing.Point(6, 6);
            this.mapCodes1.Name = "mapCodes1";
            this.mapCodes1.Size = new System.Drawing.Size(707, 547);
            this.mapCodes1.TabIndex = 0;
            this.mapCodes1.Load += new System.EventHandler(this.mapCodes1_Load);
            // 
            // tpOtherTaxes
            // 
            this.tpOtherTaxes.Controls.Add(this.specialCodesMapping1);
            this.tpOtherTaxes.Location = new System.Drawing.Point(4, 22);
            this.tpOtherTaxes.Name = "tpOtherTaxes";
            this.tpOtherTaxes.Padding = new System.Windows.Forms.Padding(3);
            this.tpOtherTaxes.Size = new System.Drawing.Size(704, 549);
            this.tpOtherTaxes.TabIndex = 1;
            this.tpOtherTaxes.Text = "Other Taxes";
            this.tpOtherTaxes.UseVisualStyleBackColor = true;
            // 
            // specialCodesMapping1
            // 
            this.specialCodesMapping1.Cursor = System.Windows.Forms.Cursors.Default;
            this.specialCodesMapping1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.specialCodesMapping1.Location = new System.Drawing.Point(3, 3);
            this.specialCodesMapping1.Name = "specialCodesMapping1";
            this.specialCodesMapping1.Size = new System.Drawing.Size(698, 543);
            this.specialCodesMapping1.TabIndex = 0;
            // 
            // LocalCodeIdentificationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcDifferentTaxTypes);
            this.Controls.Add(this.lblUnidentifiedInUseAlert);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label10);
            this.Name = "LocalCodeIdentificationSettings";
            this.Size = new System.Drawing.Size(744, 676);
            this.tcDifferentTaxTypes.ResumeLayout(false);
            this.tpLocalTaxes.ResumeLayout(false);
            this.tpOtherTaxes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label10;
        internal Update.MapCodes mapCodes1;
        private System.Windows.Forms.Label lblUnidentifiedInUseAlert;
        private System.Windows.Forms.TabControl tcDifferentTaxTypes;
        private System.Windows.Forms.TabPage tpLocalTaxes;
        private System.Windows.Forms.TabPage tpOtherTaxes;
        private SettingsScreensAndControls.SpecialCodesMapping specialCodesMapping1;
    }
}
