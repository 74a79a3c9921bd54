namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls
{
    partial class AcaEmployeeCoverageControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutColumns = new System.Windows.Forms.TableLayoutPanel();
            this.lblEmployeeID = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblDetermination = new System.Windows.Forms.Label();
            this.lblLine14 = new System.Windows.Forms.Label();
            this.lblLine15 = new System.Windows.Forms.Label();
            this.lblLine16 = new System.Windows.Forms.Label();
            this.lblAffordable = new System.Windows.Forms.Label();
            this.lblMinEssential = new System.Windows.Forms.Label();
            this.lblMinValue = new System.Windows.Forms.Label();
            this.lblDepOffered = new System.Windows.Forms.Label();
            this.lblSelfInsured = new System.Windows.Forms.Label();
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.llPartII = new System.Windows.Forms.LinkLabel();
            this.llDetails = new System.Windows.Forms.LinkLabel();
            this.tableLayoutColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutColumns
            // 
            this.tableLayoutColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutColumns.ColumnCount = 13;
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.692F));
            this.tableLayoutColumns.Controls.Add(this.lblEmployeeID, 0, 0);
            this.tableLayoutColumns.Controls.Add(this.lblFirstName, 1, 0);
            this.tableLayoutColumns.Controls.Add(this.lblLastName, 2, 0);
            this.tableLayoutColumns.Controls.Add(this.lblDetermination, 3, 0);
            this.tableLayoutColumns.Controls.Add(this.lblLine14, 4, 0);
            this.tableLayoutColumns.Controls.Add(this.lblLine15, 5, 0);
            this.tableLayoutColumns.Controls.Add(this.lblLine16, 6, 0);
            this.tableLayoutColumns.Controls.Add(this.lblAffordable, 7, 0);
            this.tableLayoutColumns.Controls.Add(this.lblMinEssential, 8, 0);
            this.tableLayoutColumns.Controls.Add(this.lblMinValue, 9, 0);
            this.tableLayoutColumns.Controls.Add(this.lblDepOffered, 10, 0);
            this.tableLayoutColumns.Controls.Add(this.lblSelfInsured, 11, 0);
            this.tableLayoutColumns.Controls.Add(this.lblEnrolled, 12, 0);
            this.tableLayoutColumns.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutColumns.Name = "tableLayoutColumns";
            this.tableLayoutColumns.RowCount = 1;
            this.tableLayoutColumns.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutColumns.Size = new System.Drawing.Size(1200, 30);
            this.tableLayoutColumns.TabIndex = 0;
            // 
            // lblEmployeeID
            // 
            this.lblEmployeeID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmployeeID.Name = "lblEmployeeID";
            this.lblEmployeeID.TabIndex = 0;
            this.lblEmployeeID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFirstName
            // 
            this.lblFirstName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.TabIndex = 1;
            this.lblFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLastName
            // 
            this.lblLastName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.TabIndex = 2;
            this.lblLastName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDetermination
            // 
            this.lblDetermination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDetermination.Name = "lblDetermination";
            this.lblDetermination.TabIndex = 3;
            this.lblDetermination.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLine14
            // 
            this.lblLine14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine14.Name = "lblLine14";
            this.lblLine14.TabIndex = 4;
            this.lblLine14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLine15
            // 
            this.lblLine15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine15.Name = "lblLine15";
            this.lblLine15.TabIndex = 5;
            this.lblLine15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLine16
            // 
            this.lblLine16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine16.Name = "lblLine16";
            this.lblLine16.TabIndex = 6;
            this.lblLine16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAffordable
            // 
            this.lblAffordable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAffordable.Name = "lblAffordable";
            this.lblAffordable.TabIndex = 7;
            this.lblAffordable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinEssential
            // 
            this.lblMinEssential.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinEssential.Name = "lblMinEssential";
            this.lblMinEssential.TabIndex = 8;
            this.lblMinEssential.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinValue
            // 
            this.lblMinValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinValue.Name = "lblMinValue";
            this.lblMinValue.TabIndex = 9;
            this.lblMinValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDepOffered
            // 
            this.lblDepOffered.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDepOffered.Name = "lblDepOffered";
            this.lblDepOffered.TabIndex = 10;
            this.lblDepOffered.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSelfInsured
            // 
            this.lblSelfInsured.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelfInsured.Name = "lblSelfInsured";
            this.lblSelfInsured.TabIndex = 11;
            this.lblSelfInsured.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEnrolled
            // 
            this.lblEnrolled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEnrolled.Name = "lblEnrolled";
            this.lblEnrolled.TabIndex = 12;
            this.lblEnrolled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // llPartII
            // 
            this.llPartII.AutoSize = true;
            this.llPartII.Location = new System.Drawing.Point(6, 33);
            this.llPartII.Name = "llPartII";
            this.llPartII.Size = new System.Drawing.Size(100, 13);
            this.llPartII.TabIndex = 1;
            this.llPartII.TabStop = true;
            this.llPartII.Text = "1095-C Part II";
            this.llPartII.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPartII_LinkClicked);
            // 
            // llDetails
            // 
            this.llDetails.AutoSize = true;
            this.llDetails.Location = new System.Drawing.Point(120, 33);
            this.llDetails.Name = "llDetails";
            this.llDetails.Size = new System.Drawing.Size(120, 13);
            this.llDetails.TabIndex = 2;
            this.llDetails.TabStop = true;
            this.llDetails.Text = "View/Edit Coverage Details";
            this.llDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDetails_LinkClicked);
            // 
            // AcaEmployeeCoverageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llDetails);
            this.Controls.Add(this.llPartII);
            this.Controls.Add(this.tableLayoutColumns);
            this.Name = "AcaEmployeeCoverageControl";
            this.Size = new System.Drawing.Size(1200, 52);
            this.tableLayoutColumns.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutColumns;
        private System.Windows.Forms.Label lblEmployeeID;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.Label lblDetermination;
        private System.Windows.Forms.Label lblLine14;
        private System.Windows.Forms.Label lblLine15;
        private System.Windows.Forms.Label lblLine16;
        private System.Windows.Forms.Label lblAffordable;
        private System.Windows.Forms.Label lblMinEssential;
        private System.Windows.Forms.Label lblMinValue;
        private System.Windows.Forms.Label lblDepOffered;
        private System.Windows.Forms.Label lblSelfInsured;
        private System.Windows.Forms.Label lblEnrolled;
        private System.Windows.Forms.LinkLabel llPartII;
        private System.Windows.Forms.LinkLabel llDetails;
    }
}
