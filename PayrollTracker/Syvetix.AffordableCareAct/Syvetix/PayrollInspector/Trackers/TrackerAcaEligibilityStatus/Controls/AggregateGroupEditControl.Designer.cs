using IDpiDataSource;
using System;
using Syvetix.AffordableCareAct;

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls
{
    partial class AggregateGroupEditControl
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
            this.gbDefineAggregateGroup = new System.Windows.Forms.GroupBox();
            this.flpCustomCheckListBox = new System.Windows.Forms.FlowLayoutPanel();
            this.bRemoveGroup = new System.Windows.Forms.Button();
            this.cbAggregateGroups = new System.Windows.Forms.ComboBox();
            this.llSelectAll = new System.Windows.Forms.LinkLabel();
            this.lblSelectCompaniesInstruction = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tbAggregateGroupName = new System.Windows.Forms.TextBox();
            this.bNewGroup = new System.Windows.Forms.Button();
            this.gpAddNewAggregateGroup = new System.Windows.Forms.GroupBox();
            this.lblNewAggGroupName = new System.Windows.Forms.Label();
            this.lblAddAggGroupInstruction = new System.Windows.Forms.Label();
            this.gbDefineAggregateGroup.SuspendLayout();
            this.gpAddNewAggregateGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDefineAggregateGroup
            // 
            this.gbDefineAggregateGroup.Controls.Add(this.flpCustomCheckListBox);
            this.gbDefineAggregateGroup.Controls.Add(this.bRemoveGroup);
            this.gbDefineAggregateGroup.Controls.Add(this.cbAggregateGroups);
            this.gbDefineAggregateGroup.Controls.Add(this.llSelectAll);
            this.gbDefineAggregateGroup.Controls.Add(this.lblSelectCompaniesInstruction);
            this.gbDefineAggregateGroup.Controls.Add(this.lblName);
            this.gbDefineAggregateGroup.Location = new System.Drawing.Point(23, 92);
            this.gbDefineAggregateGroup.Name = "gbDefineAggregateGroup";
            this.gbDefineAggregateGroup.Size = new System.Drawing.Size(507, 207);
            this.gbDefineAggregateGroup.TabIndex = 0;
            this.gbDefineAggregateGroup.TabStop = false;
            this.gbDefineAggregateGroup.Text = "Define Aggregated ALE Group";
            // 
            // flpCustomCheckListBox
            // 
            this.flpCustomCheckListBox.AutoScroll = true;
            this.flpCustomCheckListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpCustomCheckListBox.Location = new System.Drawing.Point(20, 73);
            this.flpCustomCheckListBox.Name = "flpCustomCheckListBox";
            this.flpCustomCheckListBox.Size = new System.Drawing.Size(468, 128);
            this.flpCustomCheckListBox.TabIndex = 8;
            // 
            // bRemoveGroup
            // 
            this.bRemoveGroup.Location = new System.Drawing.Point(361, 17);
            this.bRemoveGroup.Name = "bRemoveGroup";
            this.bRemoveGroup.Size = new System.Drawing.Size(127, 24);
            this.bRemoveGroup.TabIndex = 7;
            this.bRemoveGroup.Text = "Delete Selected Group";
            this.bRemoveGroup.UseVisualStyleBackColor = true;
            this.bRemoveGroup.Click += new System.EventHandler(this.bRemoveGroup_Click);
            // 
            // cbAggregateGroups
            // 
            this.cbAggregateGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAggregateGroups.FormattingEnabled = true;
            this.cbAggregateGroups.Location = new System.Drawing.Point(74, 19);
            this.cbAggregateGroups.Name = "cbAggregateGroups";
            this.cbAggregateGroups.Size = new System.Drawing.Size(154, 21);
            this.cbAggregateGroups.Sorted = true;
            this.cbAggregateGroups.TabIndex = 5;
            this.cbAggregateGroups.SelectedIndexChanged += new System.EventHandler(this.cbAggregateGroups_SelectedIndexChanged);
            this.cbAggregateGroups.MouseLeave += new System.EventHandler(this.cbAggregateGroups_MouseLeave);
            // 
            // llSelectAll
            // 
            this.llSelectAll.AutoSize = true;
            this.llSelectAll.Location = new System.Drawing.Point(17, 57);
            this.llSelectAll.Name = "llSelectAll";
            this.llSelectAll.Size = new System.Drawing.Size(52, 13);
            this.llSelectAll.TabIndex = 3;
            this.llSelectAll.TabStop = true;
            this.llSelectAll.Text = "Check All";
            this.llSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSelectAll_LinkClicked);
            // 
            // lblSelectCompaniesInstruction
            // 
            this.lblSelectCompaniesInstruction.AutoSize = true;
            this.lblSelectCompaniesInstruction.Location = new System.Drawing.Point(17, 42);
            this.lblSelectCompaniesInstruction.Name = "lblSelectCompaniesInstruction";
            this.lblSelectCompaniesInstruction.Size = new System.Drawing.Size(362, 13);
            this.lblSelectCompaniesInstruction.TabIndex = 2;
            this.lblSelectCompaniesInstruction.Text = "Select the companies to include as members in the Aggregated ALE Group:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(17, 23);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name:";
            // 
            // tbAggregateGroupName
            // 
            this.tbAggregateGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAggregateGroupName.Location = new System.Drawing.Point(20, 53);
            this.tbAggregateGroupName.MaxLength = 30;
            this.tbAggregateGroupName.Name = "tbAggregateGroupName";
            this.tbAggregateGroupName.Size = new System.Drawing.Size(157, 20);
            this.tbAggregateGroupName.TabIndex = 8;
            this.tbAggregateGroupName.Click += new System.EventHandler(this.tbAggregateGroupName_Click);
            this.tbAggregateGroupName.TextChanged += new System.EventHandler(this.tbAggregateGroupName_TextChanged);
            this.tbAggregateGroupName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAggregateGroupName_KeyPress);
            this.tbAggregateGroupName.Validating += new System.ComponentModel.CancelEventHandler(this.tbAggregateGroupName_Validating);
            // 
            // bNewGroup
            // 
            this.bNewGroup.Location = new System.Drawing.Point(196, 51);
            this.bNewGroup.Name = "bNewGroup";
            this.bNewGroup.Size = new System.Drawing.Size(93, 24);
            this.bNewGroup.TabIndex = 6;
            this.bNewGroup.Text = "Add New Group";
            this.bNewGroup.UseVisualStyleBackColor = true;
            this.bNewGroup.Click += new System.EventHandler(this.bNewGroup_Click);
            // 
            // gpAddNewAggregateGroup
            // 
            this.gpAddNewAggregateGroup.Controls.Add(this.lblNewAggGroupName);
            this.gpAddNewAggregateGroup.Controls.Add(this.lblAddAggGroupInstruction);
            this.gpAddNewAggregateGroup.Controls.Add(this.bNewGroup);
            this.gpAddNewAggregateGroup.Controls.Add(this.tbAggregateGroupName);
            this.gpAddNewAggregateGroup.Location = new System.Drawing.Point(23, 2);
            this.gpAddNewAggregateGroup.Name = "gpAddNewAggregateGroup";
            this.gpAddNewAggregateGroup.Size = new System.Drawing.Size(507, 84);
            this.gpAddNewAggregateGroup.TabIndex = 9;
            this.gpAddNewAggregateGroup.TabStop = false;
            this.gpAddNewAggregateGroup.Text = "Add New Aggregated ALE Group";
            // 
            // lblNewAggGroupName
            // 
            this.lblNewAggGroupName.AutoSize = true;
            this.lblNewAggGroupName.BackColor = System.Drawing.SystemColors.Window;
            this.lblNewAggGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewAggGroupName.Location = new System.Drawing.Point(21, 57);
            this.lblNewAggGroupName.Name = "lblNewAggGroupName";
            this.lblNewAggGroupName.Size = new System.Drawing.Size(92, 13);
            this.lblNewAggGroupName.TabIndex = 32;
            this.lblNewAggGroupName.Text = "New Group Name";
            this.lblNewAggGroupName.Click += new System.EventHandler(this.lblNewAggGroupName_Click);
            // 
            // lblAddAggGroupInstruction
            // 
            this.lblAddAggGroupInstruction.AutoSize = true;
            this.lblAddAggGroupInstruction.Location = new System.Drawing.Point(15, 20);
            this.lblAddAggGroupInstruction.MaximumSize = new System.Drawing.Size(500, 0);
            this.lblAddAggGroupInstruction.Name = "lblAddAggGroupInstruction";
            this.lblAddAggGroupInstruction.Size = new System.Drawing.Size(479, 26);
            this.lblAddAggGroupInstruction.TabIndex = 9;
            this.lblAddAggGroupInstruction.Text = "To create a new Aggregated Group, enter the new group name below and click the Ad" +
    "d New Group\r\n button to setup which companies should be added.\r\n";
            // 
            // AggregateGroupEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gpAddNewAggregateGroup);
            this.Controls.Add(this.gbDefineAggregateGroup);
            this.Name = "AggregateGroupEditControl";
            this.Size = new System.Drawing.Size(570, 320);
            this.gbDefineAggregateGroup.ResumeLayout(false);
            this.gbDefineAggregateGroup.PerformLayout();
            this.gpAddNewAggregateGroup.ResumeLayout(false);
            this.gpAddNewAggregateGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDefineAggregateGroup;
        private System.Windows.Forms.ComboBox cbAggregateGroups;
        private System.Windows.Forms.LinkLabel llSelectAll;
        private System.Windows.Forms.Label lblSelectCompaniesInstruction;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbAggregateGroupName;
        private System.Windows.Forms.Button bRemoveGroup;
        private System.Windows.Forms.Button bNewGroup;
        private System.Windows.Forms.GroupBox gpAddNewAggregateGroup;
        private System.Windows.Forms.Label lblAddAggGroupInstruction;
        private System.Windows.Forms.Label lblNewAggGroupName;
        private System.Windows.Forms.Timer timerNewGroupName;
        private System.Windows.Forms.FlowLayoutPanel flpCustomCheckListBox;
    }
}
