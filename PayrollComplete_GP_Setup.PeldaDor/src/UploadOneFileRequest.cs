namespace PayrollComplete_GP_Setup.PeldaDor {
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadOneFile", WrapperNamespace="http://services.payroll.example/webservices/fileservice/", IsWrapped=true)]
    public class UploadOneFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.payroll.example/webservices/fileservice/", Order=0)]
        public string key;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.payroll.example/webservices/fileservice/", Order=1)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.payroll.example/webservices/fileservice/", Order=2)]
        public string comp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.payroll.example/webservices/fileservice/", Order=3)]
        public string companydir;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.payroll.example/webservices/fileservice/", Order=4)]
        public string qtrdir;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.payroll.example/webservices/fileservice/", Order=5)]
        public string comments;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.payroll.example/webservices/fileservice/", Order=6)]
        public string fname;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.payroll.example/webservices/fileservice/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] file;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.payroll.example/webservices/fileservice/", Order=8)]
        public bool zipped;
        
        public UploadOneFileRequest() {
        }
        
        public UploadOneFileRequest(string key, string name, string comp, string companydir, string qtrdir, string comments, string fname, byte[] file, bool zipped) {
            this.key = key;
            this.name = name;
            this.comp = comp;
            this.companydir = companydir;
            this.qtrdir = qtrdir;
            this.comments = comments;
            this.fname = fname;
            this.file = file;
            this.zipped = zipped;
        }
    }
}
