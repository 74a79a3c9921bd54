namespace Syvetix.GSUpdate
{
	partial class GSUpdate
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.labProduct = new System.Windows.Forms.Label();
			this.lbUpdates = new System.Windows.Forms.ListBox();
			this.labStatus = new System.Windows.Forms.Label();
			this.bUpdate = new System.Windows.Forms.Button();
			this.bClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labProduct
			// 
			this.labProduct.AutoSize = true;
			this.labProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.labProduct.Location = new System.Drawing.Point(12, 9);
			this.labProduct.Name = "labProduct";
			this.labProduct.Size = new System.Drawing.Size(0, 20);
			this.labProduct.TabIndex = 0;
			// 
			// lbUpdates
			// 
			this.lbUpdates.FormattingEnabled = true;
			this.lbUpdates.Location = new System.Drawing.Point(12, 38);
			this.lbUpdates.Name = "lbUpdates";
			this.lbUpdates.Size = new System.Drawing.Size(400, 173);
			this.lbUpdates.TabIndex = 1;
			// 
			// labStatus
			// 
			this.labStatus.Location = new System.Drawing.Point(12, 218);
			this.labStatus.Name = "labStatus";
			this.labStatus.Size = new System.Drawing.Size(400, 20);
			this.labStatus.TabIndex = 2;
			// 
			// bUpdate
			// 
			this.bUpdate.Enabled = false;
			this.bUpdate.Location = new System.Drawing.Point(226, 246);
			this.bUpdate.Name = "bUpdate";
			this.bUpdate.Size = new System.Drawing.Size(105, 23);
			this.bUpdate.TabIndex = 3;
			this.bUpdate.Text = "Install Updates";
			this.bUpdate.UseVisualStyleBackColor = true;
			this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
			// 
			// bClose
			// 
			this.bClose.Location = new System.Drawing.Point(337, 246);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(75, 23);
			this.bClose.TabIndex = 4;
			this.bClose.Text = "Close";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// GSUpdate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(424, 281);
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.bUpdate);
			this.Controls.Add(this.labStatus);
			this.Controls.Add(this.lbUpdates);
			this.Controls.Add(this.labProduct);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "GSUpdate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Shown += new System.EventHandler(this.GSUpdate_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labProduct;
		private System.Windows.Forms.ListBox lbUpdates;
		private System.Windows.Forms.Label labStatus;
		private System.Windows.Forms.Button bUpdate;
		private System.Windows.Forms.Button bClose;
	}
}
