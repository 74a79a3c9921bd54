namespace Syvetix.PayrollInspector.Geocode
    {
    partial class GeoEmpApplyUpdates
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            this.fpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.labHeader = new System.Windows.Forms.Label();
            this.cbFilter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lCurrResults = new System.Windows.Forms.Label();
            this.llLastPage = new System.Windows.Forms.LinkLabel();
            this.llFirstPage = new System.Windows.Forms.LinkLabel();
            this.llNextPage = new System.Windows.Forms.LinkLabel();
            this.llPreviousPage = new System.Windows.Forms.LinkLabel();
            this.llRepairAll = new System.Windows.Forms.LinkLabel();
            this.tbEmployeeAndEmpIDSearch = new System.Windows.Forms.TextBox();
            this.searchBoxtimer = new System.Windows.Forms.Timer(this.components);
            this.lblSearchEmployees = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // fpMain
            // 
            this.fpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpMain.AutoScroll = true;
            this.fpMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpMain.Location = new System.Drawing.Point(3, 84);
            this.fpMain.Name = "fpMain";
            this.fpMain.Size = new System.Drawing.Size(589, 228);
            this.fpMain.TabIndex = 0;
            this.fpMain.WrapContents = false;
            // 
            // labHeader
            // 
            this.labHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.labHeader.Location = new System.Drawing.Point(15, 17);
            this.labHeader.Name = "labHeader";
            this.labHeader.Size = new System.Drawing.Size(543, 39);
            this.labHeader.TabIndex = 1;
            this.labHeader.Text = "Our Geocode process suggests changes for {0} employees. Select the ones you'd like to apply and click 'Next' to begin processing them.";
            // 
            // cbFilter
            // 
            this.cbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.Location = new System.Drawing.Point(313, 59);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Size = new System.Drawing.Size(279, 21);
            this.cbFilter.TabIndex = 4;
            this.cbFilter.SelectedIndexChanged += new System.EventHandler(this.cbFilter_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(270, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Show:";
            // 
            // lCurrResults
            // 
            this.lCurrResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lCurrResults.AutoSize = true;
            this.lCurrResults.Location = new System.Drawing.Point(242, 317);
            this.lCurrResults.Name = "lCurrResults";
            this.lCurrResults.Size = new System.Drawing.Size(78, 13);
            this.lCurrResults.TabIndex = 29;
            this.lCurrResults.Text = "Results 21 - 40";
            // 
            // llLastPage
            // 
            this.llLastPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.llLastPage.AutoSize = true;
            this.llLastPage.Location = new System.Drawing.Point(402, 317);
            this.llLastPage.Name = "llLastPage";
            this.llLastPage.Size = new System.Drawing.Size(19, 13);
            this.llLastPage.TabIndex = 28;
            this.llLastPage.TabStop = true;
            this.llLastPage.Text = ">>";
            this.llLastPage.Visible = false;
            this.llLastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLastPage_LinkClicked);
            // 
            // llFirstPage
            // 
            this.llFirstPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.llFirstPage.AutoSize = true;
            this.llFirstPage.Location = new System.Drawing.Point(122, 317);
            this.llFirstPage.Name = "llFirstPage";
            this.llFirstPage.Size = new System.Drawing.Size(19, 13);
            this.llFirstPage.TabIndex = 27;
            this.llFirstPage.TabStop = true;
            this.llFirstPage.Text = "<<";
            this.llFirstPage.Visible = false;
            this.llFirstPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llFirstPage_LinkClicked);
            // 
            // llNextPage
            // 
            this.llNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.llNextPage.AutoSize = true;
            this.llNextPage.Location = new System.Drawing.Point(324, 317);
            this.llNextPage.Name = "llNextPage";
            this.llNextPage.Size = new System.Drawing.Size(83, 13);
            this.llNextPage.TabIndex = 26;
            this.llNextPage.TabStop = true;
            this.llNextPage.Text = "Next (201-400)>";
            this.llNextPage.Visible = false;
            this.llNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llNextPage_LinkClicked);
            // 
            // llPreviousPage
            // 
            this.llPreviousPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.llPreviousPage.AutoSize = true;
            this.llPreviousPage.Location = new System.Drawing.Point(139, 317);
            this.llPreviousPage.Name = "llPreviousPage";
            this.llPreviousPage.Size = new System.Drawing.Size(90, 13);
            this.llPreviousPage.TabIndex = 25;
            this.llPreviousPage.TabStop = true;
            this.llPreviousPage.Text = "<Previous (21-40)";
            this.llPreviousPage.Visible = false;
            this.llPreviousPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPreviousPage_LinkClicked);
            // 
            // llRepairAll
            // 
            this.llRepairAll.AutoSize = true;
            this.llRepairAll.Location = new System.Drawing.Point(184, 62);
            this.llRepairAll.Name = "llRepairAll";
            this.llRepairAll.Size = new System.Drawing.Size(56, 13);
            this.llRepairAll.TabIndex = 30;
            this.llRepairAll.TabStop = true;
            this.llRepairAll.Text = "Update All";
            this.llRepairAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llRepairAll_LinkClicked);
            // 
            // tbEmployeeAndEmpIDSearch
            // 
            this.tbEmployeeAndEmpIDSearch.Location = new System.Drawing.Point(4, 60);
            this.tbEmployeeAndEmpIDSearch.Name = "tbEmployeeAndEmpIDSearch";
            this.tbEmployeeAndEmpIDSearch.Size = new System.Drawing.Size(162, 20);
            this.tbEmployeeAndEmpIDSearch.TabIndex = 31;
            this.tbEmployeeAndEmpIDSearch.Click += new System.EventHandler(this.tbEmployeeAndEmpIDSearch_Click);
            this.tbEmployeeAndEmpIDSearch.TextChanged += new System.EventHandler(this.tbEmployeeAndEmpIDSearch_TextChanged);
            this.tbEmployeeAndEmpIDSearch.DoubleClick += new System.EventHandler(this.tbEmployeeAndEmpIDSearch_Click);
            this.tbEmployeeAndEmpIDSearch.Leave += new System.EventHandler(this.tbEmployeeAndEmpIDSearch_Leave);
            // 
            // searchBoxtimer
            // 
            this.searchBoxtimer.Tick += new System.EventHandler(this.searchBoxtimer_Tick);
            // 
            // lblSearchEmployees
            // 
            this.lblSearchEmployees.AutoSize = true;
            this.lblSearchEmployees.BackColor = System.Drawing.SystemColors.Window;
            this.lblSearchEmployees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchEmployees.Location = new System.Drawing.Point(9, 63);
            this.lblSearchEmployees.Name = "lblSearchEmployees";
            this.lblSearchEmployees.Size = new System.Drawing.Size(95, 13);
            this.lblSearchEmployees.TabIndex = 32;
            this.lblSearchEmployees.Text = "Search Employees";
            this.lblSearchEmployees.Click += new System.EventHandler(this.lblSearchEmployees_Click);
            // 
            // GeoEmpApplyUpdates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSearchEmployees);
            this.Controls.Add(this.tbEmployeeAndEmpIDSearch);
            this.Controls.Add(this.llRepairAll);
            this.Controls.Add(this.lCurrResults);
            this.Controls.Add(this.llLastPage);
            this.Controls.Add(this.llFirstPage);
            this.Controls.Add(this.llNextPage);
            this.Controls.Add(this.llPreviousPage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbFilter);
            this.Controls.Add(this.labHeader);
            this.Controls.Add(this.fpMain);
            this.Name = "GeoEmpApplyUpdates";
            this.Size = new System.Drawing.Size(595, 341);
            this.WizDescription = "Review per-employee Geocoding update results.";
            this.WizTitle = "Employee Geocoding Updates";
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel fpMain;
        private System.Windows.Forms.Label labHeader;
        private System.Windows.Forms.ComboBox cbFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lCurrResults;
        private System.Windows.Forms.LinkLabel llLastPage;
        private System.Windows.Forms.LinkLabel llFirstPage;
        private System.Windows.Forms.LinkLabel llNextPage;
        private System.Windows.Forms.LinkLabel llPreviousPage;
        private System.Windows.Forms.LinkLabel llRepairAll;
        private System.Windows.Forms.TextBox tbEmployeeAndEmpIDSearch;
        private System.Windows.Forms.Timer searchBoxtimer;
        private System.Windows.Forms.Label lblSearchEmployees;
        }
    }
