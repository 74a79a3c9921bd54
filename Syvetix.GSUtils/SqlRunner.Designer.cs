namespace Syvetix.GSUtils
{
	partial class SqlRunner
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
			this.txtSql = new System.Windows.Forms.TextBox();
			this.bRun = new System.Windows.Forms.Button();
			this.labStatus = new System.Windows.Forms.Label();
			this.dgvResults = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
			this.SuspendLayout();
			// 
			// txtSql
			// 
			this.txtSql.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSql.Font = new System.Drawing.Font("Courier New", 9F);
			this.txtSql.Location = new System.Drawing.Point(12, 12);
			this.txtSql.Multiline = true;
			this.txtSql.Name = "txtSql";
			this.txtSql.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtSql.Size = new System.Drawing.Size(660, 140);
			this.txtSql.TabIndex = 0;
			// 
			// bRun
			// 
			this.bRun.Location = new System.Drawing.Point(12, 158);
			this.bRun.Name = "bRun";
			this.bRun.Size = new System.Drawing.Size(75, 23);
			this.bRun.TabIndex = 1;
			this.bRun.Text = "Run";
			this.bRun.UseVisualStyleBackColor = true;
			this.bRun.Click += new System.EventHandler(this.bRun_Click);
			// 
			// labStatus
			// 
			this.labStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labStatus.Location = new System.Drawing.Point(93, 163);
			this.labStatus.Name = "labStatus";
			this.labStatus.Size = new System.Drawing.Size(579, 13);
			this.labStatus.TabIndex = 2;
			// 
			// dgvResults
			// 
			this.dgvResults.AllowUserToAddRows = false;
			this.dgvResults.AllowUserToDeleteRows = false;
			this.dgvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvResults.Location = new System.Drawing.Point(12, 187);
			this.dgvResults.Name = "dgvResults";
			this.dgvResults.ReadOnly = true;
			this.dgvResults.Size = new System.Drawing.Size(660, 262);
			this.dgvResults.TabIndex = 3;
			// 
			// SqlRunner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 461);
			this.Controls.Add(this.dgvResults);
			this.Controls.Add(this.labStatus);
			this.Controls.Add(this.bRun);
			this.Controls.Add(this.txtSql);
			this.Name = "SqlRunner";
			((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox txtSql;
		private System.Windows.Forms.Button bRun;
		private System.Windows.Forms.Label labStatus;
		private System.Windows.Forms.DataGridView dgvResults;
	}
}
