namespace Syvetix.PayrollInspector.Update
{
    partial class MapCodes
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
            this.labInstructions = new System.Windows.Forms.Label();
            this.lvCodes = new System.Windows.Forms.ListView();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colSyvetixCode = new System.Windows.Forms.ColumnHeader();
            this.colInUse = new System.Windows.Forms.ColumnHeader();
            this.imlStatus = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // labInstructions
            // 
            this.labInstructions.AutoSize = true;
            this.labInstructions.Location = new System.Drawing.Point(3, 6);
            this.labInstructions.Name = "labInstructions";
            this.labInstructions.Size = new System.Drawing.Size(330, 13);
            this.labInstructions.TabIndex = 0;
            this.labInstructions.Text = "Double-click a local tax code to identify it as a Syvetix local tax code.";
            // 
            // lvCodes
            // 
            this.lvCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCode,
            this.colDescription,
            this.colStatus,
            this.colSyvetixCode,
            this.colInUse});
            this.lvCodes.FullRowSelect = true;
            this.lvCodes.HideSelection = false;
            this.lvCodes.Location = new System.Drawing.Point(3, 25);
            this.lvCodes.MultiSelect = false;
            this.lvCodes.Name = "lvCodes";
            this.lvCodes.Size = new System.Drawing.Size(701, 519);
            this.lvCodes.SmallImageList = this.imlStatus;
            this.lvCodes.TabIndex = 1;
            this.lvCodes.UseCompatibleStateImageBehavior = false;
            this.lvCodes.View = System.Windows.Forms.View.Details;
            this.lvCodes.ItemActivate += new System.EventHandler(this.lvCodes_ItemActivate);
            // 
            // colCode
            // 
            this.colCode.Text = "Dynamics Code";
            this.colCode.Width = 110;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 250;
            // 
            // colStatus
            // 
            this.colStatus.Text = "";
            this.colStatus.Width = 70;
            // 
            // colSyvetixCode
            // 
            this.colSyvetixCode.Text = "Syvetix Code";
            this.colSyvetixCode.Width = 100;
            // 
            // colInUse
            // 
            this.colInUse.Text = "Used by Employees";
            this.colInUse.Width = 110;
            // 
            // imlStatus
            // 
            this.imlStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.imlStatus.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MapCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvCodes);
            this.Controls.Add(this.labInstructions);
            this.Name = "MapCodes";
            this.Size = new System.Drawing.Size(707, 547);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labInstructions;
        private System.Windows.Forms.ListView lvCodes;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colSyvetixCode;
        private System.Windows.Forms.ColumnHeader colInUse;
        private System.Windows.Forms.ImageList imlStatus;
    }
}
