namespace BriviLio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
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
        public string URL {
            get {
                return ((string)(this["URL"]));
            }
            set {
                this["URL"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Generic.List<string> DataPath {
            get {
                return ((global::System.Collections.Generic.List<string>)(this["DataPath"]));
            }
            set {
                this["DataPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string fPath {
            get {
                return ((string)(this["fPath"]));
            }
            set {
                this["fPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Generic.List<global::BriviLio.Data.BoardMaster> BoardList {
            get {
                return ((global::System.Collections.Generic.List<global::BriviLio.Data.BoardMaster>)(this["BoardList"]));
            }
            set {
                this["BoardList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Generic.List<global::BriviLio.Data.StandardMaster> StandardList {
            get {
                return ((global::System.Collections.Generic.List<global::BriviLio.Data.StandardMaster>)(this["StandardList"]));
            }
            set {
                this["StandardList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Generic.List<global::BriviLio.Data.SubjectMaster> SubjectList {
            get {
                return ((global::System.Collections.Generic.List<global::BriviLio.Data.SubjectMaster>)(this["SubjectList"]));
            }
            set {
                this["SubjectList"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Generic.List<global::BriviLio.Models.DemoKeyLic> DKLic {
            get {
                return ((global::System.Collections.Generic.List<global::BriviLio.Models.DemoKeyLic>)(this["DKLic"]));
            }
            set {
                this["DKLic"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::BriviLio.Data.ClientMaster ClientDetails {
            get {
                return ((global::BriviLio.Data.ClientMaster)(this["ClientDetails"]));
            }
            set {
                this["ClientDetails"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Generic.List<global::KeyGenerator.SystemVarible> KCT {
            get {
                return ((global::System.Collections.Generic.List<global::KeyGenerator.SystemVarible>)(this["KCT"]));
            }
            set {
                this["KCT"] = value;
            }
        }
    }
}
