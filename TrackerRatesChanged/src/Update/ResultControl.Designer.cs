namespace Syvetix.PayrollInspector.Update
{
	partial class ResultControl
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

		private void InitializeComponent()
		{
			this.llDetails = new System.Windows.Forms.LinkLabel();
			this.lCodeName = new System.Windows.Forms.Label();
			this.labStatus = new System.Windows.Forms.Label();
			this.rbIgnore = new System.Windows.Forms.RadioButton();
			this.rbUpdate = new System.Windows.Forms.RadioButton();
			this.rbRemindLater = new System.Windows.Forms.RadioButton();
			this.panResolutionOptions = new System.Windows.Forms.Panel();
			this.panResolutionOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// llDetails
			// 
			this.llDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.llDetails.AutoSize = true;
			this.llDetails.BackColor = System.Drawing.Color.Transparent;
			this.llDetails.Location = new System.Drawing.Point(439, 5);
			this.llDetails.Name = "llDetails";
			this.llDetails.Size = new System.Drawing.Size(65, 13);
			this.llDetails.TabIndex = 1;
			this.llDetails.TabStop = true;
			this.llDetails.Text = "View Details";
			this.llDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDetails_LinkClicked);
			// 
			// lCodeName
			// 
			this.lCodeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lCodeName.BackColor = System.Drawing.Color.Transparent;
			this.lCodeName.Location = new System.Drawing.Point(3, 4);
			this.lCodeName.Name = "lCodeName";
			this.lCodeName.Size = new System.Drawing.Size(282, 16);
			this.lCodeName.TabIndex = 0;
			this.lCodeName.Text = "Code - East Kentucky School District";
			// 
			// labStatus
			// 
			this.labStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labStatus.BackColor = System.Drawing.Color.Transparent;
			this.labStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labStatus.Location = new System.Drawing.Point(3, 21);
			this.labStatus.Name = "labStatus";
			this.labStatus.Size = new System.Drawing.Size(135, 24);
			this.labStatus.TabIndex = 3;
			this.labStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labStatus.Visible = false;
			// 
			// rbIgnore
			// 
			this.rbIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rbIgnore.AutoSize = true;
			this.rbIgnore.Location = new System.Drawing.Point(145, 6);
			this.rbIgnore.Name = "rbIgnore";
			this.rbIgnore.Size = new System.Drawing.Size(151, 17);
			this.rbIgnore.TabIndex = 4;
			this.rbIgnore.Text = "Ignore (don't prompt again)";
			this.rbIgnore.UseVisualStyleBackColor = true;
			this.rbIgnore.CheckedChanged += new System.EventHandler(this.updateMappingFromRb);
			// 
			// rbUpdate
			// 
			this.rbUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rbUpdate.AutoSize = true;
			this.rbUpdate.Location = new System.Drawing.Point(315, 6);
			this.rbUpdate.Name = "rbUpdate";
			this.rbUpdate.Size = new System.Drawing.Size(187, 17);
			this.rbUpdate.TabIndex = 5;
			this.rbUpdate.Text = "Update Dynamics with Suggestion";
			this.rbUpdate.UseVisualStyleBackColor = true;
			this.rbUpdate.CheckedChanged += new System.EventHandler(this.updateMappingFromRb);
			// 
			// rbRemindLater
			// 
			this.rbRemindLater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rbRemindLater.AutoSize = true;
			this.rbRemindLater.Location = new System.Drawing.Point(1, 6);
			this.rbRemindLater.Name = "rbRemindLater";
			this.rbRemindLater.Size = new System.Drawing.Size(106, 17);
			this.rbRemindLater.TabIndex = 6;
			this.rbRemindLater.Text = "Remind Me Later";
			this.rbRemindLater.UseVisualStyleBackColor = true;
			this.rbRemindLater.CheckedChanged += new System.EventHandler(this.updateMappingFromRb);
			// 
			// panResolutionOptions
			// 
			this.panResolutionOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.panResolutionOptions.BackColor = System.Drawing.Color.Transparent;
			this.panResolutionOptions.Controls.Add(this.rbUpdate);
			this.panResolutionOptions.Controls.Add(this.rbRemindLater);
			this.panResolutionOptions.Controls.Add(this.rbIgnore);
			this.panResolutionOptions.Location = new System.Drawing.Point(0, 21);
			this.panResolutionOptions.Name = "panResolutionOptions";
			this.panResolutionOptions.Size = new System.Drawing.Size(504, 24);
			this.panResolutionOptions.TabIndex = 7;
			// 
			// ResultControl
			// 
			this.AllowHighlight = false;
			this.AllowSelection = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Botborder = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(168)))));
			this.Controls.Add(this.panResolutionOptions);
			this.Controls.Add(this.lCodeName);
			this.Controls.Add(this.llDetails);
			this.Controls.Add(this.labStatus);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ResultControl";
			this.NormalBackBottom = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(239)))));
			this.Size = new System.Drawing.Size(507, 46);
			this.Topborder = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(123)))), ((int)(((byte)(168)))));
			this.Controls.SetChildIndex(this.labStatus, 0);
			this.Controls.SetChildIndex(this.llDetails, 0);
			this.Controls.SetChildIndex(this.lCodeName, 0);
			this.Controls.SetChildIndex(this.panResolutionOptions, 0);
			this.panResolutionOptions.ResumeLayout(false);
			this.panResolutionOptions.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.LinkLabel llDetails;
		private System.Windows.Forms.Label lCodeName;
		private System.Windows.Forms.Label labStatus;
		private System.Windows.Forms.RadioButton rbIgnore;
		private System.Windows.Forms.RadioButton rbUpdate;
		private System.Windows.Forms.RadioButton rbRemindLater;
		private System.Windows.Forms.Panel panResolutionOptions;
	}
}
