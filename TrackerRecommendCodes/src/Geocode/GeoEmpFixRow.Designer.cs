namespace Syvetix.PayrollInspector.Geocode
{
    partial class GeoEmpFixRow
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
            this.labEmployee = new System.Windows.Forms.Label();
            this.labLocation = new System.Windows.Forms.Label();
            this.llView = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // labEmployee
            // 
            this.labEmployee.AutoSize = true;
            this.labEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labEmployee.Location = new System.Drawing.Point(3, 4);
            this.labEmployee.Name = "labEmployee";
            this.labEmployee.Size = new System.Drawing.Size(125, 13);
            this.labEmployee.TabIndex = 0;
            this.labEmployee.Text = "Employee (ACKE0001)";
            // 
            // labLocation
            // 
            this.labLocation.AutoSize = true;
            this.labLocation.Location = new System.Drawing.Point(220, 4);
            this.labLocation.Name = "labLocation";
            this.labLocation.Size = new System.Drawing.Size(118, 13);
            this.labLocation.TabIndex = 1;
            this.labLocation.Text = "Unknown Work Location";
            // 
            // llView
            // 
            this.llView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llView.AutoSize = true;
            this.llView.Location = new System.Drawing.Point(492, 4);
            this.llView.Name = "llView";
            this.llView.Size = new System.Drawing.Size(30, 13);
            this.llView.TabIndex = 2;
            this.llView.TabStop = true;
            this.llView.Text = "View";
            this.llView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llView_LinkClicked);
            // 
            // GeoEmpFixRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llView);
            this.Controls.Add(this.labLocation);
            this.Controls.Add(this.labEmployee);
            this.Name = "GeoEmpFixRow";
            this.Size = new System.Drawing.Size(524, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labEmployee;
        private System.Windows.Forms.Label labLocation;
        private System.Windows.Forms.LinkLabel llView;
    }
}
