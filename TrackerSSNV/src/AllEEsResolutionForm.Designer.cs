namespace Syvetix.PayrollInspector.Trackers.TrackerSSNV
{
    partial class AllEEsResolutionForm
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
            this.components = new System.ComponentModel.Container();
            this.bClose = new System.Windows.Forms.Button();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cbSuggestionFilter = new System.Windows.Forms.ComboBox();
            this.tbEmployeeAndEmpIDSearch = new System.Windows.Forms.TextBox();
            this.searchBoxtimer = new System.Windows.Forms.Timer(this.components);
            this.lblSearchEmployees = new System.Windows.Forms.Label();
            this.PanEEControlHolder = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.lblPagination = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bClose
            // 
            this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bClose.Location = new System.Drawing.Point(764, 476);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(96, 23);
            this.bClose.TabIndex = 9;
            this.bClose.Text = "Save and Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTitle.Location = new System.Drawing.Point(13, 31);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(575, 17);
            this.lblSubTitle.TabIndex = 8;
            this.lblSubTitle.Text = "The social security verification of [N] employees found [M] employees with possi" +
    "ble issues.";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(379, 20);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "Social Security Number Verification Results";
            // 
            // cbSuggestionFilter
            // 
            this.cbSuggestionFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSuggestionFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSuggestionFilter.FormattingEnabled = true;
            this.cbSuggestionFilter.Items.AddRange(new object[] {
            "All Results",
            "Invalid SSN",
            "Name and SSN do not match",
            "Unable To Inspect",
            "Pending"});
            this.cbSuggestionFilter.Location = new System.Drawing.Point(674, 52);
            this.cbSuggestionFilter.Margin = new System.Windows.Forms.Padding(4);
            this.cbSuggestionFilter.Name = "cbSuggestionFilter";
            this.cbSuggestionFilter.Size = new System.Drawing.Size(185, 25);
            this.cbSuggestionFilter.TabIndex = 11;
            this.cbSuggestionFilter.SelectedIndexChanged += new System.EventHandler(this.cbSuggestionFilter_SelectedIndexChanged);
            // 
            // tbEmployeeAndEmpIDSearch
            // 
            this.tbEmployeeAndEmpIDSearch.Location = new System.Drawing.Point(16, 54);
            this.tbEmployeeAndEmpIDSearch.Name = "tbEmployeeAndEmpIDSearch";
            this.tbEmployeeAndEmpIDSearch.Size = new System.Drawing.Size(233, 23);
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
            this.lblSearchEmployees.Location = new System.Drawing.Point(24, 56);
            this.lblSearchEmployees.Name = "lblSearchEmployees";
            this.lblSearchEmployees.Size = new System.Drawing.Size(126, 17);
            this.lblSearchEmployees.TabIndex = 32;
            this.lblSearchEmployees.Text = "Search Employees";
            this.lblSearchEmployees.Click += new System.EventHandler(this.lblSearchEmployees_Click);
            // 
            // PanEEControlHolder
            // 
            this.PanEEControlHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanEEControlHolder.AutoScroll = true;
            this.PanEEControlHolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PanEEControlHolder.BackColor = System.Drawing.SystemColors.Control;
            this.PanEEControlHolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanEEControlHolder.Location = new System.Drawing.Point(16, 80);
            this.PanEEControlHolder.Name = "PanEEControlHolder";
            this.PanEEControlHolder.Size = new System.Drawing.Size(843, 390);
            this.PanEEControlHolder.TabIndex = 33;
            this.PanEEControlHolder.Resize += new System.EventHandler(this.PanEEControlHolder_Resize);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(243, 476);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 23);
            this.btnNext.TabIndex = 34;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.Location = new System.Drawing.Point(141, 476);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(96, 23);
            this.btnPrevious.TabIndex = 35;
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // lblPagination
            // 
            this.lblPagination.AutoSize = true;
            this.lblPagination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPagination.Location = new System.Drawing.Point(24, 479);
            this.lblPagination.Name = "lblPagination";
            this.lblPagination.Size = new System.Drawing.Size(81, 17);
            this.lblPagination.TabIndex = 36;
            this.lblPagination.Text = "Page n of n";
            // 
            // AllEEsResolutionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 504);
            this.Controls.Add(this.lblPagination);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.PanEEControlHolder);
            this.Controls.Add(this.lblSearchEmployees);
            this.Controls.Add(this.cbSuggestionFilter);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.tbEmployeeAndEmpIDSearch);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.MaximumSize = new System.Drawing.Size(1000, 2000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 250);
            this.Name = "AllEEsResolutionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Social Security Number Verification Results";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Label lblSubTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cbSuggestionFilter;
        private System.Windows.Forms.Timer searchBoxtimer;
        private System.Windows.Forms.Label lblSearchEmployees;
        private System.Windows.Forms.TextBox tbEmployeeAndEmpIDSearch;
        private System.Windows.Forms.FlowLayoutPanel PanEEControlHolder;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Label lblPagination;
    }
}
