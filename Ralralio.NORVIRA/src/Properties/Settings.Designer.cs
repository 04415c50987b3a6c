namespace Ralralio.NORVIRA.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.4.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long did {
            get {
                return ((long)(this["did"]));
            }
            set {
                this["did"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool onboard {
            get {
                return ((bool)(this["onboard"]));
            }
            set {
                this["onboard"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int devstatus {
            get {
                return ((int)(this["devstatus"]));
            }
            set {
                this["devstatus"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NORTHFIELD")]
        public string locname {
            get {
                return ((string)(this["locname"]));
            }
            set {
                this["locname"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string batchcode {
            get {
                return ((string)(this["batchcode"]));
            }
            set {
                this["batchcode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ProxyConnectionType {
            get {
                return ((int)(this["ProxyConnectionType"]));
            }
            set {
                this["ProxyConnectionType"] = value;
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ProxyIPAddress {
            get {
                return ((string)(this["ProxyIPAddress"]));
            }
            set {
                this["ProxyIPAddress"] = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8080")]
        public string ProxyPort {
            get {
                return ((string)(this["ProxyPort"]));
            }
            set {
                this["ProxyPort"] = value;
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("user")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ProxyUserID {
            get {
                return ((string)(this["ProxyUserID"]));
            }
            set {
                this["ProxyUserID"] = value;
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("password")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ProxyPassword {
            get {
                return ((string)(this["ProxyPassword"]));
            }
            set {
                this["ProxyPassword"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00:00:00:00:00:00")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string macaddress {
            get {
                return ((string)(this["macaddress"]));
            }
            set {
                this["macaddress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int environment {
            get {
                return ((int)(this["environment"]));
            }
            set {
                this["environment"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7401")]
        public string locid {
            get {
                return ((string)(this["locid"]));
            }
            set {
                this["locid"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string serialnumber {
            get {
                return ((string)(this["serialnumber"]));
            }
            set {
                this["serialnumber"] = value;
            }
        }
                    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string deviceCode {
            get {
                return ((string)(this["deviceCode"]));
            }
            set {
                this["deviceCode"] = value;
            }
        }
    }
}
