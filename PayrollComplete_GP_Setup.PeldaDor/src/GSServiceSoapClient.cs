namespace PayrollComplete_GP_Setup.PeldaDor
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GSServiceSoapClient : System.ServiceModel.ClientBase<PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap>, PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap {
        
        public GSServiceSoapClient() {
        }
        
        public GSServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GSServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GSServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GSServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public PayrollComplete_GP_Setup.PeldaDor.BriefLocalCode[] GetAllBriefLocalCodes(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes(out error, webkey);
        }

        public bool AllowGSLBetaRegistration() {
            return base.Channel.AllowGSLBetaRegistration();
        }

        public string[] GetGSLocalTaxCodesChangedSince(string webkey, System.DateTime sinceTimeUTC) {
            return base.Channel.GetGSLocalTaxCodesChangedSince(webkey, sinceTimeUTC);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSDataRow GetGSLocalTaxCodeRow(out string error, string webkey, string gslocaltax) {
            return base.Channel.GetGSLocalTaxCodeRow(out error, webkey, gslocaltax);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSDataRow GetGSLocalTaxCodeRowChangedSince(out string error, string webkey, string gsLocalTaxCode, System.DateTime sinceUTC) {
            return base.Channel.GetGSLocalTaxCodeRowChangedSince(out error, webkey, gsLocalTaxCode, sinceUTC);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSDataRow GetGSLocalTaxCodeRowFilteredChangedSince(out string error, string webkey, string gslocaltax, System.DateTime sinceUTC, bool filterOutCodesNotInGSLocalTaxCodes) {
            return base.Channel.GetGSLocalTaxCodeRowFilteredChangedSince(out error, webkey, gslocaltax, sinceUTC, filterOutCodesNotInGSLocalTaxCodes);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSDataRow[] GetGSLocalTaxTableRows(out string error, string webkey, string gslocaltax) {
            return base.Channel.GetGSLocalTaxTableRows(out error, webkey, gslocaltax);
        }

        public bool RequestPermissionLocalUpdateCheck(out string publicReason, out string privateReason, string webkey, int companyid, string theirid, string[] gscodes, string[] gpcodes) {
            return base.Channel.RequestPermissionLocalUpdateCheck(out publicReason, out privateReason, webkey, companyid, theirid, gscodes, gpcodes);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSGltRegistrationInfo3 GetWSGltRegistrationInfo3(string webkey, string regkey, string theirCompanyID, string EIN) {
            return base.Channel.GetWSGltRegistrationInfo3(webkey, regkey, theirCompanyID, EIN);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSDPIRegistrationInfo GetWSDPIRegistrationInfo(string webkey, string regkey, string theirCompanyID, string EIN) {
            return base.Channel.GetWSDPIRegistrationInfo(webkey, regkey, theirCompanyID, EIN);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSGltRegistrationInfo4 GetWSGltRegistrationInfo4Stub() {
            return base.Channel.GetWSGltRegistrationInfo4Stub();
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSGltRegistrationInfo4 GetWSGltRegistrationInfo4(string webkey, string regkey, string theirCompanyID, string EIN) {
            return base.Channel.GetWSGltRegistrationInfo4(webkey, regkey, theirCompanyID, EIN);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSGltRegistrationInfo2 GetWSGltRegistrationInfo2(string webkey, string regkey) {
            return base.Channel.GetWSGltRegistrationInfo2(webkey, regkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSGltRegistrationInfo GetWSGltRegistrationInfo(string webkey, string regkey) {
            return base.Channel.GetWSGltRegistrationInfo(webkey, regkey);
        }

        public string TKOLocalAbbr(out string Municipality, string webkey, int CompanyID, string fullName) {
            return base.Channel.TKOLocalAbbr(out Municipality, webkey, CompanyID, fullName);
        }

        public bool TestConnection() {
            return base.Channel.TestConnection();
        }

        public void SubmitMegaVoyeur(PayrollComplete_GP_Setup.PeldaDor.MegaVoyeurInformation mvi) {
            base.Channel.SubmitMegaVoyeur(mvi);
        }

        public System.Data.DataTable RetrievePaymentRules(string key) {
            return base.Channel.RetrievePaymentRules(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSDataRow RetrievePaymentRule(string key, string jurisdiction, string type) {
            return base.Channel.RetrievePaymentRule(key, jurisdiction, type);
        }

        public int UpdateApplicationArguments(string key, string arguments, int ParentCompanyID, string user, string reason) {
            return base.Channel.UpdateApplicationArguments(key, arguments, ParentCompanyID, user, reason);
        }

        public int UpdateSQLToRun(string key, string sql, int ParentCompanyID) {
            return base.Channel.UpdateSQLToRun(key, sql, ParentCompanyID);
        }

        public bool CancelSync(string key, int syncID, int workspaceID, string connectionString) {
            return base.Channel.CancelSync(key, syncID, workspaceID, connectionString);
        }

        public string[] GetValidSupportMembersToCancelSyncs(string key) {
            return base.Channel.GetValidSupportMembersToCancelSyncs(key);
        }

        public bool AddValidSupportMembersToCancelsyncs(string key, string username) {
            return base.Channel.AddValidSupportMembersToCancelsyncs(key, username);
        }

        public void RemoveFromValidPersonnel(string key, string userName) {
            base.Channel.RemoveFromValidPersonnel(key, userName);
        }

        public string GetAtlasFilingOrPaymentInstructions(string key, string atlasID, string submissionType) {
            return base.Channel.GetAtlasFilingOrPaymentInstructions(key, atlasID, submissionType);
        }

        public int StartUploadBatch(string key, string companydir, string postdatefolder) {
            return base.Channel.StartUploadBatch(key, companydir, postdatefolder);
        }

        public void MarkUploadAsCompleted(string key, int UploadBatchID, int uploadDurationInSeconds, int numberOfFiles, string content) {
            base.Channel.MarkUploadAsCompleted(key, UploadBatchID, uploadDurationInSeconds, numberOfFiles, content);
        }

        public string UploadFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped, string postdatefolder) {
            return base.Channel.UploadFileWithPost(key, name, comp, companydir, qtrdir, comments, fnames, files, zipped, postdatefolder);
        }

        public void FinalizeUpload(int uploadID, int uploadDurationInSeconds, int numberOfFiles, string content) {
            base.Channel.FinalizeUpload(uploadID, uploadDurationInSeconds, numberOfFiles, content);
        }

        public void testAccess() {
            base.Channel.testAccess();
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.UploadOneFileResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.UploadOneFile(PayrollComplete_GP_Setup.PeldaDor.UploadOneFileRequest request) {
            return base.Channel.UploadOneFile(request);
        }
        
        public string UploadOneFile(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped) {
            PayrollComplete_GP_Setup.PeldaDor.UploadOneFileRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.UploadOneFileRequest();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.file = file;
            inValue.zipped = zipped;
            PayrollComplete_GP_Setup.PeldaDor.UploadOneFileResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).UploadOneFile(inValue);
            return retVal.UploadOneFileResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.UploadOneFileWithPostResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.UploadOneFileWithPost(PayrollComplete_GP_Setup.PeldaDor.UploadOneFileWithPostRequest request) {
            return base.Channel.UploadOneFileWithPost(request);
        }
        
        public string UploadOneFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder) {
            PayrollComplete_GP_Setup.PeldaDor.UploadOneFileWithPostRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.UploadOneFileWithPostRequest();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.file = file;
            inValue.zipped = zipped;
            inValue.postdatefolder = postdatefolder;
            PayrollComplete_GP_Setup.PeldaDor.UploadOneFileWithPostResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).UploadOneFileWithPost(inValue);
            return retVal.UploadOneFileWithPostResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.UploadOneFileForBatchResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.UploadOneFileForBatch(PayrollComplete_GP_Setup.PeldaDor.UploadOneFileForBatchRequest request) {
            return base.Channel.UploadOneFileForBatch(request);
        }
        
        public string UploadOneFileForBatch(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped, string postdatefolder) {
            PayrollComplete_GP_Setup.PeldaDor.UploadOneFileForBatchRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.UploadOneFileForBatchRequest();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.file = file;
            inValue.zipped = zipped;
            inValue.postdatefolder = postdatefolder;
            PayrollComplete_GP_Setup.PeldaDor.UploadOneFileForBatchResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).UploadOneFileForBatch(inValue);
            return retVal.UploadOneFileForBatchResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.UploadPartialFile(PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileRequest request) {
            return base.Channel.UploadPartialFile(request);
        }
        
        public string UploadPartialFile(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final) {
            PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileRequest();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.filepart = filepart;
            inValue.zipped = zipped;
            inValue.final = final;
            PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).UploadPartialFile(inValue);
            return retVal.UploadPartialFileResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileWithPostResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.UploadPartialFileWithPost(PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileWithPostRequest request) {
            return base.Channel.UploadPartialFileWithPost(request);
        }
        
        public string UploadPartialFileWithPost(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] filepart, bool zipped, bool final, string postdatefolder) {
            PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileWithPostRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileWithPostRequest();
            inValue.key = key;
            inValue.name = name;
            inValue.comp = comp;
            inValue.companydir = companydir;
            inValue.qtrdir = qtrdir;
            inValue.comments = comments;
            inValue.fname = fname;
            inValue.filepart = filepart;
            inValue.zipped = zipped;
            inValue.final = final;
            inValue.postdatefolder = postdatefolder;
            PayrollComplete_GP_Setup.PeldaDor.UploadPartialFileWithPostResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).UploadPartialFileWithPost(inValue);
            return retVal.UploadPartialFileWithPostResult;
        }

        public PayrollComplete_GP_Setup.PeldaDor.SqlUpdate[] GetSqlUpdates(string webKey, string product, int lastUpdateID) {
            return base.Channel.GetSqlUpdates(webKey, product, lastUpdateID);
        }

        public object[] GetSupportedFilingDeadlines(string key) {
            return base.Channel.GetSupportedFilingDeadlines(key);
        }

        public string[] MarriedFilings(string key) {
            return base.Channel.MarriedFilings(key);
        }

        public object[] GetSupportedFilingDeadlinesNew(string key) {
            return base.Channel.GetSupportedFilingDeadlinesNew(key);
        }

        public bool GetIs1099Basic(string key, int companyid) {
            return base.Channel.GetIs1099Basic(key, companyid);
        }

        public PayrollComplete_GP_Setup.PeldaDor.Ten99Box[] GetTen99Boxes(string key, int year) {
            return base.Channel.GetTen99Boxes(key, year);
        }

        public PayrollComplete_GP_Setup.PeldaDor.Ten99Box GetTen99WithholdingBox(string key, string type, int year) {
            return base.Channel.GetTen99WithholdingBox(key, type, year);
        }

        public bool Include1099(string key, string type, string box, string val, int year) {
            return base.Channel.Include1099(key, type, box, val, year);
        }

        public PayrollComplete_GP_Setup.PeldaDor.VendorBoxMin[] Get1099BoxMins(string key, int year) {
            return base.Channel.Get1099BoxMins(key, year);
        }

        public PayrollComplete_GP_Setup.PeldaDor.VendorBox[] GetVendorBoxes(string key) {
            return base.Channel.GetVendorBoxes(key);
        }

        public string GetCompanyAdvancedPassword(string webkey, int parentcompanyid) {
            return base.Channel.GetCompanyAdvancedPassword(webkey, parentcompanyid);
        }

        public PayrollComplete_GP_Setup.PeldaDor.TypicaRegistration GetDPIRegistrationStatus(out string error, string key, string regKey) {
            return base.Channel.GetDPIRegistrationStatus(out error, key, regKey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.ServiceRegistrationInfo GetRegistrationInfo(out string error, string key, string companyname, string regkey, string theirID) {
            return base.Channel.GetRegistrationInfo(out error, key, companyname, regkey, theirID);
        }

        public bool ShowGSCExpiration(string key, int parentCompanyId) {
            return base.Channel.ShowGSCExpiration(key, parentCompanyId);
        }

        public void UpdateCompanyAccountingPackage(string key, int parentCompanyId, string version, string groupingName) {
            base.Channel.UpdateCompanyAccountingPackage(key, parentCompanyId, version, groupingName);
        }

        public int[] GetAllAccountingPackagesByGroupingName(string key, string groupingName) {
            return base.Channel.GetAllAccountingPackagesByGroupingName(key, groupingName);
        }

        public PayrollComplete_GP_Setup.PeldaDor.ServiceFormRegistrationInfo RefreshFormRegistrationInfo(string key, PayrollComplete_GP_Setup.PeldaDor.ServiceFormRegistrationInfo oldinfo) {
            return base.Channel.RefreshFormRegistrationInfo(key, oldinfo);
        }

        public PayrollComplete_GP_Setup.PeldaDor.ServiceFormRegistrationInfo[] GetFormRegistrationInfo(string key, int parentcompanyid, string theirid) {
            return base.Channel.GetFormRegistrationInfo(key, parentcompanyid, theirid);
        }

        public PayrollComplete_GP_Setup.PeldaDor.ServiceFormRegistrationInfo2[] GetFormRegistrationInfo2(string key, int parentcompanyid, string theirid) {
            return base.Channel.GetFormRegistrationInfo2(key, parentcompanyid, theirid);
        }

        public string FormsUsageRequest(string key, int companyid, string theirid, string companyname, string taxtype, int entities, string reportingdate, string regcode, int acctpackid, string regcompanyname) {
            return base.Channel.FormsUsageRequest(key, companyid, theirid, companyname, taxtype, entities, reportingdate, regcode, acctpackid, regcompanyname);
        }

        public bool IsAuthorizedForBinaryStream(string key, int companyID) {
            return base.Channel.IsAuthorizedForBinaryStream(key, companyID);
        }

        public bool IsAuthorizedForBinaryStream1099Only(string key, int companyID) {
            return base.Channel.IsAuthorizedForBinaryStream1099Only(key, companyID);
        }

        public PayrollComplete_GP_Setup.PeldaDor.EFileInfo GetEmptyEFileInfo() {
            return base.Channel.GetEmptyEFileInfo();
        }

        public void StoreEFileSubmissionEncrypted2(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo, string CompName) {
            base.Channel.StoreEFileSubmissionEncrypted2(key, einfo, CompName);
        }

        public void StoreEFileSubmissionEncrypted(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo) {
            base.Channel.StoreEFileSubmissionEncrypted(key, einfo);
        }

        public void StoreEFileSubmission(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo) {
            base.Channel.StoreEFileSubmission(key, einfo);
        }

        public void StoreEFileSubmission2(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo, string CompName) {
            base.Channel.StoreEFileSubmission2(key, einfo, CompName);
        }

        public void StoreEFileSubmission3(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo, string CompName) {
            base.Channel.StoreEFileSubmission3(key, einfo, CompName);
        }

        public void SendEFileConfirmation3(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo, string CompName) {
            base.Channel.SendEFileConfirmation3(key, einfo, CompName);
        }

        public System.DateTime GetLastEFileSubmission(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo) {
            return base.Channel.GetLastEFileSubmission(key, einfo);
        }

        public bool StartServerAppRunning(string key, string appName, string appFullPath) {
            return base.Channel.StartServerAppRunning(key, appName, appFullPath);
        }

        public bool GetGenericStatusNew() {
            return base.Channel.GetGenericStatusNew();
        }

        public bool GetGenericEFileStatus(out string[] names, out string[] vals, string submissionid) {
            return base.Channel.GetGenericEFileStatus(out names, out vals, submissionid);
        }

        public int Upload94xSubmission(string key, PayrollComplete_GP_Setup.PeldaDor.EFileInfo einfo, string themedCompanyName, string themedSupportName) {
            return base.Channel.Upload94xSubmission(key, einfo, themedCompanyName, themedSupportName);
        }

        public bool Cancel94xSubsmission(string key, string GSid) {
            return base.Channel.Cancel94xSubsmission(key, GSid);
        }

        public string Get94xSubStatus(out string errorString, string key, string GSid) {
            return base.Channel.Get94xSubStatus(out errorString, key, GSid);
        }

        public void LogIntelligentTrackerUsage(string webKey, PayrollComplete_GP_Setup.PeldaDor.IntelligentCalendarAction action, PayrollComplete_GP_Setup.PeldaDor.GenericUsageInfo GenericInfo, PayrollComplete_GP_Setup.PeldaDor.TrackerCollection TrackerInfo, PayrollComplete_GP_Setup.PeldaDor.FilingPaymentCollection FilingInfo) {
            base.Channel.LogIntelligentTrackerUsage(webKey, action, GenericInfo, TrackerInfo, FilingInfo);
        }

        public PayrollComplete_GP_Setup.PeldaDor.FieldMap401kInfo[] GetFieldMap401kInfo(string key) {
            return base.Channel.GetFieldMap401kInfo(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.Bank401kInfo[] GetSupported401kBanks(string key) {
            return base.Channel.GetSupported401kBanks(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.StateJurisdictionInfo[] GetSupportedNewHireStates(string key) {
            return base.Channel.GetSupportedNewHireStates(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.AgencyInfo GetAgencyInfo(string key, int AgencyID) {
            return base.Channel.GetAgencyInfo(key, AgencyID);
        }

        public bool NHrequiresSUTAid(string key, string state) {
            return base.Channel.NHrequiresSUTAid(key, state);
        }

        public PayrollComplete_GP_Setup.PeldaDor.NHInstructions[] GetNewHireInstructionsFromAbbrev(string key, string jurAbbr) {
            return base.Channel.GetNewHireInstructionsFromAbbrev(key, jurAbbr);
        }

        public PayrollComplete_GP_Setup.PeldaDor.NHInstructions[] GetNewHireInstructions(string key, int JurisdictionID) {
            return base.Channel.GetNewHireInstructions(key, JurisdictionID);
        }

        public PayrollComplete_GP_Setup.PeldaDor.AutoSubURL[] GetEFileURLinfo(string key, int SpecID) {
            return base.Channel.GetEFileURLinfo(key, SpecID);
        }

        public void SetTypicaPassword(string webkey, int companyid, string password) {
            base.Channel.SetTypicaPassword(webkey, companyid, password);
        }

        public void SubmitTypicaVoyeur(string RegistrationKey, string CompanyNameUsed, string IntegrationName, string PluginName, string Action, string Version, int IncludedRecords, int ExtractedRecords, string OperatingSystem, int TotalRAM, int Processor) {
            base.Channel.SubmitTypicaVoyeur(RegistrationKey, CompanyNameUsed, IntegrationName, PluginName, Action, Version, IncludedRecords, ExtractedRecords, OperatingSystem, TotalRAM, Processor);
        }

        public PayrollComplete_GP_Setup.PeldaDor.TypicaRegistration GetTypicaRegistration(string webkey, string regkey) {
            return base.Channel.GetTypicaRegistration(webkey, regkey);
        }

        public int AddTypicaEmployees(out string error, string webkey, string regkey, string[] empids) {
            return base.Channel.AddTypicaEmployees(out error, webkey, regkey, empids);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.EmailEEOFileResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.EmailEEOFile(PayrollComplete_GP_Setup.PeldaDor.EmailEEOFileRequest request) {
            return base.Channel.EmailEEOFile(request);
        }
        
        public void EmailEEOFile(string webkey, int companyid, string companyname, string contactname, string contactemail, byte[] EEOFile) {
            PayrollComplete_GP_Setup.PeldaDor.EmailEEOFileRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.EmailEEOFileRequest();
            inValue.webkey = webkey;
            inValue.companyid = companyid;
            inValue.companyname = companyname;
            inValue.contactname = contactname;
            inValue.contactemail = contactemail;
            inValue.EEOFile = EEOFile;
            ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).EmailEEOFile(inValue);
        }

        public string GetSSAPassword(string key) {
            return base.Channel.GetSSAPassword(key);
        }

        public string GetSSAlogin(string key) {
            return base.Channel.GetSSAlogin(key);
        }

        public string GetFsetPassword(string key) {
            return base.Channel.GetFsetPassword(key);
        }

        public string GetFsetLogin(string key) {
            return base.Channel.GetFsetLogin(key);
        }

        public string GetEServicesPassword(string key) {
            return base.Channel.GetEServicesPassword(key);
        }

        public string GetEServicesLogin(string key) {
            return base.Channel.GetEServicesLogin(key);
        }

        public string GetEServicesPin(string key) {
            return base.Channel.GetEServicesPin(key);
        }

        public bool RequestSSNVerificationPermission(string key, int companyid) {
            return base.Channel.RequestSSNVerificationPermission(key, companyid);
        }

        public string TestSSNV() {
            return base.Channel.TestSSNV();
        }

        public bool CanIProcessSSNV(int companyID) {
            return base.Channel.CanIProcessSSNV(companyID);
        }

        public void FinishedProcessingSSNV() {
            base.Channel.FinishedProcessingSSNV();
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSBriefTypicaEmployee[] GetSSNVFailuresFromBatch(string key, int batchid) {
            return base.Channel.GetSSNVFailuresFromBatch(key, batchid);
        }

        public int SSNVGetPlaceInLine(out int employeesahead, int batchid) {
            return base.Channel.SSNVGetPlaceInLine(out employeesahead, batchid);
        }

        public int SSNVBatchCompletedCount(int batchid) {
            return base.Channel.SSNVBatchCompletedCount(batchid);
        }

        public void SSNVCancelBatch(string key, int batchid) {
            base.Channel.SSNVCancelBatch(key, batchid);
        }

        public int SubmitSSNVBatch(int companyID, string key, string EIN, PayrollComplete_GP_Setup.PeldaDor.WSBriefTypicaEmployee[] briefemployees) {
            return base.Channel.SubmitSSNVBatch(companyID, key, EIN, briefemployees);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSBriefTypicaEmployee[] ProcessBriefTypicaEmployeeBatch1(out string retstring, int companyID, string key, string EIN, PayrollComplete_GP_Setup.PeldaDor.WSBriefTypicaEmployee[] briefemployees) {
            return base.Channel.ProcessBriefTypicaEmployeeBatch1(out retstring, companyID, key, EIN, briefemployees);
        }

        public void CreateSSNVInvoice(string key, int parentcompanyid, string theircompanyname, string digitalsignature, int quantity) {
            base.Channel.CreateSSNVInvoice(key, parentcompanyid, theircompanyname, digitalsignature, quantity);
        }

        public void LogProVoyeur2(string webkey, int companyid, string action, int emps, string regkey, int totalRAM, string OS, string DotNetVersion, string ProductVersion, int CPUMhz, string[] otherVals) {
            base.Channel.LogProVoyeur2(webkey, companyid, action, emps, regkey, totalRAM, OS, DotNetVersion, ProductVersion, CPUMhz, otherVals);
        }

        public void LogCalculate(string webkey, string action, int companyid, string regkey, int emps) {
            base.Channel.LogCalculate(webkey, action, companyid, regkey, emps);
        }

        public PayrollComplete_GP_Setup.PeldaDor.ServiceProRegistrationInfo GetProRegistrationInfo(string webkey, string regkey) {
            return base.Channel.GetProRegistrationInfo(webkey, regkey);
        }

        public object[] GetSpecialInfo(string key, int packageid) {
            return base.Channel.GetSpecialInfo(key, packageid);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentRegistrationInfo GetWSGarnishmentRegistrationInfo(string webkey, string regkey) {
            return base.Channel.GetWSGarnishmentRegistrationInfo(webkey, regkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentRegistrationInfo2 GetWSGarnishmentRegistrationInfo2(string webkey, string regkey, int employees) {
            return base.Channel.GetWSGarnishmentRegistrationInfo2(webkey, regkey, employees);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GarnishmentRules GetGarnishmentRules(string webkey, string state, int garType, int payFrequency) {
            return base.Channel.GetGarnishmentRules(webkey, state, garType, payFrequency);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GarnishmentFeeRules GetGarnishmentFeeRules(string webkey, string state, int garType, int payFrequency) {
            return base.Channel.GetGarnishmentFeeRules(webkey, state, garType, payFrequency);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GarnishmentFeeRules2 GetGarnishmentFeeRules2(string webkey, string state, int garType, int payFrequency) {
            return base.Channel.GetGarnishmentFeeRules2(webkey, state, garType, payFrequency);
        }

        public int GetDailyFreq() {
            return base.Channel.GetDailyFreq();
        }

        public string GarnishmentSetup2(string webkey, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData CurGarn, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] AllGarns) {
            return base.Channel.GarnishmentSetup2(webkey, CurGarn, AllGarns);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] GarnishmentSetup(string webkey, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData CurGarn, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] AllGarns) {
            return base.Channel.GarnishmentSetup(webkey, CurGarn, AllGarns);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] SetGarnishments(PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData garndata, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] allGarns) {
            return base.Channel.SetGarnishments(garndata, allGarns);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] SetGarnishmentFees(PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData garndata, PayrollComplete_GP_Setup.PeldaDor.WSGarnishmentsGarnData[] allGarnfees) {
            return base.Channel.SetGarnishmentFees(garndata, allGarnfees);
        }

        public PayrollComplete_GP_Setup.PeldaDor.NewHireAtlasEParameters GetStatesNewHireOptions(string key) {
            return base.Channel.GetStatesNewHireOptions(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.SDUInfo GetSDUInfo(string key, string state) {
            return base.Channel.GetSDUInfo(key, state);
        }

        public PayrollComplete_GP_Setup.PeldaDor.SDUInfo[] GetAllSDUInfo(string key) {
            return base.Channel.GetAllSDUInfo(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GarTableDesc[] GetGarTableDescriptions(string key) {
            return base.Channel.GetGarTableDescriptions(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WSSolHistRegistrationInfo GetWSSolHistRegistrationInfo(string webkey, string regkey) {
            return base.Channel.GetWSSolHistRegistrationInfo(webkey, regkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.PSDJurisdiction[] GetAllPSDJurisdictions(string webkey) {
            return base.Channel.GetAllPSDJurisdictions(webkey);
        }

        public bool OfferLTInfo(string webkey, int companyid, string theirid) {
            return base.Channel.OfferLTInfo(webkey, companyid, theirid);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.ReportLTInfoResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.ReportLTInfo(PayrollComplete_GP_Setup.PeldaDor.ReportLTInfoRequest request) {
            return base.Channel.ReportLTInfo(request);
        }
        
        public string ReportLTInfo(string webkey, int companyid, string theirid, object[][] mstrrows, object[][] tablerows, object[][] oziprows) {
            PayrollComplete_GP_Setup.PeldaDor.ReportLTInfoRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.ReportLTInfoRequest();
            inValue.webkey = webkey;
            inValue.companyid = companyid;
            inValue.theirid = theirid;
            inValue.mstrrows = mstrrows;
            inValue.tablerows = tablerows;
            inValue.oziprows = oziprows;
            PayrollComplete_GP_Setup.PeldaDor.ReportLTInfoResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).ReportLTInfo(inValue);
            return retVal.ReportLTInfoResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.Get1099TemplateFileResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.Get1099TemplateFile(PayrollComplete_GP_Setup.PeldaDor.Get1099TemplateFileRequest request) {
            return base.Channel.Get1099TemplateFile(request);
        }
        
        public byte[] Get1099TemplateFile(string webkey, int year, string type) {
            PayrollComplete_GP_Setup.PeldaDor.Get1099TemplateFileRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.Get1099TemplateFileRequest();
            inValue.webkey = webkey;
            inValue.year = year;
            inValue.type = type;
            PayrollComplete_GP_Setup.PeldaDor.Get1099TemplateFileResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).Get1099TemplateFile(inValue);
            return retVal.Get1099TemplateFileResult;
        }

        public PayrollComplete_GP_Setup.PeldaDor.DMF_TableMappingsForGSC[] Get1099DMFToMDSColumnMap(string webkey, string type) {
            return base.Channel.Get1099DMFToMDSColumnMap(webkey, type);
        }

        public PayrollComplete_GP_Setup.PeldaDor.CollectionAgencyInfo[] GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers2(string webkey) {
            return base.Channel.GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers2(webkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GSLocalTaxCodeMapping[] GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers(string webkey) {
            return base.Channel.GetPaAct32GSLocalTaxCodeMappingsThatRequireAccountNumbers(webkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GSLocalTaxCodeMapping[] GetAllPaAct32GSLocalTaxCodeMappings(string webkey) {
            return base.Channel.GetAllPaAct32GSLocalTaxCodeMappings(webkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GSLocalTaxCodeMappingForReporting[] GetGSLocalTaxConversionMapping(string webkey, string state) {
            return base.Channel.GetGSLocalTaxConversionMapping(webkey, state);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GSLocalTaxCodeMappingForReporting[] GetLocalTaxMappingsForReporting(string webkey, string state, string reportingJurisdiction, string localTaxType, string taxType, string parentJurisdiction) {
            return base.Channel.GetLocalTaxMappingsForReporting(webkey, state, reportingJurisdiction, localTaxType, taxType, parentJurisdiction);
        }

        public PayrollComplete_GP_Setup.PeldaDor.BriefLocalCode3[] GetAllBriefLocalCodes3(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes3(out error, webkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.BriefLocalCode4[] GetAllBriefLocalCodes5(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes5(out error, webkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.BriefLocalCode4[] GetAllBriefLocalCodes4(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes4(out error, webkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.BriefLocalCode2[] GetAllBriefLocalCodes2(out string error, string webkey) {
            return base.Channel.GetAllBriefLocalCodes2(out error, webkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GetCorrectPAEITFromPSDsResult GetCorrectPAEITFromPSDS(string webKey, string HomeJurisdictionOrPSD, string WorkJurisdictionOrPSD)
        {
            return base.Channel.GetCorrectPAEITFromPSDS(webKey, HomeJurisdictionOrPSD, WorkJurisdictionOrPSD);
        }

        public void Test5() {
            base.Channel.Test5();
        }

        public string Test6() {
            return base.Channel.Test6();
        }

        public string Hello20() {
            return base.Channel.Hello20();
        }

        public string WebServiceVersion() {
            return base.Channel.WebServiceVersion();
        }

        public void LogSqlServerVersion(string key, int parentCompanyID, string version) {
            base.Channel.LogSqlServerVersion(key, parentCompanyID, version);
        }

        public PayrollComplete_GP_Setup.PeldaDor.MinGPVersionInfo GetMinimumRequiredGPVersion(string key, string GPVersion) {
            return base.Channel.GetMinimumRequiredGPVersion(key, GPVersion);
        }

        public string ThrowException() {
            return base.Channel.ThrowException();
        }

        public string[] GetGarCalculationErrorResolutionSteps(string webkey, string friendlyErrorMessage, string privateErrorMessage, int parentCompanyID) {
            return base.Channel.GetGarCalculationErrorResolutionSteps(webkey, friendlyErrorMessage, privateErrorMessage, parentCompanyID);
        }

        public bool IsInHouse(string webkey, int parentcompanyid) {
            return base.Channel.IsInHouse(webkey, parentcompanyid);
        }

        public PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS2[] GetAuthorizedSpecInfos2(string key, int companyID) {
            return base.Channel.GetAuthorizedSpecInfos2(key, companyID);
        }

        public string CreateSerenicAuthorization(string webkey, string payrollType, string companyName, string userNumber) {
            return base.Channel.CreateSerenicAuthorization(webkey, payrollType, companyName, userNumber);
        }

        public string CreateAxaptaAuthorization(string webkey, string payrollType, string companyName, string axaptaSerialNumber, string axaptaVersionNumber, System.DateTime expirationDate) {
            return base.Channel.CreateAxaptaAuthorization(webkey, payrollType, companyName, axaptaSerialNumber, axaptaVersionNumber, expirationDate);
        }

        public PayrollComplete_GP_Setup.PeldaDor.CanadaForm[] GetCanadaForms(string key, string formname) {
            return base.Channel.GetCanadaForms(key, formname);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.GetCanadaMetaFileResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.GetCanadaMetaFile(PayrollComplete_GP_Setup.PeldaDor.GetCanadaMetaFileRequest request) {
            return base.Channel.GetCanadaMetaFile(request);
        }
        
        public byte[] GetCanadaMetaFile(string key, int canadaformid, System.DateTime lastmodified) {
            PayrollComplete_GP_Setup.PeldaDor.GetCanadaMetaFileRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.GetCanadaMetaFileRequest();
            inValue.key = key;
            inValue.canadaformid = canadaformid;
            inValue.lastmodified = lastmodified;
            PayrollComplete_GP_Setup.PeldaDor.GetCanadaMetaFileResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).GetCanadaMetaFile(inValue);
            return retVal.GetCanadaMetaFileResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.GetCanadaFormSpecResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.GetCanadaFormSpec(PayrollComplete_GP_Setup.PeldaDor.GetCanadaFormSpecRequest request) {
            return base.Channel.GetCanadaFormSpec(request);
        }
        
        public byte[] GetCanadaFormSpec(string key, int canadaformid) {
            PayrollComplete_GP_Setup.PeldaDor.GetCanadaFormSpecRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.GetCanadaFormSpecRequest();
            inValue.key = key;
            inValue.canadaformid = canadaformid;
            PayrollComplete_GP_Setup.PeldaDor.GetCanadaFormSpecResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).GetCanadaFormSpec(inValue);
            return retVal.GetCanadaFormSpecResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.GetCanadaEFilerResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.GetCanadaEFiler(PayrollComplete_GP_Setup.PeldaDor.GetCanadaEFilerRequest request) {
            return base.Channel.GetCanadaEFiler(request);
        }
        
        public byte[] GetCanadaEFiler(string key, string taxtype, int major, int minor, int build) {
            PayrollComplete_GP_Setup.PeldaDor.GetCanadaEFilerRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.GetCanadaEFilerRequest();
            inValue.key = key;
            inValue.taxtype = taxtype;
            inValue.major = major;
            inValue.minor = minor;
            inValue.build = build;
            PayrollComplete_GP_Setup.PeldaDor.GetCanadaEFilerResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).GetCanadaEFiler(inValue);
            return retVal.GetCanadaEFilerResult;
        }

        public byte[][] GetCanadaSchemas(string key, System.DateTime modifiedAfter) {
            return base.Channel.GetCanadaSchemas(key, modifiedAfter);
        }

        public byte[][] GetQuebecSchemas(string key, System.DateTime modifiedAfter) {
            return base.Channel.GetQuebecSchemas(key, modifiedAfter);
        }

        public PayrollComplete_GP_Setup.PeldaDor.CanadaAuthorization GetCanadaAuthorization(string webkey, string regkey) {
            return base.Channel.GetCanadaAuthorization(webkey, regkey);
        }

        public string DebugGetWeather4() {
            return base.Channel.DebugGetWeather4();
        }

        public string DebugGetWeather2(string zip) {
            return base.Channel.DebugGetWeather2(zip);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WeatherStruct GetWeather(string zip) {
            return base.Channel.GetWeather(zip);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WeatherStruct GetWeatherFromRSS(string zip) {
            return base.Channel.GetWeatherFromRSS(zip);
        }

        public bool GetSoftwareFeeVisible(string key, int accountingPackageID) {
            return base.Channel.GetSoftwareFeeVisible(key, accountingPackageID);
        }

        public decimal GetDMFTaxFormUploadOrConsentFeeCost(string key, int accountingPackageID, int taxYear) {
            return base.Channel.GetDMFTaxFormUploadOrConsentFeeCost(key, accountingPackageID, taxYear);
        }

        public bool HaveAd(int companyid) {
            return base.Channel.HaveAd(companyid);
        }

        public PayrollComplete_GP_Setup.PeldaDor.AdInfo[] GetAds(int companyid) {
            return base.Channel.GetAds(companyid);
        }

        public PayrollComplete_GP_Setup.PeldaDor.FICAInfo GetFICAInfo(string key, int year) {
            return base.Channel.GetFICAInfo(key, year);
        }

        public decimal GetMinimumWage(string key, string state) {
            return base.Channel.GetMinimumWage(key, state);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.UploadSubmission2Response PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.UploadSubmission2(PayrollComplete_GP_Setup.PeldaDor.UploadSubmission2Request request) {
            return base.Channel.UploadSubmission2(request);
        }
        
        public string UploadSubmission2(string key, bool isTest, int CompanyID, string CompanyName, System.DateTime repDate, string taxType, string subType, string contactName, string contactEmail, string contactPhone, byte[] fileToSubmit, string themedCompanyName, string themedSupportName, string workspaceType, int workspaceID, int filingHistoryID, string theirCompanyID, out string error) {
            PayrollComplete_GP_Setup.PeldaDor.UploadSubmission2Request inValue = new PayrollComplete_GP_Setup.PeldaDor.UploadSubmission2Request();
            inValue.key = key;
            inValue.isTest = isTest;
            inValue.CompanyID = CompanyID;
            inValue.CompanyName = CompanyName;
            inValue.repDate = repDate;
            inValue.taxType = taxType;
            inValue.subType = subType;
            inValue.contactName = contactName;
            inValue.contactEmail = contactEmail;
            inValue.contactPhone = contactPhone;
            inValue.fileToSubmit = fileToSubmit;
            inValue.themedCompanyName = themedCompanyName;
            inValue.themedSupportName = themedSupportName;
            inValue.workspaceType = workspaceType;
            inValue.workspaceID = workspaceID;
            inValue.filingHistoryID = filingHistoryID;
            inValue.theirCompanyID = theirCompanyID;
            PayrollComplete_GP_Setup.PeldaDor.UploadSubmission2Response retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).UploadSubmission2(inValue);
            error = retVal.error;
            return retVal.UploadSubmission2Result;
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.UploadSubmissionResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.UploadSubmission(PayrollComplete_GP_Setup.PeldaDor.UploadSubmissionRequest request) {
            return base.Channel.UploadSubmission(request);
        }
        
        public string UploadSubmission(string key, bool isTest, int CompanyID, string CompanyName, System.DateTime repDate, string taxType, string subType, string contactName, string contactEmail, string contactPhone, byte[] fileToSubmit, string themedCompanyName, string themedSupportName, out string error) {
            PayrollComplete_GP_Setup.PeldaDor.UploadSubmissionRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.UploadSubmissionRequest();
            inValue.key = key;
            inValue.isTest = isTest;
            inValue.CompanyID = CompanyID;
            inValue.CompanyName = CompanyName;
            inValue.repDate = repDate;
            inValue.taxType = taxType;
            inValue.subType = subType;
            inValue.contactName = contactName;
            inValue.contactEmail = contactEmail;
            inValue.contactPhone = contactPhone;
            inValue.fileToSubmit = fileToSubmit;
            inValue.themedCompanyName = themedCompanyName;
            inValue.themedSupportName = themedSupportName;
            PayrollComplete_GP_Setup.PeldaDor.UploadSubmissionResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).UploadSubmission(inValue);
            error = retVal.error;
            return retVal.UploadSubmissionResult;
        }

        public bool CancelSubsmission(string key, string GSid) {
            return base.Channel.CancelSubsmission(key, GSid);
        }

        public string GetSubStatus(out string errorString, string key, string GSid) {
            return base.Channel.GetSubStatus(out errorString, key, GSid);
        }

        public string GetAgencyEFileID(out string errorString, string key, string GSid) {
            return base.Channel.GetAgencyEFileID(out errorString, key, GSid);
        }

        public int GetCRMContactID(string key, string contactName, string contactEmail, string contactPhone, int companyID) {
            return base.Channel.GetCRMContactID(key, contactName, contactEmail, contactPhone, companyID);
        }

        public System.DateTime GetEfileDeadline(string key, System.DateTime RepDate, string Jurisdiciton, string taxtype, string subtype) {
            return base.Channel.GetEfileDeadline(key, RepDate, Jurisdiciton, taxtype, subtype);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.GetSutaAutoSpecResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.GetSutaAutoSpec(PayrollComplete_GP_Setup.PeldaDor.GetSutaAutoSpecRequest request) {
            return base.Channel.GetSutaAutoSpec(request);
        }
        
        public byte[] GetSutaAutoSpec(string key, int specid) {
            PayrollComplete_GP_Setup.PeldaDor.GetSutaAutoSpecRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.GetSutaAutoSpecRequest();
            inValue.key = key;
            inValue.specid = specid;
            PayrollComplete_GP_Setup.PeldaDor.GetSutaAutoSpecResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).GetSutaAutoSpec(inValue);
            return retVal.GetSutaAutoSpecResult;
        }

        public bool IsTKOExtendedCompanyKey(string key, string CompanyKey) {
            return base.Channel.IsTKOExtendedCompanyKey(key, CompanyKey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.LocalCode[] GetLocalCodes(string webkey) {
            return base.Channel.GetLocalCodes(webkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.MunicipalityCode[] GetMunicipalityCodes(string webkey) {
            return base.Channel.GetMunicipalityCodes(webkey);
        }

        public string[] GetLocalityCodes(string webkey) {
            return base.Channel.GetLocalityCodes(webkey);
        }

        public PayrollComplete_GP_Setup.PeldaDor.EFileOptionWS[] GetEfileOptionsFromSpecID(string key, int SpecID) {
            return base.Channel.GetEfileOptionsFromSpecID(key, SpecID);
        }

        public PayrollComplete_GP_Setup.PeldaDor.SpecGroupWS[] GetSpecGroups(string key, PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS[] specs) {
            return base.Channel.GetSpecGroups(key, specs);
        }

        public bool IsThirdPartyPaystubClient(string key, int parentCompanyId) {
            return base.Channel.IsThirdPartyPaystubClient(key, parentCompanyId);
        }

        public bool UsesGenericConnectorIntegration(string key, int parentCompanyId) {
            return base.Channel.UsesGenericConnectorIntegration(key, parentCompanyId);
        }

        public void FederalConfiguration3(string key, PayrollComplete_GP_Setup.PeldaDor.VoyeurInformation voyeur, string[] otherdata) {
            base.Channel.FederalConfiguration3(key, voyeur, otherdata);
        }

        public void FederalConfiguration(string key, PayrollComplete_GP_Setup.PeldaDor.VoyeurInformation voyeur) {
            base.Channel.FederalConfiguration(key, voyeur);
        }

        public PayrollComplete_GP_Setup.PeldaDor.EFileNameValue[] GetEFileOptionsMediaBulk(string key, PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS[] specs) {
            return base.Channel.GetEFileOptionsMediaBulk(key, specs);
        }

        public PayrollComplete_GP_Setup.PeldaDor.EFileOptionWS[] GetInternetOptions(string key, int specID) {
            return base.Channel.GetInternetOptions(key, specID);
        }

        public PayrollComplete_GP_Setup.PeldaDor.EFileNameValue[] GetEFileOptionsInternetBulk(string key, PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS[] specs) {
            return base.Channel.GetEFileOptionsInternetBulk(key, specs);
        }

        public string GetTCCInfo(string key) {
            return base.Channel.GetTCCInfo(key);
        }

        public string GetFireTCC(string key, string filingType) {
            return base.Channel.GetFireTCC(key, filingType);
        }

        public string Get8027TCCInfo(string key) {
            return base.Channel.Get8027TCCInfo(key);
        }

        public string Get1042TCCInfo(string key) {
            return base.Channel.Get1042TCCInfo(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS[] GetAuthorizedSpecInfos(string key, string companyID) {
            return base.Channel.GetAuthorizedSpecInfos(key, companyID);
        }

        public PayrollComplete_GP_Setup.PeldaDor.SpecGroupWS GetFormSpecGroup(string key, string taxtype) {
            return base.Channel.GetFormSpecGroup(key, taxtype);
        }

        public PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS GetFormSpecInfoWS(string key, string taxtype, string subtype) {
            return base.Channel.GetFormSpecInfoWS(key, taxtype, subtype);
        }

        public PayrollComplete_GP_Setup.PeldaDor.SpecInfoWS GetSpecInfo(string key, int specID) {
            return base.Channel.GetSpecInfo(key, specID);
        }

        public PayrollComplete_GP_Setup.PeldaDor.SubmitterInfoWS[] GetAvailableSubmitterInfos(string key, int specid) {
            return base.Channel.GetAvailableSubmitterInfos(key, specid);
        }

        public PayrollComplete_GP_Setup.PeldaDor.AgencyInfo GetAgencyInfoFromSpecAndFormat(string key, int SpecID, string Format) {
            return base.Channel.GetAgencyInfoFromSpecAndFormat(key, SpecID, Format);
        }

        public string[] GetUpdateFoldersWithInternalTwin(string key) {
            return base.Channel.GetUpdateFoldersWithInternalTwin(key);
        }

        public int GetUpdateBlockingLevel(int companyid, string dotnetversion) {
            return base.Channel.GetUpdateBlockingLevel(companyid, dotnetversion);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.SendSnapshotToSyvetixResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.SendSnapshotToSyvetix(PayrollComplete_GP_Setup.PeldaDor.SendSnapshotToSyvetixRequest request) {
            return base.Channel.SendSnapshotToSyvetix(request);
        }
        
        public void SendSnapshotToSyvetix(string webkey, string userName, byte[] snapShotBytes, System.DateTime snapShotTime) {
            PayrollComplete_GP_Setup.PeldaDor.SendSnapshotToSyvetixRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.SendSnapshotToSyvetixRequest();
            inValue.webkey = webkey;
            inValue.userName = userName;
            inValue.snapShotBytes = snapShotBytes;
            inValue.snapShotTime = snapShotTime;
            ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).SendSnapshotToSyvetix(inValue);
        }

        public int GetUpdateBlockingLevel2(out string textForUpdateScreen, out string directLink, int companyid, string dotnetversion) {
            return base.Channel.GetUpdateBlockingLevel2(out textForUpdateScreen, out directLink, companyid, dotnetversion);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.GetUpdatedFileResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.GetUpdatedFile(PayrollComplete_GP_Setup.PeldaDor.GetUpdatedFileRequest request) {
            return base.Channel.GetUpdatedFile(request);
        }

        public byte[] GetUpdatedFile(string key, string productname, string filename) {
            PayrollComplete_GP_Setup.PeldaDor.GetUpdatedFileRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.GetUpdatedFileRequest();
            inValue.key = key;
            inValue.productname = productname;
            inValue.filename = filename;
            PayrollComplete_GP_Setup.PeldaDor.GetUpdatedFileResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).GetUpdatedFile(inValue);
            return retVal.GetUpdatedFileResult;
        }

        public PayrollComplete_GP_Setup.PeldaDor.SerFileInfo[] GetFileInfos2(string key, PayrollComplete_GP_Setup.PeldaDor.WSFileInfoRequest[] infoRequests) {
            return base.Channel.GetFileInfos2(key, infoRequests);
        }

        public PayrollComplete_GP_Setup.PeldaDor.SerFileInfo[] GetFileInfos(string key, string productname) {
            return base.Channel.GetFileInfos(key, productname);
        }

        public string RefreshUpdateVersions(string key) {
            return base.Channel.RefreshUpdateVersions(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GOUpdaterCompanyApplicationInfo[] GetCompanyApplicationInfos(string key, int parentCompanyID) {
            return base.Channel.GetCompanyApplicationInfos(key, parentCompanyID);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GOUpdaterCompanyApplicationInfo[] GetCompanyApplicationInfos2(string key, int parentCompanyID) {
            return base.Channel.GetCompanyApplicationInfos2(key, parentCompanyID);
        }

        public PayrollComplete_GP_Setup.PeldaDor.GOUpdaterCompanyArgumentsInfos[] GetCompanyArgumentUpdates(string key, int ParentCompanyID) {
            return base.Channel.GetCompanyArgumentUpdates(key, ParentCompanyID);
        }

        public int GetParentCompanyID(string key, string regCode) {
            return base.Channel.GetParentCompanyID(key, regCode);
        }

        public string GetCompanyName(string key, int ParentCompanyID) {
            return base.Channel.GetCompanyName(key, ParentCompanyID);
        }

        public string[] GetCompanyAuthorizedReturnTypes(string key, int ParentCompanyID) {
            return base.Channel.GetCompanyAuthorizedReturnTypes(key, ParentCompanyID);
        }

        public PayrollComplete_GP_Setup.PeldaDor.ServiceFormSpecInfo2[] GetAvailableForms2(string key, int companyid) {
            return base.Channel.GetAvailableForms2(key, companyid);
        }

        public PayrollComplete_GP_Setup.PeldaDor.ServiceFormSpecInfo[] GetAvailableForms(string key) {
            return base.Channel.GetAvailableForms(key);
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.GetFormSpecFromInfoResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.GetFormSpecFromInfo(PayrollComplete_GP_Setup.PeldaDor.GetFormSpecFromInfoRequest request) {
            return base.Channel.GetFormSpecFromInfo(request);
        }
        
        public byte[] GetFormSpecFromInfo(string key, string formtaxtype, int year, string formtype) {
            PayrollComplete_GP_Setup.PeldaDor.GetFormSpecFromInfoRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.GetFormSpecFromInfoRequest();
            inValue.key = key;
            inValue.formtaxtype = formtaxtype;
            inValue.year = year;
            inValue.formtype = formtype;
            PayrollComplete_GP_Setup.PeldaDor.GetFormSpecFromInfoResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).GetFormSpecFromInfo(inValue);
            return retVal.GetFormSpecFromInfoResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.GetFormSpecResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.GetFormSpec(PayrollComplete_GP_Setup.PeldaDor.GetFormSpecRequest request) {
            return base.Channel.GetFormSpec(request);
        }
        
        public byte[] GetFormSpec(string key, int formspecid) {
            PayrollComplete_GP_Setup.PeldaDor.GetFormSpecRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.GetFormSpecRequest();
            inValue.key = key;
            inValue.formspecid = formspecid;
            PayrollComplete_GP_Setup.PeldaDor.GetFormSpecResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).GetFormSpec(inValue);
            return retVal.GetFormSpecResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        PayrollComplete_GP_Setup.PeldaDor.SubmitAutoMailFileResponse PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap.SubmitAutoMailFile(PayrollComplete_GP_Setup.PeldaDor.SubmitAutoMailFileRequest request) {
            return base.Channel.SubmitAutoMailFile(request);
        }
        
        public string SubmitAutoMailFile(string key, int parentcompanyid, string formtaxtype, string TheirID, byte[] file, string contactname, string contactemail, string contactphone, string totalstring) {
            PayrollComplete_GP_Setup.PeldaDor.SubmitAutoMailFileRequest inValue = new PayrollComplete_GP_Setup.PeldaDor.SubmitAutoMailFileRequest();
            inValue.key = key;
            inValue.parentcompanyid = parentcompanyid;
            inValue.formtaxtype = formtaxtype;
            inValue.TheirID = TheirID;
            inValue.file = file;
            inValue.contactname = contactname;
            inValue.contactemail = contactemail;
            inValue.contactphone = contactphone;
            inValue.totalstring = totalstring;
            PayrollComplete_GP_Setup.PeldaDor.SubmitAutoMailFileResponse retVal = ((PayrollComplete_GP_Setup.PeldaDor.GSServiceSoap)(this)).SubmitAutoMailFile(inValue);
            return retVal.SubmitAutoMailFileResult;
        }

        public string GetBDSCode(string key, int parentcompanyid) {
            return base.Channel.GetBDSCode(key, parentcompanyid);
        }

        public string GetIRSPassword(string key) {
            return base.Channel.GetIRSPassword(key);
        }

        public string GetFIREContactName(string key) {
            return base.Channel.GetFIREContactName(key);
        }

        public string GetFIREContactEmail(string key) {
            return base.Channel.GetFIREContactEmail(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.RecentChange[] GetRecentChanges(string key) {
            return base.Channel.GetRecentChanges(key);
        }

        public PayrollComplete_GP_Setup.PeldaDor.UnemploymentWageBase[] GetUnemploymentWageBases(string key, int year) {
            return base.Channel.GetUnemploymentWageBases(key, year);
        }

        public PayrollComplete_GP_Setup.PeldaDor.WageBase[] GetWageBases(string key, int year) {
            return base.Channel.GetWageBases(key, year);
        }

        public PayrollComplete_GP_Setup.PeldaDor.TransFormInfo[] GetTransForms(int specid) {
            return base.Channel.GetTransForms(specid);
        }

        public void ReportYE2013PatchProblem(string webkey, int parentCompanyID, string parentCompanyName, string theirCompanyID, string theirCompanyName, string userName, int countOldRows) {
            base.Channel.ReportYE2013PatchProblem(webkey, parentCompanyID, parentCompanyName, theirCompanyID, theirCompanyName, userName, countOldRows);
        }

        public void Send(string webkey, bool html, string from, string to, string cc, string bcc, string subject, string body) {
            base.Channel.Send(webkey, html, from, to, cc, bcc, subject, body);
        }

        public string UploadFile(string key, string name, string comp, string companydir, string qtrdir, string comments, object[] fnames, object[] files, bool zipped) {
            return base.Channel.UploadFile(key, name, comp, companydir, qtrdir, comments, fnames, files, zipped);
        }
    }
}
