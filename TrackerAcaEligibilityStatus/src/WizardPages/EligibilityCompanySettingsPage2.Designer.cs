namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.WizardPages
{
    partial class EligibilityCompanySettingsPage2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblQuestion = new System.Windows.Forms.Label();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbClass = new System.Windows.Forms.RadioButton();
            this.rbDepartment = new System.Windows.Forms.RadioButton();
            this.rbPosition = new System.Windows.Forms.RadioButton();
            this.rbType = new System.Windows.Forms.RadioButton();
            this.clbValues = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // lblQuestion
            // 
            this.lblQuestion.AutoSize = true;
            this.lblQuestion.Location = new System.Drawing.Point(5, 6);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(380, 13);
            this.lblQuestion.TabIndex = 0;
            this.lblQuestion.Text = "Which employees should always be considered full-time, whatever their hours?";
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.Location = new System.Drawing.Point(20, 30);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(51, 17);
            this.rbNone.TabIndex = 1;
            this.rbNone.Text = "None";
            this.rbNone.CheckedChanged += new System.EventHandler(this.rbField_CheckedChanged);
            // 
            // rbClass
            // 
            this.rbClass.AutoSize = true;
            this.rbClass.Location = new System.Drawing.Point(20, 53);
            this.rbClass.Name = "rbClass";
            this.rbClass.Size = new System.Drawing.Size(103, 17);
            this.rbClass.TabIndex = 2;
            this.rbClass.Text = "Employee Classes";
            this.rbClass.CheckedChanged += new System.EventHandler(this.rbField_CheckedChanged);
            // 
            // rbDepartment
            // 
            this.rbDepartment.AutoSize = true;
            this.rbDepartment.Location = new System.Drawing.Point(20, 76);
            this.rbDepartment.Name = "rbDepartment";
            this.rbDepartment.Size = new System.Drawing.Size(85, 17);
            this.rbDepartment.TabIndex = 3;
            this.rbDepartment.Text = "Departments";
            this.rbDepartment.CheckedChanged += new System.EventHandler(this.rbField_CheckedChanged);
            // 
            // rbPosition
            // 
            this.rbPosition.AutoSize = true;
            this.rbPosition.Location = new System.Drawing.Point(20, 99);
            this.rbPosition.Name = "rbPosition";
            this.rbPosition.Size = new System.Drawing.Size(67, 17);
            this.rbPosition.TabIndex = 4;
            this.rbPosition.Text = "Positions";
            this.rbPosition.CheckedChanged += new System.EventHandler(this.rbField_CheckedChanged);
            // 
            // rbType
            // 
            this.rbType.AutoSize = true;
            this.rbType.Location = new System.Drawing.Point(20, 122);
            this.rbType.Name = "rbType";
            this.rbType.Size = new System.Drawing.Size(107, 17);
            this.rbType.TabIndex = 5;
            this.rbType.Text = "Employment Types";
            this.rbType.CheckedChanged += new System.EventHandler(this.rbField_CheckedChanged);
            // 
            // clbValues
            // 
            this.clbValues.CheckOnClick = true;
            this.clbValues.Location = new System.Drawing.Point(200, 30);
            this.clbValues.Name = "clbValues";
            this.clbValues.Size = new System.Drawing.Size(400, 244);
            this.clbValues.TabIndex = 6;
            // 
            // EligibilityCompanySettingsPage2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clbValues);
            this.Controls.Add(this.rbType);
            this.Controls.Add(this.rbPosition);
            this.Controls.Add(this.rbDepartment);
            this.Controls.Add(this.rbClass);
            this.Controls.Add(this.rbNone);
            this.Controls.Add(this.lblQuestion);
            this.Name = "EligibilityCompanySettingsPage2";
            this.Size = new System.Drawing.Size(625, 285);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblQuestion;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbClass;
        private System.Windows.Forms.RadioButton rbDepartment;
        private System.Windows.Forms.RadioButton rbPosition;
        private System.Windows.Forms.RadioButton rbType;
        private System.Windows.Forms.CheckedListBox clbValues;
    }
}
