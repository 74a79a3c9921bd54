namespace Syvetix.PayrollInspector
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panContentOldHome = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblLastRateUpdate = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.bGeocode = new System.Windows.Forms.Button();
            this.labTaxChangesHeader = new System.Windows.Forms.Label();
            this.lblTaxRateChanges = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLastGeoCode = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bUpdate = new System.Windows.Forms.Button();
            this.labEmployeeChangesHeader = new System.Windows.Forms.Label();
            this.lblEmployeesHired = new System.Windows.Forms.Label();
            this.lblEmployeesWhoChangedLocations = new System.Windows.Forms.Label();
            this.lblTotalChanges = new System.Windows.Forms.Label();
            this.bReport = new System.Windows.Forms.Button();
            this.bNew = new System.Windows.Forms.Button();
            this.panBlank = new System.Windows.Forms.Panel();
            this.labProgramLoading = new System.Windows.Forms.Label();
            this.formStatusStrip = new System.Windows.Forms.StatusStrip();
            this.tsGPConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsInternetConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsRegKey = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.bApplicationSettings = new System.Windows.Forms.Button();
            this.bLocalCodeIndentification = new System.Windows.Forms.Button();
            this.bWorkLocations = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.panSideBar = new System.Windows.Forms.Panel();
            this.flowCompanyOptions = new System.Windows.Forms.Panel();
            this.lblLocationsAlert = new System.Windows.Forms.Label();
            this.lblLocalAlert = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pbSecureStatus = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.bAuditLog = new System.Windows.Forms.Button();
            this.bSettings = new System.Windows.Forms.Button();
            this.bHome = new System.Windows.Forms.Button();
            this.bCompany = new System.Windows.Forms.Button();
            this.splitter6 = new System.Windows.Forms.Splitter();
            this.panContentHome = new System.Windows.Forms.Panel();
            this.flowWidgets = new System.Windows.Forms.Panel();
            this.ilCornerStatus = new System.Windows.Forms.ImageList(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiUploadData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.panWidgetSettings = new System.Windows.Forms.Panel();
            this.llSetFrequency = new System.Windows.Forms.LinkLabel();
            this.llAdvancedSettings = new System.Windows.Forms.LinkLabel();
            this.labSetupTrackerStats = new System.Windows.Forms.Label();
            this.panActualWidgetSettingsContainer = new System.Windows.Forms.Panel();
            this.labSettingsError = new System.Windows.Forms.Label();
            this.ckEnableTracker = new System.Windows.Forms.CheckBox();
            this.bCloseWidgetSettings = new System.Windows.Forms.Button();
            this.labWidgetSettingsTitle = new System.Windows.Forms.Label();
            this.labWidgetSettingsDescription = new System.Windows.Forms.Label();
            this.panWidgetReports = new System.Windows.Forms.Panel();
            this.panActualReportsContainer = new System.Windows.Forms.Panel();
            this.btnCloseReports = new System.Windows.Forms.Button();
            this.lblReportsTitle = new System.Windows.Forms.Label();
            this.lblReportsDescription = new System.Windows.Forms.Label();
            this.panWidgetResolutions = new System.Windows.Forms.Panel();
            this.NU_panActualWidgetResolutionContainer = new System.Windows.Forms.Panel();
            this.bCloseWidgetResolution = new System.Windows.Forms.Button();
            this.labWidgetResolutionTitle = new System.Windows.Forms.Label();
            this.cmsLeftClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAction = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.localCodeIdentificationSettingsSingleton = new Syvetix.PayrollInspector.LocalCodeIdentificationSettings();
            this.reportsAuditSingleton = new Syvetix.PayrollInspector.Reports.AuditLogScreen();
            this.settingsWorkLocationJursSingleton = CreateWorkLocationsScreen();
            this.reportsHomeSingleton = new Syvetix.PayrollInspector.ReportsHome();
            this.mainSettingsControlSingleton = new Syvetix.PayrollInspector.MainSettingsControl();
            this.panContentOldHome.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.formStatusStrip.SuspendLayout();
            this.panSideBar.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSecureStatus)).BeginInit();
            this.panContentHome.SuspendLayout();
            this.cmsRightClick.SuspendLayout();
            this.panWidgetSettings.SuspendLayout();
            this.panWidgetReports.SuspendLayout();
            this.panWidgetResolutions.SuspendLayout();
            this.cmsLeftClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // panContentOldHome
            // 
            this.panContentOldHome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panContentOldHome.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panContentOldHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panContentOldHome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panContentOldHome.Controls.Add(this.label11);
            this.panContentOldHome.Controls.Add(this.label7);
            this.panContentOldHome.Controls.Add(this.label6);
            this.panContentOldHome.Controls.Add(this.panel2);
            this.panContentOldHome.Controls.Add(this.panel1);
            this.panContentOldHome.Controls.Add(this.bReport);
            this.panContentOldHome.Controls.Add(this.bNew);
            this.panContentOldHome.Location = new System.Drawing.Point(0, 0);
            this.panContentOldHome.Name = "panContentOldHome";
            this.panContentOldHome.Size = new System.Drawing.Size(782, 706);
            this.panContentOldHome.TabIndex = 31;
            this.panContentOldHome.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(48, 251);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(182, 13);
            this.label11.TabIndex = 39;
            this.label11.Text = "View settings for Payroll Inspector";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(48, 215);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(166, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "View reports on your tax codes";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(48, 181);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(209, 13);
            this.label6.TabIndex = 36;
            this.label6.Text = "Import new tax codes into Dynamics GP";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(227)))), ((int)(((byte)(200)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblLastRateUpdate);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.bGeocode);
            this.panel2.Controls.Add(this.labTaxChangesHeader);
            this.panel2.Controls.Add(this.lblTaxRateChanges);
            this.panel2.Location = new System.Drawing.Point(3, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(306, 144);
            this.panel2.TabIndex = 37;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // lblLastRateUpdate
            // 
            this.lblLastRateUpdate.AutoSize = true;
            this.lblLastRateUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lblLastRateUpdate.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Italic);
            this.lblLastRateUpdate.Location = new System.Drawing.Point(14, 116);
            this.lblLastRateUpdate.Name = "lblLastRateUpdate";
            this.lblLastRateUpdate.Size = new System.Drawing.Size(161, 13);
            this.lblLastRateUpdate.TabIndex = 27;
            this.lblLastRateUpdate.Text = "Last updated: 2/18/2013 2:28PM";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label9.Location = new System.Drawing.Point(104, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(165, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Since your last Tax Rate update";
            // 
            // bGeocode
            // 
            this.bGeocode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bGeocode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(168)))), ((int)(((byte)(123)))));
            this.bGeocode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bGeocode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bGeocode.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.bGeocode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bGeocode.Location = new System.Drawing.Point(204, 111);
            this.bGeocode.Name = "bGeocode";
            this.bGeocode.Size = new System.Drawing.Size(87, 23);
            this.bGeocode.TabIndex = 23;
            this.bGeocode.Text = "Update Now";
            this.bGeocode.UseVisualStyleBackColor = false;
            this.bGeocode.Enter += new System.EventHandler(this.bUpdate_Enter);
            // 
            // labTaxChangesHeader
            // 
            this.labTaxChangesHeader.AutoSize = true;
            this.labTaxChangesHeader.BackColor = System.Drawing.Color.Transparent;
            this.labTaxChangesHeader.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.labTaxChangesHeader.Location = new System.Drawing.Point(102, 7);
            this.labTaxChangesHeader.Name = "labTaxChangesHeader";
            this.labTaxChangesHeader.Size = new System.Drawing.Size(195, 30);
            this.labTaxChangesHeader.TabIndex = 25;
            this.labTaxChangesHeader.Text = "Tax Rates Changed";
            // 
            // lblTaxRateChanges
            // 
            this.lblTaxRateChanges.BackColor = System.Drawing.Color.Transparent;
            this.lblTaxRateChanges.Font = new System.Drawing.Font("Segoe UI", 32F);
            this.lblTaxRateChanges.Location = new System.Drawing.Point(-19, -6);
            this.lblTaxRateChanges.Name = "lblTaxRateChanges";
            this.lblTaxRateChanges.Size = new System.Drawing.Size(135, 67);
            this.lblTaxRateChanges.TabIndex = 23;
            this.lblTaxRateChanges.Text = "108";
            this.lblTaxRateChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(227)))), ((int)(((byte)(200)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblLastGeoCode);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.bUpdate);
            this.panel1.Controls.Add(this.labEmployeeChangesHeader);
            this.panel1.Controls.Add(this.lblEmployeesHired);
            this.panel1.Controls.Add(this.lblEmployeesWhoChangedLocations);
            this.panel1.Controls.Add(this.lblTotalChanges);
            this.panel1.Location = new System.Drawing.Point(315, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 144);
            this.panel1.TabIndex = 35;
            // 
            // lblLastGeoCode
            // 
            this.lblLastGeoCode.AutoSize = true;
            this.lblLastGeoCode.BackColor = System.Drawing.Color.Transparent;
            this.lblLastGeoCode.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Italic);
            this.lblLastGeoCode.Location = new System.Drawing.Point(14, 116);
            this.lblLastGeoCode.Name = "lblLastGeoCode";
            this.lblLastGeoCode.Size = new System.Drawing.Size(161, 13);
            this.lblLastGeoCode.TabIndex = 27;
            this.lblLastGeoCode.Text = "Last updated: 2/18/2013 2:28PM";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label5.Location = new System.Drawing.Point(68, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "employees were hired";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label8.Location = new System.Drawing.Point(68, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(215, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "employees changed their work locations";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label3.Location = new System.Drawing.Point(135, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(172, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Since your last Geocode process";
            // 
            // bUpdate
            // 
            this.bUpdate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bUpdate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(168)))), ((int)(((byte)(123)))));
            this.bUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUpdate.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bUpdate.Location = new System.Drawing.Point(247, 111);
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(97, 23);
            this.bUpdate.TabIndex = 2;
            this.bUpdate.Text = "Geocode Now";
            this.bUpdate.UseVisualStyleBackColor = false;
            this.bUpdate.Click += new System.EventHandler(this.bGeocode_Click);
            // 
            // labEmployeeChangesHeader
            // 
            this.labEmployeeChangesHeader.AutoSize = true;
            this.labEmployeeChangesHeader.BackColor = System.Drawing.Color.Transparent;
            this.labEmployeeChangesHeader.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.labEmployeeChangesHeader.Location = new System.Drawing.Point(133, 8);
            this.labEmployeeChangesHeader.Name = "labEmployeeChangesHeader";
            this.labEmployeeChangesHeader.Size = new System.Drawing.Size(211, 30);
            this.labEmployeeChangesHeader.TabIndex = 25;
            this.labEmployeeChangesHeader.Text = "Employees Changed";
            // 
            // lblEmployeesHired
            // 
            this.lblEmployeesHired.BackColor = System.Drawing.Color.Transparent;
            this.lblEmployeesHired.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblEmployeesHired.Location = new System.Drawing.Point(7, 59);
            this.lblEmployeesHired.Name = "lblEmployeesHired";
            this.lblEmployeesHired.Size = new System.Drawing.Size(63, 21);
            this.lblEmployeesHired.TabIndex = 26;
            this.lblEmployeesHired.Text = "456789";
            this.lblEmployeesHired.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEmployeesWhoChangedLocations
            // 
            this.lblEmployeesWhoChangedLocations.BackColor = System.Drawing.Color.Transparent;
            this.lblEmployeesWhoChangedLocations.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblEmployeesWhoChangedLocations.Location = new System.Drawing.Point(7, 85);
            this.lblEmployeesWhoChangedLocations.Name = "lblEmployeesWhoChangedLocations";
            this.lblEmployeesWhoChangedLocations.Size = new System.Drawing.Size(63, 21);
            this.lblEmployeesWhoChangedLocations.TabIndex = 26;
            this.lblEmployeesWhoChangedLocations.Text = "456789";
            this.lblEmployeesWhoChangedLocations.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalChanges
            // 
            this.lblTotalChanges.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalChanges.Font = new System.Drawing.Font("Segoe UI", 32F);
            this.lblTotalChanges.Location = new System.Drawing.Point(-8, -4);
            this.lblTotalChanges.Name = "lblTotalChanges";
            this.lblTotalChanges.Size = new System.Drawing.Size(154, 67);
            this.lblTotalChanges.TabIndex = 23;
            this.lblTotalChanges.Text = "0";
            this.lblTotalChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bReport
            // 
            this.bReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bReport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(168)))), ((int)(((byte)(123)))));
            this.bReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.bReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bReport.Location = new System.Drawing.Point(12, 206);
            this.bReport.Name = "bReport";
            this.bReport.Size = new System.Drawing.Size(30, 30);
            this.bReport.TabIndex = 32;
            this.bReport.UseVisualStyleBackColor = true;
            this.bReport.MouseEnter += new System.EventHandler(this.bReport_MouseEnter);
            this.bReport.MouseLeave += new System.EventHandler(this.bReport_MouseLeave);
            // 
            // bNew
            // 
            this.bNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bNew.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(168)))), ((int)(((byte)(123)))));
            this.bNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.bNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bNew.Location = new System.Drawing.Point(12, 172);
            this.bNew.Name = "bNew";
            this.bNew.Size = new System.Drawing.Size(30, 30);
            this.bNew.TabIndex = 31;
            this.bNew.UseVisualStyleBackColor = true;
            this.bNew.Click += new System.EventHandler(this.bNew_Click);
            this.bNew.MouseEnter += new System.EventHandler(this.bNew_MouseEnter);
            this.bNew.MouseLeave += new System.EventHandler(this.bNew_MouseLeave);
            // 
            // panBlank
            // 
            this.panBlank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panBlank.BackColor = System.Drawing.Color.White;
            this.panBlank.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panBlank.Location = new System.Drawing.Point(0, 0);
            this.panBlank.Name = "panBlank";
            this.panBlank.Size = new System.Drawing.Size(782, 706);
            this.panBlank.TabIndex = 43;
            this.panBlank.Visible = false;
            // 
            // labProgramLoading
            // 
            this.labProgramLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labProgramLoading.BackColor = System.Drawing.Color.White;
            this.labProgramLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labProgramLoading.ForeColor = System.Drawing.Color.Black;
            this.labProgramLoading.Location = new System.Drawing.Point(179, 104);
            this.labProgramLoading.Name = "labProgramLoading";
            this.labProgramLoading.Size = new System.Drawing.Size(424, 26);
            this.labProgramLoading.TabIndex = 44;
            this.labProgramLoading.Text = "Loading Payroll Inspector...";
            this.labProgramLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // formStatusStrip
            // 
            this.formStatusStrip.AllowMerge = false;
            this.formStatusStrip.BackColor = System.Drawing.SystemColors.Menu;
            this.formStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsGPConnection,
            this.tsInternetConnection,
            this.tsRegKey});
            this.formStatusStrip.Location = new System.Drawing.Point(0, 706);
            this.formStatusStrip.Name = "formStatusStrip";
            this.formStatusStrip.Size = new System.Drawing.Size(984, 24);
            this.formStatusStrip.TabIndex = 45;
            this.formStatusStrip.Text = "statusStrip1";
            // 
            // tsGPConnection
            // 
            this.tsGPConnection.BackColor = System.Drawing.Color.Transparent;
            this.tsGPConnection.Margin = new System.Windows.Forms.Padding(0, 3, 100, 2);
            this.tsGPConnection.Name = "tsGPConnection";
            this.tsGPConnection.Size = new System.Drawing.Size(59, 19);
            this.tsGPConnection.Text = "Loading...";
            // 
            // tsInternetConnection
            // 
            this.tsInternetConnection.BackColor = System.Drawing.Color.Transparent;
            this.tsInternetConnection.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tsInternetConnection.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsInternetConnection.Name = "tsInternetConnection";
            this.tsInternetConnection.Size = new System.Drawing.Size(405, 19);
            this.tsInternetConnection.Spring = true;
            this.tsInternetConnection.Text = "Testing Internet Connection";
            // 
            // tsRegKey
            // 
            this.tsRegKey.BackColor = System.Drawing.Color.Transparent;
            this.tsRegKey.ForeColor = System.Drawing.Color.Black;
            this.tsRegKey.Margin = new System.Windows.Forms.Padding(100, 3, 0, 2);
            this.tsRegKey.Name = "tsRegKey";
            this.tsRegKey.Size = new System.Drawing.Size(305, 19);
            this.tsRegKey.Spring = true;
            this.tsRegKey.Text = "Validating Registration";
            // 
            // splitter4
            // 
            this.splitter4.BackColor = System.Drawing.Color.DimGray;
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter4.Enabled = false;
            this.splitter4.Location = new System.Drawing.Point(0, 62);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(202, 2);
            this.splitter4.TabIndex = 44;
            this.splitter4.TabStop = false;
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.Color.DimGray;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Enabled = false;
            this.splitter3.Location = new System.Drawing.Point(0, 104);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(202, 2);
            this.splitter3.TabIndex = 43;
            this.splitter3.TabStop = false;
            // 
            // bApplicationSettings
            // 
            this.bApplicationSettings.BackColor = System.Drawing.Color.White;
            this.bApplicationSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bApplicationSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bApplicationSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.bApplicationSettings.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bApplicationSettings.FlatAppearance.BorderSize = 0;
            this.bApplicationSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.bApplicationSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bApplicationSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bApplicationSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bApplicationSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bApplicationSettings.Location = new System.Drawing.Point(0, 146);
            this.bApplicationSettings.Name = "bApplicationSettings";
            this.bApplicationSettings.Padding = new System.Windows.Forms.Padding(38, 0, 0, 0);
            this.bApplicationSettings.Size = new System.Drawing.Size(202, 30);
            this.bApplicationSettings.TabIndex = 35;
            this.bApplicationSettings.Text = "Application";
            this.bApplicationSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bApplicationSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bApplicationSettings.UseVisualStyleBackColor = false;
            this.bApplicationSettings.Click += new System.EventHandler(this.bApplicationSettings_Click);
            this.bApplicationSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.panLeftGrayBar_Paint);
            this.bApplicationSettings.MouseEnter += new System.EventHandler(this.SettingsEnter);
            this.bApplicationSettings.MouseLeave += new System.EventHandler(this.SettingsLeave);
            // 
            // bLocalCodeIndentification
            // 
            this.bLocalCodeIndentification.BackColor = System.Drawing.Color.White;
            this.bLocalCodeIndentification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bLocalCodeIndentification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bLocalCodeIndentification.Dock = System.Windows.Forms.DockStyle.Top;
            this.bLocalCodeIndentification.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bLocalCodeIndentification.FlatAppearance.BorderSize = 0;
            this.bLocalCodeIndentification.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.bLocalCodeIndentification.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bLocalCodeIndentification.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bLocalCodeIndentification.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bLocalCodeIndentification.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bLocalCodeIndentification.Location = new System.Drawing.Point(0, 176);
            this.bLocalCodeIndentification.Name = "bLocalCodeIndentification";
            this.bLocalCodeIndentification.Padding = new System.Windows.Forms.Padding(38, 0, 0, 0);
            this.bLocalCodeIndentification.Size = new System.Drawing.Size(202, 30);
            this.bLocalCodeIndentification.TabIndex = 36;
            this.bLocalCodeIndentification.Text = "Tax Code Identification";
            this.bLocalCodeIndentification.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bLocalCodeIndentification.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bLocalCodeIndentification.UseVisualStyleBackColor = false;
            this.bLocalCodeIndentification.BackColorChanged += new System.EventHandler(this.bLocalCodeIndentification_BackColorChanged);
            this.bLocalCodeIndentification.ForeColorChanged += new System.EventHandler(this.bLocalCodeIndentification_ForeColorChanged);
            this.bLocalCodeIndentification.Click += new System.EventHandler(this.bLocalCodeIndentification_Click);
            this.bLocalCodeIndentification.Paint += new System.Windows.Forms.PaintEventHandler(this.panLeftGrayBar_Paint);
            this.bLocalCodeIndentification.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bLocalCodeIndentification_MouseDown);
            this.bLocalCodeIndentification.MouseEnter += new System.EventHandler(this.SettingsEnter);
            this.bLocalCodeIndentification.MouseLeave += new System.EventHandler(this.SettingsLeave);
            this.bLocalCodeIndentification.MouseHover += new System.EventHandler(this.bLocalCodeIndentification_MouseHover);
            // 
            // bWorkLocations
            // 
            this.bWorkLocations.BackColor = System.Drawing.Color.White;
            this.bWorkLocations.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bWorkLocations.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bWorkLocations.Dock = System.Windows.Forms.DockStyle.Top;
            this.bWorkLocations.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bWorkLocations.FlatAppearance.BorderSize = 0;
            this.bWorkLocations.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.bWorkLocations.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bWorkLocations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bWorkLocations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bWorkLocations.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bWorkLocations.Location = new System.Drawing.Point(0, 206);
            this.bWorkLocations.Name = "bWorkLocations";
            this.bWorkLocations.Padding = new System.Windows.Forms.Padding(38, 0, 0, 0);
            this.bWorkLocations.Size = new System.Drawing.Size(202, 30);
            this.bWorkLocations.TabIndex = 37;
            this.bWorkLocations.Text = "Work Locations";
            this.bWorkLocations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bWorkLocations.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bWorkLocations.UseVisualStyleBackColor = false;
            this.bWorkLocations.Click += new System.EventHandler(this.bWorkLocations_Click);
            this.bWorkLocations.Paint += new System.Windows.Forms.PaintEventHandler(this.panLeftGrayBar_Paint);
            this.bWorkLocations.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bWorkLocations_MouseDown);
            this.bWorkLocations.MouseEnter += new System.EventHandler(this.SettingsEnter);
            this.bWorkLocations.MouseLeave += new System.EventHandler(this.SettingsLeave);
            this.bWorkLocations.MouseHover += new System.EventHandler(this.bWorkLocations_MouseHover);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.DimGray;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 236);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(202, 2);
            this.splitter1.TabIndex = 41;
            this.splitter1.TabStop = false;
            // 
            // splitter5
            // 
            this.splitter5.BackColor = System.Drawing.Color.DimGray;
            this.splitter5.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter5.Enabled = false;
            this.splitter5.Location = new System.Drawing.Point(0, 278);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(202, 2);
            this.splitter5.TabIndex = 45;
            this.splitter5.TabStop = false;
            // 
            // panSideBar
            // 
            this.panSideBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panSideBar.BackColor = System.Drawing.Color.White;
            this.panSideBar.Controls.Add(this.flowCompanyOptions);
            this.panSideBar.Controls.Add(this.lblLocationsAlert);
            this.panSideBar.Controls.Add(this.lblLocalAlert);
            this.panSideBar.Controls.Add(this.panel3);
            this.panSideBar.Controls.Add(this.panel4);
            this.panSideBar.Controls.Add(this.splitter5);
            this.panSideBar.Controls.Add(this.bAuditLog);
            this.panSideBar.Controls.Add(this.splitter1);
            this.panSideBar.Controls.Add(this.bWorkLocations);
            this.panSideBar.Controls.Add(this.bLocalCodeIndentification);
            this.panSideBar.Controls.Add(this.bApplicationSettings);
            this.panSideBar.Controls.Add(this.bSettings);
            this.panSideBar.Controls.Add(this.splitter3);
            this.panSideBar.Controls.Add(this.bHome);
            this.panSideBar.Controls.Add(this.splitter4);
            this.panSideBar.Controls.Add(this.bCompany);
            this.panSideBar.Controls.Add(this.splitter6);
            this.panSideBar.Location = new System.Drawing.Point(782, 0);
            this.panSideBar.Margin = new System.Windows.Forms.Padding(100, 3, 0, 3);
            this.panSideBar.Name = "panSideBar";
            this.panSideBar.Size = new System.Drawing.Size(202, 706);
            this.panSideBar.TabIndex = 41;
            this.panSideBar.Paint += new System.Windows.Forms.PaintEventHandler(this.panLeftGrayBar_Paint);
            // 
            // flowCompanyOptions
            // 
            this.flowCompanyOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowCompanyOptions.AutoScroll = true;
            this.flowCompanyOptions.AutoScrollMargin = new System.Drawing.Size(10, 0);
            this.flowCompanyOptions.AutoSize = true;
            this.flowCompanyOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowCompanyOptions.BackColor = System.Drawing.Color.White;
            this.flowCompanyOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowCompanyOptions.Location = new System.Drawing.Point(-3, 64);
            this.flowCompanyOptions.MaximumSize = new System.Drawing.Size(205, 312);
            this.flowCompanyOptions.MinimumSize = new System.Drawing.Size(205, 35);
            this.flowCompanyOptions.Name = "flowCompanyOptions";
            this.flowCompanyOptions.Size = new System.Drawing.Size(205, 35);
            this.flowCompanyOptions.TabIndex = 0;
            this.flowCompanyOptions.Visible = false;
            this.flowCompanyOptions.VisibleChanged += new System.EventHandler(this.flowCompanyOptions_VisibleChanged);
            // 
            // lblLocationsAlert
            // 
            this.lblLocationsAlert.BackColor = System.Drawing.Color.Transparent;
            this.lblLocationsAlert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLocationsAlert.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocationsAlert.ForeColor = System.Drawing.Color.White;
            this.lblLocationsAlert.Image = global::Syvetix.PayrollInspector.Properties.Resources.PillPurple;
            this.lblLocationsAlert.Location = new System.Drawing.Point(9, 213);
            this.lblLocationsAlert.Name = "lblLocationsAlert";
            this.lblLocationsAlert.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblLocationsAlert.Size = new System.Drawing.Size(31, 15);
            this.lblLocationsAlert.TabIndex = 50;
            this.lblLocationsAlert.Text = "100";
            this.lblLocationsAlert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLocationsAlert.Visible = false;
            this.lblLocationsAlert.Click += new System.EventHandler(this.bWorkLocations_Click);
            // 
            // lblLocalAlert
            // 
            this.lblLocalAlert.BackColor = System.Drawing.Color.Transparent;
            this.lblLocalAlert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLocalAlert.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocalAlert.ForeColor = System.Drawing.Color.White;
            this.lblLocalAlert.Image = global::Syvetix.PayrollInspector.Properties.Resources.PillPurple;
            this.lblLocalAlert.Location = new System.Drawing.Point(9, 184);
            this.lblLocalAlert.Margin = new System.Windows.Forms.Padding(0);
            this.lblLocalAlert.Name = "lblLocalAlert";
            this.lblLocalAlert.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblLocalAlert.Size = new System.Drawing.Size(31, 15);
            this.lblLocalAlert.TabIndex = 49;
            this.lblLocalAlert.Text = "100";
            this.lblLocalAlert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLocalAlert.Visible = false;
            this.lblLocalAlert.Click += new System.EventHandler(this.bLocalCodeIndentification_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pbSecureStatus);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 531);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(202, 140);
            this.panel3.TabIndex = 47;
            // 
            // pbSecureStatus
            // 
            this.pbSecureStatus.BackColor = System.Drawing.Color.White;
            this.pbSecureStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbSecureStatus.Image = global::Syvetix.PayrollInspector.Properties.Resources.DPILogo;
            this.pbSecureStatus.InitialImage = global::Syvetix.PayrollInspector.Properties.Resources.DPILogo;
            this.pbSecureStatus.Location = new System.Drawing.Point(0, 0);
            this.pbSecureStatus.Name = "pbSecureStatus";
            this.pbSecureStatus.Size = new System.Drawing.Size(202, 140);
            this.pbSecureStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbSecureStatus.TabIndex = 0;
            this.pbSecureStatus.TabStop = false;
            this.pbSecureStatus.Click += new System.EventHandler(this.pbSecureStatus_Click);
            this.pbSecureStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.panLeftGrayBar_Paint);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Menu;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 671);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(202, 35);
            this.panel4.TabIndex = 48;
            // 
            // bAuditLog
            // 
            this.bAuditLog.BackColor = System.Drawing.Color.White;
            this.bAuditLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bAuditLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bAuditLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.bAuditLog.Enabled = false;
            this.bAuditLog.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(168)))), ((int)(((byte)(123)))));
            this.bAuditLog.FlatAppearance.BorderSize = 0;
            this.bAuditLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.bAuditLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bAuditLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAuditLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.bAuditLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bAuditLog.Location = new System.Drawing.Point(0, 238);
            this.bAuditLog.Name = "bAuditLog";
            this.bAuditLog.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.bAuditLog.Size = new System.Drawing.Size(202, 40);
            this.bAuditLog.TabIndex = 40;
            this.bAuditLog.Text = "Audit Log";
            this.bAuditLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bAuditLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bAuditLog.UseVisualStyleBackColor = false;
            this.bAuditLog.Click += new System.EventHandler(this.bAuditLog_Click);
            this.bAuditLog.Paint += new System.Windows.Forms.PaintEventHandler(this.panLeftGrayBar_Paint);
            this.bAuditLog.MouseEnter += new System.EventHandler(this.bAuditLog_MouseEnter);
            this.bAuditLog.MouseLeave += new System.EventHandler(this.bAuditLog_MouseLeave);
            // 
            // bSettings
            // 
            this.bSettings.BackColor = System.Drawing.Color.White;
            this.bSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.bSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(168)))), ((int)(((byte)(123)))));
            this.bSettings.FlatAppearance.BorderSize = 0;
            this.bSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.bSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.bSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bSettings.Location = new System.Drawing.Point(0, 106);
            this.bSettings.Name = "bSettings";
            this.bSettings.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.bSettings.Size = new System.Drawing.Size(202, 40);
            this.bSettings.TabIndex = 34;
            this.bSettings.Text = "Settings";
            this.bSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSettings.UseVisualStyleBackColor = false;
            this.bSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.panLeftGrayBar_Paint);
            this.bSettings.MouseEnter += new System.EventHandler(this.SettingsEnter);
            this.bSettings.MouseLeave += new System.EventHandler(this.SettingsLeave);
            // 
            // bHome
            // 
            this.bHome.BackColor = System.Drawing.SystemColors.Menu;
            this.bHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bHome.Dock = System.Windows.Forms.DockStyle.Top;
            this.bHome.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bHome.FlatAppearance.BorderSize = 0;
            this.bHome.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.bHome.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bHome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bHome.Location = new System.Drawing.Point(0, 64);
            this.bHome.Name = "bHome";
            this.bHome.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.bHome.Size = new System.Drawing.Size(202, 40);
            this.bHome.TabIndex = 0;
            this.bHome.Text = "Home";
            this.bHome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bHome.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bHome.UseVisualStyleBackColor = false;
            this.bHome.Click += new System.EventHandler(this.bHome_Click);
            this.bHome.Paint += new System.Windows.Forms.PaintEventHandler(this.panLeftGrayBar_Paint);
            this.bHome.MouseEnter += new System.EventHandler(this.bHome_MouseEnter);
            this.bHome.MouseLeave += new System.EventHandler(this.bHome_MouseLeave);
            // 
            // bCompany
            // 
            this.bCompany.AutoEllipsis = true;
            this.bCompany.BackColor = System.Drawing.SystemColors.Menu;
            this.bCompany.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.bCompany.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bCompany.FlatAppearance.BorderSize = 0;
            this.bCompany.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.bCompany.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.bCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCompany.Image = global::Syvetix.PayrollInspector.Properties.Resources.DownArrowForDDL_Black;
            this.bCompany.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bCompany.Location = new System.Drawing.Point(0, 22);
            this.bCompany.Name = "bCompany";
            this.bCompany.Padding = new System.Windows.Forms.Padding(5, 0, 10, 0);
            this.bCompany.Size = new System.Drawing.Size(202, 40);
            this.bCompany.TabIndex = 52;
            this.bCompany.Text = "Company A";
            this.bCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bCompany.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bCompany.UseCompatibleTextRendering = true;
            this.bCompany.UseVisualStyleBackColor = false;
            this.bCompany.Click += new System.EventHandler(this.bCompany_Click);
            this.bCompany.MouseEnter += new System.EventHandler(this.bCompany_MouseEnter);
            this.bCompany.MouseLeave += new System.EventHandler(this.bCompany_MouseLeave);
            // 
            // splitter6
            // 
            this.splitter6.BackColor = System.Drawing.SystemColors.Menu;
            this.splitter6.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter6.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter6.Location = new System.Drawing.Point(0, 0);
            this.splitter6.Name = "splitter6";
            this.splitter6.Size = new System.Drawing.Size(202, 22);
            this.splitter6.TabIndex = 51;
            this.splitter6.TabStop = false;
            // 
            // panContentHome
            // 
            this.panContentHome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panContentHome.BackColor = System.Drawing.SystemColors.Menu;
            this.panContentHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panContentHome.Controls.Add(this.flowWidgets);
            this.panContentHome.Location = new System.Drawing.Point(0, 0);
            this.panContentHome.Name = "panContentHome";
            this.panContentHome.Size = new System.Drawing.Size(782, 706);
            this.panContentHome.TabIndex = 46;
            // 
            // flowWidgets
            // 
            this.flowWidgets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowWidgets.AutoScroll = true;
            this.flowWidgets.AutoScrollMargin = new System.Drawing.Size(10, 0);
            this.flowWidgets.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowWidgets.BackColor = System.Drawing.Color.White;
            this.flowWidgets.Location = new System.Drawing.Point(22, 22);
            this.flowWidgets.Name = "flowWidgets";
            this.flowWidgets.Size = new System.Drawing.Size(738, 684);
            this.flowWidgets.TabIndex = 0;
            this.flowWidgets.MouseEnter += new System.EventHandler(this.flowWidgets_MouseEnter);
            // 
            // ilCornerStatus
            // 
            this.ilCornerStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ilCornerStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.ilCornerStatus.TransparentColor = System.Drawing.Color.White;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cmsRightClick;
            this.notifyIcon.Text = "Dynamics Payroll Inspector";
            this.notifyIcon.Visible = true;
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_BalloonTipClicked);
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // cmsRightClick
            // 
            this.cmsRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsSeparator1,
            this.tsmiUploadData,
            this.tsmiCheckForUpdates,
            this.tsmiExit});
            this.cmsRightClick.Name = "contextMenuStrip1";
            this.cmsRightClick.Size = new System.Drawing.Size(195, 98);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(194, 22);
            this.tsmiOpen.Text = "Open Payroll Inspector";
            this.tsmiOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            // 
            // tsSeparator1
            // 
            this.tsSeparator1.Name = "tsSeparator1";
            this.tsSeparator1.Size = new System.Drawing.Size(191, 6);
            // 
            // tsmiUploadData
            // 
            this.tsmiUploadData.Name = "tsmiUploadData";
            this.tsmiUploadData.Size = new System.Drawing.Size(194, 22);
            this.tsmiUploadData.Text = "Upload Data";
            this.tsmiUploadData.Click += new System.EventHandler(this.tsmiUploadData_Click);
            // 
            // tsmiCheckForUpdates
            // 
            this.tsmiCheckForUpdates.Enabled = false;
            this.tsmiCheckForUpdates.Name = "tsmiCheckForUpdates";
            this.tsmiCheckForUpdates.Size = new System.Drawing.Size(194, 22);
            this.tsmiCheckForUpdates.Text = "Check for Updates";
            this.tsmiCheckForUpdates.Click += new System.EventHandler(this.tsmiCheckForUpdates_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(194, 22);
            this.tsmiExit.Text = "Exit";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // panWidgetSettings
            // 
            this.panWidgetSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panWidgetSettings.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panWidgetSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panWidgetSettings.Controls.Add(this.llSetFrequency);
            this.panWidgetSettings.Controls.Add(this.llAdvancedSettings);
            this.panWidgetSettings.Controls.Add(this.labSetupTrackerStats);
            this.panWidgetSettings.Controls.Add(this.panActualWidgetSettingsContainer);
            this.panWidgetSettings.Controls.Add(this.labSettingsError);
            this.panWidgetSettings.Controls.Add(this.ckEnableTracker);
            this.panWidgetSettings.Controls.Add(this.bCloseWidgetSettings);
            this.panWidgetSettings.Controls.Add(this.labWidgetSettingsTitle);
            this.panWidgetSettings.Controls.Add(this.labWidgetSettingsDescription);
            this.panWidgetSettings.Location = new System.Drawing.Point(0, 0);
            this.panWidgetSettings.Name = "panWidgetSettings";
            this.panWidgetSettings.Size = new System.Drawing.Size(782, 706);
            this.panWidgetSettings.TabIndex = 51;
            // 
            // llSetFrequency
            // 
            this.llSetFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llSetFrequency.AutoSize = true;
            this.llSetFrequency.Location = new System.Drawing.Point(512, 110);
            this.llSetFrequency.Name = "llSetFrequency";
            this.llSetFrequency.Size = new System.Drawing.Size(128, 13);
            this.llSetFrequency.TabIndex = 10;
            this.llSetFrequency.TabStop = true;
            this.llSetFrequency.Text = "Set Inspection Frequency";
            this.llSetFrequency.Visible = false;
            this.llSetFrequency.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSetFrequency_LinkClicked);
            // 
            // llAdvancedSettings
            // 
            this.llAdvancedSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llAdvancedSettings.AutoSize = true;
            this.llAdvancedSettings.Location = new System.Drawing.Point(676, 110);
            this.llAdvancedSettings.Name = "llAdvancedSettings";
            this.llAdvancedSettings.Size = new System.Drawing.Size(97, 13);
            this.llAdvancedSettings.TabIndex = 8;
            this.llAdvancedSettings.TabStop = true;
            this.llAdvancedSettings.Text = "Advanced Settings";
            this.llAdvancedSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llAdvancedSettings_LinkClicked);
            // 
            // labSetupTrackerStats
            // 
            this.labSetupTrackerStats.AutoSize = true;
            this.labSetupTrackerStats.Location = new System.Drawing.Point(19, 81);
            this.labSetupTrackerStats.Name = "labSetupTrackerStats";
            this.labSetupTrackerStats.Size = new System.Drawing.Size(187, 13);
            this.labSetupTrackerStats.TabIndex = 7;
            this.labSetupTrackerStats.Text = "This tracker last checked for alerts {0}";
            // 
            // panActualWidgetSettingsContainer
            // 
            this.panActualWidgetSettingsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panActualWidgetSettingsContainer.BackColor = System.Drawing.Color.White;
            this.panActualWidgetSettingsContainer.Location = new System.Drawing.Point(20, 125);
            this.panActualWidgetSettingsContainer.Name = "panActualWidgetSettingsContainer";
            this.panActualWidgetSettingsContainer.Size = new System.Drawing.Size(762, 581);
            this.panActualWidgetSettingsContainer.TabIndex = 4;
            // 
            // labSettingsError
            // 
            this.labSettingsError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labSettingsError.ForeColor = System.Drawing.Color.Red;
            this.labSettingsError.Location = new System.Drawing.Point(19, 44);
            this.labSettingsError.Name = "labSettingsError";
            this.labSettingsError.Size = new System.Drawing.Size(750, 29);
            this.labSettingsError.TabIndex = 6;
            // 
            // ckEnableTracker
            // 
            this.ckEnableTracker.AutoSize = true;
            this.ckEnableTracker.Location = new System.Drawing.Point(22, 108);
            this.ckEnableTracker.Name = "ckEnableTracker";
            this.ckEnableTracker.Size = new System.Drawing.Size(112, 17);
            this.ckEnableTracker.TabIndex = 5;
            this.ckEnableTracker.Text = "Tracker is Active?";
            this.ckEnableTracker.UseVisualStyleBackColor = true;
            this.ckEnableTracker.CheckedChanged += new System.EventHandler(this.ckEnable_CheckedChanged);
            // 
            // bCloseWidgetSettings
            // 
            this.bCloseWidgetSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCloseWidgetSettings.Location = new System.Drawing.Point(685, 13);
            this.bCloseWidgetSettings.Name = "bCloseWidgetSettings";
            this.bCloseWidgetSettings.Size = new System.Drawing.Size(75, 23);
            this.bCloseWidgetSettings.TabIndex = 3;
            this.bCloseWidgetSettings.Text = "Close";
            this.bCloseWidgetSettings.UseVisualStyleBackColor = true;
            this.bCloseWidgetSettings.Click += new System.EventHandler(this.bCloseWidgetSettings_Click);
            // 
            // labWidgetSettingsTitle
            // 
            this.labWidgetSettingsTitle.AutoSize = true;
            this.labWidgetSettingsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.labWidgetSettingsTitle.Location = new System.Drawing.Point(16, 8);
            this.labWidgetSettingsTitle.Name = "labWidgetSettingsTitle";
            this.labWidgetSettingsTitle.Size = new System.Drawing.Size(102, 24);
            this.labWidgetSettingsTitle.TabIndex = 2;
            this.labWidgetSettingsTitle.Text = "[] Settings";
            // 
            // labWidgetSettingsDescription
            // 
            this.labWidgetSettingsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labWidgetSettingsDescription.ForeColor = System.Drawing.Color.Black;
            this.labWidgetSettingsDescription.Location = new System.Drawing.Point(17, 41);
            this.labWidgetSettingsDescription.Name = "labWidgetSettingsDescription";
            this.labWidgetSettingsDescription.Size = new System.Drawing.Size(755, 29);
            this.labWidgetSettingsDescription.TabIndex = 9;
            this.labWidgetSettingsDescription.Visible = false;
            // 
            // panWidgetReports
            // 
            this.panWidgetReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panWidgetReports.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panWidgetReports.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panWidgetReports.Controls.Add(this.panActualReportsContainer);
            this.panWidgetReports.Controls.Add(this.btnCloseReports);
            this.panWidgetReports.Controls.Add(this.lblReportsTitle);
            this.panWidgetReports.Controls.Add(this.lblReportsDescription);
            this.panWidgetReports.Location = new System.Drawing.Point(0, 0);
            this.panWidgetReports.Name = "panWidgetReports";
            this.panWidgetReports.Size = new System.Drawing.Size(782, 706);
            this.panWidgetReports.TabIndex = 52;
            // 
            // panActualReportsContainer
            // 
            this.panActualReportsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panActualReportsContainer.BackColor = System.Drawing.Color.White;
            this.panActualReportsContainer.Location = new System.Drawing.Point(20, 81);
            this.panActualReportsContainer.Name = "panActualReportsContainer";
            this.panActualReportsContainer.Size = new System.Drawing.Size(762, 625);
            this.panActualReportsContainer.TabIndex = 4;
            // 
            // btnCloseReports
            // 
            this.btnCloseReports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseReports.Location = new System.Drawing.Point(685, 13);
            this.btnCloseReports.Name = "btnCloseReports";
            this.btnCloseReports.Size = new System.Drawing.Size(75, 23);
            this.btnCloseReports.TabIndex = 3;
            this.btnCloseReports.Text = "Close";
            this.btnCloseReports.UseVisualStyleBackColor = true;
            this.btnCloseReports.Click += new System.EventHandler(this.btnCloseReports_Click);
            // 
            // lblReportsTitle
            // 
            this.lblReportsTitle.AutoSize = true;
            this.lblReportsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblReportsTitle.Location = new System.Drawing.Point(16, 8);
            this.lblReportsTitle.Name = "lblReportsTitle";
            this.lblReportsTitle.Size = new System.Drawing.Size(100, 24);
            this.lblReportsTitle.TabIndex = 2;
            this.lblReportsTitle.Text = "[] Reports";
            // 
            // lblReportsDescription
            // 
            this.lblReportsDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReportsDescription.ForeColor = System.Drawing.Color.Black;
            this.lblReportsDescription.Location = new System.Drawing.Point(17, 41);
            this.lblReportsDescription.Name = "lblReportsDescription";
            this.lblReportsDescription.Size = new System.Drawing.Size(755, 29);
            this.lblReportsDescription.TabIndex = 9;
            // 
            // panWidgetResolutions
            // 
            this.panWidgetResolutions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panWidgetResolutions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panWidgetResolutions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panWidgetResolutions.Controls.Add(this.NU_panActualWidgetResolutionContainer);
            this.panWidgetResolutions.Controls.Add(this.bCloseWidgetResolution);
            this.panWidgetResolutions.Controls.Add(this.labWidgetResolutionTitle);
            this.panWidgetResolutions.Location = new System.Drawing.Point(0, 0);
            this.panWidgetResolutions.Name = "panWidgetResolutions";
            this.panWidgetResolutions.Size = new System.Drawing.Size(782, 706);
            this.panWidgetResolutions.TabIndex = 52;
            // 
            // NU_panActualWidgetResolutionContainer
            // 
            this.NU_panActualWidgetResolutionContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NU_panActualWidgetResolutionContainer.BackColor = System.Drawing.Color.White;
            this.NU_panActualWidgetResolutionContainer.Location = new System.Drawing.Point(20, 53);
            this.NU_panActualWidgetResolutionContainer.Name = "NU_panActualWidgetResolutionContainer";
            this.NU_panActualWidgetResolutionContainer.Size = new System.Drawing.Size(756, 648);
            this.NU_panActualWidgetResolutionContainer.TabIndex = 4;
            // 
            // bCloseWidgetResolution
            // 
            this.bCloseWidgetResolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCloseWidgetResolution.Location = new System.Drawing.Point(625, 13);
            this.bCloseWidgetResolution.Name = "bCloseWidgetResolution";
            this.bCloseWidgetResolution.Size = new System.Drawing.Size(75, 23);
            this.bCloseWidgetResolution.TabIndex = 3;
            this.bCloseWidgetResolution.Text = "Close";
            this.bCloseWidgetResolution.UseVisualStyleBackColor = true;
            this.bCloseWidgetResolution.Click += new System.EventHandler(this.bCloseWidgetResolution_Click);
            // 
            // labWidgetResolutionTitle
            // 
            this.labWidgetResolutionTitle.AutoSize = true;
            this.labWidgetResolutionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.labWidgetResolutionTitle.Location = new System.Drawing.Point(16, 8);
            this.labWidgetResolutionTitle.Name = "labWidgetResolutionTitle";
            this.labWidgetResolutionTitle.Size = new System.Drawing.Size(102, 24);
            this.labWidgetResolutionTitle.TabIndex = 2;
            this.labWidgetResolutionTitle.Text = "[] Settings";
            // 
            // cmsLeftClick
            // 
            this.cmsLeftClick.BackColor = System.Drawing.SystemColors.Control;
            this.cmsLeftClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAction,
            this.toolStripSeparator1,
            this.toolStripMenuItemOpen});
            this.cmsLeftClick.Name = "cmsLeftClick";
            this.cmsLeftClick.Size = new System.Drawing.Size(195, 54);
            this.cmsLeftClick.Paint += new System.Windows.Forms.PaintEventHandler(this.cmsLeftClick_Paint);
            this.cmsLeftClick.MouseHover += new System.EventHandler(this.cmsLeftClick_MouseHover);
            // 
            // toolStripMenuItemAction
            // 
            this.toolStripMenuItemAction.Name = "toolStripMenuItemAction";
            this.toolStripMenuItemAction.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItemAction.Text = "No Action Required";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripMenuItemOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemOpen.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.toolStripMenuItemOpen.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItemOpen.Text = "Open Payroll Inspector";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            this.toolStripMenuItemOpen.MouseEnter += new System.EventHandler(this.noHighlightToolStripMenuItem_MouseEnter);
            // 
            // localCodeIdentificationSettingsSingleton
            // 
            this.localCodeIdentificationSettingsSingleton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.localCodeIdentificationSettingsSingleton.BackColor = System.Drawing.SystemColors.Menu;
            this.localCodeIdentificationSettingsSingleton.Location = new System.Drawing.Point(0, 0);
            this.localCodeIdentificationSettingsSingleton.Name = "localCodeIdentificationSettingsSingleton";
            this.localCodeIdentificationSettingsSingleton.Size = new System.Drawing.Size(782, 706);
            this.localCodeIdentificationSettingsSingleton.TabIndex = 53;
            // 
            // reportsAuditSingleton
            // 
            this.reportsAuditSingleton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportsAuditSingleton.BackColor = System.Drawing.SystemColors.Menu;
            this.reportsAuditSingleton.Location = new System.Drawing.Point(0, 0);
            this.reportsAuditSingleton.Name = "reportsAuditSingleton";
            this.reportsAuditSingleton.Size = new System.Drawing.Size(782, 706);
            this.reportsAuditSingleton.TabIndex = 50;
            // 
            // settingsWorkLocationJursSingleton
            // 
            if (this.settingsWorkLocationJursSingleton != null)
            {
            this.settingsWorkLocationJursSingleton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsWorkLocationJursSingleton.BackColor = System.Drawing.SystemColors.Menu;
            this.settingsWorkLocationJursSingleton.Location = new System.Drawing.Point(0, 0);
            this.settingsWorkLocationJursSingleton.Name = "settingsWorkLocationJursSingleton";
            this.settingsWorkLocationJursSingleton.Size = new System.Drawing.Size(782, 706);
            this.settingsWorkLocationJursSingleton.TabIndex = 48;
            }
            // 
            // reportsHomeSingleton
            // 
            this.reportsHomeSingleton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportsHomeSingleton.BackColor = System.Drawing.SystemColors.Menu;
            this.reportsHomeSingleton.Location = new System.Drawing.Point(0, 0);
            this.reportsHomeSingleton.Name = "reportsHomeSingleton";
            this.reportsHomeSingleton.Size = new System.Drawing.Size(782, 706);
            this.reportsHomeSingleton.TabIndex = 49;
            // 
            // mainSettingsControlSingleton
            // 
            this.mainSettingsControlSingleton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainSettingsControlSingleton.AutoScroll = true;
            this.mainSettingsControlSingleton.BackColor = System.Drawing.SystemColors.Menu;
            this.mainSettingsControlSingleton.Location = new System.Drawing.Point(0, 0);
            this.mainSettingsControlSingleton.Name = "mainSettingsControlSingleton";
            this.mainSettingsControlSingleton.Size = new System.Drawing.Size(782, 706);
            this.mainSettingsControlSingleton.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(984, 730);
            this.Controls.Add(this.panWidgetReports);
            this.Controls.Add(this.panWidgetSettings);
            this.Controls.Add(this.localCodeIdentificationSettingsSingleton);
            this.Controls.Add(this.formStatusStrip);
            this.Controls.Add(this.panSideBar);
            this.Controls.Add(this.labProgramLoading);
            this.Controls.Add(this.panContentHome);
            this.Controls.Add(this.reportsAuditSingleton);
            this.Controls.Add(this.settingsWorkLocationJursSingleton);
            this.Controls.Add(this.reportsHomeSingleton);
            this.Controls.Add(this.panBlank);
            this.Controls.Add(this.panContentOldHome);
            this.Controls.Add(this.mainSettingsControlSingleton);
            this.Controls.Add(this.panWidgetResolutions);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dynamics Payroll Inspector";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseClick);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.panContentOldHome.ResumeLayout(false);
            this.panContentOldHome.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.formStatusStrip.ResumeLayout(false);
            this.formStatusStrip.PerformLayout();
            this.panSideBar.ResumeLayout(false);
            this.panSideBar.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSecureStatus)).EndInit();
            this.panContentHome.ResumeLayout(false);
            this.cmsRightClick.ResumeLayout(false);
            this.panWidgetSettings.ResumeLayout(false);
            this.panWidgetSettings.PerformLayout();
            this.panWidgetReports.ResumeLayout(false);
            this.panWidgetReports.PerformLayout();
            this.panWidgetResolutions.ResumeLayout(false);
            this.panWidgetResolutions.PerformLayout();
            this.cmsLeftClick.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panContentOldHome;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblLastRateUpdate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button bGeocode;
        private System.Windows.Forms.Label labTaxChangesHeader;
        private System.Windows.Forms.Label lblTaxRateChanges;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblLastGeoCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bUpdate;
        private System.Windows.Forms.Label labEmployeeChangesHeader;
        private System.Windows.Forms.Label lblEmployeesHired;
        private System.Windows.Forms.Label lblEmployeesWhoChangedLocations;
        private System.Windows.Forms.Label lblTotalChanges;
        private System.Windows.Forms.Button bReport;
        private System.Windows.Forms.Button bNew;
        private System.Windows.Forms.Panel panBlank;
        private MainSettingsControl mainSettingsControlSingleton;
        private System.Windows.Forms.Label labProgramLoading;
        private System.Windows.Forms.StatusStrip formStatusStrip;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Button bHome;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Button bSettings;
        private System.Windows.Forms.Button bApplicationSettings;
        private System.Windows.Forms.Button bLocalCodeIndentification;
        private System.Windows.Forms.Button bWorkLocations;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button bAuditLog;
        private System.Windows.Forms.Splitter splitter5;
        private System.Windows.Forms.Panel panSideBar;
        private System.Windows.Forms.ToolStripStatusLabel tsGPConnection;
        private System.Windows.Forms.ToolStripStatusLabel tsInternetConnection;
        private System.Windows.Forms.ToolStripStatusLabel tsRegKey;
        private System.Windows.Forms.Panel panContentHome;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pbSecureStatus;
        private System.Windows.Forms.ImageList ilCornerStatus;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private Syvetix.PayrollInspector.Geocode.GeoWorkLocationJurs settingsWorkLocationJursSingleton;
        private ReportsHome reportsHomeSingleton;
        private Syvetix.PayrollInspector.Reports.AuditLogScreen reportsAuditSingleton;
        private System.Windows.Forms.Panel panWidgetSettings;
        private System.Windows.Forms.Label labWidgetSettingsTitle;
        private System.Windows.Forms.Button bCloseWidgetSettings;
        private System.Windows.Forms.Panel panActualWidgetSettingsContainer;
        private System.Windows.Forms.Panel panWidgetResolutions;
        private System.Windows.Forms.Panel NU_panActualWidgetResolutionContainer;
        private System.Windows.Forms.Button bCloseWidgetResolution;
        private System.Windows.Forms.Label labWidgetResolutionTitle;
        private System.Windows.Forms.CheckBox ckEnableTracker;
        private System.Windows.Forms.ContextMenuStrip cmsRightClick;
        private System.Windows.Forms.ContextMenuStrip cmsLeftClick;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripSeparator tsSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiUploadData;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAction;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.Label lblLocalAlert;
        private System.Windows.Forms.Label labSettingsError;
        private System.Windows.Forms.Label lblLocationsAlert;
        private System.Windows.Forms.Splitter splitter6;
        private System.Windows.Forms.LinkLabel llAdvancedSettings;
        private System.Windows.Forms.Label labSetupTrackerStats;
        private LocalCodeIdentificationSettings localCodeIdentificationSettingsSingleton;
        private System.Windows.Forms.Label labWidgetSettingsDescription;
        private System.Windows.Forms.Panel flowWidgets;
        private System.Windows.Forms.LinkLabel llSetFrequency;
        private System.Windows.Forms.Panel panWidgetReports;
        private System.Windows.Forms.Panel panActualReportsContainer;
        private System.Windows.Forms.Button btnCloseReports;
        private System.Windows.Forms.Label lblReportsTitle;
        private System.Windows.Forms.Label lblReportsDescription;
        private System.Windows.Forms.Button bCompany;
        private System.Windows.Forms.Panel flowCompanyOptions;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheckForUpdates;
    }
}
