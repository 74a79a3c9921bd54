namespace Syvetix.TableUploader
{
	partial class GPUploadForm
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
			this.labInfo = new System.Windows.Forms.Label();
			this.lvTables = new System.Windows.Forms.ListView();
			this.colTable = new System.Windows.Forms.ColumnHeader();
			this.colStatus = new System.Windows.Forms.ColumnHeader();
			this.progUpload = new System.Windows.Forms.ProgressBar();
			this.labStatus = new System.Windows.Forms.Label();
			this.bUpload = new System.Windows.Forms.Button();
			this.bClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labInfo
			// 
			this.labInfo.Location = new System.Drawing.Point(12, 9);
			this.labInfo.Name = "labInfo";
			this.labInfo.Size = new System.Drawing.Size(410, 30);
			this.labInfo.TabIndex = 0;
			this.labInfo.Text = "A copy of these Dynamics GP tables will be uploaded to Syvetix.";
			// 
			// lvTables
			// 
			this.lvTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvTables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colTable,
			this.colStatus});
			this.lvTables.FullRowSelect = true;
			this.lvTables.Location = new System.Drawing.Point(12, 42);
			this.lvTables.Name = "lvTables";
			this.lvTables.Size = new System.Drawing.Size(410, 230);
			this.lvTables.TabIndex = 1;
			this.lvTables.UseCompatibleStateImageBehavior = false;
			this.lvTables.View = System.Windows.Forms.View.Details;
			// 
			// colTable
			// 
			this.colTable.Text = "Table";
			this.colTable.Width = 120;
			// 
			// colStatus
			// 
			this.colStatus.Text = "Status";
			this.colStatus.Width = 260;
			// 
			// progUpload
			// 
			this.progUpload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progUpload.Location = new System.Drawing.Point(12, 278);
			this.progUpload.Name = "progUpload";
			this.progUpload.Size = new System.Drawing.Size(410, 18);
			this.progUpload.TabIndex = 2;
			// 
			// labStatus
			// 
			this.labStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labStatus.Location = new System.Drawing.Point(12, 302);
			this.labStatus.Name = "labStatus";
			this.labStatus.Size = new System.Drawing.Size(410, 30);
			this.labStatus.TabIndex = 3;
			// 
			// bUpload
			// 
			this.bUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bUpload.Location = new System.Drawing.Point(266, 335);
			this.bUpload.Name = "bUpload";
			this.bUpload.Size = new System.Drawing.Size(75, 23);
			this.bUpload.TabIndex = 4;
			this.bUpload.Text = "Upload";
			this.bUpload.UseVisualStyleBackColor = true;
			this.bUpload.Click += new System.EventHandler(this.bUpload_Click);
			// 
			// bClose
			// 
			this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bClose.Location = new System.Drawing.Point(347, 335);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(75, 23);
			this.bClose.TabIndex = 5;
			this.bClose.Text = "Close";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// GPUploadForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(434, 370);
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.bUpload);
			this.Controls.Add(this.labStatus);
			this.Controls.Add(this.progUpload);
			this.Controls.Add(this.lvTables);
			this.Controls.Add(this.labInfo);
			this.MinimumSize = new System.Drawing.Size(450, 400);
			this.Name = "GPUploadForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Upload Dynamics GP Tables";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labInfo;
		private System.Windows.Forms.ListView lvTables;
		private System.Windows.Forms.ColumnHeader colTable;
		private System.Windows.Forms.ColumnHeader colStatus;
		private System.Windows.Forms.ProgressBar progUpload;
		private System.Windows.Forms.Label labStatus;
		private System.Windows.Forms.Button bUpload;
		private System.Windows.Forms.Button bClose;
	}
}
