namespace Com.CalvaZa.RemoteShip.Plugins.PonyExpress.PonyExpress {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DataExchangeBinding", Namespace="http://www.ponyexpress.ru/WSDL/DataExchange/v1.0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public partial class DataExchangeService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback sendDataToPonyOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public DataExchangeService() {
            this.Url = global::Com.CalvaZa.RemoteShip.Plugins.PonyExpress.Properties.Settings.Default.Com_CalvaZa_RemoteShip_Plugins_PonyExpress_PonyExpress_DataExchangeService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event sendDataToPonyCompletedEventHandler sendDataToPonyCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ponyexpress.ru/tools/sendDataToPony", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("sendDataResponse", Namespace="http://www.ponyexpress.ru/XMLSchema/DataExchange/v1.0")]
        public sendDataResponse sendDataToPony([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ponyexpress.ru/XMLSchema/DataExchange/v1.0")] sendDataRequest sendDataRequest) {
            object[] results = this.Invoke("sendDataToPony", new object[] {
                        sendDataRequest});
            return ((sendDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void sendDataToPonyAsync(sendDataRequest sendDataRequest) {
            this.sendDataToPonyAsync(sendDataRequest, null);
        }
        
        /// <remarks/>
        public void sendDataToPonyAsync(sendDataRequest sendDataRequest, object userState) {
            if ((this.sendDataToPonyOperationCompleted == null)) {
                this.sendDataToPonyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendDataToPonyOperationCompleted);
            }
            this.InvokeAsync("sendDataToPony", new object[] {
                        sendDataRequest}, this.sendDataToPonyOperationCompleted, userState);
        }
        
        private void OnsendDataToPonyOperationCompleted(object arg) {
            if ((this.sendDataToPonyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendDataToPonyCompleted(this, new sendDataToPonyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ponyexpress.ru/XMLSchema/DataExchange/v1.0")]
    public partial class sendDataRequest {
        
        private string delivery_numberField;
        
        private System.DateTime delivery_dateField;
        
        private bool delivery_dateFieldSpecified;
        
        private string org_cityField;
        
        private string org_citycodeField;
        
        private string org_postcodeField;
        
        private string org_regionField;
        
        private string org_districtField;
        
        private string org_streetField;
        
        private string org_streettypeField;
        
        private string org_constructionField;
        
        private string org_companyField;
        
        private string org_contactpersonField;
        
        private string org_phonesField;
        
        private string dest_cityField;
        
        private string dest_citycodeField;
        
        private string dest_postcodeField;
        
        private string dest_regionField;
        
        private string dest_districtField;
        
        private string dest_streetField;
        
        private string dest_streettypeField;
        
        private string dest_constructionField;
        
        private string dest_companyField;
        
        private string dest_contactpersonField;
        
        private string dest_phonesField;
        
        private int item_countField;
        
        private bool item_countFieldSpecified;
        
        private float weightField;
        
        private bool weightFieldSpecified;
        
        private float volume_weightField;
        
        private bool volume_weightFieldSpecified;
        
        private float declared_valueField;
        
        private bool declared_valueFieldSpecified;
        
        private int directionField;
        
        private bool directionFieldSpecified;
        
        private int delivery_modeField;
        
        private bool delivery_modeFieldSpecified;
        
        private string payer_contract1Field;
        
        private string payer_contract2Field;
        
        private string sender_contract1Field;
        
        private string sender_contract2Field;
        
        private bool is_doconlyField;
        
        private bool is_doconlyFieldSpecified;
        
        private bool is_largeField;
        
        private bool is_largeFieldSpecified;
        
        private bool is_dangerousField;
        
        private bool is_dangerousFieldSpecified;
        
        private string sender_commentField;
        
        private string delivery_descriptionField;
        
        private string spec_instructionField;
        
        private string access_numberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string delivery_number {
            get {
                return this.delivery_numberField;
            }
            set {
                this.delivery_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime delivery_date {
            get {
                return this.delivery_dateField;
            }
            set {
                this.delivery_dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delivery_dateSpecified {
            get {
                return this.delivery_dateFieldSpecified;
            }
            set {
                this.delivery_dateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_city {
            get {
                return this.org_cityField;
            }
            set {
                this.org_cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_citycode {
            get {
                return this.org_citycodeField;
            }
            set {
                this.org_citycodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_postcode {
            get {
                return this.org_postcodeField;
            }
            set {
                this.org_postcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_region {
            get {
                return this.org_regionField;
            }
            set {
                this.org_regionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_district {
            get {
                return this.org_districtField;
            }
            set {
                this.org_districtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_street {
            get {
                return this.org_streetField;
            }
            set {
                this.org_streetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_streettype {
            get {
                return this.org_streettypeField;
            }
            set {
                this.org_streettypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_construction {
            get {
                return this.org_constructionField;
            }
            set {
                this.org_constructionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_company {
            get {
                return this.org_companyField;
            }
            set {
                this.org_companyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_contactperson {
            get {
                return this.org_contactpersonField;
            }
            set {
                this.org_contactpersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string org_phones {
            get {
                return this.org_phonesField;
            }
            set {
                this.org_phonesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_city {
            get {
                return this.dest_cityField;
            }
            set {
                this.dest_cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_citycode {
            get {
                return this.dest_citycodeField;
            }
            set {
                this.dest_citycodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_postcode {
            get {
                return this.dest_postcodeField;
            }
            set {
                this.dest_postcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_region {
            get {
                return this.dest_regionField;
            }
            set {
                this.dest_regionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_district {
            get {
                return this.dest_districtField;
            }
            set {
                this.dest_districtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_street {
            get {
                return this.dest_streetField;
            }
            set {
                this.dest_streetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_streettype {
            get {
                return this.dest_streettypeField;
            }
            set {
                this.dest_streettypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_construction {
            get {
                return this.dest_constructionField;
            }
            set {
                this.dest_constructionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_company {
            get {
                return this.dest_companyField;
            }
            set {
                this.dest_companyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_contactperson {
            get {
                return this.dest_contactpersonField;
            }
            set {
                this.dest_contactpersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dest_phones {
            get {
                return this.dest_phonesField;
            }
            set {
                this.dest_phonesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int item_count {
            get {
                return this.item_countField;
            }
            set {
                this.item_countField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool item_countSpecified {
            get {
                return this.item_countFieldSpecified;
            }
            set {
                this.item_countFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float volume_weight {
            get {
                return this.volume_weightField;
            }
            set {
                this.volume_weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool volume_weightSpecified {
            get {
                return this.volume_weightFieldSpecified;
            }
            set {
                this.volume_weightFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float declared_value {
            get {
                return this.declared_valueField;
            }
            set {
                this.declared_valueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool declared_valueSpecified {
            get {
                return this.declared_valueFieldSpecified;
            }
            set {
                this.declared_valueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directionSpecified {
            get {
                return this.directionFieldSpecified;
            }
            set {
                this.directionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int delivery_mode {
            get {
                return this.delivery_modeField;
            }
            set {
                this.delivery_modeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delivery_modeSpecified {
            get {
                return this.delivery_modeFieldSpecified;
            }
            set {
                this.delivery_modeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string payer_contract1 {
            get {
                return this.payer_contract1Field;
            }
            set {
                this.payer_contract1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string payer_contract2 {
            get {
                return this.payer_contract2Field;
            }
            set {
                this.payer_contract2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sender_contract1 {
            get {
                return this.sender_contract1Field;
            }
            set {
                this.sender_contract1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sender_contract2 {
            get {
                return this.sender_contract2Field;
            }
            set {
                this.sender_contract2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_doconly {
            get {
                return this.is_doconlyField;
            }
            set {
                this.is_doconlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_doconlySpecified {
            get {
                return this.is_doconlyFieldSpecified;
            }
            set {
                this.is_doconlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_large {
            get {
                return this.is_largeField;
            }
            set {
                this.is_largeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_largeSpecified {
            get {
                return this.is_largeFieldSpecified;
            }
            set {
                this.is_largeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_dangerous {
            get {
                return this.is_dangerousField;
            }
            set {
                this.is_dangerousField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool is_dangerousSpecified {
            get {
                return this.is_dangerousFieldSpecified;
            }
            set {
                this.is_dangerousFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sender_comment {
            get {
                return this.sender_commentField;
            }
            set {
                this.sender_commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string delivery_description {
            get {
                return this.delivery_descriptionField;
            }
            set {
                this.delivery_descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string spec_instruction {
            get {
                return this.spec_instructionField;
            }
            set {
                this.spec_instructionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string access_number {
            get {
                return this.access_numberField;
            }
            set {
                this.access_numberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18060")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ponyexpress.ru/XMLSchema/DataExchange/v1.0")]
    public partial class sendDataResponse {
        
        private string pony_numberField;
        
        private string statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pony_number {
            get {
                return this.pony_numberField;
            }
            set {
                this.pony_numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void sendDataToPonyCompletedEventHandler(object sender, sendDataToPonyCompletedEventArgs e);
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public partial class sendDataToPonyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sendDataToPonyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public sendDataResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sendDataResponse)(this.results[0]));
            }
        }
    }
}
