/*
 * Defines short integer codes for tool categories, the tool types within each category, insert
 * shapes, hand of tool, units and spindle direction. The type codes start again at 0 in each
 * category, so a type value only has meaning together with its category code.
 */
namespace MidaNia.Data.External.Translator
{
	public class TsConstants
	{
		/// <summary>
		/// The category code decides which of the three type lists below applies.
		/// </summary>
		public const short TL_CAT_MILL  = 0;
		public const short TL_CAT_TURN  = 1;
		public const short TL_CAT_HOLE  = 2;


		// ******** Mill Tool Types
		public const short TL_MILL_TYPE_ENDMILL  = 0;
		public const short TL_MILL_TYPE_BULLNOSE  = 1 ;   
		public const short TL_MILL_TYPE_BALLNOSE  = 2 ;   
		public const short TL_MILL_TYPE_SLOT_DRILL  = 3   ;
		public const short TL_MILL_TYPE_TAPER  = 4  ;
		public const short TL_MILL_TYPE_FACEMILL  = 5      ;
		public const short TL_MILL_TYPE_TSLOT  = 6     ;
		public const short TL_MILL_TYPE_LOLLIPOP  = 7    ;
		public const short TL_MILL_TYPE_THREADMILL  = 8;

		// ******** Turn Types
		public const short TL_TURN_TYPE_TURN  = 0   ;  
		/// <summary>
		/// Turn bore (1) and hole bore (3) belong to separate lists, so type codes must be compared
		/// within one category only.
		/// </summary>
		public const short TL_TURN_TYPE_BORE  = 1 ;
		public const short TL_TURN_TYPE_INT_GROVE  = 2    ;
		public const short TL_TURN_TYPE_EXT_GROVE  = 3   ;  
		public const short TL_TURN_TYPE_INT_PARTING  = 4  ; 
		public const short TL_TURN_TYPE_EXT_PARTING  = 5  ; 
		public const short TL_TURN_TYPE_INT_THREAD  = 6   ; 
		public const short TL_TURN_TYPE_EXT_THREAD  = 7   ; 

		// ******** Hole Types
		public const short TL_HOLE_TYPE_DRILL  = 0   ;   
		public const short TL_HOLE_TYPE_REAM  = 1  ;
		public const short TL_HOLE_TYPE_TAP  = 2  ;  
		public const short TL_HOLE_TYPE_BORE  = 3  ; 
		public const short TL_HOLE_TYPE_COUNTERSINK  = 4   ;
		public const short TL_HOLE_TYPE_CENTRE_DRILL  = 5   ;
		public const short TL_HOLE_TYPE_SPOT_DRILL  = 6    ;
		public const short TL_HOLE_TYPE_BACK_BORE  = 7  ;

		/// <summary>
		/// 0 means no insert shape. The shapes are numbered 1 to 16 in the letter order of their
		/// names.
		/// </summary>
		public const short TL_INS_SYMBOL_NONE  = 0  ;
		public const short TL_INS_SYMBOL_A_85_PARALLELOGRAM   = 1   ;
		public const short TL_INS_SYMBOL_B_82_PARALLELOGRAM   = 2   ;
		public const short TL_INS_SYMBOL_C_80_RHOMBIC   = 3   ;
		public const short TL_INS_SYMBOL_D_55_RHOMBIC   = 4   ;
		public const short TL_INS_SYMBOL_E_75_RHOMBIC   = 5   ;
		public const short TL_INS_SYMBOL_H_HEXAGONAL   = 6   ;
		public const short TL_INS_SYMBOL_K_55_PARALLELOGRAM   = 7   ;
		public const short TL_INS_SYMBOL_L_RECTANGULAR   = 8   ;
		public const short TL_INS_SYMBOL_M_86_RHOMBIC   = 9   ;
		public const short TL_INS_SYMBOL_O_OCTAGONAL   = 10   ;
		public const short TL_INS_SYMBOL_P_PENTAGONAL   = 11   ;
		public const short TL_INS_SYMBOL_R_ROUND   = 12   ;
		public const short TL_INS_SYMBOL_S_SQUARE   = 13 ;
		public const short TL_INS_SYMBOL_T_TRIANGULAR   = 14   ;
		public const short TL_INS_SYMBOL_V_35_RHOMBIC   = 15   ;
		public const short TL_INS_SYMBOL_W_80_HEXAGONAL   = 16   ;

		/// <summary>
		/// Hand of tool is coded as right 0 and left 1.
		/// </summary>
		public const short TL_HOT_RIGHT_HANDED  = 0   ;
		public const short TL_HOT_LEFT_HANDED  = 1   ;

		/// <summary>
		/// These codes give inches 0 and millimetres 1, the reverse of the ToolingUnits enum where
		/// Millimetres is 0 and Inches is 1. Convert between them by name, because casting one to
		/// the other swaps the units.
		/// </summary>
		public const short TL_UNITS_INCHES  = 0  ;
		public const short TL_UNITS_MILLIMETRES = 1    ;

		/// <summary>
		/// Spindle direction is coded as clockwise 0 and counterclockwise 1.
		/// </summary>
		public const short MNT_SDIR_CLOCKWISE     = 0  ;
  		public const short MNT_SDIR_COUNTERCLOCKWISE   = 1    ;


	}

	
}
