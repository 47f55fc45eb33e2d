/*
 * Defines the enums and sequential-layout structs that the PDINet wrapper uses to exchange values
 * with a native host. These include entity type codes, colour and font codes, bit masks for
 * digitising, profiles, modifiers and toolpaths, and flat geometry records such as lines, arcs and
 * matrices. Many enums mix plain codes with single-bit flags, and several give two names to one
 * value, so ToString on such a value may return either name. The structs carry StructLayout
 * attributes, so their field order, inline arrays and fixed-length strings set a native byte
 * layout; reordering, retyping or resizing any field moves every later offset.
 */
namespace PDINet
{
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Negative members are control codes rather than colours, and 0 to 8 plus 29 are colour codes.
	/// NATIVE and DEFAULT share -1, and BLACK and ERASE share 0, so a value read back cannot tell
	/// which name was meant. MAX = 32 sits above the highest listed code, INTENSE_WHITE = 29.
	/// </summary>
	public enum Colour
	{
		REGEN = -7,
		VISIBLE = -6,
		SHOW = -5,
		PORTS = -4,
		PRESERVE = -3,
		HLIGHT = -2,
		NATIVE = -1,
		DEFAULT = -1,
		BLACK = 0,
		ERASE = 0,
		GREEN = 1,
		BLUE = 2,
		CYAN = 3,
		RED = 4,
		YELLOW = 5,
		MAGENTA = 6,
		WHITE = 7,
		TOOLPATH = 8,
		INTENSE_WHITE = 29,
		MAX = 32,
	};
	
	public enum CoonPatchBlendType
	{
		LINEAR = 0,
		BICUBIC = 1,
	};
	
	/// <summary>
	/// Each conversion and its reverse have adjacent codes: SCREEN_WORLD 0 and WORLD_SCREEN 1,
	/// WORLD_VIEW 2 and VIEW_WORLD 3, VIEW_SCREEN 4 and SCREEN_VIEW 5. Flipping the lowest bit
	/// turns one into the other, for example 2 ^ 1 = 3.
	/// </summary>
	public enum CoordinateConversion
	{
		SCREEN_WORLD = 0,
		WORLD_SCREEN = 1,
		WORLD_VIEW = 2,
		VIEW_WORLD = 3,
		VIEW_SCREEN = 4,
		SCREEN_VIEW = 5,
	};
	
	public enum CoordinateType
	{
		WORLD = 0,
		CPL = 1,
	};
	
	/// <summary>
	/// Most members are single bits that can be ORed together. GRID and PAD both equal FREE (0x1),
	/// and WORLD and CURSOR share 0x100, so a mask test for GRID also matches FREE. The enum has no
	/// [Flags] attribute, so ToString on a combined value prints a number.
	/// </summary>
	public enum DigitiseType
	{
		FREE = 0x1,
		ENT = 0x2,
		SCREEN = 0x4,
		ELEMENT = 0x8,
		UNDER_TSURF = 0x10,
		NO_HALT = 0x20,
		VIEW = 0x40,
		PNUM = 0x80,
		WORLD = 0x100,
		CURSOR = 0x100,
		PARENT = 0x200,
		DETAIL = 0x400,
		NO_DEP = 0x800,
		SCURVE = 0x1000,
		UVSURF = 0x2000,
		FEATURE = 0x4000,
		FEATURE_ELEMENT = 0x8000,
		GRID = 0x1,
		PAD = 0x1,
	};
	
	/// <summary>
	/// ANTICLOCKWISE and CLOCKWISE are aliases of FORWARD (0) and REVERSE (1), not separate codes,
	/// so they compare equal to them.
	/// </summary>
	public enum Direction
	{
		FORWARD = 0,
		REVERSE = 1,
		ANTICLOCKWISE = FORWARD,
		CLOCKWISE = REVERSE,
		// No direction: the entity is added as it was picked. The host's number for it is not in the tree.
		DIR_NONE = 2,
	};
	
	public enum DisciplineEnvironment
	{
		/// <summary>
		/// ALL, MILLTURN, MAC, OBTAVEX and Mould are used by the plug-ins (ALL = no discipline
		/// filter). Their values are not taken from the host's headers.
		/// </summary>
		ALL = 0,
		MILL = 1,
		TURN = 2,
		WIRE = 3,
		MILLTURN = 4,
		MAC = 5,
		OBTAVEX = 6,
		Mould = 7,
	};
	
	public enum DistanceType
	{
		DIST_XY = 0,
		DIST_XYZ = 1,
	};
	
	/// <summary>
	/// These are single bits meant for OR-ing. 0x4 and 0x10 have no name here, so setting them
	/// yields a value with no matching member.
	/// </summary>
	public enum Dl_Control
	{
		DL_COLINEAR = 0x1,
		DL_ZCLIP = 0x2,
		DL_NO_POINTS = 0x8,
		DL_NO_MESSAGE = 0x20,
	};
	
	/// <summary>
	/// Every end code is negative, and -4 has no name in this set.
	/// </summary>
	public enum EndCode
	{
		ABORT = -1,
		REDO = -2,
		DONE = -3,
		CONTINUE = -5,
	};
	
	/// <summary>
	/// STARTUP and BAD share -1. ALL is an alias of CURRENT (0), so 0 passed as a type means "no
	/// type" rather than a real entity kind. DELETED = 0x4000 is a single bit far above the largest
	/// type number here (TOP = 257), so it never collides with a type code.
	/// </summary>
	public enum Entities
	{
		STARTUP = -1,
		BAD = -1,
		CURRENT = 0,
		/// <summary>
		/// ALL asks Get_Num_Ents for every entity, whatever its type.
		/// </summary>
		ALL = CURRENT,
		LINE = 1,
		ARC = 2,
		POINT = 4,
		CONIC = 5,
		HELIX = 6,
		BEZ_CURVE = 7,
		SPL_CURVE = 8,
		BSP_CURVE = 9,
		CONTIN = 10,
		GROUP = 11,
		SYMBOL = 12,
		SURF_GROUP = 13,
		BLOCK = 14,
		COLLECTION = 15,
		CON_LINE = 21,
		CON_ARC = 22,
		CON_POINT = 24,
		ARROW = 30,
		WLINE = 31,
		TEXT = 32,
		FONT = 33,
		LDIM = 34,
		ADIM = 35,
		DDIM = 36,
		RDIM = 37,
		XHATCH = 38,
		R_SURF = 50,
		S_REV = 51,
		T_CYL = 52,
		COON = 53,
		SPL_SURF = 54,
		BSP_SURF = 55,
		BEZ_SURF = 56,
		FLO_SURF = 57,
		OSURF = 58,
		FILLET = 59,
		TRIM_SURF = 60,
		JOINED_SURF = 61,
		SURF_CURVE = 65,
		POLY = 66,
		MESH = 67,
		DIGISURF = 68,
		NEWPOLY = 69,
		DUMMY = 99,
		MATRIX = 100,
		ASSOC = 150,
		PROPERTY = 151,
		SWEEP = 152,
		LIST = 153,
		PARM = 154,
		UNWRAP = 155,
		WRAP = 156,
		WIRE_LINK = 157,
		WIRE_TAPER = 158,
		WIRE_TRANS = 159,
		SOLID_INFO = 160,
		BREP = 161,
		BREP_FACE = 162,
		BREP_LOOP = 163,
		BREP_EDGE = 164,
		BREP_VERTEX = 165,
		TRIMESH = 171,
		UNDO_ACTION = 199,
		TOOLP = 201,
		MOD = 202,
		EXMOD = 203,
		GD_INFO = 204,
		GD_GROUP = 205,
		CPL = 206,
		LAYOUT = 207,
		SPLITTERMAP = 208,
		LAYERS = 209,
		TOOL_LOAD = 210,
		ATTRIB = 211,
		FEAT_ATTRIB = 212,
		CONT_MILL_FEAT = 213,
		/// <summary>
		/// The leading underscore is needed because a C# identifier cannot start with a digit.
		/// </summary>
		_3D_MILL_FEAT = 214,
		FACES_FEAT = 215,
		VERT_MILL_FEAT = 216,
		IFEATURE_HOLE_FEAT = 217,
		EDGE_LOOP_FEAT = 218,
		OPEN_POCKET_FEAT = 219,
		TURN_IFEATURE_FEAT = 220,
		FLAT_FACE_FEAT = 221,
		COMPOSITE_FEAT = 222,
		ROTARY_MILL_FEAT = 223,
		WIRE_FEAT = 224,
		STOCK_FEATURE = 250,
		FIXTURE_FEATURE = 251,
		SPUN_STOCK_FEATURE = 252,
		/// <summary>
		/// DocLink, BASE and TOP are used by the plug-ins; their values are not taken from the
		/// host's headers.
		/// </summary>
		DocLink = 253,
		JOURNAL = 255,
		BASE = 256,
		TOP = 257,
		DELETED = 0x4000,
	};
	
	/// <summary>
	/// Unlike the records below, this struct has no StructLayout attribute, and its byte array has
	/// no MarshalAs size. It does not describe a fixed inline native block the way TopoKeyData
	/// does.
	/// </summary>
	public struct EntityHandle
	{
		public byte[] pMemory;
		public uint nLenght;
		public short etype;
	}
	
	public enum Envelope_Control
	{
		UPPER = 0x1,
		OFFSET = 0x2,
		OFFSET_UPPER = 0x4,
		OFFSET_LOWER = 0x8,
		DIRS = 0x10,
		GROOVE = 0x20,
		SIMPLE = 0x40,
		BOUND = 0x80,
	};
	
	public enum Environment_Type
	{
		RADIAL = 1,
		DIAMETRAL = 2,
	};
	
	public enum ExpressionModType
	{
		NUMBER = 0,
		STRING = 1,
	};
	
	/// <summary>
	/// This enum mixes three groups that overlap numerically. EXIST and CREATE are bits. FILE_OK to
	/// FILE_ERROR are result codes, and BAD_JOBNAME (1) and ALREADY_EXIST (2) equal EXIST and
	/// CREATE. The rest are file-kind bits, and ALL_FILES = 0x20 | 0x40 | 0x80 | 0x200 = 0x2E0.
	/// </summary>
	public enum FileStatus
	{
		EXIST = 0x1,
		CREATE = 0x2,
		FILE_OK = 0,
		BAD_JOBNAME = 1,
		ALREADY_EXIST = 2,
		BAD_PATH = 4,
		ALLOC_ERROR = 6,
		FILE_ERROR = 7,
		GEOM_FILES = 0x20,
		INSTR_FILES = 0x40,
		CNC_FILES = 0x80,
		COMP_FILES = 0x200,
		ALL_FILES = 0x2E0,
	};
	
	public enum FlowedSurfaceTypes
	{
		NORMAL = 0,
		VERTICAL = 1,
		PARALLEL = 2,
	};
	
	/// <summary>
	/// DEFAULT (-1) is separate from the four line styles, which run 0 to 3.
	/// </summary>
	public enum Font
	{
		DEFAULT = -1,
		SOLID = 0,
		DOTTED = 1,
		DASHED = 2,
		CHAINED = 3,
	};
	
	/// <summary>
	/// Codes are grouped by hundreds: 100 to 104 are surface kinds, 200 to 202 are curve kinds and
	/// 300 is the vertex. Each group's first value is the generic kind, for example SURFACE 100
	/// ahead of PLANE 101. UNKNOWN is -1.
	/// </summary>
	public enum Geometry
	{
		UNKNOWN = -1,
		SURFACE = 100,
		PLANE = 101,
		CONIC = 102,
		TORUS = 103,
		SPHERE = 104,
		CURVE = 200,
		LINE = 201,
		ARC = 202,
		VERTEX = 300,
	};
	
	public enum HoleToolSubTypes
	{
		DRILL = 0,
		REAM = 1,
		TAP = 2,
		BORE = 3,
		COUNTERSINK = 4,
		CENTRE_DRILL = 5,
		SPOT_DRILL = 6,
		BACK_BORE = 7,
	};
	
	public enum InsertInfoControl
	{
		FOR_POST = 0x1,
		FOR_CYCLE = 0x2,
		FOR_DISPLAY = 0x4,
	};
	
	public enum InsertTypes
	{
		SYMBOL = 1,
		GROOVE = 2,
		PARAMS = 3,
		THREAD = 4,
	};
	
	public enum Lists
	{
		TEXT_FONTS = 1,
		CURRENT_CPLS = 2,
		CURRENT_VIEWS = 3,
		AVAILABLE_VIEWS = 4,
		LAYOUTS = 5,
		DEFAULT_FILES = 6,
	};
	
	public enum MatrixConversion
	{
		CPL_WORLD = 1,
		WORLD_CPL = 2,
	};
	
	public enum MillToolSubTypes
	{
		ENDMILL = 0,
		BULLNOSE = 1,
		BALLNOSE = 2,
		SLOTDRILL = 3,
		TAPER = 4,
		FACEMILL = 5,
		TSLOT = 6,
		LOLLIPOP = 7,
		THREADMILL = 8,
	};
	
	/// <summary>
	/// The underlying type is long, but every member fits in 32 bits, the highest being 0x8000000.
	/// ALL_CLASSES = MILL 0x4 | DRILL 0x8 | TURN 0x10 | GROOVE 0x20 | DRIVEN 0x100 = 0x13C.
	/// TOOL_CLASSES is the same set without DRIVEN_CLASS, which gives 0x3C.
	/// </summary>
	public enum ModifierControl : long
	{
		CONSTR_3D_OPT = 0x1,
		DIMETRAL_OPT = 0x2,
		MILL_CLASS = 0x4,
		DRILL_CLASS = 0x8,
		TURN_CLASS = 0x10,
		GROOVE_CLASS = 0x20,
		TURN_ENV_ONLY = 0x40,
		MILL_ENV_ONLY = 0x80,
		DRIVEN_CLASS = 0x100,
		ROTARY_ONLY = 0x200,
		MODS_NO_SORT = 0x400,
		ROTARY_INVALID = 0x800,
		WIRE_ENV_ONLY = 0x1000,
		CMM_ENV_ONLY = 0x2000,
		MC_INS_INVALID = 0x4000,
		HIDDEN = 0x8000,
		CLASSIC_ONLY = 0x10000,
		MIDANIA_ONLY = 0x20000,
		OLD_TOOLLIB_ONLY = 0x40000,
		SOLID_ONLY = 0x80000,
		B_AXIS_LATHE_ONLY = 0x100000,
		MAIN_SPINDLE_ONLY = 0x200000,
		FIXED_TOOL_ONLY = 0x400000,
		ADAPTIVE_ONLY = 0x800000,
		PLN_ROT_MILL = 0x1000000,
		HEAD_MILL = 0x2000000,
		INVALID_BGD_PROC = 0x4000000,
		SHOP_FLOOR = 0x8000000,
		ALL_CLASSES = 0x13C,
		TOOL_CLASSES = 0x3C,
	};
	
	public enum Modifier_Type
	{
		NUMBER = 0,
		STRING = 1,
	};
	
	public enum Move_Type
	{
		RAPID = 1,
		FEED = 2,
	};
	
	/// <summary>
	/// Values and names match PCI_Variable_Type member for member, but the two are distinct types,
	/// so moving a value between them needs a cast. STRVAR is 0, meaning no bit is set, so it
	/// cannot be detected with a bitwise AND test.
	/// </summary>
	public enum PCIVariableTypes
	{
		STRVAR = 0,
		LABEL = 0x1,
		UNLABEL = 0x2,
		DIGVAR = 0x4,
		DELETED = 0x8,
		NUMVAR = 0x10,
		OPERATION = 0x20,
		GD_HANDLE = 0x40,
		DIG_BUFF = 0x80,
		ALIAS = 0x100,
	};
	
	public enum PCI_Variable_Type
	{
		STRVAR = 0,
		LABEL = 0x1,
		UNLABEL = 0x2,
		DIGVAR = 0x4,
		DELETED = 0x8,
		NUMVAR = 0x10,
		OPERATION = 0x20,
		GD_HANDLE = 0x40,
		DIG_BUFF = 0x80,
		ALIAS = 0x100,
	};
	
	public enum Pams_Information
	{
		INPUT_MODE = 1,
	};
	
	/// <summary>
	/// MACH_TOL and SYS_TOL share 6. MACH_PP_LEN = 0x100 stands apart from the run of selectors
	/// from 1 to 42.
	/// </summary>
	public enum Part_Information
	{
		PART_EXTENTS = 1,
		PART_UNITS = 2,
		PART_ENV = 3,
		PART_NAME = 4,
		DRAW_TOL = 5,
		MACH_TOL = 6,
		SYS_TOL = 6,
		PAMS_VER = 7,
		CURRENT_CPL = 8,
		CURRENT_MACH_DESC = 9,
		CURRENT_MACH_PP = 10,
		CURRENT_MACH_NUM = 11,
		PART_GRID = 12,
		CURRENT_MACH_RAPID = 13,
		LOCAL_AREA = 14,
		MASTER_AREA = 15,
		CPL_FLAGS = 16,
		PART_INPUT_MODE = 17,
		PORTS_DEFINED = 18,
		PORTS_MASK = 19,
		PORTS_VISIBLE = 20,
		PART_CPL_DEPTH = 21,
		PART_CPL_NAME = 22,
		PART_NEXT_ENT = 23,
		PART_AUTOSAVE = 24,
		PART_WRAP_FLAGS = 25,
		PART_GLVIEW_LAYOUT = 26,
		PART_GRID_XSPACE = 27,
		PART_GRID_YSPACE = 28,
		PART_GRID_XORG = 29,
		PART_GRID_YORG = 30,
		PART_CUR_MACH = 31,
		PART_NUM_MACH = 32,
		PART_RAPID_ALT_COL = 33,
		PART_NEXT_ENTITY_RECORD = 34,
		CACHE_AREA = 35,
		PART_TEXT_FONT = 36,
		PART_MATERIAL = 37,
		LICENSE_SERVER_CODE = 38,
		LICENSE_CUST_NAME = 39,
		TMP_AREA = 40,
		CAM_VERSION = 41,
		PART_UICONFIG = 42,
		MACH_PP_LEN = 0x100,
	};
	
	public enum Planes
	{
		XY = 0,
		ZX = 1,
		ZY = 2,
		XYZ = 3,
	};
	
	public enum PolyFlags
	{
		PATH = 0,
		GEOM = 1,
	};
	
	public enum ProbeToolSubTypes
	{
		FIRST = 0,
	};
	
	/// <summary>
	/// SYNC_CODE (-2) is negative and separate from the three segment kinds numbered 0 to 2.
	/// </summary>
	public enum ProfTypes
	{
		RAPID_LINE = 0,
		FEED_LINE = 1,
		ARC = 2,
		SYNC_CODE = -2,
	};
	
	/// <summary>
	/// MC_PROF_DEF is 0 and sets no bit. Every other member is a distinct single bit from 0x1 to
	/// 0x80000, so any set of them can be ORed without overlap.
	/// </summary>
	public enum ProfileControl
	{
		MC_PROF_DEF = 0x0,
		MC_PROF_CLOSED = 0x1,
		MC_PROF_START = 0x2,
		MC_PROF_ST_ND = 0x4,
		MC_PROF_MID_POINTS = 0x8,
		MC_PROF_BY_REGION = 0x10,
		MC_PROF_NO_CURVES = 0x20,
		MC_PROF_ONLY_CURVES = 0x40,
		MC_PROF_OUTER_BOUNDARY = 0x80,
		MC_PROF_ISLAND_BOUNDARY = 0x100,
		MC_PROF_MATERIAL_ON_LEFT = 0x200,
		MC_PROF_ALLOW_SUPPRESSION = 0x400,
		MC_PROF_TURN_OPERATION = 0x800,
		MC_PROF_CONSTANT_SIDE = 0x1000,
		MC_PROF_FEATURE_BOUNDARY = 0x2000,
		MC_PROF_SURFACES = 0x4000,
		MC_PROF_TURN_FEATURE_BOUNDARY = 0x8000,
		MC_PROF_SLOT_FEATURE = 0x10000,
		MC_PROF_DRAW = 0x20000,
		MC_PROF_3D = 0x40000,
		MC_PROF_FEATURE_PROFILE = 0x80000,
	};
	
	public enum SequenceInformation
	{
		POST_NAME = 1,
		DESC = 2,
		NUM = 3,
		CUR = 4,
		DELETED = 5,
		FILTER_CPL = 6,
		JOB_NAME = 7,
		CMD_INDEX = 8,
		TURRET_COUNT = 9,
		SPINDLE_COUNT = 10,
		POST_UNITS = 11,
		MAIN_SPINDLE_CPL = 12,
		SUB_SPINDLE_CPL = 13,
		/// <summary>
		/// TOOLKIT_NAME, IS_RUNNING, IS_NC and IMAGE_ID are read by the plug-ins; their values
		/// are not taken from the host's headers.
		/// </summary>
		TOOLKIT_NAME = 14,
		IS_RUNNING = 15,
		IS_NC = 16,
		IMAGE_ID = 17,
	};
	
	/// <summary>
	/// The three bits combine to 0x7 when all outputs are requested.
	/// </summary>
	public enum SimGenerateFlags
	{
		SIM_GENERATE_GEOMETRY = 0x1,
		SIM_GENERATE_CL = 0x2,
		SIM_GENERATE_MC = 0x4,
	};
	
	/// <summary>
	/// The underlying type is short, so this enum occupies two bytes wherever it is stored. Its
	/// codes run from -3 to 1.
	/// </summary>
	public enum Status : short
	{
		ERROR_EXEC = -3,
		HOTKEY_EXEC = -2,
		PDI_EXEC = -1,
		MENU_SETUP = 0,
		MENU_EXEC = 1,
	};
	
	/// <summary>
	/// ALL = 0xFFFF covers the low 16 bits and so includes every listed bit, the highest being
	/// _2DChain at 0x4000. Names that would start with a digit carry a leading underscore.
	/// </summary>
	public enum SubMods_Control
	{
		ALL = 0xFFFF,
		COORD = 0x1,
		WINDOW = 0x2,
		CHAIN = 0x4,
		REFERENCE = 0x8,
		DIG2 = 0x10,
		DISPLAY = 0x20,
		ENTTYPE = 0x40,
		CONSTRUCT = 0x80,
		ENTNUM = 0x100,
		_3D_SNAP = 0x200,
		PARADATA = 0x400,
		LAYERS = 0x800,
		UVSURF = 0x1000,
		TANGENT = 0x2000,
		_2DChain = 0x4000,
	};
	
	/// <summary>
	/// ALLSEL = XSEL | YSEL | ZSEL = 0x7. It does not include COORDSEL (0x8) or any higher bit.
	/// </summary>
	public enum SubMods_GD
	{
		XSEL = 0x1,
		YSEL = 0x2,
		ZSEL = 0x4,
		COORDSEL = 0x8,
		ALLSEL = 0x7,
		_2DIG_SEL = 0x10,
		CHAIN_ENT = 0x20,
		REF_SEL = 0x40,
		_3DSNAP_SEL = 0x80,
		PARENT_ENT = 0x100,
		TANGENT_SEL = 0x200,
		_2DCHAIN_SEL = 0x400,
	};
	
	public enum SurfaceLineDirection
	{
		U = 0,
		V = 1,
	};
	
	/// <summary>
	/// FRONT and BACK are +1 and -1, so negating one value gives the other side.
	/// </summary>
	public enum SurfaceSides
	{
		FRONT = 1,
		BACK = -1,
	};
	
	public enum TextMirrorOrientation
	{
		NONE = 0,
		VERTICAL = 1,
		HORIZONTAL = 2,
	};
	
	/// <summary>
	/// Positions start at 1, so each count equals the last position of its run. STANDARD_COUNT 3 is
	/// the same value as ORTHOGONAL, and EXTENDED_COUNT 6 is the same as RADIAL. CURRENT (-1) lies
	/// outside both runs.
	/// </summary>
	public enum ToolSettingPosition
	{
		CURRENT = -1,
		PRIMARY = 1,
		SECONDARY = 2,
		ORTHOGONAL = 3,
		STANDARD_COUNT = 3,
		PRIMARY_CENTRE = 4,
		SECONDARY_CENTRE = 5,
		RADIAL = 6,
		EXTENDED_COUNT = 6,
	};
	
	/// <summary>
	/// The codes form two runs, 0 to 2 and 199 to 225, and the same words appear in both
	/// MillToolSubTypes and HoleToolSubTypes with other numbers. A value is only meaningful against
	/// this enum.
	/// </summary>
	public enum ToolTypes
	{
		MILL = 0,
		HOLE = 1,
		PROBE_TYPE_TC = 2,
		WIRETOOL = 199,
		PDITOOL = 200,
		ENDMILL = 201,
		BALL_NOSE = 202,
		TAP = 203,
		DRILL = 204,
		TAPER = 205,
		TURN = 206,
		BORE = 207,
		GROOVE = 208,
		THREAD = 209,
		PARTING_OFF = 210,
		PRE_LOAD = 211,
		ASSEMBLY = 212,
		TSLOT = 213,
		LOLLIPOP = 214,
		THREADMILL = 215,
		PROBE = 225,
	};
	
	public enum ToolpathExplodedFlags
	{
		EXPLODED = 0x1,
		EDITED = 0x2,
		ORIGINAL = 0x4,
		RIGHT_QUAD = 0x8,
		TOP_QUAD = 0x10,
		SUBSID = 0x20,
		WRAPPED = 0x40,
		OPERATION = 0x80,
		WIRE_IND = 0x100,
		FAST_OP = 0x200,
	};
	
	public enum ToolpathFilterFlags
	{
		SKIP_OP_CHILD = 0x1,
		SKIP_SUBSID = 0x2,
	};
	
	/// <summary>
	/// Each member is one bit, and 0x80 has no name.
	/// </summary>
	public enum ToolpathPolySegmentFlags
	{
		NORMAL = 0x1,
		LINE = 0x2,
		ARC = 0x4,
		ARC_REVERSE = 0x8,
		ANGULAR = 0x10,
		ATTRIBUTE = 0x20,
		FIVE_AXIS = 0x40,
		HELIX = 0x100,
		HELIX_REVERSE = 0x200,
		FIVE_AXIS2 = 0x400,
		FIVE_AXIS3 = 0x800,
		RECTRACT_BEFORE_INDEX = 0x1000,
		IGNORE_LIMIT_CHECK = 0x2000,
		AXIAL_ROTARY_MILLING = 0x4000,
	};
	
	/// <summary>
	/// Sequential, ANSI layout: two ints followed by UserData, which is an inline block of exactly
	/// 140 bytes in the native layout. In a default-constructed struct the managed UserData array
	/// is null.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct TopoKeyData
	{
		public int InputKIID;
		public int OutputKIID;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=140)]
		public byte[] UserData;
	}
	
	public enum Turret
	{
		CURRENT = -1,
		UPPER = 0,
		LOWER = 1,
		UPPER_2 = 2,
		LOWER_2 = 3,
		/// <summary>
		/// The names by turret kind that MachiningSequence.HasTurret uses: the first turret is
		/// always there, turrets and receptacles count up in the upper and lower slots. Stub2's
		/// value is not taken from the host's headers.
		/// </summary>
		First = CURRENT,
		Turret1 = UPPER,
		Receptacle1 = LOWER,
		Turret2 = UPPER_2,
		Receptacle2 = LOWER_2,
		Stub2 = 4,
	};
	
	public enum TurretAxes
	{
		A = 0,
		B = 1,
		C = 2,
		X = 3,
		Y = 4,
		Z = 5,
	};
	
	public enum TurretFlags
	{
		INDEX_OPTYPE = 0x1,
		DATUM_OPTYPE = 0x2,
		WRAP_ON_FLAG = 0x4,
		FEED_PER_REV = 0x8,
		PATHCOMP_FLAG = 0x10,
		WIRE_GUIDES = 0x20,
		CENTRE_SETPOINT = 0x40,
		BACK_MILLOFFSET = 0x80,
		TURN_SIDEOFFSET = 0x100,
		WRAP_ANGLE_ON = 0x200,
		SAFE_RAPIDS = 0x400,
		VER4_COMP = 0x800,
		SWING_B_AXIS = 0x1000,
		ROTATE_REV_RADIAL = 0x2000,
	};
	
	public enum UVPointFlags
	{
		DRAW = 0x1,
		MOVE = 0x2,
	};
	
	/// <summary>
	/// VECT_DRAW is -1 and VECT_MOVE is 0. The remaining kinds count up from 1 to 7.
	/// </summary>
	public enum VectorInformation
	{
		VECT_MOVE = 0,
		VECT_DRAW = -1,
		VECT_FEED = 1,
		VECT_RAPID = 2,
		VECT_SMARK = 3,
		VECT_NORMAL = 4,
		VECT_TRUEPOS = 5,
		VECT_DRAW_2ND_COLOUR = 6,
		VECT_SNORMAL = 7,
	};
	
	/// <summary>
	/// Holds a point inline, followed by three doubles; field order sets the native offsets.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct arc
	{
		public PDINet.point c;
		public double sa;
		public double ea;
		public double r;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct coeff_info
	{
		public Int16 m1;
		public Int16 m2;
		public Int16 m3;
		public Int16 m4;
		public Int16 vmh;
		public Int16 ucoeff;
		public Int16 vcoeff;
		public Int16 orderu;
		public Int16 orderv;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct conic
	{
		public PDINet.point sp;
		public PDINet.point ep;
		public double a;
		public double b;
		public double c;
		public double d;
		public double e;
		public double f;
	}
	
	/// <summary>
	/// With default sequential packing, the short is followed by two bytes of padding so the next
	/// int aligns. entno sits at offset 0, dir at 4 and numents at 8, for 12 bytes in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct contin
	{
		public int entno;
		public short dir;
		public int numents;
	}
	
	/// <summary>
	/// name is an inline ANSI buffer of 1025 bytes that includes the terminating null. At most 1024
	/// characters survive marshalling, and longer strings are truncated.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct cpl_ent
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=1025)]
		public string name;
		public Int16 view_port;
		public Int16 flags;
		public UInt16 views;
	}
	
	/// <summary>
	/// Field for field, this layout is identical to depth_controls_parms, but the two are separate
	/// types, so a value of one must be copied into the other field by field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct depth_control_parms
	{
		public double total_depth;
		public double cut_depth;
		public double final_depth;
		public double start_depth;
		public double spring_depth;
		public double degression_factor;
		public Int16 num_cuts;
		public Int16 spring_cuts;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct depth_controls_parms
	{
		public double total_depth;
		public double cut_depth;
		public double final_depth;
		public double start_depth;
		public double spring_depth;
		public double degression_factor;
		public Int16 num_cuts;
		public Int16 spring_cuts;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct disp_params
	{
		public Int16 upatch;
		public Int16 vpatch;
		public Int16 udisp;
		public Int16 vdisp;
	}
	
	/// <summary>
	/// Enum fields use their underlying int, so each takes four bytes here. The line, arc, vector
	/// and two matrices all sit inline, one after another.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct dl_entity_info
	{
		public Entities type;
		public Colour col;
		public Font font;
		public int entno;
		public PDINet.line l;
		public PDINet.arc a;
		public PDINet.vector v;
		public PDINet.matrix arc_mat;
		public PDINet.matrix mat;
	}
	
	/// <summary>
	/// Name is an inline 8-byte ANSI buffer, so at most 7 characters survive marshalling.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct ehead
	{
		public Int16 etype;
		public Int16 ecol;
		public Int16 elay;
		public Int16 efont;
		public Int16 psize;
		public Int16 ivsize;
		public UInt16 flags;
		public Int16 com_no;
		public UInt16 vis;
		public int partptr;
		public int vectptr;
		public int matent;
		public int assent;
		public int entno;
		public int o_headptr;
		public int vsize;
		public int nAttribEnt;
		public int nBlobEnt;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=8)]
		public string Name;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct ellipse
	{
		public PDINet.point cen;
		public double major_axis;
		public double minor_axis;
		public double ang;
		public double sa;
		public double ea;
	}
	
	/// <summary>
	/// Int16 fields are interleaved with doubles. Under default packing, each short followed by a
	/// double is padded to the next 8-byte boundary, so moving or retyping one field shifts the
	/// offsets of all fields after it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct envelope
	{
		public PDINet.matrix tool_mat;
		public PDINet.matrix cpl_mat;
		public PDINet.matrix poly_mat;
		public PDINet.matrix drive_mat;
		public PDINet.pt2d tip;
		public PDINet.point dest_pt;
		public double billet_offx;
		public double billet_offy;
		public double zoff;
		public double xoff;
		public double rad_1;
		public double rad_2;
		public double a1;
		public double a2;
		public double rIncrementalLeadClearAngle;
		public double rIncrementalTrailClearAngle;
		public double width;
		public double len1;
		public double step;
		public double retract;
		public Int16 upper_profile;
		public Int16 lower_profile;
		public int bound_ent;
		public double right;
		public double left;
		public double mid;
		public Int16 dir;
		public double drive;
		public Int16 sfunct;
		public int dig;
		public Int16 gdi_vmh;
		public Int16 linker_type;
		public Int16 sharp_corners;
		public Int16 poly_mat_reversed;
		public Int16 nDwellRev;
		public double Base;
		public double roff;
		public double billet_offr;
		public double rSpeed;
		public double rGroovePeckIncr;
		public double rGroovePeckRetract;
		public Int16 bGroovePeckNoAdjust;
		public Int16 bGroovePecking;
		public Int16 bGroovePeckFirstOnly;
	}
	
	/// <summary>
	/// Three blocks of four doubles, prefixed p, s and d, come first, followed by depth, entno and
	/// clip.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct extents
	{
		public double pxmin;
		public double pymin;
		public double pxmax;
		public double pymax;
		public double sxmin;
		public double symin;
		public double sxmax;
		public double symax;
		public double dxmin;
		public double dymin;
		public double dxmax;
		public double dymax;
		public double depth;
		public int entno;
		public Int16 clip;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct fillet_info
	{
		public int surf_ent1;
		public int surf_ent2;
		public int curve_ent1;
		public int curve_ent2;
		public double sr;
		public double er;
	}
	
	/// <summary>
	/// A bool field without MarshalAs marshals as a four-byte Win32 BOOL. It is followed by padding
	/// so the doubles align at offset 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct grid_info
	{
		public bool on;
		public double xspace;
		public double yspace;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct helix2
	{
		public PDINet.point cp;
		public PDINet.point normal;
		public PDINet.point sp;
		public PDINet.point ep;
		public double pitch;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct lead_params
	{
		public double ang;
		public double len;
		public double rad;
	}
	
	/// <summary>
	/// This has the same three doubles as lead_params, but it is a separate type.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct lead_parms
	{
		public double ang;
		public double len;
		public double rad;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct line
	{
		public PDINet.point s;
		public PDINet.point e;
	}
	
	/// <summary>
	/// The line, arc and helix2 are stored side by side, not overlaid. Sequential layout gives each
	/// its own space, so the struct's size is the sum of all three.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct line_arc
	{
		public PDINet.line l;
		public PDINet.arc a;
		public PDINet.helix2 h;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct ln2d
	{
		public PDINet.pt2d s;
		public PDINet.pt2d e;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct mach_coords
	{
		public PDINet.point pos;
		public double a;
		public double b;
		public double c;
	}
	
	/// <summary>
	/// resp is an inline 252-byte ANSI buffer, so at most 251 characters survive marshalling.
	/// fuType is a 32-bit unsigned field placed between the shorts.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct mach_resp
	{
		public Int16 mod_num;
		public Int16 nmod;
		public UInt32 fuType;
		public Int16 use_flag;
		public Int16 nOperationRef;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=252)]
		public string resp;
	}
	
	/// <summary>
	/// Twelve doubles, the nine m-prefixed terms followed by tx, ty and tz, make a 96-byte block
	/// whose order must match the native one.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct matrix
	{
		public double m11;
		public double m12;
		public double m13;
		public double m21;
		public double m22;
		public double m23;
		public double m31;
		public double m32;
		public double m33;
		public double tx;
		public double ty;
		public double tz;
	}
	
	/// <summary>
	/// int, uint and double fall at offsets 0, 4 and 8, for a size of 16 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct node_state
	{
		public int ID;
		public uint Flags;
		public double Value;
	}
	
	/// <summary>
	/// name is an inline 30-byte ANSI buffer holding at most 29 characters, and str holds at most
	/// 1024 characters. dval is an inline block of exactly three doubles.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct param_var
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=30)]
		public string name;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=1025)]
		public string str;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
		public double[] dval;
		public Int16 nth;
		public Int16 which;
		public UInt16 saveToPpf;
	}
	
	/// <summary>
	/// Four ints are held inline, followed by a short.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct pdi_coon
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
		private int[] ent;
		private Int16 blend;
	}
	
	/// <summary>
	/// Seven Int16 fields with no padding make 14 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct pdi_datetime
	{
		public Int16 day;
		public Int16 month;
		public Int16 year;
		public Int16 hour;
		public Int16 min;
		public Int16 sec;
		public Int16 dow;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct pdi_flow
	{
		public int drive_ent;
		public int start_ent;
		public int end_ent;
		public Int16 drive_dir;
		public Int16 start_dir;
		public Int16 end_dir;
		public Int16 type;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct pdi_ruled
	{
		public int ent1;
		public int ent2;
		public Int16 dir1;
		public Int16 dir2;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct pdi_srev
	{
		public int axis_ent;
		public int sweep_ent;
		public double sang;
		public double eang;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct pdi_tcyl
	{
		public int flow_ent;
		public int line_ent;
		public Int16 flow_dir;
		public Int16 line_dir;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct pdi_text
	{
		public double x;
		public double y;
		public double z;
		public double width;
		public double height;
		public double slant;
		public double rotation;
		public double lspace;
		public Int16 font_num;
		public Int16 justify;
		public Int16 mirror;
		public Int16 pnum;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct plane
	{
		public double a;
		public double b;
		public double c;
		public double d;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct polar
	{
		public double r;
		public double th;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct poly_element
	{
		public Int16 type;
		public Int16 font;
		public PDINet.point normal;
		public PDINet.line_arc la;
		public PDINet.matrix arc_mat;
		public Int16 arc_dir;
	}
	
	/// <summary>
	/// Seven Int16 fields, 14 bytes in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct port_exts
	{
		public Int16 xpmin;
		public Int16 ypmin;
		public Int16 xpmax;
		public Int16 ypmax;
		public Int16 pnum;
		public Int16 xoff;
		public Int16 yoff;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct prof_rec
	{
		public PDINet.line l;
		public PDINet.arc a;
		public Int16 typ;
		public Int16 dir;
		public Int16 el_cnt;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct pt2d
	{
		public double x;
		public double y;
	}
	
	/// <summary>
	/// Four doubles, 32 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct tech_parms
	{
		public double depth;
		public double speed;
		public double feed1;
		public double feed2;
	}
	
	/// <summary>
	/// Two inline arrays of three tech_parms each. At 32 bytes per element, val and factor take 96
	/// bytes apiece, 192 in total.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct technology
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
		public PDINet.tech_parms[] val;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=3)]
		public PDINet.tech_parms[] factor;
	}
	
	[StructLayout(LayoutKind.Sequential)]
	public struct tool_def
	{
		public double a;
		public double b;
		public double d;
		public double e;
		public double f;
		public double r;
		public double h;
	}
	
	/// <summary>
	/// The char fields marshal as single ANSI bytes, because the default StructLayout CharSet is
	/// Ansi, even though a C# char holds two bytes. mc_time is a four-byte float. na_States always
	/// occupies 30 inline node_state entries, or 480 bytes, whatever na_States_Count holds.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct tool_path
	{
		public int path;
		public int geom;
		public int mod_entno;
		public int ExModEnt;
		public int toolno;
		public int last;
		public int next;
		public double xyfeed;
		public double zfeed;
		public double speed;
		public PDINet.point cp;
		public Int16 ppmacro;
		public Int16 verb;
		public Int16 mask;
		public int sfunct;
		public Int16 seq_num;
		public float mc_time;
		public Int16 vis;
		public Int16 css_frev_flag;
		public int gdent;
		public uint exploded;
		public char tech_flag;
		public char cturret;
		public char csequence;
		public int cpl_entno;
		public int cpl_entno_smart;
		public int bound_ent;
		public PDINet.mach_coords mc;
		public PDINet.mach_coords mc_smart;
		public int nlCodeGenPath;
		public int nlCodeGenComp;
		public double rWrapRadius;
		public double rWrapDepth;
		public Int16 nVerbSw;
		public int na_States_Count;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=30)]
		public PDINet.node_state[] na_States;
		public int nParent;
	}
	
	/// <summary>
	/// The first field is a short followed by a double. Under default packing cut_incr starts at
	/// offset 8, and each later short before a double is padded in the same way.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct turn_cycle_parms
	{
		public Int16 linker_type;
		public double cut_incr;
		public double stepover;
		public Int16 corner_type;
		public double degression;
		public Int16 rough_cuts;
		public double zmirror;
		public double zlead;
		public Int16 rapid_control;
		public double zoffset;
		public double xoffset;
		public double roffset;
		public double rSpeed;
		public Int16 nDwellRev;
		public double rGroovePeckIncr;
		public double rGroovePeckRetract;
		public Int16 bGroovePeckNoAdjust;
		public Int16 bGroovePeckFirstOnly;
	}
	
	/// <summary>
	/// tip is an inline pt2d of 16 bytes, so drive starts at offset 16. The two shorts at the end
	/// are followed by tail padding up to an 8-byte boundary.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct turn_tool_def
	{
		public PDINet.pt2d tip;
		public double drive;
		public double r1;
		public double r2;
		public double a1;
		public double a2;
		public double width;
		public double side_len;
		public Int16 type;
		public Int16 compass;
	}
}
