namespace Syvetix.PayrollInspector
{
    partial class GSCodePicker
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
            this.labState = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.labSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.clbCodes = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // labState
            // 
            this.labState.AutoSize = true;
            this.labState.Location = new System.Drawing.Point(3, 6);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(32, 13);
            this.labState.TabIndex = 0;
            this.labState.Text = "State";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.Location = new System.Drawing.Point(41, 3);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(90, 21);
            this.cbState.TabIndex = 1;
            this.cbState.SelectedIndexChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // labSearch
            // 
            this.labSearch.AutoSize = true;
            this.labSearch.Location = new System.Drawing.Point(140, 6);
            this.labSearch.Name = "labSearch";
            this.labSearch.Size = new System.Drawing.Size(41, 13);
            this.labSearch.TabIndex = 2;
            this.labSearch.Text = "Search";
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(187, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(139, 20);
            this.txtSearch.TabIndex = 3;
            this.txtSearch.TextChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // clbCodes
            // 
            this.clbCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clbCodes.CheckOnClick = true;
            this.clbCodes.IntegralHeight = false;
            this.clbCodes.Location = new System.Drawing.Point(3, 30);
            this.clbCodes.Name = "clbCodes";
            this.clbCodes.Size = new System.Drawing.Size(323, 293);
            this.clbCodes.TabIndex = 4;
            this.clbCodes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCodes_ItemCheck);
            // 
            // GSCodePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clbCodes);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.labSearch);
            this.Controls.Add(this.cbState);
            this.Controls.Add(this.labState);
            this.Name = "GSCodePicker";
            this.Size = new System.Drawing.Size(329, 326);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labState;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label labSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.CheckedListBox clbCodes;
    }
}
