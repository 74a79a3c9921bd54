using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    partial class AddressAndSuggestionsControl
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
            this.labTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panPlaceForAddresses = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbUpdateGP = new System.Windows.Forms.RadioButton();
            this.rbRemindMeLater = new System.Windows.Forms.RadioButton();
            this.rbIgnore = new System.Windows.Forms.RadioButton();
            this.bUpdateThis = new System.Windows.Forms.Button();
            this.lblSuggestionDesc = new System.Windows.Forms.Label();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.panPlaceForAddresses.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(672, 36);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "label1";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 36);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(46, 182);
            this.panel1.TabIndex = 1;
            // 
            // panPlaceForAddresses
            // 
            this.panPlaceForAddresses.Controls.Add(this.panel2);
            this.panPlaceForAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPlaceForAddresses.Location = new System.Drawing.Point(46, 36);
            this.panPlaceForAddresses.Name = "panPlaceForAddresses";
            this.panPlaceForAddresses.Size = new System.Drawing.Size(626, 182);
            this.panPlaceForAddresses.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbUpdateGP);
            this.panel2.Controls.Add(this.rbRemindMeLater);
            this.panel2.Controls.Add(this.rbIgnore);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 135);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(626, 47);
            this.panel2.TabIndex = 0;
            // 
            // rbUpdateGP
            // 
            this.rbUpdateGP.AutoSize = true;
            this.rbUpdateGP.Location = new System.Drawing.Point(294, 10);
            this.rbUpdateGP.Name = "rbUpdateGP";
            this.rbUpdateGP.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.rbUpdateGP.Size = new System.Drawing.Size(187, 27);
            this.rbUpdateGP.TabIndex = 6;
            this.rbUpdateGP.TabStop = true;
            this.rbUpdateGP.Text = "Update Dynamics with Suggestion";
            this.rbUpdateGP.UseVisualStyleBackColor = true;
            this.rbUpdateGP.CheckedChanged += new System.EventHandler(this.HandleRadioButtonClick);
            // 
            // rbRemindMeLater
            // 
            this.rbRemindMeLater.AutoSize = true;
            this.rbRemindMeLater.Location = new System.Drawing.Point(6, 10);
            this.rbRemindMeLater.Name = "rbRemindMeLater";
            this.rbRemindMeLater.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.rbRemindMeLater.Size = new System.Drawing.Size(106, 27);
            this.rbRemindMeLater.TabIndex = 5;
            this.rbRemindMeLater.TabStop = true;
            this.rbRemindMeLater.Text = "Remind Me Later";
            this.rbRemindMeLater.UseVisualStyleBackColor = true;
            this.rbRemindMeLater.CheckedChanged += new System.EventHandler(this.HandleRadioButtonClick);
            // 
            // rbIgnore
            // 
            this.rbIgnore.AutoSize = true;
            this.rbIgnore.Location = new System.Drawing.Point(118, 10);
            this.rbIgnore.Name = "rbIgnore";
            this.rbIgnore.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.rbIgnore.Size = new System.Drawing.Size(167, 27);
            this.rbIgnore.TabIndex = 4;
            this.rbIgnore.TabStop = true;
            this.rbIgnore.Text = "Ignore (don\'t remind me again)";
            this.rbIgnore.UseVisualStyleBackColor = true;
            this.rbIgnore.CheckedChanged += new System.EventHandler(this.HandleRadioButtonClick);
            // 
            // bUpdateThis
            // 
            this.bUpdateThis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bUpdateThis.Location = new System.Drawing.Point(312, 7);
            this.bUpdateThis.Name = "bUpdateThis";
            this.bUpdateThis.Size = new System.Drawing.Size(136, 23);
            this.bUpdateThis.TabIndex = 3;
            this.bUpdateThis.Text = "Debug Update Just This";
            this.bUpdateThis.UseVisualStyleBackColor = true;
            this.bUpdateThis.Click += new System.EventHandler(this.bUpdateThis_Click);
            // 
            // lblSuggestionDesc
            // 
            this.lblSuggestionDesc.AutoSize = true;
            this.lblSuggestionDesc.Location = new System.Drawing.Point(27, 20);
            this.lblSuggestionDesc.Name = "lblSuggestionDesc";
            this.lblSuggestionDesc.Size = new System.Drawing.Size(35, 13);
            this.lblSuggestionDesc.TabIndex = 4;
            this.lblSuggestionDesc.Text = "label1";
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmployeeID.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeID.Location = new System.Drawing.Point(454, 0);
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.Size = new System.Drawing.Size(218, 36);
            this.lblEmployeeID.TabIndex = 5;
            this.lblEmployeeID.Text = "lblEmployeeID";
            this.lblEmployeeID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // AddressAndSuggestionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblEmployeeID);
            this.Controls.Add(this.lblSuggestionDesc);
            this.Controls.Add(this.bUpdateThis);
            this.Controls.Add(this.panPlaceForAddresses);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labTitle);
            this.Name = "AddressAndSuggestionsControl";
            this.Size = new System.Drawing.Size(672, 218);
            this.Load += new System.EventHandler(this.AddressAndSuggestionsControl_Load);
            this.panPlaceForAddresses.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panPlaceForAddresses;
        private System.Windows.Forms.Button bUpdateThis;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbUpdateGP;
        private System.Windows.Forms.RadioButton rbRemindMeLater;
        private System.Windows.Forms.RadioButton rbIgnore;
        private System.Windows.Forms.Label lblSuggestionDesc;
        private System.Windows.Forms.Label lblEmployeeID;
    }
}
