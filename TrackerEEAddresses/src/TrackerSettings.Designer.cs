namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    partial class TrackerSettings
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
            this.rbLongNames = new System.Windows.Forms.RadioButton();
            this.gpAbbreviations = new System.Windows.Forms.GroupBox();
            this.rbShortNames = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbUpperCasing = new System.Windows.Forms.RadioButton();
            this.rbNormalCasing = new System.Windows.Forms.RadioButton();
            this.gpMoveUpdates = new System.Windows.Forms.GroupBox();
            this.rbNOMoveUpdateNotification = new System.Windows.Forms.RadioButton();
            this.rbYESMoveUpdateNotification = new System.Windows.Forms.RadioButton();
            this.gbStateAbbreviations = new System.Windows.Forms.GroupBox();
            this.rbUseStateAbbreviation = new System.Windows.Forms.RadioButton();
            this.rbUseFullStateName = new System.Windows.Forms.RadioButton();
            this.gb = new System.Windows.Forms.GroupBox();
            this.rbUseCityFullName = new System.Windows.Forms.RadioButton();
            this.rbUseCityAbbreviation = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbNODontConvertCityToPreferred = new System.Windows.Forms.RadioButton();
            this.rbYESCovertCityNameToPreferred = new System.Windows.Forms.RadioButton();
            this.gbZipCode = new System.Windows.Forms.GroupBox();
            this.lblNoteForPlus4 = new System.Windows.Forms.Label();
            this.lblResetResultsForPlus4Zip = new System.Windows.Forms.Label();
            this.rbDoNotAddZip = new System.Windows.Forms.RadioButton();
            this.rbAddZip = new System.Windows.Forms.RadioButton();
            this.gpAbbreviations.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gpMoveUpdates.SuspendLayout();
            this.gbStateAbbreviations.SuspendLayout();
            this.gb.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbZipCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbLongNames
            // 
            this.rbLongNames.AutoSize = true;
            this.rbLongNames.Location = new System.Drawing.Point(14, 25);
            this.rbLongNames.Name = "rbLongNames";
            this.rbLongNames.Size = new System.Drawing.Size(169, 17);
            this.rbLongNames.TabIndex = 1;
            this.rbLongNames.TabStop = true;
            this.rbLongNames.Text = "Full names (\"123 Main Street\")";
            this.rbLongNames.UseVisualStyleBackColor = true;
            this.rbLongNames.CheckedChanged += new System.EventHandler(this.optionChanged);
            // 
            // gpAbbreviations
            // 
            this.gpAbbreviations.Controls.Add(this.rbShortNames);
            this.gpAbbreviations.Controls.Add(this.rbLongNames);
            this.gpAbbreviations.Location = new System.Drawing.Point(12, 199);
            this.gpAbbreviations.Name = "gpAbbreviations";
            this.gpAbbreviations.Size = new System.Drawing.Size(355, 84);
            this.gpAbbreviations.TabIndex = 2;
            this.gpAbbreviations.TabStop = false;
            this.gpAbbreviations.Text = "Do you prefer full names or abbreviations for streets, avenues, etc...?";
            // 
            // rbShortNames
            // 
            this.rbShortNames.AutoSize = true;
            this.rbShortNames.Location = new System.Drawing.Point(14, 48);
            this.rbShortNames.Name = "rbShortNames";
            this.rbShortNames.Size = new System.Drawing.Size(165, 17);
            this.rbShortNames.TabIndex = 2;
            this.rbShortNames.TabStop = true;
            this.rbShortNames.Text = "Abbreviations (\"123 Main St\")";
            this.rbShortNames.UseVisualStyleBackColor = true;
            this.rbShortNames.CheckedChanged += new System.EventHandler(this.optionChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbUpperCasing);
            this.groupBox1.Controls.Add(this.rbNormalCasing);
            this.groupBox1.Location = new System.Drawing.Point(12, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(355, 78);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Which address casing option is preferred?";
            // 
            // rbUpperCasing
            // 
            this.rbUpperCasing.AutoSize = true;
            this.rbUpperCasing.Location = new System.Drawing.Point(14, 42);
            this.rbUpperCasing.Name = "rbUpperCasing";
            this.rbUpperCasing.Size = new System.Drawing.Size(287, 17);
            this.rbUpperCasing.TabIndex = 2;
            this.rbUpperCasing.TabStop = true;
            this.rbUpperCasing.Text = "Upper Casing (\"123 MAIN STREET, MIAMI FL 32202\")";
            this.rbUpperCasing.UseVisualStyleBackColor = true;
            this.rbUpperCasing.CheckedChanged += new System.EventHandler(this.optionChanged);
            // 
            // rbNormalCasing
            // 
            this.rbNormalCasing.AutoSize = true;
            this.rbNormalCasing.Location = new System.Drawing.Point(14, 19);
            this.rbNormalCasing.Name = "rbNormalCasing";
            this.rbNormalCasing.Size = new System.Drawing.Size(268, 17);
            this.rbNormalCasing.TabIndex = 1;
            this.rbNormalCasing.TabStop = true;
            this.rbNormalCasing.Text = "Normal Casing (\"123 Main Street, Miami FL 32202\")";
            this.rbNormalCasing.UseVisualStyleBackColor = true;
            this.rbNormalCasing.CheckedChanged += new System.EventHandler(this.optionChanged);
            // 
            // gpMoveUpdates
            // 
            this.gpMoveUpdates.Controls.Add(this.rbNOMoveUpdateNotification);
            this.gpMoveUpdates.Controls.Add(this.rbYESMoveUpdateNotification);
            this.gpMoveUpdates.Location = new System.Drawing.Point(11, 16);
            this.gpMoveUpdates.Name = "gpMoveUpdates";
            this.gpMoveUpdates.Size = new System.Drawing.Size(355, 76);
            this.gpMoveUpdates.TabIndex = 5;
            this.gpMoveUpdates.TabStop = false;
            this.gpMoveUpdates.Text = "Should addresses be checked for USPS move updates?";
            // 
            // rbNOMoveUpdateNotification
            // 
            this.rbNOMoveUpdateNotification.AutoSize = true;
            this.rbNOMoveUpdateNotification.Location = new System.Drawing.Point(15, 44);
            this.rbNOMoveUpdateNotification.Name = "rbNOMoveUpdateNotification";
            this.rbNOMoveUpdateNotification.Size = new System.Drawing.Size(175, 17);
            this.rbNOMoveUpdateNotification.TabIndex = 2;
            this.rbNOMoveUpdateNotification.TabStop = true;
            this.rbNOMoveUpdateNotification.Text = "Do not check for move updates";
            this.rbNOMoveUpdateNotification.UseVisualStyleBackColor = true;
            // 
            // rbYESMoveUpdateNotification
            // 
            this.rbYESMoveUpdateNotification.AutoSize = true;
            this.rbYESMoveUpdateNotification.Location = new System.Drawing.Point(15, 21);
            this.rbYESMoveUpdateNotification.Name = "rbYESMoveUpdateNotification";
            this.rbYESMoveUpdateNotification.Size = new System.Drawing.Size(311, 17);
            this.rbYESMoveUpdateNotification.TabIndex = 1;
            this.rbYESMoveUpdateNotification.TabStop = true;
            this.rbYESMoveUpdateNotification.Text = "Return suggestions if employee has notified USPS of a move";
            this.rbYESMoveUpdateNotification.UseVisualStyleBackColor = true;
            this.rbYESMoveUpdateNotification.CheckedChanged += new System.EventHandler(this.optionChanged);
            // 
            // gbStateAbbreviations
            // 
            this.gbStateAbbreviations.Controls.Add(this.rbUseStateAbbreviation);
            this.gbStateAbbreviations.Controls.Add(this.rbUseFullStateName);
            this.gbStateAbbreviations.Location = new System.Drawing.Point(372, 16);
            this.gbStateAbbreviations.Name = "gbStateAbbreviations";
            this.gbStateAbbreviations.Size = new System.Drawing.Size(378, 76);
            this.gbStateAbbreviations.TabIndex = 6;
            this.gbStateAbbreviations.TabStop = false;
            this.gbStateAbbreviations.Text = "Do you prefer full state names or abbreviations?";
            // 
            // rbUseStateAbbreviation
            // 
            this.rbUseStateAbbreviation.AutoSize = true;
            this.rbUseStateAbbreviation.Location = new System.Drawing.Point(14, 44);
            this.rbUseStateAbbreviation.Name = "rbUseStateAbbreviation";
            this.rbUseStateAbbreviation.Size = new System.Drawing.Size(162, 17);
            this.rbUseStateAbbreviation.TabIndex = 2;
            this.rbUseStateAbbreviation.TabStop = true;
            this.rbUseStateAbbreviation.Text = "Use state abbreviation (\"FL\")";
            this.rbUseStateAbbreviation.UseVisualStyleBackColor = true;
            // 
            // rbUseFullStateName
            // 
            this.rbUseFullStateName.AutoSize = true;
            this.rbUseFullStateName.Location = new System.Drawing.Point(14, 21);
            this.rbUseFullStateName.Name = "rbUseFullStateName";
            this.rbUseFullStateName.Size = new System.Drawing.Size(165, 17);
            this.rbUseFullStateName.TabIndex = 1;
            this.rbUseFullStateName.TabStop = true;
            this.rbUseFullStateName.Text = "Use full state name (\"Florida\")";
            this.rbUseFullStateName.UseVisualStyleBackColor = true;
            this.rbUseFullStateName.CheckedChanged += new System.EventHandler(this.optionChanged);
            // 
            // gb
            // 
            this.gb.Controls.Add(this.rbUseCityFullName);
            this.gb.Controls.Add(this.rbUseCityAbbreviation);
            this.gb.Location = new System.Drawing.Point(372, 106);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(378, 78);
            this.gb.TabIndex = 7;
            this.gb.TabStop = false;
            this.gb.Text = "Do you prefer full city names or abbreviations?";
            // 
            // rbUseCityFullName
            // 
            this.rbUseCityFullName.AutoSize = true;
            this.rbUseCityFullName.Location = new System.Drawing.Point(14, 19);
            this.rbUseCityFullName.Name = "rbUseCityFullName";
            this.rbUseCityFullName.Size = new System.Drawing.Size(108, 17);
            this.rbUseCityFullName.TabIndex = 2;
            this.rbUseCityFullName.TabStop = true;
            this.rbUseCityFullName.Text = "Use full city name";
            this.rbUseCityFullName.UseVisualStyleBackColor = true;
            // 
            // rbUseCityAbbreviation
            // 
            this.rbUseCityAbbreviation.AutoSize = true;
            this.rbUseCityAbbreviation.Location = new System.Drawing.Point(14, 42);
            this.rbUseCityAbbreviation.Name = "rbUseCityAbbreviation";
            this.rbUseCityAbbreviation.Size = new System.Drawing.Size(358, 17);
            this.rbUseCityAbbreviation.TabIndex = 1;
            this.rbUseCityAbbreviation.TabStop = true;
            this.rbUseCityAbbreviation.Text = "Use the abbreviated city names in the USPS Database (13 characters)";
            this.rbUseCityAbbreviation.UseVisualStyleBackColor = true;
            this.rbUseCityAbbreviation.CheckedChanged += new System.EventHandler(this.optionChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbNODontConvertCityToPreferred);
            this.groupBox3.Controls.Add(this.rbYESCovertCityNameToPreferred);
            this.groupBox3.Location = new System.Drawing.Point(372, 199);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(378, 84);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Should USPS preferred city name be used?";
            // 
            // rbNODontConvertCityToPreferred
            // 
            this.rbNODontConvertCityToPreferred.AutoSize = true;
            this.rbNODontConvertCityToPreferred.Location = new System.Drawing.Point(14, 48);
            this.rbNODontConvertCityToPreferred.Name = "rbNODontConvertCityToPreferred";
            this.rbNODontConvertCityToPreferred.Size = new System.Drawing.Size(310, 17);
            this.rbNODontConvertCityToPreferred.TabIndex = 2;
            this.rbNODontConvertCityToPreferred.TabStop = true;
            this.rbNODontConvertCityToPreferred.Text = "Use the alternative city name if provided (\"West Hollywood\")";
            this.rbNODontConvertCityToPreferred.UseVisualStyleBackColor = true;
            // 
            // rbYESCovertCityNameToPreferred
            // 
            this.rbYESCovertCityNameToPreferred.AutoSize = true;
            this.rbYESCovertCityNameToPreferred.Location = new System.Drawing.Point(14, 25);
            this.rbYESCovertCityNameToPreferred.Name = "rbYESCovertCityNameToPreferred";
            this.rbYESCovertCityNameToPreferred.Size = new System.Drawing.Size(264, 17);
            this.rbYESCovertCityNameToPreferred.TabIndex = 1;
            this.rbYESCovertCityNameToPreferred.TabStop = true;
            this.rbYESCovertCityNameToPreferred.Text = "Use the USPS preferred city name (\"Los Angeles\")";
            this.rbYESCovertCityNameToPreferred.UseVisualStyleBackColor = true;
            this.rbYESCovertCityNameToPreferred.CheckedChanged += new System.EventHandler(this.optionChanged);
            // 
            // gbZipCode
            // 
            this.gbZipCode.Controls.Add(this.lblNoteForPlus4);
            this.gbZipCode.Controls.Add(this.lblResetResultsForPlus4Zip);
            this.gbZipCode.Controls.Add(this.rbDoNotAddZip);
            this.gbZipCode.Controls.Add(this.rbAddZip);
            this.gbZipCode.Location = new System.Drawing.Point(12, 289);
            this.gbZipCode.Name = "gbZipCode";
            this.gbZipCode.Size = new System.Drawing.Size(738, 101);
            this.gbZipCode.TabIndex = 9;
            this.gbZipCode.TabStop = false;
            this.gbZipCode.Text = "If there is no +4 associated with an employee’s ZIP code, would you like to be ale" +
    "rted to add it?";
            // 
            // lblNoteForPlus4
            // 
            this.lblNoteForPlus4.AutoSize = true;
            this.lblNoteForPlus4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoteForPlus4.Location = new System.Drawing.Point(6, 70);
            this.lblNoteForPlus4.Name = "lblNoteForPlus4";
            this.lblNoteForPlus4.Size = new System.Drawing.Size(38, 13);
            this.lblNoteForPlus4.TabIndex = 4;
            this.lblNoteForPlus4.Text = "Note:";
            // 
            // lblResetResultsForPlus4Zip
            // 
            this.lblResetResultsForPlus4Zip.AutoSize = true;
            this.lblResetResultsForPlus4Zip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResetResultsForPlus4Zip.Location = new System.Drawing.Point(11, 70);
            this.lblResetResultsForPlus4Zip.MaximumSize = new System.Drawing.Size(800, 0);
            this.lblResetResultsForPlus4Zip.Name = "lblResetResultsForPlus4Zip";
            this.lblResetResultsForPlus4Zip.Size = new System.Drawing.Size(612, 13);
            this.lblResetResultsForPlus4Zip.TabIndex = 3;
            this.lblResetResultsForPlus4Zip.Text = "          If you change this setting from \"No\" to \"Yes\", the cache will be reset to ale" +
    "rt on all previously disabled +4 ZIP suggestions.";
            // 
            // rbDoNotAddZip
            // 
            this.rbDoNotAddZip.AutoSize = true;
            this.rbDoNotAddZip.Location = new System.Drawing.Point(14, 47);
            this.rbDoNotAddZip.Name = "rbDoNotAddZip";
            this.rbDoNotAddZip.Size = new System.Drawing.Size(335, 17);
            this.rbDoNotAddZip.TabIndex = 2;
            this.rbDoNotAddZip.TabStop = true;
            this.rbDoNotAddZip.Text = "No, do not alert to add +4 to a 5-digit only ZIP code (“32202-      “)";
            this.rbDoNotAddZip.UseVisualStyleBackColor = true;
            // 
            // rbAddZip
            // 
            this.rbAddZip.AutoSize = true;
            this.rbAddZip.Location = new System.Drawing.Point(14, 24);
            this.rbAddZip.Name = "rbAddZip";
            this.rbAddZip.Size = new System.Drawing.Size(387, 17);
            this.rbAddZip.TabIndex = 1;
            this.rbAddZip.TabStop = true;
            this.rbAddZip.Text = "Yes, return suggestions to add +4 to an employee’s ZIP code (“32202-1234”)";
            this.rbAddZip.UseVisualStyleBackColor = true;
            this.rbAddZip.CheckedChanged += new System.EventHandler(this.optionChanged);
            // 
            // TrackerSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gbZipCode);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gb);
            this.Controls.Add(this.gbStateAbbreviations);
            this.Controls.Add(this.gpMoveUpdates);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gpAbbreviations);
            this.Name = "TrackerSettings";
            this.Size = new System.Drawing.Size(890, 494);
            this.Load += new System.EventHandler(this.TrackerSettings_Load);
            this.gpAbbreviations.ResumeLayout(false);
            this.gpAbbreviations.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpMoveUpdates.ResumeLayout(false);
            this.gpMoveUpdates.PerformLayout();
            this.gbStateAbbreviations.ResumeLayout(false);
            this.gbStateAbbreviations.PerformLayout();
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbZipCode.ResumeLayout(false);
            this.gbZipCode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.RadioButton rbLongNames;
        private System.Windows.Forms.GroupBox gpAbbreviations;
        private System.Windows.Forms.RadioButton rbShortNames;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbUpperCasing;
        private System.Windows.Forms.RadioButton rbNormalCasing;
        private System.Windows.Forms.GroupBox gpMoveUpdates;
        private System.Windows.Forms.RadioButton rbNOMoveUpdateNotification;
        private System.Windows.Forms.RadioButton rbYESMoveUpdateNotification;
        private System.Windows.Forms.GroupBox gbStateAbbreviations;
        private System.Windows.Forms.RadioButton rbUseStateAbbreviation;
        private System.Windows.Forms.RadioButton rbUseFullStateName;
        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.RadioButton rbUseCityFullName;
        private System.Windows.Forms.RadioButton rbUseCityAbbreviation;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbNODontConvertCityToPreferred;
        private System.Windows.Forms.RadioButton rbYESCovertCityNameToPreferred;
        private System.Windows.Forms.GroupBox gbZipCode;
        private System.Windows.Forms.RadioButton rbDoNotAddZip;
        private System.Windows.Forms.RadioButton rbAddZip;
        private System.Windows.Forms.Label lblNoteForPlus4;
        private System.Windows.Forms.Label lblResetResultsForPlus4Zip;
    }
}
