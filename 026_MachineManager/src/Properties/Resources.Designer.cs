namespace MachineManager.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MachineManager.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ADD_MACHINE_BUTTON {
            get {
                return ResourceManager.GetString("ADD_MACHINE_BUTTON", resourceCulture);
            }
        }
        
        public static string ALL_MACHINES {
            get {
                return ResourceManager.GetString("ALL_MACHINES", resourceCulture);
            }
        }
        
        public static string ALLMACHINES_TOOLTIP {
            get {
                return ResourceManager.GetString("ALLMACHINES_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APPLICATION_TITLE {
            get {
                return ResourceManager.GetString("APPLICATION_TITLE", resourceCulture);
            }
        }
        
        public static string CANCELBUTTON_TOOLTIP {
            get {
                return ResourceManager.GetString("CANCELBUTTON_TOOLTIP", resourceCulture);
            }
        }
        
        public static string CLOSE_TOOLTIP {
            get {
                return ResourceManager.GetString("CLOSE_TOOLTIP", resourceCulture);
            }
        }
        
        public static string COPY_BUTTON {
            get {
                return ResourceManager.GetString("COPY_BUTTON", resourceCulture);
            }
        }
        
        public static string CPL {
            get {
                return ResourceManager.GetString("CPL", resourceCulture);
            }
        }
        
        public static string DATAGRID_ADD_TOOLTIP {
            get {
                return ResourceManager.GetString("DATAGRID_ADD_TOOLTIP", resourceCulture);
            }
        }
        
        public static string DATAGRID_COPY_TOOLTIP {
            get {
                return ResourceManager.GetString("DATAGRID_COPY_TOOLTIP", resourceCulture);
            }
        }
        
        public static string DATAGRID_DELETE_TOOLTIP {
            get {
                return ResourceManager.GetString("DATAGRID_DELETE_TOOLTIP", resourceCulture);
            }
        }
        
        public static string DATAGRID_FILTER_TOOLTIP {
            get {
                return ResourceManager.GetString("DATAGRID_FILTER_TOOLTIP", resourceCulture);
            }
        }

        public static string DATAGRID_MACHINE_CONTROLLER {
            get {
                return ResourceManager.GetString("DATAGRID_MACHINE_CONTROLLER", resourceCulture);
            }
        }
        
        public static string DATAGRID_MACHINE_MACHINE_NAME {
            get {
                return ResourceManager.GetString("DATAGRID_MACHINE_MACHINE_NAME", resourceCulture);
            }
        }
        
        public static string DATAGRID_MACHINE_TYPE {
            get {
                return ResourceManager.GetString("DATAGRID_MACHINE_TYPE", resourceCulture);
            }
        }
        
        public static string DATAGRID_MACHINE_X_DIMENSION {
            get {
                return ResourceManager.GetString("DATAGRID_MACHINE_X_DIMENSION", resourceCulture);
            }
        }
        
        public static string DATAGRID_MACHINE_Y_DIMENSION {
            get {
                return ResourceManager.GetString("DATAGRID_MACHINE_Y_DIMENSION", resourceCulture);
            }
        }
        
        public static string DATAGRID_MACHINE_Z_DIMENSION {
            get {
                return ResourceManager.GetString("DATAGRID_MACHINE_Z_DIMENSION", resourceCulture);
            }
        }

        public static string DATUM_ON_BACK_FACE {
            get {
                return ResourceManager.GetString("DATUM_ON_BACK_FACE", resourceCulture);
            }
        }
        
        public static string DELETE_BUTTON {
            get {
                return ResourceManager.GetString("DELETE_BUTTON", resourceCulture);
            }
        }
        
        public static string DELETE_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("DELETE_DIALOG_MESSAGE", resourceCulture);
            }
        }
        
        public static string DISCARD_UNSAVED_CHANGES_MESSAGE {
            get {
                return ResourceManager.GetString("DISCARD_UNSAVED_CHANGES_MESSAGE", resourceCulture);
            }
        }
        
        public static string HOME_BUTTON {
            get {
                return ResourceManager.GetString("HOME_BUTTON", resourceCulture);
            }
        }
        
        public static string MACHINE_ADD_MACHDEF_MACHINES {
            get {
                return ResourceManager.GetString("MACHINE_ADD_MACHDEF_MACHINES", resourceCulture);
            }
        }
        
        public static string MACHINE_CANCEL_EDIT_BUTTON {
            get {
                return ResourceManager.GetString("MACHINE_CANCEL_EDIT_BUTTON", resourceCulture);
            }
        }
        
        public static string MACHINE_EMPTY_DATABASE {
            get {
                return ResourceManager.GetString("MACHINE_EMPTY_DATABASE", resourceCulture);
            }
        }
        
        public static string MACHINE_LIST_BAR {
            get {
                return ResourceManager.GetString("MACHINE_LIST_BAR", resourceCulture);
            }
        }
        
        public static string MACHINE_MILLING {
            get {
                return ResourceManager.GetString("MACHINE_MILLING", resourceCulture);
            }
        }
        
        public static string MACHINE_MILLING_LICENSE_ERROR {
            get {
                return ResourceManager.GetString("MACHINE_MILLING_LICENSE_ERROR", resourceCulture);
            }
        }
        
        public static string MACHINE_MILLING_TOOLTIP {
            get {
                return ResourceManager.GetString("MACHINE_MILLING_TOOLTIP", resourceCulture);
            }
        }
        
        public static string MACHINE_SAVE_BUTTON {
            get {
                return ResourceManager.GetString("MACHINE_SAVE_BUTTON", resourceCulture);
            }
        }
        
        public static string MACHINE_TURNING {
            get {
                return ResourceManager.GetString("MACHINE_TURNING", resourceCulture);
            }
        }
        
        public static string MACHINE_TURNING_LICENSE_ERROR {
            get {
                return ResourceManager.GetString("MACHINE_TURNING_LICENSE_ERROR", resourceCulture);
            }
        }
        
        public static string MACHINE_TURNING_TOOLTIP {
            get {
                return ResourceManager.GetString("MACHINE_TURNING_TOOLTIP", resourceCulture);
            }
        }
        
        public static string MANAGE_TOOLKITS_HELP_LABEL {
            get {
                return ResourceManager.GetString("MANAGE_TOOLKITS_HELP_LABEL", resourceCulture);
            }
        }
        
        public static string MANAGE_TOOLKITS_NEW_TOOLKIT {
            get {
                return ResourceManager.GetString("MANAGE_TOOLKITS_NEW_TOOLKIT", resourceCulture);
            }
        }
        
        public static string MANAGE_TOOLKITS_VALIDATION_NAME {
            get {
                return ResourceManager.GetString("MANAGE_TOOLKITS_VALIDATION_NAME", resourceCulture);
            }
        }
        
        public static string MINIMIZE_TOOLTIP {
            get {
                return ResourceManager.GetString("MINIMIZE_TOOLTIP", resourceCulture);
            }
        }
        
        public static string OPEN_FILE_ALL_POST_PROCESSORS {
            get {
                return ResourceManager.GetString("OPEN_FILE_ALL_POST_PROCESSORS", resourceCulture);
            }
        }
        
        public static string OPEN_FILE_MILLING_POST_PROCESSORS {
            get {
                return ResourceManager.GetString("OPEN_FILE_MILLING_POST_PROCESSORS", resourceCulture);
            }
        }
        
        public static string OPEN_FILE_TURNING_POST_PROCESSORS {
            get {
                return ResourceManager.GetString("OPEN_FILE_TURNING_POST_PROCESSORS", resourceCulture);
            }
        }
        
        public static string OPEN_FILE_WIRE_POST_PROCESSORS {
            get {
                return ResourceManager.GetString("OPEN_FILE_WIRE_POST_PROCESSORS", resourceCulture);
            }
        }
        
        public static string OPTION_EDIT {
            get {
                return ResourceManager.GetString("OPTION_EDIT", resourceCulture);
            }
        }
        
        public static string SAVEBUTTON_TOOLTIP {
            get {
                return ResourceManager.GetString("SAVEBUTTON_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SEQUENCE_AUTO {
            get {
                return ResourceManager.GetString("SEQUENCE_AUTO", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BACKGROUNDPROCESSING_LABEL {
            get {
                return ResourceManager.GetString("SEQUENCE_BACKGROUNDPROCESSING_LABEL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BAR_BACKGROUND {
            get {
                return ResourceManager.GetString("SEQUENCE_BAR_BACKGROUND", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BAR_CHUCK_SETUP {
            get {
                return ResourceManager.GetString("SEQUENCE_BAR_CHUCK_SETUP", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BAR_LATHE_SETUP {
            get {
                return ResourceManager.GetString("SEQUENCE_BAR_LATHE_SETUP", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BAR_MACHINE_LIST {
            get {
                return ResourceManager.GetString("SEQUENCE_BAR_MACHINE_LIST", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BAR_SSSP {
            get {
                return ResourceManager.GetString("SEQUENCE_BAR_SSSP", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BAR_STEADYREST {
            get {
                return ResourceManager.GetString("SEQUENCE_BAR_STEADYREST", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BAR_TAILSTOCK {
            get {
                return ResourceManager.GetString("SEQUENCE_BAR_TAILSTOCK", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BAR_TOOLKIT {
            get {
                return ResourceManager.GetString("SEQUENCE_BAR_TOOLKIT", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BAR_WIRE {
            get {
                return ResourceManager.GetString("SEQUENCE_BAR_WIRE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BAR_WIRE_SETUP {
            get {
                return ResourceManager.GetString("SEQUENCE_BAR_WIRE_SETUP", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BUTTON_CREATE_CPL {
            get {
                return ResourceManager.GetString("SEQUENCE_BUTTON_CREATE_CPL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BUTTON_PICK_CPL {
            get {
                return ResourceManager.GetString("SEQUENCE_BUTTON_PICK_CPL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_BUTTON_PICK_OFFSET {
            get {
                return ResourceManager.GetString("SEQUENCE_BUTTON_PICK_OFFSET", resourceCulture);
            }
        }
        
        public static string SEQUENCE_CANCELBUTTON_TOOLTIP {
            get {
                return ResourceManager.GetString("SEQUENCE_CANCELBUTTON_TOOLTIP", resourceCulture);
            }
        }

        public static string SEQUENCE_CHUCK {
            get {
                return ResourceManager.GetString("SEQUENCE_CHUCK", resourceCulture);
            }
        }
        
        public static string SEQUENCE_CLOSE_DIAMETER {
            get {
                return ResourceManager.GetString("SEQUENCE_CLOSE_DIAMETER", resourceCulture);
            }
        }
        
        public static string SEQUENCE_CLOSE_TOOLTIP {
            get {
                return ResourceManager.GetString("SEQUENCE_CLOSE_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SEQUENCE_COMPONENT {
            get {
                return ResourceManager.GetString("SEQUENCE_COMPONENT", resourceCulture);
            }
        }
        
        public static string SEQUENCE_COMPONENT_GRIP_DIAMETER {
            get {
                return ResourceManager.GetString("SEQUENCE_COMPONENT_GRIP_DIAMETER", resourceCulture);
            }
        }
        
        public static string SEQUENCE_COMPONENTMACHINESETUP_LABEL {
            get {
                return ResourceManager.GetString("SEQUENCE_COMPONENTMACHINESETUP_LABEL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_DATUM_CENTRE_POINT {
            get {
                return ResourceManager.GetString("SEQUENCE_DATUM_CENTRE_POINT", resourceCulture);
            }
        }
        
        public static string SEQUENCE_DATUM_GRIP_CENTRE_X {
            get {
                return ResourceManager.GetString("SEQUENCE_DATUM_GRIP_CENTRE_X", resourceCulture);
            }
        }
        
        public static string SEQUENCE_DATUM_GRIP_CENTRE_Y {
            get {
                return ResourceManager.GetString("SEQUENCE_DATUM_GRIP_CENTRE_Y", resourceCulture);
            }
        }
        
        public static string SEQUENCE_DATUM_TO_CHUCK_FACE {
            get {
                return ResourceManager.GetString("SEQUENCE_DATUM_TO_CHUCK_FACE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_DATUMTYPE_LABEL {
            get {
                return ResourceManager.GetString("SEQUENCE_DATUMTYPE_LABEL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_END_OF_FRONT_TURN {
            get {
                return ResourceManager.GetString("SEQUENCE_END_OF_FRONT_TURN", resourceCulture);
            }
        }
        
        public static string SEQUENCE_FILTERTOOLKIT_BYMACHINE {
            get {
                return ResourceManager.GetString("SEQUENCE_FILTERTOOLKIT_BYMACHINE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_FIXTURE {
            get {
                return ResourceManager.GetString("SEQUENCE_FIXTURE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_FROM {
            get {
                return ResourceManager.GetString("SEQUENCE_FROM", resourceCulture);
            }
        }
        
        public static string SEQUENCE_HELP_MILL {
            get {
                return ResourceManager.GetString("SEQUENCE_HELP_MILL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_HELP_TURN {
            get {
                return ResourceManager.GetString("SEQUENCE_HELP_TURN", resourceCulture);
            }
        }
        
        public static string SEQUENCE_INITIAL_COMPONENT {
            get {
                return ResourceManager.GetString("SEQUENCE_INITIAL_COMPONENT", resourceCulture);
            }
        }
        
        public static string SEQUENCE_INITIAL_CPL {
            get {
                return ResourceManager.GetString("SEQUENCE_INITIAL_CPL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_INITIAL_STOCK {
            get {
                return ResourceManager.GetString("SEQUENCE_INITIAL_STOCK", resourceCulture);
            }
        }
        
        public static string SEQUENCE_JAW_ANGLE {
            get {
                return ResourceManager.GetString("SEQUENCE_JAW_ANGLE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_JAWS_TOGRIP {
            get {
                return ResourceManager.GetString("SEQUENCE_JAWS_TOGRIP", resourceCulture);
            }
        }
        
        public static string SEQUENCE_MACHINE_TAILSTOCK_DATUM {
            get {
                return ResourceManager.GetString("SEQUENCE_MACHINE_TAILSTOCK_DATUM", resourceCulture);
            }
        }
        
        public static string SEQUENCE_MACHINE_TO_SUB_DATUM {
            get {
                return ResourceManager.GetString("SEQUENCE_MACHINE_TO_SUB_DATUM", resourceCulture);
            }
        }
        
        public static string SEQUENCE_MACHINE_VALIDATION {
            get {
                return ResourceManager.GetString("SEQUENCE_MACHINE_VALIDATION", resourceCulture);
            }
        }
        
        public static string SEQUENCE_MAIN_SPINDLE {
            get {
                return ResourceManager.GetString("SEQUENCE_MAIN_SPINDLE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_MATE_CPL {
            get {
                return ResourceManager.GetString("SEQUENCE_MATE_CPL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_MATINGCPL_LABEL {
            get {
                return ResourceManager.GetString("SEQUENCE_MATINGCPL_LABEL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_MATINGLOCATION_LABEL {
            get {
                return ResourceManager.GetString("SEQUENCE_MATINGLOCATION_LABEL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_MATINGOFFSET_LABEL {
            get {
                return ResourceManager.GetString("SEQUENCE_MATINGOFFSET_LABEL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_MATINGOFFSETPOINT_PROMPT {
            get {
                return ResourceManager.GetString("SEQUENCE_MATINGOFFSETPOINT_PROMPT", resourceCulture);
            }
        }
        
        public static string SEQUENCE_MILL_FEATURES_SPINDLE_ASSIGNMENT {
            get {
                return ResourceManager.GetString("SEQUENCE_MILL_FEATURES_SPINDLE_ASSIGNMENT", resourceCulture);
            }
        }
        
        public static string SEQUENCE_NEWSEQUENCE {
            get {
                return ResourceManager.GetString("SEQUENCE_NEWSEQUENCE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_NEWSEQUENCE_NAME {
            get {
                return ResourceManager.GetString("SEQUENCE_NEWSEQUENCE_NAME", resourceCulture);
            }
        }
        
        public static string SEQUENCE_NEWSETUP {
            get {
                return ResourceManager.GetString("SEQUENCE_NEWSETUP", resourceCulture);
            }
        }
        
        public static string SEQUENCE_NONE {
            get {
                return ResourceManager.GetString("SEQUENCE_NONE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_OKBUTTON_TOOLTIP {
            get {
                return ResourceManager.GetString("SEQUENCE_OKBUTTON_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SEQUENCE_PART_STICK_OUT {
            get {
                return ResourceManager.GetString("SEQUENCE_PART_STICK_OUT", resourceCulture);
            }
        }
        
        public static string SEQUENCE_PARTLOCATION_LABEL {
            get {
                return ResourceManager.GetString("SEQUENCE_PARTLOCATION_LABEL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_PICK {
            get {
                return ResourceManager.GetString("SEQUENCE_PICK", resourceCulture);
            }
        }
        
        public static string SEQUENCE_QUILL_CENTRE {
            get {
                return ResourceManager.GetString("SEQUENCE_QUILL_CENTRE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_REVERSE_JAWS {
            get {
                return ResourceManager.GetString("SEQUENCE_REVERSE_JAWS", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SELECT_STEADY_ARM {
            get {
                return ResourceManager.GetString("SEQUENCE_SELECT_STEADY_ARM", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SELECTED_MACHINE {
            get {
                return ResourceManager.GetString("SEQUENCE_SELECTED_MACHINE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SELECTED_TOOLKIT {
            get {
                return ResourceManager.GetString("SEQUENCE_SELECTED_TOOLKIT", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SEPARATION_Z_POSITION {
            get {
                return ResourceManager.GetString("SEQUENCE_SEPARATION_Z_POSITION", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SEQUENCE {
            get {
                return ResourceManager.GetString("SEQUENCE_SEQUENCE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SEQUENCE_NAME {
            get {
                return ResourceManager.GetString("SEQUENCE_SEQUENCE_NAME", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SET_SAFE_START_POSITION {
            get {
                return ResourceManager.GetString("SEQUENCE_SET_SAFE_START_POSITION", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SET_UP_PART_TRANSFER {
            get {
                return ResourceManager.GetString("SEQUENCE_SET_UP_PART_TRANSFER", resourceCulture);
            }
        }

        public static string SEQUENCE_SETUP_HELP1 {
            get {
                return ResourceManager.GetString("SEQUENCE_SETUP_HELP1", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SETUP_HELP2 {
            get {
                return ResourceManager.GetString("SEQUENCE_SETUP_HELP2", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SHOW_ALL_MACHINES {
            get {
                return ResourceManager.GetString("SEQUENCE_SHOW_ALL_MACHINES", resourceCulture);
            }
        }
        
        public static string SEQUENCE_STOCK {
            get {
                return ResourceManager.GetString("SEQUENCE_STOCK", resourceCulture);
            }
        }
        
        public static string SEQUENCE_SUB_SPINDLE {
            get {
                return ResourceManager.GetString("SEQUENCE_SUB_SPINDLE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_TOOLKIT_HELP_LABEL {
            get {
                return ResourceManager.GetString("SEQUENCE_TOOLKIT_HELP_LABEL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_TOOLKIT_SUBHELP_LABEL {
            get {
                return ResourceManager.GetString("SEQUENCE_TOOLKIT_SUBHELP_LABEL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_USE_SUB_SPINDLE {
            get {
                return ResourceManager.GetString("SEQUENCE_USE_SUB_SPINDLE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_WINDOWTITLE_MILLING {
            get {
                return ResourceManager.GetString("SEQUENCE_WINDOWTITLE_MILLING", resourceCulture);
            }
        }
        
        public static string SEQUENCE_WINDOWTITLE_TURNING {
            get {
                return ResourceManager.GetString("SEQUENCE_WINDOWTITLE_TURNING", resourceCulture);
            }
        }
        
        public static string SEQUENCE_WINDOWTITLE_WIRE {
            get {
                return ResourceManager.GetString("SEQUENCE_WINDOWTITLE_WIRE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_WIRE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SEQUENCE_WIRE_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SEQUENCE_WIRE_DIAMETER {
            get {
                return ResourceManager.GetString("SEQUENCE_WIRE_DIAMETER", resourceCulture);
            }
        }
        
        public static string SEQUENCE_WIRE_LOWER_NOZZLE {
            get {
                return ResourceManager.GetString("SEQUENCE_WIRE_LOWER_NOZZLE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_WIRE_PIECE_MATERIAL {
            get {
                return ResourceManager.GetString("SEQUENCE_WIRE_PIECE_MATERIAL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_WIRE_SELECT_MATERIAL {
            get {
                return ResourceManager.GetString("SEQUENCE_WIRE_SELECT_MATERIAL", resourceCulture);
            }
        }
        
        public static string SEQUENCE_WIRE_SELECT_WIRE {
            get {
                return ResourceManager.GetString("SEQUENCE_WIRE_SELECT_WIRE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_WIRE_UPPER_NOZZLE {
            get {
                return ResourceManager.GetString("SEQUENCE_WIRE_UPPER_NOZZLE", resourceCulture);
            }
        }
        
        public static string SEQUENCE_Z_POSITION {
            get {
                return ResourceManager.GetString("SEQUENCE_Z_POSITION", resourceCulture);
            }
        }
        
        public static string SETTINGS_BAR {
            get {
                return ResourceManager.GetString("SETTINGS_BAR", resourceCulture);
            }
        }
        
        public static string SETTINGS_BROWSE {
            get {
                return ResourceManager.GetString("SETTINGS_BROWSE", resourceCulture);
            }
        }
        
        public static string SETTINGS_BROWSEBUTTON_TOOLTIP {
            get {
                return ResourceManager.GetString("SETTINGS_BROWSEBUTTON_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SETTINGS_CONTROLLER {
            get {
                return ResourceManager.GetString("SETTINGS_CONTROLLER", resourceCulture);
            }
        }
        
        public static string SETTINGS_NAME {
            get {
                return ResourceManager.GetString("SETTINGS_NAME", resourceCulture);
            }
        }
        
        public static string SETTINGS_TYPE {
            get {
                return ResourceManager.GetString("SETTINGS_TYPE", resourceCulture);
            }
        }
        
        public static string SETTINGS_VALIDATION_CONTROLLER {
            get {
                return ResourceManager.GetString("SETTINGS_VALIDATION_CONTROLLER", resourceCulture);
            }
        }

        public static string SETTINGS_VALIDATION_NAME {
            get {
                return ResourceManager.GetString("SETTINGS_VALIDATION_NAME", resourceCulture);
            }
        }
        
        public static string SETTINGS_VALIDATION_TYPE {
            get {
                return ResourceManager.GetString("SETTINGS_VALIDATION_TYPE", resourceCulture);
            }
        }
        
        public static string SETTINGS_VALIDATION_X_DIMENSION {
            get {
                return ResourceManager.GetString("SETTINGS_VALIDATION_X_DIMENSION", resourceCulture);
            }
        }
        
        public static string SETTINGS_VALIDATION_Y_DIMENSION {
            get {
                return ResourceManager.GetString("SETTINGS_VALIDATION_Y_DIMENSION", resourceCulture);
            }
        }
        
        public static string SETTINGS_VALIDATION_Z_DIMENSION {
            get {
                return ResourceManager.GetString("SETTINGS_VALIDATION_Z_DIMENSION", resourceCulture);
            }
        }
        
        public static string SETTINGS_X_LIMIT {
            get {
                return ResourceManager.GetString("SETTINGS_X_LIMIT", resourceCulture);
            }
        }
        
        public static string SETTINGS_Y_LIMIT {
            get {
                return ResourceManager.GetString("SETTINGS_Y_LIMIT", resourceCulture);
            }
        }
        
        public static string SETTINGS_Z_LIMIT {
            get {
                return ResourceManager.GetString("SETTINGS_Z_LIMIT", resourceCulture);
            }
        }
        
        public static string SETUP_WINDOW_TITLE {
            get {
                return ResourceManager.GetString("SETUP_WINDOW_TITLE", resourceCulture);
            }
        }
        
        public static string TOOLKIT_INFO_COMMENT {
            get {
                return ResourceManager.GetString("TOOLKIT_INFO_COMMENT", resourceCulture);
            }
        }
        
        public static string TOOLKIT_INFO_CUSTOMER {
            get {
                return ResourceManager.GetString("TOOLKIT_INFO_CUSTOMER", resourceCulture);
            }
        }
        
        public static string TOOLKIT_INFO_FAMILY {
            get {
                return ResourceManager.GetString("TOOLKIT_INFO_FAMILY", resourceCulture);
            }
        }
        
        public static string TOOLKIT_INFO_HELP_LABEL {
            get {
                return ResourceManager.GetString("TOOLKIT_INFO_HELP_LABEL", resourceCulture);
            }
        }
        
        public static string TOOLKIT_INFO_MACHINE_NAME {
            get {
                return ResourceManager.GetString("TOOLKIT_INFO_MACHINE_NAME", resourceCulture);
            }
        }
        
        public static string TOOLKIT_INFO_NAME {
            get {
                return ResourceManager.GetString("TOOLKIT_INFO_NAME", resourceCulture);
            }
        }
        
        public static string TOOLKIT_INFO_PROGRAMMER {
            get {
                return ResourceManager.GetString("TOOLKIT_INFO_PROGRAMMER", resourceCulture);
            }
        }
        
        public static string TOOLKIT_INFO_REVISION {
            get {
                return ResourceManager.GetString("TOOLKIT_INFO_REVISION", resourceCulture);
            }
        }
        
        public static string TURRET_LOWER_1 {
            get {
                return ResourceManager.GetString("TURRET_LOWER_1", resourceCulture);
            }
        }
        
        public static string TURRET_LOWER_2 {
            get {
                return ResourceManager.GetString("TURRET_LOWER_2", resourceCulture);
            }
        }
        
        public static string TURRET_UPPER_1 {
            get {
                return ResourceManager.GetString("TURRET_UPPER_1", resourceCulture);
            }
        }
        
        public static string TURRET_UPPER_2 {
            get {
                return ResourceManager.GetString("TURRET_UPPER_2", resourceCulture);
            }
        }
        
        public static string WIRE_MILLING {
            get {
                return ResourceManager.GetString("WIRE_MILLING", resourceCulture);
            }
        }
        
        public static string WIRE_MILLING_TOOLTIP {
            get {
                return ResourceManager.GetString("WIRE_MILLING_TOOLTIP", resourceCulture);
            }
        }

        public static string Z_GRIP_POSITION {
            get {
                return ResourceManager.GetString("Z_GRIP_POSITION", resourceCulture);
            }
        }
    }
}
