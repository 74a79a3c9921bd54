namespace Syvetix.PayrollInspector
{
    partial class IdentifyTaxCodeForm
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
            this.labHeader = new System.Windows.Forms.Label();
            this.bSave = new System.Windows.Forms.Button();
            this.bForget = new System.Windows.Forms.Button();
            this.gsCodePicker1 = new Syvetix.PayrollInspector.GSCodePicker();
            this.SuspendLayout();
            // 
            // labHeader
            // 
            this.labHeader.AutoSize = true;
            this.labHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labHeader.Location = new System.Drawing.Point(13, 13);
            this.labHeader.Name = "labHeader";
            this.labHeader.Size = new System.Drawing.Size(51, 16);
            this.labHeader.TabIndex = 0;
            this.labHeader.Text = "label1";
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bSave.Location = new System.Drawing.Point(657, 364);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(75, 23);
            this.bSave.TabIndex = 3;
            this.bSave.Text = "Save";
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bForget
            // 
            this.bForget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bForget.Location = new System.Drawing.Point(551, 364);
            this.bForget.Name = "bForget";
            this.bForget.Size = new System.Drawing.Size(103, 23);
            this.bForget.TabIndex = 4;
            this.bForget.Text = "Remove Mapping";
            this.bForget.UseVisualStyleBackColor = true;
            this.bForget.Visible = false;
            this.bForget.Click += new System.EventHandler(this.bForget_Click);
            // 
            // gsCodePicker1
            // 
            this.gsCodePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gsCodePicker1.BackColor = System.Drawing.Color.Transparent;
            this.gsCodePicker1.Location = new System.Drawing.Point(2, 54);
            this.gsCodePicker1.Name = "gsCodePicker1";
            this.gsCodePicker1.Size = new System.Drawing.Size(743, 304);
            this.gsCodePicker1.TabIndex = 2;
            // 
            // IdentifyTaxCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 388);
            this.Controls.Add(this.bForget);
            this.Controls.Add(this.bSave);
            this.Controls.Add(this.gsCodePicker1);
            this.Controls.Add(this.labHeader);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IdentifyTaxCodeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Identify Dynamics Local Tax Code";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labHeader;
        private GSCodePicker gsCodePicker1;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bForget;
    }
}
