namespace Syvetix.AffordableCareAct
{
    partial class PovertySafeHarborExplanationForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PovertySafeHarborExplanationForm));
            this.lblHeader = new System.Windows.Forms.Label();
            this.bClose = new System.Windows.Forms.Button();
            this.lblAfford = new System.Windows.Forms.Label();
            this.lblAfford2 = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(18, 6);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(169, 17);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Federal Poverty Line: ";
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(474, 222);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 2;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // lblAfford
            // 
            this.lblAfford.AutoSize = true;
            this.lblAfford.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfford.Location = new System.Drawing.Point(19, 47);
            this.lblAfford.MaximumSize = new System.Drawing.Size(530, 0);
            this.lblAfford.MinimumSize = new System.Drawing.Size(530, 0);
            this.lblAfford.Name = "lblAfford";
            this.lblAfford.Size = new System.Drawing.Size(530, 48);
            this.lblAfford.TabIndex = 6;
            this.lblAfford.Text = resources.GetString("lblAfford.Text");
            // 
            // lblAfford2
            // 
            this.lblAfford2.AutoSize = true;
            this.lblAfford2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfford2.Location = new System.Drawing.Point(19, 114);
            this.lblAfford2.MaximumSize = new System.Drawing.Size(530, 0);
            this.lblAfford2.MinimumSize = new System.Drawing.Size(530, 0);
            this.lblAfford2.Name = "lblAfford2";
            this.lblAfford2.Size = new System.Drawing.Size(530, 32);
            this.lblAfford2.TabIndex = 7;
            this.lblAfford2.Text = " This affordability safe harbor method may be used for exempt and non-exempt empl" +
    "oyees. ";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.Location = new System.Drawing.Point(19, 171);
            this.lblNote.MaximumSize = new System.Drawing.Size(530, 0);
            this.lblNote.MinimumSize = new System.Drawing.Size(530, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(530, 32);
            this.lblNote.TabIndex = 8;
            this.lblNote.Text = "Note: The Federal Poverty Line Safe Harbor is the default affordability calculatio" +
    "n used for employees unless otherwise designated within an Affordability Group." +
    " ";
            // 
            // PovertySafeHarborExplanationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(568, 257);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.lblAfford2);
            this.Controls.Add(this.lblAfford);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PovertySafeHarborExplanationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Federal Poverty Line Safe Harbor";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Label lblAfford;
        private System.Windows.Forms.Label lblAfford2;
        private System.Windows.Forms.Label lblNote;
    }
}
