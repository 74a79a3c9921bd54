namespace Syvetix.PayrollInspector.SystemTrayForms
{
    partial class MenuActionItem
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
            this.pbxIcon = new System.Windows.Forms.PictureBox();
            this.llText = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxIcon
            // 
            this.pbxIcon.Location = new System.Drawing.Point(6, 4);
            this.pbxIcon.Name = "pbxIcon";
            this.pbxIcon.Size = new System.Drawing.Size(19, 19);
            this.pbxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxIcon.TabIndex = 0;
            this.pbxIcon.TabStop = false;
            // 
            // llText
            // 
            this.llText.AutoSize = true;
            this.llText.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llText.Location = new System.Drawing.Point(31, 7);
            this.llText.Name = "llText";
            this.llText.Size = new System.Drawing.Size(0, 13);
            this.llText.TabIndex = 1;
            this.llText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llText_LinkClicked);
            // 
            // MenuActionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.llText);
            this.Controls.Add(this.pbxIcon);
            this.Name = "MenuActionItem";
            this.Size = new System.Drawing.Size(280, 27);
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbxIcon;
        private System.Windows.Forms.LinkLabel llText;
    }
}
