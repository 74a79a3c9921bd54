namespace Syvetix.AffordableCareAct
{
    partial class AcaMeasurementGroupSetupPanel1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbDefineGroup;
        public System.Windows.Forms.CheckBox cbAllWorkState;
        public System.Windows.Forms.CheckBox cbAllUnionCode;
        public System.Windows.Forms.CheckBox cbAllEmpClass;
        public System.Windows.Forms.FlowLayoutPanel FLPUnionCode;
        public System.Windows.Forms.FlowLayoutPanel FLPEmpClass;
        public System.Windows.Forms.FlowLayoutPanel FLPWorkState;
        private System.Windows.Forms.Label lblWorkState;
        private System.Windows.Forms.Label lblUnionCodes;
        private System.Windows.Forms.Label lblSalariedStatus;
        private System.Windows.Forms.Label lblSelectGroupDefinition;
        private System.Windows.Forms.GroupBox gbMeasurementGroupName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.Label lblSelectCategories;
        private System.Windows.Forms.Label lblCreateEditMeasurementGroup;
        private System.Windows.Forms.Label lblMeasGroupWarning;
        private System.Windows.Forms.Label lblGroupNameWarning;
        private System.Windows.Forms.Label lblGroupNameDefault;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbDefineGroup = new System.Windows.Forms.GroupBox();
            this.lblMeasGroupWarning = new System.Windows.Forms.Label();
            this.lblSelectCategories = new System.Windows.Forms.Label();
            this.cbAllWorkState = new System.Windows.Forms.CheckBox();
            this.cbAllUnionCode = new System.Windows.Forms.CheckBox();
            this.cbAllEmpClass = new System.Windows.Forms.CheckBox();
            this.FLPUnionCode = new System.Windows.Forms.FlowLayoutPanel();
            this.FLPEmpClass = new System.Windows.Forms.FlowLayoutPanel();
            this.FLPWorkState = new System.Windows.Forms.FlowLayoutPanel();
            this.lblWorkState = new System.Windows.Forms.Label();
            this.lblUnionCodes = new System.Windows.Forms.Label();
            this.lblSalariedStatus = new System.Windows.Forms.Label();
            this.lblSelectGroupDefinition = new System.Windows.Forms.Label();
            this.gbMeasurementGroupName = new System.Windows.Forms.GroupBox();
            this.lblGroupNameDefault = new System.Windows.Forms.Label();
            this.lblGroupNameWarning = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.lblCreateEditMeasurementGroup = new System.Windows.Forms.Label();
            this.gbDefineGroup.SuspendLayout();
            this.gbMeasurementGroupName.SuspendLayout();
            this.SuspendLayout();
            //  
            // gbDefineGroup  
            //  
            this.gbDefineGroup.Controls.Add(this.lblMeasGroupWarning);
            this.gbDefineGroup.Controls.Add(this.lblSelectCategories);
            this.gbDefineGroup.Controls.Add(this.cbAllWorkState);
            this.gbDefineGroup.Controls.Add(this.cbAllUnionCode);
            this.gbDefineGroup.Controls.Add(this.cbAllEmpClass);
            this.gbDefineGroup.Controls.Add(this.FLPUnionCode);
            this.gbDefineGroup.Controls.Add(this.FLPEmpClass);
            this.gbDefineGroup.Controls.Add(this.FLPWorkState);
            this.gbDefineGroup.Controls.Add(this.lblWorkState);
            this.gbDefineGroup.Controls.Add(this.lblUnionCodes);
            this.gbDefineGroup.Controls.Add(this.lblSalariedStatus);
            this.gbDefineGroup.Controls.Add(this.lblSelectGroupDefinition);
            this.gbDefineGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gbDefineGroup.Location = new System.Drawing.Point(3, 141);
            this.gbDefineGroup.Name = "gbDefineGroup";
            this.gbDefineGroup.Size = new System.Drawing.Size(710, 480);
            this.gbDefineGroup.TabIndex = 1;
            this.gbDefineGroup.TabStop = false;
            this.gbDefineGroup.Text = "Select Employees for Measurement";
            //  
            // lblMeasGroupWarning  
            //  
            this.lblMeasGroupWarning.AutoSize = true;
            this.lblMeasGroupWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
            this.lblMeasGroupWarning.ForeColor = System.Drawing.Color.Red;
            this.lblMeasGroupWarning.Location = new System.Drawing.Point(26, 459);
            this.lblMeasGroupWarning.Name = "lblMeasGroupWarning";
            this.lblMeasGroupWarning.Size = new System.Drawing.Size(508, 15);
            this.lblMeasGroupWarning.TabIndex = 24;
            this.lblMeasGroupWarning.Text = "Selected employee category/field(s) are already included in an existing measureme" +
    "nt group.";
            this.lblMeasGroupWarning.Visible = false;
            //  
            // lblSelectCategories  
            //  
            this.lblSelectCategories.Location = new System.Drawing.Point(26, 71);
            this.lblSelectCategories.Name = "lblSelectCategories";
            this.lblSelectCategories.Size = new System.Drawing.Size(655, 57);
            this.lblSelectCategories.TabIndex = 23;
            this.lblSelectCategories.Text = "Please select the categories of employees that apply to this Measurement Group";
            //  
            // cbAllWorkState  
            //  
            this.cbAllWorkState.AutoSize = true;
            this.cbAllWorkState.Location = new System.Drawing.Point(545, 146);
            this.cbAllWorkState.Name = "cbAllWorkState";
            this.cbAllWorkState.Size = new System.Drawing.Size(76, 19);
            this.cbAllWorkState.TabIndex = 22;
            this.cbAllWorkState.Text = "Check All";
            this.cbAllWorkState.UseVisualStyleBackColor = true;
            this.cbAllWorkState.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            //  
            // cbAllUnionCode  
            //  
            this.cbAllUnionCode.AutoSize = true;
            this.cbAllUnionCode.Location = new System.Drawing.Point(299, 146);
            this.cbAllUnionCode.Name = "cbAllUnionCode";
            this.cbAllUnionCode.Size = new System.Drawing.Size(76, 19);
            this.cbAllUnionCode.TabIndex = 21;
            this.cbAllUnionCode.Text = "Check All";
            this.cbAllUnionCode.UseVisualStyleBackColor = true;
            this.cbAllUnionCode.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            //  
            // cbAllEmpClass  
            //  
            this.cbAllEmpClass.AutoSize = true;
            this.cbAllEmpClass.Location = new System.Drawing.Point(40, 146);
            this.cbAllEmpClass.Name = "cbAllEmpClass";
            this.cbAllEmpClass.Size = new System.Drawing.Size(76, 19);
            this.cbAllEmpClass.TabIndex = 20;
            this.cbAllEmpClass.Text = "Check All";
            this.cbAllEmpClass.UseVisualStyleBackColor = true;
            this.cbAllEmpClass.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            //  
            // FLPUnionCode  
            //  
            this.FLPUnionCode.AutoScroll = true;
            this.FLPUnionCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FLPUnionCode.Location = new System.Drawing.Point(289, 169);
            this.FLPUnionCode.Name = "FLPUnionCode";
            this.FLPUnionCode.Size = new System.Drawing.Size(171, 285);
            this.FLPUnionCode.TabIndex = 18;
            //  
            // FLPEmpClass  
            //  
            this.FLPEmpClass.AutoScroll = true;
            this.FLPEmpClass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FLPEmpClass.Location = new System.Drawing.Point(29, 169);
            this.FLPEmpClass.Name = "FLPEmpClass";
            this.FLPEmpClass.Size = new System.Drawing.Size(174, 285);
            this.FLPEmpClass.TabIndex = 17;
            //  
            // FLPWorkState  
            //  
            this.FLPWorkState.AutoScroll = true;
            this.FLPWorkState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FLPWorkState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.FLPWorkState.Location = new System.Drawing.Point(530, 169);
            this.FLPWorkState.Name = "FLPWorkState";
            this.FLPWorkState.Size = new System.Drawing.Size(175, 285);
            this.FLPWorkState.TabIndex = 19;
            //  
            // lblWorkState  
            //  
            this.lblWorkState.AutoSize = true;
            this.lblWorkState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblWorkState.Location = new System.Drawing.Point(530, 128);
            this.lblWorkState.Name = "lblWorkState";
            this.lblWorkState.Size = new System.Drawing.Size(124, 13);
            this.lblWorkState.TabIndex = 7;
            this.lblWorkState.Text = "Work Location State";
            //  
            // lblUnionCodes  
            //  
            this.lblUnionCodes.AutoSize = true;
            this.lblUnionCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblUnionCodes.Location = new System.Drawing.Point(285, 128);
            this.lblUnionCodes.Name = "lblUnionCodes";
            this.lblUnionCodes.Size = new System.Drawing.Size(79, 13);
            this.lblUnionCodes.TabIndex = 6;
            this.lblUnionCodes.Text = "Union Codes";
            //  
            // lblSalariedStatus  
            //  
            this.lblSalariedStatus.AutoSize = true;
            this.lblSalariedStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblSalariedStatus.Location = new System.Drawing.Point(26, 128);
            this.lblSalariedStatus.MaximumSize = new System.Drawing.Size(105, 0);
            this.lblSalariedStatus.Name = "lblSalariedStatus";
            this.lblSalariedStatus.Size = new System.Drawing.Size(93, 13);
            this.lblSalariedStatus.TabIndex = 5;
            this.lblSalariedStatus.Text = "Salaried Status";
            //  
            // lblSelectGroupDefinition  
            //  
            this.lblSelectGroupDefinition.Location = new System.Drawing.Point(26, 27);
            this.lblSelectGroupDefinition.Name = "lblSelectGroupDefinition";
            this.lblSelectGroupDefinition.Size = new System.Drawing.Size(655, 40);
            this.lblSelectGroupDefinition.TabIndex = 4;
            this.lblSelectGroupDefinition.Text = "According to the Affordable Care Act, you may group employees into Measurement Group" +
    "s based on the categories below to determine an employee\'s full-time status based" +
    " on their hours worked.";
            //  
            // gbMeasurementGroupName  
            //  
            this.gbMeasurementGroupName.Controls.Add(this.lblGroupNameDefault);
            this.gbMeasurementGroupName.Controls.Add(this.lblGroupNameWarning);
            this.gbMeasurementGroupName.Controls.Add(this.tbName);
            this.gbMeasurementGroupName.Controls.Add(this.lblGroupName);
            this.gbMeasurementGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMeasurementGroupName.Location = new System.Drawing.Point(6, 46);
            this.gbMeasurementGroupName.Name = "gbMeasurementGroupName";
            this.gbMeasurementGroupName.Size = new System.Drawing.Size(707, 80);
            this.gbMeasurementGroupName.TabIndex = 23;
            this.gbMeasurementGroupName.TabStop = false;
            this.gbMeasurementGroupName.Text = "Measurement Group Name";
            //  
            // lblGroupNameDefault  
            //  
            this.lblGroupNameDefault.AutoSize = true;
            this.lblGroupNameDefault.BackColor = System.Drawing.SystemColors.Window;
            this.lblGroupNameDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupNameDefault.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblGroupNameDefault.Location = new System.Drawing.Point(416, 37);
            this.lblGroupNameDefault.Name = "lblGroupNameDefault";
            this.lblGroupNameDefault.Size = new System.Drawing.Size(95, 13);
            this.lblGroupNameDefault.TabIndex = 25;
            this.lblGroupNameDefault.Text = "Enter Group Name";
            this.lblGroupNameDefault.Click += new System.EventHandler(this.lblGroupNameDefault_Click);
            //  
            // lblGroupNameWarning  
            //  
            this.lblGroupNameWarning.AutoSize = true;
            this.lblGroupNameWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupNameWarning.ForeColor = System.Drawing.Color.Red;
            this.lblGroupNameWarning.Location = new System.Drawing.Point(23, 57);
            this.lblGroupNameWarning.Name = "lblGroupNameWarning";
            this.lblGroupNameWarning.Size = new System.Drawing.Size(428, 15);
            this.lblGroupNameWarning.TabIndex = 25;
            this.lblGroupNameWarning.Text = "The measurement group name entered must be unique and cannot be blank.";
            this.lblGroupNameWarning.Visible = false;
            //  
            // tbName  
            //  
            this.tbName.Location = new System.Drawing.Point(407, 33);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(248, 21);
            this.tbName.TabIndex = 12;
            this.tbName.Click += new System.EventHandler(this.tbName_Click);
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            //  
            // lblGroupName  
            //  
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Location = new System.Drawing.Point(23, 36);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(296, 15);
            this.lblGroupName.TabIndex = 11;
            this.lblGroupName.Text = "Please give this measurement group a unique name:";
            //  
            // lblCreateEditMeasurementGroup  
            //  
            this.lblCreateEditMeasurementGroup.AutoSize = true;
            this.lblCreateEditMeasurementGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreateEditMeasurementGroup.Location = new System.Drawing.Point(3, 11);
            this.lblCreateEditMeasurementGroup.Name = "lblCreateEditMeasurementGroup";
            this.lblCreateEditMeasurementGroup.Size = new System.Drawing.Size(316, 24);
            this.lblCreateEditMeasurementGroup.TabIndex = 24;
            this.lblCreateEditMeasurementGroup.Text = "Create New Measurement Group";
            //  
            // AcaMeasurementGroupSetupPanel1  
            //  
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.lblCreateEditMeasurementGroup);
            this.Controls.Add(this.gbMeasurementGroupName);
            this.Controls.Add(this.gbDefineGroup);
            this.Name = "AcaMeasurementGroupSetupPanel1";
            this.Size = new System.Drawing.Size(732, 633);
            this.gbDefineGroup.ResumeLayout(false);
            this.gbDefineGroup.PerformLayout();
            this.gbMeasurementGroupName.ResumeLayout(false);
            this.gbMeasurementGroupName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
