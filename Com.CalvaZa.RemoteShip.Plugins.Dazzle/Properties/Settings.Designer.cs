namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle.Properties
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
        public global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.LayoutSettings MailLayouts {
            get {
                return ((global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.LayoutSettings)(this["MailLayouts"]));
            }
            set {
                this["MailLayouts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProgramFolder {
            get {
                return ((string)(this["ProgramFolder"]));
            }
            set {
                this["ProgramFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LayoutFolder {
            get {
                return ((string)(this["LayoutFolder"]));
            }
            set {
                this["LayoutFolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NO")]
        public global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.YesNo TestMode {
            get {
                return ((global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.YesNo)(this["TestMode"]));
            }
            set {
                this["TestMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YES")]
        public global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.YesNo AutoClose {
            get {
                return ((global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.YesNo)(this["AutoClose"]));
            }
            set {
                this["AutoClose"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PrintPackageDetailInformation {
            get {
                return ((bool)(this["PrintPackageDetailInformation"]));
            }
            set {
                this["PrintPackageDetailInformation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseEndiciaReturnAddress {
            get {
                return ((bool)(this["UseEndiciaReturnAddress"]));
            }
            set {
                this["UseEndiciaReturnAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Stealth {
            get {
                return ((bool)(this["Stealth"]));
            }
            set {
                this["Stealth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NonMachinable {
            get {
                return ((bool)(this["NonMachinable"]));
            }
            set {
                this["NonMachinable"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Oversize {
            get {
                return ((bool)(this["Oversize"]));
            }
            set {
                this["Oversize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DeliveryConfirmation {
            get {
                return ((bool)(this["DeliveryConfirmation"]));
            }
            set {
                this["DeliveryConfirmation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReturnAddress1 {
            get {
                return ((string)(this["ReturnAddress1"]));
            }
            set {
                this["ReturnAddress1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReturnAddress2 {
            get {
                return ((string)(this["ReturnAddress2"]));
            }
            set {
                this["ReturnAddress2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReturnAddress3 {
            get {
                return ((string)(this["ReturnAddress3"]));
            }
            set {
                this["ReturnAddress3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReturnAddress4 {
            get {
                return ((string)(this["ReturnAddress4"]));
            }
            set {
                this["ReturnAddress4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReturnAddress5 {
            get {
                return ((string)(this["ReturnAddress5"]));
            }
            set {
                this["ReturnAddress5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReturnAddress6 {
            get {
                return ((string)(this["ReturnAddress6"]));
            }
            set {
                this["ReturnAddress6"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ShipmentDescription {
            get {
                return ((string)(this["ShipmentDescription"]));
            }
            set {
                this["ShipmentDescription"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomsSigner {
            get {
                return ((string)(this["CustomsSigner"]));
            }
            set {
                this["CustomsSigner"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FIRST")]
        public global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.MailClassValue Domestic {
            get {
                return ((global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.MailClassValue)(this["Domestic"]));
            }
            set {
                this["Domestic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("INTLFIRST")]
        public global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.MailClassValue International {
            get {
                return ((global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.MailClassValue)(this["International"]));
            }
            set {
                this["International"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RECTPARCEL")]
        public global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.PackageTypeValue Packaging {
            get {
                return ((global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.PackageTypeValue)(this["Packaging"]));
            }
            set {
                this["Packaging"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OFF")]
        public global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.OnOff SignatureConfirmation {
            get {
                return ((global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.OnOff)(this["SignatureConfirmation"]));
            }
            set {
                this["SignatureConfirmation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OFF")]
        public global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.InsuredMailValue InsuredMail {
            get {
                return ((global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.InsuredMailValue)(this["InsuredMail"]));
            }
            set {
                this["InsuredMail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MERCHANDISE")]
        public global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.ContentsTypeValue CustomsContents {
            get {
                return ((global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.ContentsTypeValue)(this["CustomsContents"]));
            }
            set {
                this["CustomsContents"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TRUE")]
        public global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.TrueFalse CustomsCertify {
            get {
                return ((global::Com.CalvaZa.RemoteShip.Plugins.Dazzle.TrueFalse)(this["CustomsCertify"]));
            }
            set {
                this["CustomsCertify"] = value;
            }
        }
    }
}
