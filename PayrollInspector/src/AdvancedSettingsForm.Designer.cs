namespace Syvetix.PayrollInspector
{
    partial class AdvancedSettingsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpReset = new System.Windows.Forms.GroupBox();
            this.labResetInfo = new System.Windows.Forms.Label();
            this.chkResetCached = new System.Windows.Forms.CheckBox();
            this.chkResetIgnored = new System.Windows.Forms.CheckBox();
            this.bReset = new System.Windows.Forms.Button();
            this.grpFilters = new System.Windows.Forms.GroupBox();
            this.labFilterType = new System.Windows.Forms.Label();
            this.cbFilterType = new System.Windows.Forms.ComboBox();
            this.clbValues = new System.Windows.Forms.CheckedListBox();
            this.chkIncludeInactive = new System.Windows.Forms.CheckBox();
            this.labActiveFactor = new System.Windows.Forms.Label();
            this.cbActiveFactor = new System.Windows.Forms.ComboBox();
            this.bSaveFilters = new System.Windows.Forms.Button();
            this.labFilterResult = new System.Windows.Forms.Label();
            this.bClose = new System.Windows.Forms.Button();
            this.grpReset.SuspendLayout();
            this.grpFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpReset
            // 
            this.grpReset.Controls.Add(this.labResetInfo);
            this.grpReset.Controls.Add(this.chkResetCached);
            this.grpReset.Controls.Add(this.chkResetIgnored);
            this.grpReset.Controls.Add(this.bReset);
            this.grpReset.Location = new System.Drawing.Point(12, 12);
            this.grpReset.Name = "grpReset";
            this.grpReset.Size = new System.Drawing.Size(460, 110);
            this.grpReset.TabIndex = 0;
            this.grpReset.TabStop = false;
            this.grpReset.Text = "Reset Results";
            // 
            // labResetInfo
            // 
            this.labResetInfo.Location = new System.Drawing.Point(10, 18);
            this.labResetInfo.Name = "labResetInfo";
            this.labResetInfo.Size = new System.Drawing.Size(440, 28);
            this.labResetInfo.TabIndex = 0;
            this.labResetInfo.Text = "Clears this tracker\'s results so that its next inspection checks every employee again.";
            // 
            // chkResetCached
            // 
            this.chkResetCached.AutoSize = true;
            this.chkResetCached.Location = new System.Drawing.Point(13, 49);
            this.chkResetCached.Name = "chkResetCached";
            this.chkResetCached.Size = new System.Drawing.Size(162, 17);
            this.chkResetCached.TabIndex = 1;
            this.chkResetCached.Text = "Clear the verified results";
            this.chkResetCached.UseVisualStyleBackColor = true;
            // 
            // chkResetIgnored
            // 
            this.chkResetIgnored.AutoSize = true;
            this.chkResetIgnored.Location = new System.Drawing.Point(13, 72);
            this.chkResetIgnored.Name = "chkResetIgnored";
            this.chkResetIgnored.Size = new System.Drawing.Size(218, 17);
            this.chkResetIgnored.TabIndex = 2;
            this.chkResetIgnored.Text = "Clear the results you chose to ignore";
            this.chkResetIgnored.UseVisualStyleBackColor = true;
            // 
            // bReset
            // 
            this.bReset.Location = new System.Drawing.Point(345, 72);
            this.bReset.Name = "bReset";
            this.bReset.Size = new System.Drawing.Size(105, 23);
            this.bReset.TabIndex = 3;
            this.bReset.Text = "Reset Results";
            this.bReset.UseVisualStyleBackColor = true;
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // grpFilters
            // 
            this.grpFilters.Controls.Add(this.labFilterType);
            this.grpFilters.Controls.Add(this.cbFilterType);
            this.grpFilters.Controls.Add(this.clbValues);
            this.grpFilters.Controls.Add(this.chkIncludeInactive);
            this.grpFilters.Controls.Add(this.labActiveFactor);
            this.grpFilters.Controls.Add(this.cbActiveFactor);
            this.grpFilters.Controls.Add(this.bSaveFilters);
            this.grpFilters.Controls.Add(this.labFilterResult);
            this.grpFilters.Location = new System.Drawing.Point(12, 128);
            this.grpFilters.Name = "grpFilters";
            this.grpFilters.Size = new System.Drawing.Size(460, 300);
            this.grpFilters.TabIndex = 1;
            this.grpFilters.TabStop = false;
            this.grpFilters.Text = "Employees to Inspect";
            // 
            // labFilterType
            // 
            this.labFilterType.AutoSize = true;
            this.labFilterType.Location = new System.Drawing.Point(10, 22);
            this.labFilterType.Name = "labFilterType";
            this.labFilterType.Size = new System.Drawing.Size(124, 13);
            this.labFilterType.TabIndex = 0;
            this.labFilterType.Text = "Exclude employees by";
            // 
            // cbFilterType
            // 
            this.cbFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilterType.Location = new System.Drawing.Point(140, 19);
            this.cbFilterType.Name = "cbFilterType";
            this.cbFilterType.Size = new System.Drawing.Size(180, 21);
            this.cbFilterType.TabIndex = 1;
            this.cbFilterType.SelectedIndexChanged += new System.EventHandler(this.cbFilterType_SelectedIndexChanged);
            // 
            // clbValues
            // 
            this.clbValues.CheckOnClick = true;
            this.clbValues.IntegralHeight = false;
            this.clbValues.Location = new System.Drawing.Point(13, 46);
            this.clbValues.Name = "clbValues";
            this.clbValues.Size = new System.Drawing.Size(437, 150);
            this.clbValues.TabIndex = 2;
            this.clbValues.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbValues_ItemCheck);
            // 
            // chkIncludeInactive
            // 
            this.chkIncludeInactive.AutoSize = true;
            this.chkIncludeInactive.Location = new System.Drawing.Point(13, 203);
            this.chkIncludeInactive.Name = "chkIncludeInactive";
            this.chkIncludeInactive.Size = new System.Drawing.Size(160, 17);
            this.chkIncludeInactive.TabIndex = 3;
            this.chkIncludeInactive.Text = "Include inactive employees";
            this.chkIncludeInactive.UseVisualStyleBackColor = true;
            // 
            // labActiveFactor
            // 
            this.labActiveFactor.AutoSize = true;
            this.labActiveFactor.Location = new System.Drawing.Point(10, 230);
            this.labActiveFactor.Name = "labActiveFactor";
            this.labActiveFactor.Size = new System.Drawing.Size(124, 13);
            this.labActiveFactor.TabIndex = 4;
            this.labActiveFactor.Text = "Active employees by";
            // 
            // cbActiveFactor
            // 
            this.cbActiveFactor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActiveFactor.Location = new System.Drawing.Point(140, 227);
            this.cbActiveFactor.Name = "cbActiveFactor";
            this.cbActiveFactor.Size = new System.Drawing.Size(220, 21);
            this.cbActiveFactor.TabIndex = 5;
            // 
            // bSaveFilters
            // 
            this.bSaveFilters.Location = new System.Drawing.Point(345, 265);
            this.bSaveFilters.Name = "bSaveFilters";
            this.bSaveFilters.Size = new System.Drawing.Size(105, 23);
            this.bSaveFilters.TabIndex = 6;
            this.bSaveFilters.Text = "Save Filters";
            this.bSaveFilters.UseVisualStyleBackColor = true;
            this.bSaveFilters.Click += new System.EventHandler(this.bSaveFilters_Click);
            // 
            // labFilterResult
            // 
            this.labFilterResult.Location = new System.Drawing.Point(10, 262);
            this.labFilterResult.Name = "labFilterResult";
            this.labFilterResult.Size = new System.Drawing.Size(329, 30);
            this.labFilterResult.TabIndex = 7;
            // 
            // bClose
            // 
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location = new System.Drawing.Point(397, 436);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 2;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            // 
            // AdvancedSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(484, 471);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.grpFilters);
            this.Controls.Add(this.grpReset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Settings";
            this.grpReset.ResumeLayout(false);
            this.grpReset.PerformLayout();
            this.grpFilters.ResumeLayout(false);
            this.grpFilters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpReset;
        private System.Windows.Forms.Label labResetInfo;
        private System.Windows.Forms.CheckBox chkResetCached;
        private System.Windows.Forms.CheckBox chkResetIgnored;
        private System.Windows.Forms.Button bReset;
        private System.Windows.Forms.GroupBox grpFilters;
        private System.Windows.Forms.Label labFilterType;
        private System.Windows.Forms.ComboBox cbFilterType;
        private System.Windows.Forms.CheckedListBox clbValues;
        private System.Windows.Forms.CheckBox chkIncludeInactive;
        private System.Windows.Forms.Label labActiveFactor;
        private System.Windows.Forms.ComboBox cbActiveFactor;
        private System.Windows.Forms.Button bSaveFilters;
        private System.Windows.Forms.Label labFilterResult;
        private System.Windows.Forms.Button bClose;
    }
}
