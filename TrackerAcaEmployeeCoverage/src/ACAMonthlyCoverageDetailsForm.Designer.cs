namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage
{
    public partial class ACAMonthlyCoverageDetailsForm : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label19;
            System.Windows.Forms.Label label20;
            System.Windows.Forms.Label label21;
            System.Windows.Forms.Label label22;
            System.Windows.Forms.Label label23;
            System.Windows.Forms.Label label24;
            System.Windows.Forms.Label label25;
            System.Windows.Forms.Label label26;
            System.Windows.Forms.Label label27;
            System.Windows.Forms.Label label28;
            System.Windows.Forms.Label label29;
            System.Windows.Forms.Label label30;
            System.Windows.Forms.Label label31;
            System.Windows.Forms.Label label32;
            System.Windows.Forms.Label label33;
            System.Windows.Forms.Label label34;
            System.Windows.Forms.Label label35;
            System.Windows.Forms.Label label36;
            System.Windows.Forms.Label label37;
            System.Windows.Forms.Label label38;
            System.Windows.Forms.Label label39;
            System.Windows.Forms.Label label40;
            System.Windows.Forms.Label label41;
            System.Windows.Forms.Label label42;
            System.Windows.Forms.Label label43;
            System.Windows.Forms.Label labelReportCompanyJan;
            System.Windows.Forms.Label labelReportCompanyFeb;
            System.Windows.Forms.Label labelReportCompanyMar;
            System.Windows.Forms.Label labelReportCompanyApr;
            System.Windows.Forms.Label labelReportCompanyMay;
            System.Windows.Forms.Label labelReportCompanyJun;
            System.Windows.Forms.Label labelReportCompanyJul;
            System.Windows.Forms.Label labelReportCompanyAug;
            System.Windows.Forms.Label labelReportCompanySep;
            System.Windows.Forms.Label labelReportCompanyOct;
            System.Windows.Forms.Label labelReportCompanyNov;
            System.Windows.Forms.Label labelReportCompanyDec;
            System.Windows.Forms.Label labelLine14Dec;
            System.Windows.Forms.Label labelLine14Nov;
            System.Windows.Forms.Label labelLine14Oct;
            System.Windows.Forms.Label labelLine14Sep;
            System.Windows.Forms.Label labelLine14Aug;
            System.Windows.Forms.Label labelLine14Jul;
            System.Windows.Forms.Label labelLine14Jun;
            System.Windows.Forms.Label labelLine14May;
            System.Windows.Forms.Label labelLine14Apr;
            System.Windows.Forms.Label labelLine14Mar;
            System.Windows.Forms.Label labelLine14Feb;
            System.Windows.Forms.Label labelLine14Jan;
            System.Windows.Forms.Label labelLine15Jan;
            System.Windows.Forms.Label labelLine15Feb;
            System.Windows.Forms.Label labelLine15Mar;
            System.Windows.Forms.Label labelLine15Apr;
            System.Windows.Forms.Label labelLine15May;
            System.Windows.Forms.Label labelLine15Jun;
            System.Windows.Forms.Label labelLine15Jul;
            System.Windows.Forms.Label labelLine15Aug;
            System.Windows.Forms.Label labelLine15Sep;
            System.Windows.Forms.Label labelLine15Oct;
            System.Windows.Forms.Label labelLine15Nov;
            System.Windows.Forms.Label labelLine15Dec;
            System.Windows.Forms.Label labelLine16Dec;
            System.Windows.Forms.Label labelLine16Nov;
            System.Windows.Forms.Label labelLine16Oct;
            System.Windows.Forms.Label labelLine16Sep;
            System.Windows.Forms.Label labelLine16Aug;
            System.Windows.Forms.Label labelLine16Jul;
            System.Windows.Forms.Label labelLine16Jun;
            System.Windows.Forms.Label labelLine16May;
            System.Windows.Forms.Label labelLine16Apr;
            System.Windows.Forms.Label labelLine16Mar;
            System.Windows.Forms.Label labelLine16Feb;
            System.Windows.Forms.Label labelLine16Jan;
            System.Windows.Forms.PictureBox pictureBoxNoCoverageRequirement;
            System.Windows.Forms.PictureBox pictureBoxNoOfferOfCoverage;
            System.Windows.Forms.PictureBox pictureBoxExpectNoOfferOfCoverage;
            System.Windows.Forms.PictureBox pictureBoxExpectCoverageToBeOffered;
            System.Windows.Forms.PictureBox pictureBoxCoverageOffered;
            System.Windows.Forms.PictureBox pictureBoxMECJan;
            System.Windows.Forms.PictureBox pictureBoxMECDepJan;
            System.Windows.Forms.PictureBox pictureBoxMVJan;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferJan;
            System.Windows.Forms.PictureBox pictureBoxMECFeb;
            System.Windows.Forms.PictureBox pictureBoxMECMar;
            System.Windows.Forms.PictureBox pictureBoxMECApr;
            System.Windows.Forms.PictureBox pictureBoxMECMay;
            System.Windows.Forms.PictureBox pictureBoxMECJun;
            System.Windows.Forms.PictureBox pictureBoxMECJul;
            System.Windows.Forms.PictureBox pictureBoxMECAug;
            System.Windows.Forms.PictureBox pictureBoxMECSep;
            System.Windows.Forms.PictureBox pictureBoxMECOct;
            System.Windows.Forms.PictureBox pictureBoxMECNov;
            System.Windows.Forms.PictureBox pictureBoxMECDec;
            System.Windows.Forms.PictureBox pictureBoxMECDepFeb;
            System.Windows.Forms.PictureBox pictureBoxMECDepMar;
            System.Windows.Forms.PictureBox pictureBoxMECDepApr;
            System.Windows.Forms.PictureBox pictureBoxMECDepMay;
            System.Windows.Forms.PictureBox pictureBoxMECDepJun;
            System.Windows.Forms.PictureBox pictureBoxMECDepJul;
            System.Windows.Forms.PictureBox pictureBoxMECDepAug;
            System.Windows.Forms.PictureBox pictureBoxMECDepSep;
            System.Windows.Forms.PictureBox pictureBoxMECDepOct;
            System.Windows.Forms.PictureBox pictureBoxMECDepNov;
            System.Windows.Forms.PictureBox pictureBoxMECDepDec;
            System.Windows.Forms.PictureBox pictureBoxMVFeb;
            System.Windows.Forms.PictureBox pictureBoxMVMar;
            System.Windows.Forms.PictureBox pictureBoxMVApr;
            System.Windows.Forms.PictureBox pictureBoxMVMay;
            System.Windows.Forms.PictureBox pictureBoxMVJun;
            System.Windows.Forms.PictureBox pictureBoxMVJul;
            System.Windows.Forms.PictureBox pictureBoxMVAug;
            System.Windows.Forms.PictureBox pictureBoxMVSep;
            System.Windows.Forms.PictureBox pictureBoxMVOct;
            System.Windows.Forms.PictureBox pictureBoxMVNov;
            System.Windows.Forms.PictureBox pictureBoxMVDec;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferFeb;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferMar;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferApr;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferMay;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferJun;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferJul;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferAug;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferSep;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferOct;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferNov;
            System.Windows.Forms.PictureBox pictureBoxAMVOfferDec;
            System.Windows.Forms.Label label1095cPartIIIDescription;
            System.Windows.Forms.Label label1095cPartIIIJan;
            System.Windows.Forms.Label label1095cPartIIIFeb;
            System.Windows.Forms.Label label1095cPartIIIMar;
            System.Windows.Forms.Label label1095cPartIIIApr;
            System.Windows.Forms.Label label1095cPartIIIMay;
            System.Windows.Forms.Label label1095cPartIIIJun;
            System.Windows.Forms.Label label1095cPartIIIJul;
            System.Windows.Forms.Label label1095cPartIIIAug;
            System.Windows.Forms.Label label1095cPartIIISep;
            System.Windows.Forms.Label label1095cPartIIIOct;
            System.Windows.Forms.Label label1095cPartIIINov;
            System.Windows.Forms.Label label1095cPartIIIDec;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpJan;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpFeb;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpMar;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpApr;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpMay;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpJun;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpJul;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpAug;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpSep;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpOct;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpNov;
            System.Windows.Forms.PictureBox pictureBox1095cPartIIIEmpDec;
            System.Windows.Forms.Panel panel1095cPartIIITableContainer;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ACAMonthlyCoverageDetailsForm));
            this.tableLayout1095cPartIII = new System.Windows.Forms.TableLayoutPanel();
            this.label1095cPartIIIEmpName = new System.Windows.Forms.Label();
            this.labelEmployeeName = new System.Windows.Forms.Label();
            this.labelCoverageStatus = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.Save = new System.Windows.Forms.Button();
            this.panMain = new System.Windows.Forms.Panel();
            this.tabControl1095C = new System.Windows.Forms.TabControl();
            this.tabPage1095CPartII = new System.Windows.Forms.TabPage();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPartII = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabelReportingCompany = new System.Windows.Forms.LinkLabel();
            this.linkLabel1095cLine14 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1095cLine15 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1095cLine16 = new System.Windows.Forms.LinkLabel();
            this.label1095cPartIIDesc = new System.Windows.Forms.Label();
            this.tabPage1095CPartIII = new System.Windows.Forms.TabPage();
            this.linkLabelAddDependent = new System.Windows.Forms.LinkLabel();
            this.panel1095C = new System.Windows.Forms.Panel();
            this.panelEmployeeCoverageRequirements = new System.Windows.Forms.Panel();
            this.tableLayoutEmployeeCoverageRequirements = new System.Windows.Forms.TableLayoutPanel();
            this.labelEmployeeCoverageRequirementsChartDescription = new System.Windows.Forms.Label();
            this.labelEmployeeCoverageRequirements = new System.Windows.Forms.Label();
            this.panelCoverages = new System.Windows.Forms.Panel();
            this.flpOfferedPlanGroupDisplay = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmployeeOnlyMonthlyCostSidebar = new System.Windows.Forms.Label();
            this.lblEnrolledSidebar = new System.Windows.Forms.Label();
            this.lblOfferedPlanGroupSidebar = new System.Windows.Forms.Label();
            this.labelEmployeeID = new System.Windows.Forms.Label();
            this.llblAddCoverageOffer = new System.Windows.Forms.LinkLabel();
            this.toolTipCoverageDetails = new System.Windows.Forms.ToolTip(this.components);
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            label43 = new System.Windows.Forms.Label();
            labelReportCompanyJan = new System.Windows.Forms.Label();
            labelReportCompanyFeb = new System.Windows.Forms.Label();
            labelReportCompanyMar = new System.Windows.Forms.Label();
            labelReportCompanyApr = new System.Windows.Forms.Label();
            labelReportCompanyMay = new System.Windows.Forms.Label();
            labelReportCompanyJun = new System.Windows.Forms.Label();
            labelReportCompanyJul = new System.Windows.Forms.Label();
            labelReportCompanyAug = new System.Windows.Forms.Label();
            labelReportCompanySep = new System.Windows.Forms.Label();
            labelReportCompanyOct = new System.Windows.Forms.Label();
            labelReportCompanyNov = new System.Windows.Forms.Label();
            labelReportCompanyDec = new System.Windows.Forms.Label();
            labelLine14Dec = new System.Windows.Forms.Label();
            labelLine14Nov = new System.Windows.Forms.Label();
            labelLine14Oct = new System.Windows.Forms.Label();
            labelLine14Sep = new System.Windows.Forms.Label();
            labelLine14Aug = new System.Windows.Forms.Label();
            labelLine14Jul = new System.Windows.Forms.Label();
            labelLine14Jun = new System.Windows.Forms.Label();
            labelLine14May = new System.Windows.Forms.Label();
            labelLine14Apr = new System.Windows.Forms.Label();
            labelLine14Mar = new System.Windows.Forms.Label();
            labelLine14Feb = new System.Windows.Forms.Label();
            labelLine14Jan = new System.Windows.Forms.Label();
            labelLine15Jan = new System.Windows.Forms.Label();
            labelLine15Feb = new System.Windows.Forms.Label();
            labelLine15Mar = new System.Windows.Forms.Label();
            labelLine15Apr = new System.Windows.Forms.Label();
            labelLine15May = new System.Windows.Forms.Label();
            labelLine15Jun = new System.Windows.Forms.Label();
            labelLine15Jul = new System.Windows.Forms.Label();
            labelLine15Aug = new System.Windows.Forms.Label();
            labelLine15Sep = new System.Windows.Forms.Label();
            labelLine15Oct = new System.Windows.Forms.Label();
            labelLine15Nov = new System.Windows.Forms.Label();
            labelLine15Dec = new System.Windows.Forms.Label();
            labelLine16Dec = new System.Windows.Forms.Label();
            labelLine16Nov = new System.Windows.Forms.Label();
            labelLine16Oct = new System.Windows.Forms.Label();
            labelLine16Sep = new System.Windows.Forms.Label();
            labelLine16Aug = new System.Windows.Forms.Label();
            labelLine16Jul = new System.Windows.Forms.Label();
            labelLine16Jun = new System.Windows.Forms.Label();
            labelLine16May = new System.Windows.Forms.Label();
            labelLine16Apr = new System.Windows.Forms.Label();
            labelLine16Mar = new System.Windows.Forms.Label();
            labelLine16Feb = new System.Windows.Forms.Label();
            labelLine16Jan = new System.Windows.Forms.Label();
            pictureBoxNoCoverageRequirement = new System.Windows.Forms.PictureBox();
            pictureBoxNoOfferOfCoverage = new System.Windows.Forms.PictureBox();
            pictureBoxExpectNoOfferOfCoverage = new System.Windows.Forms.PictureBox();
            pictureBoxExpectCoverageToBeOffered = new System.Windows.Forms.PictureBox();
            pictureBoxCoverageOffered = new System.Windows.Forms.PictureBox();
            pictureBoxMECJan = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepJan = new System.Windows.Forms.PictureBox();
            pictureBoxMVJan = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferJan = new System.Windows.Forms.PictureBox();
            pictureBoxMECFeb = new System.Windows.Forms.PictureBox();
            pictureBoxMECMar = new System.Windows.Forms.PictureBox();
            pictureBoxMECApr = new System.Windows.Forms.PictureBox();
            pictureBoxMECMay = new System.Windows.Forms.PictureBox();
            pictureBoxMECJun = new System.Windows.Forms.PictureBox();
            pictureBoxMECJul = new System.Windows.Forms.PictureBox();
            pictureBoxMECAug = new System.Windows.Forms.PictureBox();
            pictureBoxMECSep = new System.Windows.Forms.PictureBox();
            pictureBoxMECOct = new System.Windows.Forms.PictureBox();
            pictureBoxMECNov = new System.Windows.Forms.PictureBox();
            pictureBoxMECDec = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepFeb = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepMar = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepApr = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepMay = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepJun = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepJul = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepAug = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepSep = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepOct = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepNov = new System.Windows.Forms.PictureBox();
            pictureBoxMECDepDec = new System.Windows.Forms.PictureBox();
            pictureBoxMVFeb = new System.Windows.Forms.PictureBox();
            pictureBoxMVMar = new System.Windows.Forms.PictureBox();
            pictureBoxMVApr = new System.Windows.Forms.PictureBox();
            pictureBoxMVMay = new System.Windows.Forms.PictureBox();
            pictureBoxMVJun = new System.Windows.Forms.PictureBox();
            pictureBoxMVJul = new System.Windows.Forms.PictureBox();
            pictureBoxMVAug = new System.Windows.Forms.PictureBox();
            pictureBoxMVSep = new System.Windows.Forms.PictureBox();
            pictureBoxMVOct = new System.Windows.Forms.PictureBox();
            pictureBoxMVNov = new System.Windows.Forms.PictureBox();
            pictureBoxMVDec = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferFeb = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferMar = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferApr = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferMay = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferJun = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferJul = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferAug = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferSep = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferOct = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferNov = new System.Windows.Forms.PictureBox();
            pictureBoxAMVOfferDec = new System.Windows.Forms.PictureBox();
            label1095cPartIIIDescription = new System.Windows.Forms.Label();
            label1095cPartIIIJan = new System.Windows.Forms.Label();
            label1095cPartIIIFeb = new System.Windows.Forms.Label();
            label1095cPartIIIMar = new System.Windows.Forms.Label();
            label1095cPartIIIApr = new System.Windows.Forms.Label();
            label1095cPartIIIMay = new System.Windows.Forms.Label();
            label1095cPartIIIJun = new System.Windows.Forms.Label();
            label1095cPartIIIJul = new System.Windows.Forms.Label();
            label1095cPartIIIAug = new System.Windows.Forms.Label();
            label1095cPartIIISep = new System.Windows.Forms.Label();
            label1095cPartIIIOct = new System.Windows.Forms.Label();
            label1095cPartIIINov = new System.Windows.Forms.Label();
            label1095cPartIIIDec = new System.Windows.Forms.Label();
            pictureBox1095cPartIIIEmpJan = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpFeb = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpMar = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpApr = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpMay = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpJun = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpJul = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpAug = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpSep = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpOct = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpNov = new System.Windows.Forms.PictureBox();
            pictureBox1095cPartIIIEmpDec = new System.Windows.Forms.PictureBox();
            panel1095cPartIIITableContainer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxNoCoverageRequirement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxNoOfferOfCoverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxExpectNoOfferOfCoverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxExpectCoverageToBeOffered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxCoverageOffered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECJan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepJan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVJan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferJan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECFeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECMar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECApr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECMay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECJun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECJul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECAug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECSep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECOct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECNov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepFeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepMar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepApr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepMay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepJun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepJul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepAug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepSep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepOct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepNov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVFeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVMar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVApr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVMay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVJun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVJul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVAug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVSep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVOct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVNov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferFeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferMar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferApr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferMay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferJun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferJul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferAug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferSep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferOct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferNov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpJan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpFeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpMar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpApr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpMay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpJun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpJul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpAug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpSep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpOct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpNov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpDec)).BeginInit();
            panel1095cPartIIITableContainer.SuspendLayout();
            this.tableLayout1095cPartIII.SuspendLayout();
            this.panMain.SuspendLayout();
            this.tabControl1095C.SuspendLayout();
            this.tabPage1095CPartII.SuspendLayout();
            this.tableLayoutPartII.SuspendLayout();
            this.tabPage1095CPartIII.SuspendLayout();
            this.panelEmployeeCoverageRequirements.SuspendLayout();
            this.tableLayoutEmployeeCoverageRequirements.SuspendLayout();
            this.panelCoverages.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMECSelf
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(80, 66);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "labelMECSelf";
            label1.Size = new System.Drawing.Size(124, 34);
            label1.TabIndex = 0;
            label1.Text = "Minimum Essential\r\nCoverage Self";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMECDependents
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(54, 121);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "labelMECDependents";
            label2.Size = new System.Drawing.Size(150, 34);
            label2.TabIndex = 0;
            label2.Text = "Minimum Essential\r\nCoverage Dependents";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMVOffering
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(46, 184);
            label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label3.Name = "labelMVOffering";
            label3.Size = new System.Drawing.Size(158, 17);
            label3.TabIndex = 0;
            label3.Text = "Minimum Value Offering";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAffordableMVOffering
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(72, 232);
            label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label4.Name = "labelAffordableMVOffering";
            label4.Size = new System.Drawing.Size(132, 34);
            label4.TabIndex = 0;
            label4.Text = "Affordable Minimum\r\nValue Offering";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelJan
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new System.Drawing.Point(225, 19);
            label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label5.Name = "labelJan";
            label5.Size = new System.Drawing.Size(31, 17);
            label5.TabIndex = 0;
            label5.Text = "Jan";
            // 
            // labelFeb
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(290, 19);
            label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label6.Name = "labelFeb";
            label6.Size = new System.Drawing.Size(32, 17);
            label6.TabIndex = 0;
            label6.Text = "Feb";
            // 
            // labelMar
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(355, 19);
            label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label7.Name = "labelMar";
            label7.Size = new System.Drawing.Size(32, 17);
            label7.TabIndex = 0;
            label7.Text = "Mar";
            // 
            // labelApr
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new System.Drawing.Point(421, 19);
            label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label8.Name = "labelApr";
            label8.Size = new System.Drawing.Size(30, 17);
            label8.TabIndex = 0;
            label8.Text = "Apr";
            // 
            // labelMay
            // 
            label19.Anchor = System.Windows.Forms.AnchorStyles.None;
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label19.Location = new System.Drawing.Point(484, 19);
            label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label19.Name = "labelMay";
            label19.Size = new System.Drawing.Size(34, 17);
            label19.TabIndex = 0;
            label19.Text = "May";
            // 
            // labelJun
            // 
            label20.Anchor = System.Windows.Forms.AnchorStyles.None;
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label20.Location = new System.Drawing.Point(550, 19);
            label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label20.Name = "labelJun";
            label20.Size = new System.Drawing.Size(31, 17);
            label20.TabIndex = 0;
            label20.Text = "Jun";
            // 
            // labeJul
            // 
            label21.Anchor = System.Windows.Forms.AnchorStyles.None;
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label21.Location = new System.Drawing.Point(618, 19);
            label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label21.Name = "labeJul";
            label21.Size = new System.Drawing.Size(26, 17);
            label21.TabIndex = 0;
            label21.Text = "Jul";
            // 
            // labelAug
            // 
            label22.Anchor = System.Windows.Forms.AnchorStyles.None;
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label22.Location = new System.Drawing.Point(679, 19);
            label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label22.Name = "labelAug";
            label22.Size = new System.Drawing.Size(33, 17);
            label22.TabIndex = 0;
            label22.Text = "Aug";
            // 
            // labelSep
            // 
            label23.Anchor = System.Windows.Forms.AnchorStyles.None;
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label23.Location = new System.Drawing.Point(744, 19);
            label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label23.Name = "labelSep";
            label23.Size = new System.Drawing.Size(33, 17);
            label23.TabIndex = 0;
            label23.Text = "Sep";
            // 
            // labelOct
            // 
            label24.Anchor = System.Windows.Forms.AnchorStyles.None;
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label24.Location = new System.Drawing.Point(811, 19);
            label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label24.Name = "labelOct";
            label24.Size = new System.Drawing.Size(30, 17);
            label24.TabIndex = 0;
            label24.Text = "Oct";
            // 
            // labelNov
            // 
            label25.Anchor = System.Windows.Forms.AnchorStyles.None;
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label25.Location = new System.Drawing.Point(874, 19);
            label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label25.Name = "labelNov";
            label25.Size = new System.Drawing.Size(33, 17);
            label25.TabIndex = 0;
            label25.Text = "Nov";
            // 
            // labelDec
            // 
            label26.Anchor = System.Windows.Forms.AnchorStyles.None;
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label26.Location = new System.Drawing.Point(944, 19);
            label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label26.Name = "labelDec";
            label26.Size = new System.Drawing.Size(33, 17);
            label26.TabIndex = 0;
            label26.Text = "Dec";
            // 
            // labelCoverageOffered
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(21, 376);
            label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label27.Name = "labelCoverageOffered";
            label27.Size = new System.Drawing.Size(121, 17);
            label27.TabIndex = 4;
            label27.Text = "Coverage Offered";
            // 
            // labelExpectCoverageToBeOffered
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(21, 407);
            label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label28.Name = "labelExpectCoverageToBeOffered";
            label28.Size = new System.Drawing.Size(203, 17);
            label28.TabIndex = 4;
            label28.Text = "Expect Coverage to be Offered";
            // 
            // label2
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(459, 377);
            label29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label29.Name = "label2";
            label29.Size = new System.Drawing.Size(143, 17);
            label29.TabIndex = 4;
            label29.Text = "No Offer of Coverage";
            // 
            // labelExpectNoOfferOfCoverage
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(459, 404);
            label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label30.Name = "labelExpectNoOfferOfCoverage";
            label30.Size = new System.Drawing.Size(189, 17);
            label30.TabIndex = 4;
            label30.Text = "Expect No Offer of Coverage";
            // 
            // labelNoCoverageRequirement
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(829, 378);
            label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label31.Name = "labelNoCoverageRequirement";
            label31.Size = new System.Drawing.Size(176, 17);
            label31.TabIndex = 4;
            label31.Text = "No Coverage Requirement";
            // 
            // label6
            // 
            label32.Anchor = System.Windows.Forms.AnchorStyles.None;
            label32.AutoSize = true;
            label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label32.Location = new System.Drawing.Point(175, 16);
            label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label32.Name = "label6";
            label32.Size = new System.Drawing.Size(31, 17);
            label32.TabIndex = 0;
            label32.Text = "Jan";
            // 
            // label7
            // 
            label33.Anchor = System.Windows.Forms.AnchorStyles.None;
            label33.AutoSize = true;
            label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label33.Location = new System.Drawing.Point(244, 16);
            label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label33.Name = "label7";
            label33.Size = new System.Drawing.Size(32, 17);
            label33.TabIndex = 0;
            label33.Text = "Feb";
            // 
            // label8
            // 
            label34.Anchor = System.Windows.Forms.AnchorStyles.None;
            label34.AutoSize = true;
            label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label34.Location = new System.Drawing.Point(313, 16);
            label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label34.Name = "label8";
            label34.Size = new System.Drawing.Size(32, 17);
            label34.TabIndex = 0;
            label34.Text = "Mar";
            // 
            // label9
            // 
            label35.Anchor = System.Windows.Forms.AnchorStyles.None;
            label35.AutoSize = true;
            label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label35.Location = new System.Drawing.Point(383, 16);
            label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label35.Name = "label9";
            label35.Size = new System.Drawing.Size(30, 17);
            label35.TabIndex = 0;
            label35.Text = "Apr";
            // 
            // label10
            // 
            label36.Anchor = System.Windows.Forms.AnchorStyles.None;
            label36.AutoSize = true;
            label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label36.Location = new System.Drawing.Point(450, 16);
            label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label36.Name = "label10";
            label36.Size = new System.Drawing.Size(34, 17);
            label36.TabIndex = 0;
            label36.Text = "May";
            // 
            // label11
            // 
            label37.Anchor = System.Windows.Forms.AnchorStyles.None;
            label37.AutoSize = true;
            label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label37.Location = new System.Drawing.Point(520, 16);
            label37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label37.Name = "label11";
            label37.Size = new System.Drawing.Size(31, 17);
            label37.TabIndex = 0;
            label37.Text = "Jun";
            // 
            // label12
            // 
            label38.Anchor = System.Windows.Forms.AnchorStyles.None;
            label38.AutoSize = true;
            label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label38.Location = new System.Drawing.Point(592, 16);
            label38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label38.Name = "label12";
            label38.Size = new System.Drawing.Size(26, 17);
            label38.TabIndex = 0;
            label38.Text = "Jul";
            // 
            // label13
            // 
            label39.Anchor = System.Windows.Forms.AnchorStyles.None;
            label39.AutoSize = true;
            label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label39.Location = new System.Drawing.Point(657, 16);
            label39.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label39.Name = "label13";
            label39.Size = new System.Drawing.Size(33, 17);
            label39.TabIndex = 0;
            label39.Text = "Aug";
            // 
            // label14
            // 
            label40.Anchor = System.Windows.Forms.AnchorStyles.None;
            label40.AutoSize = true;
            label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label40.Location = new System.Drawing.Point(726, 16);
            label40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label40.Name = "label14";
            label40.Size = new System.Drawing.Size(33, 17);
            label40.TabIndex = 0;
            label40.Text = "Sep";
            // 
            // label15
            // 
            label41.Anchor = System.Windows.Forms.AnchorStyles.None;
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label41.Location = new System.Drawing.Point(797, 16);
            label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label41.Name = "label15";
            label41.Size = new System.Drawing.Size(30, 17);
            label41.TabIndex = 0;
            label41.Text = "Oct";
            // 
            // label16
            // 
            label42.Anchor = System.Windows.Forms.AnchorStyles.None;
            label42.AutoSize = true;
            label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label42.Location = new System.Drawing.Point(864, 16);
            label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label42.Name = "label16";
            label42.Size = new System.Drawing.Size(33, 17);
            label42.TabIndex = 0;
            label42.Text = "Nov";
            // 
            // label17
            // 
            label43.Anchor = System.Windows.Forms.AnchorStyles.None;
            label43.AutoSize = true;
            label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label43.Location = new System.Drawing.Point(939, 16);
            label43.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label43.Name = "label17";
            label43.Size = new System.Drawing.Size(33, 17);
            label43.TabIndex = 0;
            label43.Text = "Dec";
            // 
            // labelReportCompanyJan
            // 
            labelReportCompanyJan.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyJan.AutoSize = true;
            labelReportCompanyJan.Location = new System.Drawing.Point(170, 65);
            labelReportCompanyJan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyJan.Name = "labelReportCompanyJan";
            labelReportCompanyJan.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyJan.TabIndex = 5;
            labelReportCompanyJan.Text = "TWO";
            // 
            // labelReportCompanyFeb
            // 
            labelReportCompanyFeb.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyFeb.AutoSize = true;
            labelReportCompanyFeb.Location = new System.Drawing.Point(239, 65);
            labelReportCompanyFeb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyFeb.Name = "labelReportCompanyFeb";
            labelReportCompanyFeb.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyFeb.TabIndex = 5;
            labelReportCompanyFeb.Text = "TWO";
            // 
            // labelReportCompanyMar
            // 
            labelReportCompanyMar.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyMar.AutoSize = true;
            labelReportCompanyMar.Location = new System.Drawing.Point(308, 65);
            labelReportCompanyMar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyMar.Name = "labelReportCompanyMar";
            labelReportCompanyMar.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyMar.TabIndex = 5;
            labelReportCompanyMar.Text = "TWO";
            // 
            // labelReportCompanyApr
            // 
            labelReportCompanyApr.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyApr.AutoSize = true;
            labelReportCompanyApr.Location = new System.Drawing.Point(377, 65);
            labelReportCompanyApr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyApr.Name = "labelReportCompanyApr";
            labelReportCompanyApr.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyApr.TabIndex = 5;
            labelReportCompanyApr.Text = "TWO";
            // 
            // labelReportCompanyMay
            // 
            labelReportCompanyMay.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyMay.AutoSize = true;
            labelReportCompanyMay.Location = new System.Drawing.Point(446, 65);
            labelReportCompanyMay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyMay.Name = "labelReportCompanyMay";
            labelReportCompanyMay.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyMay.TabIndex = 5;
            labelReportCompanyMay.Text = "TWO";
            // 
            // labelReportCompanyJun
            // 
            labelReportCompanyJun.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyJun.AutoSize = true;
            labelReportCompanyJun.Location = new System.Drawing.Point(515, 65);
            labelReportCompanyJun.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyJun.Name = "labelReportCompanyJun";
            labelReportCompanyJun.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyJun.TabIndex = 5;
            labelReportCompanyJun.Text = "TWO";
            // 
            // labelReportCompanyJul
            // 
            labelReportCompanyJul.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyJul.AutoSize = true;
            labelReportCompanyJul.Location = new System.Drawing.Point(584, 65);
            labelReportCompanyJul.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyJul.Name = "labelReportCompanyJul";
            labelReportCompanyJul.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyJul.TabIndex = 5;
            labelReportCompanyJul.Text = "TWO";
            // 
            // labelReportCompanyAug
            // 
            labelReportCompanyAug.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyAug.AutoSize = true;
            labelReportCompanyAug.Location = new System.Drawing.Point(653, 65);
            labelReportCompanyAug.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyAug.Name = "labelReportCompanyAug";
            labelReportCompanyAug.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyAug.TabIndex = 5;
            labelReportCompanyAug.Text = "TWO";
            // 
            // labelReportCompanySep
            // 
            labelReportCompanySep.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanySep.AutoSize = true;
            labelReportCompanySep.Location = new System.Drawing.Point(722, 65);
            labelReportCompanySep.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanySep.Name = "labelReportCompanySep";
            labelReportCompanySep.Size = new System.Drawing.Size(41, 17);
            labelReportCompanySep.TabIndex = 5;
            labelReportCompanySep.Text = "TWO";
            // 
            // labelReportCompanyOct
            // 
            labelReportCompanyOct.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyOct.AutoSize = true;
            labelReportCompanyOct.Location = new System.Drawing.Point(791, 65);
            labelReportCompanyOct.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyOct.Name = "labelReportCompanyOct";
            labelReportCompanyOct.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyOct.TabIndex = 5;
            labelReportCompanyOct.Text = "TWO";
            // 
            // labelReportCompanyNov
            // 
            labelReportCompanyNov.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyNov.AutoSize = true;
            labelReportCompanyNov.Location = new System.Drawing.Point(860, 65);
            labelReportCompanyNov.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyNov.Name = "labelReportCompanyNov";
            labelReportCompanyNov.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyNov.TabIndex = 5;
            labelReportCompanyNov.Text = "TWO";
            // 
            // labelReportCompanyDec
            // 
            labelReportCompanyDec.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelReportCompanyDec.AutoSize = true;
            labelReportCompanyDec.Location = new System.Drawing.Point(935, 65);
            labelReportCompanyDec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelReportCompanyDec.Name = "labelReportCompanyDec";
            labelReportCompanyDec.Size = new System.Drawing.Size(41, 17);
            labelReportCompanyDec.TabIndex = 5;
            labelReportCompanyDec.Text = "TWO";
            // 
            // labelLine14Dec
            // 
            labelLine14Dec.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Dec.AutoSize = true;
            labelLine14Dec.Location = new System.Drawing.Point(943, 114);
            labelLine14Dec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Dec.Name = "labelLine14Dec";
            labelLine14Dec.Size = new System.Drawing.Size(25, 17);
            labelLine14Dec.TabIndex = 5;
            labelLine14Dec.Text = "1E";
            // 
            // labelLine14Nov
            // 
            labelLine14Nov.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Nov.AutoSize = true;
            labelLine14Nov.Location = new System.Drawing.Point(868, 114);
            labelLine14Nov.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Nov.Name = "labelLine14Nov";
            labelLine14Nov.Size = new System.Drawing.Size(25, 17);
            labelLine14Nov.TabIndex = 5;
            labelLine14Nov.Text = "1E";
            // 
            // labelLine14Oct
            // 
            labelLine14Oct.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Oct.AutoSize = true;
            labelLine14Oct.Location = new System.Drawing.Point(799, 114);
            labelLine14Oct.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Oct.Name = "labelLine14Oct";
            labelLine14Oct.Size = new System.Drawing.Size(25, 17);
            labelLine14Oct.TabIndex = 5;
            labelLine14Oct.Text = "1E";
            // 
            // labelLine14Sep
            // 
            labelLine14Sep.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Sep.AutoSize = true;
            labelLine14Sep.Location = new System.Drawing.Point(730, 114);
            labelLine14Sep.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Sep.Name = "labelLine14Sep";
            labelLine14Sep.Size = new System.Drawing.Size(25, 17);
            labelLine14Sep.TabIndex = 5;
            labelLine14Sep.Text = "1E";
            // 
            // labelLine14Aug
            // 
            labelLine14Aug.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Aug.AutoSize = true;
            labelLine14Aug.Location = new System.Drawing.Point(661, 114);
            labelLine14Aug.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Aug.Name = "labelLine14Aug";
            labelLine14Aug.Size = new System.Drawing.Size(25, 17);
            labelLine14Aug.TabIndex = 5;
            labelLine14Aug.Text = "1E";
            // 
            // labelLine14Jul
            // 
            labelLine14Jul.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Jul.AutoSize = true;
            labelLine14Jul.Location = new System.Drawing.Point(592, 114);
            labelLine14Jul.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Jul.Name = "labelLine14Jul";
            labelLine14Jul.Size = new System.Drawing.Size(25, 17);
            labelLine14Jul.TabIndex = 5;
            labelLine14Jul.Text = "1E";
            // 
            // labelLine14Jun
            // 
            labelLine14Jun.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Jun.AutoSize = true;
            labelLine14Jun.Location = new System.Drawing.Point(523, 114);
            labelLine14Jun.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Jun.Name = "labelLine14Jun";
            labelLine14Jun.Size = new System.Drawing.Size(25, 17);
            labelLine14Jun.TabIndex = 5;
            labelLine14Jun.Text = "1E";
            // 
            // labelLine14May
            // 
            labelLine14May.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14May.AutoSize = true;
            labelLine14May.Location = new System.Drawing.Point(454, 114);
            labelLine14May.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14May.Name = "labelLine14May";
            labelLine14May.Size = new System.Drawing.Size(25, 17);
            labelLine14May.TabIndex = 5;
            labelLine14May.Text = "1E";
            // 
            // labelLine14Apr
            // 
            labelLine14Apr.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Apr.AutoSize = true;
            labelLine14Apr.Location = new System.Drawing.Point(385, 114);
            labelLine14Apr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Apr.Name = "labelLine14Apr";
            labelLine14Apr.Size = new System.Drawing.Size(25, 17);
            labelLine14Apr.TabIndex = 5;
            labelLine14Apr.Text = "1E";
            // 
            // labelLine14Mar
            // 
            labelLine14Mar.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Mar.AutoSize = true;
            labelLine14Mar.Location = new System.Drawing.Point(316, 114);
            labelLine14Mar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Mar.Name = "labelLine14Mar";
            labelLine14Mar.Size = new System.Drawing.Size(25, 17);
            labelLine14Mar.TabIndex = 5;
            labelLine14Mar.Text = "1E";
            // 
            // labelLine14Feb
            // 
            labelLine14Feb.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Feb.AutoSize = true;
            labelLine14Feb.Location = new System.Drawing.Point(247, 114);
            labelLine14Feb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Feb.Name = "labelLine14Feb";
            labelLine14Feb.Size = new System.Drawing.Size(25, 17);
            labelLine14Feb.TabIndex = 5;
            labelLine14Feb.Text = "1E";
            // 
            // labelLine14Jan
            // 
            labelLine14Jan.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine14Jan.AutoSize = true;
            labelLine14Jan.Location = new System.Drawing.Point(178, 114);
            labelLine14Jan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine14Jan.Name = "labelLine14Jan";
            labelLine14Jan.Size = new System.Drawing.Size(25, 17);
            labelLine14Jan.TabIndex = 5;
            labelLine14Jan.Text = "1E";
            // 
            // labelLine15Jan
            // 
            labelLine15Jan.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Jan.AutoSize = true;
            labelLine15Jan.Location = new System.Drawing.Point(161, 163);
            labelLine15Jan.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Jan.Name = "labelLine15Jan";
            labelLine15Jan.Size = new System.Drawing.Size(60, 17);
            labelLine15Jan.TabIndex = 5;
            labelLine15Jan.Text = "$150.00";
            // 
            // labelLine15Feb
            // 
            labelLine15Feb.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Feb.AutoSize = true;
            labelLine15Feb.Location = new System.Drawing.Point(230, 163);
            labelLine15Feb.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Feb.Name = "labelLine15Feb";
            labelLine15Feb.Size = new System.Drawing.Size(60, 17);
            labelLine15Feb.TabIndex = 5;
            labelLine15Feb.Text = "$150.00";
            // 
            // labelLine15Mar
            // 
            labelLine15Mar.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Mar.AutoSize = true;
            labelLine15Mar.Location = new System.Drawing.Point(299, 163);
            labelLine15Mar.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Mar.Name = "labelLine15Mar";
            labelLine15Mar.Size = new System.Drawing.Size(60, 17);
            labelLine15Mar.TabIndex = 5;
            labelLine15Mar.Text = "$150.00";
            // 
            // labelLine15Apr
            // 
            labelLine15Apr.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Apr.AutoSize = true;
            labelLine15Apr.Location = new System.Drawing.Point(368, 163);
            labelLine15Apr.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Apr.Name = "labelLine15Apr";
            labelLine15Apr.Size = new System.Drawing.Size(60, 17);
            labelLine15Apr.TabIndex = 5;
            labelLine15Apr.Text = "$150.00";
            // 
            // labelLine15May
            // 
            labelLine15May.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15May.AutoSize = true;
            labelLine15May.Location = new System.Drawing.Point(437, 163);
            labelLine15May.Margin = new System.Windows.Forms.Padding(0);
            labelLine15May.Name = "labelLine15May";
            labelLine15May.Size = new System.Drawing.Size(60, 17);
            labelLine15May.TabIndex = 5;
            labelLine15May.Text = "$150.00";
            // 
            // labelLine15Jun
            // 
            labelLine15Jun.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Jun.AutoSize = true;
            labelLine15Jun.Location = new System.Drawing.Point(506, 163);
            labelLine15Jun.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Jun.Name = "labelLine15Jun";
            labelLine15Jun.Size = new System.Drawing.Size(60, 17);
            labelLine15Jun.TabIndex = 5;
            labelLine15Jun.Text = "$150.00";
            // 
            // labelLine15Jul
            // 
            labelLine15Jul.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Jul.AutoSize = true;
            labelLine15Jul.Location = new System.Drawing.Point(575, 163);
            labelLine15Jul.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Jul.Name = "labelLine15Jul";
            labelLine15Jul.Size = new System.Drawing.Size(60, 17);
            labelLine15Jul.TabIndex = 5;
            labelLine15Jul.Text = "$150.00";
            // 
            // labelLine15Aug
            // 
            labelLine15Aug.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Aug.AutoSize = true;
            labelLine15Aug.Location = new System.Drawing.Point(644, 163);
            labelLine15Aug.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Aug.Name = "labelLine15Aug";
            labelLine15Aug.Size = new System.Drawing.Size(60, 17);
            labelLine15Aug.TabIndex = 5;
            labelLine15Aug.Text = "$150.00";
            // 
            // labelLine15Sep
            // 
            labelLine15Sep.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Sep.AutoSize = true;
            labelLine15Sep.Location = new System.Drawing.Point(713, 163);
            labelLine15Sep.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Sep.Name = "labelLine15Sep";
            labelLine15Sep.Size = new System.Drawing.Size(60, 17);
            labelLine15Sep.TabIndex = 5;
            labelLine15Sep.Text = "$150.00";
            // 
            // labelLine15Oct
            // 
            labelLine15Oct.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Oct.AutoSize = true;
            labelLine15Oct.Location = new System.Drawing.Point(782, 163);
            labelLine15Oct.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Oct.Name = "labelLine15Oct";
            labelLine15Oct.Size = new System.Drawing.Size(60, 17);
            labelLine15Oct.TabIndex = 5;
            labelLine15Oct.Text = "$150.00";
            // 
            // labelLine15Nov
            // 
            labelLine15Nov.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Nov.AutoSize = true;
            labelLine15Nov.Location = new System.Drawing.Point(851, 163);
            labelLine15Nov.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Nov.Name = "labelLine15Nov";
            labelLine15Nov.Size = new System.Drawing.Size(60, 17);
            labelLine15Nov.TabIndex = 5;
            labelLine15Nov.Text = "$150.00";
            // 
            // labelLine15Dec
            // 
            labelLine15Dec.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine15Dec.AutoSize = true;
            labelLine15Dec.Location = new System.Drawing.Point(926, 163);
            labelLine15Dec.Margin = new System.Windows.Forms.Padding(0);
            labelLine15Dec.Name = "labelLine15Dec";
            labelLine15Dec.Size = new System.Drawing.Size(60, 17);
            labelLine15Dec.TabIndex = 5;
            labelLine15Dec.Text = "$150.00";
            // 
            // labelLine16Dec
            // 
            labelLine16Dec.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Dec.AutoSize = true;
            labelLine16Dec.Location = new System.Drawing.Point(943, 214);
            labelLine16Dec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Dec.Name = "labelLine16Dec";
            labelLine16Dec.Size = new System.Drawing.Size(25, 17);
            labelLine16Dec.TabIndex = 5;
            labelLine16Dec.Text = "2C";
            // 
            // labelLine16Nov
            // 
            labelLine16Nov.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Nov.AutoSize = true;
            labelLine16Nov.Location = new System.Drawing.Point(868, 214);
            labelLine16Nov.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Nov.Name = "labelLine16Nov";
            labelLine16Nov.Size = new System.Drawing.Size(25, 17);
            labelLine16Nov.TabIndex = 5;
            labelLine16Nov.Text = "2C";
            // 
            // labelLine16Oct
            // 
            labelLine16Oct.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Oct.AutoSize = true;
            labelLine16Oct.Location = new System.Drawing.Point(799, 214);
            labelLine16Oct.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Oct.Name = "labelLine16Oct";
            labelLine16Oct.Size = new System.Drawing.Size(25, 17);
            labelLine16Oct.TabIndex = 5;
            labelLine16Oct.Text = "2C";
            // 
            // labelLine16Sep
            // 
            labelLine16Sep.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Sep.AutoSize = true;
            labelLine16Sep.Location = new System.Drawing.Point(730, 214);
            labelLine16Sep.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Sep.Name = "labelLine16Sep";
            labelLine16Sep.Size = new System.Drawing.Size(25, 17);
            labelLine16Sep.TabIndex = 5;
            labelLine16Sep.Text = "2C";
            // 
            // labelLine16Aug
            // 
            labelLine16Aug.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Aug.AutoSize = true;
            labelLine16Aug.Location = new System.Drawing.Point(661, 214);
            labelLine16Aug.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Aug.Name = "labelLine16Aug";
            labelLine16Aug.Size = new System.Drawing.Size(25, 17);
            labelLine16Aug.TabIndex = 5;
            labelLine16Aug.Text = "2C";
            // 
            // labelLine16Jul
            // 
            labelLine16Jul.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Jul.AutoSize = true;
            labelLine16Jul.Location = new System.Drawing.Point(592, 214);
            labelLine16Jul.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Jul.Name = "labelLine16Jul";
            labelLine16Jul.Size = new System.Drawing.Size(25, 17);
            labelLine16Jul.TabIndex = 5;
            labelLine16Jul.Text = "2C";
            // 
            // labelLine16Jun
            // 
            labelLine16Jun.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Jun.AutoSize = true;
            labelLine16Jun.Location = new System.Drawing.Point(523, 214);
            labelLine16Jun.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Jun.Name = "labelLine16Jun";
            labelLine16Jun.Size = new System.Drawing.Size(25, 17);
            labelLine16Jun.TabIndex = 5;
            labelLine16Jun.Text = "2C";
            // 
            // labelLine16May
            // 
            labelLine16May.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16May.AutoSize = true;
            labelLine16May.Location = new System.Drawing.Point(454, 214);
            labelLine16May.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16May.Name = "labelLine16May";
            labelLine16May.Size = new System.Drawing.Size(25, 17);
            labelLine16May.TabIndex = 5;
            labelLine16May.Text = "2C";
            // 
            // labelLine16Apr
            // 
            labelLine16Apr.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Apr.AutoSize = true;
            labelLine16Apr.Location = new System.Drawing.Point(385, 214);
            labelLine16Apr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Apr.Name = "labelLine16Apr";
            labelLine16Apr.Size = new System.Drawing.Size(25, 17);
            labelLine16Apr.TabIndex = 5;
            labelLine16Apr.Text = "2C";
            // 
            // labelLine16Mar
            // 
            labelLine16Mar.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Mar.AutoSize = true;
            labelLine16Mar.Location = new System.Drawing.Point(316, 214);
            labelLine16Mar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Mar.Name = "labelLine16Mar";
            labelLine16Mar.Size = new System.Drawing.Size(25, 17);
            labelLine16Mar.TabIndex = 5;
            labelLine16Mar.Text = "2C";
            // 
            // labelLine16Feb
            // 
            labelLine16Feb.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Feb.AutoSize = true;
            labelLine16Feb.Location = new System.Drawing.Point(247, 214);
            labelLine16Feb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Feb.Name = "labelLine16Feb";
            labelLine16Feb.Size = new System.Drawing.Size(25, 17);
            labelLine16Feb.TabIndex = 5;
            labelLine16Feb.Text = "2C";
            // 
            // labelLine16Jan
            // 
            labelLine16Jan.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelLine16Jan.AutoSize = true;
            labelLine16Jan.Location = new System.Drawing.Point(178, 214);
            labelLine16Jan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            labelLine16Jan.Name = "labelLine16Jan";
            labelLine16Jan.Size = new System.Drawing.Size(25, 17);
            labelLine16Jan.TabIndex = 5;
            labelLine16Jan.Text = "2C";
            // 
            // pictureBoxNoCoverageRequirement
            // 
            pictureBoxNoCoverageRequirement.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.NoCoverageRequired;
            pictureBoxNoCoverageRequirement.Location = new System.Drawing.Point(812, 378);
            pictureBoxNoCoverageRequirement.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxNoCoverageRequirement.Name = "pictureBoxNoCoverageRequirement";
            pictureBoxNoCoverageRequirement.Size = new System.Drawing.Size(13, 13);
            pictureBoxNoCoverageRequirement.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxNoCoverageRequirement.TabIndex = 3;
            pictureBoxNoCoverageRequirement.TabStop = false;
            // 
            // pictureBoxNoOfferOfCoverage
            // 
            pictureBoxNoOfferOfCoverage.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.NoOfferOfCoverage;
            pictureBoxNoOfferOfCoverage.Location = new System.Drawing.Point(441, 378);
            pictureBoxNoOfferOfCoverage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxNoOfferOfCoverage.Name = "pictureBoxNoOfferOfCoverage";
            pictureBoxNoOfferOfCoverage.Size = new System.Drawing.Size(13, 14);
            pictureBoxNoOfferOfCoverage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxNoOfferOfCoverage.TabIndex = 3;
            pictureBoxNoOfferOfCoverage.TabStop = false;
            // 
            // pictureBoxExpectNoOfferOfCoverage
            // 
            pictureBoxExpectNoOfferOfCoverage.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.ExpectNoOfferOfCoverage;
            pictureBoxExpectNoOfferOfCoverage.Location = new System.Drawing.Point(441, 407);
            pictureBoxExpectNoOfferOfCoverage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxExpectNoOfferOfCoverage.Name = "pictureBoxExpectNoOfferOfCoverage";
            pictureBoxExpectNoOfferOfCoverage.Size = new System.Drawing.Size(13, 13);
            pictureBoxExpectNoOfferOfCoverage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxExpectNoOfferOfCoverage.TabIndex = 3;
            pictureBoxExpectNoOfferOfCoverage.TabStop = false;
            // 
            // pictureBoxExpectCoverageToBeOffered
            // 
            pictureBoxExpectCoverageToBeOffered.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.ExpectCoverageToBeOffered;
            pictureBoxExpectCoverageToBeOffered.Location = new System.Drawing.Point(5, 407);
            pictureBoxExpectCoverageToBeOffered.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxExpectCoverageToBeOffered.Name = "pictureBoxExpectCoverageToBeOffered";
            pictureBoxExpectCoverageToBeOffered.Size = new System.Drawing.Size(13, 13);
            pictureBoxExpectCoverageToBeOffered.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxExpectCoverageToBeOffered.TabIndex = 3;
            pictureBoxExpectCoverageToBeOffered.TabStop = false;
            // 
            // pictureBoxCoverageOffered
            // 
            pictureBoxCoverageOffered.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.CoverageOffered;
            pictureBoxCoverageOffered.Location = new System.Drawing.Point(5, 376);
            pictureBoxCoverageOffered.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxCoverageOffered.Name = "pictureBoxCoverageOffered";
            pictureBoxCoverageOffered.Size = new System.Drawing.Size(14, 14);
            pictureBoxCoverageOffered.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxCoverageOffered.TabIndex = 3;
            pictureBoxCoverageOffered.TabStop = false;
            // 
            // pictureBoxMECJan
            // 
            pictureBoxMECJan.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECJan.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.CoverageOffered;
            pictureBoxMECJan.Location = new System.Drawing.Point(234, 76);
            pictureBoxMECJan.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECJan.Name = "pictureBoxMECJan";
            pictureBoxMECJan.Size = new System.Drawing.Size(14, 14);
            pictureBoxMECJan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECJan.TabIndex = 1;
            pictureBoxMECJan.TabStop = false;
            // 
            // pictureBoxMECDepJan
            // 
            pictureBoxMECDepJan.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepJan.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepJan.Image")));
            pictureBoxMECDepJan.Location = new System.Drawing.Point(235, 132);
            pictureBoxMECDepJan.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepJan.Name = "pictureBoxMECDepJan";
            pictureBoxMECDepJan.Size = new System.Drawing.Size(12, 12);
            pictureBoxMECDepJan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepJan.TabIndex = 1;
            pictureBoxMECDepJan.TabStop = false;
            // 
            // pictureBoxMVJan
            // 
            pictureBoxMVJan.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVJan.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVJan.Image")));
            pictureBoxMVJan.Location = new System.Drawing.Point(235, 187);
            pictureBoxMVJan.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVJan.Name = "pictureBoxMVJan";
            pictureBoxMVJan.Size = new System.Drawing.Size(12, 12);
            pictureBoxMVJan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVJan.TabIndex = 1;
            pictureBoxMVJan.TabStop = false;
            // 
            // pictureBoxAMVOfferJan
            // 
            pictureBoxAMVOfferJan.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferJan.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferJan.Image")));
            pictureBoxAMVOfferJan.Location = new System.Drawing.Point(235, 243);
            pictureBoxAMVOfferJan.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferJan.Name = "pictureBoxAMVOfferJan";
            pictureBoxAMVOfferJan.Size = new System.Drawing.Size(12, 12);
            pictureBoxAMVOfferJan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferJan.TabIndex = 1;
            pictureBoxAMVOfferJan.TabStop = false;
            // 
            // pictureBoxMECFeb
            // 
            pictureBoxMECFeb.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECFeb.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.CoverageOffered;
            pictureBoxMECFeb.Location = new System.Drawing.Point(299, 76);
            pictureBoxMECFeb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECFeb.Name = "pictureBoxMECFeb";
            pictureBoxMECFeb.Size = new System.Drawing.Size(14, 14);
            pictureBoxMECFeb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECFeb.TabIndex = 1;
            pictureBoxMECFeb.TabStop = false;
            // 
            // pictureBoxMECMar
            // 
            pictureBoxMECMar.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECMar.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.CoverageOffered;
            pictureBoxMECMar.Location = new System.Drawing.Point(364, 76);
            pictureBoxMECMar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECMar.Name = "pictureBoxMECMar";
            pictureBoxMECMar.Size = new System.Drawing.Size(14, 14);
            pictureBoxMECMar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECMar.TabIndex = 1;
            pictureBoxMECMar.TabStop = false;
            // 
            // pictureBoxMECApr
            // 
            pictureBoxMECApr.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECApr.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.CoverageOffered;
            pictureBoxMECApr.Location = new System.Drawing.Point(429, 76);
            pictureBoxMECApr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECApr.Name = "pictureBoxMECApr";
            pictureBoxMECApr.Size = new System.Drawing.Size(14, 14);
            pictureBoxMECApr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECApr.TabIndex = 1;
            pictureBoxMECApr.TabStop = false;
            // 
            // pictureBoxMECMay
            // 
            pictureBoxMECMay.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECMay.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.CoverageOffered;
            pictureBoxMECMay.Location = new System.Drawing.Point(494, 76);
            pictureBoxMECMay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECMay.Name = "pictureBoxMECMay";
            pictureBoxMECMay.Size = new System.Drawing.Size(14, 14);
            pictureBoxMECMay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECMay.TabIndex = 1;
            pictureBoxMECMay.TabStop = false;
            // 
            // pictureBoxMECJun
            // 
            pictureBoxMECJun.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECJun.Image = global::Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.Properties.Resources.CoverageOffered;
            pictureBoxMECJun.Location = new System.Drawing.Point(559, 76);
            pictureBoxMECJun.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECJun.Name = "pictureBoxMECJun";
            pictureBoxMECJun.Size = new System.Drawing.Size(14, 14);
            pictureBoxMECJun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECJun.TabIndex = 1;
            pictureBoxMECJun.TabStop = false;
            // 
            // pictureBoxMECJul
            // 
            pictureBoxMECJul.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECJul.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECJul.Image")));
            pictureBoxMECJul.Location = new System.Drawing.Point(625, 77);
            pictureBoxMECJul.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECJul.Name = "pictureBoxMECJul";
            pictureBoxMECJul.Size = new System.Drawing.Size(12, 11);
            pictureBoxMECJul.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECJul.TabIndex = 1;
            pictureBoxMECJul.TabStop = false;
            // 
            // pictureBoxMECAug
            // 
            pictureBoxMECAug.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECAug.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECAug.Image")));
            pictureBoxMECAug.Location = new System.Drawing.Point(690, 77);
            pictureBoxMECAug.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECAug.Name = "pictureBoxMECAug";
            pictureBoxMECAug.Size = new System.Drawing.Size(12, 11);
            pictureBoxMECAug.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECAug.TabIndex = 1;
            pictureBoxMECAug.TabStop = false;
            // 
            // pictureBoxMECSep
            // 
            pictureBoxMECSep.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECSep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECSep.Image")));
            pictureBoxMECSep.Location = new System.Drawing.Point(755, 77);
            pictureBoxMECSep.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECSep.Name = "pictureBoxMECSep";
            pictureBoxMECSep.Size = new System.Drawing.Size(12, 11);
            pictureBoxMECSep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECSep.TabIndex = 1;
            pictureBoxMECSep.TabStop = false;
            // 
            // pictureBoxMECOct
            // 
            pictureBoxMECOct.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECOct.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECOct.Image")));
            pictureBoxMECOct.Location = new System.Drawing.Point(820, 77);
            pictureBoxMECOct.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECOct.Name = "pictureBoxMECOct";
            pictureBoxMECOct.Size = new System.Drawing.Size(12, 11);
            pictureBoxMECOct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECOct.TabIndex = 1;
            pictureBoxMECOct.TabStop = false;
            // 
            // pictureBoxMECNov
            // 
            pictureBoxMECNov.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECNov.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECNov.Image")));
            pictureBoxMECNov.Location = new System.Drawing.Point(885, 77);
            pictureBoxMECNov.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECNov.Name = "pictureBoxMECNov";
            pictureBoxMECNov.Size = new System.Drawing.Size(11, 11);
            pictureBoxMECNov.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECNov.TabIndex = 1;
            pictureBoxMECNov.TabStop = false;
            // 
            // pictureBoxMECDec
            // 
            pictureBoxMECDec.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDec.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDec.Image")));
            pictureBoxMECDec.Location = new System.Drawing.Point(955, 77);
            pictureBoxMECDec.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDec.Name = "pictureBoxMECDec";
            pictureBoxMECDec.Size = new System.Drawing.Size(11, 11);
            pictureBoxMECDec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDec.TabIndex = 1;
            pictureBoxMECDec.TabStop = false;
            // 
            // pictureBoxMECDepFeb
            // 
            pictureBoxMECDepFeb.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepFeb.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepFeb.Image")));
            pictureBoxMECDepFeb.Location = new System.Drawing.Point(300, 132);
            pictureBoxMECDepFeb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepFeb.Name = "pictureBoxMECDepFeb";
            pictureBoxMECDepFeb.Size = new System.Drawing.Size(12, 12);
            pictureBoxMECDepFeb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepFeb.TabIndex = 1;
            pictureBoxMECDepFeb.TabStop = false;
            // 
            // pictureBoxMECDepMar
            // 
            pictureBoxMECDepMar.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepMar.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepMar.Image")));
            pictureBoxMECDepMar.Location = new System.Drawing.Point(365, 132);
            pictureBoxMECDepMar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepMar.Name = "pictureBoxMECDepMar";
            pictureBoxMECDepMar.Size = new System.Drawing.Size(12, 12);
            pictureBoxMECDepMar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepMar.TabIndex = 1;
            pictureBoxMECDepMar.TabStop = false;
            // 
            // pictureBoxMECDepApr
            // 
            pictureBoxMECDepApr.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepApr.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepApr.Image")));
            pictureBoxMECDepApr.Location = new System.Drawing.Point(430, 132);
            pictureBoxMECDepApr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepApr.Name = "pictureBoxMECDepApr";
            pictureBoxMECDepApr.Size = new System.Drawing.Size(12, 12);
            pictureBoxMECDepApr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepApr.TabIndex = 1;
            pictureBoxMECDepApr.TabStop = false;
            // 
            // pictureBoxMECDepMay
            // 
            pictureBoxMECDepMay.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepMay.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepMay.Image")));
            pictureBoxMECDepMay.Location = new System.Drawing.Point(495, 132);
            pictureBoxMECDepMay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepMay.Name = "pictureBoxMECDepMay";
            pictureBoxMECDepMay.Size = new System.Drawing.Size(12, 12);
            pictureBoxMECDepMay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepMay.TabIndex = 1;
            pictureBoxMECDepMay.TabStop = false;
            // 
            // pictureBoxMECDepJun
            // 
            pictureBoxMECDepJun.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepJun.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepJun.Image")));
            pictureBoxMECDepJun.Location = new System.Drawing.Point(560, 132);
            pictureBoxMECDepJun.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepJun.Name = "pictureBoxMECDepJun";
            pictureBoxMECDepJun.Size = new System.Drawing.Size(12, 12);
            pictureBoxMECDepJun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepJun.TabIndex = 1;
            pictureBoxMECDepJun.TabStop = false;
            // 
            // pictureBoxMECDepJul
            // 
            pictureBoxMECDepJul.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepJul.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepJul.Image")));
            pictureBoxMECDepJul.Location = new System.Drawing.Point(625, 132);
            pictureBoxMECDepJul.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepJul.Name = "pictureBoxMECDepJul";
            pictureBoxMECDepJul.Size = new System.Drawing.Size(12, 11);
            pictureBoxMECDepJul.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepJul.TabIndex = 1;
            pictureBoxMECDepJul.TabStop = false;
            // 
            // pictureBoxMECDepAug
            // 
            pictureBoxMECDepAug.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepAug.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepAug.Image")));
            pictureBoxMECDepAug.Location = new System.Drawing.Point(690, 132);
            pictureBoxMECDepAug.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepAug.Name = "pictureBoxMECDepAug";
            pictureBoxMECDepAug.Size = new System.Drawing.Size(12, 11);
            pictureBoxMECDepAug.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepAug.TabIndex = 1;
            pictureBoxMECDepAug.TabStop = false;
            // 
            // pictureBoxMECDepSep
            // 
            pictureBoxMECDepSep.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepSep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepSep.Image")));
            pictureBoxMECDepSep.Location = new System.Drawing.Point(755, 132);
            pictureBoxMECDepSep.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepSep.Name = "pictureBoxMECDepSep";
            pictureBoxMECDepSep.Size = new System.Drawing.Size(12, 11);
            pictureBoxMECDepSep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepSep.TabIndex = 1;
            pictureBoxMECDepSep.TabStop = false;
            // 
            // pictureBoxMECDepOct
            // 
            pictureBoxMECDepOct.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepOct.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepOct.Image")));
            pictureBoxMECDepOct.Location = new System.Drawing.Point(820, 132);
            pictureBoxMECDepOct.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepOct.Name = "pictureBoxMECDepOct";
            pictureBoxMECDepOct.Size = new System.Drawing.Size(12, 11);
            pictureBoxMECDepOct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepOct.TabIndex = 1;
            pictureBoxMECDepOct.TabStop = false;
            // 
            // pictureBoxMECDepNov
            // 
            pictureBoxMECDepNov.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepNov.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepNov.Image")));
            pictureBoxMECDepNov.Location = new System.Drawing.Point(885, 132);
            pictureBoxMECDepNov.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepNov.Name = "pictureBoxMECDepNov";
            pictureBoxMECDepNov.Size = new System.Drawing.Size(11, 11);
            pictureBoxMECDepNov.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepNov.TabIndex = 1;
            pictureBoxMECDepNov.TabStop = false;
            // 
            // pictureBoxMECDepDec
            // 
            pictureBoxMECDepDec.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMECDepDec.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMECDepDec.Image")));
            pictureBoxMECDepDec.Location = new System.Drawing.Point(955, 132);
            pictureBoxMECDepDec.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMECDepDec.Name = "pictureBoxMECDepDec";
            pictureBoxMECDepDec.Size = new System.Drawing.Size(11, 11);
            pictureBoxMECDepDec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMECDepDec.TabIndex = 1;
            pictureBoxMECDepDec.TabStop = false;
            // 
            // pictureBoxMVFeb
            // 
            pictureBoxMVFeb.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVFeb.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVFeb.Image")));
            pictureBoxMVFeb.Location = new System.Drawing.Point(300, 187);
            pictureBoxMVFeb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVFeb.Name = "pictureBoxMVFeb";
            pictureBoxMVFeb.Size = new System.Drawing.Size(12, 12);
            pictureBoxMVFeb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVFeb.TabIndex = 1;
            pictureBoxMVFeb.TabStop = false;
            // 
            // pictureBoxMVMar
            // 
            pictureBoxMVMar.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVMar.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVMar.Image")));
            pictureBoxMVMar.Location = new System.Drawing.Point(365, 187);
            pictureBoxMVMar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVMar.Name = "pictureBoxMVMar";
            pictureBoxMVMar.Size = new System.Drawing.Size(12, 12);
            pictureBoxMVMar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVMar.TabIndex = 1;
            pictureBoxMVMar.TabStop = false;
            // 
            // pictureBoxMVApr
            // 
            pictureBoxMVApr.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVApr.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVApr.Image")));
            pictureBoxMVApr.Location = new System.Drawing.Point(430, 187);
            pictureBoxMVApr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVApr.Name = "pictureBoxMVApr";
            pictureBoxMVApr.Size = new System.Drawing.Size(12, 12);
            pictureBoxMVApr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVApr.TabIndex = 1;
            pictureBoxMVApr.TabStop = false;
            // 
            // pictureBoxMVMay
            // 
            pictureBoxMVMay.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVMay.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVMay.Image")));
            pictureBoxMVMay.Location = new System.Drawing.Point(495, 187);
            pictureBoxMVMay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVMay.Name = "pictureBoxMVMay";
            pictureBoxMVMay.Size = new System.Drawing.Size(12, 12);
            pictureBoxMVMay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVMay.TabIndex = 1;
            pictureBoxMVMay.TabStop = false;
            // 
            // pictureBoxMVJun
            // 
            pictureBoxMVJun.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVJun.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVJun.Image")));
            pictureBoxMVJun.Location = new System.Drawing.Point(560, 187);
            pictureBoxMVJun.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVJun.Name = "pictureBoxMVJun";
            pictureBoxMVJun.Size = new System.Drawing.Size(12, 12);
            pictureBoxMVJun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVJun.TabIndex = 1;
            pictureBoxMVJun.TabStop = false;
            // 
            // pictureBoxMVJul
            // 
            pictureBoxMVJul.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVJul.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVJul.Image")));
            pictureBoxMVJul.Location = new System.Drawing.Point(625, 187);
            pictureBoxMVJul.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVJul.Name = "pictureBoxMVJul";
            pictureBoxMVJul.Size = new System.Drawing.Size(12, 11);
            pictureBoxMVJul.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVJul.TabIndex = 1;
            pictureBoxMVJul.TabStop = false;
            // 
            // pictureBoxMVAug
            // 
            pictureBoxMVAug.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVAug.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVAug.Image")));
            pictureBoxMVAug.Location = new System.Drawing.Point(690, 187);
            pictureBoxMVAug.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVAug.Name = "pictureBoxMVAug";
            pictureBoxMVAug.Size = new System.Drawing.Size(12, 11);
            pictureBoxMVAug.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVAug.TabIndex = 1;
            pictureBoxMVAug.TabStop = false;
            // 
            // pictureBoxMVSep
            // 
            pictureBoxMVSep.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVSep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVSep.Image")));
            pictureBoxMVSep.Location = new System.Drawing.Point(755, 187);
            pictureBoxMVSep.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVSep.Name = "pictureBoxMVSep";
            pictureBoxMVSep.Size = new System.Drawing.Size(12, 11);
            pictureBoxMVSep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVSep.TabIndex = 1;
            pictureBoxMVSep.TabStop = false;
            // 
            // pictureBoxMVOct
            // 
            pictureBoxMVOct.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVOct.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVOct.Image")));
            pictureBoxMVOct.Location = new System.Drawing.Point(820, 187);
            pictureBoxMVOct.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVOct.Name = "pictureBoxMVOct";
            pictureBoxMVOct.Size = new System.Drawing.Size(12, 11);
            pictureBoxMVOct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVOct.TabIndex = 1;
            pictureBoxMVOct.TabStop = false;
            // 
            // pictureBoxMVNov
            // 
            pictureBoxMVNov.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVNov.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVNov.Image")));
            pictureBoxMVNov.Location = new System.Drawing.Point(885, 187);
            pictureBoxMVNov.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVNov.Name = "pictureBoxMVNov";
            pictureBoxMVNov.Size = new System.Drawing.Size(11, 11);
            pictureBoxMVNov.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVNov.TabIndex = 1;
            pictureBoxMVNov.TabStop = false;
            // 
            // pictureBoxMVDec
            // 
            pictureBoxMVDec.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxMVDec.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMVDec.Image")));
            pictureBoxMVDec.Location = new System.Drawing.Point(955, 187);
            pictureBoxMVDec.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxMVDec.Name = "pictureBoxMVDec";
            pictureBoxMVDec.Size = new System.Drawing.Size(11, 11);
            pictureBoxMVDec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxMVDec.TabIndex = 1;
            pictureBoxMVDec.TabStop = false;
            // 
            // pictureBoxAMVOfferFeb
            // 
            pictureBoxAMVOfferFeb.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferFeb.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferFeb.Image")));
            pictureBoxAMVOfferFeb.Location = new System.Drawing.Point(300, 243);
            pictureBoxAMVOfferFeb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferFeb.Name = "pictureBoxAMVOfferFeb";
            pictureBoxAMVOfferFeb.Size = new System.Drawing.Size(12, 12);
            pictureBoxAMVOfferFeb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferFeb.TabIndex = 1;
            pictureBoxAMVOfferFeb.TabStop = false;
            // 
            // pictureBoxAMVOfferMar
            // 
            pictureBoxAMVOfferMar.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferMar.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferMar.Image")));
            pictureBoxAMVOfferMar.Location = new System.Drawing.Point(365, 243);
            pictureBoxAMVOfferMar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferMar.Name = "pictureBoxAMVOfferMar";
            pictureBoxAMVOfferMar.Size = new System.Drawing.Size(12, 12);
            pictureBoxAMVOfferMar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferMar.TabIndex = 1;
            pictureBoxAMVOfferMar.TabStop = false;
            // 
            // pictureBoxAMVOfferApr
            // 
            pictureBoxAMVOfferApr.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferApr.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferApr.Image")));
            pictureBoxAMVOfferApr.Location = new System.Drawing.Point(430, 243);
            pictureBoxAMVOfferApr.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferApr.Name = "pictureBoxAMVOfferApr";
            pictureBoxAMVOfferApr.Size = new System.Drawing.Size(12, 12);
            pictureBoxAMVOfferApr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferApr.TabIndex = 1;
            pictureBoxAMVOfferApr.TabStop = false;
            // 
            // pictureBoxAMVOfferMay
            // 
            pictureBoxAMVOfferMay.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferMay.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferMay.Image")));
            pictureBoxAMVOfferMay.Location = new System.Drawing.Point(495, 243);
            pictureBoxAMVOfferMay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferMay.Name = "pictureBoxAMVOfferMay";
            pictureBoxAMVOfferMay.Size = new System.Drawing.Size(12, 12);
            pictureBoxAMVOfferMay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferMay.TabIndex = 1;
            pictureBoxAMVOfferMay.TabStop = false;
            // 
            // pictureBoxAMVOfferJun
            // 
            pictureBoxAMVOfferJun.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferJun.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferJun.Image")));
            pictureBoxAMVOfferJun.Location = new System.Drawing.Point(560, 243);
            pictureBoxAMVOfferJun.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferJun.Name = "pictureBoxAMVOfferJun";
            pictureBoxAMVOfferJun.Size = new System.Drawing.Size(12, 12);
            pictureBoxAMVOfferJun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferJun.TabIndex = 1;
            pictureBoxAMVOfferJun.TabStop = false;
            // 
            // pictureBoxAMVOfferJul
            // 
            pictureBoxAMVOfferJul.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferJul.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferJul.Image")));
            pictureBoxAMVOfferJul.Location = new System.Drawing.Point(625, 244);
            pictureBoxAMVOfferJul.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferJul.Name = "pictureBoxAMVOfferJul";
            pictureBoxAMVOfferJul.Size = new System.Drawing.Size(12, 11);
            pictureBoxAMVOfferJul.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferJul.TabIndex = 1;
            pictureBoxAMVOfferJul.TabStop = false;
            // 
            // pictureBoxAMVOfferAug
            // 
            pictureBoxAMVOfferAug.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferAug.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferAug.Image")));
            pictureBoxAMVOfferAug.Location = new System.Drawing.Point(690, 244);
            pictureBoxAMVOfferAug.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferAug.Name = "pictureBoxAMVOfferAug";
            pictureBoxAMVOfferAug.Size = new System.Drawing.Size(12, 11);
            pictureBoxAMVOfferAug.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferAug.TabIndex = 1;
            pictureBoxAMVOfferAug.TabStop = false;
            // 
            // pictureBoxAMVOfferSep
            // 
            pictureBoxAMVOfferSep.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferSep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferSep.Image")));
            pictureBoxAMVOfferSep.Location = new System.Drawing.Point(755, 244);
            pictureBoxAMVOfferSep.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferSep.Name = "pictureBoxAMVOfferSep";
            pictureBoxAMVOfferSep.Size = new System.Drawing.Size(12, 11);
            pictureBoxAMVOfferSep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferSep.TabIndex = 1;
            pictureBoxAMVOfferSep.TabStop = false;
            // 
            // pictureBoxAMVOfferOct
            // 
            pictureBoxAMVOfferOct.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferOct.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferOct.Image")));
            pictureBoxAMVOfferOct.Location = new System.Drawing.Point(820, 244);
            pictureBoxAMVOfferOct.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferOct.Name = "pictureBoxAMVOfferOct";
            pictureBoxAMVOfferOct.Size = new System.Drawing.Size(12, 11);
            pictureBoxAMVOfferOct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferOct.TabIndex = 1;
            pictureBoxAMVOfferOct.TabStop = false;
            // 
            // pictureBoxAMVOfferNov
            // 
            pictureBoxAMVOfferNov.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferNov.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferNov.Image")));
            pictureBoxAMVOfferNov.Location = new System.Drawing.Point(885, 244);
            pictureBoxAMVOfferNov.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferNov.Name = "pictureBoxAMVOfferNov";
            pictureBoxAMVOfferNov.Size = new System.Drawing.Size(11, 11);
            pictureBoxAMVOfferNov.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferNov.TabIndex = 1;
            pictureBoxAMVOfferNov.TabStop = false;
            // 
            // pictureBoxAMVOfferDec
            // 
            pictureBoxAMVOfferDec.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxAMVOfferDec.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAMVOfferDec.Image")));
            pictureBoxAMVOfferDec.Location = new System.Drawing.Point(955, 244);
            pictureBoxAMVOfferDec.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pictureBoxAMVOfferDec.Name = "pictureBoxAMVOfferDec";
            pictureBoxAMVOfferDec.Size = new System.Drawing.Size(11, 11);
            pictureBoxAMVOfferDec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBoxAMVOfferDec.TabIndex = 1;
            pictureBoxAMVOfferDec.TabStop = false;
            // 
            // label1095cPartIIIDescription
            // 
            label1095cPartIIIDescription.AutoSize = true;
            label1095cPartIIIDescription.Location = new System.Drawing.Point(5, 2);
            label1095cPartIIIDescription.MaximumSize = new System.Drawing.Size(997, 0);
            label1095cPartIIIDescription.Name = "label1095cPartIIIDescription";
            label1095cPartIIIDescription.Size = new System.Drawing.Size(996, 51);
            label1095cPartIIIDescription.TabIndex = 1;
            label1095cPartIIIDescription.Text = resources.GetString("label1095cPartIIIDescription.Text");
            // 
            // label1095cPartIIIJan
            // 
            label1095cPartIIIJan.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIIJan.AutoSize = true;
            label1095cPartIIIJan.Location = new System.Drawing.Point(169, 5);
            label1095cPartIIIJan.Name = "label1095cPartIIIJan";
            label1095cPartIIIJan.Size = new System.Drawing.Size(31, 17);
            label1095cPartIIIJan.TabIndex = 0;
            label1095cPartIIIJan.Text = "Jan";
            // 
            // label1095cPartIIIFeb
            // 
            label1095cPartIIIFeb.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIIFeb.AutoSize = true;
            label1095cPartIIIFeb.Location = new System.Drawing.Point(238, 5);
            label1095cPartIIIFeb.Name = "label1095cPartIIIFeb";
            label1095cPartIIIFeb.Size = new System.Drawing.Size(32, 17);
            label1095cPartIIIFeb.TabIndex = 0;
            label1095cPartIIIFeb.Text = "Feb";
            // 
            // label1095cPartIIIMar
            // 
            label1095cPartIIIMar.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIIMar.AutoSize = true;
            label1095cPartIIIMar.Location = new System.Drawing.Point(307, 5);
            label1095cPartIIIMar.Name = "label1095cPartIIIMar";
            label1095cPartIIIMar.Size = new System.Drawing.Size(32, 17);
            label1095cPartIIIMar.TabIndex = 0;
            label1095cPartIIIMar.Text = "Mar";
            // 
            // label1095cPartIIIApr
            // 
            label1095cPartIIIApr.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIIApr.AutoSize = true;
            label1095cPartIIIApr.Location = new System.Drawing.Point(377, 5);
            label1095cPartIIIApr.Name = "label1095cPartIIIApr";
            label1095cPartIIIApr.Size = new System.Drawing.Size(30, 17);
            label1095cPartIIIApr.TabIndex = 0;
            label1095cPartIIIApr.Text = "Apr";
            // 
            // label1095cPartIIIMay
            // 
            label1095cPartIIIMay.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIIMay.AutoSize = true;
            label1095cPartIIIMay.Location = new System.Drawing.Point(444, 5);
            label1095cPartIIIMay.Name = "label1095cPartIIIMay";
            label1095cPartIIIMay.Size = new System.Drawing.Size(34, 17);
            label1095cPartIIIMay.TabIndex = 0;
            label1095cPartIIIMay.Text = "May";
            // 
            // label1095cPartIIIJun
            // 
            label1095cPartIIIJun.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIIJun.AutoSize = true;
            label1095cPartIIIJun.Location = new System.Drawing.Point(514, 5);
            label1095cPartIIIJun.Name = "label1095cPartIIIJun";
            label1095cPartIIIJun.Size = new System.Drawing.Size(31, 17);
            label1095cPartIIIJun.TabIndex = 0;
            label1095cPartIIIJun.Text = "Jun";
            // 
            // label1095cPartIIIJul
            // 
            label1095cPartIIIJul.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIIJul.AutoSize = true;
            label1095cPartIIIJul.Location = new System.Drawing.Point(586, 5);
            label1095cPartIIIJul.Name = "label1095cPartIIIJul";
            label1095cPartIIIJul.Size = new System.Drawing.Size(26, 17);
            label1095cPartIIIJul.TabIndex = 0;
            label1095cPartIIIJul.Text = "Jul";
            // 
            // label1095cPartIIIAug
            // 
            label1095cPartIIIAug.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIIAug.AutoSize = true;
            label1095cPartIIIAug.Location = new System.Drawing.Point(651, 5);
            label1095cPartIIIAug.Name = "label1095cPartIIIAug";
            label1095cPartIIIAug.Size = new System.Drawing.Size(33, 17);
            label1095cPartIIIAug.TabIndex = 0;
            label1095cPartIIIAug.Text = "Aug";
            // 
            // label1095cPartIIISep
            // 
            label1095cPartIIISep.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIISep.AutoSize = true;
            label1095cPartIIISep.Location = new System.Drawing.Point(720, 5);
            label1095cPartIIISep.Name = "label1095cPartIIISep";
            label1095cPartIIISep.Size = new System.Drawing.Size(33, 17);
            label1095cPartIIISep.TabIndex = 0;
            label1095cPartIIISep.Text = "Sep";
            // 
            // label1095cPartIIIOct
            // 
            label1095cPartIIIOct.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIIOct.AutoSize = true;
            label1095cPartIIIOct.Location = new System.Drawing.Point(791, 5);
            label1095cPartIIIOct.Name = "label1095cPartIIIOct";
            label1095cPartIIIOct.Size = new System.Drawing.Size(30, 17);
            label1095cPartIIIOct.TabIndex = 0;
            label1095cPartIIIOct.Text = "Oct";
            // 
            // label1095cPartIIINov
            // 
            label1095cPartIIINov.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIINov.AutoSize = true;
            label1095cPartIIINov.Location = new System.Drawing.Point(858, 5);
            label1095cPartIIINov.Name = "label1095cPartIIINov";
            label1095cPartIIINov.Size = new System.Drawing.Size(33, 17);
            label1095cPartIIINov.TabIndex = 0;
            label1095cPartIIINov.Text = "Nov";
            // 
            // label1095cPartIIIDec
            // 
            label1095cPartIIIDec.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1095cPartIIIDec.AutoSize = true;
            label1095cPartIIIDec.Location = new System.Drawing.Point(930, 5);
            label1095cPartIIIDec.Name = "label1095cPartIIIDec";
            label1095cPartIIIDec.Size = new System.Drawing.Size(33, 17);
            label1095cPartIIIDec.TabIndex = 0;
            label1095cPartIIIDec.Text = "Dec";
            // 
            // pictureBox1095cPartIIIEmpJan
            // 
            pictureBox1095cPartIIIEmpJan.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpJan.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpJan.Image")));
            pictureBox1095cPartIIIEmpJan.Location = new System.Drawing.Point(177, 33);
            pictureBox1095cPartIIIEmpJan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpJan.Name = "pictureBox1095cPartIIIEmpJan";
            pictureBox1095cPartIIIEmpJan.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpJan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpJan.TabIndex = 1;
            pictureBox1095cPartIIIEmpJan.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpFeb
            // 
            pictureBox1095cPartIIIEmpFeb.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpFeb.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpFeb.Image")));
            pictureBox1095cPartIIIEmpFeb.Location = new System.Drawing.Point(246, 33);
            pictureBox1095cPartIIIEmpFeb.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpFeb.Name = "pictureBox1095cPartIIIEmpFeb";
            pictureBox1095cPartIIIEmpFeb.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpFeb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpFeb.TabIndex = 1;
            pictureBox1095cPartIIIEmpFeb.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpMar
            // 
            pictureBox1095cPartIIIEmpMar.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpMar.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpMar.Image")));
            pictureBox1095cPartIIIEmpMar.Location = new System.Drawing.Point(315, 33);
            pictureBox1095cPartIIIEmpMar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpMar.Name = "pictureBox1095cPartIIIEmpMar";
            pictureBox1095cPartIIIEmpMar.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpMar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpMar.TabIndex = 1;
            pictureBox1095cPartIIIEmpMar.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpApr
            // 
            pictureBox1095cPartIIIEmpApr.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpApr.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpApr.Image")));
            pictureBox1095cPartIIIEmpApr.Location = new System.Drawing.Point(384, 33);
            pictureBox1095cPartIIIEmpApr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpApr.Name = "pictureBox1095cPartIIIEmpApr";
            pictureBox1095cPartIIIEmpApr.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpApr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpApr.TabIndex = 1;
            pictureBox1095cPartIIIEmpApr.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpMay
            // 
            pictureBox1095cPartIIIEmpMay.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpMay.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpMay.Image")));
            pictureBox1095cPartIIIEmpMay.Location = new System.Drawing.Point(453, 33);
            pictureBox1095cPartIIIEmpMay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpMay.Name = "pictureBox1095cPartIIIEmpMay";
            pictureBox1095cPartIIIEmpMay.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpMay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpMay.TabIndex = 1;
            pictureBox1095cPartIIIEmpMay.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpJun
            // 
            pictureBox1095cPartIIIEmpJun.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpJun.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpJun.Image")));
            pictureBox1095cPartIIIEmpJun.Location = new System.Drawing.Point(522, 33);
            pictureBox1095cPartIIIEmpJun.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpJun.Name = "pictureBox1095cPartIIIEmpJun";
            pictureBox1095cPartIIIEmpJun.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpJun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpJun.TabIndex = 1;
            pictureBox1095cPartIIIEmpJun.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpJul
            // 
            pictureBox1095cPartIIIEmpJul.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpJul.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpJul.Image")));
            pictureBox1095cPartIIIEmpJul.Location = new System.Drawing.Point(591, 33);
            pictureBox1095cPartIIIEmpJul.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpJul.Name = "pictureBox1095cPartIIIEmpJul";
            pictureBox1095cPartIIIEmpJul.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpJul.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpJul.TabIndex = 1;
            pictureBox1095cPartIIIEmpJul.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpAug
            // 
            pictureBox1095cPartIIIEmpAug.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpAug.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpAug.Image")));
            pictureBox1095cPartIIIEmpAug.Location = new System.Drawing.Point(660, 33);
            pictureBox1095cPartIIIEmpAug.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpAug.Name = "pictureBox1095cPartIIIEmpAug";
            pictureBox1095cPartIIIEmpAug.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpAug.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpAug.TabIndex = 1;
            pictureBox1095cPartIIIEmpAug.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpSep
            // 
            pictureBox1095cPartIIIEmpSep.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpSep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpSep.Image")));
            pictureBox1095cPartIIIEmpSep.Location = new System.Drawing.Point(729, 33);
            pictureBox1095cPartIIIEmpSep.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpSep.Name = "pictureBox1095cPartIIIEmpSep";
            pictureBox1095cPartIIIEmpSep.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpSep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpSep.TabIndex = 1;
            pictureBox1095cPartIIIEmpSep.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpOct
            // 
            pictureBox1095cPartIIIEmpOct.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpOct.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpOct.Image")));
            pictureBox1095cPartIIIEmpOct.Location = new System.Drawing.Point(798, 33);
            pictureBox1095cPartIIIEmpOct.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpOct.Name = "pictureBox1095cPartIIIEmpOct";
            pictureBox1095cPartIIIEmpOct.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpOct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpOct.TabIndex = 1;
            pictureBox1095cPartIIIEmpOct.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpNov
            // 
            pictureBox1095cPartIIIEmpNov.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpNov.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpNov.Image")));
            pictureBox1095cPartIIIEmpNov.Location = new System.Drawing.Point(867, 33);
            pictureBox1095cPartIIIEmpNov.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpNov.Name = "pictureBox1095cPartIIIEmpNov";
            pictureBox1095cPartIIIEmpNov.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpNov.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpNov.TabIndex = 1;
            pictureBox1095cPartIIIEmpNov.TabStop = false;
            // 
            // pictureBox1095cPartIIIEmpDec
            // 
            pictureBox1095cPartIIIEmpDec.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBox1095cPartIIIEmpDec.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1095cPartIIIEmpDec.Image")));
            pictureBox1095cPartIIIEmpDec.Location = new System.Drawing.Point(938, 33);
            pictureBox1095cPartIIIEmpDec.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            pictureBox1095cPartIIIEmpDec.Name = "pictureBox1095cPartIIIEmpDec";
            pictureBox1095cPartIIIEmpDec.Size = new System.Drawing.Size(16, 16);
            pictureBox1095cPartIIIEmpDec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1095cPartIIIEmpDec.TabIndex = 1;
            pictureBox1095cPartIIIEmpDec.TabStop = false;
            // 
            // panel1095cPartIIITableContainer
            // 
            panel1095cPartIIITableContainer.AutoScroll = true;
            panel1095cPartIIITableContainer.BackColor = System.Drawing.SystemColors.Window;
            panel1095cPartIIITableContainer.Controls.Add(this.tableLayout1095cPartIII);
            panel1095cPartIIITableContainer.Location = new System.Drawing.Point(9, 63);
            panel1095cPartIIITableContainer.Margin = new System.Windows.Forms.Padding(0);
            panel1095cPartIIITableContainer.Name = "panel1095cPartIIITableContainer";
            panel1095cPartIIITableContainer.Size = new System.Drawing.Size(984, 223);
            panel1095cPartIIITableContainer.TabIndex = 2;
            // 
            // tableLayout1095cPartIII
            // 
            this.tableLayout1095cPartIII.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayout1095cPartIII.ColumnCount = 13;
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIIJan, 1, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIIFeb, 2, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIIMar, 3, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIIApr, 4, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIIMay, 5, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIIJun, 6, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIIJul, 7, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIIAug, 8, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIISep, 9, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIIOct, 10, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIINov, 11, 0);
            this.tableLayout1095cPartIII.Controls.Add(label1095cPartIIIDec, 12, 0);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpJan, 1, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpFeb, 2, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpMar, 3, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpApr, 4, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpMay, 5, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpJun, 6, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpJul, 7, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpAug, 8, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpSep, 9, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpOct, 10, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpNov, 11, 1);
            this.tableLayout1095cPartIII.Controls.Add(pictureBox1095cPartIIIEmpDec, 12, 1);
            this.tableLayout1095cPartIII.Controls.Add(this.label1095cPartIIIEmpName, 0, 1);
            this.tableLayout1095cPartIII.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayout1095cPartIII.Location = new System.Drawing.Point(0, 0);
            this.tableLayout1095cPartIII.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayout1095cPartIII.Name = "tableLayout1095cPartIII";
            this.tableLayout1095cPartIII.RowCount = 2;
            this.tableLayout1095cPartIII.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayout1095cPartIII.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayout1095cPartIII.Size = new System.Drawing.Size(984, 57);
            this.tableLayout1095cPartIII.TabIndex = 0;
            // 
            // label1095cPartIIIEmpName
            // 
            this.label1095cPartIIIEmpName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1095cPartIIIEmpName.AutoSize = true;
            this.label1095cPartIIIEmpName.Location = new System.Drawing.Point(22, 33);
            this.label1095cPartIIIEmpName.Name = "label1095cPartIIIEmpName";
            this.label1095cPartIIIEmpName.Size = new System.Drawing.Size(107, 17);
            this.label1095cPartIIIEmpName.TabIndex = 2;
            this.label1095cPartIIIEmpName.Text = "EmployeeName";
            // 
            // labelEmployeeName
            // 
            this.labelEmployeeName.AutoSize = true;
            this.labelEmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmployeeName.Location = new System.Drawing.Point(16, 7);
            this.labelEmployeeName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEmployeeName.Name = "labelEmployeeName";
            this.labelEmployeeName.Size = new System.Drawing.Size(144, 20);
            this.labelEmployeeName.TabIndex = 1;
            this.labelEmployeeName.Text = "Employee Name";
            // 
            // labelCoverageStatus
            // 
            this.labelCoverageStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCoverageStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCoverageStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(121)))), ((int)(((byte)(34)))));
            this.labelCoverageStatus.Location = new System.Drawing.Point(571, 7);
            this.labelCoverageStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelCoverageStatus.Name = "labelCoverageStatus";
            this.labelCoverageStatus.Size = new System.Drawing.Size(829, 16);
            this.labelCoverageStatus.TabIndex = 2;
            this.labelCoverageStatus.Text = "Currently receiving inadequate coverage";
            this.labelCoverageStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(65, 75);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(1296, 73);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = resources.GetString("lblDescription.Text");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(1103, 702);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(145, 26);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Save
            // 
            this.Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Save.Location = new System.Drawing.Point(1268, 702);
            this.Save.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(145, 26);
            this.Save.TabIndex = 8;
            this.Save.Text = "Save";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // panMain
            // 
            this.panMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panMain.AutoScroll = true;
            this.panMain.Controls.Add(this.tabControl1095C);
            this.panMain.Controls.Add(this.panel1095C);
            this.panMain.Controls.Add(this.panelEmployeeCoverageRequirements);
            this.panMain.Controls.Add(this.panelCoverages);
            this.panMain.Controls.Add(this.labelEmployeeID);
            this.panMain.Controls.Add(this.labelEmployeeName);
            this.panMain.Controls.Add(this.labelCoverageStatus);
            this.panMain.Controls.Add(this.lblDescription);
            this.panMain.Location = new System.Drawing.Point(3, 0);
            this.panMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(1440, 681);
            this.panMain.TabIndex = 19;
            // 
            // tabControl1095C
            // 
            this.tabControl1095C.Controls.Add(this.tabPage1095CPartII);
            this.tabControl1095C.Controls.Add(this.tabPage1095CPartIII);
            this.tabControl1095C.Location = new System.Drawing.Point(388, 639);
            this.tabControl1095C.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabControl1095C.MinimumSize = new System.Drawing.Size(0, 350);
            this.tabControl1095C.Name = "tabControl1095C";
            this.tabControl1095C.SelectedIndex = 0;
            this.tabControl1095C.Size = new System.Drawing.Size(1012, 350);
            this.tabControl1095C.TabIndex = 0;
            // 
            // tabPage1095CPartII
            // 
            this.tabPage1095CPartII.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage1095CPartII.Controls.Add(this.linkLabel1);
            this.tabPage1095CPartII.Controls.Add(this.tableLayoutPartII);
            this.tabPage1095CPartII.Controls.Add(this.label1095cPartIIDesc);
            this.tabPage1095CPartII.Location = new System.Drawing.Point(4, 25);
            this.tabPage1095CPartII.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1095CPartII.Name = "tabPage1095CPartII";
            this.tabPage1095CPartII.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1095CPartII.Size = new System.Drawing.Size(1004, 321);
            this.tabPage1095CPartII.TabIndex = 0;
            this.tabPage1095CPartII.Text = "1095-C Part II";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(684, 298);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(314, 17);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Why might there be blanks for Line 15 amounts?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // tableLayoutPartII
            // 
            this.tableLayoutPartII.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPartII.ColumnCount = 13;
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutPartII.Controls.Add(label32, 1, 0);
            this.tableLayoutPartII.Controls.Add(label33, 2, 0);
            this.tableLayoutPartII.Controls.Add(label34, 3, 0);
            this.tableLayoutPartII.Controls.Add(label35, 4, 0);
            this.tableLayoutPartII.Controls.Add(label36, 5, 0);
            this.tableLayoutPartII.Controls.Add(label37, 6, 0);
            this.tableLayoutPartII.Controls.Add(label38, 7, 0);
            this.tableLayoutPartII.Controls.Add(label39, 8, 0);
            this.tableLayoutPartII.Controls.Add(label40, 9, 0);
            this.tableLayoutPartII.Controls.Add(label41, 10, 0);
            this.tableLayoutPartII.Controls.Add(label42, 11, 0);
            this.tableLayoutPartII.Controls.Add(label43, 12, 0);
            this.tableLayoutPartII.Controls.Add(this.linkLabelReportingCompany, 0, 1);
            this.tableLayoutPartII.Controls.Add(this.linkLabel1095cLine14, 0, 2);
            this.tableLayoutPartII.Controls.Add(this.linkLabel1095cLine15, 0, 3);
            this.tableLayoutPartII.Controls.Add(this.linkLabel1095cLine16, 0, 4);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyJan, 1, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyFeb, 2, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyMar, 3, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyApr, 4, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyMay, 5, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyJun, 6, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyJul, 7, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyAug, 8, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanySep, 9, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyOct, 10, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyNov, 11, 1);
            this.tableLayoutPartII.Controls.Add(labelReportCompanyDec, 12, 1);
            this.tableLayoutPartII.Controls.Add(labelLine14Dec, 12, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14Nov, 11, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14Oct, 10, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14Sep, 9, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14Aug, 8, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14Jul, 7, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14Jun, 6, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14May, 5, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14Apr, 4, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14Mar, 3, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14Feb, 2, 2);
            this.tableLayoutPartII.Controls.Add(labelLine14Jan, 1, 2);
            this.tableLayoutPartII.Controls.Add(labelLine15Jan, 1, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15Feb, 2, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15Mar, 3, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15Apr, 4, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15May, 5, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15Jun, 6, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15Jul, 7, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15Aug, 8, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15Sep, 9, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15Oct, 10, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15Nov, 11, 3);
            this.tableLayoutPartII.Controls.Add(labelLine15Dec, 12, 3);
            this.tableLayoutPartII.Controls.Add(labelLine16Dec, 12, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16Nov, 11, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16Oct, 10, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16Sep, 9, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16Aug, 8, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16Jul, 7, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16Jun, 6, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16May, 5, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16Apr, 4, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16Mar, 3, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16Feb, 2, 4);
            this.tableLayoutPartII.Controls.Add(labelLine16Jan, 1, 4);
            this.tableLayoutPartII.Location = new System.Drawing.Point(1, 47);
            this.tableLayoutPartII.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.tableLayoutPartII.Name = "tableLayoutPartII";
            this.tableLayoutPartII.RowCount = 5;
            this.tableLayoutPartII.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPartII.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPartII.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPartII.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPartII.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPartII.Size = new System.Drawing.Size(997, 250);
            this.tableLayoutPartII.TabIndex = 3;
            // 
            // linkLabelReportingCompany
            // 
            this.linkLabelReportingCompany.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkLabelReportingCompany.AutoSize = true;
            this.linkLabelReportingCompany.Location = new System.Drawing.Point(19, 65);
            this.linkLabelReportingCompany.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelReportingCompany.Name = "linkLabelReportingCompany";
            this.linkLabelReportingCompany.Size = new System.Drawing.Size(133, 17);
            this.linkLabelReportingCompany.TabIndex = 4;
            this.linkLabelReportingCompany.TabStop = true;
            this.linkLabelReportingCompany.Text = "Reporting Company";
            this.linkLabelReportingCompany.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelReportingCompany_LinkClicked);
            // 
            // linkLabel1095cLine14
            // 
            this.linkLabel1095cLine14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkLabel1095cLine14.AutoSize = true;
            this.linkLabel1095cLine14.Location = new System.Drawing.Point(47, 114);
            this.linkLabel1095cLine14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel1095cLine14.Name = "linkLabel1095cLine14";
            this.linkLabel1095cLine14.Size = new System.Drawing.Size(105, 17);
            this.linkLabel1095cLine14.TabIndex = 4;
            this.linkLabel1095cLine14.TabStop = true;
            this.linkLabel1095cLine14.Text = "1095-C Line 14";
            this.linkLabel1095cLine14.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1095cLine14_LinkClicked);
            // 
            // linkLabel1095cLine15
            // 
            this.linkLabel1095cLine15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkLabel1095cLine15.AutoSize = true;
            this.linkLabel1095cLine15.Location = new System.Drawing.Point(47, 163);
            this.linkLabel1095cLine15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel1095cLine15.Name = "linkLabel1095cLine15";
            this.linkLabel1095cLine15.Size = new System.Drawing.Size(105, 17);
            this.linkLabel1095cLine15.TabIndex = 4;
            this.linkLabel1095cLine15.TabStop = true;
            this.linkLabel1095cLine15.Text = "1095-C Line 15";
            this.linkLabel1095cLine15.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1095cLine15_LinkClicked);
            // 
            // linkLabel1095cLine16
            // 
            this.linkLabel1095cLine16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkLabel1095cLine16.AutoSize = true;
            this.linkLabel1095cLine16.Location = new System.Drawing.Point(47, 214);
            this.linkLabel1095cLine16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel1095cLine16.Name = "linkLabel1095cLine16";
            this.linkLabel1095cLine16.Size = new System.Drawing.Size(105, 17);
            this.linkLabel1095cLine16.TabIndex = 4;
            this.linkLabel1095cLine16.TabStop = true;
            this.linkLabel1095cLine16.Text = "1095-C Line 16";
            this.linkLabel1095cLine16.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1095cLine16_LinkClicked);
            // 
            // label1095cPartIIDesc
            // 
            this.label1095cPartIIDesc.AutoSize = true;
            this.label1095cPartIIDesc.Location = new System.Drawing.Point(4, 0);
            this.label1095cPartIIDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1095cPartIIDesc.MaximumSize = new System.Drawing.Size(1000, 0);
            this.label1095cPartIIDesc.Name = "label1095cPartIIDesc";
            this.label1095cPartIIDesc.Size = new System.Drawing.Size(999, 34);
            this.label1095cPartIIDesc.TabIndex = 0;
            this.label1095cPartIIDesc.Text = "The chart below gives a preview of what this employee\'s Part II (Employee Offer o" +
    "f Coverage) on their 1095-C form will look like. Click on a link below for more " +
    "details regarding each row\'s contents";
            // 
            // tabPage1095CPartIII
            // 
            this.tabPage1095CPartIII.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage1095CPartIII.Controls.Add(this.linkLabelAddDependent);
            this.tabPage1095CPartIII.Controls.Add(panel1095cPartIIITableContainer);
            this.tabPage1095CPartIII.Controls.Add(label1095cPartIIIDescription);
            this.tabPage1095CPartIII.Location = new System.Drawing.Point(4, 25);
            this.tabPage1095CPartIII.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1095CPartIII.Name = "tabPage1095CPartIII";
            this.tabPage1095CPartIII.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1095CPartIII.Size = new System.Drawing.Size(1004, 321);
            this.tabPage1095CPartIII.TabIndex = 1;
            this.tabPage1095CPartIII.Text = "1095-C Part III";
            this.tabPage1095CPartIII.ToolTipText = "Part III for Covered Individuals is not Required and will not be reported on the " +
    "employee\'s 1095-C from since this employee is not enrolled in a plan group that" +
    " is self-insured.";
            this.tabPage1095CPartIII.UseVisualStyleBackColor = true;
            // 
            // linkLabelAddDependent
            // 
            this.linkLabelAddDependent.AutoSize = true;
            this.linkLabelAddDependent.Location = new System.Drawing.Point(7, 298);
            this.linkLabelAddDependent.Name = "linkLabelAddDependent";
            this.linkLabelAddDependent.Size = new System.Drawing.Size(153, 17);
            this.linkLabelAddDependent.TabIndex = 3;
            this.linkLabelAddDependent.TabStop = true;
            this.linkLabelAddDependent.Text = "Add Covered Individual";
            this.linkLabelAddDependent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAddDependent_LinkClicked);
            // 
            // panel1095C
            // 
            this.panel1095C.Location = new System.Drawing.Point(388, 655);
            this.panel1095C.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1095C.Name = "panel1095C";
            this.panel1095C.Size = new System.Drawing.Size(1012, 315);
            this.panel1095C.TabIndex = 7;
            // 
            // panelEmployeeCoverageRequirements
            // 
            this.panelEmployeeCoverageRequirements.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEmployeeCoverageRequirements.Controls.Add(label30);
            this.panelEmployeeCoverageRequirements.Controls.Add(pictureBoxNoCoverageRequirement);
            this.panelEmployeeCoverageRequirements.Controls.Add(pictureBoxNoOfferOfCoverage);
            this.panelEmployeeCoverageRequirements.Controls.Add(pictureBoxExpectNoOfferOfCoverage);
            this.panelEmployeeCoverageRequirements.Controls.Add(label28);
            this.panelEmployeeCoverageRequirements.Controls.Add(label31);
            this.panelEmployeeCoverageRequirements.Controls.Add(label29);
            this.panelEmployeeCoverageRequirements.Controls.Add(pictureBoxExpectCoverageToBeOffered);
            this.panelEmployeeCoverageRequirements.Controls.Add(label27);
            this.panelEmployeeCoverageRequirements.Controls.Add(pictureBoxCoverageOffered);
            this.panelEmployeeCoverageRequirements.Controls.Add(this.tableLayoutEmployeeCoverageRequirements);
            this.panelEmployeeCoverageRequirements.Controls.Add(this.labelEmployeeCoverageRequirementsChartDescription);
            this.panelEmployeeCoverageRequirements.Controls.Add(this.labelEmployeeCoverageRequirements);
            this.panelEmployeeCoverageRequirements.Location = new System.Drawing.Point(388, 181);
            this.panelEmployeeCoverageRequirements.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelEmployeeCoverageRequirements.Name = "panelEmployeeCoverageRequirements";
            this.panelEmployeeCoverageRequirements.Size = new System.Drawing.Size(1011, 443);
            this.panelEmployeeCoverageRequirements.TabIndex = 6;
            // 
            // tableLayoutEmployeeCoverageRequirements
            // 
            this.tableLayoutEmployeeCoverageRequirements.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutEmployeeCoverageRequirements.ColumnCount = 13;
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 207F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label1, 0, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label2, 0, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label3, 0, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label4, 0, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label5, 1, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label6, 2, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label7, 3, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label8, 4, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label19, 5, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label20, 6, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label21, 7, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label22, 8, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label23, 9, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label24, 10, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label25, 11, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(label26, 12, 0);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECJan, 1, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepJan, 1, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVJan, 1, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferJan, 1, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECFeb, 2, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECMar, 3, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECApr, 4, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECMay, 5, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECJun, 6, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECJul, 7, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECAug, 8, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECSep, 9, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECOct, 10, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECNov, 11, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDec, 12, 1);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepFeb, 2, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepMar, 3, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepApr, 4, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepMay, 5, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepJun, 6, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepJul, 7, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepAug, 8, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepSep, 9, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepOct, 10, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepNov, 11, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMECDepDec, 12, 2);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVFeb, 2, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVMar, 3, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVApr, 4, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVMay, 5, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVJun, 6, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVJul, 7, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVAug, 8, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVSep, 9, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVOct, 10, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVNov, 11, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxMVDec, 12, 3);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferFeb, 2, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferMar, 3, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferApr, 4, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferMay, 5, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferJun, 6, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferJul, 7, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferAug, 8, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferSep, 9, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferOct, 10, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferNov, 11, 4);
            this.tableLayoutEmployeeCoverageRequirements.Controls.Add(pictureBoxAMVOfferDec, 12, 4);
            this.tableLayoutEmployeeCoverageRequirements.Location = new System.Drawing.Point(5, 86);
            this.tableLayoutEmployeeCoverageRequirements.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutEmployeeCoverageRequirements.Name = "tableLayoutEmployeeCoverageRequirements";
            this.tableLayoutEmployeeCoverageRequirements.RowCount = 5;
            this.tableLayoutEmployeeCoverageRequirements.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutEmployeeCoverageRequirements.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutEmployeeCoverageRequirements.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutEmployeeCoverageRequirements.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutEmployeeCoverageRequirements.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutEmployeeCoverageRequirements.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutEmployeeCoverageRequirements.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutEmployeeCoverageRequirements.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutEmployeeCoverageRequirements.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutEmployeeCoverageRequirements.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutEmployeeCoverageRequirements.Size = new System.Drawing.Size(999, 279);
            this.tableLayoutEmployeeCoverageRequirements.TabIndex = 2;
            // 
            // labelEmployeeCoverageRequirementsChartDescription
            // 
            this.labelEmployeeCoverageRequirementsChartDescription.AutoSize = true;
            this.labelEmployeeCoverageRequirementsChartDescription.Location = new System.Drawing.Point(1, 28);
            this.labelEmployeeCoverageRequirementsChartDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEmployeeCoverageRequirementsChartDescription.MaximumSize = new System.Drawing.Size(1000, 0);
            this.labelEmployeeCoverageRequirementsChartDescription.Name = "labelEmployeeCoverageRequirementsChartDescription";
            this.labelEmployeeCoverageRequirementsChartDescription.Size = new System.Drawing.Size(981, 34);
            this.labelEmployeeCoverageRequirementsChartDescription.TabIndex = 1;
            this.labelEmployeeCoverageRequirementsChartDescription.Text = resources.GetString("labelEmployeeCoverageRequirementsChartDescription.Text");
            // 
            // labelEmployeeCoverageRequirements
            // 
            this.labelEmployeeCoverageRequirements.AutoSize = true;
            this.labelEmployeeCoverageRequirements.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEmployeeCoverageRequirements.Location = new System.Drawing.Point(1, 4);
            this.labelEmployeeCoverageRequirements.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEmployeeCoverageRequirements.Name = "labelEmployeeCoverageRequirements";
            this.labelEmployeeCoverageRequirements.Size = new System.Drawing.Size(309, 18);
            this.labelEmployeeCoverageRequirements.TabIndex = 0;
            this.labelEmployeeCoverageRequirements.Text = "2016 Employee Coverage Requirements";
            // 
            // panelCoverages
            // 
            this.panelCoverages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCoverages.Controls.Add(this.flpOfferedPlanGroupDisplay);
            this.panelCoverages.Controls.Add(this.lblEmployeeOnlyMonthlyCostSidebar);
            this.panelCoverages.Controls.Add(this.lblEnrolledSidebar);
            this.panelCoverages.Controls.Add(this.lblOfferedPlanGroupSidebar);
            this.panelCoverages.Location = new System.Drawing.Point(15, 181);
            this.panelCoverages.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelCoverages.Name = "panelCoverages";
            this.panelCoverages.Size = new System.Drawing.Size(365, 797);
            this.panelCoverages.TabIndex = 5;
            // 
            // flpOfferedPlanGroupDisplay
            // 
            this.flpOfferedPlanGroupDisplay.AutoScroll = true;
            this.flpOfferedPlanGroupDisplay.AutoSize = true;
            this.flpOfferedPlanGroupDisplay.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpOfferedPlanGroupDisplay.Location = new System.Drawing.Point(0, 46);
            this.flpOfferedPlanGroupDisplay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.flpOfferedPlanGroupDisplay.MaximumSize = new System.Drawing.Size(365, 715);
            this.flpOfferedPlanGroupDisplay.MinimumSize = new System.Drawing.Size(40, 715);
            this.flpOfferedPlanGroupDisplay.Name = "flpOfferedPlanGroupDisplay";
            this.flpOfferedPlanGroupDisplay.Size = new System.Drawing.Size(365, 715);
            this.flpOfferedPlanGroupDisplay.TabIndex = 3;
            this.flpOfferedPlanGroupDisplay.WrapContents = false;
            // 
            // lblEmployeeOnlyMonthlyCostSidebar
            // 
            this.lblEmployeeOnlyMonthlyCostSidebar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeOnlyMonthlyCostSidebar.Location = new System.Drawing.Point(236, 5);
            this.lblEmployeeOnlyMonthlyCostSidebar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmployeeOnlyMonthlyCostSidebar.Name = "lblEmployeeOnlyMonthlyCostSidebar";
            this.lblEmployeeOnlyMonthlyCostSidebar.Size = new System.Drawing.Size(127, 39);
            this.lblEmployeeOnlyMonthlyCostSidebar.TabIndex = 2;
            this.lblEmployeeOnlyMonthlyCostSidebar.Text = "Employee Only Monthly Cost";
            // 
            // lblEnrolledSidebar
            // 
            this.lblEnrolledSidebar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnrolledSidebar.Location = new System.Drawing.Point(147, 5);
            this.lblEnrolledSidebar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEnrolledSidebar.Name = "lblEnrolledSidebar";
            this.lblEnrolledSidebar.Size = new System.Drawing.Size(81, 39);
            this.lblEnrolledSidebar.TabIndex = 1;
            this.lblEnrolledSidebar.Text = "Enrolled";
            this.lblEnrolledSidebar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOfferedPlanGroupSidebar
            // 
            this.lblOfferedPlanGroupSidebar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfferedPlanGroupSidebar.Location = new System.Drawing.Point(5, 5);
            this.lblOfferedPlanGroupSidebar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOfferedPlanGroupSidebar.Name = "lblOfferedPlanGroupSidebar";
            this.lblOfferedPlanGroupSidebar.Size = new System.Drawing.Size(133, 39);
            this.lblOfferedPlanGroupSidebar.TabIndex = 0;
            this.lblOfferedPlanGroupSidebar.Text = "Offered Plan Group";
            // 
            // labelEmployeeID
            // 
            this.labelEmployeeID.AutoSize = true;
            this.labelEmployeeID.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelEmployeeID.Location = new System.Drawing.Point(16, 28);
            this.labelEmployeeID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEmployeeID.Name = "labelEmployeeID";
            this.labelEmployeeID.Size = new System.Drawing.Size(109, 20);
            this.labelEmployeeID.TabIndex = 4;
            this.labelEmployeeID.Text = "EmployeeID";
            // 
            // llblAddCoverageOffer
            // 
            this.llblAddCoverageOffer.Location = new System.Drawing.Point(0, 0);
            this.llblAddCoverageOffer.Name = "llblAddCoverageOffer";
            this.llblAddCoverageOffer.Size = new System.Drawing.Size(100, 23);
            this.llblAddCoverageOffer.TabIndex = 0;
            // 
            // ACAMonthlyCoverageDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1443, 740);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1461, 1085);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1061, 777);
            this.Name = "ACAMonthlyCoverageDetailsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Affordable Care Act Coverage Details";
            this.Shown += new System.EventHandler(this.ACAMonthlyCoverageDetailsForm_Shown);
            this.Resize += new System.EventHandler(this.ACAMonthlyCoverageDetailsForm_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(pictureBoxNoCoverageRequirement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxNoOfferOfCoverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxExpectNoOfferOfCoverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxExpectCoverageToBeOffered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxCoverageOffered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECJan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepJan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVJan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferJan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECFeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECMar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECApr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECMay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECJun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECJul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECAug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECSep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECOct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECNov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepFeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepMar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepApr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepMay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepJun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepJul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepAug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepSep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepOct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepNov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMECDepDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVFeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVMar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVApr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVMay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVJun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVJul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVAug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVSep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVOct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVNov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMVDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferFeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferMar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferApr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferMay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferJun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferJul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferAug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferSep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferOct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferNov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxAMVOfferDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpJan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpFeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpMar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpApr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpMay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpJun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpJul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpAug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpSep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpOct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpNov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1095cPartIIIEmpDec)).EndInit();
            panel1095cPartIIITableContainer.ResumeLayout(false);
            this.tableLayout1095cPartIII.ResumeLayout(false);
            this.tableLayout1095cPartIII.PerformLayout();
            this.panMain.ResumeLayout(false);
            this.panMain.PerformLayout();
            this.tabControl1095C.ResumeLayout(false);
            this.tabPage1095CPartII.ResumeLayout(false);
            this.tabPage1095CPartII.PerformLayout();
            this.tableLayoutPartII.ResumeLayout(false);
            this.tableLayoutPartII.PerformLayout();
            this.tabPage1095CPartIII.ResumeLayout(false);
            this.tabPage1095CPartIII.PerformLayout();
            this.panelEmployeeCoverageRequirements.ResumeLayout(false);
            this.panelEmployeeCoverageRequirements.PerformLayout();
            this.tableLayoutEmployeeCoverageRequirements.ResumeLayout(false);
            this.tableLayoutEmployeeCoverageRequirements.PerformLayout();
            this.panelCoverages.ResumeLayout(false);
            this.panelCoverages.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelEmployeeName;
        private System.Windows.Forms.Panel panelCoverages;
        private System.Windows.Forms.Label labelCoverageStatus;
        private System.Windows.Forms.Panel panelEmployeeCoverageRequirements;
        private System.Windows.Forms.Label labelEmployeeID;
        private System.Windows.Forms.FlowLayoutPanel flpOfferedPlanGroupDisplay;
        private System.Windows.Forms.Label lblEmployeeOnlyMonthlyCostSidebar;
        private System.Windows.Forms.Label lblEnrolledSidebar;
        private System.Windows.Forms.Label lblOfferedPlanGroupSidebar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutEmployeeCoverageRequirements;
        private System.Windows.Forms.Label labelEmployeeCoverageRequirementsChartDescription;
        private System.Windows.Forms.Label labelEmployeeCoverageRequirements;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ToolTip toolTipCoverageDetails;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.LinkLabel llblAddCoverageOffer;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.Panel panel1095C;
        private System.Windows.Forms.TabControl tabControl1095C;
        private System.Windows.Forms.TabPage tabPage1095CPartII;
        private System.Windows.Forms.Label label1095cPartIIDesc;
        private System.Windows.Forms.TabPage tabPage1095CPartIII;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPartII;
        private System.Windows.Forms.TableLayoutPanel tableLayout1095cPartIII;
        private System.Windows.Forms.Label label1095cPartIIIEmpName;
        private System.Windows.Forms.LinkLabel linkLabelReportingCompany;
        private System.Windows.Forms.LinkLabel linkLabel1095cLine14;
        private System.Windows.Forms.LinkLabel linkLabel1095cLine15;
        private System.Windows.Forms.LinkLabel linkLabel1095cLine16;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabelAddDependent;
    }
}
