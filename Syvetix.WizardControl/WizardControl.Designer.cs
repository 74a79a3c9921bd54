namespace Syvetix.WizardControl
{
	partial class WizardControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used; cached pages that are not on screen go too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (factory != null)
				{
					foreach (WizardPage page in factory.CachedPages)
						if (page != CurrentPage)
							page.Dispose();
				}
				foreach (WizardPage page in history)
					if (page != CurrentPage)
						page.Dispose();
				if (components != null)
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
			this.panHeader = new System.Windows.Forms.Panel();
			this.labDescription = new System.Windows.Forms.Label();
			this.labTitle = new System.Windows.Forms.Label();
			this.lineTop = new System.Windows.Forms.Panel();
			this.panPage = new System.Windows.Forms.Panel();
			this.lineBottom = new System.Windows.Forms.Panel();
			this.panButtons = new System.Windows.Forms.Panel();
			this.llUrl = new System.Windows.Forms.LinkLabel();
			this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.bCancel = new System.Windows.Forms.Button();
			this.bFinish = new System.Windows.Forms.Button();
			this.bNext = new System.Windows.Forms.Button();
			this.bBack = new System.Windows.Forms.Button();
			this.panHeader.SuspendLayout();
			this.panButtons.SuspendLayout();
			this.flpButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panHeader
			// 
			this.panHeader.Controls.Add(this.labDescription);
			this.panHeader.Controls.Add(this.labTitle);
			this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panHeader.Location = new System.Drawing.Point(0, 0);
			this.panHeader.Name = "panHeader";
			this.panHeader.Size = new System.Drawing.Size(520, 140);
			this.panHeader.TabIndex = 0;
			this.panHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.panHeader_Paint);
			// 
			// labDescription
			// 
			this.labDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labDescription.BackColor = System.Drawing.Color.Transparent;
			this.labDescription.Location = new System.Drawing.Point(14, 48);
			this.labDescription.Name = "labDescription";
			this.labDescription.Size = new System.Drawing.Size(492, 80);
			this.labDescription.TabIndex = 1;
			// 
			// labTitle
			// 
			this.labTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labTitle.BackColor = System.Drawing.Color.Transparent;
			this.labTitle.Location = new System.Drawing.Point(10, 8);
			this.labTitle.Name = "labTitle";
			this.labTitle.Size = new System.Drawing.Size(496, 26);
			this.labTitle.TabIndex = 0;
			// 
			// lineTop
			// 
			this.lineTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.lineTop.Location = new System.Drawing.Point(0, 140);
			this.lineTop.Name = "lineTop";
			this.lineTop.Size = new System.Drawing.Size(520, 1);
			this.lineTop.TabIndex = 1;
			// 
			// panPage
			// 
			this.panPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panPage.Location = new System.Drawing.Point(0, 141);
			this.panPage.Name = "panPage";
			this.panPage.Size = new System.Drawing.Size(520, 374);
			this.panPage.TabIndex = 2;
			// 
			// lineBottom
			// 
			this.lineBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lineBottom.Location = new System.Drawing.Point(0, 515);
			this.lineBottom.Name = "lineBottom";
			this.lineBottom.Size = new System.Drawing.Size(520, 1);
			this.lineBottom.TabIndex = 3;
			// 
			// panButtons
			// 
			this.panButtons.Controls.Add(this.llUrl);
			this.panButtons.Controls.Add(this.flpButtons);
			this.panButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panButtons.Location = new System.Drawing.Point(0, 516);
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(520, 44);
			this.panButtons.TabIndex = 4;
			// 
			// llUrl
			// 
			this.llUrl.AutoSize = true;
			this.llUrl.Location = new System.Drawing.Point(10, 16);
			this.llUrl.Name = "llUrl";
			this.llUrl.Size = new System.Drawing.Size(0, 13);
			this.llUrl.TabIndex = 1;
			this.llUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUrl_LinkClicked);
			// 
			// flpButtons
			// 
			this.flpButtons.Controls.Add(this.bCancel);
			this.flpButtons.Controls.Add(this.bFinish);
			this.flpButtons.Controls.Add(this.bNext);
			this.flpButtons.Controls.Add(this.bBack);
			this.flpButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flpButtons.Location = new System.Drawing.Point(180, 0);
			this.flpButtons.Name = "flpButtons";
			this.flpButtons.Padding = new System.Windows.Forms.Padding(0, 8, 6, 0);
			this.flpButtons.Size = new System.Drawing.Size(340, 44);
			this.flpButtons.TabIndex = 0;
			this.flpButtons.WrapContents = false;
			// 
			// bCancel
			// 
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 3;
			this.bCancel.Text = "Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// bFinish
			// 
			this.bFinish.Name = "bFinish";
			this.bFinish.Size = new System.Drawing.Size(75, 23);
			this.bFinish.TabIndex = 2;
			this.bFinish.Text = "Finish";
			this.bFinish.UseVisualStyleBackColor = true;
			this.bFinish.Click += new System.EventHandler(this.bFinish_Click);
			// 
			// bNext
			// 
			this.bNext.Name = "bNext";
			this.bNext.Size = new System.Drawing.Size(75, 23);
			this.bNext.TabIndex = 1;
			this.bNext.Text = "Next >";
			this.bNext.UseVisualStyleBackColor = true;
			this.bNext.Click += new System.EventHandler(this.bNext_Click);
			// 
			// bBack
			// 
			this.bBack.Name = "bBack";
			this.bBack.Size = new System.Drawing.Size(75, 23);
			this.bBack.TabIndex = 0;
			this.bBack.Text = "< Back";
			this.bBack.UseVisualStyleBackColor = true;
			this.bBack.Click += new System.EventHandler(this.bBack_Click);
			// 
			// WizardControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panPage);
			this.Controls.Add(this.lineTop);
			this.Controls.Add(this.lineBottom);
			this.Controls.Add(this.panButtons);
			this.Controls.Add(this.panHeader);
			this.Name = "WizardControl";
			this.Size = new System.Drawing.Size(520, 560);
			this.panHeader.ResumeLayout(false);
			this.panButtons.ResumeLayout(false);
			this.panButtons.PerformLayout();
			this.flpButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panHeader;
		private System.Windows.Forms.Label labTitle;
		private System.Windows.Forms.Label labDescription;
		private System.Windows.Forms.Panel lineTop;
		private System.Windows.Forms.Panel panPage;
		private System.Windows.Forms.Panel lineBottom;
		private System.Windows.Forms.Panel panButtons;
		private System.Windows.Forms.LinkLabel llUrl;
		private System.Windows.Forms.FlowLayoutPanel flpButtons;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Button bFinish;
		private System.Windows.Forms.Button bNext;
		private System.Windows.Forms.Button bBack;
	}
}
