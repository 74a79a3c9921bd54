namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    partial class RuleSummaryControl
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
            this.components = new System.ComponentModel.Container();
            this.groupRule = new System.Windows.Forms.GroupBox();
            this.lblCaryoverMax = new System.Windows.Forms.Label();
            this.lnkEdit = new System.Windows.Forms.LinkLabel();
            this.lbLocalCodesOrWorkLocations = new System.Windows.Forms.ListBox();
            this.lbTimeOffCodes = new System.Windows.Forms.ListBox();
            this.lblClaendarYearMax = new System.Windows.Forms.Label();
            this.lblUpdateCode = new System.Windows.Forms.Label();
            this.lblWorkLocationOrLocalCodeHeader = new System.Windows.Forms.Label();
            this.lblUpdateCodeHeader = new System.Windows.Forms.Label();
            this.lblEnforcedMaximumsHeader = new System.Windows.Forms.Label();
            this.lblTimeOffCodeHeader = new System.Windows.Forms.Label();
            this.endEffectiveDateToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupRule
            // 
            this.groupRule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupRule.Controls.Add(this.lblCaryoverMax);
            this.groupRule.Controls.Add(this.lnkEdit);
            this.groupRule.Controls.Add(this.lbLocalCodesOrWorkLocations);
            this.groupRule.Controls.Add(this.lbTimeOffCodes);
            this.groupRule.Controls.Add(this.lblClaendarYearMax);
            this.groupRule.Controls.Add(this.lblUpdateCode);
            this.groupRule.Controls.Add(this.lblWorkLocationOrLocalCodeHeader);
            this.groupRule.Controls.Add(this.lblUpdateCodeHeader);
            this.groupRule.Controls.Add(this.lblEnforcedMaximumsHeader);
            this.groupRule.Controls.Add(this.lblTimeOffCodeHeader);
            this.groupRule.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.groupRule.Location = new System.Drawing.Point(3, 0);
            this.groupRule.Name = "groupRule";
            this.groupRule.Size = new System.Drawing.Size(713, 202);
            this.groupRule.TabIndex = 0;
            this.groupRule.TabStop = false;
            this.groupRule.Text = "{Rule Name} Sick Leave";
            // 
            // lblCaryoverMax
            // 
            this.lblCaryoverMax.AutoSize = true;
            this.lblCaryoverMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaryoverMax.Location = new System.Drawing.Point(371, 182);
            this.lblCaryoverMax.Name = "lblCaryoverMax";
            this.lblCaryoverMax.Size = new System.Drawing.Size(35, 13);
            this.lblCaryoverMax.TabIndex = 11;
            this.lblCaryoverMax.Text = "label3";
            // 
            // lnkEdit
            // 
            this.lnkEdit.AutoSize = true;
            this.lnkEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkEdit.Location = new System.Drawing.Point(686, 0);
            this.lnkEdit.Name = "lnkEdit";
            this.lnkEdit.Size = new System.Drawing.Size(25, 13);
            this.lnkEdit.TabIndex = 0;
            this.lnkEdit.TabStop = true;
            this.lnkEdit.Text = "Edit";
            this.lnkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEdit_LinkClicked);
            // 
            // lbLocalCodesOrWorkLocations
            // 
            this.lbLocalCodesOrWorkLocations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbLocalCodesOrWorkLocations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLocalCodesOrWorkLocations.FormattingEnabled = true;
            this.lbLocalCodesOrWorkLocations.Location = new System.Drawing.Point(374, 36);
            this.lbLocalCodesOrWorkLocations.Name = "lbLocalCodesOrWorkLocations";
            this.lbLocalCodesOrWorkLocations.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbLocalCodesOrWorkLocations.Size = new System.Drawing.Size(330, 93);
            this.lbLocalCodesOrWorkLocations.Sorted = true;
            this.lbLocalCodesOrWorkLocations.TabIndex = 10;
            this.lbLocalCodesOrWorkLocations.MouseEnter += new System.EventHandler(this.lbFocusEvent_MouseEnter);
            this.lbLocalCodesOrWorkLocations.MouseLeave += new System.EventHandler(this.lbUnfocusEvent_MouseLeave);
            // 
            // lbTimeOffCodes
            // 
            this.lbTimeOffCodes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTimeOffCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTimeOffCodes.FormattingEnabled = true;
            this.lbTimeOffCodes.Location = new System.Drawing.Point(9, 36);
            this.lbTimeOffCodes.Name = "lbTimeOffCodes";
            this.lbTimeOffCodes.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbTimeOffCodes.Size = new System.Drawing.Size(330, 93);
            this.lbTimeOffCodes.Sorted = true;
            this.lbTimeOffCodes.TabIndex = 9;
            this.lbTimeOffCodes.MouseEnter += new System.EventHandler(this.lbFocusEvent_MouseEnter);
            this.lbTimeOffCodes.MouseLeave += new System.EventHandler(this.lbUnfocusEvent_MouseLeave);
            // 
            // lblClaendarYearMax
            // 
            this.lblClaendarYearMax.AutoSize = true;
            this.lblClaendarYearMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaendarYearMax.Location = new System.Drawing.Point(371, 162);
            this.lblClaendarYearMax.Name = "lblClaendarYearMax";
            this.lblClaendarYearMax.Size = new System.Drawing.Size(35, 13);
            this.lblClaendarYearMax.TabIndex = 7;
            this.lblClaendarYearMax.Text = "label3";
            // 
            // lblUpdateCode
            // 
            this.lblUpdateCode.AutoSize = true;
            this.lblUpdateCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateCode.Location = new System.Drawing.Point(6, 177);
            this.lblUpdateCode.Name = "lblUpdateCode";
            this.lblUpdateCode.Size = new System.Drawing.Size(35, 13);
            this.lblUpdateCode.TabIndex = 6;
            this.lblUpdateCode.Text = "label2";
            // 
            // lblWorkLocationOrLocalCodeHeader
            // 
            this.lblWorkLocationOrLocalCodeHeader.AutoSize = true;
            this.lblWorkLocationOrLocalCodeHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWorkLocationOrLocalCodeHeader.Location = new System.Drawing.Point(371, 20);
            this.lblWorkLocationOrLocalCodeHeader.Name = "lblWorkLocationOrLocalCodeHeader";
            this.lblWorkLocationOrLocalCodeHeader.Size = new System.Drawing.Size(241, 13);
            this.lblWorkLocationOrLocalCodeHeader.TabIndex = 4;
            this.lblWorkLocationOrLocalCodeHeader.Text = "Local Codes associated to hours worked:";
            // 
            // lblUpdateCodeHeader
            // 
            this.lblUpdateCodeHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateCodeHeader.Location = new System.Drawing.Point(6, 143);
            this.lblUpdateCodeHeader.Name = "lblUpdateCodeHeader";
            this.lblUpdateCodeHeader.Size = new System.Drawing.Size(264, 26);
            this.lblUpdateCodeHeader.TabIndex = 3;
            this.lblUpdateCodeHeader.Text = "Time off code being used to update GP with sick balance suggestions:";
            // 
            // lblEnforcedMaximumsHeader
            // 
            this.lblEnforcedMaximumsHeader.AutoSize = true;
            this.lblEnforcedMaximumsHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnforcedMaximumsHeader.Location = new System.Drawing.Point(371, 143);
            this.lblEnforcedMaximumsHeader.Name = "lblEnforcedMaximumsHeader";
            this.lblEnforcedMaximumsHeader.Size = new System.Drawing.Size(123, 13);
            this.lblEnforcedMaximumsHeader.TabIndex = 2;
            this.lblEnforcedMaximumsHeader.Text = "Enforced Maximums:";
            // 
            // lblTimeOffCodeHeader
            // 
            this.lblTimeOffCodeHeader.AutoSize = true;
            this.lblTimeOffCodeHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeOffCodeHeader.Location = new System.Drawing.Point(6, 20);
            this.lblTimeOffCodeHeader.Name = "lblTimeOffCodeHeader";
            this.lblTimeOffCodeHeader.Size = new System.Drawing.Size(241, 13);
            this.lblTimeOffCodeHeader.TabIndex = 1;
            this.lblTimeOffCodeHeader.Text = "Time off codes included towards accrual:";
            // 
            // endEffectiveDateToolTip
            // 
            this.endEffectiveDateToolTip.Active = false;
            // 
            // RuleSummaryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupRule);
            this.MinimumSize = new System.Drawing.Size(565, 208);
            this.Name = "RuleSummaryControl";
            this.Size = new System.Drawing.Size(732, 208);
            this.Load += new System.EventHandler(this.RuleSummaryControl_Load);
            this.groupRule.ResumeLayout(false);
            this.groupRule.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupRule;
        private System.Windows.Forms.LinkLabel lnkEdit;
        private System.Windows.Forms.Label lblUpdateCode;
        private System.Windows.Forms.Label lblWorkLocationOrLocalCodeHeader;
        private System.Windows.Forms.Label lblUpdateCodeHeader;
        private System.Windows.Forms.Label lblEnforcedMaximumsHeader;
        private System.Windows.Forms.Label lblTimeOffCodeHeader;
        private System.Windows.Forms.Label lblClaendarYearMax;
        private System.Windows.Forms.ListBox lbTimeOffCodes;
        private System.Windows.Forms.Label lblCaryoverMax;
        private System.Windows.Forms.ListBox lbLocalCodesOrWorkLocations;
        private System.Windows.Forms.ToolTip endEffectiveDateToolTip;
    }
}
