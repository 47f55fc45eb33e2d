/*
 * Holds, as public string constants, the table and column names used to address the database,
 * grouped by table. Most groups open with a constant whose value starts with TS_ and names a
 * table. The constants after it name that table's columns, and their values share one short prefix
 * such as TL_, MNT_ or JOB_. Being const, each value is compiled into every assembly that reads
 * it, so a changed string reaches other assemblies only after they are rebuilt. The class keeps no
 * state and cannot be instantiated; callers read the names through the type name alone.
 */
using System;

namespace MidaNia.Data
{
    /// <summary>
    /// Only constants live here. The string value is what reaches the database, so a constant's
    /// value must match the schema exactly; the C# identifier can be renamed freely but the value
    /// cannot.
    /// </summary>
    public class DbConstants
    {
        /// <summary>
        /// The TS_TOOL table. Its columns below all begin with TL_, and TL_TOOL_ID is listed first,
        /// as each following group lists its own _ID column first.
        /// </summary>
        public const String DB_TL_TOOL_TABLE = "TS_TOOL";
        public const String DB_TL_TOOL_ID = "TL_TOOL_ID";
        public const String DB_TL_ANGLE = "TL_ANGLE";
        /// <summary>
        /// TL_ANGLE is followed by a companion column with _STORED_ID appended. The same pairing
        /// appears for TL_INSERT_SIZE and TL_THREAD, so a change to one column of a pair should be
        /// checked against the other.
        /// </summary>
        public const String DB_TL_ANGLE_STORED_ID = "TL_ANGLE_STORED_ID";
        public const String DB_TL_CENTRE_CUTTING = "TL_CENTRE_CUTTING";
        public const String DB_TL_CLEARANCE_ANGLE = "TL_CLEARANCE_ANGLE";
        public const String DB_TL_CORNER_RADIUS = "TL_CORNER_RADIUS";
        public const String DB_TL_DIAMETER = "TL_DIAMETER";
        public const String DB_TL_DIAMETER_ACTUAL = "TL_DIAMETER_ACTUAL";
        public const String DB_TL_EDGE_ANGLE = "TL_EDGE_ANGLE";
        public const String DB_TL_END_CLEARANCE_ANGLE = "TL_END_CLEARANCE_ANGLE";
        public const String DB_TL_FLUTE_LENGTH = "TL_FLUTE_LENGTH";
        public const String DB_TL_HAND_OF_THREAD_ID = "TL_HAND_OF_THREAD_ID";
        public const String DB_TL_HAND_OF_TOOL_ID = "TL_HAND_OF_TOOL_ID";
        /// <summary>
        /// In this group and others, the identifier is shortened while the value is spelled out.
        /// For example, INCL becomes INCLUDED, NUM_TEETH becomes TL_TEETH, STD becomes STANDARD,
        /// DESC becomes DESCRIPTION and DIST becomes DISTANCE. When searching for a column by its
        /// database name, search the values rather than the identifiers.
        /// </summary>
        public const String DB_TL_INCL_ANGLE = "TL_INCLUDED_ANGLE";
        /// <summary>
        /// The identifier ends in _ID, but the value ends in _DESC. The value is what a query uses,
        /// so this column should not be assumed to hold a numeric key just because of the
        /// constant's name.
        /// </summary>
        public const String DB_TL_INSERT_ID = "TL_INSERT_DESC";
        public const String DB_TL_INSERT_SIZE = "TL_INSERT_SIZE";
        public const String DB_TL_INSERT_SIZE_STORED_ID = "TL_INSERT_SIZE_STORED_ID";
        public const String DB_TL_INSERT_THICKNESS = "TL_INSERT_THICKNESS";
        public const String DB_TL_MACHINE = "TL_MACHINE";
        public const String DB_TL_MAX_PLUNGE_DEPTH = "TL_MAX_PLUNGE_DEPTH";
        public const String DB_TL_NUM_TEETH = "TL_TEETH";
        public const String DB_TL_PRC_FEED_NON_WIPER = "TL_PRC_FEED_NON_WIPER";
        public const String DB_TL_RAMP_ANGLE = "TL_RAMP_ANGLE";
        public const String DB_TL_REACH = "TL_REACH";
        public const String DB_TL_SHANK_DEPTH = "TL_SHANK_DEPTH";
        public const String DB_TL_SHANK_LENGTH = "TL_SHANK_LENGTH";
        public const String DB_TL_SHANK_WIDTH = "TL_SHANK_WIDTH";
        public const String DB_TL_SHANK_VISIBILITY = "TL_SHANK_VISIBILITY";
        public const String DB_TL_SMALL_DIAMETER = "TL_SMALL_DIAMETER";
        public const String DB_TL_STD_CODE = "TL_STANDARD_CODE";
        public const String DB_TL_STYLE_ID = "TL_STYLE_ID";
        public const String DB_TL_SYMBOL_ID = "TL_SYMBOL_ID";
        public const String DB_TL_TAPER_PARAM_DERIVED_ID = "TL_TAPER_PARAM_DERIVED_ID";
        public const String DB_TL_THREAD = "TL_THREAD";
        public const String DB_TL_THREAD_STORED_ID = "TL_THREAD_STORED_ID";
        public const String DB_TL_THROUGH_COOLANT = "TL_THROUGH_COOLANT";
        public const String DB_TL_TIP_ANGLE = "TL_TIP_ANGLE";
        public const String DB_TL_TOOL_CATEGORY_ID = "TL_TOOL_CATEGORY_ID";
        public const String DB_TL_TOOL_DESC = "TL_TOOL_DESCRIPTION";
        public const String DB_TL_TOOL_GRAPHIC_FILE = "TL_TOOL_GRAPHIC_FILE";
        public const String DB_TL_TOOL_LOCATION_ID = "TL_TOOL_LOCATION_ID";
        public const String DB_TL_TOOL_SORT_PRIORITY = "TL_TOOL_SORT_PRIORITY";
        /// <summary>
        /// These four values differ only in HOLE, MILL, PROBE and TURN. Code that handles one of
        /// them usually needs the matching constant for the other three.
        /// </summary>
        public const String DB_TL_TOOL_TYPE_HOLE_ID = "TL_TOOL_TYPE_HOLE_ID";
        public const String DB_TL_TOOL_TYPE_MILL_ID = "TL_TOOL_TYPE_MILL_ID";
        public const String DB_TL_TOOL_TYPE_PROBE_ID = "TL_TOOL_TYPE_PROBE_ID";
        public const String DB_TL_TOOL_TYPE_TURN_ID = "TL_TOOL_TYPE_TURN_ID";
        public const String DB_TL_UNDERCUT_DIST = "TL_UNDERCUT_DISTANCE";
        public const String DB_TL_UNITS_ID = "TL_UNITS_ID";
        /// <summary>
        /// Four numbered columns, TL_USER1 to TL_USER4. Their values carry no type information, so
        /// what they hold is set by the schema and the code that reads them, not by this class.
        /// </summary>
        public const String DB_TL_USER1 = "TL_USER1";
        public const String DB_TL_USER2 = "TL_USER2";
        public const String DB_TL_USER3 = "TL_USER3";
        public const String DB_TL_USER4 = "TL_USER4";
        public const String DB_TL_VISIBILITY = "TL_VISIBILITY";
        public const String DB_TL_WIDTH = "TL_WIDTH";
        public const String DB_TL_WIPER_STYLE_ID = "TL_WIPER_STYLE_ID";
        /// <summary>
        /// The columns from here to TL_RAKE_ANGLE follow the same TL_ prefix rule as the ones
        /// above, so they belong to the same TS_TOOL table despite being listed after the
        /// alphabetical run.
        /// </summary>
        public const String DB_TL_INSERT_GEOMETRY_TYPE = "TL_INSERT_GEOMETRY_TYPE";
        public const String DB_TL_BACK_BORING_RETRACTABLE_INSERT = "TL_BACK_BORING_RETRACTABLE_INSERT";
        public const String DB_TL_MIN_HOLE_DIAMETER = "TL_MIN_HOLE_DIAMETER";
        public const String DB_TL_SHANK_INSERT_OFFSET = "TL_SHANK_INSERT_OFFSET";
        public const String DB_TL_SHANK_F_PARAM = "TL_SHANK_F_PARAM";
        public const String DB_TL_DEPTH_OF_THREAD = "TL_DEPTH_OF_THREAD";
        public const String DB_TL_NUMBER_OF_THREAD_TEETH = "TL_NUMBER_OF_THREAD_TEETH";
        public const String DB_TL_THREAD_STANDARDS = "TL_THREAD_STANDARDS";
        public const String DB_TL_TAP_TYPE = "TL_TAP_TYPE";
        public const String DB_TL_RAKE_ANGLE = "TL_RAKE_ANGLE";

        /// <summary>
        /// This value ends in _VIEW, not in a plain table name, and the constants after it use the
        /// separate TLV_ prefix. Several of those values contain COMPUTED, so their columns are
        /// read from this name rather than from TS_TOOL.
        /// </summary>
        public const String DB_TL_TOOL_RBM_VIEW = "TS_TOOL_RBM_VIEW";
        public const String DB_TLV_INSERT_REACH = "TLV_INSERT_REACH";
        public const String DB_TLV_COMPUTED_SIDE_ANGLE = "TLV_COMPUTED_SIDE_ANGLE";
        public const String DB_TLV_COMPUTED_END_ANGLE = "TLV_COMPUTED_END_ANGLE";
        public const String DB_TLV_COMPUTED_PITCH = "TLV_COMPUTED_PITCH";
        public const String DB_TLV_COMPUTED_TPI = "TLV_COMPUTED_TPI";
        public const String DB_TLV_COMPUTED_CENTRE_ANGLE = "TLV_COMPUTED_CENTRE_ANGLE";

        /// <summary>
        /// A link table between the configuration and column records. Its values use CCFG_, not the
        /// CFG_ prefix of TS_CONFIG below, which keeps the two groups' column names distinct.
        /// </summary>
        public const String DB_CFGC_CONFIG_COLUMNS_TABLE = "TS_CONFIG_COLUMNS";
        public const String DB_CFGC_CONFIG_COL_ID = "CCFG_CONFIG_COLUMN_ID";
        public const String DB_CFGC_CONFIG_ID = "CCFG_CONFIG_ID";
        public const String DB_CFGC_COLUMN_ID = "CCFG_COLUMN_ID";

        /// <summary>
        /// Configuration records. The values include an owner column (CFG_USER), a private flag and
        /// a sort column id, alongside the id and description.
        /// </summary>
        public const String DB_CFG_CONFIG_TABLE = "TS_CONFIG";
        public const String DB_CFG_CONFIG_ID = "CFG_CONFIG_ID";
        public const String DB_CFG_CONFIG_DESC = "CFG_CONFIG_DESCRIPTION";
        public const String DB_CFG_TYPE_ID = "CFG_TYPE_ID";
        public const String DB_CFG_USER = "CFG_USER";
        public const String DB_CFG_PRIVATE = "CFG_PRIVATE";
        public const String DB_CFG_SORT_COLUMN_ID = "CFG_SORT_COLUMN_ID";

        /// <summary>
        /// Cutting data per insert. The identifiers DB_ICD_INSERT_ID and DB_ICD_MATERIAL_ID map to
        /// values ending in _DESC, so the rows are matched by the stored description column, not by
        /// an _ID column.
        /// </summary>
        public const String DB_ICD_INSERT_CUT_DATA_TABLE = "TS_INSERT_CUT_DATA";
        public const String DB_ICD_INSERT_CUT_DATA_ID = "ICD_INSERT_CUT_DATA_ID";
        public const String DB_ICD_CUT_DEPTH = "ICD_CUT_DEPTH";
        /// <summary>
        /// Two columns bound a diameter range. Which one is the lower bound follows from the
        /// values, MIN and MAX, and not from their order here, since MAX is listed first.
        /// </summary>
        public const String DB_ICD_DIAMETER_RANGE_MAX = "ICD_DIAMETER_RANGE_MAX";
        public const String DB_ICD_DIAMETER_RANGE_MIN = "ICD_DIAMETER_RANGE_MIN";
        public const String DB_ICD_FEED = "ICD_FEED";
        public const String DB_ICD_INSERT_ID = "ICD_INSERT_DESC";
        public const String DB_ICD_INSERT_TYPE_ID = "ICD_INSERT_TYPE_ID";
        public const String DB_ICD_MATERIAL_ID = "ICD_MATERIAL_DESC";
        public const String DB_ICD_PLUNGE_FEED = "ICD_PLUNGE_FEED";
        public const String DB_ICD_SPEED = "ICD_SPEED";

        /// <summary>
        /// Cutting data per tool. Several values split one quantity by machining kind, such as
        /// TCD_DEPTH_HOLE_ID, TCD_DEPTH_MILL_ID and TCD_DEPTH_TURN_ID, next to a plain value column
        /// like TCD_DEPTH.
        /// </summary>
        public const String DB_TCD_TOOL_CUT_DATA_TABLE = "TS_TOOL_CUT_DATA";
        public const String DB_TCD_TOOL_CUT_DATA_ID = "TCD_TOOL_CUT_DATA_ID";
        public const String DB_TCD_APPLICATION_TYPE_ID = "TCD_APPLICATION_TYPE_ID";
        public const String DB_TCD_DEPTH = "TCD_DEPTH";
        public const String DB_TCD_DEPTH_HOLE_ID = "TCD_DEPTH_HOLE_ID";
        public const String DB_TCD_DEPTH_MILL_ID = "TCD_DEPTH_MILL_ID";
        public const String DB_TCD_DEPTH_TURN_ID = "TCD_DEPTH_TURN_ID";
        public const String DB_TCD_FEEDRATE = "TCD_FEEDRATE";
        public const String DB_TCD_FEEDRATE_MILL_ID = "TCD_FEEDRATE_MILL_ID";
        public const String DB_TCD_FEEDRATE_TURN_ID = "TCD_FEEDRATE_TURN_ID";
        /// <summary>
        /// The three identifiers ending in _ID in this group whose values end in _DESC are this
        /// one, DB_TCD_MATERIAL_ID and DB_TCD_TOOL_ID.
        /// </summary>
        public const String DB_TCD_JOB_ID = "TCD_JOB_DESC";
        public const String DB_TCD_MATERIAL_ID = "TCD_MATERIAL_DESC";
        public const String DB_TCD_MAX_DEPTH = "TCD_MAX_DEPTH";
        public const String DB_TCD_PLUNGE_FEED = "TCD_PLUNGE_FEED";
        public const String DB_TCD_PLUNGE_HOLE_ID = "TCD_PLUNGE_HOLE_ID";
        public const String DB_TCD_PLUNGE_MILL_ID = "TCD_PLUNGE_MILL_ID";
        public const String DB_TCD_SPEED = "TCD_SPEED";
        public const String DB_TCD_SPEED_RPM_ID = "TCD_SPEED_RPM_ID";
        public const String DB_TCD_SPEED_TURN_ID = "TCD_SPEED_TURN_ID";
        public const String DB_TCD_STEPOVER = "TCD_STEPOVER";
        public const String DB_TCD_TOOL_ID = "TCD_TOOL_DESC";

        /// <summary>
        /// Hardness records. Each scale column below is named for one scale in its value, beside a
        /// tensile strength column.
        /// </summary>
        public const String DB_HRD_HARDNESS_TABLE = "TS_HARDNESS";
        public const String DB_HRD_HARDNESS_ID = "HRD_HARDNESS_ID";
        public const String DB_HRD_TENSILE_STRENGTH = "HRD_TENSILE_STRENGTH";
        public const String DB_HRD_BRINELL = "HRD_BRINELL";
public const String DB_HRD_ROCKWELL = "HRD_ROCKWELL";
public const String DB_HRD_SHORE = "HRD_SHORE";
public const String DB_HRD_VICKERS = "HRD_VICKERS";

/// <summary>
/// Insert records. The NOTES, NOTES_FILE and NOTES_SUBJECT trio seen here repeats for materials,
/// mountings and jobs, and those groups use the same suffixes.
/// </summary>
public const String DB_INS_INSERT_TABLE = "TS_INSERT";
public const String DB_INS_INSERT_ID = "INS_INSERT_ID";
public const String DB_INS_COMMENT = "INS_COMMENT";
public const String DB_INS_GRADE = "INS_GRADE";
public const String DB_INS_INSERT_CAT_ID = "INS_INSERT_CATEGORY_ID";
public const String DB_INS_INSERT_DESC = "INS_INSERT_DESCRIPTION";
public const String DB_INS_INSERT_FAMILY = "INS_FAMILY";
public const String DB_INS_INSERT_TYPE_ID = "INS_INSERT_TYPE_ID";
public const String DB_INS_NOTES = "INS_NOTES";
public const String DB_INS_NOTES_FILE = "INS_NOTES_FILE";
public const String DB_INS_NOTES_SUBJECT = "INS_NOTES_SUBJECT";
public const String DB_INS_SOLID_TOOL_FEED_ID = "INS_SOLID_TOOL_FEED_ID";
public const String DB_INS_SOLID_TOOL_SPEED_ID = "INS_SOLID_TOOL_SPEED_ID";
public const String DB_INS_SOLID_TOOL_TEETH = "INS_SOLID_TOOL_TEETH";
public const String DB_INS_SUPPLIER = "INS_SUPPLIER";
public const String DB_INS_UNITS_ID = "INS_UNITS_ID";
public const String DB_INS_VISIBILITY = "INS_VISIBILITY";

/// <summary>
/// The identifier says INSTRUCTIONS, while the table value is the singular TS_JOB_INSTRUCTION.
/// Queries must use the value as written.
/// </summary>
public const String DB_JBI_JOB_INSTRUCTIONS_TABLE = "TS_JOB_INSTRUCTION";
public const String DB_JBI_JOB_INSTRUCTIONS_ID = "JBI_JOB_INSTRUCTION_ID";
public const String DB_JBI_COMMENT = "JBI_COMMENT";
public const String DB_JBI_FEED = "JBI_FEED";
/// <summary>
/// Gauge positions are split into three columns, X, Y and Z. The same split is used by the mounting
/// group's MNT_GAUGE_ columns.
/// </summary>
public const String DB_JBI_GAUGE_X = "JBI_GAUGE_X";
public const String DB_JBI_GAUGE_Y = "JBI_GAUGE_Y";
public const String DB_JBI_GAUGE_Z = "JBI_GAUGE_Z";
public const String DB_JBI_INSTRUCTION = "JBI_INSTRUCTION";
public const String DB_JBI_INSTRUCTION_DESC = "JBI_INSTRUCTION_DESC";
public const String DB_JBI_INSTRUCTION_TYPE_ID = "JBI_INSTRUCTION_TYPE_ID";
/// <summary>
/// The link to the job is stored under a _DESC value, the same as in the TCD_, MNT_ and JBD_
/// groups.
/// </summary>
public const String DB_JBI_JOB_ID = "JBI_JOB_DESC";
public const String DB_JBI_PLUNGE = "JBI_PLUNGE";
public const String DB_JBI_SPEED = "JBI_SPEED";
public const String DB_JBI_TIME = "JBI_TIME";
public const String DB_JBI_TURRET = "JBI_TURRET";
public const String DB_JBI_TURRET_POSITION = "JBI_TURRET_POSITION";

/// <summary>
/// A small table. Its single non-key column value is JBD_JOB_DESC, which is the same suffix that
/// other groups use to refer to a job.
/// </summary>
public const String DB_JBD_JOB_DESC_TABLE = "TS_JOB_DESC";
public const String DB_JBD_JOB_DESC_ID = "JBD_JOB_DESC_ID";
public const String DB_JBD_JOB_ID = "JBD_JOB_DESC";

/// <summary>
/// The main job table. Three values repeat the JOB_ prefix: JOB_JOB_ID, JOB_JOB_STATUS_ID and
/// JOB_JOB_MACHINE_CONNECTION_STRING. When these are typed by hand, the doubled prefix must be
/// kept.
/// </summary>
public const String DB_JOB_JOB_TABLE = "TS_JOB";
public const String DB_JOB_JOB_ID = "JOB_JOB_ID";
public const String DB_JOB_CAD_FILE = "JOB_CAD_FILE";
public const String DB_JOB_CAM_FILE = "JOB_CAM_FILE";
public const String DB_JOB_COMMENT = "JOB_COMMENT";
public const String DB_JOB_CUSTOMER = "JOB_CUSTOMER";
public const String DB_JOB_CYCLE_TIME = "JOB_CYCLE_TIME";
public const String DB_JOB_FAMILY = "JOB_FAMILY";
public const String DB_JOB_FIXTURE_NOTES = "JOB_FIXTURE_NOTES";
public const String DB_JOB_FIXTURE_NOTES_FILE = "JOB_FIXTURE_NOTES_FILE";
public const String DB_JOB_FIXTURE_NOTES_SUBJECT = "JOB_FIXTURE_NOTES_SUBJECT";
public const String DB_JOB_HISTORY = "JOB_HISTORY";
public const String DB_JOB_JOB_DESC = "JOB_JOB_DESCRIPTION";
public const String DB_JOB_LOCATION = "JOB_LOCATION";
/// <summary>
/// Unlike the other job-table identifiers, this one ends in _ID while its value ends in _DESC,
/// following the pattern used in other groups.
/// </summary>
public const String DB_JOB_MATERIAL_ID = "JOB_MATERIAL_DESC";
public const String DB_JOB_NC_FILE = "JOB_NC_FILE";
public const String DB_JOB_NOTES = "JOB_NOTES";
public const String DB_JOB_NOTES_FILE = "JOB_NOTES_FILE";
public const String DB_JOB_NOTES_SUBJECT = "JOB_NOTES_SUBJECT";
public const String DB_JOB_PREDEFINED_TOOLING = "JOB_PREDEFINED_TOOLING";
public const String DB_JOB_PROGRAMMER = "JOB_PROGRAMMER";
public const String DB_JOB_REVISION = "JOB_REVISION";
public const String DB_JOB_SEQUENCE = "JOB_SEQUENCE";
public const String DB_JOB_STATUS_ID = "JOB_JOB_STATUS_ID";
public const String DB_JOB_STOCK_NOTES = "JOB_STOCK_NOTES";
public const String DB_JOB_STOCK_NOTES_FILE = "JOB_STOCK_NOTES_FILE";
public const String DB_JOB_STOCK_NOTES_SUBJECT = "JOB_STOCK_NOTES_SUBJECT";
public const String DB_JOB_TURRET_WARNING = "JOB_TURRET_WARNING";
public const String DB_JOB_VISIBILITY = "JOB_VISIBILITY";
/// <summary>
/// Two numbered program id columns, JOB_PROGID1 and JOB_PROGID2. Like the TL_USER columns, their
/// values carry no type.
/// </summary>
public const String DB_JOB_PROGID1 = "JOB_PROGID1";
public const String DB_JOB_PROGID2 = "JOB_PROGID2";
public const String DB_JOB_STICKOUT = "JOB_STICKOUT";
public const String DB_JOB_MACHINE_CONNECTION_STRING = "JOB_JOB_MACHINE_CONNECTION_STRING"; 

/// <summary>
/// The identifier lacks the _TABLE suffix that other groups use, but its TS_ value marks it as the
/// job image table. Its job link value, JBP_JOB_ID, ends in _ID, unlike the _DESC links in other
/// groups.
/// </summary>
public const String DB_JBP_JOB_IMAGES = "TS_JOB_IMAGES";
public const String DB_JBP_JOB_IMAGE_ID = "JBP_JOB_IMAGE_ID";
public const String DB_JBP_JOB_ID = "JBP_JOB_ID";
public const String DB_JBP_IMAGE_NAME = "JBP_IMAGE_NAME";
public const String DB_JBP_IMAGE_URL = "JBP_IMAGE_URL";
public const String DB_JBP_IMAGE_DESC = "JBP_IMAGE_DESC";
public const String DB_JBP_IMAGE_TOOLTIP = "JBP_IMAGE_TOOLTIP";
/// <summary>
/// An order column is kept alongside the URL and binary columns, so the display order of a job's
/// images is stored rather than implied.
/// </summary>
public const String DB_JBP_IMAGE_ORDER = "JBP_IMAGE_ORDER";
public const String DB_JBP_IMAGE_BLOB = "JBP_IMAGE_BLOB"; 

/// <summary>
/// Material records. Hardness appears in three columns: a minimum, a maximum and a link id. The
/// density and power columns each have a separate units id column.
/// </summary>
public const String DB_MAT_MATERIAL_TABLE = "TS_MATERIAL";
public const String DB_MAT_MATERIAL_ID = "MAT_MATERIAL_ID";
public const String DB_MAT_CODE = "MAT_CODE";
public const String DB_MAT_COMMENT = "MAT_COMMENT";
public const String DB_MAT_DENSITY = "MAT_DENSITY";
public const String DB_MAT_DENSITY_UNITS_ID = "MAT_DENSITY_UNITS_ID";
public const String DB_MAT_HARDNESS_MAX = "MAT_HARDNESS_MAX";
public const String DB_MAT_HARDNESS_MIN = "MAT_HARDNESS_MIN";
public const String DB_MAT_HARDNESS_ID = "MAT_HARDNESS_ID";
public const String DB_MAT_K_FACTOR = "MAT_K_FACTOR";
public const String DB_MAT_MATERIAL_DESC = "MAT_MATERIAL_DESCRIPTION";
public const String DB_MAT_MATERIAL_FAMILY = "MAT_FAMILY";
public const String DB_MAT_NOTES = "MAT_NOTES";
public const String DB_MAT_NOTES_FILE = "MAT_NOTES_FILE";
public const String DB_MAT_NOTES_SUBJECT = "MAT_NOTES_SUBJECT";
public const String DB_MAT_POWER_UNITS_ID = "MAT_POWER_UNITS_ID";
public const String DB_MAT_REV = "MAT_REVISION";
public const String DB_MAT_SPEC_SHEET = "MAT_SPEC_SHEET";
public const String DB_MAT_SUPPLIER = "MAT_SUPPLIER";
public const String DB_MAT_VISIBILITY = "MAT_VISIBILITY";

/// <summary>
/// Mounting records, which is the largest group here. The values include gauge and axis offsets,
/// turret placement, tool offsets and notes.
/// </summary>
public const String DB_MNT_MOUNTING_TABLE = "TS_MOUNTING";
public const String DB_MNT_MOUNTING_ID = "MNT_MOUNTING_ID";
public const String DB_MNT_ANGLE_B = "MNT_ANGLE_B";
public const String DB_MNT_ANGLE_C = "MNT_ANGLE_C";
public const String DB_MNT_COLOUR = "MNT_COLOUR";
public const String DB_MNT_COMMENT = "MNT_COMMENT";
public const String DB_MNT_CUT_DEPTH = "MNT_CUT_DEPTH";
public const String DB_MNT_FIXED = "MNT_FIXED";
public const String DB_MNT_GAUGE_POINT_ID = "MNT_GAUGE_POINT_ID";
public const String DB_MNT_GAUGE_X = "MNT_GAUGE_X";
public const String DB_MNT_GAUGE_Y = "MNT_GAUGE_Y";
public const String DB_MNT_GAUGE_Z = "MNT_GAUGE_Z";
public const String DB_MNT_GROUP_CODE = "MNT_GROUP_CODE";
public const String DB_MNT_HOLDER_TYPE = "MNT_HOLDER_TYPE";
public const String DB_MNT_ID_CODE = "MNT_ID_CODE";
/// <summary>
/// The mounting refers to its job through a _DESC value, the same as the instruction and tool
/// cutting data groups.
/// </summary>
public const String DB_MNT_JOB_ID = "MNT_JOB_DESC";
public const String DB_MNT_LAST_MATERIAL = "MNT_LAST_MATERIAL";
public const String DB_MNT_LAYER = "MNT_LAYER";
public const String DB_MNT_LOADING_ANGLE = "MNT_LOADING_ANGLE";
public const String DB_MNT_MACHINING_MODE_ID = "MNT_MACHINING_MODE_ID";
public const String DB_MNT_NOTES = "MNT_NOTES";
public const String DB_MNT_NOTES_FILE = "MNT_NOTES_FILE";
public const String DB_MNT_NOTES_SUBJECT = "MNT_NOTES_SUBJECT";
public const String DB_MNT_RADIUS_OFFSET = "MNT_RADIUS_OFFSET";
public const String DB_MNT_REACH = "MNT_REACH";
public const String DB_MNT_REVERSE = "MNT_REVERSE";
public const String DB_MNT_SPEC_SHEET = "MNT_SPEC_SHEET";
public const String DB_MNT_SPINDLE_DIR_ID = "MNT_SPINDLE_DIR_ID";
public const String DB_MNT_TOOL_GRAPHIC_FILE = "MNT_TOOL_GRAPHIC_FILE";
public const String DB_MNT_TOOL_ID = "MNT_TOOL_ID";
public const String DB_MNT_TOOL_LIFE = "MNT_TOOL_LIFE";
public const String DB_MNT_TOOL_OFFSET = "MNT_TOOL_OFFSET";
public const String DB_MNT_TOOL_OFFSET_SECONDARY = "MNT_TOOL_OFFSET_SECONDARY";
public const String DB_MNT_TOOL_SORT_PRIORITY = "MNT_TOOL_SORT_PRIORITY";
public const String DB_MNT_TURRET_ID = "MNT_TURRET_ID";
public const String DB_MNT_TURRET_POS = "MNT_TURRET_POSITION";
public const String DB_MNT_X_OFFSET = "MNT_X_OFFSET";
public const String DB_MNT_Y_OFFSET = "MNT_Y_OFFSET";
public const String DB_MNT_Z_OFFSET = "MNT_Z_OFFSET";
public const String DB_MNT_MINIMUM_BORE = "MNT_MINIMUM_BORE";
public const String DB_MNT_BORE_REACH = "MNT_BORE_REACH";
/// <summary>
/// The columns from here to MNT_AH_INVERT share the MNT_AH_ prefix in their values. They are listed
/// together, so a change to that set can be made in one place.
/// </summary>
public const String DB_MNT_AH_MNT_ANGLE = "MNT_AH_MNT_ANGLE";
public const String DB_MNT_AH_HEAD_ANGLE = "MNT_AH_HEAD_ANGLE";
public const String DB_MNT_AH_ARM_OFFSET = "MNT_AH_ARM_OFFSET";
public const String DB_MNT_AH_LOWER_ARM_LENGTH = "MNT_AH_LOWER_ARM_LENGTH";
public const String DB_MNT_AH_UPPER_ARM_LENGTH = "MNT_AH_UPPER_ARM_LENGTH";
public const String DB_MNT_AH_LOWER_ARM_DIAMETER = "MNT_AH_LOWER_ARM_DIAMETER";
public const String DB_MNT_AH_UPPER_ARM_DIAMETER = "MNT_AH_UPPER_ARM_DIAMETER";
public const String DB_MNT_AH_LOWER_ARM_EXTENSION = "MNT_AH_LOWER_ARM_EXTENSION";
public const String DB_MNT_AH_GRAPHIC_FILE = "MNT_AH_GRAPHIC_FILE";
public const String DB_MNT_AH_RATIO = "MNT_AH_RATIO";
public const String DB_MNT_AH_INVERT = "MNT_AH_INVERT";
/// <summary>
/// Three columns named FINISHING, ROUGHING and MULTIPOINT, which sit side by side in the same
/// table.
/// </summary>
public const String DB_MNT_FINISHING_TOOL = "MNT_FINISHING_TOOL";
public const String DB_MNT_ROUGHING_TOOL = "MNT_ROUGHING_TOOL";
public const String DB_MNT_MULTIPOINT_TOOL = "MNT_MULTIPOINT_TOOL";

/// <summary>
/// The remaining mounting columns keep the MNT_ prefix. They cover import state, holder mating
/// values and coolant.
/// </summary>
public const String DB_MNT_UNIQUE_CONSTRAINT = "MNT_UNIQUE_CONSTRAINT";
public const String DB_MNT_DESCRIPTION = "MNT_DESCRIPTION";
public const String DB_MNT_INDEX_TURRET = "MNT_INDEX_TURRET";
public const String DB_MNT_IMPORTED = "MNT_IMPORTED";
public const String DB_MNT_IMPORTED_DATA_STATE = "MNT_IMPORTED_DATA_STATE";
public const String DB_MNT_HOLDER_MATING_ANGLE = "MNT_HOLDER_MATING_ANGLE";
public const String DB_MNT_HOLDER_MATING_ROTATION = "MNT_HOLDER_MATING_ROTATION";
public const String DB_MNT_HOLDER_MATING_POINT = "MNT_HOLDER_MATING_POINT";
/// <summary>
/// The identifier omits a word found in its value, MNT_HOLDER_OFFSET_ORIGIN, which is the string a
/// query must use.
/// </summary>
public const String DB_MNT_HOLDER_ORIGIN = "MNT_HOLDER_OFFSET_ORIGIN";
public const String DB_MNT_COOLANT = "MNT_COOLANT";
public const String DB_MNT_COOLANT_TAPS = "MNT_COOLANT_TAPS";

/// <summary>
/// Material standard values. Each row pairs a material, linked through a _DESC value, with a
/// standard type id and a value column named MSTD_VALUE.
/// </summary>
public const String DB_MSTD_MATERIAL_STD_TABLE = "TS_MATERIAL_STD";
public const String DB_MSTD_MATERIAL_STD_ID = "MSTD_MATERIAL_STD_ID";
public const String DB_MSTD_MATERIAL_ID = "MSTD_MATERIAL_DESC";
public const String DB_MSTD_STD_ID = "MSTD_STANDARD_TYPE_ID";
public const String DB_MSTD_STD_ITEM_VAL = "MSTD_VALUE"; 

/// <summary>
/// The schema version table. It records major and minor version numbers, plus the product name,
/// version string and build stamp for both the product that created the database and the product
/// that last modified it.
/// </summary>
public const String DB_TSV_TS_SCHEMA_VERSION_TABLE = "TS_SCHEMA_VERSION";
public const String DB_TSV_MAJOR_VERSION = "TSV_MAJOR_VERSION";
public const String DB_TSV_MINOR_VERSION = "TSV_MINOR_VERSION";
public const String DB_TSV_CREATE_PROD_NAME = "TSV_DB_CREATE_PRODUCT_NAME";
public const String DB_TSV_CREATE_PROD_VER_STRING = "TSV_DB_CREATE_PRODUCT_VER_STRING";
public const String DB_TSV_CREATE_PROD_BUILD_STAMP = "TSV_DB_CREATE_PRODUCT_BUILD_STAMP";
public const String DB_TSV_LAST_MOD_PROD_NAME = "TSV_DB_LAST_MODIFY_PRODUCT_NAME";
public const String DB_TSV_LAST_MOD_PROD_VER_STRING = "TSV_DB_LAST_MODIFY_PRODUCT_VER_STRING";
public const String DB_TSV_LAST_MOD_PROD_BUILD_STAMP = "TSV_DB_LAST_MODIFY_PRODUCT_BUILD_STAMP";

/// <summary>
/// The holder table. The three TURN_FACE columns differ only in their A, B and C suffixes.
/// </summary>
public const String DB_TS_HOLDER_TABLE = "TS_HOLDER";
public const String DB_HL_HOLDER_ID = "HL_HOLDER_ID";
public const String DB_HL_GRAPHIC_FILE = "HL_GRAPHIC_FILE";
public const String DB_HL_HOLDER_TYPE = "HL_HOLDER_TYPE";
public const String DB_HL_REACH = "HL_REACH";
public const String DB_HL_TURN_FACE_A = "HL_TURN_FACE_A";
public const String DB_HL_TURN_FACE_B = "HL_TURN_FACE_B";
public const String DB_HL_TURN_FACE_C = "HL_TURN_FACE_C";
public const String DB_HL_MAX_TOOL_GRIP_DEPTH = "HL_MAX_TOOL_GRIP_DEPTH";

/// <summary>
/// Holder assignment columns. No table-name constant sits with them in this class, so code that
/// queries them needs the table name from elsewhere.
/// </summary>
public const String DB_HA_ASSIGNMENT_ID = "HA_ASSIGNMENT_ID";
public const String DB_HA_RULE_ID = "HA_RULE_ID";
public const String DB_HA_HOLDER_TYPE = "HA_HOLDER_TYPE";   
public const String DB_HA_HOLDER_NAME = "HA_HOLDER_NAME";   

/// <summary>
/// Holder rules. Each size bound has a metric column and an imperial column, so a rule carries both
/// sets of limits.
/// </summary>
public const String DB_TS_HOLDER_RULE_TABLE = "TS_HOLDER_RULE";
public const String DB_HR_RULE_ID = "HR_RULE_ID";
public const String DB_HR_RULE_DESCRIPTION = "HR_RULE_DESCRIPTION";
public const String DB_HR_MIN_SIZE_METRIC = "HR_MIN_SIZE_METRIC";
public const String DB_HR_MAX_SIZE_METRIC = "HR_MAX_SIZE_METRIC";
public const String DB_HR_MIN_SIZE_IMPERIAL = "HR_MIN_SIZE_IMPERIAL";
public const String DB_HR_MAX_SIZE_IMPERIAL = "HR_MAX_SIZE_IMPERIAL";

/// <summary>
/// Holder-to-tool match columns. They are linked to a rule by HTM_RULE_ID, and their match fields
/// cover category, subtype, hand, driven and floating.
/// </summary>
public const String DB_TS_HOLDER_TOOL_MATCH_TABLE = "TS_HOLDER_TOOL_MATCH";
public const String DB_HTM_MATCH_ID = "HTM_MATCH_ID";
public const String DB_HTM_RULE_ID = "HTM_RULE_ID";
public const String DB_HTM_TOOL_CATEGORY = "HTM_TOOL_CATEGORY";
public const String DB_HTM_TOOL_SUBTYPE = "HTM_TOOL_SUBTYPE";
public const String DB_HTM_HAND = "HTM_HAND";
public const String DB_HTM_DRIVEN = "HTM_DRIVEN";
public const String DB_HTM_FLOATING = "HTM_FLOATING";

/// <summary>
/// The block table. Its reach and face columns each have X and Z variants.
/// </summary>
public const String DB_TS_BLOCK_TABLE = "TS_BLOCK";
public const String DB_BL_BLOCK_ID = "BL_BLOCK_ID";
public const String DB_BL_TURRET_TYPE = "BL_TURRET_TYPE";
public const String DB_BL_GRAPHIC_FILE = "BL_GRAPHIC_FILE";
public const String DB_BL_REACH_X = "BL_REACH_X";
public const String DB_BL_REACH_Z = "BL_REACH_Z";
public const String DB_BL_FACE_X = "BL_FACE_X";
public const String DB_BL_FACE_Z = "BL_FACE_Z";

/// <summary>
/// Block rule columns. They use the same metric and imperial minimum and maximum layout as the
/// holder rules above, and no table-name constant sits with them here.
/// </summary>
public const String DB_BR_RULE_ID = "BR_RULE_ID";
public const String DB_BR_RULE_DESCRIPTION = "BR_RULE_DESCRIPTION";
public const String DB_BR_MIN_SIZE_METRIC = "BR_MIN_SIZE_METRIC";
public const String DB_BR_MAX_SIZE_METRIC = "BR_MAX_SIZE_METRIC";
public const String DB_BR_MIN_SIZE_IMPERIAL = "BR_MIN_SIZE_IMPERIAL";
public const String DB_BR_MAX_SIZE_IMPERIAL = "BR_MAX_SIZE_IMPERIAL";

public const String DB_BA_ASSIGNMENT_ID = "BA_ASSIGNMENT_ID";  // BlockAssignmentID
public const String DB_BA_RULE_ID = "BA_RULE_ID";  // BlockRuleID
public const String DB_BA_TURRET_TYPE = "BA_TURRET_TYPE";
public const String DB_BA_GRAPHIC_FILE = "BA_GRAPHIC_FILE";

/// <summary>
/// Block-to-tool match columns. These mirror the holder match group, except that a radial loading
/// column takes the place of hand.
/// </summary>
public const String DB_BTM_MATCH_ID = "BTM_MATCH_ID";
public const String DB_BTM_RULE_ID = "BTM_RULE_ID";
public const String DB_BTM_TOOL_CATEGORY = "BTM_TOOL_CATEGORY";
public const String DB_BTM_TOOL_SUBTYPE = "BTM_TOOL_SUBTYPE";
public const String DB_BTM_RADIAL_LOADING = "BTM_RADIAL_LOADING";
public const String DB_BTM_DRIVEN = "BTM_DRIVEN";
public const String DB_BTM_FLOATING = "BTM_FLOATING"; 

/// <summary>
/// Machines table, with an id column and a name column.
/// </summary>
public const String DB_MAC_MACHINES_TABLE = "TS_MACHINES";
public const String DB_MAC_MACHINE_ID = "MAC_MACHINE_ID";
public const String DB_MAC_MACHINE_NAME = "MAC_MACHINE_NAME"; 

/// <summary>
/// The stock table. It has a material id column and a reference id column.
/// </summary>
public const String DB_STOCK_STOCK_TABLE = "TS_STOCKS";
public const String DB_STOCK_MATERIAL_ID = "STOCK_MATERIAL_ID";
public const String DB_STOCK_REFID = "STOCK_REFID"; 

/// <summary>
/// Three fixture tables, for chucks, custom fixtures and vices. Each has a description column with
/// its own prefix.
/// </summary>
public const String DB_CHK_FIXTURES_CHUCKS = "TS_FIXTURES_CHUCKS";
public const String DB_CHK_DESCRIPTION = "CHK_DESCRIPTION";

public const String DB_CUSTOM_FIXTURES_CUSTOM = "TS_FIXTURES_CUSTOM";
public const String DB_CUSTOM_DESCRIPTION = "CUSTOM_DESCRIPTION";

public const String DB_VICE_FIXTURES_VICES = "TS_FIXTURES_VICES";
public const String DB_VICE_DESCRIPTION = "VICE_DESCRIPTION";

/// <summary>
/// The vice jaw table. Its column VICEJAW_VICE_ID refers to a vice by id.
/// </summary>
public const String DB_VICEJAW_FIXTURES_VICES_JAWS = "TS_FIXTURES_VICES_JAWS";
public const String DB_VICEJAW_VICE_ID = "VICEJAW_VICE_ID"; 

        /// <summary>
        /// Being private, this constructor prevents code outside the class from creating an
        /// instance or deriving from it, so the constants can only be reached through the type
        /// name.
        /// </summary>
        private DbConstants()
        {
        }

    } // DbConstants Class
} // MidaNia.Data Namespace
