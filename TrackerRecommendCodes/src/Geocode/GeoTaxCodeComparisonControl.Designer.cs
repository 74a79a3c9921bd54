namespace Syvetix.PayrollInspector.Geocode
{
    partial class GeoTaxCodeComparisonControl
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
            this.labCurrentTaxCode = new System.Windows.Forms.Label();
            this.labSuggestedTaxCode = new System.Windows.Forms.Label();
            this.llExplainSuggestion = new System.Windows.Forms.LinkLabel();
            this.labRecommendedLit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labType = new System.Windows.Forms.Label();
            this.pbCorrect = new System.Windows.Forms.PictureBox();
            this.labCorrect = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbJurisdictionChoices = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbCorrect)).BeginInit();
            this.SuspendLayout();
            // 
            // labCurrentTaxCode
            // 
            this.labCurrentTaxCode.AutoSize = true;
            this.labCurrentTaxCode.Location = new System.Drawing.Point(152, 24);
            this.labCurrentTaxCode.Name = "labCurrentTaxCode";
            this.labCurrentTaxCode.Size = new System.Drawing.Size(46, 13);
            this.labCurrentTaxCode.TabIndex = 0;
            this.labCurrentTaxCode.Text = "dummy1";
            // 
            // labSuggestedTaxCode
            // 
            this.labSuggestedTaxCode.AutoSize = true;
            this.labSuggestedTaxCode.Location = new System.Drawing.Point(152, 44);
            this.labSuggestedTaxCode.Name = "labSuggestedTaxCode";
            this.labSuggestedTaxCode.Size = new System.Drawing.Size(46, 13);
            this.labSuggestedTaxCode.TabIndex = 1;
            this.labSuggestedTaxCode.Text = "dummy2";
            // 
            // llExplainSuggestion
            // 
            this.llExplainSuggestion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llExplainSuggestion.AutoSize = true;
            this.llExplainSuggestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llExplainSuggestion.Location = new System.Drawing.Point(487, 22);
            this.llExplainSuggestion.Name = "llExplainSuggestion";
            this.llExplainSuggestion.Size = new System.Drawing.Size(113, 15);
            this.llExplainSuggestion.TabIndex = 2;
            this.llExplainSuggestion.TabStop = true;
            this.llExplainSuggestion.Text = "Explain Suggestion";
            this.llExplainSuggestion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExplainSuggestion_LinkClicked);
            // 
            // labRecommendedLit
            // 
            this.labRecommendedLit.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.labRecommendedLit.ForeColor = System.Drawing.Color.DarkGreen;
            this.labRecommendedLit.Location = new System.Drawing.Point(3, 44);
            this.labRecommendedLit.Name = "labRecommendedLit";
            this.labRecommendedLit.Size = new System.Drawing.Size(144, 13);
            this.labRecommendedLit.TabIndex = 5;
            this.labRecommendedLit.Text = "Recommended Tax Code:";
            this.labRecommendedLit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Location = new System.Drawing.Point(9, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Current Tax Code:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labType.Location = new System.Drawing.Point(3, 2);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(41, 15);
            this.labType.TabIndex = 6;
            this.labType.Text = "label3";
            // 
            // pbCorrect
            // 
            this.pbCorrect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCorrect.Location = new System.Drawing.Point(482, 5);
            this.pbCorrect.Name = "pbCorrect";
            this.pbCorrect.Size = new System.Drawing.Size(16, 16);
            this.pbCorrect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCorrect.TabIndex = 7;
            this.pbCorrect.TabStop = false;
            // 
            // labCorrect
            // 
            this.labCorrect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labCorrect.AutoSize = true;
            this.labCorrect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labCorrect.Location = new System.Drawing.Point(496, 5);
            this.labCorrect.Name = "labCorrect";
            this.labCorrect.Size = new System.Drawing.Size(101, 15);
            this.labCorrect.TabIndex = 8;
            this.labCorrect.Text = "Tax Code Correct";
            this.labCorrect.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Location = new System.Drawing.Point(0, 61);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 1);
            this.panel1.TabIndex = 9;
            // 
            // cbJurisdictionChoices
            // 
            this.cbJurisdictionChoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJurisdictionChoices.FormattingEnabled = true;
            this.cbJurisdictionChoices.Location = new System.Drawing.Point(154, 39);
            this.cbJurisdictionChoices.Name = "cbJurisdictionChoices";
            this.cbJurisdictionChoices.Size = new System.Drawing.Size(291, 21);
            this.cbJurisdictionChoices.TabIndex = 10;
            this.cbJurisdictionChoices.Visible = false;
            this.cbJurisdictionChoices.SelectedIndexChanged += new System.EventHandler(this.cbJurisdictionChoices_SelectedIndexChanged);
            // 
            // GeoTaxCodeComparisonControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbJurisdictionChoices);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pbCorrect);
            this.Controls.Add(this.labType);
            this.Controls.Add(this.labRecommendedLit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labSuggestedTaxCode);
            this.Controls.Add(this.labCurrentTaxCode);
            this.Controls.Add(this.labCorrect);
            this.Controls.Add(this.llExplainSuggestion);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GeoTaxCodeComparisonControl";
            this.Size = new System.Drawing.Size(600, 62);
            this.Load += new System.EventHandler(this.GeoTaxCodeComparison_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbCorrect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labCurrentTaxCode;
        private System.Windows.Forms.Label labSuggestedTaxCode;
        private System.Windows.Forms.LinkLabel llExplainSuggestion;
        private System.Windows.Forms.Label labRecommendedLit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.PictureBox pbCorrect;
        private System.Windows.Forms.Label labCorrect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbJurisdictionChoices;
    }
}
