namespace StockManager.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("732")]
        public double WindowWidth {
            get {
                return ((double)(this["WindowWidth"]));
            }
            set {
                this["WindowWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("752")]
        public double WindowHeight {
            get {
                return ((double)(this["WindowHeight"]));
            }
            set {
                this["WindowHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("130")]
        public global::System.Windows.Controls.DataGridLength NameColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["NameColumnWidth"]));
            }
            set {
                this["NameColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public global::System.Windows.Controls.DataGridLength MaterialColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["MaterialColumnWidth"]));
            }
            set {
                this["MaterialColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("130")]
        public global::System.Windows.Controls.DataGridLength ExternalDiameterColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["ExternalDiameterColumnWidth"]));
            }
            set {
                this["ExternalDiameterColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("130")]
        public global::System.Windows.Controls.DataGridLength InternalDiameterColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["InternalDiameterColumnWidth"]));
            }
            set {
                this["InternalDiameterColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public global::System.Windows.Controls.DataGridLength LengthColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["LengthColumnWidth"]));
            }
            set {
                this["LengthColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public global::System.Windows.Controls.DataGridLength WidthColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["WidthColumnWidth"]));
            }
            set {
                this["WidthColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public global::System.Windows.Controls.DataGridLength HeightColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["HeightColumnWidth"]));
            }
            set {
                this["HeightColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public global::System.Windows.Controls.DataGridLength NSidesColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["NSidesColumnWidth"]));
            }
            set {
                this["NSidesColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public global::System.Windows.Controls.DataGridLength SideSizeColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["SideSizeColumnWidth"]));
            }
            set {
                this["SideSizeColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public global::System.Windows.Controls.DataGridLength ModelPathColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["ModelPathColumnWidth"]));
            }
            set {
                this["ModelPathColumnWidth"] = value;
            }
        }
    }
}
