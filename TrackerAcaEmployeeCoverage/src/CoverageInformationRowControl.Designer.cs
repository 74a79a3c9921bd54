namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    partial class CoverageInformationRowControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if( disposing && (this.components != null) ) {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.lblOffering = new System.Windows.Forms.Label();
            this.chkEligible = new System.Windows.Forms.CheckBox();
            this.mtbEligibilityStartDate = new System.Windows.Forms.MaskedTextBox();
            this.mtbCoverageStartDate = new System.Windows.Forms.MaskedTextBox();
            this.mtbCoverageEndDate = new System.Windows.Forms.MaskedTextBox();
            this.tbEmployerCost = new System.Windows.Forms.TextBox();
            this.tbEmployeeCost = new System.Windows.Forms.TextBox();
            this.cbEnrollmont = new System.Windows.Forms.ComboBox();
            this.lblOfferingTitle = new System.Windows.Forms.Label();
            this.lblEligibleTitle = new System.Windows.Forms.Label();
            this.lblEligibilityStartDateTitle = new System.Windows.Forms.Label();
            this.lblCoverageStartDateTitle = new System.Windows.Forms.Label();
            this.lblEmployerCostTitle = new System.Windows.Forms.Label();
            this.lblEmployeeCostTitle = new System.Windows.Forms.Label();
            this.lblEnrollment = new System.Windows.Forms.Label();
            this.lblEmployeeOnly = new System.Windows.Forms.Label();
            this.lblDependentsTitle = new System.Windows.Forms.Label();
            this.lblCoverageEndDateTitle = new System.Windows.Forms.Label();
            this.panTitlePanel = new System.Windows.Forms.Panel();
            this.lblCompanyTitle = new System.Windows.Forms.Label();
            this.llDependents = new System.Windows.Forms.LinkLabel();
            this.lblCompanyID = new System.Windows.Forms.Label();
            this.panTitlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOffering
            // 
            this.lblOffering.AutoSize = true;
            this.lblOffering.Location = new System.Drawing.Point(1, 8);
            this.lblOffering.MaximumSize = new System.Drawing.Size(100, 0);
            this.lblOffering.Name = "lblOffering";
            this.lblOffering.Size = new System.Drawing.Size(86, 13);
            this.lblOffering.TabIndex = 0;
            this.lblOffering.Text = "INS2-MEC, MVP";
            this.lblOffering.Resize += new System.EventHandler(this.lblOffering_Resize);
            // 
            // chkEligible
            // 
            this.chkEligible.AutoSize = true;
            this.chkEligible.Location = new System.Drawing.Point(105, 9);
            this.chkEligible.Name = "chkEligible";
            this.chkEligible.Size = new System.Drawing.Size(15, 14);
            this.chkEligible.TabIndex = 1;
            this.chkEligible.UseVisualStyleBackColor = true;
            this.chkEligible.CheckedChanged += new System.EventHandler(this.UpdatedValueEvent);
            // 
            // mtbEligibilityStartDate
            // 
            this.mtbEligibilityStartDate.Location = new System.Drawing.Point(148, 6);
            this.mtbEligibilityStartDate.Mask = "00/00/0000";
            this.mtbEligibilityStartDate.Name = "mtbEligibilityStartDate";
            this.mtbEligibilityStartDate.Size = new System.Drawing.Size(67, 20);
            this.mtbEligibilityStartDate.TabIndex = 3;
            this.mtbEligibilityStartDate.ValidatingType = typeof(System.DateTime);
            this.mtbEligibilityStartDate.TextChanged += new System.EventHandler(this.UpdatedValueEvent);
            this.mtbEligibilityStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaskedTextBox_KeyPressValidate);
            // 
            // mtbCoverageStartDate
            // 
            this.mtbCoverageStartDate.Location = new System.Drawing.Point(226, 6);
            this.mtbCoverageStartDate.Mask = "00/00/0000";
            this.mtbCoverageStartDate.Name = "mtbCoverageStartDate";
            this.mtbCoverageStartDate.Size = new System.Drawing.Size(67, 20);
            this.mtbCoverageStartDate.TabIndex = 4;
            this.mtbCoverageStartDate.ValidatingType = typeof(System.DateTime);
            this.mtbCoverageStartDate.TextChanged += new System.EventHandler(this.UpdatedValueEvent);
            this.mtbCoverageStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaskedTextBox_KeyPressValidate);
            // 
            // mtbCoverageEndDate
            // 
            this.mtbCoverageEndDate.Location = new System.Drawing.Point(305, 6);
            this.mtbCoverageEndDate.Mask = "00/00/0000";
            this.mtbCoverageEndDate.Name = "mtbCoverageEndDate";
            this.mtbCoverageEndDate.Size = new System.Drawing.Size(67, 20);
            this.mtbCoverageEndDate.TabIndex = 5;
            this.mtbCoverageEndDate.ValidatingType = typeof(System.DateTime);
            this.mtbCoverageEndDate.TextChanged += new System.EventHandler(this.UpdatedValueEvent);
            this.mtbCoverageEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaskedTextBox_KeyPressValidate);
            // 
            // tbEmployerCost
            // 
            this.tbEmployerCost.Location = new System.Drawing.Point(384, 6);
            this.tbEmployerCost.Name = "tbEmployerCost";
            this.tbEmployerCost.Size = new System.Drawing.Size(65, 20);
            this.tbEmployerCost.TabIndex = 6;
            this.tbEmployerCost.TextChanged += new System.EventHandler(this.UpdatedValueEvent);
            this.tbEmployerCost.Enter += new System.EventHandler(this.tbEmployerCost_Click);
            this.tbEmployerCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressValidation);
            this.tbEmployerCost.Leave += new System.EventHandler(this.tbEmployerCost_Leave);
            // 
            // tbEmployeeCost
            // 
            this.tbEmployeeCost.BackColor = System.Drawing.SystemColors.Window;
            this.tbEmployeeCost.Location = new System.Drawing.Point(463, 6);
            this.tbEmployeeCost.Name = "tbEmployeeCost";
            this.tbEmployeeCost.Size = new System.Drawing.Size(65, 20);
            this.tbEmployeeCost.TabIndex = 7;
            this.tbEmployeeCost.TextChanged += new System.EventHandler(this.UpdatedValueEvent);
            this.tbEmployeeCost.Enter += new System.EventHandler(this.tbEmployerCost_Click);
            this.tbEmployeeCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressValidation);
            this.tbEmployeeCost.Leave += new System.EventHandler(this.tbEmployerCost_Leave);
            // 
            // cbEnrollmont
            // 
            this.cbEnrollmont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEnrollmont.FormattingEnabled = true;
            this.cbEnrollmont.Items.AddRange(new object[] {
            "Enrolled",
            "Waived"});
            this.cbEnrollmont.Location = new System.Drawing.Point(542, 6);
            this.cbEnrollmont.Name = "cbEnrollmont";
            this.cbEnrollmont.Size = new System.Drawing.Size(120, 21);
            this.cbEnrollmont.TabIndex = 8;
            this.cbEnrollmont.SelectedValueChanged += new System.EventHandler(this.UpdatedValueEvent);
            // 
            // lblOfferingTitle
            // 
            this.lblOfferingTitle.AutoSize = true;
            this.lblOfferingTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfferingTitle.Location = new System.Drawing.Point(15, 8);
            this.lblOfferingTitle.Name = "lblOfferingTitle";
            this.lblOfferingTitle.Size = new System.Drawing.Size(52, 13);
            this.lblOfferingTitle.TabIndex = 10;
            this.lblOfferingTitle.Text = "Offering";
            // 
            // lblEligibleTitle
            // 
            this.lblEligibleTitle.AutoSize = true;
            this.lblEligibleTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEligibleTitle.Location = new System.Drawing.Point(87, 8);
            this.lblEligibleTitle.Name = "lblEligibleTitle";
            this.lblEligibleTitle.Size = new System.Drawing.Size(48, 13);
            this.lblEligibleTitle.TabIndex = 11;
            this.lblEligibleTitle.Text = "Eligible";
            // 
            // lblEligibilityStartDateTitle
            // 
            this.lblEligibilityStartDateTitle.AutoSize = true;
            this.lblEligibilityStartDateTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEligibilityStartDateTitle.Location = new System.Drawing.Point(135, 1);
            this.lblEligibilityStartDateTitle.MaximumSize = new System.Drawing.Size(100, 0);
            this.lblEligibilityStartDateTitle.Name = "lblEligibilityStartDateTitle";
            this.lblEligibilityStartDateTitle.Size = new System.Drawing.Size(88, 26);
            this.lblEligibilityStartDateTitle.TabIndex = 12;
            this.lblEligibilityStartDateTitle.Text = "Eligibility Start Date";
            this.lblEligibilityStartDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCoverageStartDateTitle
            // 
            this.lblCoverageStartDateTitle.AutoSize = true;
            this.lblCoverageStartDateTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCoverageStartDateTitle.Location = new System.Drawing.Point(227, 1);
            this.lblCoverageStartDateTitle.MaximumSize = new System.Drawing.Size(75, 0);
            this.lblCoverageStartDateTitle.Name = "lblCoverageStartDateTitle";
            this.lblCoverageStartDateTitle.Size = new System.Drawing.Size(65, 26);
            this.lblCoverageStartDateTitle.TabIndex = 13;
            this.lblCoverageStartDateTitle.Text = "Coverage Start Date";
            this.lblCoverageStartDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEmployerCostTitle
            // 
            this.lblEmployerCostTitle.AutoSize = true;
            this.lblEmployerCostTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployerCostTitle.Location = new System.Drawing.Point(385, 1);
            this.lblEmployerCostTitle.MaximumSize = new System.Drawing.Size(75, 0);
            this.lblEmployerCostTitle.Name = "lblEmployerCostTitle";
            this.lblEmployerCostTitle.Size = new System.Drawing.Size(58, 26);
            this.lblEmployerCostTitle.TabIndex = 15;
            this.lblEmployerCostTitle.Text = "Employer Cost";
            this.lblEmployerCostTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEmployeeCostTitle
            // 
            this.lblEmployeeCostTitle.AutoSize = true;
            this.lblEmployeeCostTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeCostTitle.Location = new System.Drawing.Point(464, 1);
            this.lblEmployeeCostTitle.MaximumSize = new System.Drawing.Size(75, 0);
            this.lblEmployeeCostTitle.Name = "lblEmployeeCostTitle";
            this.lblEmployeeCostTitle.Size = new System.Drawing.Size(61, 26);
            this.lblEmployeeCostTitle.TabIndex = 16;
            this.lblEmployeeCostTitle.Text = "Employee Cost";
            this.lblEmployeeCostTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEnrollment
            // 
            this.lblEnrollment.AutoSize = true;
            this.lblEnrollment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnrollment.Location = new System.Drawing.Point(562, 8);
            this.lblEnrollment.Name = "lblEnrollment";
            this.lblEnrollment.Size = new System.Drawing.Size(66, 13);
            this.lblEnrollment.TabIndex = 17;
            this.lblEnrollment.Text = "Enrollment";
            // 
            // lblEmployeeOnly
            // 
            this.lblEmployeeOnly.AutoSize = true;
            this.lblEmployeeOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeOnly.Location = new System.Drawing.Point(682, 8);
            this.lblEmployeeOnly.Name = "lblEmployeeOnly";
            this.lblEmployeeOnly.Size = new System.Drawing.Size(74, 13);
            this.lblEmployeeOnly.TabIndex = 18;
            this.lblEmployeeOnly.Text = "EmployeeOnly";
            // 
            // lblDependentsTitle
            // 
            this.lblDependentsTitle.AutoSize = true;
            this.lblDependentsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDependentsTitle.Location = new System.Drawing.Point(680, 8);
            this.lblDependentsTitle.Name = "lblDependentsTitle";
            this.lblDependentsTitle.Size = new System.Drawing.Size(75, 13);
            this.lblDependentsTitle.TabIndex = 18;
            this.lblDependentsTitle.Text = "Dependents";
            // 
            // lblCoverageEndDateTitle
            // 
            this.lblCoverageEndDateTitle.AutoSize = true;
            this.lblCoverageEndDateTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCoverageEndDateTitle.Location = new System.Drawing.Point(308, 1);
            this.lblCoverageEndDateTitle.MaximumSize = new System.Drawing.Size(75, 0);
            this.lblCoverageEndDateTitle.Name = "lblCoverageEndDateTitle";
            this.lblCoverageEndDateTitle.Size = new System.Drawing.Size(61, 26);
            this.lblCoverageEndDateTitle.TabIndex = 19;
            this.lblCoverageEndDateTitle.Text = "Coverage End Date";
            this.lblCoverageEndDateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panTitlePanel
            // 
            this.panTitlePanel.Controls.Add(this.lblOfferingTitle);
            this.panTitlePanel.Controls.Add(this.lblEligibleTitle);
            this.panTitlePanel.Controls.Add(this.lblEligibilityStartDateTitle);
            this.panTitlePanel.Controls.Add(this.lblCoverageStartDateTitle);
            this.panTitlePanel.Controls.Add(this.lblCoverageEndDateTitle);
            this.panTitlePanel.Controls.Add(this.lblDependentsTitle);
            this.panTitlePanel.Controls.Add(this.lblCompanyTitle);
            this.panTitlePanel.Controls.Add(this.lblEmployerCostTitle);
            this.panTitlePanel.Controls.Add(this.lblEmployeeCostTitle);
            this.panTitlePanel.Controls.Add(this.lblEnrollment);
            this.panTitlePanel.Location = new System.Drawing.Point(0, 0);
            this.panTitlePanel.Name = "panTitlePanel";
            this.panTitlePanel.Size = new System.Drawing.Size(860, 30);
            this.panTitlePanel.TabIndex = 20;
            this.panTitlePanel.Visible = false;
            // 
            // lblCompanyTitle
            // 
            this.lblCompanyTitle.AutoSize = true;
            this.lblCompanyTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyTitle.Location = new System.Drawing.Point(785, 8);
            this.lblCompanyTitle.Name = "lblCompanyTitle";
            this.lblCompanyTitle.Size = new System.Drawing.Size(58, 13);
            this.lblCompanyTitle.TabIndex = 20;
            this.lblCompanyTitle.Text = "Company";
            this.lblCompanyTitle.Visible = false;
            // 
            // llDependents
            // 
            this.llDependents.AutoSize = true;
            this.llDependents.Location = new System.Drawing.Point(680, 9);
            this.llDependents.Name = "llDependents";
            this.llDependents.Size = new System.Drawing.Size(91, 13);
            this.llDependents.TabIndex = 21;
            this.llDependents.TabStop = true;
            this.llDependents.Text = "Dependents (0/9)";
            this.llDependents.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDependents_LinkClicked);
            // 
            // lblCompanyID
            // 
            this.lblCompanyID.AutoSize = true;
            this.lblCompanyID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyID.Location = new System.Drawing.Point(793, 8);
            this.lblCompanyID.Name = "lblCompanyID";
            this.lblCompanyID.Size = new System.Drawing.Size(65, 13);
            this.lblCompanyID.TabIndex = 22;
            this.lblCompanyID.Text = "Company ID";
            this.lblCompanyID.Visible = false;
            // 
            // CoverageInformationRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCompanyID);
            this.Controls.Add(this.lblOffering);
            this.Controls.Add(this.cbEnrollmont);
            this.Controls.Add(this.tbEmployeeCost);
            this.Controls.Add(this.tbEmployerCost);
            this.Controls.Add(this.mtbCoverageEndDate);
            this.Controls.Add(this.mtbCoverageStartDate);
            this.Controls.Add(this.mtbEligibilityStartDate);
            this.Controls.Add(this.lblEmployeeOnly);
            this.Controls.Add(this.chkEligible);
            this.Controls.Add(this.llDependents);
            this.Controls.Add(this.panTitlePanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CoverageInformationRowControl";
            this.Size = new System.Drawing.Size(860, 30);
            this.Load += new System.EventHandler(this.EmployeeCoverageEligibilityControl_Load);
            this.panTitlePanel.ResumeLayout(false);
            this.panTitlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblOffering;
        private System.Windows.Forms.CheckBox chkEligible;
        private System.Windows.Forms.MaskedTextBox mtbEligibilityStartDate;
        private System.Windows.Forms.MaskedTextBox mtbCoverageStartDate;
        private System.Windows.Forms.MaskedTextBox mtbCoverageEndDate;
        private System.Windows.Forms.TextBox tbEmployerCost;
        private System.Windows.Forms.TextBox tbEmployeeCost;
        private System.Windows.Forms.ComboBox cbEnrollmont;
        private System.Windows.Forms.Label lblOfferingTitle;
        private System.Windows.Forms.Label lblEligibleTitle;
        private System.Windows.Forms.Label lblEligibilityStartDateTitle;
        private System.Windows.Forms.Label lblCoverageStartDateTitle;
        private System.Windows.Forms.Label lblEmployerCostTitle;
        private System.Windows.Forms.Label lblEmployeeCostTitle;
        private System.Windows.Forms.Label lblEnrollment;
        private System.Windows.Forms.Label lblEmployeeOnly;
        private System.Windows.Forms.Label lblDependentsTitle;
        private System.Windows.Forms.Label lblCoverageEndDateTitle;
        private System.Windows.Forms.Panel panTitlePanel;
        private System.Windows.Forms.LinkLabel llDependents;
        private System.Windows.Forms.Label lblCompanyTitle;
        private System.Windows.Forms.Label lblCompanyID;
    }
}
