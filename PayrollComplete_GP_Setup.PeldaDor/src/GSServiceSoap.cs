namespace PayrollComplete_GP_Setup.PeldaDor {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.syvetix.com/webservices/gsservice/", ConfigurationName="PeldaDor.GSServiceSoap")]
    public interface GSServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAllBriefLocalCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.BriefLocalCode[] GetAllBriefLocalCodes(out string error, string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/AllowGSLBetaRegistration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool AllowGSLBetaRegistration();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxCodesChangedSince", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetGSLocalTaxCodesChangedSince(string webkey, System.DateTime sinceTimeUTC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxCodeRow", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSDataRow GetGSLocalTaxCodeRow(out string error, string webkey, string gslocaltax);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxCodeRowChangedSince", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSDataRow GetGSLocalTaxCodeRowChangedSince(out string error, string webkey, string gsLocalTaxCode, System.DateTime sinceUTC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxCodeRowFilteredChangedSince", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSDataRow GetGSLocalTaxCodeRowFilteredChangedSince(out string error, string webkey, string gslocaltax, System.DateTime sinceUTC, bool filterOutCodesNotInGSLocalTaxCodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxTableRows", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSDataRow[] GetGSLocalTaxTableRows(out string error, string webkey, string gslocaltax);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/RequestPermissionLocalUpdateCheck", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RequestPermissionLocalUpdateCheck(out string publicReason, out string privateReason, string webkey, int companyid, string theirid, string[] gscodes, string[] gpcodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWSGltRegistrationInfo3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSGltRegistrationInfo3 GetWSGltRegistrationInfo3(string webkey, string regkey, string theirCompanyID, string EIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWSDPIRegistrationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSDPIRegistrationInfo GetWSDPIRegistrationInfo(string webkey, string regkey, string theirCompanyID, string EIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWSGltRegistrationInfo4Stub", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSGltRegistrationInfo4 GetWSGltRegistrationInfo4Stub();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWSGltRegistrationInfo4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSGltRegistrationInfo4 GetWSGltRegistrationInfo4(string webkey, string regkey, string theirCompanyID, string EIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWSGltRegistrationInfo2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSGltRegistrationInfo2 GetWSGltRegistrationInfo2(string webkey, string regkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWSGltRegistrationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSGltRegistrationInfo GetWSGltRegistrationInfo(string webkey, string regkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/TKOLocalAbbr", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string TKOLocalAbbr(out string Municipality, string webkey, int CompanyID, string fullName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/TestConnection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool TestConnection();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SubmitMegaVoyeur", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SubmitMegaVoyeur(PayrollComplete_GP_Setup.PeldaDor.MegaVoyeurInformation mvi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/RetrievePaymentRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable RetrievePaymentRules(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/RetrievePaymentRule", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSDataRow RetrievePaymentRule(string key, string jurisdiction, string type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UpdateApplicationArguments", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UpdateApplicationArguments(string key, string arguments, int ParentCompanyID, string user, string reason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UpdateSQLToRun", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UpdateSQLToRun(string key, string sql, int ParentCompanyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/CancelSync", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CancelSync(string key, int syncID, int workspaceID, string connectionString);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetValidSupportMembersToCancelSyncs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetValidSupportMembersToCancelSyncs(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/AddValidSupportMembersToCancelsyncs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool AddValidSupportMembersToCancelsyncs(string key, string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/RemoveFromValidPersonnel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RemoveFromValidPersonnel(string key, string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAtlasFilingOrPaymentInstructions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetAtlasFilingOrPaymentInstructions(string key, string atlasID, string submissionType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/StartUploadBatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int StartUploadBatch(string key, string companydir, string postdatefolder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/MarkUploadAsCompleted", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void MarkUploadAsCompleted(string key, int UploadBatchID, int uploadDurationInSeconds, int numberOfFiles, string content);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UploadFileWithPost", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UploadFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped, string postdatefolder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/FinalizeUpload", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void FinalizeUpload(int uploadID, int uploadDurationInSeconds, int numberOfFiles, string content);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/testAccess", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void testAccess();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UploadOneFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.UploadOneFileResponse UploadOneFile(PayrollComplete_GP_Setup.PeldaDor.UploadOneFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UploadOneFileWithPost", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.UploadOneFileWithPostResponse UploadOneFileWithPost(PayrollComplete_GP_Setup.PeldaDor.UploadOneFileWithPostRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UploadOneFileForBatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.UploadOneFileForBatchResponse UploadOneFileForBatch(PayrollComplete_GP_Setup.PeldaDor.UploadOneFileForBatchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UploadPartialFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileResponse UploadPartialFile(PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UploadPartialFileWithPost", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileWithPostResponse UploadPartialFileWithPost(PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileWithPostRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSqlUpdates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SqlUpdate[] GetSqlUpdates(string webKey, string product, int lastUpdateID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSupportedFilingDeadlines", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object[] GetSupportedFilingDeadlines(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/MarriedFilings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] MarriedFilings(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSupportedFilingDeadlinesNew", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object[] GetSupportedFilingDeadlinesNew(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetIs1099Basic", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GetIs1099Basic(string key, int companyid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetTen99Boxes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.Ten99Box[] GetTen99Boxes(string key, int year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetTen99WithholdingBox", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.Ten99Box GetTen99WithholdingBox(string key, string type, int year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Include1099", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Include1099(string key, string type, string box, string val, int year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Get1099BoxMins", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.VendorBoxMin[] Get1099BoxMins(string key, int year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetVendorBoxes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.VendorBox[] GetVendorBoxes(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCompanyAdvancedPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetCompanyAdvancedPassword(string webkey, int parentcompanyid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetDPIRegistrationStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.TypicaRegistration GetDPIRegistrationStatus(out string error, string key, string regKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetRegistrationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.ServiceRegistrationInfo GetRegistrationInfo(out string error, string key, string companyname, string regkey, string theirID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/ShowGSCExpiration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ShowGSCExpiration(string key, int parentCompanyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UpdateCompanyAccountingPackage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UpdateCompanyAccountingPackage(string key, int parentCompanyId, string version, string groupingName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAllAccountingPackagesByGroupingName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int[] GetAllAccountingPackagesByGroupingName(string key, string groupingName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/RefreshFormRegistrationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.ServiceFormRegistrationInfo RefreshFormRegistrationInfo(string key, PayrollComplete_GP_Setup.PeldaDor.ServiceFormRegistrationInfo oldinfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFormRegistrationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.ServiceFormRegistrationInfo[] GetFormRegistrationInfo(string key, int parentcompanyid, string theirid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFormRegistrationInfo2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.ServiceFormRegistrationInfo2[] GetFormRegistrationInfo2(string key, int parentcompanyid, string theirid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/FormsUsageRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string FormsUsageRequest(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/IsAuthorizedForBinaryStream", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsAuthorizedForBinaryStream(string key, int companyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/IsAuthorizedForBinaryStream1099Only", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsAuthorizedForBinaryStream1099Only(string key, int companyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetEmptyEFileInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.EFileInfo GetEmptyEFileInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/StoreEFileSubmissionEncrypted2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StoreEFileSubmissionEncrypted2(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo, string CompName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/StoreEFileSubmissionEncrypted", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StoreEFileSubmissionEncrypted(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/StoreEFileSubmission", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StoreEFileSubmission(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/StoreEFileSubmission2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StoreEFileSubmission2(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo, string CompName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/StoreEFileSubmission3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StoreEFileSubmission3(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo, string CompName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SendEFileConfirmation3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SendEFileConfirmation3(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo, string CompName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetLastEFileSubmission", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.DateTime GetLastEFileSubmission(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/StartServerAppRunning", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool StartServerAppRunning(string key, string appName, string appFullPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGenericStatusNew", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GetGenericStatusNew();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGenericEFileStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GetGenericEFileStatus(out string[] names, out string[] vals, string submissionid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Upload94xSubmission", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int Upload94xSubmission(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo, string themedCompanyName, string themedSupportName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Cancel94xSubsmission", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Cancel94xSubsmission(string key, string GSid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Get94xSubStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Get94xSubStatus(out string errorString, string key, string GSid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/LogIntelligentTrackerUsage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogIntelligentTrackerUsage(string webKey, PayrollComplete_GP_Setup.PeldaDor.IntelligentCalendarAction action, PayrollComplete_GP_Setup.PeldaDor.GenericUsageInfo GenericInfo, PayrollComplete_GP_Setup.PeldaDor.TrackerCollection TrackerInfo, PayrollComplete_GP_Setup.PeldaDor.FilingPaymentCollection FilingInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFieldMap401kInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.FieldMap401kInfo[] GetFieldMap401kInfo(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSupported401kBanks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.Bank401kInfo[] GetSupported401kBanks(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSupportedNewHireStates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.StateJurisdictionInfo[] GetSupportedNewHireStates(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAgencyInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.AgencyInfo GetAgencyInfo(string key, int AgencyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/NHrequiresSUTAid", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool NHrequiresSUTAid(string key, string state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetNewHireInstructionsFromAbbrev", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.NHInstructions[] GetNewHireInstructionsFromAbbrev(string key, string jurAbbr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetNewHireInstructions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.NHInstructions[] GetNewHireInstructions(string key, int JurisdictionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetEFileURLinfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.AutoSubURL[] GetEFileURLinfo(string key, int SpecID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SetTypicaPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetTypicaPassword(string webkey, int companyid, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SubmitTypicaVoyeur", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SubmitTypicaVoyeur(string RegistrationKey, string CompanyNameUsed, string IntegrationName, string PluginName, string Action, string Version, int IncludedRecords, int ExtractedRecords, string OperatingSystem, int TotalRAM, int Processor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetTypicaRegistration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.TypicaRegistration GetTypicaRegistration(string webkey, string regkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/AddTypicaEmployees", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int AddTypicaEmployees(out string error, string webkey, string regkey, string[] empids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/EmailEEOFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.EmailEEOFileResponse EmailEEOFile(PayrollComplete_GP_Setup.PeldaDor.EmailEEOFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSSAPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetSSAPassword(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSSAlogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetSSAlogin(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFsetPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetFsetPassword(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFsetLogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetFsetLogin(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetEServicesPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetEServicesPassword(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetEServicesLogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetEServicesLogin(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetEServicesPin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetEServicesPin(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/RequestSSNVerificationPermission", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool RequestSSNVerificationPermission(string key, int companyid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/TestSSNV", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string TestSSNV();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/CanIProcessSSNV", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CanIProcessSSNV(int companyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/FinishedProcessingSSNV", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void FinishedProcessingSSNV();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSSNVFailuresFromBatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSBriefTypicaEmployee[] GetSSNVFailuresFromBatch(string key, int batchid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SSNVGetPlaceInLine", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SSNVGetPlaceInLine(out int employeesahead, int batchid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SSNVBatchCompletedCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SSNVBatchCompletedCount(int batchid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SSNVCancelBatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SSNVCancelBatch(string key, int batchid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SubmitSSNVBatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SubmitSSNVBatch(int companyID, string key, string EIN, PayrollComplete_GP_Setup.PeldaDor.WSBriefTypicaEmployee[] briefemployees);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/ProcessBriefTypicaEmployeeBatch1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSBriefTypicaEmployee[] ProcessBriefTypicaEmployeeBatch1(out string retstring, int companyID, string key, string EIN, PayrollComplete_GP_Setup.PeldaDor.WSBriefTypicaEmployee[] briefemployees);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/CreateSSNVInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CreateSSNVInvoice(string key, int parentcompanyid, string theircompanyname, string digitalsignature, int quantity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/LogProVoyeur2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogProVoyeur2(string webkey, int companyid, string action, int emps, string regkey, int totalRAM, string OS, string DotNetVersion, string ProductVersion, int CPUMhz, string[] otherVals);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/LogCalculate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogCalculate(string webkey, string action, int companyid, string regkey, int emps);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetProRegistrationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.ServiceProRegistrationInfo GetProRegistrationInfo(string webkey, string regkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSpecialInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object[] GetSpecialInfo(string key, int packageid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWSGarnishmentRegistrationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentRegistrationInfo GetWSGarnishmentRegistrationInfo(string webkey, string regkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWSGarnishmentRegistrationInfo2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentRegistrationInfo2 GetWSGarnishmentRegistrationInfo2(string webkey, string regkey, int employees);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGarnishmentRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GarnishmentRules GetGarnishmentRules(string webkey, string state, int garType, int payFrequency);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGarnishmentFeeRules", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GarnishmentFeeRules GetGarnishmentFeeRules(string webkey, string state, int garType, int payFrequency);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGarnishmentFeeRules2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GarnishmentFeeRules2 GetGarnishmentFeeRules2(string webkey, string state, int garType, int payFrequency);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetDailyFreq", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetDailyFreq();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GarnishmentSetup2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GarnishmentSetup2(string webkey, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData CurGarn, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] AllGarns);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GarnishmentSetup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] GarnishmentSetup(string webkey, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData CurGarn, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] AllGarns);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SetGarnishments", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] SetGarnishments(PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData garndata, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] allGarns);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SetGarnishmentFees", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] SetGarnishmentFees(PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData garndata, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] allGarnfees);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetStatesNewHireOptions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.NewHireAtlasEParameters GetStatesNewHireOptions(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSDUInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SDUInfo GetSDUInfo(string key, string state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAllSDUInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SDUInfo[] GetAllSDUInfo(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGarTableDescriptions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GarTableDesc[] GetGarTableDescriptions(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWSSolHistRegistrationInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WSSolHistRegistrationInfo GetWSSolHistRegistrationInfo(string webkey, string regkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAllPSDJurisdictions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.PSDJurisdiction[] GetAllPSDJurisdictions(string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/OfferLTInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool OfferLTInfo(string webkey, int companyid, string theirid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/ReportLTInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.ReportLTInfoResponse ReportLTInfo(PayrollComplete_GP_Setup.PeldaDor.ReportLTInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Get1099TemplateFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.Get1099TemplateFileResponse Get1099TemplateFile(PayrollComplete_GP_Setup.PeldaDor.Get1099TemplateFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Get1099DMFToMDSColumnMap", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.DMF_TableMappingsForGSC[] Get1099DMFToMDSColumnMap(string webkey, string type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.CollectionAgencyInfo[] GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers2(string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GSLocalTaxCodeMapping[] GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers(string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAllPaAct32GSLocalTaxCodeMappings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GSLocalTaxCodeMapping[] GetAllPaAct32GSLocalTaxCodeMappings(string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGSLocalTaxConversionMapping", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GSLocalTaxCodeMappingForReporting[] GetGSLocalTaxConversionMapping(string webkey, string state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetLocalTaxMappingsForReporting", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GSLocalTaxCodeMappingForReporting[] GetLocalTaxMappingsForReporting(string webkey, string state, string reportingJurisdiction, string localTaxType, string taxType, string parentJurisdiction);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAllBriefLocalCodes3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.BriefLocalCode3[] GetAllBriefLocalCodes3(out string error, string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAllBriefLocalCodes5", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.BriefLocalCode4[] GetAllBriefLocalCodes5(out string error, string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAllBriefLocalCodes4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.BriefLocalCode4[] GetAllBriefLocalCodes4(out string error, string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAllBriefLocalCodes2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.BriefLocalCode2[] GetAllBriefLocalCodes2(out string error, string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCorrectPAEITFromPSDS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GetCorrectPAEITFromPSDsResult GetCorrectPAEITFromPSDS(string webKey, string HomeJurisdictionOrPSD, string WorkJurisdictionOrPSD);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Test5", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Test5();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Test6", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Test6();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Hello20", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Hello20();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/WebServiceVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string WebServiceVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/LogSqlServerVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogSqlServerVersion(string key, int parentCompanyID, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetMinimumRequiredGPVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.MinGPVersionInfo GetMinimumRequiredGPVersion(string key, string GPVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/ThrowException", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ThrowException();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetGarCalculationErrorResolutionSteps", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetGarCalculationErrorResolutionSteps(string webkey, string friendlyErrorMessage, string privateErrorMessage, int parentCompanyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/IsInHouse", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsInHouse(string webkey, int parentcompanyid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAuthorizedSpecInfos2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS2[] GetAuthorizedSpecInfos2(string key, int companyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/CreateSerenicAuthorization", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CreateSerenicAuthorization(string webkey, string payrollType, string companyName, string userNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/CreateAxaptaAuthorization", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CreateAxaptaAuthorization(string webkey, string payrollType, string companyName, string axaptaSerialNumber, string axaptaVersionNumber, System.DateTime expirationDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCanadaForms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.CanadaForm[] GetCanadaForms(string key, string formname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCanadaMetaFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GetCanadaMetaFileResponse GetCanadaMetaFile(PayrollComplete_GP_Setup.PeldaDor.GetCanadaMetaFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCanadaFormSpec", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GetCanadaFormSpecResponse GetCanadaFormSpec(PayrollComplete_GP_Setup.PeldaDor.GetCanadaFormSpecRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCanadaEFiler", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GetCanadaEFilerResponse GetCanadaEFiler(PayrollComplete_GP_Setup.PeldaDor.GetCanadaEFilerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCanadaSchemas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        byte[][] GetCanadaSchemas(string key, System.DateTime modifiedAfter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetQuebecSchemas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        byte[][] GetQuebecSchemas(string key, System.DateTime modifiedAfter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCanadaAuthorization", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.CanadaAuthorization GetCanadaAuthorization(string webkey, string regkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/DebugGetWeather4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DebugGetWeather4();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/DebugGetWeather2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DebugGetWeather2(string zip);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWeather", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WeatherStruct GetWeather(string zip);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWeatherFromRSS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WeatherStruct GetWeatherFromRSS(string zip);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSoftwareFeeVisible", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GetSoftwareFeeVisible(string key, int accountingPackageID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetDMFTaxFormUploadOrConsentFeeCost", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        decimal GetDMFTaxFormUploadOrConsentFeeCost(string key, int accountingPackageID, int taxYear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/HaveAd", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool HaveAd(int companyid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAds", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.AdInfo[] GetAds(int companyid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFICAInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.FICAInfo GetFICAInfo(string key, int year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetMinimumWage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        decimal GetMinimumWage(string key, string state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UploadSubmission2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.UploadSubmission2Response UploadSubmission2(PayrollComplete_GP_Setup.PeldaDor.UploadSubmission2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UploadSubmission", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.UploadSubmissionResponse UploadSubmission(PayrollComplete_GP_Setup.PeldaDor.UploadSubmissionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/CancelSubsmission", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CancelSubsmission(string key, string GSid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSubStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetSubStatus(out string errorString, string key, string GSid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAgencyEFileID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetAgencyEFileID(out string errorString, string key, string GSid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCRMContactID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetCRMContactID(string key, string contactName, string contactEmail, string contactPhone, int companyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetEfileDeadline", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.DateTime GetEfileDeadline(string key, System.DateTime RepDate, string Jurisdiciton, string taxtype, string subtype);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSutaAutoSpec", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GetSutaAutoSpecResponse GetSutaAutoSpec(PayrollComplete_GP_Setup.PeldaDor.GetSutaAutoSpecRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/IsTKOExtendedCompanyKey", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsTKOExtendedCompanyKey(string key, string CompanyKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetLocalCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.LocalCode[] GetLocalCodes(string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetMunicipalityCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.MunicipalityCode[] GetMunicipalityCodes(string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetLocalityCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetLocalityCodes(string webkey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetEfileOptionsFromSpecID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.EFileOptionWS[] GetEfileOptionsFromSpecID(string key, int SpecID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSpecGroups", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SpecGroupWS[] GetSpecGroups(string key, PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS[] specs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/IsThirdPartyPaystubClient", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool IsThirdPartyPaystubClient(string key, int parentCompanyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UsesGenericConnectorIntegration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool UsesGenericConnectorIntegration(string key, int parentCompanyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/FederalConfiguration3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void FederalConfiguration3(string key, PayrollComplete_GP_Setup.PeldaDor.VoyeurInformation voyeur, string[] otherdata);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/FederalConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void FederalConfiguration(string key, PayrollComplete_GP_Setup.PeldaDor.VoyeurInformation voyeur);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetEFileOptionsMediaBulk", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.EFileNameValue[] GetEFileOptionsMediaBulk(string key, PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS[] specs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetInternetOptions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.EFileOptionWS[] GetInternetOptions(string key, int specID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetEFileOptionsInternetBulk", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.EFileNameValue[] GetEFileOptionsInternetBulk(string key, PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS[] specs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetTCCInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetTCCInfo(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFireTCC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetFireTCC(string key, string filingType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Get8027TCCInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Get8027TCCInfo(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Get1042TCCInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Get1042TCCInfo(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAuthorizedSpecInfos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS[] GetAuthorizedSpecInfos(string key, string companyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFormSpecGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SpecGroupWS GetFormSpecGroup(string key, string taxtype);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFormSpecInfoWS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS GetFormSpecInfoWS(string key, string taxtype, string subtype);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetSpecInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS GetSpecInfo(string key, int specID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAvailableSubmitterInfos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SubmitterInfoWS[] GetAvailableSubmitterInfos(string key, int specid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAgencyInfoFromSpecAndFormat", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.AgencyInfo GetAgencyInfoFromSpecAndFormat(string key, int SpecID, string Format);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetUpdateFoldersWithInternalTwin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetUpdateFoldersWithInternalTwin(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetUpdateBlockingLevel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetUpdateBlockingLevel(int companyid, string dotnetversion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SendSnapshotToSyvetix", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SendSnapshotToSyvetixResponse SendSnapshotToSyvetix(PayrollComplete_GP_Setup.PeldaDor.SendSnapshotToSyvetixRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetUpdateBlockingLevel2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetUpdateBlockingLevel2(out string textForUpdateScreen, out string directLink, int companyid, string dotnetversion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetUpdatedFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GetUpdatedFileResponse GetUpdatedFile(PayrollComplete_GP_Setup.PeldaDor.GetUpdatedFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFileInfos2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SerFileInfo[] GetFileInfos2(string key, PayrollComplete_GP_Setup.PeldaDor.WSFileInfoRequest[] infoRequests);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFileInfos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SerFileInfo[] GetFileInfos(string key, string productname);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/RefreshUpdateVersions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string RefreshUpdateVersions(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCompanyApplicationInfos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GOUpdaterCompanyApplicationInfo[] GetCompanyApplicationInfos(string key, int parentCompanyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCompanyApplicationInfos2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GOUpdaterCompanyApplicationInfo[] GetCompanyApplicationInfos2(string key, int parentCompanyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCompanyArgumentUpdates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GOUpdaterCompanyArgumentsInfos[] GetCompanyArgumentUpdates(string key, int ParentCompanyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetParentCompanyID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetParentCompanyID(string key, string regCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCompanyName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetCompanyName(string key, int ParentCompanyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetCompanyAuthorizedReturnTypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetCompanyAuthorizedReturnTypes(string key, int ParentCompanyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAvailableForms2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.ServiceFormSpecInfo2[] GetAvailableForms2(string key, int companyid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetAvailableForms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.ServiceFormSpecInfo[] GetAvailableForms(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFormSpecFromInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GetFormSpecFromInfoResponse GetFormSpecFromInfo(PayrollComplete_GP_Setup.PeldaDor.GetFormSpecFromInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFormSpec", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.GetFormSpecResponse GetFormSpec(PayrollComplete_GP_Setup.PeldaDor.GetFormSpecRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/SubmitAutoMailFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.SubmitAutoMailFileResponse SubmitAutoMailFile(PayrollComplete_GP_Setup.PeldaDor.SubmitAutoMailFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetBDSCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetBDSCode(string key, int parentcompanyid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetIRSPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetIRSPassword(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFIREContactName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetFIREContactName(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetFIREContactEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetFIREContactEmail(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetRecentChanges", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.RecentChange[] GetRecentChanges(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetUnemploymentWageBases", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.UnemploymentWageBase[] GetUnemploymentWageBases(string key, int year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetWageBases", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.WageBase[] GetWageBases(string key, int year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/GetTransForms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PayrollComplete_GP_Setup.PeldaDor.TransFormInfo[] GetTransForms(int specid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/ReportYE2013PatchProblem", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ReportYE2013PatchProblem(string webkey, int parentCompanyID, string parentCompanyName, string theirCompanyID, string theirCompanyName, string userName, int countOldRows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/Send", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Send(string webkey, bool html, string from, string to, string cc, string bcc, string subject, string body);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/gsservice/UploadFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UploadFile(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped);
    }
}
