namespace StockManager.Properties {
    
    
    /// <summary>
    /// The last values of the cylinder fit-stock page: each box's expression, unit and lock.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class TurnFitStock : global::System.Configuration.ApplicationSettingsBase {
        
        private static TurnFitStock defaultInstance = ((TurnFitStock)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new TurnFitStock())));
        
        public static TurnFitStock Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Length {
            get {
                return ((string)(this["Length"]));
            }
            set {
                this["Length"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Length_Unit {
            get {
                return ((string)(this["Length_Unit"]));
            }
            set {
                this["Length_Unit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Length_Lock {
            get {
                return ((bool)(this["Length_Lock"]));
            }
            set {
                this["Length_Lock"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FrontOffset {
            get {
                return ((string)(this["FrontOffset"]));
            }
            set {
                this["FrontOffset"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FrontOffset_Unit {
            get {
                return ((string)(this["FrontOffset_Unit"]));
            }
            set {
                this["FrontOffset_Unit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FrontOffset_Lock {
            get {
                return ((bool)(this["FrontOffset_Lock"]));
            }
            set {
                this["FrontOffset_Lock"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BackOffset {
            get {
                return ((string)(this["BackOffset"]));
            }
            set {
                this["BackOffset"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BackOffset_Unit {
            get {
                return ((string)(this["BackOffset_Unit"]));
            }
            set {
                this["BackOffset_Unit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BackOffset_Lock {
            get {
                return ((bool)(this["BackOffset_Lock"]));
            }
            set {
                this["BackOffset_Lock"] = value;
            }
        }
    }
}
