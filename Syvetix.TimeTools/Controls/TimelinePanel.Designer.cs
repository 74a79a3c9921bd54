namespace Syvetix.TimeTools.Controls
{
	partial class TimelinePanel
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.header = new System.Windows.Forms.Label();
			this.pbHelpLink = new System.Windows.Forms.PictureBox();
			this.flpRows = new System.Windows.Forms.FlowLayoutPanel();
			this.timelinePanelHeader1 = new Syvetix.TimeTools.Controls.TimelinePanelHeader();
			this.lblError = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pbHelpLink)).BeginInit();
			this.flpRows.SuspendLayout();
			this.SuspendLayout();
			// 
			// header
			// 
			this.header.AutoSize = true;
			this.header.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.header.Location = new System.Drawing.Point(8, 8);
			this.header.Name = "header";
			this.header.Size = new System.Drawing.Size(0, 24);
			this.header.TabIndex = 0;
			// 
			// pbHelpLink
			// 
			this.pbHelpLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pbHelpLink.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbHelpLink.Location = new System.Drawing.Point(572, 8);
			this.pbHelpLink.Name = "pbHelpLink";
			this.pbHelpLink.Size = new System.Drawing.Size(20, 20);
			this.pbHelpLink.TabIndex = 1;
			this.pbHelpLink.TabStop = false;
			// 
			// flpRows
			// 
			this.flpRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.flpRows.AutoScroll = true;
			this.flpRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flpRows.Controls.Add(this.timelinePanelHeader1);
			this.flpRows.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flpRows.Location = new System.Drawing.Point(8, 40);
			this.flpRows.Name = "flpRows";
			this.flpRows.Size = new System.Drawing.Size(584, 330);
			this.flpRows.TabIndex = 2;
			this.flpRows.WrapContents = false;
			// 
			// timelinePanelHeader1
			// 
			this.timelinePanelHeader1.Name = "timelinePanelHeader1";
			this.timelinePanelHeader1.TabIndex = 0;
			// 
			// lblError
			// 
			this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblError.Location = new System.Drawing.Point(8, 374);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(584, 34);
			this.lblError.TabIndex = 3;
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.Location = new System.Drawing.Point(8, 414);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRemove.Location = new System.Drawing.Point(89, 414);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 5;
			this.btnRemove.Text = "Remove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Visible = false;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Location = new System.Drawing.Point(436, 414);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(517, 414);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// TimelinePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lblError);
			this.Controls.Add(this.flpRows);
			this.Controls.Add(this.pbHelpLink);
			this.Controls.Add(this.header);
			this.Name = "TimelinePanel";
			this.Size = new System.Drawing.Size(600, 445);
			((System.ComponentModel.ISupportInitialize)(this.pbHelpLink)).EndInit();
			this.flpRows.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public System.Windows.Forms.Label header;
		public System.Windows.Forms.PictureBox pbHelpLink;
		internal System.Windows.Forms.FlowLayoutPanel flpRows;
		public Syvetix.TimeTools.Controls.TimelinePanelHeader timelinePanelHeader1;
		public System.Windows.Forms.Label lblError;
		internal System.Windows.Forms.Button btnAdd;
		internal System.Windows.Forms.Button btnRemove;
		public System.Windows.Forms.Button btnSave;
		internal System.Windows.Forms.Button btnCancel;
	}
}
