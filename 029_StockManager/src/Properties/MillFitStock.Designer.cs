namespace StockManager.Properties {
    
    
    /// <summary>
    /// The last values of the box fit-stock page: each box's expression, unit and lock.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class MillFitStock : global::System.Configuration.ApplicationSettingsBase {
        
        private static MillFitStock defaultInstance = ((MillFitStock)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MillFitStock())));
        
        public static MillFitStock Default {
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
        public string Width {
            get {
                return ((string)(this["Width"]));
            }
            set {
                this["Width"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Width_Unit {
            get {
                return ((string)(this["Width_Unit"]));
            }
            set {
                this["Width_Unit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Width_Lock {
            get {
                return ((bool)(this["Width_Lock"]));
            }
            set {
                this["Width_Lock"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Height {
            get {
                return ((string)(this["Height"]));
            }
            set {
                this["Height"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Height_Unit {
            get {
                return ((string)(this["Height_Unit"]));
            }
            set {
                this["Height_Unit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Height_Lock {
            get {
                return ((bool)(this["Height_Lock"]));
            }
            set {
                this["Height_Lock"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LeftOffset {
            get {
                return ((string)(this["LeftOffset"]));
            }
            set {
                this["LeftOffset"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LeftOffset_Unit {
            get {
                return ((string)(this["LeftOffset_Unit"]));
            }
            set {
                this["LeftOffset_Unit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LeftOffset_Lock {
            get {
                return ((bool)(this["LeftOffset_Lock"]));
            }
            set {
                this["LeftOffset_Lock"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RightOffset {
            get {
                return ((string)(this["RightOffset"]));
            }
            set {
                this["RightOffset"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RightOffset_Unit {
            get {
                return ((string)(this["RightOffset_Unit"]));
            }
            set {
                this["RightOffset_Unit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RightOffset_Lock {
            get {
                return ((bool)(this["RightOffset_Lock"]));
            }
            set {
                this["RightOffset_Lock"] = value;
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TopOffset {
            get {
                return ((string)(this["TopOffset"]));
            }
            set {
                this["TopOffset"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TopOffset_Unit {
            get {
                return ((string)(this["TopOffset_Unit"]));
            }
            set {
                this["TopOffset_Unit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TopOffset_Lock {
            get {
                return ((bool)(this["TopOffset_Lock"]));
            }
            set {
                this["TopOffset_Lock"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BottomOffset {
            get {
                return ((string)(this["BottomOffset"]));
            }
            set {
                this["BottomOffset"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BottomOffset_Unit {
            get {
                return ((string)(this["BottomOffset_Unit"]));
            }
            set {
                this["BottomOffset_Unit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BottomOffset_Lock {
            get {
                return ((bool)(this["BottomOffset_Lock"]));
            }
            set {
                this["BottomOffset_Lock"] = value;
            }
        }
    }
}
