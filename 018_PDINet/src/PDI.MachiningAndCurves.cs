using System;
using System.Runtime.InteropServices;
using System.Text;

namespace PDINet {
    // The pdimanaged.dll imports and the ten types that pdi_net_type.cs also defines stay below
    // under PDIMANAGED_DLL, out of the build: the wrappers bind to the PDIInterop.dll imports in
    // PDINet.cs and use the types of pdi_net_type.cs.
    #region Macros and Enumerations

#if PDIMANAGED_DLL
    public enum InsertInfoControl : short
    {
        NORMAL_INSERT = 0,
        SET_NORMAL_TOOL = 1,
        FREE_NORMAL_TOOL = 2,
        GET_EXTENTS = 3
    }
#endif

#if PDIMANAGED_DLL
    public enum ToolSettingPosition : short
    {
        CENTRE_INSERT_CYLINDER = 2
    }
#endif

#if PDIMANAGED_DLL
    public enum ProfileControl : short
    {
        NEW_PROFILE = 1,
        DIG_PROFILE = 2,
        REP_PROFILE = 3,
        STOP_DIG = 10
    }
#endif
    
#if PDIMANAGED_DLL
    public enum Move_Type: short
    {
      MOVE_RAPID = 0,
      MOVE_FEED = 1,
      MOVE_ARC_CW = 2,
      MOVE_ARC_CCW = 3,
      MOVE_SPECIAL = 4,
      MOVE_UNDEFINED = 5
    }
#endif

#if PDIMANAGED_DLL
    /// <summary>
    /// The members take implicit values counting up from 0, and native code reads them by number.
    /// Inserting or reordering a member shifts every later value.
    /// </summary>
    public enum Part_Information : short
    {
      MACH_FORMAT, MACH_CHAR1, MACH_CHAR2,
      TOOL_AXIS_LIMIT, MACH_LINEAR_INC, MACH_RADIAN_INC, MACH_DEGREE_INC, CUTTER_TIP_USED, 
      CUTTER_CENTRE_USED, CUTTER_SIDE_USED, COPIOUS_VDA_WARN, CIRCLE_1, CIRCLE_2, CIRCLE_3, CIRCLE_4, POINT1, POINT2, 
      POINT3, POINT4, POINT5, POINT6, POINT7, POINT8, POINT9, POINT10, POINT11, POINT12, POINT13, POINT14, POINT15, POINT16, POINT17, POINT18, POINT19, 
      POINT20, POINT21, POINT22, POINT23, POINT24, POINT25, POINT26, POINT27, POINT28, POINT29, POINT30, POINT31, POINT32, POINT33, POINT34, POINT35, POINT36,
      POINT37, POINT38, POINT39, POINT40, POINT41, POINT42, POINT43, POINT44, POINT45, POINT46, POINT47, POINT48, POINT49, POINT50, POINT51, POINT52, POINT53,
      POINT54, POINT55, POINT56, POINT57, POINT58, POINT59, POINT60, POINT61, POINT62, POINT63, POINT64, POINT65, POINT66, POINT67, POINT68, POINT69, POINT70,
      POINT71, POINT72, POINT73, POINT74, POINT75, POINT76, POINT77, POINT78, POINT79, POINT80, POINT81, POINT82, POINT83, POINT84, POINT85, POINT86, POINT87,
      POINT88, POINT89, POINT90, POINT91, POINT92, POINT93, POINT94, POINT95, POINT96, POINT97, POINT98, POINT99,
      VECTOR1, VECTOR2, VECTOR3, VECTOR4, VECTOR5, VECTOR6,
      LINE1, LINE2,
      FRAMES, MATS, IMATS,
      MACH_CHAR3, MACH_CHAR4, MACH_CHAR5, MACH_CHAR6, MACH_CHAR7,
      MACH_CHAR8, MACH_CHAR9, MACH_CHAR10,
      MACH_CHAR11, MACH_CHAR12, MACH_CHAR13, MACH_CHAR14, MACH_CHAR15,
      MACH_CHAR16, MACH_CHAR17, MACH_CHAR18,
      MACH_CHAR19, MACH_CHAR20, MACH_CHAR21,
      MACH_CHAR22, MACH_CHAR23, MACH_CHAR24,
      MACH_CHAR25, MACH_CHAR26, MACH_CHAR27,
      MACH_CHAR28, MACH_CHAR29, MACH_CHAR30,
      MACH_CHAR31, MACH_CHAR32, MACH_CHAR33,
      MACH_CHAR34, MACH_CHAR35, MACH_CHAR36,
      MACH_CHAR37, MACH_CHAR38, MACH_CHAR39,
      MACH_CHAR40, MACH_CHAR41, MACH_CHAR42,
      MACH_CHAR43, MACH_CHAR44, MACH_CHAR45,
      MACH_CHAR46, MACH_CHAR47, MACH_CHAR48,
      MACH_CHAR49, MACH_CHAR50, MACH_CHAR51,
      MACH_CHAR52, MACH_CHAR53, MACH_CHAR54,
      MACH_CHAR55, MACH_CHAR56, MACH_CHAR57,
      MACH_CHAR58, MACH_CHAR59, MACH_CHAR60,
      MACH_CHAR61, MACH_CHAR62, MACH_CHAR63,
      MACH_CHAR64, MACH_CHAR65, MACH_CHAR66,
      MACH_CHAR67, MACH_CHAR68, MACH_CHAR69, MACH_CHAR70, MACH_CHAR71,
      MACH_CHAR72, MACH_CHAR73, MACH_CHAR74, MACH_CHAR75, MACH_CHAR76,
      MACH_CHAR77, MACH_CHAR78, MACH_CHAR79, MACH_CHAR80, MACH_CHAR81,
      MACH_CHAR82, MACH_CHAR83, MACH_CHAR84, MACH_CHAR85, MACH_CHAR86,
      MACH_CHAR87, MACH_CHAR88, MACH_CHAR89, MACH_CHAR90, MACH_CHAR91,
      MACH_CHAR92, MACH_CHAR93, MACH_CHAR94, MACH_CHAR95, MACH_CHAR96,
      MACH_CHAR97, MACH_CHAR98, MACH_CHAR99, MACH_CHAR100,
      LAN_FILE_NAME,

      MACH_POST_PROCESSOR,

      MACH_AXIS_VALID_ON,
      MACH_AXIS_FIXED_ON,

      CURRENT_TOOL, NEXT_TOOL, CURRENT_TURRET, OTHER_TURRET,

      OFFSET_CURRENT_TOOL_DIAMETER,
      OFFSET_CURRENT_TOOL_RADIUS,
      OFFSET_CURRENT_TOOL_DIRECTION,
      OFFSET_NEXT_TOOL_DIAMETER,
      OFFSET_NEXT_TOOL_RADIUS,
      OFFSET_NEXT_TOOL_DIRECTION,
      MACHINE_SIM,
      MACHINE_TRAVEL_TABLE,
      MACHINE_LIMIT_CHECK_DATA,
      TCP_TURN_DNA,

      CURRENT_MACHINE_TOOLS_PATH,
      CURRENT_MACHINE_OTHER_TURRET_PATH,
      CURRENT_MACH_DESC,
      CURRENT_MACH_PP,
      TRACE_PART,
      TRACE_OUTPUT,
      COPIOUS_DIAGNOSTICS,
      MACHINE_TIME,

      TCP_SETTING_POINT,
      MACH_TURRET_IS_ROTATING,
      TOOL_RIGIDITY_K,
      NC_TOOL_COMPENSATION_PLANE,
      PP_HELICAL_INTERPOLATION_SUPPORTED,
      PP_TOOL_BACK_ANGLE_SUPPORTED,
      PP_TOOL_ORIENTATION_SUPPORTED,

      OFFSET_CURRENT_TOOLPATH_PARMS,
      NCWRITE_CURRENT_TOOLPATH_PARMS,
      NCWRITE_PP_CAPABILITIES,
      NCWRITE_SEGMENTES_FOR_CURVED_FEEDRATE,

      ROTARY_CAXIS_SUPPORTED,
      POLAR_HORIZONTAL_SUPPORTED,

      DIFFERENT_START_MOVE_MODIFIER,
      NO_PART_SLOWDOWN_SUPPORTED,
      PART_SLOWDOWN_MODIFIER,
      PART_SLOWDOWN_TOLERANCE_MODIFIER,
      SEGMENT_MOVES_SUPPORTED,
      SEGMENT_MOVES_MODIFIER,
      SEGMENT_MOVES_TOLERANCE,
      DOUBLE_BLOCK_ROTARY_PENDING_STATUS,
      TOOL_PATH_DATA,
      NVALUE_GENERATION_SUPPORTED,
      NVALUE_INTERVAL_MODIFIER,
      VIRTUAL_STOCK_TRAVEL_CHECK,
      CURRENT_WORK_COORDINATE_SYSTEM
    }
#endif

#if PDIMANAGED_DLL
    /// <summary>
    /// Implicit values count up from 0 and are passed to native code by number, so new members may
    /// only be appended.
    /// </summary>
    public enum SequenceInformation : short
    {
      NOP, END_OF_DATA, RAPID_LINE, DIGITISE, LIBRARY_CALL_OR_EX_DIG, UNABBR_SEQUENCE, ABBR_SEQUENCE,
      LINE, ARC_CEN_AND_END, UNIMPL_CIRCLE, UNIMPL_ELLIPSE,
      ELLIPSE_CENTRE_ANGLE_XAXIS, ELLIPSE_AXIS_ANGLE_XAXIS,
      LEAD_IN_LINE, LEAD_IN_ARC,
      LEAD_OUT_LINE, LEAD_OUT_ARC,
      SPINDLE_ON_CW, SPINDLE_ON_CCW, SPINDLE_OFF,
      SET_DWELL, CUTTER_RADIUS_COMP, FEEDRATE, COOLANT_ON, COOLANT_OFF,
      ST_UNABBR_OVERRIDE, ST_ABBR_OVERRIDE, 
      FUNCTION_UNABBR_OVERRIDE, FUNCTION_ABBR_OVERRIDE,
      ST_UNABBR_SEQU, ST_ABBR_SEQU,
      INC_DEC_X_Y_MOVES, POL_DEF, CUTTER_PRESSURE_ANG_COMP, CLEAR_COMP, LOAD_TOOL, AINT_SMOOTH, 
      MAX_FEEDRATE, COME_BACK, CUT_END, WB_SFOOT_INCR, WB_SFOOT_HANG_CONST,
      LIN_INT_TOP_HEIGHT,
      USER_43,
      SPLINE_INTERP,
      Z_INCREMENT_OVER_LENGTH,
      Z_INCREMENT_OVER_XY_TRAV,
      LC_COMP, SURF_APT, DIRECT_SMOOTH, BLEND_SMOOTH, CRC_ACCURACY_SETTING,
      SPEED_INTERP, SYNCHRONISE,
      MOVE_DEVEL, MOVE_PART,
      MOVE_CENTRE, SET_CUT_END, NJ_DIAG, 
      MILL_STOCK, MOVE_RAPID,
      WB_GASH_OPEN, WB_GASH_CLOSE,
      WB_GASH_TRANS,
      PUNCH_OPEN, PUNCH_CLOSE,
      LEFT_LDA, RIGHT_LDA, BOTH_LDA, RTC_LDA,
      TURRET_ROT, CRC_HAND, SET_CUT_LENGTH,
      RESET_PART, 
      PAUSE, RESET_SEQUENCE, OUTPUT_A_CHARACTER, COMMENTS,
      TURN_ON,
      CUTTER_PATH_FUNCT,
      TEXT_SCALE, TEXT_SCALE_DIR_CHANGE, MMOVE_OVERRIDE, X_AXIS_TOLERANCE,
      Y_AXIS_TOLERANCE, SET_CPL,
      GREEN_BEAM,
      PAINT_ON_PAINT_OFF, CIRCULAR_INTERPOLATION, HELICAL_INTERPOLATION,
      NURBS, HORIZONTAL_POLAR, VERTICAL_POLAR,
      TIME_SECS_CODE, TURRET_POS_NUM, TURRET_POS_CAT, TURRET_POS_POS,
      TURRET_FIXED, TURRET_INDEX, TURRET_TURN,
      RIGHT_HAND, LEFT_HAND, THREADING_MOVE,
      CUTTER_PLANE, BLEND, CLOSEST_FEATURE
    }
#endif

    public enum CPL_Lists : int
    {
        LIST_CPL_MILL = 1 << 0,            // mill CPLs.
        LIST_CPL_TURN = 1 << 1,            // turn CPLs.
        LIST_STANDARD = 1 << 2,            // standard CPLs.
        LIST_DRAWING = 1 << 3,            // drawing CPLs.
        LIST_PRIMARY_AXES = 1 << 4,            // turn/mill primary axes CPLs.
        LIST_ALL_CPLS = LIST_CPL_MILL | LIST_CPL_TURN | LIST_STANDARD | LIST_DRAWING,   // drawing/standard/turn/mill CPLs.
        LIST_XY = 1 << 5             // alternate xy CPLs.
    }




    public enum CPLFlags : int 
    {
        /// <summary>
        /// The low two bits hold the plane: 1 for XY, 2 for ZX and 3 for YZ. Test the plane with
        /// (flags &amp; XYZ_PLANE_MASK) == a plane value, not with a plain bit test. The other
        /// values are single-bit flags.
        /// </summary>
        XYZ_PLANE_MASK = 3,
        XY_PLANE = 1,
        ZX_PLANE = 2,
        YZ_PLANE = 3,
        STD_TURN = 4,
        STD_MILL = 8,
        COORD_2D = 16,
        SCRATCH = 32,
        DIAM_MODE = 64,
        UNWRAP_CPL = 128,
        FEATFIND_CPL = 256,
        AUTO_CPL = 512,
        CPL_FIXED_TO_PART = 1024,
        ALMOST_STANDARD_CPL = 2048,
        DUMB_CPL = 4096,
        FIVE_AXIS_FEATURE_CPL = 8192
    }




    public enum AxesTypes : int 
    {
      /// <summary>
      /// The low six bits mark which axes are valid, and bits 0x40 to 0x800 mark the same axes as
      /// fixed in the same order.
      /// </summary>
      XAXIS_VALID = 0x1,
      YAXIS_VALID = 0x2,
      ZAXIS_VALID = 0x4,
      AAXIS_VALID = 0x8,
      BAXIS_VALID = 0x10,
      CAXIS_VALID = 0x20,
      XAXIS_FIXED = 0x40,
      YAXIS_FIXED = 0x80,
      ZAXIS_FIXED = 0x100,
      AAXIS_FIXED = 0x200,
      BAXIS_FIXED = 0x400,
      CAXIS_FIXED = 0x800
    }




    /// <summary>
    /// All values are negative. The range from USER_START (-100) to USER_END (-200) is separate
    /// from the built-in codes above -100 and the extra codes below -200.
    /// </summary>
    public enum AttributeType: short
    {
       SYNC_CODE = -1,
       FEED = -2,
       TRUE_POS = -3,
       FIVE_AXIS = -4,
       WIRE_LINE = -5,
       WIRE_ARC = -6,
       WIRE_POINT = -7,
       WIRE_ELLIPSE = -8,
       WIRE_RAPID = -9,
       Z_FEED = -10,
       LEAD_IN = -11,
       LEAD_OUT = -12,
       DWELL = -13,
       MAX_FEED = -14,
       ADAPTIVE = -15,
       SPEED = -16,
       CRC = -17,
       TOOL_SET_PT = -18,
       BLOCK_START = -19,
       BLOCK_END = -20,
       TOOLTIP2TURRET = -21,
       LEFTRIGHT = -22,
       ROUGH_TURN_CYCLE_START = -23,
       TOOL_OFFSET_REGISTER = -24,
       USER_START = -100,
       USER_END = -200,
       TAPMOVE = -201,
       BACKBORE_FIXED_INSERT_MOVE = -202,
       BACKBORE_RETRACTABLE_INSERT_MOVE = -203,
       THREAD_ADJUST_FEED_TO_CONTACT_POINT = -204,
       ROUGH_TURN_SWARF_REMOVAL_PROG_STOP = -205,
    }




    public enum BackBoreHoleInsertTypes : int
    {
       BACK_BORE = 0,
       FACE_BORE = 1
    }

#if PDIMANAGED_DLL
    public enum ExpressionModType : short
    {
        EXPR_TO_DEC = 0,
        DEC_TO_EXPR = 1,
        EXPR_TO_SCI = 2,
        SCI_TO_EXPR = 3,
        EXPR_ANG_UNITS = 4,
        SCI_ANG_UNITS = 5
    }
#endif
    #endregion

    #region Typedefs and stuctures

#if PDIMANAGED_DLL
    /// <summary>
    /// The fields are private and in native order. This struct is filled and read only by native
    /// calls such as Init_Curve_Coeff_Array, so its layout must not change.
    /// </summary>
    public struct coeff_info
    {
    	 int 		hCoeff;
    	 short		vmLength;
    	 int		entno;
    	 int		entsize;
    	 short	maintype;
    	 short	subtype;
    	 short	nsegs;
    	 short	order;
    	 short	dimen;
    }
#endif
    
    /* line structures */
    
    public struct point 
    {
    public double x;
    public double y;
    public double z;
    
      public override string ToString()
      {
         return "X: " + x + ", " + "Y: " + y + ", " + "Z: " + z;
      }
    }
    
#if PDIMANAGED_DLL
    /// <summary>
    /// The layout must match the native conic record field by field. conic2 extends it with two
    /// trailing fields.
    /// </summary>
    public struct conic
    {
     int 		type;			/* Name of type of conic. */
     	point	pt;			/* First point on curve. */
     	double	x;			/* Distance covered. */
     	double	r;			/* End position of curve. */
     	double	q;			/* Representative 3rd point on curve. */
     	point	normal;		/* Normal to plane of curve. */
     	double	xsiz;			/* x axis size */
     	double	ysiz;			/* y axis size */
     	double	ang_z;		/* rotation about z axis. */
     	double	fi_plane;		/* fi angle of plane of curve. */
     	double	theta_plane;		/* theta angle of plane of curve. */
    }
#endif
    public struct conic2
    {
     	int 		type;			/* Name of type of conic. */
     	point	pt;			/* First point on curve. */
     	double	x;			/* Distance covered. */
     	double	r;			/* End position of curve. */
     	double	q;			/* Representative 3rd point on curve. */
     	point	normal;		/* Normal to plane of curve. */
     	double	xsiz;			/* x axis size */
     	double	ysiz;			/* y axis size */
     	double	ang_z;		/* rotation about z axis. */
     	double	fi_plane;		/* fi angle of plane of curve. */
     	double	theta_plane;		/* theta angle of plane of curve. */
     	double	radial_siz;		/* Radial size */
     	double	radial_ang;		/* Angle of radial size */
    }
#if PDIMANAGED_DLL
    /// <summary>
    /// The sixteen doubles follow the header fields in native order. Reordering any field breaks
    /// the marshalled layout.
    /// </summary>
    public struct matrix
    {
        int   h;
        short devcode;
        int entno;
        int entsize;
        int entity_marker;
        int instancefrom;
        int extentsvm;
        double tol;
        double matrix1;
        double matrix2;
        double matrix3;
        double matrix4;
        double matrix5;
        double matrix6;
        double matrix7;
        double matrix8;
        double matrix9;
        double matrix10;
        double matrix11;
        double matrix12;
        double matrix13;
        double matrix14;
        double matrix15;
        double matrix16;
    }
#endif
    #endregion

    #region PDI Class


    public partial class PDI
    {
        #region Class Variables

        /// <summary>
        /// This stays IntPtr.Zero until something sets it, and while it is zero every call skips
        /// shared-memory selection.
        /// </summary>
        private static IntPtr SharedMemoryName = IntPtr.Zero;


        #endregion

        #region Curve Methods
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_trim_surface")]
        private static extern bool _pdi_trim_surface(int entno, ref uv_point uvKeep);
#endif
        /// <summary>
        /// Struct arguments taken by value in the public signature are passed by ref to native
        /// code. The native side works on this method's local copy, so any changes it makes never
        /// reach the caller.
        /// </summary>
        public static bool Trim_Surface(int entno, uv_point uvKeep)
        {
            SelectSharedMemory();
            return _pdi_trim_surface(entno, ref uvKeep);
        }

        #endregion


        #region Topology functions
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_topology_load_key_data")]
        private static extern int _pdi_topology_load_key_data(int brepEnt, Int16 vm, string file);
#endif
        public static int Topology_Load_Key_Data(int brepEnt, short vm, string file)
        {
            SelectSharedMemory();
            return _pdi_topology_load_key_data(brepEnt, vm, file);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_topology_save_key_data")]
        private static extern int _pdi_topology_save_key_data(int brepEnt, short vm, string file);
#endif
        public static int Topology_Save_Key_Data(int brepEnt, short vm, string file)
        {
            SelectSharedMemory();
            return _pdi_topology_save_key_data(brepEnt, vm, file);
        }
        #endregion

        #region Turning Methods
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_close_profile")]
        private static extern void _pdi_close_profile(int hProfile);
#endif
        public static void Close_Profile(int hProfile)
        {
            SelectSharedMemory();
            _pdi_close_profile(hProfile);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_dig_profile")]
        private static extern short _pdi_dig_profile(int hProfile, ProfileControl control, int cmdId, short vmDigitise, out int digCount, out int millOffset);
#endif
        public static short Dig_Profile(int hProfile, ProfileControl control, int cmdId, short vmDigitise, out int digCount, out int millOffset)
        {
            SelectSharedMemory();
            return _pdi_dig_profile(hProfile, control, cmdId, vmDigitise, out digCount, out millOffset);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_offset_parms")]
        private static extern bool _pdi_get_offset_parms(int hProfile, Int16 nParameter1, out double value1, Int16 nParameter2, out double value2);
#endif
        public static bool Get_Offset_Parms(int hProfile, short nParameter1, out double value1, short nParameter2, out double value2)
        {
            SelectSharedMemory();
            return _pdi_get_offset_parms(hProfile, nParameter1, out value1, nParameter2, out value2);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_profile_count")]
        private static extern int _pdi_get_profile_count(int hProfile);
#endif
        public static int Get_Profile_Count(int hProfile)
        {
            SelectSharedMemory();
            return _pdi_get_profile_count(hProfile);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_profile_el")]
        private static extern bool _pdi_get_profile_el(int hProfile, int pos, out prof_rec prEl);
#endif
        public static bool Get_Profile_El(int hProfile, int pos, out prof_rec prEl)
        {
            SelectSharedMemory();
            return _pdi_get_profile_el(hProfile, pos, out prEl);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_init_profile")]
        private static extern int _pdi_init_profile(DisciplineEnvironment env);
#endif
        public static int Init_Profile(DisciplineEnvironment env)
        {
            SelectSharedMemory();
            return _pdi_init_profile(env);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_offset_profile")]
        private static extern int _pdi_offset_profile(int hProfile);
#endif
        public static int Offset_Profile(int hProfile)
        {
            SelectSharedMemory();
            return _pdi_offset_profile(hProfile);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_put_profile_el")]
        private static extern bool _pdi_put_profile_el(int hProfile, int pos, ref prof_rec prEl);
#endif
        public static bool Put_Profile_El(int hProfile, int pos, prof_rec prEl)
        {
            SelectSharedMemory();
            return _pdi_put_profile_el(hProfile, pos, ref prEl);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_set_offset_parms")]
        private static extern bool _pdi_set_offset_parms(int hProfile, Int16 nParameter1, double value1, Int16 nParameter2, double value2);
#endif
        public static bool Set_Offset_Parms(int hProfile, short nParameter1, double value1, short nParameter2, double value2)
        {
            SelectSharedMemory();
            return _pdi_set_offset_parms(hProfile, nParameter1, value1, nParameter2, value2);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_smooth_profile")]
        private static extern int _pdi_smooth_profile(int hProfile);
#endif
        public static int Smooth_Profile(int hProfile)
        {
            SelectSharedMemory();
            return _pdi_smooth_profile(hProfile);
        }
        #endregion Turning Methods

        #region User language mods
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_lan_filename")]
        private static extern bool _pdi_get_lan_filename(string inFile, StringBuilder outFile);
#endif
        /// <summary>
        /// The output buffer holds 260 characters. outFile stays "" unless the native call returns
        /// true.
        /// </summary>
        public static bool Get_Lan_Filename(string inFile, out string outFile)
        {
            SelectSharedMemory();
            StringBuilder name = new StringBuilder(MAX_PATH);
            bool result = _pdi_get_lan_filename(inFile, name);
            outFile = "";
            if (result)
            {
                outFile = name.ToString();
            }
            return result;
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_user_lan")]
        private static extern IntPtr _pdi_get_user_lan(Int16 nlineNo);
#endif
        /// <summary>
        /// The native side returns a pointer to an ANSI string it owns. The text is copied into a
        /// managed string and the pointer is not freed here. A zero pointer gives null.
        /// </summary>
        public static string Get_User_Lan(short nlineNo)
        {
            SelectSharedMemory();
            IntPtr lptr = _pdi_get_user_lan(nlineNo);
            return Marshal.PtrToStringAnsi(lptr);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_open_user_lan")]
        private static extern bool _pdi_open_user_lan(string langFile);
#endif
        public static bool Open_User_Lan(string langFile)
        {
            SelectSharedMemory();
            return _pdi_open_user_lan(langFile);
        }
        #endregion

        #region Machine Code
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_calc_mach_coords")]
        private static extern void _pdi_mc_calc_mach_coords(ref point ptEnd, ref point ptNormal, ref turret_info tur);
#endif
        /// <summary>
        /// tur is ref, so the calculated machine coordinates come back to the caller. ptEnd and
        /// ptNormal are local copies.
        /// </summary>
        public static void MC_Calc_Mach_Coords(point ptEnd, point ptNormal, ref turret_info tur)
        {
            SelectSharedMemory();
            _pdi_mc_calc_mach_coords(ref ptEnd, ref ptNormal, ref tur);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_calculate_machine_time")]
        private static extern double _pdi_mc_calculate_machine_time(int entNoTp, int entNoPoly);
#endif
        public static double MC_Calculate_Machine_Time(int entNoTp, int entNoPoly)
        {
            SelectSharedMemory();
            return _pdi_mc_calculate_machine_time(entNoTp, entNoPoly);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_close_envelope")]
        private static extern void _pdi_mc_close_envelope(ref envelope env);
#endif
        public static void MC_Close_Envelope(envelope env)
        {
            SelectSharedMemory();
            _pdi_mc_close_envelope(ref env);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_close_poly")]
        private static extern void _pdi_mc_close_poly(Int16 vmPoly);
#endif
        public static void MC_Close_Poly(short vmPoly)
        {
            SelectSharedMemory();
            _pdi_mc_close_poly(vmPoly);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_cr_turnoff")]
        private static extern bool _pdi_mc_cr_turnoff(short type, ref envelope envInfo, ref turn_cycle_parms tcp,
          ref lead_params leIn, ref lead_params leOut, Int16 vmProfRec, Int16 vmBound);
#endif
        /// <summary>
        /// Only envInfo is returned to the caller. tcp, leIn and leOut are copies, so native
        /// changes to them are dropped.
        /// </summary>
        public static bool MC_Cr_TurnOff(short type, ref envelope envInfo, turn_cycle_parms tcp, lead_params leIn,
            lead_params leOut, short vmProfRec, short vmBound)
        {
            SelectSharedMemory();
            return _pdi_mc_cr_turnoff(type, ref envInfo, ref tcp, ref leIn, ref leOut, vmProfRec, vmBound);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_del_gd_info")]
        private static extern void _pdi_mc_del_gd_info(Int16 vmDigitise, ref int digNum);
#endif
        /// <summary>
        /// digNum is ref, so the native side can read and update the caller's count.
        /// </summary>
        public static void MC_Del_Gd_Info(short vmDigitise, ref int digNum)
        {
            SelectSharedMemory();
            _pdi_mc_del_gd_info(vmDigitise, ref digNum);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_finish_command")]
        private static extern bool _pdi_mc_finish_command(Int16 vmDigitise, Int16 vmToolpath);
#endif
        public static bool MC_Finish_Command(short vmDigitise, short vmToolpath)
        {
            SelectSharedMemory();
            return _pdi_mc_finish_command(vmDigitise, vmToolpath);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_finish_poly")]
        private static extern int _pdi_mc_finish_poly(int gdEnt, int cmdId, Int16 vmPoly, Colour colour, Int16 layer);
#endif
        public static int MC_Finish_Poly(int gdEnt, int cmdId, short vmPoly, Colour colour, short layer)
        {
            SelectSharedMemory();
            return _pdi_mc_finish_poly(gdEnt, cmdId, vmPoly, colour, layer);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_finish_subsid")]
        private static extern bool _pdi_mc_finish_subsid(Int32 cmdId, Int16 vmToolpath);
#endif
        public static bool MC_Finish_SubsId(int cmdId, short vmToolpath)
        {
            SelectSharedMemory();
            return _pdi_mc_finish_subsid(cmdId, vmToolpath);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_gen_link")]
        private static extern bool _pdi_mc_gen_link(Int16 vmToolpath, bool directFlag, ref point ptDest, double clearance, double retract);
#endif
        public static bool MC_Gen_Link(short vmToolpath, bool directFlag, point ptDest, double clearance, double retract)
        {
            SelectSharedMemory();
            return _pdi_mc_gen_link(vmToolpath, directFlag, ref ptDest, clearance, retract);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_gen_move")]
        private static extern bool _pdi_mc_gen_move(Int16 vmToolpath, Move_Type moveType, ref point ptDest);
#endif
        public static bool MC_Gen_Move(short vmToolpath, Move_Type moveType, point ptDest)
        {
            SelectSharedMemory();
            return _pdi_mc_gen_move(vmToolpath, moveType, ref ptDest);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_command_description")]
        private static extern bool _pdi_mc_get_command_description(int entnoTp, StringBuilder command);
#endif
        /// <summary>
        /// The buffer holds 1500 characters, and command is filled only on success.
        /// </summary>
        public static bool MC_Get_Command_Description(int entnoTp, out string command)
        {
            SelectSharedMemory();
            StringBuilder tempCommand = new StringBuilder(1500);
            bool result = _pdi_mc_get_command_description(entnoTp, tempCommand);
            command = "";
            if (result)
            {
                command = tempCommand.ToString();
            }
            return result;
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_command_name")]
        private static extern bool _pdi_mc_get_command_name(ref tool_path tp, StringBuilder name);
#endif
        public static bool MC_Get_Command_Name(tool_path tp, out string name)
        {
            SelectSharedMemory();
            const int bufLen = 1500;
            StringBuilder tempName = new StringBuilder(bufLen);
            name = "";

            bool result = _pdi_mc_get_command_name(ref tp, tempName);
            if (result)
            {
                name = tempName.ToString();
            }
            return result;
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_envelope")]
        private static extern Int16 _pdi_mc_get_envelope(Int32 cmdId, Int16 vmGd, Int16 vmPoly,
            ref turn_cycle_parms tcpEnv, Envelope_Control envType, out envelope env);
#endif
        public static short MC_Get_Envelope(int cmdId, short vmGd, short vmPoly, turn_cycle_parms tcpEnv,
          Envelope_Control envType, out envelope env)
        {
            SelectSharedMemory();
            return _pdi_mc_get_envelope(cmdId, vmGd, vmPoly, ref tcpEnv, envType, out env);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_gdent_info")]
        private static extern Int16 _pdi_mc_get_gdent_info(ref tool_path tp, Int32 el, out point pt, out int entno, out Int16 dir);
#endif
        public static short MC_Get_GdEnt_Info(tool_path tp, int el, out point pt, out int entno, out short dir)
        {
            SelectSharedMemory();
            return _pdi_mc_get_gdent_info(ref tp, el, out pt, out entno, out dir);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint= "_pdi_mc_get_index_moves")]
        private static extern void _pdi_mc_get_index_moves(ref point ptCur, ref turret_info tur, ref tool_path tpIndex,
            Int16 dir, double angInc, Int16 vmPoly);
#endif
        public static void MC_Get_Index_Moves(point ptCur, turret_info tur, tool_path tpIndex, short dir, double angInc, short vmPoly)
        {
            SelectSharedMemory();
            _pdi_mc_get_index_moves(ref ptCur, ref tur, ref tpIndex, dir, angInc, vmPoly);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_iso_tool")]
        private static extern bool _pdi_mc_get_iso_tool(int nToolchange, out tool_def td);
#endif
        public static bool MC_Get_Iso_Tool(int nToolchange, out tool_def td)
        {
            SelectSharedMemory();
            return _pdi_mc_get_iso_tool(nToolchange, out td);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_modifier_info")]
        private static extern Int16 _pdi_mc_get_modifier_info(ref tool_path tp, out mach_resp rp, Int16 el, StringBuilder modPrompt);
#endif
        /// <summary>
        /// Unlike the other string wrappers, modPrompt is always taken from the buffer, even when
        /// the result code signals failure.
        /// </summary>
        public static Int16 MC_Get_Modifier_Info(tool_path tp, out mach_resp rp, Int16 el, out string modPrompt)
        {
            SelectSharedMemory();
            StringBuilder sb = new StringBuilder(1500);
            Int16 result = _pdi_mc_get_modifier_info(ref tp, out rp, el, sb);
            modPrompt = sb.ToString();
            return result;
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_poly")]
        private static extern bool _pdi_mc_get_poly(ref tool_path tp, int el, out Int16 type, out line l, out arc a, out helix2 helix, 
          out Int16 dir, out point normal, out matrix mat, out Int16 moveType, out double length);
#endif
        public static bool MC_Get_Poly(tool_path tp, int el, out Int16 type, out line l, out arc a, out helix2 helix, 
          out Int16 dir, out point normal, out matrix mat, out Int16 moveType, out double length)
        {
            SelectSharedMemory();
            return _pdi_mc_get_poly(ref tp, el, out type, out l, out a, out helix, out dir, out normal, out mat, out moveType, out length);
        }
#if PDIMANAGED_DLL
	    [DllImport("pdimanaged.dll", EntryPoint="_pdi_mc_get_poly_elements")]
	      private static extern void _pdi_mc_get_poly_elements(int entNoTp, short vmPoly);
#endif
	    public static void MC_Get_Poly_Elements(int entNoTp, short vmPoly)
	    {
		    SelectSharedMemory();
		    _pdi_mc_get_poly_elements(entNoTp, vmPoly);
	    }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_poly_ent")]
        private static extern int _pdi_mc_get_poly_ent(int cmdId, short polyType);
#endif
        public static int MC_Get_Poly_Ent(int cmdId, short polyType)
        {
            SelectSharedMemory();
            return _pdi_mc_get_poly_ent(cmdId, polyType);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_poly_num")]
        private static extern Int32 _pdi_mc_get_poly_num(ref tool_path tp);
#endif
        public static int MC_Get_Poly_Num(tool_path tp)
        {
            SelectSharedMemory();
            return _pdi_mc_get_poly_num(ref tp);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_poly_seg")]
        private static extern Int16 _pdi_mc_get_poly_seg(Int16 vmToolpath, Int32 nSeg, out line l, out arc a,
          out helix2 helix, out Int16 dir, out Int16 font, ref matrix mat);
#endif
        public static Int16 MC_Get_Poly_Seg(Int16 vmToolpath, Int32 nSeg, out line l, out arc a,
          out helix2 helix, out Int16 dir, out Int16 font, matrix mat)
        {
            SelectSharedMemory();
            return _pdi_mc_get_poly_seg(vmToolpath, nSeg, out l, out a, out helix, out dir, out font, ref mat);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_sequence_info")]
        private static extern bool _pdi_mc_get_sequence_info(SequenceInformation type, short seqNum, StringBuilder data);
#endif
        /// <summary>
        /// These three overloads bind the same native entry point with a string, short or int out
        /// value. Choose the one that matches the data kind for the given SequenceInformation.
        /// </summary>
        public static bool MC_Get_Sequence_Info(SequenceInformation type, short seqNum, out string data)
        {
            SelectSharedMemory();
            StringBuilder tempData = new StringBuilder(1500);
            data = "";
            bool result = _pdi_mc_get_sequence_info(type, seqNum, tempData);
            if (result)
            {
                data = tempData.ToString();
            }
            return result;
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_sequence_info")]
        private static extern bool _pdi_mc_get_sequence_info(SequenceInformation type, short seqNum, out short data);
#endif
        public static bool MC_Get_Sequence_Info(SequenceInformation type, short seqNum, out short data)
        {
            SelectSharedMemory();
            return _pdi_mc_get_sequence_info(type, seqNum, out data);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_sequence_info")]
        private static extern bool _pdi_mc_get_sequence_info(SequenceInformation type, Int16 seqNum, out int data);
#endif
        public static bool MC_Get_Sequence_Info(SequenceInformation type, short seqNum, out int data)
        {
            SelectSharedMemory();
            return _pdi_mc_get_sequence_info(type, seqNum, out data);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_simple_dest")]
        private static extern Int16 _pdi_mc_get_simple_dest(Int32 cmdId, ref envelope env);
#endif
        public static Int16 MC_Get_Simple_Dest(Int32 cmdId, ref envelope env)
        {
            SelectSharedMemory();
            return _pdi_mc_get_simple_dest(cmdId, ref env);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_toolpath")]
        private static extern void _pdi_mc_get_toolpath(ref ehead pHdrToolpath, out tool_path tp);
#endif
        public static void MC_Get_Toolpath(ehead hdrToolpath, out tool_path tp)
        {
            SelectSharedMemory();
            _pdi_mc_get_toolpath(ref hdrToolpath, out tp);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_turn_tool")]
        private static extern bool _pdi_mc_get_turn_tool(int entno, InsertInfoControl control, ToolSettingPosition settingPoint, out turn_tool_def ttdTool);
#endif
        public static bool MC_Get_Turn_Tool(int entno, InsertInfoControl control, ToolSettingPosition settingPoint, out turn_tool_def ttdTool)
        {
            SelectSharedMemory();
            return _pdi_mc_get_turn_tool(entno, control, settingPoint, out ttdTool);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint="_pdi_mc_get_turret")]
        private static extern bool _pdi_mc_get_turret(Int16 turret, out turret_info tur);
#endif
        public static bool MC_Get_Turret(short turret, out turret_info tur)
        {
            SelectSharedMemory();
            return _pdi_mc_get_turret(turret, out tur);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_zparms")]
        private static extern Int16 _pdi_mc_get_zparms(Int32 cmdId, out zparms zp);
#endif
        public static Int16 MC_Get_ZParms(Int32 cmdId, out zparms zp)
        {
            SelectSharedMemory();
            return _pdi_mc_get_zparms(cmdId, out zp);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_init_command")]
        private static extern int _pdi_mc_init_command(out Int16 vmDigitise, out Int16 vmToolpath);
#endif
        /// <summary>
        /// This opens the digitise and toolpath work areas whose handles later go to MC_Put_Command
        /// and MC_Finish_Command.
        /// </summary>
        public static int MC_Init_Command(out short vmDigitise, out short vmToolpath)
        {
            SelectSharedMemory();
            return _pdi_mc_init_command(out vmDigitise, out vmToolpath);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_init_poly")]
        private static extern void _pdi_mc_init_poly(out Int16 vmPoly);
#endif
        public static void MC_Init_Poly(out Int16 vmPoly)
        {
            SelectSharedMemory();
            _pdi_mc_init_poly(out vmPoly);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_init_sequence")]
        private static extern bool _pdi_mc_init_sequence(Int16 sequence);
#endif
        public static bool MC_Init_Sequence(short sequence)
        {
            SelectSharedMemory();
            return _pdi_mc_init_sequence(sequence);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_init_subsid")]
        private static extern int _pdi_mc_init_subsid(short macro, out Int16 vmToolpath);
#endif
        public static int MC_Init_SubsId(short macro, out short vmToolpath)
        {
            SelectSharedMemory();
           return _pdi_mc_init_subsid(macro, out vmToolpath);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_insert_attrib")]
        private static extern bool _pdi_mc_insert_attrib(Int16 vmToolpath, int El, AttributeType attrib, double value);
#endif
        public static bool MC_Insert_Attrib(short vmToolpath, int El, AttributeType attrib, double value)
        {
            SelectSharedMemory();
            return _pdi_mc_insert_attrib(vmToolpath, El, attrib, value);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_link_to_start")]
        private static extern Int16 _pdi_mc_link_to_start(Int32 cmdId, Int16 vmGd, Int16 vmPoly, ref turn_cycle_parms tcpInfo,
          out envelope envInfo);
#endif
        public static Int16 MC_Link_To_Start(Int32 cmdId, Int16 vmGd, Int16 vmPoly, turn_cycle_parms tcpInfo, out envelope envInfo)
        {
            SelectSharedMemory();
            return _pdi_mc_link_to_start(cmdId, vmGd, vmPoly, ref tcpInfo, out envInfo);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_put_command")]
        private static extern int _pdi_mc_put_command(int cmdId, Int16 vmDigitise, Int16 vmToolpath, int toolGraphics);
#endif
        public static int MC_Put_Command(int cmdId, short vmDigitise, short vmToolpath, int toolGraphics)
        {
            SelectSharedMemory();
            return _pdi_mc_put_command(cmdId, vmDigitise, vmToolpath, toolGraphics);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_put_entities")]
        private static extern Int32 _pdi_mc_put_entities(Int32 cmdid, Int32 polyEnt, Int32 grEnt, Int32 gdEnt, Int16 subFunct);
#endif
        public static int MC_Put_Entities(int cmdId, int polyEnt, int grEnt, int gdEnt, short subFunct)
        {
            SelectSharedMemory();
            return _pdi_mc_put_entities(cmdId, polyEnt, grEnt, gdEnt, subFunct);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_put_getdata_ent")]
        private static extern Int32 _pdi_mc_put_getdata_ent(Int32 cmdId, Int16 vmGd);
#endif
        public static Int32 MC_Put_GetData_Ent(Int32 cmdId, Int16 vmGd)
        {
            SelectSharedMemory();
            return _pdi_mc_put_getdata_ent(cmdId, vmGd);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_put_modifier_info")]
        private static extern bool _pdi_mc_put_modifier_info(ref tool_path tp, ref mach_resp resp, Int16 mod);
#endif
        public static bool MC_Put_Modifier_Info(tool_path tp, mach_resp resp, Int16 mod)
        {
            SelectSharedMemory();
            return _pdi_mc_put_modifier_info(ref tp, ref resp, mod);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_put_poly")]
        private static extern bool _pdi_mc_put_poly(Int16 vmToolpath, Int16 type, ref line l, ref arc a, ref helix2 helix, Direction dir, 
          ref point ptNormal, ref matrix mat, Colour col, Move_Type moveType);
#endif
        public static bool MC_Put_Poly(Int16 vmToolpath, Int16 type, line l, arc a, helix2 helix, Direction dir,  point ptNormal, 
          matrix mat, Colour col, Move_Type moveType)
        {
            SelectSharedMemory();
            return _pdi_mc_put_poly(vmToolpath, type, ref l, ref a, ref helix, dir, ref ptNormal, ref mat, col, moveType);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_put_subsid")]
        private static extern Int32 _pdi_mc_put_subsid(Int32 cmdId, Int16 vmToolpath, Int16 sfunct, int toolGraphics);
#endif
        public static Int32 MC_Put_SubsId(Int32 cmdId, Int16 vmToolpath, Int16 sfunct, int toolGraphics)
        {
            SelectSharedMemory();
            return _pdi_mc_put_subsid(cmdId, vmToolpath, sfunct, toolGraphics);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_put_toolpath")]
        private static extern Int32 _pdi_mc_put_toolpath(Int32 entNo, ref ehead hdrTp, ref tool_path tpPut, bool regen);
#endif
        public static Int32 MC_Put_Toolpath(Int32 entNo, ehead hdrTp, tool_path tpPut, bool regen)
        {
            SelectSharedMemory();
            return _pdi_mc_put_toolpath(entNo, ref hdrTp, ref tpPut, regen);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_put_turret")]
        private static extern bool _pdi_mc_put_turret(Int16 turret, ref turret_info tur);
#endif
        public static bool MC_Put_Turret(short turret, turret_info tur)
        {
            SelectSharedMemory();
            return _pdi_mc_put_turret(turret, ref tur);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_regen_toolpath")]
        private static extern bool _pdi_mc_regen_toolpath(Int32 entNo);
#endif
        public static bool MC_Regen_Toolpath(Int32 entNo)
        {
            SelectSharedMemory();
            return _pdi_mc_regen_toolpath(entNo);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_set_tool_graphics")]
        private static extern bool _pdi_mc_set_tool_graphics(Int32 command);
#endif
        public static bool MC_Set_Tool_Graphics(Int32 command)
        {
            SelectSharedMemory();
            return _pdi_mc_set_tool_graphics(command);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_switch_turret")]
        private static extern void _pdi_mc_switch_turret(Int16 turret);
#endif
        public static void MC_Switch_Turret(Int16 turret)
        {
            SelectSharedMemory();
            _pdi_mc_switch_turret(turret);
        }

        #endregion

        #region 8.1 Lib Support

#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_next_toolpath")]
        private static extern Int32 _pdi_mc_get_next_toolpath(Int32 CurrentEntityNo, Int16 Flags);
#endif
        public static Int32 MC_Get_Next_Toolpath(Int32 CurrentEntityNo, Int16 Flags)
        {
            SelectSharedMemory();
            return _pdi_mc_get_next_toolpath(CurrentEntityNo, Flags);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_prev_toolpath")]
        private static extern Int32 _pdi_mc_get_prev_toolpath(Int32 CurrentEntityNo, Int16 Flags);
#endif
        public static Int32 MC_Get_Prev_Toolpath(Int32 CurrentEntityNo, Int16 Flags)
        {
            SelectSharedMemory();
            return _pdi_mc_get_prev_toolpath(CurrentEntityNo, Flags);
        }
        #endregion

        #region 8.2 Lib Support

#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_part_info")]
        private static extern bool _pdi_get_part_info(Part_Information type, StringBuilder val);
#endif
        /// <summary>
        /// The buffer capacity depends on the item asked for. CURRENT_MACH_DESC gets 31 characters,
        /// CURRENT_MACH_PP gets 256, and every other string item gets 260. The native side writes
        /// into this buffer, so an item longer than its capacity does not fit.
        /// </summary>
        public static bool Get_Part_Info(Part_Information type, out string val)
        {
            SelectSharedMemory();
            StringBuilder sb;
            switch (type)
            {
	            case Part_Information.CURRENT_MACH_DESC: 
	            {
		            sb = new StringBuilder(MACH_DESC_LEN);
	            }
	            break;
	            case Part_Information.CURRENT_MACH_PP: 
	            {
		            sb = new StringBuilder(MACH_PP_LEN);
	            }
	            break;
	            default: 
	            {
		            sb = new StringBuilder(MAX_PATH);
	            }
	            break;
            }

            // val is set to empty first so callers get "" rather than partial buffer contents when
            // the call returns false.
            val = "";
            bool result = _pdi_get_part_info(type, sb);
            if (result)
            {
                val = sb.ToString();
            }
            return result;
        }
        /// <summary>
        /// The overloads below share one native entry point, _pdi_get_part_info, and differ only in
        /// the out type. The caller must pick the overload whose type matches what the native side
        /// writes for that Part_Information value, because the marshaller cannot check this.
        /// </summary>
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_part_info")]
        public static extern bool _pdi_get_part_info(Part_Information type, out int val);
#endif
        public static bool Get_Part_Info(Part_Information type, out int val)
        {
            SelectSharedMemory();
            return _pdi_get_part_info(type, out val);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_part_info")]
        public static extern bool _pdi_get_part_info(Part_Information type, out short val);
#endif
        public static bool Get_Part_Info(Part_Information type, out short val)
        {
            SelectSharedMemory();
            return _pdi_get_part_info(type, out val);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_part_info")]
        public static extern bool _pdi_get_part_info(Part_Information type, out ushort val);
#endif
        public static bool Get_Part_Info(Part_Information type, out ushort val)
        {
            SelectSharedMemory();
            return _pdi_get_part_info(type, out val);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_part_info")]
        public static extern bool _pdi_get_part_info(Part_Information type, out double val);
#endif
        public static bool Get_Part_Info(Part_Information type, out double val)
        {
            SelectSharedMemory();
            return _pdi_get_part_info(type, out val);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_part_info")]
        public static extern bool _pdi_get_part_info(Part_Information type, out line val);
#endif
        public static bool Get_Part_Info(Part_Information type, out line val)
        {
            SelectSharedMemory();
            return _pdi_get_part_info(type, out val);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_part_info")]
        public static extern bool _pdi_get_part_info(Part_Information type, out ver val);
#endif
        public static bool Get_Part_Info(Part_Information type, out ver val)
        {
            SelectSharedMemory();
            return _pdi_get_part_info(type, out val);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_part_info")]
        private static extern bool _pdi_get_part_info(Part_Information type, out grid_info val);
#endif
        public static bool Get_Part_Info(Part_Information type, out grid_info val)
        {
            SelectSharedMemory();
            return _pdi_get_part_info(type, out val);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_visibility_status")]
        private static extern ushort _pdi_get_visibility_status();
#endif
        public static ushort Get_Visibility_Status()
        {
            SelectSharedMemory();
            return _pdi_get_visibility_status();
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_contin")]
        private static extern int _pdi_get_contin(ref ehead phdrContin, Int16 hVmContin);
#endif
        public static int Get_Contin(ehead phdrContin, Int16 hVmContin)
        {
            SelectSharedMemory();
            return _pdi_get_contin(ref phdrContin, hVmContin);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_list")]
        private static extern int _pdi_get_list(ref ehead PhdrList, Int16 hVmList);
#endif
        /// <summary>
        /// The ehead is a copy, so the native side cannot update the caller's header.
        /// </summary>
        public static int Get_List(ehead phdrList, short hVmList)
        {
            SelectSharedMemory();
            return _pdi_get_list(ref phdrList, hVmList);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_toolpath_stock_lists")]
        private static extern void _pdi_mc_get_toolpath_stock_lists(int nEntNo, out int nCurMainStock, out int nCurSubStock, out int nCurVirtualStock);
#endif
        public static void MC_Get_Toolpath_Stock_Lists(int nEntNo, out int nCurMainStock, out int nCurSubStock, out int nCurVirtualStock)
        {
            SelectSharedMemory();
            _pdi_mc_get_toolpath_stock_lists(nEntNo, out nCurMainStock, out nCurSubStock, out nCurVirtualStock);
        }
#if PDIMANAGED_DLL
		[DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_bez_curve")]
		private static extern bool _pdi_get_bez_curve(ref ehead phdrBezier, Int16 vmCtlPts, out Int16 pnCtlPts, out double prTol);
#endif
		public static bool Get_Bez_Curve(ehead phdrBezier, Int16 vmCtlPts, out Int16 pnCtlPts, out double prTol)
		{
			SelectSharedMemory();
			return _pdi_get_bez_curve(ref phdrBezier, vmCtlPts, out pnCtlPts, out prTol);
        }
#if PDIMANAGED_DLL
		[DllImport("pdimanaged.dll", EntryPoint = "_pdi_calc_curve_point")]
		private static extern Int16 _pdi_calc_curve_point(Int32 entNo, double u, ref point pptWorld);
#endif
		public static Int16 Calc_Curve_Point(Int32 entNo, double u, ref point pptWorld)
		{
			SelectSharedMemory();
			return _pdi_calc_curve_point(entNo, u, ref pptWorld);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint  = "_pdi_get_bsp_curve")]
        private static extern bool _pdi_get_bsp_curve(ref ehead phdrHead, Int16 vmPts, out Int16 pnPts, out Int16 pnDeg, out double prTol);
#endif
        public static bool Get_BSP_Curve(ehead phdrHead, Int16 vmPts, out Int16 pnPts, out Int16 pnDeg, out double prTol)
        {
            SelectSharedMemory();
            return _pdi_get_bsp_curve(ref phdrHead, vmPts, out pnPts, out pnDeg, out prTol);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_conic")]
	      private static extern bool _pdi_get_conic(ref ehead phdrConic, out conic pconc, out double prTol);
#endif
	    public static bool Get_Conic(ehead phdrConic, out conic pconc, out double prTol)
	    {
		    SelectSharedMemory();
		    return _pdi_get_conic(ref phdrConic, out pconc, out prTol);
	    }
#if PDIMANAGED_DLL
	    [DllImport("pdimanaged.dll", EntryPoint="_pdi_get_curve_coeff_el")]
	      private static extern Int16 _pdi_get_curve_coeff_el(ref coeff_info pcff, Int16 uSeg, Int16 uOrder, Int16 k, out double prCoeff);
#endif
	    public static Int16 Get_Curve_Coeff_El(coeff_info pcff, Int16 uSeg, Int16 uOrder, Int16 k, out double prCoeff)
	    {
		    SelectSharedMemory();
		    return _pdi_get_curve_coeff_el(ref pcff, uSeg, uOrder, k, out prCoeff);
	    }
#if PDIMANAGED_DLL
	    [DllImport("pdimanaged.dll", EntryPoint="_pdi_evaluate_expression")]
	      private static extern bool _pdi_evaluate_expression(StringBuilder expIn, ExpressionModType type, StringBuilder expOut);
#endif
	    /// <summary>
	    /// The input is passed as a StringBuilder sized to the expression itself. The output buffer
	    /// holds 260 characters, and expOut stays "" on failure.
	    /// </summary>
	    public static bool Evaluate_Expression(string expIn, ExpressionModType type, out string expOut)
	    {
		    SelectSharedMemory();
            StringBuilder sbIn = new StringBuilder(expIn);
		    StringBuilder sbOut = new StringBuilder(260);
            expOut = "";
		    bool result = _pdi_evaluate_expression(sbIn, type, sbOut);
            if(result)
            {
                expOut = sbOut.ToString();
            }
            return result;
	    }
#if PDIMANAGED_DLL
	    [DllImport("pdimanaged.dll", EntryPoint="_pdi_get_curve_ctrl_point")]
	      private static extern Int16 _pdi_get_curve_ctrl_point(Int16 hVmCtlPts, Int16 iVm, out point pptWorld);
#endif
	    public static Int16 Get_Curve_Ctrl_Point(Int16 hVmCtlPts, Int16 iVm, out point pptWorld)
	    {
		    SelectSharedMemory();
		    return _pdi_get_curve_ctrl_point(hVmCtlPts, iVm, out pptWorld);
	    }
#if PDIMANAGED_DLL
	    [DllImport("pdimanaged.dll", EntryPoint="_pdi_get_ellipse")]
	      private static extern Int16 _pdi_get_ellipse(ref ehead phdrElps, out ellipse pelps, out double prTol);
#endif
	    public static Int16 Get_Ellipse(ehead phdrElps, out ellipse pelps, out double prTol)
	    {
		    SelectSharedMemory();
		    return _pdi_get_ellipse(ref phdrElps, out pelps, out prTol);
	    }
#if PDIMANAGED_DLL
	    [DllImport("pdimanaged.dll", EntryPoint="_pdi_get_nurb_curve")]
	      private static extern Int16 _pdi_get_nurb_curve(ref ehead phdrNurb, Int16 hVmKnots, Int16 hVmWeights, Int16 hVmCtlPts, out Int16 pnNumCtlPts,
	      out Int16 pnDegree, out double prTol);
#endif
	    public static Int16 Get_Nurb_Curve(ehead phdrNurb, Int16 hVmKnots, Int16 hVmWeights, Int16 hVmCtlPts, out Int16 pnNumCtlPts,
		    out Int16 pnDegree, out double prTol)
	    {
		    SelectSharedMemory();
		    return _pdi_get_nurb_curve(ref phdrNurb, hVmKnots, hVmWeights, hVmCtlPts, out pnNumCtlPts, out pnDegree, out prTol);
	    }
#if PDIMANAGED_DLL
	    [DllImport("pdimanaged.dll", EntryPoint="_pdi_get_nurb_curve_wgt")]
	      private static extern Int16 _pdi_get_nurb_curve_wgt(Int16 hVmWeights, Int16 u, out double prWeight);
#endif
        /// <summary>
        /// u indexes into the weights held in hVmWeights.
        /// </summary>
        public static Int16 Get_Nurb_Curve_Wgt(Int16 hVmWeights, Int16 u, out double prWeight)
	    {
		    SelectSharedMemory();
		    return _pdi_get_nurb_curve_wgt(hVmWeights, u, out prWeight);
	    }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_spl_coeff_curve")]
        private static extern bool _pdi_get_spl_coeff_curve(ref ehead hdrSpl, Int16 vmBrkPts, out coeff_info coeff, out Int16 numCoeffs, out Int16 nOrder, out double tol);
#endif
			/// <summary>
			/// On success the native side fills coeff with a handle to its coefficient array. Read
			/// the elements through Get_Curve_Coeff_El.
			/// </summary>
			public static bool Get_Spl_Coeff_Curve(ehead hdrSpl, Int16 vmBrkPts, out coeff_info coeff, out Int16 numCoeffs, out Int16 nOrder, out double tol)
			{
			    SelectSharedMemory();
				return _pdi_get_spl_coeff_curve(ref hdrSpl, vmBrkPts, out coeff, out numCoeffs, out nOrder, out tol);
			}
#if PDIMANAGED_DLL
		[DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_spl_curve")]
		private static extern bool _pdi_get_spl_curve(ref ehead phdrSpline, Int16 hVmCtlPts, out Int16 pNumCtlPts,
		out Int16 pnParameterisation, out point pptTanStart, out point pptTanEnd, out double prTol);
#endif
        public static bool Get_Spl_Curve(ehead phdrSpline, Int16 hVmCtlPts, out Int16 pNumCtlPts,
		out Int16 pnParameterisation, out point pptTanStart, out point pptTanEnd, out double prTol)
		{
			SelectSharedMemory();
			return _pdi_get_spl_curve(ref phdrSpline, hVmCtlPts, out pNumCtlPts, out pnParameterisation, 
				out pptTanStart, out pptTanEnd, out prTol);
		}
#if PDIMANAGED_DLL
		[DllImport("pdimanaged.dll", EntryPoint="_pdi_init_curve_coeff_array")]
		private static extern bool _pdi_init_curve_coeff_array(Int16 nNumCffs, Int16 nOrder, out coeff_info pc);
#endif
		/// <summary>
		/// This creates the coefficient array for nNumCffs segments of the given order. Fill it
		/// with Put_Curve_Coeff_El before passing it to Put_Spl_Coeff_Curve.
		/// </summary>
		public static bool Init_Curve_Coeff_Array(Int16 nNumCffs, Int16 nOrder, out coeff_info pc)
		{
			SelectSharedMemory();
			return _pdi_init_curve_coeff_array(nNumCffs, nOrder, out pc);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_put_bez_curve")]
		    private static extern Int32 _pdi_put_bez_curve(Int32 nEntNo, ref ehead phdrBezier, Int16 hVmCtlPts, Int16 nCtlPts, double rTol);
#endif
		    public static Int32 Put_Bez_Curve(Int32 nEntNo, ehead phdrBezier, Int16 hVmCtlPts, Int16 nCtlPts, double rTol)
		    {
		  	    SelectSharedMemory();
			    return _pdi_put_bez_curve(nEntNo, ref  phdrBezier, hVmCtlPts, nCtlPts, rTol);
		    }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_put_bsp_curve")]
	      private static extern Int32 _pdi_put_bsp_curve(Int32 entNo, ref ehead hdrHead, Int16 vmPts, Int16 nPts, Int16 deg, double tol);
#endif
        public static Int32 Put_Bsp_Curve(Int32 entNo, ehead hdrHead, Int16 vmPts, Int16 nPts, Int16 deg, double tol)
        {
            SelectSharedMemory();
            return _pdi_put_bsp_curve(entNo, ref hdrHead, vmPts, nPts, deg, tol);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_put_conic")]
        private static extern Int32 _pdi_put_conic(Int32 nEntNo, ref ehead phdrConic, ref conic pconc, double rTol);
#endif
        public static Int32 Put_Conic(Int32 nEntNo, ehead phdrConic, conic pconc, double rTol)
        {
            SelectSharedMemory();
            return _pdi_put_conic(nEntNo, ref phdrConic, ref pconc, rTol);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_put_curve_coeff_el")]
        private static extern Int16 _pdi_put_curve_coeff_el(ref coeff_info pcff, Int16 uSeg, Int16 uOrder, Int16 k, double rCoeff);
#endif
        public static Int16 Put_Curve_Coeff_El(coeff_info pcff, Int16 uSeg, Int16 uOrder, Int16 k, double rCoeff)
        {
            SelectSharedMemory();
            return _pdi_put_curve_coeff_el(ref pcff, uSeg, uOrder, k, rCoeff);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_put_curve_ctrl_point")]
        private static extern Int16 _pdi_put_curve_ctrl_point(Int16 hVmCtlPts, Int16 iVm, out point pptWorld);
#endif
        /// <summary>
        /// Despite the put name, the point is an out parameter, so any value the caller sets is not
        /// sent to native code.
        /// </summary>
        public static Int16 Put_Curve_Ctrl_Point(Int16 hVmCtlPts, Int16 iVm, out point pptWorld)
        {
            SelectSharedMemory();
            return _pdi_put_curve_ctrl_point(hVmCtlPts, iVm, out pptWorld);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_put_ellipse")]
        private static extern Int32 _pdi_put_ellipse(Int32 nEntNo, ref ehead phdrElps, ref ellipse pelps, double rTol);
#endif
        public static Int32 Put_Ellipse(Int32 nEntNo, ehead phdrElps, ellipse pelps, double rTol)
        {
            SelectSharedMemory();
            return _pdi_put_ellipse(nEntNo, ref phdrElps, ref pelps, rTol);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_put_nurb_curve")]
        private static extern Int32 _pdi_put_nurb_curve(Int32 nEntNo, ref ehead phdrNurb, Int16 hVmKnots, Int16 hVmWeights, Int16 hVmCtlPts,
          Int16 nNumCtlPts, Int16 nDegree, double rTol);
#endif
        public static Int32 Put_Nurb_Curve(Int32 nEntNo, ehead phdrNurb, short hVmKnots, short hVmWeights, short hVmCtlPts,
			    short nNumCtlPts, short nDegree, double rTol)
        {
            SelectSharedMemory();
            return _pdi_put_nurb_curve(nEntNo, ref phdrNurb, hVmKnots, hVmWeights, hVmCtlPts, nNumCtlPts, nDegree, rTol);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_put_nurb_curve_wgt")]
        private static extern Int16 _pdi_put_nurb_curve_wgt(Int16 hVmWeights, Int16 u, double rWeight);
#endif
        public static Int16 Put_Nurb_Curve_Wgt(Int16 hVmWeights, Int16 u, double rWeight)
        {
            SelectSharedMemory();
            return _pdi_put_nurb_curve_wgt(hVmWeights, u, rWeight);
        }
#if PDIMANAGED_DLL
		[DllImport("pdimanaged.dll", EntryPoint="_pdi_put_spl_coeff_curve")]
        private static extern Int32 _pdi_put_spl_coeff_curve(Int32 nEntNo, ref ehead phdrSpln, Int16 hVmBrkPts, ref coeff_info pcff, double rTol);
#endif
        public static Int32 Put_Spl_Coeff_Curve(Int32 nEntNo, ehead phdrSpln, Int16 hVmBrkPts, coeff_info pcff, double rTol)
        {
            SelectSharedMemory();
            return _pdi_put_spl_coeff_curve(nEntNo, ref phdrSpln, hVmBrkPts, ref pcff, rTol);
        }
#if PDIMANAGED_DLL
		[DllImport("pdimanaged.dll", EntryPoint="_pdi_put_spl_curve")]
		private static extern Int32 _pdi_put_spl_curve(Int32 nEntNo, ref ehead phdrSpline, Int16 hVmCtlPts, Int16 nNumCtlPts, Int16 nParameterisation,
      ref point pptTanStart, ref point pptTanEnd, double rTol);
#endif
		/// <summary>
		/// Unlike the other put wrappers, the header and tangents are ref here, so native updates
		/// to them reach the caller.
		/// </summary>
		public static Int32 Put_Spl_Curve(Int32 nEntNo, ref ehead phdrSpline, Int16 hVmCtlPts, Int16 nNumCtlPts, Int16 nParameterisation,
			ref point pptTanStart, ref point pptTanEnd, double rTol)
		{
			SelectSharedMemory();
			return _pdi_put_spl_curve(nEntNo, ref phdrSpline, hVmCtlPts, nNumCtlPts, nParameterisation, ref pptTanStart, ref pptTanEnd, rTol);
		}
		#endregion

        #region dongtest
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_dongtest")]
        private static extern bool _pdi_dongtest(Int16 module);
#endif
        public static bool DongTest(Int16 module)
        {
            SelectSharedMemory();
            return _pdi_dongtest(module);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_dongle_free")]
        private static extern bool _pdi_dongle_free();
#endif
        public static bool Dongle_Free()
        {
            SelectSharedMemory();
            return _pdi_dongle_free();
        }
        #endregion

        #region Picking
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_start_pick")]
        private static extern Int16 _pdi_start_pick(Int16 pickMod);
#endif
        public static Int16 Start_Pick(short pickMod)
        {
            SelectSharedMemory();
            return _pdi_start_pick(pickMod);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_end_pick")]
        private static extern Int16 _pdi_end_pick(Int16 pickMod, Int16 vm, Int16 start, Int16 count, string name, string prompt);
#endif
        /// <summary>
        /// Strings are marshalled using the default character set for this import, ANSI on this
        /// platform.
        /// </summary>
        public static Int16 End_Pick(Int16 pickMod, Int16 vm, Int16 start, Int16 count, string name, string prompt)
        {
            SelectSharedMemory();
            return _pdi_end_pick(pickMod, vm, start, count, name, prompt);
        }


#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_start_auto_pick")]
        private static extern void _pdi_start_auto_pick(Int16 pickMod, String name, String prompt);
#endif
        public static void Start_Auto_Pick(Int16 pickMod, string name, string prompt)
        {
            SelectSharedMemory();
            _pdi_start_auto_pick(pickMod, name, prompt);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_end_auto_pick")]
        private static extern void _pdi_end_auto_pick();
#endif
        public static void End_Auto_Pick()
        {
            SelectSharedMemory();
            _pdi_end_auto_pick();
        }


#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_measure_entity")]
        private static extern Int16 _pdi_measure_entity(Int32 nEnt, out point ptMin, out point ptMax);
#endif
        public static Int16 Measure_Entity(Int32 nEnt, out point ptMin, out point ptMax)
        {
            SelectSharedMemory();
            return _pdi_measure_entity(nEnt, out ptMin, out ptMax);
        }
        #endregion

        #region KRNL fux

#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_face_reversed_normal")]
        private static extern Int16 _pdi_face_reversed_normal(Int32 brepEnt, Int32 KIID);
#endif
        /// <summary>
        /// The native call returns a short, and only the value 1 maps to true. Any other value,
        /// including error codes, maps to false.
        /// </summary>
        public static bool Face_Reversed_Normal(Int32 brepEnt, Int32 KIID)
        {
            SelectSharedMemory();
            return (_pdi_face_reversed_normal(brepEnt, KIID) == 1);
        }

#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_create_gd")]
        private static extern void _pdi_create_gd();
#endif
        public static void Create_GD()
        {
            SelectSharedMemory();
            _pdi_create_gd();
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_destroy_gd")]
        private static extern void _pdi_destroy_gd();
#endif
        public static void Destroy_GD()
        {
            SelectSharedMemory();
            _pdi_destroy_gd();
        }


        #endregion

        #region MC file functions

#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_toolpath_data")]
        private static extern Int16 _pdi_mc_get_toolpath_data(Int32 nEntno, StringBuilder lpValues);
#endif
        /// <summary>
        /// The native call writes the toolpath data to a file rather than a buffer. The wrapper
        /// creates an empty temp file, passes its path, reads the whole file back as text and then
        /// deletes it.
        /// </summary>
        public static Int16 MC_Get_Toolpath_Data(Int32 nEntno, out string xmlContent)
        {
            SelectSharedMemory();
            string fileName = System.IO.Path.GetTempFileName();
            StringBuilder sb = new StringBuilder(fileName);
            // The result code is not checked before reading, so the file is read even when the
            // call returns an error code. If nothing was written, xmlContent comes back as
            // whatever the temp file holds, which is empty for a fresh temp file.
            Int16 result = _pdi_mc_get_toolpath_data(nEntno, sb);
            System.IO.TextReader tr = new System.IO.StreamReader(fileName);
            xmlContent = tr.ReadToEnd();
            tr.Close();
            System.IO.File.Delete(fileName);
            return result;
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_set_toolpath_data")]
        private static extern Int16 _pdi_mc_set_toolpath_data(Int32 nEntno, Int32 gdh, StringBuilder szValue);
#endif
        /// <summary>
        /// This is the mirror of MC_Get_Toolpath_Data. The data is written to a temp file first,
        /// because the native side reads it from the path passed in the StringBuilder.
        /// </summary>
        public static Int16 MC_Set_Toolpath_Data(Int32 nEntno, Int32 gdh, string data)
        {
            SelectSharedMemory();
            string fileName = System.IO.Path.GetTempFileName();
            StringBuilder sb = new StringBuilder(fileName);

            // The writer is closed before the native call so the text is flushed to disk and the
            // file is not held open while the native side reads it.
            using (System.IO.TextWriter tw = new System.IO.StreamWriter(fileName))
            {
                tw.Write(data);
                tw.Close();
            }
            Int16 result = _pdi_mc_set_toolpath_data(nEntno, gdh, sb);
            // The temp file is removed after the call whatever the result code.
            System.IO.File.Delete(fileName);
            return result;
        }

        #endregion

        /// <summary>
        /// Every public wrapper calls this first so the native library and the kernel plugin both
        /// act on the host's shared memory. When no name has been set, IntPtr.Zero, it returns
        /// without selecting anything and the native calls run against whatever memory is already
        /// current.
        /// </summary>
        private static void SelectSharedMemory()
        {
            if (SharedMemoryName == IntPtr.Zero)
            {
                return;
            }
            // Both selections must see the same name. Selecting only one would leave the two
            // native layers pointing at different shared memory.
            _pdi_SelectSharedMemory(SharedMemoryName);
            EdgeKrnl_SelectPluginSharedMemory(SharedMemoryName);
        }

#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_SelectSharedMemory", CharSet = CharSet.Unicode)]
        private static extern void _pdi_SelectSharedMemory(IntPtr sharedMemoryName);
#endif

        /// <summary>
        /// This entry point name is passed through to PDIManaged.dll exactly as written. The
        /// library name differs only in case from the other imports, which Windows treats as the
        /// same file.
        /// </summary>
#if PDIMANAGED_DLL
        [DllImport("PDIManaged.dll", EntryPoint = "saveint.dll_EdgeKrnl_SelectPluginSharedMemory", CharSet = CharSet.Unicode)]
        private static extern void EdgeKrnl_SelectPluginSharedMemory(IntPtr sharedMemoryName);
#endif

        #region MC Modifier functions
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_close_user_lan")]
        private static extern void _pdi_close_user_lan();
#endif
        public static void Close_User_Lan()
        {
            SelectSharedMemory();
            _pdi_close_user_lan();
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_set_mod_opt_list")]
        private static extern void _pdi_set_mod_opt_list(Int32 cmdID, Int16 modSwitch, string options);
#endif
        public static void Set_Mod_Opt_List(Int32 cmdID, Int16 modSwitch, string options)
        {
            SelectSharedMemory();
            _pdi_set_mod_opt_list(cmdID, modSwitch, options);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_set_mod_sel_list")]
        private static extern Int16 _pdi_set_mod_sel_list(Int32 cmdID, Int16 modSwitch, string buffer,
          Int16 def, Int16 nCols, bool multi);
#endif
        public static Int16 Set_Mod_Sel_List(Int32 cmdID, Int16 modSwitch, string buffer, Int16 def, Int16 nCols, bool multi)
        {
            SelectSharedMemory();
            return _pdi_set_mod_sel_list(cmdID, modSwitch, buffer, def, nCols, multi);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_choose_pdi_mod")]
        private static extern Int16 _pdi_choose_pdi_mod();
#endif
        public static Int16 Choose_PDI_Mod()
        {
            SelectSharedMemory();
            return _pdi_choose_pdi_mod();
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_add_pdi_mod")]
        private static extern Int16 _pdi_add_pdi_mod(string prompt, Int16 nType, string defResponse);
#endif
        public static Int16 Add_PDI_Mod(string prompt, Int16 nType, string defResponse)
        {
            SelectSharedMemory();
            return _pdi_add_pdi_mod(prompt, nType, defResponse);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_display_pdi_mod")]
        private static extern void _pdi_display_pdi_mod();
#endif
        public static void Display_PDI_Mod()
        {
            SelectSharedMemory();
            _pdi_display_pdi_mod();
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_finish_pdi_mod")]
        private static extern void _pdi_finish_pdi_mod();
#endif
        public static void Finish_PDI_Mod()
        {
            SelectSharedMemory();
            _pdi_finish_pdi_mod();
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_mc_get_pdi_mod_value")]
        private static extern bool _pdi_get_pdi_mod_value(Int16 modNum, out string arg);
#endif
        /// <summary>
        /// The out string is marshalled straight from native memory, with no buffer set up in
        /// managed code.
        /// </summary>
        public static bool Get_PDI_Mod_Value(Int16 modNum, out string arg)
        {
            SelectSharedMemory();
            return _pdi_get_pdi_mod_value(modNum, out arg);
        }
        #endregion

        #region Turning

#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_offset_surface")]
        private static extern bool _pdi_get_offset_surface(ref ehead hdrHead, out Int32 surfEnt, out double offset, out disp_params dparams);
#endif
        public static bool Get_Offset_Surface(ehead hdrHead, out Int32 surfEnt, out double offset, out disp_params dparams)
        {
            SelectSharedMemory();
            return _pdi_get_offset_surface(ref hdrHead, out surfEnt, out offset, out dparams);
        }
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint = "_pdi_put_offset_surface")]
        private static extern Int32 _pdi_put_offset_surface(Int32 entno, ref ehead hdrHead, Int32 surfEnt, double offset, ref disp_params dparams);
#endif
        public static Int32 Put_Offset_Surface(Int32 entno, ehead hdrHead, Int32 surfEnt, double offset, disp_params dparams)
        {
            SelectSharedMemory();
            return _pdi_put_offset_surface(entno, ref hdrHead, surfEnt, offset, ref dparams);
        }
#if PDIMANAGED_DLL
		[DllImport("pdimanaged.dll", EntryPoint = "_pdi_get_surf_extension")]
		private static extern bool _pdi_get_surf_extension(ref ehead hdrHead, out bool extended, out double UMin, out double UMax, out double VMin, out double VMax);
#endif
		public static bool Get_Surf_Extensions(ehead hdrHead, out bool extended, out double UMin, out double UMax, out double VMin, out double VMax)
		{
			SelectSharedMemory();
			return _pdi_get_surf_extension(ref hdrHead, out extended, out UMin, out UMax, out VMin, out VMax);
        }
        #endregion
        #region Strings in gd
#if PDIMANAGED_DLL
        [DllImport("pdimanaged.dll", EntryPoint="_pdi_add_string_buffer")]
	      private static extern bool _pdi_add_string_buffer(Int16 vmGD, Int16 nRecords, Int16 nKey, string PCIString, Int16 gdType);
#endif
	    public static bool Add_String_Buffer(short vmGD, short nRecords, short nKey, string PCIString, short gdType)
	    {
		    SelectSharedMemory();
		    return _pdi_add_string_buffer(vmGD, nRecords, nKey, PCIString, gdType);
	    }       

        #endregion
    }
    /// <summary>
    /// The field layout follows the native struct in declaration order. Do not reorder or add
    /// fields.
    /// </summary>
    public struct dlist
    {
       private IntPtr p;
       public IntPtr memptr;
       public Int16 maxpnt;
       public Int16 vfh;
       public Int16 vfnum;
       /// <summary>
       /// When the pointer is zero, a default port_exts is returned instead of reading memory.
       /// Otherwise a fresh copy is marshalled from native memory on every get, so changes to the
       /// returned value are not written back.
       /// </summary>
       public port_exts P
       {
           get
           {
               if (p == IntPtr.Zero)
               {
                   return new port_exts();
               }
               return (port_exts)Marshal.PtrToStructure(p, typeof(port_exts)); ;
           }
       }
    }
    #endregion

}
