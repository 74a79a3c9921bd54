namespace Syvetix.PayrollInspector.Geocode
{
    partial class GeoEmpFixRowBriefOneLine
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
            this.llMap = new System.Windows.Forms.LinkLabel();
            this.cbApply = new System.Windows.Forms.CheckBox();
            this.labCityState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // llMap
            // 
            this.llMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llMap.AutoSize = true;
            this.llMap.Location = new System.Drawing.Point(382, 4);
            this.llMap.Name = "llMap";
            this.llMap.Size = new System.Drawing.Size(106, 13);
            this.llMap.TabIndex = 3;
            this.llMap.TabStop = true;
            this.llMap.Text = "View (3) Suggestions";
            this.llMap.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMap_LinkClicked);
            // 
            // cbApply
            // 
            this.cbApply.AutoSize = true;
            this.cbApply.Location = new System.Drawing.Point(3, 3);
            this.cbApply.Name = "cbApply";
            this.cbApply.Size = new System.Drawing.Size(78, 17);
            this.cbApply.TabIndex = 4;
            this.cbApply.Text = "ACKE0001";
            this.cbApply.UseVisualStyleBackColor = true;
            this.cbApply.CheckedChanged += new System.EventHandler(this.cbApply_CheckedChanged);
            // 
            // labCityState
            // 
            this.labCityState.AutoSize = true;
            this.labCityState.Location = new System.Drawing.Point(163, 4);
            this.labCityState.Name = "labCityState";
            this.labCityState.Size = new System.Drawing.Size(83, 13);
            this.labCityState.TabIndex = 5;
            this.labCityState.Text = "Jacksonville, FL";
            // 
            // GeoEmpFixRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labCityState);
            this.Controls.Add(this.cbApply);
            this.Controls.Add(this.llMap);
            this.Name = "GeoEmpFixRow";
            this.Size = new System.Drawing.Size(487, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel llMap;
        private System.Windows.Forms.CheckBox cbApply;
        private System.Windows.Forms.Label labCityState;
    }
}
