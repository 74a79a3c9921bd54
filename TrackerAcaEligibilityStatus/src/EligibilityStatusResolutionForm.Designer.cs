namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus
{
    partial class EligibilityStatusResolutionForm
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
            this.lblCategory = new System.Windows.Forms.Label();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.llResetFilters = new System.Windows.Forms.LinkLabel();
            this.llExport = new System.Windows.Forms.LinkLabel();
            this.resultGrid = new Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls.AcaEligibilityResultControl();
            this.llPreviousPage = new System.Windows.Forms.LinkLabel();
            this.lblResults = new System.Windows.Forms.Label();
            this.llNextPage = new System.Windows.Forms.LinkLabel();
            this.bApply = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new System.Drawing.Point(12, 15);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(33, 13);
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = "View:";
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.Location = new System.Drawing.Point(51, 12);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(260, 21);
            this.cbCategory.TabIndex = 1;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(330, 15);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(54, 13);
            this.lblCompany.TabIndex = 2;
            this.lblCompany.Text = "Company:";
            // 
            // cbCompany
            // 
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.Location = new System.Drawing.Point(390, 12);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(260, 21);
            this.cbCompany.TabIndex = 3;
            this.cbCompany.SelectedIndexChanged += new System.EventHandler(this.cbCompany_SelectedIndexChanged);
            // 
            // llResetFilters
            // 
            this.llResetFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llResetFilters.AutoSize = true;
            this.llResetFilters.Location = new System.Drawing.Point(920, 15);
            this.llResetFilters.Name = "llResetFilters";
            this.llResetFilters.Size = new System.Drawing.Size(66, 13);
            this.llResetFilters.TabIndex = 4;
            this.llResetFilters.TabStop = true;
            this.llResetFilters.Text = "Reset Filters";
            this.llResetFilters.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llResetFilters_LinkClicked);
            // 
            // llExport
            // 
            this.llExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llExport.AutoSize = true;
            this.llExport.Location = new System.Drawing.Point(1000, 15);
            this.llExport.Name = "llExport";
            this.llExport.Size = new System.Drawing.Size(80, 13);
            this.llExport.TabIndex = 5;
            this.llExport.TabStop = true;
            this.llExport.Text = "Export to Excel";
            this.llExport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExport_LinkClicked);
            // 
            // resultGrid
            // 
            this.resultGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultGrid.Location = new System.Drawing.Point(12, 42);
            this.resultGrid.Name = "resultGrid";
            this.resultGrid.Size = new System.Drawing.Size(1068, 560);
            this.resultGrid.TabIndex = 6;
            this.resultGrid.OnResultsFiltered += new System.EventHandler(this.resultGrid_OnResultsFiltered);
            // 
            // llPreviousPage
            // 
            this.llPreviousPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.llPreviousPage.AutoSize = true;
            this.llPreviousPage.Location = new System.Drawing.Point(12, 616);
            this.llPreviousPage.Name = "llPreviousPage";
            this.llPreviousPage.Size = new System.Drawing.Size(57, 13);
            this.llPreviousPage.TabIndex = 7;
            this.llPreviousPage.TabStop = true;
            this.llPreviousPage.Text = "< Previous";
            this.llPreviousPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPreviousPage_LinkClicked);
            // 
            // lblResults
            // 
            this.lblResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblResults.AutoSize = true;
            this.lblResults.Location = new System.Drawing.Point(90, 616);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(42, 13);
            this.lblResults.TabIndex = 8;
            this.lblResults.Text = "Results";
            // 
            // llNextPage
            // 
            this.llNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.llNextPage.AutoSize = true;
            this.llNextPage.Location = new System.Drawing.Point(250, 616);
            this.llNextPage.Name = "llNextPage";
            this.llNextPage.Size = new System.Drawing.Size(41, 13);
            this.llNextPage.TabIndex = 9;
            this.llNextPage.TabStop = true;
            this.llNextPage.Text = "Next >";
            this.llNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llNextPage_LinkClicked);
            // 
            // bApply
            // 
            this.bApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bApply.Location = new System.Drawing.Point(924, 611);
            this.bApply.Name = "bApply";
            this.bApply.Size = new System.Drawing.Size(75, 23);
            this.bApply.TabIndex = 10;
            this.bApply.Text = "Apply";
            this.bApply.UseVisualStyleBackColor = true;
            this.bApply.Click += new System.EventHandler(this.bApply_Click);
            // 
            // bClose
            // 
            this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bClose.Location = new System.Drawing.Point(1005, 611);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 11;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // EligibilityStatusResolutionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 646);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bApply);
            this.Controls.Add(this.llNextPage);
            this.Controls.Add(this.lblResults);
            this.Controls.Add(this.llPreviousPage);
            this.Controls.Add(this.resultGrid);
            this.Controls.Add(this.llExport);
            this.Controls.Add(this.llResetFilters);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.lblCategory);
            this.Name = "EligibilityStatusResolutionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee Full-Time Status Results";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.LinkLabel llResetFilters;
        private System.Windows.Forms.LinkLabel llExport;
        private Syvetix.PayrollInspector.Trackers.TrackerAcaEligibilityStatus.Controls.AcaEligibilityResultControl resultGrid;
        private System.Windows.Forms.LinkLabel llPreviousPage;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.LinkLabel llNextPage;
        private System.Windows.Forms.Button bApply;
        private System.Windows.Forms.Button bClose;
    }
}
