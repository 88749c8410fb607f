namespace Com.CalvaZa.RemoteShip.Plugins.ESTDesktop.Properties
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ApplicationVersion {
            get {
                return ((string)(this["ApplicationVersion"]));
            }
            set {
                this["ApplicationVersion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SenderCompanyName {
            get {
                return ((string)(this["SenderCompanyName"]));
            }
            set {
                this["SenderCompanyName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SenderContactName {
            get {
                return ((string)(this["SenderContactName"]));
            }
            set {
                this["SenderContactName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SenderAddress1 {
            get {
                return ((string)(this["SenderAddress1"]));
            }
            set {
                this["SenderAddress1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SenderAddress2 {
            get {
                return ((string)(this["SenderAddress2"]));
            }
            set {
                this["SenderAddress2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SenderCity {
            get {
                return ((string)(this["SenderCity"]));
            }
            set {
                this["SenderCity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SenderState {
            get {
                return ((string)(this["SenderState"]));
            }
            set {
                this["SenderState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SenderPostalCode {
            get {
                return ((string)(this["SenderPostalCode"]));
            }
            set {
                this["SenderPostalCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CA")]
        public string SenderCountry {
            get {
                return ((string)(this["SenderCountry"]));
            }
            set {
                this["SenderCountry"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SenderPhone {
            get {
                return ((string)(this["SenderPhone"]));
            }
            set {
                this["SenderPhone"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SpecifySender {
            get {
                return ((bool)(this["SpecifySender"]));
            }
            set {
                this["SpecifySender"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CreateCustomsForms {
            get {
                return ((bool)(this["CreateCustomsForms"]));
            }
            set {
                this["CreateCustomsForms"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SOG")]
        public string ReasonForExport {
            get {
                return ((string)(this["ReasonForExport"]));
            }
            set {
                this["ReasonForExport"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReasonForExportOther {
            get {
                return ((string)(this["ReasonForExportOther"]));
            }
            set {
                this["ReasonForExportOther"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExportAdditionalInfo {
            get {
                return ((string)(this["ExportAdditionalInfo"]));
            }
            set {
                this["ExportAdditionalInfo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("USD")]
        public string ExportCurrency {
            get {
                return ((string)(this["ExportCurrency"]));
            }
            set {
                this["ExportCurrency"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal ExportExchangeRate {
            get {
                return ((decimal)(this["ExportExchangeRate"]));
            }
            set {
                this["ExportExchangeRate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateExportExchangeRate {
            get {
                return ((bool)(this["UpdateExportExchangeRate"]));
            }
            set {
                this["UpdateExportExchangeRate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReconcileShipPrice {
            get {
                return ((bool)(this["ReconcileShipPrice"]));
            }
            set {
                this["ReconcileShipPrice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal ReconcileExchangeRate {
            get {
                return ((decimal)(this["ReconcileExchangeRate"]));
            }
            set {
                this["ReconcileExchangeRate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateReconcileExchangeRate {
            get {
                return ((bool)(this["UpdateReconcileExchangeRate"]));
            }
            set {
                this["UpdateReconcileExchangeRate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SendEmailNotifications {
            get {
                return ((bool)(this["SendEmailNotifications"]));
            }
            set {
                this["SendEmailNotifications"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TRACKING_NUM")]
        public string EmailSubject {
            get {
                return ((string)(this["EmailSubject"]));
            }
            set {
                this["EmailSubject"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EmailText {
            get {
                return ((string)(this["EmailText"]));
            }
            set {
                this["EmailText"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EmailMailedBy {
            get {
                return ((string)(this["EmailMailedBy"]));
            }
            set {
                this["EmailMailedBy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EmailOnBehalf {
            get {
                return ((string)(this["EmailOnBehalf"]));
            }
            set {
                this["EmailOnBehalf"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailClientOnShip {
            get {
                return ((bool)(this["EmailClientOnShip"]));
            }
            set {
                this["EmailClientOnShip"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailClientOnException {
            get {
                return ((bool)(this["EmailClientOnException"]));
            }
            set {
                this["EmailClientOnException"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailClientOnDelivery {
            get {
                return ((bool)(this["EmailClientOnDelivery"]));
            }
            set {
                this["EmailClientOnDelivery"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailMailedByOnShip {
            get {
                return ((bool)(this["EmailMailedByOnShip"]));
            }
            set {
                this["EmailMailedByOnShip"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailMailedByOnException {
            get {
                return ((bool)(this["EmailMailedByOnException"]));
            }
            set {
                this["EmailMailedByOnException"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailMailedByOnDelivery {
            get {
                return ((bool)(this["EmailMailedByOnDelivery"]));
            }
            set {
                this["EmailMailedByOnDelivery"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailMailedOnBehalfOnShip {
            get {
                return ((bool)(this["EmailMailedOnBehalfOnShip"]));
            }
            set {
                this["EmailMailedOnBehalfOnShip"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailMailedOnBehalfOnException {
            get {
                return ((bool)(this["EmailMailedOnBehalfOnException"]));
            }
            set {
                this["EmailMailedOnBehalfOnException"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmailMailedOnBehalfOnDelivery {
            get {
                return ((bool)(this["EmailMailedOnBehalfOnDelivery"]));
            }
            set {
                this["EmailMailedOnBehalfOnDelivery"] = value;
            }
        }
    }
}
