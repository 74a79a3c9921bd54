namespace GSClientSecurityCommon.GeocodeSecureService
{
    using System;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/", ConfigurationName="GeocodeSecureService.GeocodeServiceSoap")]
    public interface GeocodeServiceSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/RequestNewGeocodeBatchID2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int RequestNewGeocodeBatchID2(string key, int parentCompanyID, int childCompanyID, string theirCompanyID, string applicationName, string requestedBy, GSClientSecurityCommon.GeocodeSecureService.GeocodePriorityLevels priority, GSClientSecurityCommon.GeocodeSecureService.GeocodeServiceLevels serviceLevel);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/RequestNewGeocodeBatchID3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int RequestNewGeocodeBatchID3(string key, int parentCompanyID, int childCompanyID, string theirCompanyID, string applicationName, string requestedBy, GSClientSecurityCommon.GeocodeSecureService.GeocodePriorityLevels priority, GSClientSecurityCommon.GeocodeSecureService.GeocodeServiceLevels serviceLevel, bool ignoreGeocodeCache);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/RequestGeocodeStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.GeocodeStatus RequestGeocodeStatus(string key, int batchID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/CancelGeocodeBatchFromProcessing", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CancelGeocodeBatchFromProcessing(string key, int batchID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/AddGeocodeWorkRecords", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void AddGeocodeWorkRecords(string key, GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord[] records);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/MarkGeocodeBatchIDReadyForProcessing", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void MarkGeocodeBatchIDReadyForProcessing(string key, int batchID, int recordCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/ProvideExplicitWorkLocationJurisdiction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ProvideExplicitWorkLocationJurisdiction(string key, int parentCompanyID, int childCompanyID, int batchID, string workLocationID, string jurisdictionType, string jurisdiction);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetRecordResults2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.GeocodeRecordResult2[] GetRecordResults2(string key, int batchID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetRecordResults4", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.GeocodeRecordResult3[] GetRecordResults4(string key, int batchID, int inspectionBatchSize);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetAllSpecialStateTaxCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.StateTaxCodeInfo[] GetAllSpecialStateTaxCodes();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetLocalTaxCodeInfoTildad", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.TaxCodeAndTypeInfo[] GetLocalTaxCodeInfoTildad(string tildeSeparatedCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetStateTaxCodeInfoTildad", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.TaxCodeAndTypeInfo[] GetStateTaxCodeInfoTildad(string tildeSeparatedCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetOtherTaxCodeInfoTildad", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.TaxCodeAndTypeInfo[] GetOtherTaxCodeInfoTildad(string tildeSeparatedCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetAllJurisdictionsWithPSDCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.JurisdictionsWithPSDCode[] GetAllJurisdictionsWithPSDCodes(string key);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetAllSickLeaveRulesWithEndDate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.SickLeaveRuleWithEndDate[] GetAllSickLeaveRulesWithEndDate(string key);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetLocalTaxingJurisdictions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.LocalTaxJurisdictionForGeocodingResult[] GetLocalTaxingJurisdictions(GSClientSecurityCommon.GeocodeSecureService.LocalTaxJurisdictionForGeocoding[] locations);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetExpectedLocalTaxingJurisdictions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.GetExpectedLocalTaxingJurisdictionsResult[] GetExpectedLocalTaxingJurisdictions(string city, string state, string zip);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetReciprocityTable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.ReciprocityTableFriendly[] GetReciprocityTable(string key);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/InsertNewAddressVerificationBatch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int InsertNewAddressVerificationBatch(string key, int parentCompanyID, string childCompanyID, string sourceOfData, int priorityLevel, bool isTest, bool moveUpdate, bool upperCase, bool addressAbbreviation, bool cityAbbreviation, bool stateAbbreviation, bool uspsPreferredCityName);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/InsertAddressVerificationWorkRecord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int InsertAddressVerificationWorkRecord(string key, byte[] zippedFile);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/StartAddressVerificationBatchProcessing", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void StartAddressVerificationBatchProcessing(string key, int batchID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetAddressVerificationBatchStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GSClientSecurityCommon.GeocodeSecureService.AddressVerificationBatchStatus GetAddressVerificationBatchStatus(string key, int batchID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/GetAddressVerificationBatchResults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        byte[] GetAddressVerificationBatchResults(string key, int batchID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/CancelAddressVerificationBatchFromProcessing", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CancelAddressVerificationBatchFromProcessing(string key, int batchID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/LogFullEvent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogFullEvent(string key, string appName, string appVersion, string windowsUser, string machineName, string authenticatedUser, int parentCompanyID, string theirCompanyID, string dbServer, string dbCatalog, string nativeEmployeeID, string productArea, string batch, string trackerID, string initiator, string title, string details, string technicalDetails, string eventReportVisibility, string exception);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.syvetix.com/webservices/geocodeservice/LogFixPCIDsForMe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogFixPCIDsForMe(string key, int parentCompanyID, string theirCompanyID, string machineName);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface GeocodeServiceSoapChannel : GSClientSecurityCommon.GeocodeSecureService.GeocodeServiceSoap, System.ServiceModel.IClientChannel {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GeocodeServiceSoapClient : System.ServiceModel.ClientBase<GSClientSecurityCommon.GeocodeSecureService.GeocodeServiceSoap>, GSClientSecurityCommon.GeocodeSecureService.GeocodeServiceSoap {

        public GeocodeServiceSoapClient() {
        }

        public GeocodeServiceSoapClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public GeocodeServiceSoapClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public GeocodeServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public GeocodeServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public int RequestNewGeocodeBatchID2(string key, int parentCompanyID, int childCompanyID, string theirCompanyID, string applicationName, string requestedBy, GSClientSecurityCommon.GeocodeSecureService.GeocodePriorityLevels priority, GSClientSecurityCommon.GeocodeSecureService.GeocodeServiceLevels serviceLevel) {
            return base.Channel.RequestNewGeocodeBatchID2(key, parentCompanyID, childCompanyID, theirCompanyID, applicationName, requestedBy, priority, serviceLevel);
        }

        public int RequestNewGeocodeBatchID3(string key, int parentCompanyID, int childCompanyID, string theirCompanyID, string applicationName, string requestedBy, GSClientSecurityCommon.GeocodeSecureService.GeocodePriorityLevels priority, GSClientSecurityCommon.GeocodeSecureService.GeocodeServiceLevels serviceLevel, bool ignoreGeocodeCache) {
            return base.Channel.RequestNewGeocodeBatchID3(key, parentCompanyID, childCompanyID, theirCompanyID, applicationName, requestedBy, priority, serviceLevel, ignoreGeocodeCache);
        }

        public GSClientSecurityCommon.GeocodeSecureService.GeocodeStatus RequestGeocodeStatus(string key, int batchID) {
            return base.Channel.RequestGeocodeStatus(key, batchID);
        }

        public void CancelGeocodeBatchFromProcessing(string key, int batchID) {
            base.Channel.CancelGeocodeBatchFromProcessing(key, batchID);
        }

        public void AddGeocodeWorkRecords(string key, GSClientSecurityCommon.GeocodeSecureService.GeocodeWorkRecord[] records) {
            base.Channel.AddGeocodeWorkRecords(key, records);
        }

        public void MarkGeocodeBatchIDReadyForProcessing(string key, int batchID, int recordCount) {
            base.Channel.MarkGeocodeBatchIDReadyForProcessing(key, batchID, recordCount);
        }

        public void ProvideExplicitWorkLocationJurisdiction(string key, int parentCompanyID, int childCompanyID, int batchID, string workLocationID, string jurisdictionType, string jurisdiction) {
            base.Channel.ProvideExplicitWorkLocationJurisdiction(key, parentCompanyID, childCompanyID, batchID, workLocationID, jurisdictionType, jurisdiction);
        }

        public GSClientSecurityCommon.GeocodeSecureService.GeocodeRecordResult2[] GetRecordResults2(string key, int batchID) {
            return base.Channel.GetRecordResults2(key, batchID);
        }

        public GSClientSecurityCommon.GeocodeSecureService.GeocodeRecordResult3[] GetRecordResults4(string key, int batchID, int inspectionBatchSize) {
            return base.Channel.GetRecordResults4(key, batchID, inspectionBatchSize);
        }

        public GSClientSecurityCommon.GeocodeSecureService.StateTaxCodeInfo[] GetAllSpecialStateTaxCodes() {
            return base.Channel.GetAllSpecialStateTaxCodes();
        }

        public GSClientSecurityCommon.GeocodeSecureService.TaxCodeAndTypeInfo[] GetLocalTaxCodeInfoTildad(string tildeSeparatedCodes) {
            return base.Channel.GetLocalTaxCodeInfoTildad(tildeSeparatedCodes);
        }

        public GSClientSecurityCommon.GeocodeSecureService.TaxCodeAndTypeInfo[] GetStateTaxCodeInfoTildad(string tildeSeparatedCodes) {
            return base.Channel.GetStateTaxCodeInfoTildad(tildeSeparatedCodes);
        }

        public GSClientSecurityCommon.GeocodeSecureService.TaxCodeAndTypeInfo[] GetOtherTaxCodeInfoTildad(string tildeSeparatedCodes) {
            return base.Channel.GetOtherTaxCodeInfoTildad(tildeSeparatedCodes);
        }

        public GSClientSecurityCommon.GeocodeSecureService.JurisdictionsWithPSDCode[] GetAllJurisdictionsWithPSDCodes(string key) {
            return base.Channel.GetAllJurisdictionsWithPSDCodes(key);
        }

        public GSClientSecurityCommon.GeocodeSecureService.SickLeaveRuleWithEndDate[] GetAllSickLeaveRulesWithEndDate(string key) {
            return base.Channel.GetAllSickLeaveRulesWithEndDate(key);
        }

        public GSClientSecurityCommon.GeocodeSecureService.LocalTaxJurisdictionForGeocodingResult[] GetLocalTaxingJurisdictions(GSClientSecurityCommon.GeocodeSecureService.LocalTaxJurisdictionForGeocoding[] locations) {
            return base.Channel.GetLocalTaxingJurisdictions(locations);
        }

        public GSClientSecurityCommon.GeocodeSecureService.GetExpectedLocalTaxingJurisdictionsResult[] GetExpectedLocalTaxingJurisdictions(string city, string state, string zip) {
            return base.Channel.GetExpectedLocalTaxingJurisdictions(city, state, zip);
        }

        public GSClientSecurityCommon.GeocodeSecureService.ReciprocityTableFriendly[] GetReciprocityTable(string key) {
            return base.Channel.GetReciprocityTable(key);
        }

        public int InsertNewAddressVerificationBatch(string key, int parentCompanyID, string childCompanyID, string sourceOfData, int priorityLevel, bool isTest, bool moveUpdate, bool upperCase, bool addressAbbreviation, bool cityAbbreviation, bool stateAbbreviation, bool uspsPreferredCityName) {
            return base.Channel.InsertNewAddressVerificationBatch(key, parentCompanyID, childCompanyID, sourceOfData, priorityLevel, isTest, moveUpdate, upperCase, addressAbbreviation, cityAbbreviation, stateAbbreviation, uspsPreferredCityName);
        }

        public int InsertAddressVerificationWorkRecord(string key, byte[] zippedFile) {
            return base.Channel.InsertAddressVerificationWorkRecord(key, zippedFile);
        }

        public void StartAddressVerificationBatchProcessing(string key, int batchID) {
            base.Channel.StartAddressVerificationBatchProcessing(key, batchID);
        }

        public GSClientSecurityCommon.GeocodeSecureService.AddressVerificationBatchStatus GetAddressVerificationBatchStatus(string key, int batchID) {
            return base.Channel.GetAddressVerificationBatchStatus(key, batchID);
        }

        public byte[] GetAddressVerificationBatchResults(string key, int batchID) {
            return base.Channel.GetAddressVerificationBatchResults(key, batchID);
        }

        public void CancelAddressVerificationBatchFromProcessing(string key, int batchID) {
            base.Channel.CancelAddressVerificationBatchFromProcessing(key, batchID);
        }

        public void LogFullEvent(string key, string appName, string appVersion, string windowsUser, string machineName, string authenticatedUser, int parentCompanyID, string theirCompanyID, string dbServer, string dbCatalog, string nativeEmployeeID, string productArea, string batch, string trackerID, string initiator, string title, string details, string technicalDetails, string eventReportVisibility, string exception) {
            base.Channel.LogFullEvent(key, appName, appVersion, windowsUser, machineName, authenticatedUser, parentCompanyID, theirCompanyID, dbServer, dbCatalog, nativeEmployeeID, productArea, batch, trackerID, initiator, title, details, technicalDetails, eventReportVisibility, exception);
        }

        public void LogFixPCIDsForMe(string key, int parentCompanyID, string theirCompanyID, string machineName) {
            base.Channel.LogFixPCIDsForMe(key, parentCompanyID, theirCompanyID, machineName);
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogFullEventCompleted;

        public void LogFullEventAsync(string key, string appName, string appVersion, string windowsUser, string machineName, string authenticatedUser, int parentCompanyID, string theirCompanyID, string dbServer, string dbCatalog, string nativeEmployeeID, string productArea, string batch, string trackerID, string initiator, string title, string details, string technicalDetails, string eventReportVisibility, string exception) {
            this.LogFullEventAsync(key, appName, appVersion, windowsUser, machineName, authenticatedUser, parentCompanyID, theirCompanyID, dbServer, dbCatalog, nativeEmployeeID, productArea, batch, trackerID, initiator, title, details, technicalDetails, eventReportVisibility, exception, null);
        }

        public void LogFullEventAsync(string key, string appName, string appVersion, string windowsUser, string machineName, string authenticatedUser, int parentCompanyID, string theirCompanyID, string dbServer, string dbCatalog, string nativeEmployeeID, string productArea, string batch, string trackerID, string initiator, string title, string details, string technicalDetails, string eventReportVisibility, string exception, object userState) {
            this.InvokeVoidAsync(() => base.Channel.LogFullEvent(key, appName, appVersion, windowsUser, machineName, authenticatedUser, parentCompanyID, theirCompanyID, dbServer, dbCatalog, nativeEmployeeID, productArea, batch, trackerID, initiator, title, details, technicalDetails, eventReportVisibility, exception), e => this.LogFullEventCompleted?.Invoke(this, e), userState);
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogFixPCIDsForMeCompleted;

        public void LogFixPCIDsForMeAsync(string key, int parentCompanyID, string theirCompanyID, string machineName) {
            this.LogFixPCIDsForMeAsync(key, parentCompanyID, theirCompanyID, machineName, null);
        }

        public void LogFixPCIDsForMeAsync(string key, int parentCompanyID, string theirCompanyID, string machineName, object userState) {
            this.InvokeVoidAsync(() => base.Channel.LogFixPCIDsForMe(key, parentCompanyID, theirCompanyID, machineName), e => this.LogFixPCIDsForMeCompleted?.Invoke(this, e), userState);
        }

        // Mono's client runtime is not safe for concurrent calls of one operation (its formatters cache serializers in a plain Dictionary), so these calls go out one at a time.
        private readonly object asyncCallLock = new object();

        private void InvokeVoidAsync(System.Action call, System.Action<System.ComponentModel.AsyncCompletedEventArgs> completed, object userState) {
            System.Threading.Tasks.Task.Run(() => { lock (asyncCallLock) call(); }).ContinueWith(t => completed(new System.ComponentModel.AsyncCompletedEventArgs(t.Exception?.InnerException, false, userState)));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class GeocodeWorkRecord {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? ForeignKey1 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public int? ForeignKey2 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int GeocodeBatchID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string GeocodeStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string HomeAddressOne { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string HomeCity { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string HomeState { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string HomeZip { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string HomeZipExtension { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string WorkAddressOne { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string WorkCity { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string WorkState { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string WorkZip { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string WorkZipExtension { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string WorkLocationWithPresetExplicitJurisdictions { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool IsMarried { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool EligibleForStateReciprocity { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string PayrollFrequency { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string GeocodeErrorInformation { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string PublicErrorMessage { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class GeocodeStatus {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Error { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int NumberOfYourRecordsLeft { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int NumberOfBatchesAheadOfYouInLine { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int TotalNumberOfRecordsToProcessUntilYourBatchIsFinished { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class GeocodeResultJurisdiction {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Segment { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string JurisdictionType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Jurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string JurisdictionName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string JurisdictionAbbreviation { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool IsCertain { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string AgencySelfDescriptorName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string AgencySelfDescriptorValue { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GSClientSecurityCommon.GeocodeSecureService.GeocodeResultTaxCodeWithUncertainPossibilities))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class GeocodeResultTaxCode {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string GSTaxCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TaxType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TaxSubType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string JurisdictionType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Jurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TaxNameReadable { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool IsSpecial { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class GeocodeResultTaxCodeWithUncertainPossibilities : GSClientSecurityCommon.GeocodeSecureService.GeocodeResultTaxCode {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IsCertain { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Explanation { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public GSClientSecurityCommon.GeocodeSecureService.GeocodeResultTaxCode[] UncertainPossibilities { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class GeocodeRecordResult2 {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? ForeignKey1 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string GeocodeStatus { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string GeocodeErrorInformation { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public GSClientSecurityCommon.GeocodeSecureService.GeocodeResultJurisdiction[] Jurisdictions { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class GeocodeRecordResult3 {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? ForeignKey1 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public int? ForeignKey2 { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string GeocodeErrorInformation { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PublicErrorMessage { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        public GSClientSecurityCommon.GeocodeSecureService.GeocodeResultJurisdiction[] Jurisdictions { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public GSClientSecurityCommon.GeocodeSecureService.GeocodeResultTaxCodeWithUncertainPossibilities[] TaxCodesWithUncertainPossibilites { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class StateTaxCodeInfo {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string GSTaxCode { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class TaxCodeAndTypeInfo {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string GSTaxCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TaxType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TaxSubType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TaxNameReadable { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class JurisdictionsWithPSDCode {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Jurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string JurisdictionType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ParentJurisdiction { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class SickLeaveRuleWithEndDate {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int RuleID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string RuleName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string RuleState { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public GSClientSecurityCommon.GeocodeSecureService.RuleVisibility RuleVisibility { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool BasedOnHomeAddress { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool BasedOnWorkAddress { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool BasedOnRuleCities { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        public System.Collections.Generic.List<string> RuleCities { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal AccrualBasedOnHoursWorked { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal AccrualBasedOnDaysWorked { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal AccrualFactor { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal CalendarYearMaximum { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public decimal CarryOverMaximum { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal EligibleAfterDaysWorked { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public decimal EligibleAfterHoursWorked { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public decimal EligibleAfterPreviousQuarterHoursWorkedPerWeek { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public int AccuralStartDateOffset { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool WholeHourIncrements { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public System.DateTime EffectiveDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.DateTime? EndEffectiveDate { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class LocalTaxJurisdictionForGeocoding {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LocationID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LocationName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string City { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string State { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Zip { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class LocalTaxJurisdictionForGeocodingResult {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LocationID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LocationName { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public GSClientSecurityCommon.GeocodeSecureService.GetExpectedLocalTaxingJurisdictionsResult[] Results { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class GetExpectedLocalTaxingJurisdictionsResult {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ParentJurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Optional { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class ReciprocityTableFriendly {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ResidentJurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ResidentAbbreviation { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string WorksiteJurisdiction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string WorksiteAbbreviation { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string FormName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string FormUrl { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public partial class AddressVerificationBatchStatus {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Status { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public enum GeocodePriorityLevels {
        High,
        Trial,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public enum GeocodeServiceLevels {
        Standard,
        Lite,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.syvetix.com/webservices/geocodeservice/")]
    public enum RuleVisibility {
        Everyone,
        AtParksOnly,
        NoYPD,
    }
}
