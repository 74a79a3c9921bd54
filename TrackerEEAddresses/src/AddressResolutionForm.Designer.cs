using System;

namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    partial class AddressResolutionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressResolutionForm));
            this.panGrid = new System.Windows.Forms.Panel();
            this.bApply = new System.Windows.Forms.Button();
            this.flowReviewAddresses = new System.Windows.Forms.FlowLayoutPanel();
            this.panAddressValidationSummary = new System.Windows.Forms.Panel();
            this.lblUninspectedAddresses = new System.Windows.Forms.Label();
            this.lblNumUninspected = new System.Windows.Forms.Label();
            this.lblForeignAddresses = new System.Windows.Forms.Label();
            this.lblNumForeign = new System.Windows.Forms.Label();
            this.lblInvalidAddresses = new System.Windows.Forms.Label();
            this.lblNumInvalid = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblNumUncertain = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblNumMinor = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblNumMajor = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblNumMoved = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNumCorrect = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNumInspected = new System.Windows.Forms.Label();
            this.bBack = new System.Windows.Forms.Button();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.bNextFinish = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.bQuit = new System.Windows.Forms.Button();
            this.cbSuggestionFilter = new System.Windows.Forms.ComboBox();
            this.lblShow = new System.Windows.Forms.Label();
            this.llPreviousPage = new System.Windows.Forms.LinkLabel();
            this.llNextPage = new System.Windows.Forms.LinkLabel();
            this.addressSuggestionLoader = new System.ComponentModel.BackgroundWorker();
            this.llLastPage = new System.Windows.Forms.LinkLabel();
            this.llFirstPage = new System.Windows.Forms.LinkLabel();
            this.lCurrResults = new System.Windows.Forms.Label();
            this.llUpdateAll = new System.Windows.Forms.LinkLabel();
            this.tbEmployeeAndEmpIDSearch = new System.Windows.Forms.TextBox();
            this.searchBoxtimer = new System.Windows.Forms.Timer(this.components);
            this.lblSearchEmployees = new System.Windows.Forms.Label();
            this.addressValidatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panGrid.SuspendLayout();
            this.panAddressValidationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressValidatorBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panGrid
            // 
            this.panGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panGrid.AutoSize = true;
            this.panGrid.BackColor = System.Drawing.Color.White;
            this.panGrid.Controls.Add(this.bApply);
            this.panGrid.Location = new System.Drawing.Point(12, 73);
            this.panGrid.Name = "panGrid";
            this.panGrid.Size = new System.Drawing.Size(697, 461);
            this.panGrid.TabIndex = 1;
            this.panGrid.Visible = false;
            // 
            // bApply
            // 
            this.bApply.Location = new System.Drawing.Point(415, 20);
            this.bApply.Name = "bApply";
            this.bApply.Size = new System.Drawing.Size(148, 23);
            this.bApply.TabIndex = 1;
            this.bApply.Text = "Apply All Checked Changes";
            this.bApply.UseVisualStyleBackColor = true;
            this.bApply.Click += new System.EventHandler(this.bApply_Click);
            // 
            // flowReviewAddresses
            // 
            this.flowReviewAddresses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowReviewAddresses.AutoScroll = true;
            this.flowReviewAddresses.BackColor = System.Drawing.Color.White;
            this.flowReviewAddresses.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowReviewAddresses.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowReviewAddresses.Location = new System.Drawing.Point(12, 73);
            this.flowReviewAddresses.Margin = new System.Windows.Forms.Padding(0);
            this.flowReviewAddresses.Name = "flowReviewAddresses";
            this.flowReviewAddresses.Size = new System.Drawing.Size(697, 461);
            this.flowReviewAddresses.TabIndex = 3;
            this.flowReviewAddresses.WrapContents = false;
            this.flowReviewAddresses.Resize += new System.EventHandler(this.flowReviewAddresses_Resize);
            // 
            // panAddressValidationSummary
            // 
            this.panAddressValidationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panAddressValidationSummary.BackColor = System.Drawing.Color.White;
            this.panAddressValidationSummary.Controls.Add(this.lblUninspectedAddresses);
            this.panAddressValidationSummary.Controls.Add(this.lblNumUninspected);
            this.panAddressValidationSummary.Controls.Add(this.lblForeignAddresses);
            this.panAddressValidationSummary.Controls.Add(this.lblNumForeign);
            this.panAddressValidationSummary.Controls.Add(this.lblInvalidAddresses);
            this.panAddressValidationSummary.Controls.Add(this.lblNumInvalid);
            this.panAddressValidationSummary.Controls.Add(this.label17);
            this.panAddressValidationSummary.Controls.Add(this.lblNumUncertain);
            this.panAddressValidationSummary.Controls.Add(this.label7);
            this.panAddressValidationSummary.Controls.Add(this.lblNumMinor);
            this.panAddressValidationSummary.Controls.Add(this.label9);
            this.panAddressValidationSummary.Controls.Add(this.lblNumMajor);
            this.panAddressValidationSummary.Controls.Add(this.label5);
            this.panAddressValidationSummary.Controls.Add(this.lblNumMoved);
            this.panAddressValidationSummary.Controls.Add(this.label1);
            this.panAddressValidationSummary.Controls.Add(this.lblNumCorrect);
            this.panAddressValidationSummary.Controls.Add(this.label3);
            this.panAddressValidationSummary.Controls.Add(this.lblNumInspected);
            this.panAddressValidationSummary.Location = new System.Drawing.Point(12, 73);
            this.panAddressValidationSummary.Name = "panAddressValidationSummary";
            this.panAddressValidationSummary.Size = new System.Drawing.Size(697, 461);
            this.panAddressValidationSummary.TabIndex = 0;
            this.panAddressValidationSummary.Paint += new System.Windows.Forms.PaintEventHandler(this.panFlowHolder_Paint);
            // 
            // lblUninspectedAddresses
            // 
            this.lblUninspectedAddresses.AutoSize = true;
            this.lblUninspectedAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUninspectedAddresses.Location = new System.Drawing.Point(138, 375);
            this.lblUninspectedAddresses.Name = "lblUninspectedAddresses";
            this.lblUninspectedAddresses.Size = new System.Drawing.Size(215, 20);
            this.lblUninspectedAddresses.TabIndex = 19;
            this.lblUninspectedAddresses.Text = "Addresses Unable to Inspect";
            // 
            // lblNumUninspected
            // 
            this.lblNumUninspected.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumUninspected.Location = new System.Drawing.Point(54, 375);
            this.lblNumUninspected.Name = "lblNumUninspected";
            this.lblNumUninspected.Size = new System.Drawing.Size(80, 20);
            this.lblNumUninspected.TabIndex = 18;
            this.lblNumUninspected.Text = "label12";
            this.lblNumUninspected.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblForeignAddresses
            // 
            this.lblForeignAddresses.AutoSize = true;
            this.lblForeignAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForeignAddresses.Location = new System.Drawing.Point(138, 334);
            this.lblForeignAddresses.Name = "lblForeignAddresses";
            this.lblForeignAddresses.Size = new System.Drawing.Size(143, 20);
            this.lblForeignAddresses.TabIndex = 17;
            this.lblForeignAddresses.Text = "Foreign Addresses";
            // 
            // lblNumForeign
            // 
            this.lblNumForeign.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumForeign.Location = new System.Drawing.Point(54, 334);
            this.lblNumForeign.Name = "lblNumForeign";
            this.lblNumForeign.Size = new System.Drawing.Size(80, 20);
            this.lblNumForeign.TabIndex = 16;
            this.lblNumForeign.Text = "label14";
            this.lblNumForeign.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInvalidAddresses
            // 
            this.lblInvalidAddresses.AutoSize = true;
            this.lblInvalidAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvalidAddresses.Location = new System.Drawing.Point(138, 290);
            this.lblInvalidAddresses.Name = "lblInvalidAddresses";
            this.lblInvalidAddresses.Size = new System.Drawing.Size(134, 20);
            this.lblInvalidAddresses.TabIndex = 15;
            this.lblInvalidAddresses.Text = "Invalid Addresses";
            // 
            // lblNumInvalid
            // 
            this.lblNumInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumInvalid.Location = new System.Drawing.Point(54, 290);
            this.lblNumInvalid.Name = "lblNumInvalid";
            this.lblNumInvalid.Size = new System.Drawing.Size(80, 20);
            this.lblNumInvalid.TabIndex = 14;
            this.lblNumInvalid.Text = "label16";
            this.lblNumInvalid.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(138, 249);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(284, 20);
            this.label17.TabIndex = 13;
            this.label17.Text = "Uncertain Address Suggestions Found";
            // 
            // lblNumUncertain
            // 
            this.lblNumUncertain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumUncertain.Location = new System.Drawing.Point(54, 249);
            this.lblNumUncertain.Name = "lblNumUncertain";
            this.lblNumUncertain.Size = new System.Drawing.Size(80, 20);
            this.lblNumUncertain.TabIndex = 12;
            this.lblNumUncertain.Text = "label18";
            this.lblNumUncertain.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(138, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(254, 20);
            this.label7.TabIndex = 11;
            this.label7.Text = "Minor Address Suggestions Found";
            // 
            // lblNumMinor
            // 
            this.lblNumMinor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumMinor.Location = new System.Drawing.Point(61, 208);
            this.lblNumMinor.Name = "lblNumMinor";
            this.lblNumMinor.Size = new System.Drawing.Size(73, 20);
            this.lblNumMinor.TabIndex = 10;
            this.lblNumMinor.Text = "label8";
            this.lblNumMinor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(138, 167);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(254, 20);
            this.label9.TabIndex = 9;
            this.label9.Text = "Major Address Suggestions Found";
            // 
            // lblNumMajor
            // 
            this.lblNumMajor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumMajor.Location = new System.Drawing.Point(54, 167);
            this.lblNumMajor.Name = "lblNumMajor";
            this.lblNumMajor.Size = new System.Drawing.Size(80, 20);
            this.lblNumMajor.TabIndex = 8;
            this.lblNumMajor.Text = "label10";
            this.lblNumMajor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(138, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(172, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "Move Update(s) Found";
            // 
            // lblNumMoved
            // 
            this.lblNumMoved.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumMoved.Location = new System.Drawing.Point(61, 123);
            this.lblNumMoved.Name = "lblNumMoved";
            this.lblNumMoved.Size = new System.Drawing.Size(73, 20);
            this.lblNumMoved.TabIndex = 6;
            this.lblNumMoved.Text = "label6";
            this.lblNumMoved.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(138, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(212, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Verified with No Suggestions";
            // 
            // lblNumCorrect
            // 
            this.lblNumCorrect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumCorrect.Location = new System.Drawing.Point(61, 79);
            this.lblNumCorrect.Name = "lblNumCorrect";
            this.lblNumCorrect.Size = new System.Drawing.Size(73, 20);
            this.lblNumCorrect.TabIndex = 4;
            this.lblNumCorrect.Text = "label4";
            this.lblNumCorrect.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(93, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(234, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "Employee Addresses Inspected";
            // 
            // lblNumInspected
            // 
            this.lblNumInspected.AutoSize = true;
            this.lblNumInspected.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumInspected.Location = new System.Drawing.Point(40, 36);
            this.lblNumInspected.Name = "lblNumInspected";
            this.lblNumInspected.Size = new System.Drawing.Size(57, 20);
            this.lblNumInspected.TabIndex = 2;
            this.lblNumInspected.Text = "label2";
            this.lblNumInspected.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // bBack
            // 
            this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bBack.Location = new System.Drawing.Point(522, 541);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(90, 23);
            this.bBack.TabIndex = 4;
            this.bBack.Text = "Back";
            this.bBack.UseVisualStyleBackColor = true;
            this.bBack.Visible = false;
            this.bBack.Click += new System.EventHandler(this.bBack_Click);
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.AutoSize = true;
            this.lblTitleDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleDesc.Location = new System.Drawing.Point(10, 25);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(377, 13);
            this.lblTitleDesc.TabIndex = 5;
            this.lblTitleDesc.Text = "The results of the address verification are shown below. Click Next to proceed.";
            // 
            // bNextFinish
            // 
            this.bNextFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bNextFinish.Location = new System.Drawing.Point(618, 541);
            this.bNextFinish.Name = "bNextFinish";
            this.bNextFinish.Size = new System.Drawing.Size(91, 23);
            this.bNextFinish.TabIndex = 6;
            this.bNextFinish.Text = "Next";
            this.bNextFinish.UseVisualStyleBackColor = true;
            this.bNextFinish.Visible = false;
            this.bNextFinish.Click += new System.EventHandler(this.bNextFinish_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(10, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(228, 16);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "Employee Verification Summary";
            // 
            // bQuit
            // 
            this.bQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bQuit.Location = new System.Drawing.Point(13, 541);
            this.bQuit.Name = "bQuit";
            this.bQuit.Size = new System.Drawing.Size(75, 23);
            this.bQuit.TabIndex = 9;
            this.bQuit.Text = "Quit";
            this.bQuit.UseVisualStyleBackColor = true;
            this.bQuit.Click += new System.EventHandler(this.bQuit_Click);
            // 
            // cbSuggestionFilter
            // 
            this.cbSuggestionFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSuggestionFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSuggestionFilter.FormattingEnabled = true;
            this.cbSuggestionFilter.Items.AddRange(new object[] {
            "All Addresses",
            "Addresses With Suggestions",
            "Correct Addresses",
            "Move Updates",
            "Major Suggestions",
            "Minor Suggestions",
            "Uncertain Suggestions",
            "Invalid Addresses",
            "Unable To Inspect"});
            this.cbSuggestionFilter.Location = new System.Drawing.Point(542, 46);
            this.cbSuggestionFilter.Name = "cbSuggestionFilter";
            this.cbSuggestionFilter.Size = new System.Drawing.Size(167, 21);
            this.cbSuggestionFilter.TabIndex = 10;
            this.cbSuggestionFilter.Visible = false;
            this.cbSuggestionFilter.SelectedIndexChanged += new System.EventHandler(this.cbSuggestionFilter_SelectedIndexChanged);
            // 
            // lblShow
            // 
            this.lblShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShow.AutoSize = true;
            this.lblShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShow.Location = new System.Drawing.Point(491, 48);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new System.Drawing.Size(44, 16);
            this.lblShow.TabIndex = 20;
            this.lblShow.Text = "Show:";
            this.lblShow.Visible = false;
            // 
            // llPreviousPage
            // 
            this.llPreviousPage.AutoSize = true;
            this.llPreviousPage.Location = new System.Drawing.Point(137, 546);
            this.llPreviousPage.Name = "llPreviousPage";
            this.llPreviousPage.Size = new System.Drawing.Size(90, 13);
            this.llPreviousPage.TabIndex = 20;
            this.llPreviousPage.TabStop = true;
            this.llPreviousPage.Text = "<Previous (21-40)";
            this.llPreviousPage.Visible = false;
            this.llPreviousPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPreviousPage_LinkClicked);
            // 
            // llNextPage
            // 
            this.llNextPage.AutoSize = true;
            this.llNextPage.Location = new System.Drawing.Point(322, 546);
            this.llNextPage.Name = "llNextPage";
            this.llNextPage.Size = new System.Drawing.Size(83, 13);
            this.llNextPage.TabIndex = 21;
            this.llNextPage.TabStop = true;
            this.llNextPage.Text = "Next (201-400)>";
            this.llNextPage.Visible = false;
            this.llNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llNextPage_LinkClicked);
            // 
            // addressSuggestionLoader
            // 
            this.addressSuggestionLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.addressSuggestionLoader_DoWork);
            this.addressSuggestionLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.addressSuggestionLoader_RunWorkerCompleted);
            // 
            // llLastPage
            // 
            this.llLastPage.AutoSize = true;
            this.llLastPage.Location = new System.Drawing.Point(400, 546);
            this.llLastPage.Name = "llLastPage";
            this.llLastPage.Size = new System.Drawing.Size(19, 13);
            this.llLastPage.TabIndex = 23;
            this.llLastPage.TabStop = true;
            this.llLastPage.Text = ">>";
            this.llLastPage.Visible = false;
            this.llLastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLastPage_LinkClicked);
            // 
            // llFirstPage
            // 
            this.llFirstPage.AutoSize = true;
            this.llFirstPage.Location = new System.Drawing.Point(120, 546);
            this.llFirstPage.Name = "llFirstPage";
            this.llFirstPage.Size = new System.Drawing.Size(19, 13);
            this.llFirstPage.TabIndex = 22;
            this.llFirstPage.TabStop = true;
            this.llFirstPage.Text = "<<";
            this.llFirstPage.Visible = false;
            this.llFirstPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llFirstPage_LinkClicked);
            // 
            // lCurrResults
            // 
            this.lCurrResults.AutoSize = true;
            this.lCurrResults.Location = new System.Drawing.Point(240, 546);
            this.lCurrResults.Name = "lCurrResults";
            this.lCurrResults.Size = new System.Drawing.Size(78, 13);
            this.lCurrResults.TabIndex = 24;
            this.lCurrResults.Text = "Results 21 - 40";
            // 
            // llUpdateAll
            // 
            this.llUpdateAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llUpdateAll.AutoSize = true;
            this.llUpdateAll.Location = new System.Drawing.Point(655, 24);
            this.llUpdateAll.Name = "llUpdateAll";
            this.llUpdateAll.Size = new System.Drawing.Size(56, 13);
            this.llUpdateAll.TabIndex = 25;
            this.llUpdateAll.TabStop = true;
            this.llUpdateAll.Text = "Update All";
            this.llUpdateAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUpdateAll_LinkClicked);
            // 
            // tbEmployeeAndEmpIDSearch
            // 
            this.tbEmployeeAndEmpIDSearch.Location = new System.Drawing.Point(13, 47);
            this.tbEmployeeAndEmpIDSearch.Name = "tbEmployeeAndEmpIDSearch";
            this.tbEmployeeAndEmpIDSearch.Size = new System.Drawing.Size(231, 20);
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
            this.lblSearchEmployees.Location = new System.Drawing.Point(20, 49);
            this.lblSearchEmployees.Name = "lblSearchEmployees";
            this.lblSearchEmployees.Size = new System.Drawing.Size(95, 13);
            this.lblSearchEmployees.TabIndex = 32;
            this.lblSearchEmployees.Text = "Search Employees";
            this.lblSearchEmployees.Click += new System.EventHandler(this.lblSearchEmployees_Click);
            // 
            // addressValidatorBindingSource
            // 
            this.addressValidatorBindingSource.DataSource = typeof(AddressAndValidation);
            // 
            // AddressResolutionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 576);
            this.Controls.Add(this.llUpdateAll);
            this.Controls.Add(this.lCurrResults);
            this.Controls.Add(this.llLastPage);
            this.Controls.Add(this.llFirstPage);
            this.Controls.Add(this.llNextPage);
            this.Controls.Add(this.llPreviousPage);
            this.Controls.Add(this.lblShow);
            this.Controls.Add(this.cbSuggestionFilter);
            this.Controls.Add(this.bQuit);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.bNextFinish);
            this.Controls.Add(this.lblTitleDesc);
            this.Controls.Add(this.bBack);
            this.Controls.Add(this.lblSearchEmployees);
            this.Controls.Add(this.tbEmployeeAndEmpIDSearch);
            this.Controls.Add(this.flowReviewAddresses);
            this.Controls.Add(this.panGrid);
            this.Controls.Add(this.panAddressValidationSummary);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AddressResolutionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Employee Addresses Validation Results";
            this.Load += new System.EventHandler(this.AddressResolutionForm_Load);
            this.Shown += new System.EventHandler(this.AddressResolutionForm_Shown);
            this.panGrid.ResumeLayout(false);
            this.panAddressValidationSummary.ResumeLayout(false);
            this.panAddressValidationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressValidatorBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panGrid;
        private System.Windows.Forms.BindingSource addressValidatorBindingSource;
        private System.Windows.Forms.Button bApply;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorDataGridViewTextBoxColumn;
        private System.Windows.Forms.FlowLayoutPanel flowReviewAddresses;
        private System.Windows.Forms.Button bBack;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Button bNextFinish;
        private System.Windows.Forms.Panel panAddressValidationSummary;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblNumMinor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblNumMajor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblNumMoved;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNumCorrect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblNumInspected;
        private System.Windows.Forms.Label lblUninspectedAddresses;
        private System.Windows.Forms.Label lblNumUninspected;
        private System.Windows.Forms.Label lblForeignAddresses;
        private System.Windows.Forms.Label lblNumForeign;
        private System.Windows.Forms.Label lblInvalidAddresses;
        private System.Windows.Forms.Label lblNumInvalid;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblNumUncertain;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button bQuit;
        private System.Windows.Forms.ComboBox cbSuggestionFilter;
        private System.Windows.Forms.Label lblShow;
        private System.Windows.Forms.LinkLabel llPreviousPage;
        private System.Windows.Forms.LinkLabel llNextPage;
        private System.ComponentModel.BackgroundWorker addressSuggestionLoader;
        private System.Windows.Forms.LinkLabel llLastPage;
        private System.Windows.Forms.LinkLabel llFirstPage;
        private System.Windows.Forms.Label lCurrResults;
        private System.Windows.Forms.LinkLabel llUpdateAll;
        private System.Windows.Forms.Timer searchBoxtimer;
        private System.Windows.Forms.Label lblSearchEmployees;
        private System.Windows.Forms.TextBox tbEmployeeAndEmpIDSearch;
    }
}
