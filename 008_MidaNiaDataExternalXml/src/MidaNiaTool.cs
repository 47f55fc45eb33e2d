/*
 * Carries one tool record, tool columns and then mounting columns, to and from XML through
 * XmlSerializer. Each property not marked XmlIgnore becomes a child element in the fixed namespace
 * set on the type, and elements in any other namespace do not bind to these properties. Most value
 * properties are paired with a flag that the serializer checks before writing the value and sets
 * to true when it reads the element. Strings and the few value properties without a flag behave
 * differently: a null string is left out, while a value with no flag is always written, even at
 * its default. The class holds no logic, so callers fill or read properties and pass the object to
 * a serializer.
 */
namespace MidaNia.Data.External.Xml {
    using System.Xml.Serialization;

    /// <summary>
    /// One "Tool" row of the MidaNia 0.5 schema: the TS_TOOL columns joined with the TS_MOUNTING
    /// columns of the tool (see MidaNia0.5.xsd). A value column that may be absent has an
    /// xxxSpecified flag that decides whether it is written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="MidaNia-0.5-{5B0DCCEE-66B9-4381-94C3-19849AEC900B}")]
    public class MidaNiaTool
    {
        /// <summary>
        /// Strings carry no flag: a null value leaves the element out, an empty string writes an
        /// empty element, and reading a document without the element leaves the property null.
        /// </summary>
        public string TL_TOOL_DESCRIPTION { get; set; }

        public string TL_INSERT_DESC { get; set; }

        /// <summary>
        /// This value column has no flag, so it is always written; a category that was never
        /// assigned goes out as 0, and a document lacking the element reads back as 0.
        /// </summary>
        public short TL_TOOL_CATEGORY_ID { get; set; }

        /// <summary>
        /// The serializer finds a flag by name, pairing X with XSpecified. Assigning this value
        /// alone is not enough, because with the flag false the value is dropped on write.
        /// </summary>
        public short TL_TOOL_TYPE_MILL_ID { get; set; }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; it only steers whether its partner is
        /// written, and reading sets it to true when the partner element is present.
        /// </summary>
        [XmlIgnore]
        public bool TL_TOOL_TYPE_MILL_IDSpecified { get; set; }

        /// <summary>
        /// The mill, turn, hole and probe type IDs each have their own flag, and nothing in this
        /// class stops more than one of them being set at once.
        /// </summary>
        public short TL_TOOL_TYPE_TURN_ID { get; set; }

        [XmlIgnore]
        public bool TL_TOOL_TYPE_TURN_IDSpecified { get; set; }

        public short TL_TOOL_TYPE_HOLE_ID { get; set; }

        [XmlIgnore]
        public bool TL_TOOL_TYPE_HOLE_IDSpecified { get; set; }

        /// <summary>
        /// An absent element leaves both the value and the flag at their defaults, so a caller
        /// tells an explicit 0 from a missing one by the flag and not by the value.
        /// </summary>
        public short TL_TOOL_TYPE_PROBE_ID { get; set; }

        [XmlIgnore]
        public bool TL_TOOL_TYPE_PROBE_IDSpecified { get; set; }

        public string TL_STANDARD_CODE { get; set; }

        /// <summary>
        /// TL_TEETH is a short, while TL_NUMBER_OF_THREAD_TEETH further down is an int, so a
        /// document value outside -32768 to 32767 fails to read into this property.
        /// </summary>
        public short TL_TEETH { get; set; }

        [XmlIgnore]
        public bool TL_TEETHSpecified { get; set; }

        public short TL_UNITS_ID { get; set; }

        [XmlIgnore]
        public bool TL_UNITS_IDSpecified { get; set; }

        public short TL_HAND_OF_TOOL_ID { get; set; }

        [XmlIgnore]
        public bool TL_HAND_OF_TOOL_IDSpecified { get; set; }

        /// <summary>
        /// Double values are written in XML's culture-independent form, so 12.5 is written as 12.5
        /// on any machine, and the flag separates a real 0.0 from no value at all.
        /// </summary>
        public double TL_DIAMETER { get; set; }

        [XmlIgnore]
        public bool TL_DIAMETERSpecified { get; set; }

        public double TL_SMALL_DIAMETER { get; set; }

        [XmlIgnore]
        public bool TL_SMALL_DIAMETERSpecified { get; set; }

        public short TL_TAPER_PARAM_DERIVED_ID { get; set; }

        [XmlIgnore]
        public bool TL_TAPER_PARAM_DERIVED_IDSpecified { get; set; }

        public double TL_CORNER_RADIUS { get; set; }

        [XmlIgnore]
        public bool TL_CORNER_RADIUSSpecified { get; set; }

        public double TL_FLUTE_LENGTH { get; set; }

        [XmlIgnore]
        public bool TL_FLUTE_LENGTHSpecified { get; set; }

        /// <summary>
        /// TL_THREAD and TL_THREAD_STORED_ID are separate columns, each with its own flag, so
        /// either one can be written without the other.
        /// </summary>
        public double TL_THREAD { get; set; }

        [XmlIgnore]
        public bool TL_THREADSpecified { get; set; }

        public short TL_THREAD_STORED_ID { get; set; }

        [XmlIgnore]
        public bool TL_THREAD_STORED_IDSpecified { get; set; }

        public short TL_HAND_OF_THREAD_ID { get; set; }

        [XmlIgnore]
        public bool TL_HAND_OF_THREAD_IDSpecified { get; set; }

        public double TL_TIP_ANGLE { get; set; }

        [XmlIgnore]
        public bool TL_TIP_ANGLESpecified { get; set; }

        public short TL_SYMBOL_ID { get; set; }

        [XmlIgnore]
        public bool TL_SYMBOL_IDSpecified { get; set; }

        public double TL_INCLUDED_ANGLE { get; set; }

        [XmlIgnore]
        public bool TL_INCLUDED_ANGLESpecified { get; set; }

        public double TL_ANGLE { get; set; }

        [XmlIgnore]
        public bool TL_ANGLESpecified { get; set; }

        public short TL_ANGLE_STORED_ID { get; set; }

        [XmlIgnore]
        public bool TL_ANGLE_STORED_IDSpecified { get; set; }

        public double TL_CLEARANCE_ANGLE { get; set; }

        [XmlIgnore]
        public bool TL_CLEARANCE_ANGLESpecified { get; set; }

        /// <summary>
        /// As with the thread pair, the size value and its stored ID are written independently;
        /// setting one flag does not set the other.
        /// </summary>
        public double TL_INSERT_SIZE { get; set; }

        [XmlIgnore]
        public bool TL_INSERT_SIZESpecified { get; set; }

        public short TL_INSERT_SIZE_STORED_ID { get; set; }

        [XmlIgnore]
        public bool TL_INSERT_SIZE_STORED_IDSpecified { get; set; }

        public short TL_STYLE_ID { get; set; }

        [XmlIgnore]
        public bool TL_STYLE_IDSpecified { get; set; }

        public double TL_WIDTH { get; set; }

        [XmlIgnore]
        public bool TL_WIDTHSpecified { get; set; }

        public double TL_REACH { get; set; }

        [XmlIgnore]
        public bool TL_REACHSpecified { get; set; }

        public double TL_EDGE_ANGLE { get; set; }

        [XmlIgnore]
        public bool TL_EDGE_ANGLESpecified { get; set; }

        public double TL_SHANK_LENGTH { get; set; }

        [XmlIgnore]
        public bool TL_SHANK_LENGTHSpecified { get; set; }

        public double TL_SHANK_WIDTH { get; set; }

        [XmlIgnore]
        public bool TL_SHANK_WIDTHSpecified { get; set; }

        public double TL_SHANK_DEPTH { get; set; }

        [XmlIgnore]
        public bool TL_SHANK_DEPTHSpecified { get; set; }

        /// <summary>
        /// TL_VISIBILITY has no flag, so false is always written, and a document missing the
        /// element reads back as false rather than as unknown.
        /// </summary>
        public bool TL_VISIBILITY { get; set; }

        public short TL_TOOL_LOCATION_ID { get; set; }

        [XmlIgnore]
        public bool TL_TOOL_LOCATION_IDSpecified { get; set; }

        public string TL_MACHINE { get; set; }

        public double TL_INSERT_THICKNESS { get; set; }

        [XmlIgnore]
        public bool TL_INSERT_THICKNESSSpecified { get; set; }

        public string TL_TOOL_GRAPHIC_FILE { get; set; }

        /// <summary>
        /// TL_CENTRE_CUTTING behaves like TL_VISIBILITY: it is written on every record and defaults
        /// to false when absent on read.
        /// </summary>
        public bool TL_CENTRE_CUTTING { get; set; }

        public double TL_MAX_PLUNGE_DEPTH { get; set; }

        [XmlIgnore]
        public bool TL_MAX_PLUNGE_DEPTHSpecified { get; set; }

        public double TL_RAMP_ANGLE { get; set; }

        [XmlIgnore]
        public bool TL_RAMP_ANGLESpecified { get; set; }

        public short TL_TOOL_SORT_PRIORITY { get; set; }

        [XmlIgnore]
        public bool TL_TOOL_SORT_PRIORITYSpecified { get; set; }

        /// <summary>
        /// TL_THROUGH_COOLANT is typed short, not bool, so the XML carries a number and any short
        /// value reads back unchanged.
        /// </summary>
        public short TL_THROUGH_COOLANT { get; set; }

        [XmlIgnore]
        public bool TL_THROUGH_COOLANTSpecified { get; set; }

        public string TL_USER1 { get; set; }

        public string TL_USER2 { get; set; }

        /// <summary>
        /// TL_USER1 and TL_USER2 are strings with no flag, while TL_USER3 and TL_USER4 are doubles
        /// that need their flags set to be written.
        /// </summary>
        public double TL_USER3 { get; set; }

        [XmlIgnore]
        public bool TL_USER3Specified { get; set; }

        public double TL_USER4 { get; set; }

        [XmlIgnore]
        public bool TL_USER4Specified { get; set; }

        public double TL_UNDERCUT_DISTANCE { get; set; }

        [XmlIgnore]
        public bool TL_UNDERCUT_DISTANCESpecified { get; set; }

        public double TL_END_CLEARANCE_ANGLE { get; set; }

        [XmlIgnore]
        public bool TL_END_CLEARANCE_ANGLESpecified { get; set; }

        public short TL_PRC_FEED_NON_WIPER { get; set; }

        [XmlIgnore]
        public bool TL_PRC_FEED_NON_WIPERSpecified { get; set; }

        public short TL_WIPER_STYLE_ID { get; set; }

        [XmlIgnore]
        public bool TL_WIPER_STYLE_IDSpecified { get; set; }

        public short TL_INSERT_GEOMETRY_TYPE { get; set; }

        [XmlIgnore]
        public bool TL_INSERT_GEOMETRY_TYPESpecified { get; set; }

        /// <summary>
        /// A bool with a flag has three states on the wire: element absent, false, or true.
        /// </summary>
        public bool TL_BACK_BORING_RETRACTABLE_INSERT { get; set; }

        [XmlIgnore]
        public bool TL_BACK_BORING_RETRACTABLE_INSERTSpecified { get; set; }

        public double TL_MIN_HOLE_DIAMETER { get; set; }

        [XmlIgnore]
        public bool TL_MIN_HOLE_DIAMETERSpecified { get; set; }

        public double TL_SHANK_INSERT_OFFSET { get; set; }

        [XmlIgnore]
        public bool TL_SHANK_INSERT_OFFSETSpecified { get; set; }

        public double TL_SHANK_F_PARAM { get; set; }

        [XmlIgnore]
        public bool TL_SHANK_F_PARAMSpecified { get; set; }

        public double TL_DEPTH_OF_THREAD { get; set; }

        [XmlIgnore]
        public bool TL_DEPTH_OF_THREADSpecified { get; set; }

        /// <summary>
        /// Unlike TL_TEETH, this count is an int, so its range follows int and not short.
        /// </summary>
        public int TL_NUMBER_OF_THREAD_TEETH { get; set; }

        [XmlIgnore]
        public bool TL_NUMBER_OF_THREAD_TEETHSpecified { get; set; }

        /// <summary>
        /// This string sits between two flagged value columns but, like every string here, is
        /// controlled only by being null or not.
        /// </summary>
        public string TL_THREAD_STANDARDS { get; set; }

        public short TL_TAP_TYPE { get; set; }

        [XmlIgnore]
        public bool TL_TAP_TYPESpecified { get; set; }

        /// <summary>
        /// The MNT_ properties that follow hold the mounting columns of the tool; in the XML they
        /// are sibling elements of the TL_ ones, not a nested element.
        /// </summary>
        public string MNT_JOB_DESC { get; set; }

        /// <summary>
        /// With the flag false this int is not written, so a record read without it has MNT_TOOL_ID
        /// 0 and a false flag; check the flag before using it as a link.
        /// </summary>
        public int MNT_TOOL_ID { get; set; }

        [XmlIgnore]
        public bool MNT_TOOL_IDSpecified { get; set; }

        public string MNT_COMMENT { get; set; }

        public double MNT_LOADING_ANGLE { get; set; }

        [XmlIgnore]
        public bool MNT_LOADING_ANGLESpecified { get; set; }

        /// <summary>
        /// Unlike the flagless TL_ bools, this mounting bool has a flag, so false is written only
        /// when the flag is true.
        /// </summary>
        public bool MNT_REVERSE { get; set; }

        [XmlIgnore]
        public bool MNT_REVERSESpecified { get; set; }

        public double MNT_GAUGE_X { get; set; }

        [XmlIgnore]
        public bool MNT_GAUGE_XSpecified { get; set; }

        public double MNT_GAUGE_Y { get; set; }

        [XmlIgnore]
        public bool MNT_GAUGE_YSpecified { get; set; }

        public double MNT_GAUGE_Z { get; set; }

        [XmlIgnore]
        public bool MNT_GAUGE_ZSpecified { get; set; }

        /// <summary>
        /// The three gauge coordinates and the gauge point ID each carry their own flag; setting X,
        /// Y and Z together means setting all three flags.
        /// </summary>
        public short MNT_GAUGE_POINT_ID { get; set; }

        [XmlIgnore]
        public bool MNT_GAUGE_POINT_IDSpecified { get; set; }

        public short MNT_SPINDLE_DIR_ID { get; set; }

        [XmlIgnore]
        public bool MNT_SPINDLE_DIR_IDSpecified { get; set; }

        public int MNT_TURRET_POSITION { get; set; }

        [XmlIgnore]
        public bool MNT_TURRET_POSITIONSpecified { get; set; }

        public int MNT_TOOL_OFFSET { get; set; }

        [XmlIgnore]
        public bool MNT_TOOL_OFFSETSpecified { get; set; }

        public short MNT_MACHINING_MODE_ID { get; set; }

        [XmlIgnore]
        public bool MNT_MACHINING_MODE_IDSpecified { get; set; }

        /// <summary>
        /// MNT_TOOL_LIFE is a short, so values above 32767 cannot be stored in it or read into it.
        /// </summary>
        public short MNT_TOOL_LIFE { get; set; }

        [XmlIgnore]
        public bool MNT_TOOL_LIFESpecified { get; set; }

        public short MNT_COLOUR { get; set; }

        [XmlIgnore]
        public bool MNT_COLOURSpecified { get; set; }

        public short MNT_LAYER { get; set; }

        [XmlIgnore]
        public bool MNT_LAYERSpecified { get; set; }

        public string MNT_NOTES_SUBJECT { get; set; }

        public string MNT_NOTES { get; set; }

        public string MNT_NOTES_FILE { get; set; }

        public string MNT_SPEC_SHEET { get; set; }

        public string MNT_LAST_MATERIAL { get; set; }

        public double MNT_CUT_DEPTH { get; set; }

        [XmlIgnore]
        public bool MNT_CUT_DEPTHSpecified { get; set; }

        /// <summary>
        /// MNT_FIXED follows the three-state pattern: absent, false or true, told apart by its
        /// flag.
        /// </summary>
        public bool MNT_FIXED { get; set; }

        [XmlIgnore]
        public bool MNT_FIXEDSpecified { get; set; }

        public string MNT_TOOL_GRAPHIC_FILE { get; set; }

        public string MNT_HOLDER_TYPE { get; set; }

        public double MNT_X_OFFSET { get; set; }

        [XmlIgnore]
        public bool MNT_X_OFFSETSpecified { get; set; }

        public double MNT_Y_OFFSET { get; set; }

        [XmlIgnore]
        public bool MNT_Y_OFFSETSpecified { get; set; }

        public double MNT_Z_OFFSET { get; set; }

        [XmlIgnore]
        public bool MNT_Z_OFFSETSpecified { get; set; }

        public double MNT_REACH { get; set; }

        [XmlIgnore]
        public bool MNT_REACHSpecified { get; set; }

        public short MNT_TOOL_SORT_PRIORITY { get; set; }

        [XmlIgnore]
        public bool MNT_TOOL_SORT_PRIORITYSpecified { get; set; }

        /// <summary>
        /// MNT_RADIUS_OFFSET is an int, as is MNT_TOOL_OFFSET, while the turret ID below is a
        /// short.
        /// </summary>
        public int MNT_RADIUS_OFFSET { get; set; }

        [XmlIgnore]
        public bool MNT_RADIUS_OFFSETSpecified { get; set; }

        public short MNT_TURRET_ID { get; set; }

        [XmlIgnore]
        public bool MNT_TURRET_IDSpecified { get; set; }

        public double MNT_ANGLE_B { get; set; }

        [XmlIgnore]
        public bool MNT_ANGLE_BSpecified { get; set; }

        public double MNT_ANGLE_C { get; set; }

        [XmlIgnore]
        public bool MNT_ANGLE_CSpecified { get; set; }

        public string MNT_GROUP_CODE { get; set; }

        public string MNT_ID_CODE { get; set; }

        public double MNT_MINIMUM_BORE { get; set; }

        [XmlIgnore]
        public bool MNT_MINIMUM_BORESpecified { get; set; }

        public double MNT_BORE_REACH { get; set; }

        [XmlIgnore]
        public bool MNT_BORE_REACHSpecified { get; set; }

        /// <summary>
        /// The MNT_AH_ angle, arm and ratio doubles each have a flag; MNT_AH_GRAPHIC_FILE, a
        /// string, is the one member of that group without one.
        /// </summary>
        public double MNT_AH_MNT_ANGLE { get; set; }

        [XmlIgnore]
        public bool MNT_AH_MNT_ANGLESpecified { get; set; }

        public double MNT_AH_HEAD_ANGLE { get; set; }

        [XmlIgnore]
        public bool MNT_AH_HEAD_ANGLESpecified { get; set; }

        public double MNT_AH_ARM_OFFSET { get; set; }

        [XmlIgnore]
        public bool MNT_AH_ARM_OFFSETSpecified { get; set; }

        public double MNT_AH_LOWER_ARM_LENGTH { get; set; }

        [XmlIgnore]
        public bool MNT_AH_LOWER_ARM_LENGTHSpecified { get; set; }

        public double MNT_AH_UPPER_ARM_LENGTH { get; set; }

        [XmlIgnore]
        public bool MNT_AH_UPPER_ARM_LENGTHSpecified { get; set; }

        public double MNT_AH_LOWER_ARM_DIAMETER { get; set; }

        [XmlIgnore]
        public bool MNT_AH_LOWER_ARM_DIAMETERSpecified { get; set; }

        public double MNT_AH_UPPER_ARM_DIAMETER { get; set; }

        [XmlIgnore]
        public bool MNT_AH_UPPER_ARM_DIAMETERSpecified { get; set; }

        public double MNT_AH_LOWER_ARM_EXTENSION { get; set; }

        [XmlIgnore]
        public bool MNT_AH_LOWER_ARM_EXTENSIONSpecified { get; set; }

        public string MNT_AH_GRAPHIC_FILE { get; set; }

        public double MNT_AH_RATIO { get; set; }

        [XmlIgnore]
        public bool MNT_AH_RATIOSpecified { get; set; }

        /// <summary>
        /// MNT_AH_INVERT, MNT_FINISHING_TOOL and MNT_ROUGHING_TOOL are independent flagged bools;
        /// nothing here stops both finishing and roughing from being true.
        /// </summary>
        public bool MNT_AH_INVERT { get; set; }

        [XmlIgnore]
        public bool MNT_AH_INVERTSpecified { get; set; }

        public bool MNT_FINISHING_TOOL { get; set; }

        [XmlIgnore]
        public bool MNT_FINISHING_TOOLSpecified { get; set; }

        public bool MNT_ROUGHING_TOOL { get; set; }

        [XmlIgnore]
        public bool MNT_ROUGHING_TOOLSpecified { get; set; }

        /// <summary>
        /// MNT_MULTIPOINT_TOOL is typed string, so whatever text the document holds is kept as it
        /// is.
        /// </summary>
        public string MNT_MULTIPOINT_TOOL { get; set; }

        public string MNT_DESCRIPTION { get; set; }

        public bool MNT_INDEX_TURRET { get; set; }

        [XmlIgnore]
        public bool MNT_INDEX_TURRETSpecified { get; set; }

        /// <summary>
        /// The DateTime is written as xs:dateTime, and its Kind decides whether a zone suffix
        /// appears; with the flag false, including the default DateTime.MinValue, nothing is
        /// written.
        /// </summary>
        public System.DateTime MNT_IMPORTED { get; set; }

        [XmlIgnore]
        public bool MNT_IMPORTEDSpecified { get; set; }

        /// <summary>
        /// The last column follows the same rule as the others: the int is written only while its
        /// flag is true, and an absent element leaves 0 with a false flag.
        /// </summary>
        public int MNT_IMPORTED_DATA_STATE { get; set; }

        [XmlIgnore]
        public bool MNT_IMPORTED_DATA_STATESpecified { get; set; }
    }
}
