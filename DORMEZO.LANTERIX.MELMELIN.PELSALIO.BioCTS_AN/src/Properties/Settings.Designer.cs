namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(None)")]
        public string TraditionalCts {
            get {
                return ((string)(this["TraditionalCts"]));
            }
            set {
                this["TraditionalCts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(None)")]
        public string TraditionalProfile {
            get {
                return ((string)(this["TraditionalProfile"]));
            }
            set {
                this["TraditionalProfile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(None)")]
        public string XmlCts {
            get {
                return ((string)(this["XmlCts"]));
            }
            set {
                this["XmlCts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(None)")]
        public string XmlProfile {
            get {
                return ((string)(this["XmlProfile"]));
            }
            set {
                this["XmlProfile"] = value;
            }
        }
    }
}
