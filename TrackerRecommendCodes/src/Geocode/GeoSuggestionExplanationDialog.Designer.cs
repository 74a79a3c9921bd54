namespace Syvetix.PayrollInspector.Geocode
{
    partial class GeoSuggestionExplanationDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoSuggestionExplanationDialog));
            this.panTop = new System.Windows.Forms.Panel();
            this.panComparisons = new System.Windows.Forms.Panel();
            this.bApplySuggestionsNow = new System.Windows.Forms.Button();
            this.lblTaxCodeRecomendations = new System.Windows.Forms.Label();
            this.panBottom = new System.Windows.Forms.Panel();
            this.panAddressesAndMaps = new System.Windows.Forms.Panel();
            this.labHomeTitles = new System.Windows.Forms.Label();
            this.bClose = new System.Windows.Forms.Button();
            this.panExplanation = new System.Windows.Forms.Panel();
            this.wbExplanation = new System.Windows.Forms.WebBrowser();
            this.labExplanationTitle = new System.Windows.Forms.Label();
            this.split = new System.Windows.Forms.Splitter();
            this.panTop.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.panAddressesAndMaps.SuspendLayout();
            this.panExplanation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.panComparisons);
            this.panTop.Controls.Add(this.bApplySuggestionsNow);
            this.panTop.Controls.Add(this.lblTaxCodeRecomendations);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(635, 287);
            this.panTop.TabIndex = 39;
            // 
            // panComparisons
            // 
            this.panComparisons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panComparisons.AutoScroll = true;
            this.panComparisons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panComparisons.Location = new System.Drawing.Point(19, 39);
            this.panComparisons.Name = "panComparisons";
            this.panComparisons.Size = new System.Drawing.Size(608, 242);
            this.panComparisons.TabIndex = 45;
            // 
            // bApplySuggestionsNow
            // 
            this.bApplySuggestionsNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bApplySuggestionsNow.Location = new System.Drawing.Point(498, 10);
            this.bApplySuggestionsNow.Name = "bApplySuggestionsNow";
            this.bApplySuggestionsNow.Size = new System.Drawing.Size(132, 23);
            this.bApplySuggestionsNow.TabIndex = 26;
            this.bApplySuggestionsNow.Text = "Apply Suggestions Now";
            this.bApplySuggestionsNow.UseVisualStyleBackColor = true;
            this.bApplySuggestionsNow.Visible = false;
            this.bApplySuggestionsNow.Click += new System.EventHandler(this.bApplySuggestionsNow_Click);
            // 
            // lblTaxCodeRecomendations
            // 
            this.lblTaxCodeRecomendations.AutoSize = true;
            this.lblTaxCodeRecomendations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxCodeRecomendations.Location = new System.Drawing.Point(6, 10);
            this.lblTaxCodeRecomendations.Name = "lblTaxCodeRecomendations";
            this.lblTaxCodeRecomendations.Size = new System.Drawing.Size(172, 13);
            this.lblTaxCodeRecomendations.TabIndex = 25;
            this.lblTaxCodeRecomendations.Text = "Tax Code Recommendations:";
            // 
            // panBottom
            // 
            this.panBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panBottom.Controls.Add(this.panAddressesAndMaps);
            this.panBottom.Controls.Add(this.bClose);
            this.panBottom.Controls.Add(this.panExplanation);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBottom.Location = new System.Drawing.Point(0, 290);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(635, 245);
            this.panBottom.TabIndex = 45;
            // 
            // panAddressesAndMaps
            // 
            this.panAddressesAndMaps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panAddressesAndMaps.Controls.Add(this.labHomeTitles);
            this.panAddressesAndMaps.Location = new System.Drawing.Point(7, 3);
            this.panAddressesAndMaps.Name = "panAddressesAndMaps";
            this.panAddressesAndMaps.Size = new System.Drawing.Size(621, 205);
            this.panAddressesAndMaps.TabIndex = 39;
            // 
            // labHomeTitles
            // 
            this.labHomeTitles.AutoSize = true;
            this.labHomeTitles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labHomeTitles.Location = new System.Drawing.Point(6, 4);
            this.labHomeTitles.Name = "labHomeTitles";
            this.labHomeTitles.Size = new System.Drawing.Size(327, 13);
            this.labHomeTitles.TabIndex = 41;
            this.labHomeTitles.Text = "Employee home/work addresses and taxing jurisdictions:";
            // 
            // bClose
            // 
            this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bClose.Location = new System.Drawing.Point(468, 214);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(157, 23);
            this.bClose.TabIndex = 24;
            this.bClose.Text = "Close Explanation Window";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // panExplanation
            // 
            this.panExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panExplanation.Controls.Add(this.wbExplanation);
            this.panExplanation.Controls.Add(this.labExplanationTitle);
            this.panExplanation.Location = new System.Drawing.Point(7, 6);
            this.panExplanation.Name = "panExplanation";
            this.panExplanation.Size = new System.Drawing.Size(621, 199);
            this.panExplanation.TabIndex = 40;
            // 
            // wbExplanation
            // 
            this.wbExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wbExplanation.Location = new System.Drawing.Point(11, 24);
            this.wbExplanation.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbExplanation.Name = "wbExplanation";
            this.wbExplanation.Size = new System.Drawing.Size(607, 175);
            this.wbExplanation.TabIndex = 38;
            // 
            // labExplanationTitle
            // 
            this.labExplanationTitle.AutoSize = true;
            this.labExplanationTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labExplanationTitle.Location = new System.Drawing.Point(4, 4);
            this.labExplanationTitle.Name = "labExplanationTitle";
            this.labExplanationTitle.Size = new System.Drawing.Size(159, 13);
            this.labExplanationTitle.TabIndex = 0;
            this.labExplanationTitle.Text = "Explanation of Suggestion:";
            // 
            // split
            // 
            this.split.BackColor = System.Drawing.Color.Black;
            this.split.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.split.Dock = System.Windows.Forms.DockStyle.Top;
            this.split.Location = new System.Drawing.Point(0, 287);
            this.split.Name = "split";
            this.split.Size = new System.Drawing.Size(635, 3);
            this.split.TabIndex = 41;
            this.split.TabStop = false;
            // 
            // GeoSuggestionExplanationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(635, 535);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.split);
            this.Controls.Add(this.panTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GeoSuggestionExplanationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Employee Suggestions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeoSuggestionExplanationDialog_FormClosing);
            this.Load += new System.EventHandler(this.GeoSuggestionExplanationDialog_Load);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.panBottom.ResumeLayout(false);
            this.panAddressesAndMaps.ResumeLayout(false);
            this.panAddressesAndMaps.PerformLayout();
            this.panExplanation.ResumeLayout(false);
            this.panExplanation.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Button bApplySuggestionsNow;
        private System.Windows.Forms.Label lblTaxCodeRecomendations;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Panel panAddressesAndMaps;
        private System.Windows.Forms.Label labHomeTitles;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Panel panExplanation;
        private System.Windows.Forms.WebBrowser wbExplanation;
        private System.Windows.Forms.Label labExplanationTitle;
        private System.Windows.Forms.Panel panComparisons;
        private System.Windows.Forms.Splitter split;
    }
}
