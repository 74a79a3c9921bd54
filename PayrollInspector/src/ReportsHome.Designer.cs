namespace Syvetix.PayrollInspector
{
    partial class ReportsHome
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
            Syvetix.ThreeColorGradient mouseOverGradient = new Syvetix.ThreeColorGradient();
            Syvetix.ThreeColorGradient selectedGradient = new Syvetix.ThreeColorGradient();
            Syvetix.ThreeColorGradient selectedMouseOverGradient = new Syvetix.ThreeColorGradient();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bLocPSDs = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.bEEPSDs = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.bEmployee = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.bAllLocalCodes = new System.Windows.Forms.Button();
            this.progReport = new Syvetix.Controls.GPFadeControl();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labMSG = new System.Windows.Forms.Label();
            this.panWhite = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.bPayrollLocals = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.bAcaEligibilityReport = new System.Windows.Forms.Button();
            this.panWhite.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(16, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(339, 24);
            this.label4.TabIndex = 54;
            this.label4.Text = "Dynamics Payroll Inspector Reports";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(119, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(530, 42);
            this.label1.TabIndex = 62;
            this.label1.Text = "A listing of each Pennsylvania worksite and the currently associated Political SubDivision (PSD)";
            // 
            // bLocPSDs
            // 
            this.bLocPSDs.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(123, 123, 168);
            this.bLocPSDs.Location = new System.Drawing.Point(3, 206);
            this.bLocPSDs.Name = "bLocPSDs";
            this.bLocPSDs.Size = new System.Drawing.Size(98, 23);
            this.bLocPSDs.TabIndex = 61;
            this.bLocPSDs.Text = "Location PSDs";
            this.bLocPSDs.UseVisualStyleBackColor = true;
            this.bLocPSDs.Click += new System.EventHandler(this.bLocPSDs_Click);
            this.bLocPSDs.Enter += new System.EventHandler(this.bAllLocalCodes_Enter);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(119, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(530, 42);
            this.label3.TabIndex = 60;
            this.label3.Text = "A listing of each PA employee and the Political SubDivisions that have jurisdiction over their home and work addresses.";
            // 
            // bEEPSDs
            // 
            this.bEEPSDs.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(123, 123, 168);
            this.bEEPSDs.Location = new System.Drawing.Point(3, 157);
            this.bEEPSDs.Name = "bEEPSDs";
            this.bEEPSDs.Size = new System.Drawing.Size(98, 23);
            this.bEEPSDs.TabIndex = 59;
            this.bEEPSDs.Text = "Employee PSDs";
            this.bEEPSDs.UseVisualStyleBackColor = true;
            this.bEEPSDs.Click += new System.EventHandler(this.bEEPSDs_Click);
            this.bEEPSDs.Enter += new System.EventHandler(this.bAllLocalCodes_Enter);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(119, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(530, 42);
            this.label2.TabIndex = 58;
            this.label2.Text = "A report of each active employee and the local tax code(s) currently assigned to them.";
            // 
            // bEmployee
            // 
            this.bEmployee.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(123, 123, 168);
            this.bEmployee.Location = new System.Drawing.Point(3, 56);
            this.bEmployee.Name = "bEmployee";
            this.bEmployee.Size = new System.Drawing.Size(98, 23);
            this.bEmployee.TabIndex = 56;
            this.bEmployee.Text = "Employee Locals";
            this.bEmployee.UseVisualStyleBackColor = true;
            this.bEmployee.Click += new System.EventHandler(this.bEmployee_Click);
            this.bEmployee.Enter += new System.EventHandler(this.bAllLocalCodes_Enter);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(119, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(530, 42);
            this.label5.TabIndex = 57;
            this.label5.Text = "View a report of all local tax codes currently available within your Dynamics system.";
            // 
            // bAllLocalCodes
            // 
            this.bAllLocalCodes.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(123, 123, 168);
            this.bAllLocalCodes.Location = new System.Drawing.Point(3, 6);
            this.bAllLocalCodes.Name = "bAllLocalCodes";
            this.bAllLocalCodes.Size = new System.Drawing.Size(98, 23);
            this.bAllLocalCodes.TabIndex = 55;
            this.bAllLocalCodes.Text = "Available Locals";
            this.bAllLocalCodes.UseVisualStyleBackColor = true;
            this.bAllLocalCodes.Click += new System.EventHandler(this.bAllLocalCodes_Click);
            this.bAllLocalCodes.Enter += new System.EventHandler(this.bAllLocalCodes_Enter);
            // 
            // progReport
            // 
            this.progReport.AllowBorder = true;
            this.progReport.AllowHighlight = false;
            this.progReport.AllowMultiSelection = false;
            this.progReport.AllowSelection = false;
            this.progReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progReport.Botborder = System.Drawing.Color.Black;
            this.progReport.FadeColor = System.Drawing.SystemColors.ControlText;
            this.progReport.FadeText = "";
            this.progReport.FadeTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.progReport.FontSize = 12F;
            this.progReport.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.progReport.HighlightedBottomColor = System.Drawing.Color.FromArgb(255, 211, 148);
            this.progReport.HighlightedMiddleColor = System.Drawing.Color.Empty;
            this.progReport.HighlightedTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.progReport.IsSelected = false;
            this.progReport.Location = new System.Drawing.Point(3, 320);
            this.progReport.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            mouseOverGradient.Bottom = System.Drawing.Color.FromArgb(255, 211, 148);
            mouseOverGradient.Middle = System.Drawing.Color.Empty;
            mouseOverGradient.Top = System.Drawing.Color.FromArgb(255, 255, 255);
            mouseOverGradient.TopFade = 1F;
            this.progReport.Mograd = mouseOverGradient;
            this.progReport.Name = "progReport";
            this.progReport.NormalBackBottom = System.Drawing.Color.FromArgb(231, 231, 239);
            this.progReport.NormalBackMiddle = System.Drawing.Color.FromArgb(180, 180, 200);
            this.progReport.NormalBackTop = System.Drawing.Color.FromArgb(123, 123, 168);
            this.progReport.PercentToHide = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.progReport.SelectedBottomColor = System.Drawing.Color.FromArgb(255, 223, 156);
            this.progReport.SelectedMiddleColor = System.Drawing.Color.Empty;
            this.progReport.SelectedTopColor = System.Drawing.Color.FromArgb(255, 134, 66);
            selectedGradient.Bottom = System.Drawing.Color.FromArgb(255, 223, 156);
            selectedGradient.Middle = System.Drawing.Color.Empty;
            selectedGradient.Top = System.Drawing.Color.FromArgb(255, 134, 66);
            selectedGradient.TopFade = 1F;
            this.progReport.Selgrad = selectedGradient;
            selectedMouseOverGradient.Bottom = System.Drawing.Color.FromArgb(255, 134, 66);
            selectedMouseOverGradient.Middle = System.Drawing.Color.Empty;
            selectedMouseOverGradient.Top = System.Drawing.Color.FromArgb(255, 223, 156);
            selectedMouseOverGradient.TopFade = 1F;
            this.progReport.Selmograd = selectedMouseOverGradient;
            this.progReport.Size = new System.Drawing.Size(623, 17);
            this.progReport.TabIndex = 63;
            this.progReport.Topborder = System.Drawing.Color.Black;
            this.progReport.UseAsProgressBar = true;
            this.progReport.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.progReport.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(44, 386);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(613, 20);
            this.progressBar1.TabIndex = 64;
            this.progressBar1.Visible = false;
            // 
            // labMSG
            // 
            this.labMSG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labMSG.Location = new System.Drawing.Point(7, 278);
            this.labMSG.Name = "labMSG";
            this.labMSG.Size = new System.Drawing.Size(619, 35);
            this.labMSG.TabIndex = 65;
            this.labMSG.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panWhite
            // 
            this.panWhite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panWhite.BackColor = System.Drawing.Color.White;
            this.panWhite.Controls.Add(this.label8);
            this.panWhite.Controls.Add(this.bAcaEligibilityReport);
            this.panWhite.Controls.Add(this.label6);
            this.panWhite.Controls.Add(this.bPayrollLocals);
            this.panWhite.Controls.Add(this.label1);
            this.panWhite.Controls.Add(this.labMSG);
            this.panWhite.Controls.Add(this.bAllLocalCodes);
            this.panWhite.Controls.Add(this.bLocPSDs);
            this.panWhite.Controls.Add(this.progReport);
            this.panWhite.Controls.Add(this.label3);
            this.panWhite.Controls.Add(this.label5);
            this.panWhite.Controls.Add(this.bEEPSDs);
            this.panWhite.Controls.Add(this.bEmployee);
            this.panWhite.Controls.Add(this.label2);
            this.panWhite.Location = new System.Drawing.Point(34, 69);
            this.panWhite.Name = "panWhite";
            this.panWhite.Size = new System.Drawing.Size(646, 346);
            this.panWhite.TabIndex = 66;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(119, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(530, 42);
            this.label6.TabIndex = 67;
            this.label6.Text = "A report of the local withholdings present in currently-loaded payroll transactions.";
            // 
            // bPayrollLocals
            // 
            this.bPayrollLocals.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(123, 123, 168);
            this.bPayrollLocals.Location = new System.Drawing.Point(3, 106);
            this.bPayrollLocals.Name = "bPayrollLocals";
            this.bPayrollLocals.Size = new System.Drawing.Size(98, 23);
            this.bPayrollLocals.TabIndex = 66;
            this.bPayrollLocals.Text = "Payroll Locals";
            this.bPayrollLocals.UseVisualStyleBackColor = true;
            this.bPayrollLocals.Click += new System.EventHandler(this.bPayrollLocals_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(489, 13);
            this.label7.TabIndex = 67;
            this.label7.Text = "Click on the report(s) you wish to run. The report will auotmatically open in a Microsoft Excel workbook.";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(119, 258);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(530, 42);
            this.label8.TabIndex = 69;
            this.label8.Text = "A report of the latest calculated Aca employment eligibility statuses.";
            // 
            // bAcaEligibilityReport
            // 
            this.bAcaEligibilityReport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(123, 123, 168);
            this.bAcaEligibilityReport.Location = new System.Drawing.Point(3, 258);
            this.bAcaEligibilityReport.Name = "bAcaEligibilityReport";
            this.bAcaEligibilityReport.Size = new System.Drawing.Size(98, 23);
            this.bAcaEligibilityReport.TabIndex = 68;
            this.bAcaEligibilityReport.Text = "Eligibility Status";
            this.bAcaEligibilityReport.UseVisualStyleBackColor = true;
            this.bAcaEligibilityReport.Click += new System.EventHandler(this.bAcaEligibilityReport_Click);
            // 
            // ReportsHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panWhite);
            this.Name = "ReportsHome";
            this.Size = new System.Drawing.Size(697, 676);
            this.panWhite.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bLocPSDs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bEEPSDs;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bEmployee;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button bAllLocalCodes;
        private Syvetix.Controls.GPFadeControl progReport;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labMSG;
        private System.Windows.Forms.Panel panWhite;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bPayrollLocals;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button bAcaEligibilityReport;
    }
}
