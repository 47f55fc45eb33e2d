using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace PDINet
{
    /// <summary>
    /// Field order, types and widths mirror a native record byte for byte; inserting, removing or
    /// reordering a field or changing short/int/UInt16 shifts every later offset.
    /// </summary>
    public struct turret_info
    {
        public point cp;
        public double xyfeed;
        public double zfeed;
        public double speed;
        public double toolrad;
        public short display;
        public int toolno, begin, end;
        public short cut_type, spare;
        public int start_ent;
        public int current_cpl;
        public int current_cpl_smart;
        public float mc_time;
        public int scratch_cpl;
        public int scratch_cpl_smart;

        
        /// <summary>
        /// Spindle and travel-path fields sit mid-struct, so new fields belong where the native
        /// layout has them, not at the end.
        /// </summary>
        public short nSpindleId;                    /*spindle ID if this is a sub spindle setup*/
        public short bMCCoordInput;                 /*flag that the move generation functions contain machine coordinates*/
        public point ptTPStart;						/*X Axis travel path start point*/
        public point ptTPEnd;						/*X Axis travel path end point*/
        public short bUseSafeStart;					/*flag that we have to go to safe start in order to avoid tooling in the sub spindle setup*/

        public point ptTPStartInitial;				/*X Axis travel path start point*/ 
        public point ptTPEndInitial;					/*X Axis travel path end point*/
        public short bUseSafeStartInitial;			/*flag that we have to go to safe start in order to avoid tooling in machine setup*/

        public point ptTPStartSubSpindle;
        public point ptTPEndSubSpindle;

        public point ptTPStartInitialSubSpindle;
        public point ptTPEndInitialSubSpindle;

        public point home, tool, max_ext, min_ext;
        public double max_xyfeed, max_zfeed, max_speed, tc_dwell, max_rapid;
        public double zclear, zinit;
        public short view;
        public double tol;
        public short units;
        public dlist dl;
        /// <summary>
        /// Marshalled as a fixed 14-char inline buffer; longer names are cut off and the last slot
        /// is kept for the terminator.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 14)]
        public String name;
        public Int32 tur_type;
        public short layer, colour;
        public technology tech;
        public int initial_cpl;
        public short tflags;
        public short rot_axis, plane_switch;    /*rotational axis about which part rotates, element of axis_number,plane identifiers*/
        public mach_coords mc;
        public mach_coords mc_smart;
        /// <summary>
        /// One bit per axis, at most 16 axes fit in UInt16.
        /// </summary>
        public UInt16 valid_axes;                     /*bitmask representing axes that could possibly output data*/
        public short toolclass;                 /*tool class requested*/
        public int toollist;
        /// <summary>
        /// ByValArray requires exactly 6 elements on marshal; allocate new short[6] before passing,
        /// since a null or wrong-length array will not marshal.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 6)]
        public short[] link_axes;           /*axes which will always move together*/
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 6)]
        public short[] slaved_axes;					/*axes which will move together from one fill cycle to the next*/
        public UInt16 angle_flag;					/*flag indicating if zaxis angle must be added to the drive angle*/
        public double drive_ang, overpass_ang, xaxis_ang, zaxis_ang; /*the drive axis angle,the overpass angle,x axis angle and z axis angle*/
        public short tool_set_point;					 /*point on tool that you set the relevant scribe point*/
        public UInt16 axes_mask;
        public int unwrap_cpl;
        public double max_afeed;
        public int machine_cpl;
        public double tech_factor;
        public point safe;
        public short load_points;				/*flag saying whether load/unload points are being changed*/
        public double zsepr, xsepr;

        public UInt16 fuCSS;
        public UInt16 fuPriority;

        public short nDefaultSpindleId;				/*default spindle to be used on machine for this setup*/

        /// <summary>
        /// Must hold exactly 4 points when passed to native code; a default struct has this array
        /// null.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 4)]
        public point[] gauge_datum;

        public double rIndexTimePerStation;

        public Int32 nTurretType;
        
        public short nStations;
        public Int32 nMoveHome;
        public Int32 nMoveIndex;
        public Int32 nMoveAngular;
        public Int32 nPositional;
      
        public short mc_cpl_output;

        public Int32 nResetRotaryDatum;
        public short bRotateToFaceSpindle;

        /// <summary>
        /// Two fixed park entries, paired by index with rAnglePark; both arrays need length 2
        /// before marshalling.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2)]
        public point[] ptPark;

        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 2)]
        public double[] rAnglePark;

        /// <summary>
        /// Inline 256-char buffer, so this one field adds a large fixed block to the struct size;
        /// text beyond 255 chars is truncated.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szHolderType;
    }
}
