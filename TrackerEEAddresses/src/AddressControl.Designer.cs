namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    partial class AddressControl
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
            this.labCaption = new System.Windows.Forms.Label();
            this.labStreet = new System.Windows.Forms.Label();
            this.labCityStateZip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labCaption
            // 
            this.labCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labCaption.Location = new System.Drawing.Point(3, 4);
            this.labCaption.Name = "labCaption";
            this.labCaption.Size = new System.Drawing.Size(60, 13);
            this.labCaption.TabIndex = 0;
            this.labCaption.Text = "Address:";
            // 
            // labStreet
            // 
            this.labStreet.AutoSize = true;
            this.labStreet.Location = new System.Drawing.Point(66, 4);
            this.labStreet.Name = "labStreet";
            this.labStreet.Size = new System.Drawing.Size(0, 13);
            this.labStreet.TabIndex = 1;
            // 
            // labCityStateZip
            // 
            this.labCityStateZip.AutoSize = true;
            this.labCityStateZip.Location = new System.Drawing.Point(66, 17);
            this.labCityStateZip.Name = "labCityStateZip";
            this.labCityStateZip.Size = new System.Drawing.Size(0, 13);
            this.labCityStateZip.TabIndex = 2;
            // 
            // AddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labCityStateZip);
            this.Controls.Add(this.labStreet);
            this.Controls.Add(this.labCaption);
            this.Name = "AddressControl";
            this.Size = new System.Drawing.Size(626, 50);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labCaption;
        private System.Windows.Forms.Label labStreet;
        private System.Windows.Forms.Label labCityStateZip;
    }
}
