namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.CoverageControls
{
    partial class Employee1095cPartII
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelJan16;
        private System.Windows.Forms.Label labelFeb16;
        private System.Windows.Forms.Label labelMar16;
        private System.Windows.Forms.Label labelApr16;
        private System.Windows.Forms.Label labelMay16;
        private System.Windows.Forms.Label labelJun16;
        private System.Windows.Forms.Label labelJul16;
        private System.Windows.Forms.Label labelAug16;
        private System.Windows.Forms.Label labelSep16;
        private System.Windows.Forms.Label labelOct16;
        private System.Windows.Forms.Label labelNov16;
        private System.Windows.Forms.Label labelDec16;
        private System.Windows.Forms.Label labelJan14;
        private System.Windows.Forms.Label labelFeb14;
        private System.Windows.Forms.Label labelMar14;
        private System.Windows.Forms.Label labelApr14;
        private System.Windows.Forms.Label labelMay14;
        private System.Windows.Forms.Label labelJun14;
        private System.Windows.Forms.Label labelJul14;
        private System.Windows.Forms.Label labelAug14;
        private System.Windows.Forms.Label labelSep14;
        private System.Windows.Forms.Label labelOct14;
        private System.Windows.Forms.Label labelNov14;
        private System.Windows.Forms.Label labelDec14;
        private System.Windows.Forms.Label labelJan15;
        private System.Windows.Forms.Label labelFeb15;
        private System.Windows.Forms.Label labelMar15;
        private System.Windows.Forms.Label labelApr15;
        private System.Windows.Forms.Label labelMay15;
        private System.Windows.Forms.Label labelJun15;
        private System.Windows.Forms.Label labelJul15;
        private System.Windows.Forms.Label labelAug15;
        private System.Windows.Forms.Label labelSep15;
        private System.Windows.Forms.Label labelOct15;
        private System.Windows.Forms.Label labelNov15;
        private System.Windows.Forms.Label labelDec15;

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
            this.labelTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelJan14 = new System.Windows.Forms.Label();
            this.labelFeb14 = new System.Windows.Forms.Label();
            this.labelMar14 = new System.Windows.Forms.Label();
            this.labelApr14 = new System.Windows.Forms.Label();
            this.labelMay14 = new System.Windows.Forms.Label();
            this.labelJun14 = new System.Windows.Forms.Label();
            this.labelJul14 = new System.Windows.Forms.Label();
            this.labelAug14 = new System.Windows.Forms.Label();
            this.labelSep14 = new System.Windows.Forms.Label();
            this.labelOct14 = new System.Windows.Forms.Label();
            this.labelNov14 = new System.Windows.Forms.Label();
            this.labelDec14 = new System.Windows.Forms.Label();
            this.labelFeb15 = new System.Windows.Forms.Label();
            this.labelMar15 = new System.Windows.Forms.Label();
            this.labelApr15 = new System.Windows.Forms.Label();
            this.labelMay15 = new System.Windows.Forms.Label();
            this.labelJun15 = new System.Windows.Forms.Label();
            this.labelJul15 = new System.Windows.Forms.Label();
            this.labelAug15 = new System.Windows.Forms.Label();
            this.labelSep15 = new System.Windows.Forms.Label();
            this.labelOct15 = new System.Windows.Forms.Label();
            this.labelNov15 = new System.Windows.Forms.Label();
            this.labelDec15 = new System.Windows.Forms.Label();
            this.labelDec16 = new System.Windows.Forms.Label();
            this.labelNov16 = new System.Windows.Forms.Label();
            this.labelOct16 = new System.Windows.Forms.Label();
            this.labelSep16 = new System.Windows.Forms.Label();
            this.labelAug16 = new System.Windows.Forms.Label();
            this.labelJul16 = new System.Windows.Forms.Label();
            this.labelJun16 = new System.Windows.Forms.Label();
            this.labelMay16 = new System.Windows.Forms.Label();
            this.labelApr16 = new System.Windows.Forms.Label();
            this.labelMar16 = new System.Windows.Forms.Label();
            this.labelFeb16 = new System.Windows.Forms.Label();
            this.labelJan16 = new System.Windows.Forms.Label();
            this.labelJan15 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(13, 23);
            label1.Name = "labelLine14";
            label1.Size = new System.Drawing.Size(49, 13);
            label1.TabIndex = 0;
            label1.Text = "Line 14";
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(13, 43);
            label2.Name = "labelLine15";
            label2.Size = new System.Drawing.Size(49, 13);
            label2.TabIndex = 1;
            label2.Text = "Line 15";
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(13, 63);
            label3.Name = "labelLine16";
            label3.Size = new System.Drawing.Size(49, 13);
            label3.TabIndex = 2;
            label3.Text = "Line 16";
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(76, 3);
            label4.Name = "labelJanuary";
            label4.Size = new System.Drawing.Size(27, 13);
            label4.TabIndex = 3;
            label4.Text = "Jan";
            // 
            // label5
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new System.Drawing.Point(173, 3);
            label5.Name = "labelMarch";
            label5.Size = new System.Drawing.Size(28, 13);
            label5.TabIndex = 4;
            label5.Text = "Mar";
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(223, 3);
            label6.Name = "labelApril";
            label6.Size = new System.Drawing.Size(26, 13);
            label6.TabIndex = 5;
            label6.Text = "Apr";
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(270, 3);
            label7.Name = "labelMay";
            label7.Size = new System.Drawing.Size(30, 13);
            label7.TabIndex = 6;
            label7.Text = "May";
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new System.Drawing.Point(124, 3);
            label8.Name = "labelFebruary";
            label8.Size = new System.Drawing.Size(28, 13);
            label8.TabIndex = 7;
            label8.Text = "Feb";
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new System.Drawing.Point(321, 3);
            label9.Name = "labelJune";
            label9.Size = new System.Drawing.Size(27, 13);
            label9.TabIndex = 8;
            label9.Text = "Jun";
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.None;
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new System.Drawing.Point(372, 3);
            label10.Name = "labelJuly";
            label10.Size = new System.Drawing.Size(23, 13);
            label10.TabIndex = 9;
            label10.Text = "Jul";
            // 
            // label11
            // 
            label11.Anchor = System.Windows.Forms.AnchorStyles.None;
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.Location = new System.Drawing.Point(418, 3);
            label11.Name = "labelAugust";
            label11.Size = new System.Drawing.Size(29, 13);
            label11.TabIndex = 10;
            label11.Text = "Aug";
            // 
            // label12
            // 
            label12.Anchor = System.Windows.Forms.AnchorStyles.None;
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label12.Location = new System.Drawing.Point(467, 3);
            label12.Name = "labelSeptember";
            label12.Size = new System.Drawing.Size(29, 13);
            label12.TabIndex = 11;
            label12.Text = "Sep";
            // 
            // label13
            // 
            label13.Anchor = System.Windows.Forms.AnchorStyles.None;
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label13.Location = new System.Drawing.Point(517, 3);
            label13.Name = "label10";
            label13.Size = new System.Drawing.Size(27, 13);
            label13.TabIndex = 12;
            label13.Text = "Oct";
            // 
            // label14
            // 
            label14.Anchor = System.Windows.Forms.AnchorStyles.None;
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label14.Location = new System.Drawing.Point(564, 3);
            label14.Name = "labelNovember";
            label14.Size = new System.Drawing.Size(30, 13);
            label14.TabIndex = 13;
            label14.Text = "Nov";
            // 
            // label15
            // 
            label15.Anchor = System.Windows.Forms.AnchorStyles.None;
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label15.Location = new System.Drawing.Point(615, 3);
            label15.Name = "labelDecember";
            label15.Size = new System.Drawing.Size(30, 13);
            label15.TabIndex = 14;
            label15.Text = "Dec";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(372, 17);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "2015 1095-C Part II Employee Offer and Coverage";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 13;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.Controls.Add(label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(label4, 1, 0);
            this.tableLayoutPanel1.Controls.Add(label5, 3, 0);
            this.tableLayoutPanel1.Controls.Add(label6, 4, 0);
            this.tableLayoutPanel1.Controls.Add(label7, 5, 0);
            this.tableLayoutPanel1.Controls.Add(label8, 2, 0);
            this.tableLayoutPanel1.Controls.Add(label9, 6, 0);
            this.tableLayoutPanel1.Controls.Add(label10, 7, 0);
            this.tableLayoutPanel1.Controls.Add(label11, 8, 0);
            this.tableLayoutPanel1.Controls.Add(label12, 9, 0);
            this.tableLayoutPanel1.Controls.Add(label13, 10, 0);
            this.tableLayoutPanel1.Controls.Add(label14, 11, 0);
            this.tableLayoutPanel1.Controls.Add(label15, 12, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelJan14, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelFeb14, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelMar14, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelApr14, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelMay14, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelJun14, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelJul14, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelAug14, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSep14, 9, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelOct14, 10, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelNov14, 11, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDec14, 12, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelFeb15, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMar15, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelApr15, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMay15, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelJun15, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelJul15, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelAug15, 8, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelSep15, 9, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelOct15, 10, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelNov15, 11, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDec15, 12, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDec16, 12, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelNov16, 11, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelOct16, 10, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelSep16, 9, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelAug16, 8, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelJul16, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelJun16, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMay16, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelApr16, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMar16, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelFeb16, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelJan16, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelJan15, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(61, 32);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(657, 80);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // labelJan14
            // 
            this.labelJan14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelJan14.AutoSize = true;
            this.labelJan14.Location = new System.Drawing.Point(79, 23);
            this.labelJan14.Name = "labelJan14";
            this.labelJan14.Size = new System.Drawing.Size(20, 13);
            this.labelJan14.TabIndex = 15;
            this.labelJan14.Text = "1A";
            this.labelJan14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFeb14
            // 
            this.labelFeb14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelFeb14.AutoSize = true;
            this.labelFeb14.Location = new System.Drawing.Point(128, 23);
            this.labelFeb14.Name = "labelFeb14";
            this.labelFeb14.Size = new System.Drawing.Size(20, 13);
            this.labelFeb14.TabIndex = 16;
            this.labelFeb14.Text = "1A";
            // 
            // labelMar14
            // 
            this.labelMar14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelMar14.AutoSize = true;
            this.labelMar14.Location = new System.Drawing.Point(177, 23);
            this.labelMar14.Name = "labelMar14";
            this.labelMar14.Size = new System.Drawing.Size(20, 13);
            this.labelMar14.TabIndex = 17;
            this.labelMar14.Text = "1A";
            // 
            // labelApr14
            // 
            this.labelApr14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelApr14.AutoSize = true;
            this.labelApr14.Location = new System.Drawing.Point(226, 23);
            this.labelApr14.Name = "labelApr14";
            this.labelApr14.Size = new System.Drawing.Size(20, 13);
            this.labelApr14.TabIndex = 18;
            this.labelApr14.Text = "1A";
            // 
            // labelMay14
            // 
            this.labelMay14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelMay14.AutoSize = true;
            this.labelMay14.Location = new System.Drawing.Point(275, 23);
            this.labelMay14.Name = "labelMay14";
            this.labelMay14.Size = new System.Drawing.Size(20, 13);
            this.labelMay14.TabIndex = 19;
            this.labelMay14.Text = "1A";
            // 
            // labelJun14
            // 
            this.labelJun14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelJun14.AutoSize = true;
            this.labelJun14.Location = new System.Drawing.Point(324, 23);
            this.labelJun14.Name = "labelJun14";
            this.labelJun14.Size = new System.Drawing.Size(20, 13);
            this.labelJun14.TabIndex = 20;
            this.labelJun14.Text = "1A";
            // 
            // labelJul14
            // 
            this.labelJul14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelJul14.AutoSize = true;
            this.labelJul14.Location = new System.Drawing.Point(373, 23);
            this.labelJul14.Name = "labelJul14";
            this.labelJul14.Size = new System.Drawing.Size(20, 13);
            this.labelJul14.TabIndex = 21;
            this.labelJul14.Text = "1A";
            // 
            // labelAug14
            // 
            this.labelAug14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelAug14.AutoSize = true;
            this.labelAug14.Location = new System.Drawing.Point(422, 23);
            this.labelAug14.Name = "labelAug14";
            this.labelAug14.Size = new System.Drawing.Size(20, 13);
            this.labelAug14.TabIndex = 22;
            this.labelAug14.Text = "1A";
            // 
            // labelSep14
            // 
            this.labelSep14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSep14.AutoSize = true;
            this.labelSep14.Location = new System.Drawing.Point(471, 23);
            this.labelSep14.Name = "labelSep14";
            this.labelSep14.Size = new System.Drawing.Size(20, 13);
            this.labelSep14.TabIndex = 23;
            this.labelSep14.Text = "1A";
            // 
            // labelOct14
            // 
            this.labelOct14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelOct14.AutoSize = true;
            this.labelOct14.Location = new System.Drawing.Point(520, 23);
            this.labelOct14.Name = "labelOct14";
            this.labelOct14.Size = new System.Drawing.Size(20, 13);
            this.labelOct14.TabIndex = 24;
            this.labelOct14.Text = "1A";
            // 
            // labelNov14
            // 
            this.labelNov14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelNov14.AutoSize = true;
            this.labelNov14.Location = new System.Drawing.Point(569, 23);
            this.labelNov14.Name = "labelNov14";
            this.labelNov14.Size = new System.Drawing.Size(20, 13);
            this.labelNov14.TabIndex = 25;
            this.labelNov14.Text = "1A";
            // 
            // labelDec14
            // 
            this.labelDec14.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDec14.AutoSize = true;
            this.labelDec14.Location = new System.Drawing.Point(620, 23);
            this.labelDec14.Name = "labelDec14";
            this.labelDec14.Size = new System.Drawing.Size(20, 13);
            this.labelDec14.TabIndex = 26;
            this.labelDec14.Text = "1A";
            // 
            // labelFeb15
            // 
            this.labelFeb15.AutoSize = true;
            this.labelFeb15.Location = new System.Drawing.Point(114, 40);
            this.labelFeb15.Margin = new System.Windows.Forms.Padding(0);
            this.labelFeb15.Name = "labelFeb15";
            this.labelFeb15.Size = new System.Drawing.Size(46, 13);
            this.labelFeb15.TabIndex = 28;
            this.labelFeb15.Text = "$150.00";
            // 
            // labelMar15
            // 
            this.labelMar15.AutoSize = true;
            this.labelMar15.Location = new System.Drawing.Point(163, 40);
            this.labelMar15.Margin = new System.Windows.Forms.Padding(0);
            this.labelMar15.Name = "labelMar15";
            this.labelMar15.Size = new System.Drawing.Size(46, 13);
            this.labelMar15.TabIndex = 29;
            this.labelMar15.Text = "$150.00";
            // 
            // labelApr15
            // 
            this.labelApr15.AutoSize = true;
            this.labelApr15.Location = new System.Drawing.Point(212, 40);
            this.labelApr15.Margin = new System.Windows.Forms.Padding(0);
            this.labelApr15.Name = "labelApr15";
            this.labelApr15.Size = new System.Drawing.Size(46, 13);
            this.labelApr15.TabIndex = 30;
            this.labelApr15.Text = "$150.00";
            // 
            // labelMay15
            // 
            this.labelMay15.AutoSize = true;
            this.labelMay15.Location = new System.Drawing.Point(261, 40);
            this.labelMay15.Margin = new System.Windows.Forms.Padding(0);
            this.labelMay15.Name = "labelMay15";
            this.labelMay15.Size = new System.Drawing.Size(46, 13);
            this.labelMay15.TabIndex = 31;
            this.labelMay15.Text = "$150.00";
            // 
            // labelJun15
            // 
            this.labelJun15.AutoSize = true;
            this.labelJun15.Location = new System.Drawing.Point(310, 40);
            this.labelJun15.Margin = new System.Windows.Forms.Padding(0);
            this.labelJun15.Name = "labelJun15";
            this.labelJun15.Size = new System.Drawing.Size(46, 13);
            this.labelJun15.TabIndex = 32;
            this.labelJun15.Text = "$150.00";
            // 
            // labelJul15
            // 
            this.labelJul15.AutoSize = true;
            this.labelJul15.Location = new System.Drawing.Point(359, 40);
            this.labelJul15.Margin = new System.Windows.Forms.Padding(0);
            this.labelJul15.Name = "labelJul15";
            this.labelJul15.Size = new System.Drawing.Size(46, 13);
            this.labelJul15.TabIndex = 33;
            this.labelJul15.Text = "$150.00";
            // 
            // labelAug15
            // 
            this.labelAug15.AutoSize = true;
            this.labelAug15.Location = new System.Drawing.Point(408, 40);
            this.labelAug15.Margin = new System.Windows.Forms.Padding(0);
            this.labelAug15.Name = "labelAug15";
            this.labelAug15.Size = new System.Drawing.Size(46, 13);
            this.labelAug15.TabIndex = 34;
            this.labelAug15.Text = "$150.00";
            // 
            // labelSep15
            // 
            this.labelSep15.AutoSize = true;
            this.labelSep15.Location = new System.Drawing.Point(457, 40);
            this.labelSep15.Margin = new System.Windows.Forms.Padding(0);
            this.labelSep15.Name = "labelSep15";
            this.labelSep15.Size = new System.Drawing.Size(46, 13);
            this.labelSep15.TabIndex = 35;
            this.labelSep15.Text = "$150.00";
            // 
            // labelOct15
            // 
            this.labelOct15.AutoSize = true;
            this.labelOct15.Location = new System.Drawing.Point(506, 40);
            this.labelOct15.Margin = new System.Windows.Forms.Padding(0);
            this.labelOct15.Name = "labelOct15";
            this.labelOct15.Size = new System.Drawing.Size(46, 13);
            this.labelOct15.TabIndex = 36;
            this.labelOct15.Text = "$150.00";
            // 
            // labelNov15
            // 
            this.labelNov15.AutoSize = true;
            this.labelNov15.Location = new System.Drawing.Point(555, 40);
            this.labelNov15.Margin = new System.Windows.Forms.Padding(0);
            this.labelNov15.Name = "labelNov15";
            this.labelNov15.Size = new System.Drawing.Size(46, 13);
            this.labelNov15.TabIndex = 37;
            this.labelNov15.Text = "$150.00";
            // 
            // labelDec15
            // 
            this.labelDec15.AutoSize = true;
            this.labelDec15.Location = new System.Drawing.Point(604, 40);
            this.labelDec15.Margin = new System.Windows.Forms.Padding(0);
            this.labelDec15.Name = "labelDec15";
            this.labelDec15.Size = new System.Drawing.Size(46, 13);
            this.labelDec15.TabIndex = 38;
            this.labelDec15.Text = "$150.00";
            // 
            // labelDec16
            // 
            this.labelDec16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelDec16.AutoSize = true;
            this.labelDec16.Location = new System.Drawing.Point(620, 63);
            this.labelDec16.Name = "labelDec16";
            this.labelDec16.Size = new System.Drawing.Size(20, 13);
            this.labelDec16.TabIndex = 39;
            this.labelDec16.Text = "2C";
            // 
            // labelNov16
            // 
            this.labelNov16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelNov16.AutoSize = true;
            this.labelNov16.Location = new System.Drawing.Point(569, 63);
            this.labelNov16.Name = "labelNov16";
            this.labelNov16.Size = new System.Drawing.Size(20, 13);
            this.labelNov16.TabIndex = 40;
            this.labelNov16.Text = "2C";
            // 
            // labelOct16
            // 
            this.labelOct16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelOct16.AutoSize = true;
            this.labelOct16.Location = new System.Drawing.Point(520, 63);
            this.labelOct16.Name = "labelOct16";
            this.labelOct16.Size = new System.Drawing.Size(20, 13);
            this.labelOct16.TabIndex = 41;
            this.labelOct16.Text = "2C";
            // 
            // labelSep16
            // 
            this.labelSep16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSep16.AutoSize = true;
            this.labelSep16.Location = new System.Drawing.Point(471, 63);
            this.labelSep16.Name = "labelSep16";
            this.labelSep16.Size = new System.Drawing.Size(20, 13);
            this.labelSep16.TabIndex = 42;
            this.labelSep16.Text = "2C";
            // 
            // labelAug16
            // 
            this.labelAug16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelAug16.AutoSize = true;
            this.labelAug16.Location = new System.Drawing.Point(422, 63);
            this.labelAug16.Name = "labelAug16";
            this.labelAug16.Size = new System.Drawing.Size(20, 13);
            this.labelAug16.TabIndex = 43;
            this.labelAug16.Text = "2C";
            // 
            // labelJul16
            // 
            this.labelJul16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelJul16.AutoSize = true;
            this.labelJul16.Location = new System.Drawing.Point(373, 63);
            this.labelJul16.Name = "labelJul16";
            this.labelJul16.Size = new System.Drawing.Size(20, 13);
            this.labelJul16.TabIndex = 44;
            this.labelJul16.Text = "2C";
            // 
            // labelJun16
            // 
            this.labelJun16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelJun16.AutoSize = true;
            this.labelJun16.Location = new System.Drawing.Point(324, 63);
            this.labelJun16.Name = "labelJun16";
            this.labelJun16.Size = new System.Drawing.Size(20, 13);
            this.labelJun16.TabIndex = 45;
            this.labelJun16.Text = "2C";
            // 
            // labelMay16
            // 
            this.labelMay16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelMay16.AutoSize = true;
            this.labelMay16.Location = new System.Drawing.Point(275, 63);
            this.labelMay16.Name = "labelMay16";
            this.labelMay16.Size = new System.Drawing.Size(20, 13);
            this.labelMay16.TabIndex = 46;
            this.labelMay16.Text = "2C";
            // 
            // labelApr16
            // 
            this.labelApr16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelApr16.AutoSize = true;
            this.labelApr16.Location = new System.Drawing.Point(226, 63);
            this.labelApr16.Name = "labelApr16";
            this.labelApr16.Size = new System.Drawing.Size(20, 13);
            this.labelApr16.TabIndex = 47;
            this.labelApr16.Text = "2C";
            // 
            // labelMar16
            // 
            this.labelMar16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelMar16.AutoSize = true;
            this.labelMar16.Location = new System.Drawing.Point(177, 63);
            this.labelMar16.Name = "labelMar16";
            this.labelMar16.Size = new System.Drawing.Size(20, 13);
            this.labelMar16.TabIndex = 48;
            this.labelMar16.Text = "2C";
            // 
            // labelFeb16
            // 
            this.labelFeb16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelFeb16.AutoSize = true;
            this.labelFeb16.Location = new System.Drawing.Point(128, 63);
            this.labelFeb16.Name = "labelFeb16";
            this.labelFeb16.Size = new System.Drawing.Size(20, 13);
            this.labelFeb16.TabIndex = 49;
            this.labelFeb16.Text = "2C";
            // 
            // labelJan16
            // 
            this.labelJan16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelJan16.AutoSize = true;
            this.labelJan16.Location = new System.Drawing.Point(79, 63);
            this.labelJan16.Name = "labelJan16";
            this.labelJan16.Size = new System.Drawing.Size(20, 13);
            this.labelJan16.TabIndex = 50;
            this.labelJan16.Text = "2C";
            // 
            // labelJan15
            // 
            this.labelJan15.AutoSize = true;
            this.labelJan15.Location = new System.Drawing.Point(65, 40);
            this.labelJan15.Margin = new System.Windows.Forms.Padding(0);
            this.labelJan15.Name = "labelJan15";
            this.labelJan15.Size = new System.Drawing.Size(46, 13);
            this.labelJan15.TabIndex = 27;
            this.labelJan15.Text = "$150.00";
            // 
            // Employee1095cPartII
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.labelTitle);
            this.Name = "Employee1095cPartII";
            this.Size = new System.Drawing.Size(721, 115);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
