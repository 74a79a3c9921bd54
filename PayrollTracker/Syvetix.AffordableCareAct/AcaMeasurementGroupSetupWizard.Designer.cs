namespace Syvetix.AffordableCareAct
{
    partial class AcaMeasurementGroupSetupWizard
    {
        ///  <summary>
        ///  Required designer variable.
        ///  </summary>
       private System.ComponentModel.IContainer components = null;

        ///  <summary>
        ///  Clean up any resources being used.
        ///  </summary>
        ///  <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///  <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        ///  </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcaMeasurementGroupSetupWizard));
            this.FormContainer = new System.Windows.Forms.SplitContainer();
            this.btnThirdFromRight = new System.Windows.Forms.Button();
            this.btnSecondFromRight = new System.Windows.Forms.Button();
            this.btnFirstFromRight = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.FormContainer)).BeginInit();
            this.FormContainer.Panel2.SuspendLayout();
            this.FormContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormContainer
            // 
            this.FormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.FormContainer.IsSplitterFixed = true;
            this.FormContainer.Location = new System.Drawing.Point(0, 0);
            this.FormContainer.Name = "FormContainer";
            this.FormContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // FormContainer.Panel1
            // 
            this.FormContainer.Panel1.BackColor = System.Drawing.SystemColors.Window;
            // 
            // FormContainer.Panel2
            // 
            this.FormContainer.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.FormContainer.Panel2.Controls.Add(this.btnThirdFromRight);
            this.FormContainer.Panel2.Controls.Add(this.btnSecondFromRight);
            this.FormContainer.Panel2.Controls.Add(this.btnFirstFromRight);
            this.FormContainer.Size = new System.Drawing.Size(723, 669);
            this.FormContainer.SplitterDistance = 624;
            this.FormContainer.TabIndex = 0;
            // 
            // btnThirdFromRight
            // 
            this.btnThirdFromRight.Location = new System.Drawing.Point(474, 8);
            this.btnThirdFromRight.Name = "btnThirdFromRight";
            this.btnThirdFromRight.Size = new System.Drawing.Size(75, 23);
            this.btnThirdFromRight.TabIndex = 2;
            this.btnThirdFromRight.Text = "Cancel";
            this.btnThirdFromRight.UseVisualStyleBackColor = true;
            this.btnThirdFromRight.Visible = false;
            this.btnThirdFromRight.Click += new System.EventHandler(this.btnThirdFromRight_Click);
            // 
            // btnSecondFromRight
            // 
            this.btnSecondFromRight.Location = new System.Drawing.Point(555, 8);
            this.btnSecondFromRight.Name = "btnSecondFromRight";
            this.btnSecondFromRight.Size = new System.Drawing.Size(75, 23);
            this.btnSecondFromRight.TabIndex = 1;
            this.btnSecondFromRight.Text = "Cancel";
            this.btnSecondFromRight.UseVisualStyleBackColor = true;
            this.btnSecondFromRight.Click += new System.EventHandler(this.btnSecondFromRight_Click);
            // 
            // btnFirstFromRight
            // 
            this.btnFirstFromRight.Location = new System.Drawing.Point(636, 8);
            this.btnFirstFromRight.Name = "btnFirstFromRight";
            this.btnFirstFromRight.Size = new System.Drawing.Size(75, 23);
            this.btnFirstFromRight.TabIndex = 0;
            this.btnFirstFromRight.Text = "Next";
            this.btnFirstFromRight.UseVisualStyleBackColor = true;
            this.btnFirstFromRight.Click += new System.EventHandler(this.btnFirstFromRight_Click);
            // 
            // AcaMeasurementGroupSetupWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 669);
            this.Controls.Add(this.FormContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AcaMeasurementGroupSetupWizard";
            this.Text = "Measurement Group Settings";
            this.FormContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FormContainer)).EndInit();
            this.FormContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.SplitContainer FormContainer;
        private System.Windows.Forms.Button btnThirdFromRight;
        private System.Windows.Forms.Button btnSecondFromRight;
        private System.Windows.Forms.Button btnFirstFromRight;
    }
}
