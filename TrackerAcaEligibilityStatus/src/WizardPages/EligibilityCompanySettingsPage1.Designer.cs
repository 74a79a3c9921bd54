namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages
{
    partial class EligibilityCompanySettingsPage1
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
            this.lblCompanysettings1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblWouldYouLike = new System.Windows.Forms.Label();
            this.lblInGP = new System.Windows.Forms.Label();
            this.llblBreakInService = new System.Windows.Forms.LinkLabel();
            this.llblFullTimeDet = new System.Windows.Forms.LinkLabel();
            this.lblCompanysettings4 = new System.Windows.Forms.Label();
            this.chkbxBreakInService = new System.Windows.Forms.CheckBox();
            this.chkbxFullTimeDet = new System.Windows.Forms.CheckBox();
            this.lblIWouldLikeToFollow = new System.Windows.Forms.Label();
            this.lblIAmAnEducational = new System.Windows.Forms.Label();
            this.lblPleaseSelectAField = new System.Windows.Forms.Label();
            this.rb13Week = new System.Windows.Forms.RadioButton();
            this.rb26Week = new System.Windows.Forms.RadioButton();
            this.cbFullTimeDeterminationField = new System.Windows.Forms.ComboBox();
            this.panelFullTimeDet = new System.Windows.Forms.Panel();
            this.panelFullTimeDet.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCompanysettings1
            // 
            this.lblCompanysettings1.AutoSize = true;
            this.lblCompanysettings1.Location = new System.Drawing.Point(5, 6);
            this.lblCompanysettings1.Name = "lblCompanysettings1";
            this.lblCompanysettings1.Size = new System.Drawing.Size(151, 13);
            this.lblCompanysettings1.TabIndex = 0;
            this.lblCompanysettings1.Text = "Would you like to observe the ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(5, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(493, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Note: Unchecking this setting will always consider rehires as ongoing employees r" +
    "ather than a new hire.";
            // 
            // lblWouldYouLike
            // 
            this.lblWouldYouLike.AutoSize = true;
            this.lblWouldYouLike.Location = new System.Drawing.Point(0, 4);
            this.lblWouldYouLike.Name = "lblWouldYouLike";
            this.lblWouldYouLike.Size = new System.Drawing.Size(200, 13);
            this.lblWouldYouLike.TabIndex = 2;
            this.lblWouldYouLike.Text = "Would you like to store each employee\'s ";
            // 
            // lblInGP
            // 
            this.lblInGP.AutoSize = true;
            this.lblInGP.Location = new System.Drawing.Point(335, 4);
            this.lblInGP.Name = "lblInGP";
            this.lblInGP.Size = new System.Drawing.Size(39, 13);
            this.lblInGP.TabIndex = 3;
            this.lblInGP.Text = "in GP?";
            // 
            // llblBreakInService
            // 
            this.llblBreakInService.AutoSize = true;
            this.llblBreakInService.Location = new System.Drawing.Point(151, 6);
            this.llblBreakInService.Name = "llblBreakInService";
            this.llblBreakInService.Size = new System.Drawing.Size(136, 13);
            this.llblBreakInService.TabIndex = 4;
            this.llblBreakInService.TabStop = true;
            this.llblBreakInService.Text = "break-in-service rehire rules";
            this.llblBreakInService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblBreakInService_LinkClicked);
            // 
            // llblFullTimeDet
            // 
            this.llblFullTimeDet.AutoSize = true;
            this.llblFullTimeDet.Location = new System.Drawing.Point(195, 4);
            this.llblFullTimeDet.Name = "llblFullTimeDet";
            this.llblFullTimeDet.Size = new System.Drawing.Size(141, 13);
            this.llblFullTimeDet.TabIndex = 5;
            this.llblFullTimeDet.TabStop = true;
            this.llblFullTimeDet.Text = "ACA Full-Time Determination";
            this.llblFullTimeDet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblFullTimeDet_LinkClicked);
            // 
            // lblCompanysettings4
            // 
            this.lblCompanysettings4.AutoSize = true;
            this.lblCompanysettings4.Location = new System.Drawing.Point(283, 6);
            this.lblCompanysettings4.Name = "lblCompanysettings4";
            this.lblCompanysettings4.Size = new System.Drawing.Size(13, 13);
            this.lblCompanysettings4.TabIndex = 6;
            this.lblCompanysettings4.Text = "?";
            // 
            // chkbxBreakInService
            // 
            this.chkbxBreakInService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkbxBreakInService.AutoSize = true;
            this.chkbxBreakInService.Location = new System.Drawing.Point(602, 6);
            this.chkbxBreakInService.Name = "chkbxBreakInService";
            this.chkbxBreakInService.Size = new System.Drawing.Size(15, 14);
            this.chkbxBreakInService.TabIndex = 7;
            this.chkbxBreakInService.UseVisualStyleBackColor = true;
            this.chkbxBreakInService.CheckedChanged += new System.EventHandler(this.chkbxBreakInService_CheckedChanged);
            // 
            // chkbxFullTimeDet
            // 
            this.chkbxFullTimeDet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkbxFullTimeDet.AutoSize = true;
            this.chkbxFullTimeDet.Location = new System.Drawing.Point(594, 3);
            this.chkbxFullTimeDet.Name = "chkbxFullTimeDet";
            this.chkbxFullTimeDet.Size = new System.Drawing.Size(15, 14);
            this.chkbxFullTimeDet.TabIndex = 8;
            this.chkbxFullTimeDet.UseVisualStyleBackColor = true;
            this.chkbxFullTimeDet.CheckedChanged += new System.EventHandler(this.chkbxFullTimeDet_CheckedChanged);
            // 
            // lblIWouldLikeToFollow
            // 
            this.lblIWouldLikeToFollow.AutoSize = true;
            this.lblIWouldLikeToFollow.Enabled = false;
            this.lblIWouldLikeToFollow.Location = new System.Drawing.Point(175, 52);
            this.lblIWouldLikeToFollow.Name = "lblIWouldLikeToFollow";
            this.lblIWouldLikeToFollow.Size = new System.Drawing.Size(321, 13);
            this.lblIWouldLikeToFollow.TabIndex = 9;
            this.lblIWouldLikeToFollow.Text = "I would like to follow the standard 13-week break-in-service period.";
            // 
            // lblIAmAnEducational
            // 
            this.lblIAmAnEducational.AutoSize = true;
            this.lblIAmAnEducational.Enabled = false;
            this.lblIAmAnEducational.Location = new System.Drawing.Point(59, 77);
            this.lblIAmAnEducational.Name = "lblIAmAnEducational";
            this.lblIAmAnEducational.Size = new System.Drawing.Size(437, 13);
            this.lblIAmAnEducational.TabIndex = 10;
            this.lblIAmAnEducational.Text = "I am an Educational Institution and would like to follow the 26-week break-in-ser" +
    "vice period.";
            // 
            // lblPleaseSelectAField
            // 
            this.lblPleaseSelectAField.AutoSize = true;
            this.lblPleaseSelectAField.Enabled = false;
            this.lblPleaseSelectAField.Location = new System.Drawing.Point(173, 34);
            this.lblPleaseSelectAField.Name = "lblPleaseSelectAField";
            this.lblPleaseSelectAField.Size = new System.Drawing.Size(274, 13);
            this.lblPleaseSelectAField.TabIndex = 11;
            this.lblPleaseSelectAField.Text = "Please select a field within GP to store the determination:";
            // 
            // rb13Week
            // 
            this.rb13Week.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rb13Week.AutoSize = true;
            this.rb13Week.Enabled = false;
            this.rb13Week.Location = new System.Drawing.Point(602, 52);
            this.rb13Week.Name = "rb13Week";
            this.rb13Week.Size = new System.Drawing.Size(14, 13);
            this.rb13Week.TabIndex = 12;
            this.rb13Week.TabStop = true;
            this.rb13Week.UseVisualStyleBackColor = true;
            this.rb13Week.CheckedChanged += new System.EventHandler(this.rbBreakInServiceWeeks_CheckedChanged);
            // 
            // rb26Week
            // 
            this.rb26Week.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rb26Week.AutoSize = true;
            this.rb26Week.Enabled = false;
            this.rb26Week.Location = new System.Drawing.Point(602, 77);
            this.rb26Week.Name = "rb26Week";
            this.rb26Week.Size = new System.Drawing.Size(14, 13);
            this.rb26Week.TabIndex = 13;
            this.rb26Week.TabStop = true;
            this.rb26Week.UseVisualStyleBackColor = true;
            this.rb26Week.CheckedChanged += new System.EventHandler(this.rbBreakInServiceWeeks_CheckedChanged);
            // 
            // cbFullTimeDeterminationField
            // 
            this.cbFullTimeDeterminationField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFullTimeDeterminationField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFullTimeDeterminationField.Enabled = false;
            this.cbFullTimeDeterminationField.FormattingEnabled = true;
            this.cbFullTimeDeterminationField.Location = new System.Drawing.Point(453, 30);
            this.cbFullTimeDeterminationField.Name = "cbFullTimeDeterminationField";
            this.cbFullTimeDeterminationField.Size = new System.Drawing.Size(155, 21);
            this.cbFullTimeDeterminationField.TabIndex = 14;
            // 
            // panelFullTimeDet
            // 
            this.panelFullTimeDet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFullTimeDet.Controls.Add(this.llblFullTimeDet);
            this.panelFullTimeDet.Controls.Add(this.cbFullTimeDeterminationField);
            this.panelFullTimeDet.Controls.Add(this.chkbxFullTimeDet);
            this.panelFullTimeDet.Controls.Add(this.lblWouldYouLike);
            this.panelFullTimeDet.Controls.Add(this.lblPleaseSelectAField);
            this.panelFullTimeDet.Controls.Add(this.lblInGP);
            this.panelFullTimeDet.Location = new System.Drawing.Point(8, 126);
            this.panelFullTimeDet.Name = "panelFullTimeDet";
            this.panelFullTimeDet.Size = new System.Drawing.Size(609, 242);
            this.panelFullTimeDet.TabIndex = 15;
            // 
            // EligibilityCompanySettingsPage1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFullTimeDet);
            this.Controls.Add(this.rb26Week);
            this.Controls.Add(this.rb13Week);
            this.Controls.Add(this.lblIAmAnEducational);
            this.Controls.Add(this.lblIWouldLikeToFollow);
            this.Controls.Add(this.chkbxBreakInService);
            this.Controls.Add(this.lblCompanysettings4);
            this.Controls.Add(this.llblBreakInService);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCompanysettings1);
            this.Name = "EligibilityCompanySettingsPage1";
            this.Size = new System.Drawing.Size(625, 285);
            this.panelFullTimeDet.ResumeLayout(false);
            this.panelFullTimeDet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCompanysettings1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblWouldYouLike;
        private System.Windows.Forms.Label lblInGP;
        private System.Windows.Forms.LinkLabel llblBreakInService;
        private System.Windows.Forms.LinkLabel llblFullTimeDet;
        private System.Windows.Forms.Label lblCompanysettings4;
        private System.Windows.Forms.CheckBox chkbxBreakInService;
        private System.Windows.Forms.CheckBox chkbxFullTimeDet;
        private System.Windows.Forms.Label lblIWouldLikeToFollow;
        private System.Windows.Forms.Label lblIAmAnEducational;
        private System.Windows.Forms.Label lblPleaseSelectAField;
        private System.Windows.Forms.RadioButton rb13Week;
        private System.Windows.Forms.RadioButton rb26Week;
        private System.Windows.Forms.ComboBox cbFullTimeDeterminationField;
        private System.Windows.Forms.Panel panelFullTimeDet;
    }
}
