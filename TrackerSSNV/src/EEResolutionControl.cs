/*
 * Shows one flagged employee's ID, error text, first and last name, SSN and birth date as editable
 * fields, with radio choices for how to resolve the flag. The second constructor stores the
 * employee and can hide the DOB fields. Load copies the employee into the controls while the
 * initializing flag is set, so those assignments are ignored by the shared change handler. After
 * that, editing a name, the SSN or the date checks and reveals the update-and-recheck option. The
 * owner reads the choice through the two properties and the edited values through the public input
 * controls.
 */
using System;
using System.Windows.Forms;
using GSClientSecurityCommon.GSSecureService;

namespace Syvetix.PayrollInspector.Trackers.TrackerSSNV
{
    /// <summary>
    /// One row per flagged employee. Remind Me Later is checked by default. The update-and-recheck
    /// choice stays hidden until the user edits a field.
    /// </summary>
    public class EEResolutionControl:System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Load dereferences this object for EmployeeID, errorString, names, SSN and BirthDate, so
        /// it must be assigned before the control loads; the parameterless constructor leaves it
        /// null.
        /// </summary>
        public WSBriefTypicaEmployee VerifiedEE;
        private System.ComponentModel.IContainer components = null;
        public EEResolutionControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hides only the DOB label and picker. Load still assigns BirthDate to the picker when it is within the picker's range.
        /// </summary>
        public EEResolutionControl(WSBriefTypicaEmployee result, bool checkingDOB):this()
        {
            this.VerifiedEE = result;
            if (!checkingDOB)
            {
                this.labDOB.Visible = this.dtDOB.Visible = false;
            }
        }

        /// <summary>
        /// Load assigns every field, which fires the change handlers. This flag keeps that from
        /// selecting update-and-recheck.
        /// </summary>
        bool initializing = true;

        private void EEResolutionControl_Load(object sender, EventArgs e)
        {
            // Set before any field is assigned so each TextChanged or ValueChanged raised below
            // returns early in EEInformation_UserChanged.
            this.initializing = true;
            this.labErrorEmpId.Text = string.Format("Employee {0} ", this.VerifiedEE.EmployeeID);
            this.labErrorDescription.Text = this.VerifiedEE.errorString;
            this.txtEmployeeFirst.Text = this.VerifiedEE.FirstName;
            this.txtEmployeeLast.Text = this.VerifiedEE.LastName;
            this.txtSSNMask.Text = this.VerifiedEE.SSN;
            // Assigning a date outside the picker's MinDate to MaxDate range throws.
            if (this.VerifiedEE.BirthDate >= this.dtDOB.MinDate && this.VerifiedEE.BirthDate <= this.dtDOB.MaxDate)
                this.dtDOB.Value = this.VerifiedEE.BirthDate;
            this.initializing = false;
        }

        /// <summary>
        /// When neither property is true, Remind Me Later is selected.
        /// </summary>
        public bool UserWantsToIgnoreThisEE
        {
            get { return this.rbIgnore.Checked; }
        }
        public bool UserWantsToUpdateGP
        {
            get { return this.rbUpdateGPAndRecheck.Checked; }
        }

        private void EEInformation_UserChanged(object sender, EventArgs e)
        {
            // The field starts true, so change events raised before Load finishes are also ignored
            // here.
            if(this.initializing)
                return;
            // The option stays visible once shown, even if the user reverts the edit.
            this.rbUpdateGPAndRecheck.Checked = true;
            this.rbUpdateGPAndRecheck.Visible = true;
        }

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
        /// </summary>
        private void InitializeComponent()
        {
            this.labErrorEmpId = new System.Windows.Forms.Label();
            this.txtEmployeeFirst = new System.Windows.Forms.TextBox();
            this.txtEmployeeLast = new System.Windows.Forms.TextBox();
            this.labFirstName = new System.Windows.Forms.Label();
            this.labSSN = new System.Windows.Forms.Label();
            this.rbIgnore = new System.Windows.Forms.RadioButton();
            this.rbRemindLater = new System.Windows.Forms.RadioButton();
            this.labDOB = new System.Windows.Forms.Label();
            this.dtDOB = new System.Windows.Forms.DateTimePicker();
            this.rbUpdateGPAndRecheck = new System.Windows.Forms.RadioButton();
            this.labLastName = new System.Windows.Forms.Label();
            this.txtSSNMask = new System.Windows.Forms.MaskedTextBox();
            this.labErrorDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labErrorEmpId
            // 
            this.labErrorEmpId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labErrorEmpId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labErrorEmpId.Location = new System.Drawing.Point(3, 1);
            this.labErrorEmpId.Name = "labErrorEmpId";
            this.labErrorEmpId.Size = new System.Drawing.Size(599, 23);
            this.labErrorEmpId.TabIndex = 5;
            // 
            // txtEmployeeFirst
            // 
            this.txtEmployeeFirst.Location = new System.Drawing.Point(84, 53);
            this.txtEmployeeFirst.Name = "txtEmployeeFirst";
            this.txtEmployeeFirst.Size = new System.Drawing.Size(159, 20);
            this.txtEmployeeFirst.TabIndex = 0;
            this.txtEmployeeFirst.TextChanged += new System.EventHandler(this.EEInformation_UserChanged);
            // 
            // txtEmployeeLast
            // 
            this.txtEmployeeLast.Location = new System.Drawing.Point(315, 52);
            this.txtEmployeeLast.Name = "txtEmployeeLast";
            this.txtEmployeeLast.Size = new System.Drawing.Size(159, 20);
            this.txtEmployeeLast.TabIndex = 1;
            this.txtEmployeeLast.TextChanged += new System.EventHandler(this.EEInformation_UserChanged);
            // 
            // labFirstName
            // 
            this.labFirstName.AutoSize = true;
            this.labFirstName.Location = new System.Drawing.Point(18, 56);
            this.labFirstName.Name = "labFirstName";
            this.labFirstName.Size = new System.Drawing.Size(60, 13);
            this.labFirstName.TabIndex = 6;
            this.labFirstName.Text = "First Name:";
            // 
            // labSSN
            // 
            this.labSSN.AutoSize = true;
            this.labSSN.Location = new System.Drawing.Point(46, 82);
            this.labSSN.Name = "labSSN";
            this.labSSN.Size = new System.Drawing.Size(32, 13);
            this.labSSN.TabIndex = 7;
            this.labSSN.Text = "SSN:";
            // 
            // rbIgnore
            // 
            this.rbIgnore.AutoSize = true;
            this.rbIgnore.Location = new System.Drawing.Point(133, 105);
            this.rbIgnore.Name = "rbIgnore";
            this.rbIgnore.Size = new System.Drawing.Size(151, 17);
            this.rbIgnore.TabIndex = 4;
            this.rbIgnore.Text = "Ignore (don\'t prompt again)";
            this.rbIgnore.UseVisualStyleBackColor = true;
            // 
            // rbRemindLater
            // 
            this.rbRemindLater.AutoSize = true;
            this.rbRemindLater.Checked = true;
            this.rbRemindLater.Location = new System.Drawing.Point(21, 105);
            this.rbRemindLater.Name = "rbRemindLater";
            this.rbRemindLater.Size = new System.Drawing.Size(106, 17);
            this.rbRemindLater.TabIndex = 3;
            this.rbRemindLater.TabStop = true;
            this.rbRemindLater.Text = "Remind Me Later";
            this.rbRemindLater.UseVisualStyleBackColor = true;
            // 
            // labDOB
            // 
            this.labDOB.AutoSize = true;
            this.labDOB.Location = new System.Drawing.Point(277, 82);
            this.labDOB.Name = "labDOB";
            this.labDOB.Size = new System.Drawing.Size(33, 13);
            this.labDOB.TabIndex = 8;
            this.labDOB.Text = "DOB:";
            // 
            // dtDOB
            // 
            this.dtDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDOB.Location = new System.Drawing.Point(316, 79);
            this.dtDOB.Name = "dtDOB";
            this.dtDOB.Size = new System.Drawing.Size(158, 20);
            this.dtDOB.TabIndex = 9;
            this.dtDOB.ValueChanged += new System.EventHandler(this.EEInformation_UserChanged);
            // 
            // rbUpdateGPAndRecheck
            // 
            this.rbUpdateGPAndRecheck.AutoSize = true;
            this.rbUpdateGPAndRecheck.Location = new System.Drawing.Point(290, 105);
            this.rbUpdateGPAndRecheck.Name = "rbUpdateGPAndRecheck";
            this.rbUpdateGPAndRecheck.Size = new System.Drawing.Size(182, 17);
            this.rbUpdateGPAndRecheck.TabIndex = 10;
            this.rbUpdateGPAndRecheck.Text = "Update Dynamics and ReInspect";
            this.rbUpdateGPAndRecheck.UseVisualStyleBackColor = true;
            this.rbUpdateGPAndRecheck.Visible = false;
            // 
            // labLastName
            // 
            this.labLastName.AutoSize = true;
            this.labLastName.Location = new System.Drawing.Point(249, 56);
            this.labLastName.Name = "labLastName";
            this.labLastName.Size = new System.Drawing.Size(61, 13);
            this.labLastName.TabIndex = 11;
            this.labLastName.Text = "Last Name:";
            // 
            // txtSSNMask
            // 
            this.txtSSNMask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSSNMask.Location = new System.Drawing.Point(84, 79);
            this.txtSSNMask.Mask = "000-00-0000";
            this.txtSSNMask.Name = "txtSSNMask";
            this.txtSSNMask.Size = new System.Drawing.Size(68, 20);
            this.txtSSNMask.TabIndex = 12;
            this.txtSSNMask.TextChanged += new System.EventHandler(this.EEInformation_UserChanged);
            // 
            // labErrorDescription
            // 
            this.labErrorDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labErrorDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labErrorDescription.Location = new System.Drawing.Point(3, 24);
            this.labErrorDescription.Name = "labErrorDescription";
            this.labErrorDescription.Size = new System.Drawing.Size(599, 23);
            this.labErrorDescription.TabIndex = 13;
            // 
            // EEResolutionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labErrorDescription);
            this.Controls.Add(this.txtSSNMask);
            this.Controls.Add(this.labLastName);
            this.Controls.Add(this.rbUpdateGPAndRecheck);
            this.Controls.Add(this.dtDOB);
            this.Controls.Add(this.labDOB);
            this.Controls.Add(this.rbRemindLater);
            this.Controls.Add(this.rbIgnore);
            this.Controls.Add(this.labSSN);
            this.Controls.Add(this.labFirstName);
            this.Controls.Add(this.txtEmployeeLast);
            this.Controls.Add(this.txtEmployeeFirst);
            this.Controls.Add(this.labErrorEmpId);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EEResolutionControl";
            this.Size = new System.Drawing.Size(605, 135);
            this.Load += new System.EventHandler(this.EEResolutionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label labErrorEmpId;
        /// <summary>
        /// Public so the owner can read the edited name, date and SSN values back. The labels and
        /// radio buttons stay private, and the choice is exposed only through the two properties.
        /// </summary>
        public System.Windows.Forms.TextBox txtEmployeeFirst;
        public System.Windows.Forms.TextBox txtEmployeeLast;
        private System.Windows.Forms.Label labFirstName;
        private System.Windows.Forms.Label labSSN;
        /// <summary>
        /// Feeds UserWantsToIgnoreThisEE; rbRemindLater has no property and counts as selected when
        /// neither property is true.
        /// </summary>
        private System.Windows.Forms.RadioButton rbIgnore;
        private System.Windows.Forms.RadioButton rbRemindLater;
        private System.Windows.Forms.Label labDOB;
        public System.Windows.Forms.DateTimePicker dtDOB;
        private System.Windows.Forms.RadioButton rbUpdateGPAndRecheck;
        private System.Windows.Forms.Label labLastName;
        public System.Windows.Forms.MaskedTextBox txtSSNMask;
        private System.Windows.Forms.Label labErrorDescription;
    }
}
