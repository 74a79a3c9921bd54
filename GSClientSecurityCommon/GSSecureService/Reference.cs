namespace GSClientSecurityCommon.GSSecureService
{
    using System;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/", ConfigurationName="GSSecureService.GSSecureServiceSoap")]
    public interface GSSecureServiceSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxCodesChangedSince", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetGSLocalTaxCodesChangedSince(string webkey, System.DateTime sinceTimeUTC);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxCodeRow", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GSSecureService.WSDataRow GetGSLocalTaxCodeRow(out string error, string webkey, string gslocaltax);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxCodeRowFilteredChangedSince", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GSSecureService.WSDataRow GetGSLocalTaxCodeRowFilteredChangedSince(out string error, string webkey, string gslocaltax, System.DateTime sinceUTC, bool filterOutCodesNotInGSLocalTaxCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxTableRows", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GSSecureService.WSDataRow[] GetGSLocalTaxTableRows(out string error, string webkey, string gslocaltax);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAllBriefLocalCodes4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GSSecureService.BriefLocalCode4[] GetAllBriefLocalCodes4(out string error, string webkey);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/RequestPermissionLocalUpdateCheck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RequestPermissionLocalUpdateCheck(out string publicReason, out string privateReason, string webkey, int companyid, string theirid, string[] gscodes, string[] gpcodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWSDPIRegistrationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GSSecureService.WSDPIRegistrationInfo GetWSDPIRegistrationInfo(string webkey, string regkey, string theirCompanyID, string EIN);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/TestConnection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool TestConnection();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SubmitMegaVoyeur", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SubmitMegaVoyeur(GSClientSecurityCommon.GSSecureService.MegaVoyeurInformation mvi);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/CanIProcessSSNV", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CanIProcessSSNV(int companyID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGsServiceHashValue", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetGsServiceHashValue(string key, string name);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SubmitSSNVRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GSSecureService.NewSSNVSubmitDTO SubmitSSNVRequest(int parentCompanyID, string product, string webserviceKey, GSClientSecurityCommon.GSSecureService.WSBriefTypicaEmployee[] employees);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/CheckOnSSNVRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GSSecureService.NewSSNVCheckBatchDTO CheckOnSSNVRequest(int parentCompanyID, string tpixAuthenticationKey, string webserviceKey, int batchID);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface GSSecureServiceSoapChannel : GSClientSecurityCommon.GSSecureService.GSSecureServiceSoap, System.ServiceModel.IClientChannel {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GSSecureServiceSoapClient : System.ServiceModel.ClientBase<GSClientSecurityCommon.GSSecureService.GSSecureServiceSoap>, GSClientSecurityCommon.GSSecureService.GSSecureServiceSoap {

        public GSSecureServiceSoapClient() {
        }

        public GSSecureServiceSoapClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public GSSecureServiceSoapClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public GSSecureServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public GSSecureServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public string[] GetGSLocalTaxCodesChangedSince(string webkey, System.DateTime sinceTimeUTC) {
            return base.Channel.GetGSLocalTaxCodesChangedSince(webkey, sinceTimeUTC);
        }

        public GSClientSecurityCommon.GSSecureService.WSDataRow GetGSLocalTaxCodeRow(out string error, string webkey, string gslocaltax) {
            return base.Channel.GetGSLocalTaxCodeRow(out error, webkey, gslocaltax);
        }

        public GSClientSecurityCommon.GSSecureService.WSDataRow GetGSLocalTaxCodeRowFilteredChangedSince(out string error, string webkey, string gslocaltax, System.DateTime sinceUTC, bool filterOutCodesNotInGSLocalTaxCodes) {
            return base.Channel.GetGSLocalTaxCodeRowFilteredChangedSince(out error, webkey, gslocaltax, sinceUTC, filterOutCodesNotInGSLocalTaxCodes);
        }

        public GSClientSecurityCommon.GSSecureService.WSDataRow[] GetGSLocalTaxTableRows(out string error, string webkey, string gslocaltax) {
            return base.Channel.GetGSLocalTaxTableRows(out error, webkey, gslocaltax);
        }

        public GSClientSecurityCommon.GSSecureService.BriefLocalCode4[] GetAllBriefLocalCodes4(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes4(out error, webkey);
        }

        public bool RequestPermissionLocalUpdateCheck(out string publicReason, out string privateReason, string webkey, int companyid, string theirid, string[] gscodes, string[] gpcodes) {
            return base.Channel.RequestPermissionLocalUpdateCheck(out publicReason, out privateReason, webkey, companyid, theirid, gscodes, gpcodes);
        }

        public GSClientSecurityCommon.GSSecureService.WSDPIRegistrationInfo GetWSDPIRegistrationInfo(string webkey, string regkey, string theirCompanyID, string EIN) {
            return base.Channel.GetWSDPIRegistrationInfo(webkey, regkey, theirCompanyID, EIN);
        }

        public bool TestConnection() {
            return base.Channel.TestConnection();
        }

        public void SubmitMegaVoyeur(GSClientSecurityCommon.GSSecureService.MegaVoyeurInformation mvi) {
            base.Channel.SubmitMegaVoyeur(mvi);
        }

        public bool CanIProcessSSNV(int companyID) {
            return base.Channel.CanIProcessSSNV(companyID);
        }

        public string GetGsServiceHashValue(string key, string name) {
            return base.Channel.GetGsServiceHashValue(key, name);
        }

        public GSClientSecurityCommon.GSSecureService.NewSSNVSubmitDTO SubmitSSNVRequest(int parentCompanyID, string product, string webserviceKey, GSClientSecurityCommon.GSSecureService.WSBriefTypicaEmployee[] employees) {
            return base.Channel.SubmitSSNVRequest(parentCompanyID, product, webserviceKey, employees);
        }

        public GSClientSecurityCommon.GSSecureService.NewSSNVCheckBatchDTO CheckOnSSNVRequest(int parentCompanyID, string tpixAuthenticationKey, string webserviceKey, int batchID) {
            return base.Channel.CheckOnSSNVRequest(parentCompanyID, tpixAuthenticationKey, webserviceKey, batchID);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/")]
    public partial class WSDataRow {

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public object[] names { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public object[] vals { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/")]
    public partial class WSDPIRegistrationInfo {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IsAuthorized { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PublicError { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PrivateError { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ParentCompanyID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int ChildCompanyID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TheirCompanyID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string EIN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string RegistrationKey { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string RegistrationLevel { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime RegistrationExpires { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int NumLocalitiesAuthorized { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int NumLocalitiesAlreadyUsed { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        public int[] AuthorizedProducts { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/")]
    public partial class BriefLocalCode4 {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LocalTax { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FullFriendlyName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PSDCode { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/")]
    public partial class MegaVoyeurInformation {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Product { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int ParentCompanyID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ReportedCompanyID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime ActionTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int NumberOfEntities { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public string[] ExtraInformation { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int CPUMhz { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DotNetVersion { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string OperatingSystem { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ProductVersion { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int TotalRAM { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/")]
    public enum SSAVerificationResults {
        Valid,
        Pending,
        Unknown,
        MisMatch,
        MismatchedDOB,
        MismatchedSex,
        MismatchedDOBAndSex,
        Invalid,
        NoRecord,
        SSNNotFound,
        NoMatch,
        Somethingwrongwithinputs,
        ReceivedForWork,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/")]
    public partial class WSBriefTypicaEmployee {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EmployeeID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FirstName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LastName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SSN { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime BirthDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public GSClientSecurityCommon.GSSecureService.SSAVerificationResults errCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string errorString { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/")]
    public partial class NewSSNVSubmitDTO {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int BatchID { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/")]
    public partial class NewSSNVCheckBatchDTO {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IsProcessed { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public GSClientSecurityCommon.GSSecureService.SSNRecordResultDto[] ProcessedRecords { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/")]
    public partial class SSNRecordResultDto {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EmployeeID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FirstName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LastName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime BirthDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public int? VerificationResult { get; set; }
    }
}
