namespace ToolkitManager.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ToolkitManager.Properties.Resources", typeof(Resources).Assembly);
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
        
        public static string ALL {
            get {
                return ResourceManager.GetString("ALL", resourceCulture);
            }
        }
        
        public static string ALL_TOOLS {
            get {
                return ResourceManager.GetString("ALL_TOOLS", resourceCulture);
            }
        }
        
        public static string BACK_BORE {
            get {
                return ResourceManager.GetString("BACK_BORE", resourceCulture);
            }
        }
        
        public static string BALLNOSE {
            get {
                return ResourceManager.GetString("BALLNOSE", resourceCulture);
            }
        }
        
        public static string BORE {
            get {
                return ResourceManager.GetString("BORE", resourceCulture);
            }
        }
        
        public static string BULLNOSE {
            get {
                return ResourceManager.GetString("BULLNOSE", resourceCulture);
            }
        }
        
        public static string CENTRE_DRILL {
            get {
                return ResourceManager.GetString("CENTRE_DRILL", resourceCulture);
            }
        }
        
        public static string COUNTERSINK {
            get {
                return ResourceManager.GetString("COUNTERSINK", resourceCulture);
            }
        }
        
        public static string DISCIPLINE_ANY {
            get {
                return ResourceManager.GetString("DISCIPLINE_ANY", resourceCulture);
            }
        }
        
        public static string DISCIPLINE_MILL {
            get {
                return ResourceManager.GetString("DISCIPLINE_MILL", resourceCulture);
            }
        }
        
        public static string DISCIPLINE_TURN {
            get {
                return ResourceManager.GetString("DISCIPLINE_TURN", resourceCulture);
            }
        }
        
        public static string DISCIPLINE_WIRE {
            get {
                return ResourceManager.GetString("DISCIPLINE_WIRE", resourceCulture);
            }
        }
        
        public static string DRILL {
            get {
                return ResourceManager.GetString("DRILL", resourceCulture);
            }
        }
        
        public static string ENDMILL {
            get {
                return ResourceManager.GetString("ENDMILL", resourceCulture);
            }
        }
        
        public static string EXTERNAL_GROOVE {
            get {
                return ResourceManager.GetString("EXTERNAL_GROOVE", resourceCulture);
            }
        }
        
        public static string EXTERNAL_PARTING {
            get {
                return ResourceManager.GetString("EXTERNAL_PARTING", resourceCulture);
            }
        }
        
        public static string EXTERNAL_THREAD {
            get {
                return ResourceManager.GetString("EXTERNAL_THREAD", resourceCulture);
            }
        }
        
        public static string FACEMILL {
            get {
                return ResourceManager.GetString("FACEMILL", resourceCulture);
            }
        }
        
        public static string FINISHING_TOOLS {
            get {
                return ResourceManager.GetString("FINISHING_TOOLS", resourceCulture);
            }
        }
        
        public static string HARDNESS_ANY {
            get {
                return ResourceManager.GetString("HARDNESS_ANY", resourceCulture);
            }
        }
        
        public static string HARDNESS_BRINELL {
            get {
                return ResourceManager.GetString("HARDNESS_BRINELL", resourceCulture);
            }
        }
        
        public static string HARDNESS_ROCKWELL {
            get {
                return ResourceManager.GetString("HARDNESS_ROCKWELL", resourceCulture);
            }
        }
        
        public static string HARDNESS_SHORE {
            get {
                return ResourceManager.GetString("HARDNESS_SHORE", resourceCulture);
            }
        }
        
        public static string HARDNESS_TENSILE {
            get {
                return ResourceManager.GetString("HARDNESS_TENSILE", resourceCulture);
            }
        }
        
        public static string HARDNESS_VICKERS {
            get {
                return ResourceManager.GetString("HARDNESS_VICKERS", resourceCulture);
            }
        }
        
        public static string HOLE {
            get {
                return ResourceManager.GetString("HOLE", resourceCulture);
            }
        }
        
        public static string HOLE_BORE {
            get {
                return ResourceManager.GetString("HOLE_BORE", resourceCulture);
            }
        }
        
        public static string INSERTS_TITLE {
            get {
                return ResourceManager.GetString("INSERTS_TITLE", resourceCulture);
            }
        }
        
        public static string INSERT_CATEGORY_GENERAL_TURN {
            get {
                return ResourceManager.GetString("INSERT_CATEGORY_GENERAL_TURN", resourceCulture);
            }
        }
        
        public static string INSERT_CATEGORY_GROOVING_PARTING {
            get {
                return ResourceManager.GetString("INSERT_CATEGORY_GROOVING_PARTING", resourceCulture);
            }
        }
        
        public static string INSERT_CATEGORY_MILL_DRILL {
            get {
                return ResourceManager.GetString("INSERT_CATEGORY_MILL_DRILL", resourceCulture);
            }
        }
        
        public static string INSERT_CATEGORY_MILL_DRILL_SOLID_TOOL {
            get {
                return ResourceManager.GetString("INSERT_CATEGORY_MILL_DRILL_SOLID_TOOL", resourceCulture);
            }
        }
        
        public static string INSERT_CATEGORY_SOLID_TOOL {
            get {
                return ResourceManager.GetString("INSERT_CATEGORY_SOLID_TOOL", resourceCulture);
            }
        }
        
        public static string INSERT_CATEGORY_TAP {
            get {
                return ResourceManager.GetString("INSERT_CATEGORY_TAP", resourceCulture);
            }
        }
        
        public static string INSERT_CATEGORY_THREAD {
            get {
                return ResourceManager.GetString("INSERT_CATEGORY_THREAD", resourceCulture);
            }
        }
        
        public static string INSERT_TYPE_ANY {
            get {
                return ResourceManager.GetString("INSERT_TYPE_ANY", resourceCulture);
            }
        }
        
        public static string INSERT_TYPE_BOTH {
            get {
                return ResourceManager.GetString("INSERT_TYPE_BOTH", resourceCulture);
            }
        }
        
        public static string INSERT_TYPE_FINISH {
            get {
                return ResourceManager.GetString("INSERT_TYPE_FINISH", resourceCulture);
            }
        }
        
        public static string INSERT_TYPE_GENERAL {
            get {
                return ResourceManager.GetString("INSERT_TYPE_GENERAL", resourceCulture);
            }
        }
        
        public static string INTERNAL_GROOVE {
            get {
                return ResourceManager.GetString("INTERNAL_GROOVE", resourceCulture);
            }
        }
        
        public static string INTERNAL_PARTING {
            get {
                return ResourceManager.GetString("INTERNAL_PARTING", resourceCulture);
            }
        }
        
        public static string INTERNAL_THREAD {
            get {
                return ResourceManager.GetString("INTERNAL_THREAD", resourceCulture);
            }
        }
        
        public static string INVISIBLE {
            get {
                return ResourceManager.GetString("INVISIBLE", resourceCulture);
            }
        }
        
        public static string JOB_STATUS_ANY {
            get {
                return ResourceManager.GetString("JOB_STATUS_ANY", resourceCulture);
            }
        }
        
        public static string JOB_STATUS_PROVEN {
            get {
                return ResourceManager.GetString("JOB_STATUS_PROVEN", resourceCulture);
            }
        }
        
        public static string JOB_STATUS_QUARANTINED {
            get {
                return ResourceManager.GetString("JOB_STATUS_QUARANTINED", resourceCulture);
            }
        }
        
        public static string JOB_STATUS_SUPERCEDED {
            get {
                return ResourceManager.GetString("JOB_STATUS_SUPERCEDED", resourceCulture);
            }
        }
        
        public static string JOB_STATUS_UNPROVEN {
            get {
                return ResourceManager.GetString("JOB_STATUS_UNPROVEN", resourceCulture);
            }
        }
        
        public static string LOLLIPOP {
            get {
                return ResourceManager.GetString("LOLLIPOP", resourceCulture);
            }
        }
        
        public static string MATERIALS_TITLE {
            get {
                return ResourceManager.GetString("MATERIALS_TITLE", resourceCulture);
            }
        }
        
        public static string MILL {
            get {
                return ResourceManager.GetString("MILL", resourceCulture);
            }
        }
        
        public static string NO {
            get {
                return ResourceManager.GetString("NO", resourceCulture);
            }
        }
        
        public static string NON_ASSOCIATIVE_TOOL_WARNING {
            get {
                return ResourceManager.GetString("NON_ASSOCIATIVE_TOOL_WARNING", resourceCulture);
            }
        }
        
        public static string PROBE {
            get {
                return ResourceManager.GetString("PROBE", resourceCulture);
            }
        }
        
        public static string REAM {
            get {
                return ResourceManager.GetString("REAM", resourceCulture);
            }
        }
        
        public static string REVIEW_TOOLKIT_CURRENT_TOOLKIT {
            get {
                return ResourceManager.GetString("REVIEW_TOOLKIT_CURRENT_TOOLKIT", resourceCulture);
            }
        }
        
        public static string REVIEW_TOOLKIT_SEQUENCE_ERROR {
            get {
                return ResourceManager.GetString("REVIEW_TOOLKIT_SEQUENCE_ERROR", resourceCulture);
            }
        }
        
        public static string REVIEW_TOOLKIT_TOOLKIT_ERROR {
            get {
                return ResourceManager.GetString("REVIEW_TOOLKIT_TOOLKIT_ERROR", resourceCulture);
            }
        }
        
        public static string REVIEW_TOOLKIT_TURRET {
            get {
                return ResourceManager.GetString("REVIEW_TOOLKIT_TURRET", resourceCulture);
            }
        }
        
        public static string ROUGHING_TOOLS {
            get {
                return ResourceManager.GetString("ROUGHING_TOOLS", resourceCulture);
            }
        }
        
        public static string SLOT_DRILL {
            get {
                return ResourceManager.GetString("SLOT_DRILL", resourceCulture);
            }
        }
        
        public static string SPOT_DRILL {
            get {
                return ResourceManager.GetString("SPOT_DRILL", resourceCulture);
            }
        }
        
        public static string TAP {
            get {
                return ResourceManager.GetString("TAP", resourceCulture);
            }
        }
        
        public static string TAPER {
            get {
                return ResourceManager.GetString("TAPER", resourceCulture);
            }
        }
        
        public static string THREADMILL {
            get {
                return ResourceManager.GetString("THREADMILL", resourceCulture);
            }
        }
        
        public static string TOOLKITS_TITLE {
            get {
                return ResourceManager.GetString("TOOLKITS_TITLE", resourceCulture);
            }
        }
        
        public static string TOOLKIT_NEWTOOLKITNAME {
            get {
                return ResourceManager.GetString("TOOLKIT_NEWTOOLKITNAME", resourceCulture);
            }
        }
        
        public static string TOOLKIT_NOFAMILY_LABEL {
            get {
                return ResourceManager.GetString("TOOLKIT_NOFAMILY_LABEL", resourceCulture);
            }
        }
        
        public static string TOOLS_TITLE {
            get {
                return ResourceManager.GetString("TOOLS_TITLE", resourceCulture);
            }
        }
        
        public static string TOOL_UNIT_IMPERIAL {
            get {
                return ResourceManager.GetString("TOOL_UNIT_IMPERIAL", resourceCulture);
            }
        }
        
        public static string TOOL_UNIT_METRIC {
            get {
                return ResourceManager.GetString("TOOL_UNIT_METRIC", resourceCulture);
            }
        }
        
        public static string TSLOT {
            get {
                return ResourceManager.GetString("TSLOT", resourceCulture);
            }
        }
        
        public static string TURN {
            get {
                return ResourceManager.GetString("TURN", resourceCulture);
            }
        }
        
        public static string VISIBLE {
            get {
                return ResourceManager.GetString("VISIBLE", resourceCulture);
            }
        }
        
        public static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }
    }
}
