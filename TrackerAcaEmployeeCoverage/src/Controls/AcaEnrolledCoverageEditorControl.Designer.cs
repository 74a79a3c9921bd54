namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Controls
{
    partial class AcaEnrolledCoverageEditorControl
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
            this.lblPeriod = new System.Windows.Forms.Label();
            this.llEdit = new System.Windows.Forms.LinkLabel();
            this.llRemove = new System.Windows.Forms.LinkLabel();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.llSave = new System.Windows.Forms.LinkLabel();
            this.llCancel = new System.Windows.Forms.LinkLabel();
            this.lblError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(3, 6);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(160, 13);
            this.lblPeriod.TabIndex = 0;
            this.lblPeriod.Text = "01/01/2000 - 12/31/2000";
            // 
            // llEdit
            // 
            this.llEdit.AutoSize = true;
            this.llEdit.Location = new System.Drawing.Point(180, 6);
            this.llEdit.Name = "llEdit";
            this.llEdit.Size = new System.Drawing.Size(25, 13);
            this.llEdit.TabIndex = 1;
            this.llEdit.TabStop = true;
            this.llEdit.Text = "Edit";
            this.llEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llEdit_LinkClicked);
            // 
            // llRemove
            // 
            this.llRemove.AutoSize = true;
            this.llRemove.Location = new System.Drawing.Point(215, 6);
            this.llRemove.Name = "llRemove";
            this.llRemove.Size = new System.Drawing.Size(47, 13);
            this.llRemove.TabIndex = 2;
            this.llRemove.TabStop = true;
            this.llRemove.Text = "Remove";
            this.llRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llRemove_LinkClicked);
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(3, 3);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(100, 20);
            this.dtpStart.TabIndex = 3;
            this.dtpStart.Visible = false;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(110, 3);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(100, 20);
            this.dtpEnd.TabIndex = 4;
            this.dtpEnd.Visible = false;
            // 
            // llSave
            // 
            this.llSave.AutoSize = true;
            this.llSave.Location = new System.Drawing.Point(220, 6);
            this.llSave.Name = "llSave";
            this.llSave.Size = new System.Drawing.Size(32, 13);
            this.llSave.TabIndex = 5;
            this.llSave.TabStop = true;
            this.llSave.Text = "Save";
            this.llSave.Visible = false;
            this.llSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSave_LinkClicked);
            // 
            // llCancel
            // 
            this.llCancel.AutoSize = true;
            this.llCancel.Location = new System.Drawing.Point(260, 6);
            this.llCancel.Name = "llCancel";
            this.llCancel.Size = new System.Drawing.Size(40, 13);
            this.llCancel.TabIndex = 6;
            this.llCancel.TabStop = true;
            this.llCancel.Text = "Cancel";
            this.llCancel.Visible = false;
            this.llCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCancel_LinkClicked);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(305, 6);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(170, 13);
            this.lblError.TabIndex = 7;
            this.lblError.Text = "The end date is before the start date.";
            this.lblError.Visible = false;
            // 
            // AcaEnrolledCoverageEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.llCancel);
            this.Controls.Add(this.llSave);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.llRemove);
            this.Controls.Add(this.llEdit);
            this.Controls.Add(this.lblPeriod);
            this.Name = "AcaEnrolledCoverageEditorControl";
            this.Size = new System.Drawing.Size(480, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.LinkLabel llEdit;
        private System.Windows.Forms.LinkLabel llRemove;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.LinkLabel llSave;
        private System.Windows.Forms.LinkLabel llCancel;
        private System.Windows.Forms.Label lblError;
    }
}
