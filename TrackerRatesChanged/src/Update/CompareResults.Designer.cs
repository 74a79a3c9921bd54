namespace Syvetix.PayrollInspector.Update
{
	partial class CompareResults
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareResults));
			this.flowLocals = new System.Windows.Forms.FlowLayoutPanel();
			this.labInstructions = new System.Windows.Forms.Label();
			this.bCheckAll = new System.Windows.Forms.Button();
			this.labCompleted = new System.Windows.Forms.Label();
			this.linkAllDetails = new System.Windows.Forms.LinkLabel();
			this.panEverything = new System.Windows.Forms.Panel();
			this.lblFilter = new System.Windows.Forms.Label();
			this.tbFilter = new System.Windows.Forms.TextBox();
			this.bApplyChanges = new System.Windows.Forms.Button();
			this.bFinish = new System.Windows.Forms.Button();
			this.lblpageLast = new System.Windows.Forms.LinkLabel();
			this.lblpageNext = new System.Windows.Forms.LinkLabel();
			this.lblCount = new System.Windows.Forms.LinkLabel();
			this.panEverything.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLocals
			// 
			this.flowLocals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.flowLocals.AutoScroll = true;
			this.flowLocals.AutoScrollMinSize = new System.Drawing.Size(20, 0);
			this.flowLocals.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flowLocals.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLocals.Location = new System.Drawing.Point(3, 32);
			this.flowLocals.Margin = new System.Windows.Forms.Padding(0);
			this.flowLocals.Name = "flowLocals";
			this.flowLocals.Size = new System.Drawing.Size(661, 264);
			this.flowLocals.TabIndex = 0;
			this.flowLocals.WrapContents = false;
			this.flowLocals.Resize += new System.EventHandler(this.flowLocals_Resize);
			// 
			// labInstructions
			// 
			this.labInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labInstructions.Location = new System.Drawing.Point(12, 10);
			this.labInstructions.Name = "labInstructions";
			this.labInstructions.Size = new System.Drawing.Size(667, 41);
			this.labInstructions.TabIndex = 1;
			this.labInstructions.Text = resources.GetString("labInstructions.Text");
			// 
			// bCheckAll
			// 
			this.bCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bCheckAll.Location = new System.Drawing.Point(428, 6);
			this.bCheckAll.Name = "bCheckAll";
			this.bCheckAll.Size = new System.Drawing.Size(75, 23);
			this.bCheckAll.TabIndex = 1;
			this.bCheckAll.Text = "Uncheck All";
			this.bCheckAll.UseVisualStyleBackColor = true;
			this.bCheckAll.Visible = false;
			// 
			// labCompleted
			// 
			this.labCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labCompleted.AutoSize = true;
			this.labCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labCompleted.Location = new System.Drawing.Point(15, 362);
			this.labCompleted.Name = "labCompleted";
			this.labCompleted.Size = new System.Drawing.Size(0, 13);
			this.labCompleted.TabIndex = 5;
			// 
			// linkAllDetails
			// 
			this.linkAllDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkAllDetails.AutoSize = true;
			this.linkAllDetails.Location = new System.Drawing.Point(582, 11);
			this.linkAllDetails.Name = "linkAllDetails";
			this.linkAllDetails.Size = new System.Drawing.Size(79, 13);
			this.linkAllDetails.TabIndex = 0;
			this.linkAllDetails.TabStop = true;
			this.linkAllDetails.Text = "View All Details";
			this.linkAllDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAllDetails_LinkClicked);
			// 
			// panEverything
			// 
			this.panEverything.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panEverything.BackColor = System.Drawing.Color.White;
			this.panEverything.Controls.Add(this.lblFilter);
			this.panEverything.Controls.Add(this.tbFilter);
			this.panEverything.Controls.Add(this.bApplyChanges);
			this.panEverything.Controls.Add(this.linkAllDetails);
			this.panEverything.Controls.Add(this.flowLocals);
			this.panEverything.Controls.Add(this.bCheckAll);
			this.panEverything.Location = new System.Drawing.Point(15, 54);
			this.panEverything.Name = "panEverything";
			this.panEverything.Size = new System.Drawing.Size(664, 298);
			this.panEverything.TabIndex = 7;
			// 
			// lblFilter
			// 
			this.lblFilter.AutoSize = true;
			this.lblFilter.Location = new System.Drawing.Point(14, 10);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(32, 13);
			this.lblFilter.TabIndex = 4;
			this.lblFilter.Text = "Filter:";
			// 
			// tbFilter
			// 
			this.tbFilter.Location = new System.Drawing.Point(54, 6);
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.Size = new System.Drawing.Size(153, 20);
			this.tbFilter.TabIndex = 3;
			// 
			// bApplyChanges
			// 
			this.bApplyChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bApplyChanges.Location = new System.Drawing.Point(286, 6);
			this.bApplyChanges.Name = "bApplyChanges";
			this.bApplyChanges.Size = new System.Drawing.Size(136, 23);
			this.bApplyChanges.TabIndex = 2;
			this.bApplyChanges.Text = "Apply Selected Changes";
			this.bApplyChanges.UseVisualStyleBackColor = true;
			this.bApplyChanges.Visible = false;
			// 
			// bFinish
			// 
			this.bFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bFinish.Location = new System.Drawing.Point(562, 362);
			this.bFinish.Name = "bFinish";
			this.bFinish.Size = new System.Drawing.Size(117, 23);
			this.bFinish.TabIndex = 3;
			this.bFinish.Text = "Apply and Finish";
			this.bFinish.UseVisualStyleBackColor = true;
			this.bFinish.Click += new System.EventHandler(this.bApplyAndFinish_Click);
			// 
			// lblpageLast
			// 
			this.lblpageLast.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblpageLast.AutoSize = true;
			this.lblpageLast.Location = new System.Drawing.Point(201, 362);
			this.lblpageLast.Name = "lblpageLast";
			this.lblpageLast.Size = new System.Drawing.Size(57, 13);
			this.lblpageLast.TabIndex = 8;
			this.lblpageLast.TabStop = true;
			this.lblpageLast.Text = "<< Last 20";
			this.lblpageLast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblpageLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.changePage);
			// 
			// lblpageNext
			// 
			this.lblpageNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblpageNext.AutoSize = true;
			this.lblpageNext.Location = new System.Drawing.Point(360, 362);
			this.lblpageNext.Name = "lblpageNext";
			this.lblpageNext.Size = new System.Drawing.Size(59, 13);
			this.lblpageNext.TabIndex = 9;
			this.lblpageNext.TabStop = true;
			this.lblpageNext.Text = "Next 20 >>";
			this.lblpageNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblpageNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.changePage);
			// 
			// lblCount
			// 
			this.lblCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.lblCount.AutoSize = true;
			this.lblCount.Location = new System.Drawing.Point(282, 362);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(50, 13);
			this.lblCount.TabIndex = 10;
			this.lblCount.TabStop = true;
			this.lblCount.Text = "{0} of {1}";
			this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CompareResults
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.lblpageNext);
			this.Controls.Add(this.lblpageLast);
			this.Controls.Add(this.bFinish);
			this.Controls.Add(this.labCompleted);
			this.Controls.Add(this.labInstructions);
			this.Controls.Add(this.panEverything);
			this.Name = "CompareResults";
			this.Size = new System.Drawing.Size(682, 388);
			this.Load += new System.EventHandler(this.CompareResults_Load);
			this.panEverything.ResumeLayout(false);
			this.panEverything.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.FlowLayoutPanel flowLocals;
		private System.Windows.Forms.Label labInstructions;
		private System.Windows.Forms.Button bCheckAll;
		private System.Windows.Forms.Label labCompleted;
		private System.Windows.Forms.LinkLabel linkAllDetails;
		private System.Windows.Forms.Panel panEverything;
		private System.Windows.Forms.Button bApplyChanges;
		private System.Windows.Forms.Button bFinish;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.TextBox tbFilter;
		private System.Windows.Forms.LinkLabel lblpageLast;
		private System.Windows.Forms.LinkLabel lblpageNext;
		private System.Windows.Forms.LinkLabel lblCount;
	}
}
