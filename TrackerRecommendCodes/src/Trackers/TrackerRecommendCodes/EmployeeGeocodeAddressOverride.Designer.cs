using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes
{
    partial class EmployeeGeocodeAddressOverride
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeGeocodeAddressOverride));
            this.lblEmployeeAddresses = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.employeeAddressOverrideList = new WPFControlsLibrary.EmployeeAddressOverrideList();
            this.SuspendLayout();
            // 
            // lblEmployeeAddresses
            // 
            this.lblEmployeeAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblEmployeeAddresses.Location = new System.Drawing.Point(12, 9);
            this.lblEmployeeAddresses.Name = "lblEmployeeAddresses";
            this.lblEmployeeAddresses.Size = new System.Drawing.Size(650, 29);
            this.lblEmployeeAddresses.TabIndex = 54;
            this.lblEmployeeAddresses.Text = "Employee Address Override";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Location = new System.Drawing.Point(13, 38);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(636, 16);
            this.lblDescription.TabIndex = 55;
            this.lblDescription.Text = "Use the list below to override the employee home address used to Geocode employee" +
                " local taxes.";
            // 
            // elementHost
            // 
            this.elementHost.Location = new System.Drawing.Point(16, 57);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(727, 522);
            this.elementHost.TabIndex = 56;
            this.elementHost.Text = "elementHost1";
            this.elementHost.Child = this.employeeAddressOverrideList;
            // 
            // EmployeeGeocodeAddressOverride
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 591);
            this.Controls.Add(this.elementHost);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblEmployeeAddresses);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EmployeeGeocodeAddressOverride";
            this.Text = "Employee Address Override";
            this.ResumeLayout(false);

        }

        #endregion

        
        private Label lblEmployeeAddresses;
        private Label lblDescription;
        // The WPF parts are held as plain types so that this form's type loads where WPF cannot
        // (Mono), which lets the tracker types of this assembly be found; only opening it needs WPF.
        private Control elementHostControl;
        private object employeeAddressOverrideListElement;
        private System.Windows.Forms.Integration.ElementHost elementHost { get { return (System.Windows.Forms.Integration.ElementHost)elementHostControl; } set { elementHostControl = value; } }
        private WPFControlsLibrary.EmployeeAddressOverrideList employeeAddressOverrideList { get { return (WPFControlsLibrary.EmployeeAddressOverrideList)employeeAddressOverrideListElement; } set { employeeAddressOverrideListElement = value; } }
    }
}
