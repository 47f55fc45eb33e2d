namespace ToolkitManager.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class ReviewToolkit : global::System.Configuration.ApplicationSettingsBase {
        
        private static ReviewToolkit defaultInstance = ((ReviewToolkit)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ReviewToolkit())));
        
        public static ReviewToolkit Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("900")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public double WindowWidth {
            get {
                return ((double)(this["WindowWidth"]));
            }
            set {
                this["WindowWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public double WindowHeight {
            get {
                return ((double)(this["WindowHeight"]));
            }
            set {
                this["WindowHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength UpperTurretToolColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["UpperTurretToolColumnWidth"]));
            }
            set {
                this["UpperTurretToolColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("130")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength UpperTurretPositionColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["UpperTurretPositionColumnWidth"]));
            }
            set {
                this["UpperTurretPositionColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength LowerTurretToolColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["LowerTurretToolColumnWidth"]));
            }
            set {
                this["LowerTurretToolColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("130")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength LowerTurretPositionColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["LowerTurretPositionColumnWidth"]));
            }
            set {
                this["LowerTurretPositionColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength ToolkitToolColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["ToolkitToolColumnWidth"]));
            }
            set {
                this["ToolkitToolColumnWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("130")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength ToolkitPositionColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["ToolkitPositionColumnWidth"]));
            }
            set {
                this["ToolkitPositionColumnWidth"] = value;
            }
        }
    }
}
