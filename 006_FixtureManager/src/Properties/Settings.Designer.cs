namespace FixtureManager.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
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
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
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
        [global::System.Configuration.DefaultSettingValueAttribute("Auto")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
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
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength ChuckLengthColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["ChuckLengthColumnWidth"]));
            }
            set {
                this["ChuckLengthColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength ChuckDiameterColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["ChuckDiameterColumnWidth"]));
            }
            set {
                this["ChuckDiameterColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength ChuckBoreDiameterColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["ChuckBoreDiameterColumnWidth"]));
            }
            set {
                this["ChuckBoreDiameterColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength JawDiameterColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["JawDiameterColumnWidth"]));
            }
            set {
                this["JawDiameterColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength JawProtrusionColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["JawProtrusionColumnWidth"]));
            }
            set {
                this["JawProtrusionColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength NumberJawsColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["NumberJawsColumnWidth"]));
            }
            set {
                this["NumberJawsColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength JawLengthColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["JawLengthColumnWidth"]));
            }
            set {
                this["JawLengthColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength JawWidthColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["JawWidthColumnWidth"]));
            }
            set {
                this["JawWidthColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength JawHeightColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["JawHeightColumnWidth"]));
            }
            set {
                this["JawHeightColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength FirstJawAngleColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["FirstJawAngleColumnWidth"]));
            }
            set {
                this["FirstJawAngleColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength EqualStepsColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["EqualStepsColumnWidth"]));
            }
            set {
                this["EqualStepsColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength JawReversedColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["JawReversedColumnWidth"]));
            }
            set {
                this["JawReversedColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength NumberStepsColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["NumberStepsColumnWidth"]));
            }
            set {
                this["NumberStepsColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength ViceLengthColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["ViceLengthColumnWidth"]));
            }
            set {
                this["ViceLengthColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength ViceWidthColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["ViceWidthColumnWidth"]));
            }
            set {
                this["ViceWidthColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        public global::System.Windows.Controls.DataGridLength ViceHeightColumnWidth {
            get {
                return ((global::System.Windows.Controls.DataGridLength)(this["ViceHeightColumnWidth"]));
            }
            set {
                this["ViceHeightColumnWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ViceZOffsetModalValues {
            get {
                return ((string)(this["ViceZOffsetModalValues"]));
            }
            set {
                this["ViceZOffsetModalValues"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ViceOrientationModalValue {
            get {
                return ((int)(this["ViceOrientationModalValue"]));
            }
            set {
                this["ViceOrientationModalValue"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VicePartStickOutModalValues {
            get {
                return ((string)(this["VicePartStickOutModalValues"]));
            }
            set {
                this["VicePartStickOutModalValues"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool VicePartStickOutLastChoice {
            get {
                return ((bool)(this["VicePartStickOutLastChoice"]));
            }
            set {
                this["VicePartStickOutLastChoice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ViceAutoPositioningModalValue {
            get {
                return ((bool)(this["ViceAutoPositioningModalValue"]));
            }
            set {
                this["ViceAutoPositioningModalValue"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OptModForChuckColletEC {
            get {
                return ((string)(this["OptModForChuckColletEC"]));
            }
            set {
                this["OptModForChuckColletEC"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OptModForChuckWithJawsEC {
            get {
                return ((string)(this["OptModForChuckWithJawsEC"]));
            }
            set {
                this["OptModForChuckWithJawsEC"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OptModForViceEC {
            get {
                return ((string)(this["OptModForViceEC"]));
            }
            set {
                this["OptModForViceEC"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::ValriRix.ObtavexSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OptModForCustomEC {
            get {
                return ((string)(this["OptModForCustomEC"]));
            }
            set {
                this["OptModForCustomEC"] = value;
            }
        }
    }
}
