using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Text;

namespace PDINet
{

/// <summary>
/// PDI Class
///
/// This class provides access to the classic PDI API and shuld really only be used by
/// developers as an indication on how to create plugins with Obtavex
///
/// </summary>

public partial class PDI
	{

///
///	The definitions below are macro functions, that discreetly
/// perform small specific tasks
///
///
///  ASWAP (a, b)
///  AVERAGE (a, b)
///  BETWEEN (n, l, u, t)
///  DSWAP (a, b)
///  DTOR (d)
///  EVEN (i)
///  MAX (a,b)
///  MIN (a,b)
///  ODD (i)
///  NEARLY (a,b)
///  ROUGHLY (a,b,c)
///  PSWAP (a,b)
///  QUANTIZE (v, t)
///  RTOD (d)
///  SSWAP (a, b)
///  SWAP_DIR (dir)
///  TOOLCHANGE (MacroNum)
///
/// 	*************
///   FUNCTIONS *
///  *************
///
/// 	Feedback			Feedback Function
/// 	Valid				Valid Function
/// 	End					End Function
/// 	Init_Header			Initialise Header Structure Function
///  Put_Header			Put Header Structure Function
/// 	Put_Line			Put Line Structure Function
/// 	Dist_XY				Calculate XY Distance Function
/// 	Dist_XYZ			Calculate XYZ Distance Function
/// 	Dist2_XY			Calculate XY Distance Squared Function
/// 	Dist2_XYZ			Calculate XYZ Distance Squared Function
/// 	Dist_Pnt_Line		Distance from Point to Line Function
/// 	Dircos				Direction Cosines of Line Function
/// 	Dl_Add_Arc			Add Arc to Display List Function
/// 	Dl_Add_Entity		Add Entity to Display List Function
/// 	Dl_Add_Line			Add Line to Display List Function
/// 	Dl_Add_Vector		Add Vector to Display List Function
/// 	Dl_Attach_Cur		Attach Current Display List	Function
/// 	Dl_Close			Close Display List Function
/// 	Dl_Create_Entities	DL Create Entities Function
/// 	Dl_Detach_Cur		Detach Current Display List Function
/// 	Dl_Draw				DL Draw Function
/// 	Dl_Get_Entity		Get Entity from Display List Function
/// 	Dl_Get_Tool			Get Tool from Display List Function
/// 	Dl_Get_Vector		Get Vector from Display List Function
/// 	Dl_Init				Initialise Display List Function
/// 	Dl_Raster			DL Raster Function
/// 	Dl_ReRaster			DL Re-Raster Function
/// 	Delete_PCI_Variable	Delete PCI Variable Function
/// 	Read_PCI_Variable	Read PCI Variable Function
/// 	Get_Modifier_Modal_Name	Get Modal Name from Modifier ID Function
/// 	Write_PCI_Variable	Write PCI Variable Function
/// 	Arc_Transform		Transform an Arc Function
/// 	ZRot_Matrix			Create ZRotation Matrix Function
/// 	Get_Header			Get Header Structure Function
/// 	Put_Arc				Put Arc Structure Function
/// 	Get_Trans_Mat		Get Transformation Matrix from Entity Function
/// 	Get_CPL_Mat			Get CPL Matrix from Entity Function
/// 	Get_Matrix			Get Matrix Structure Function
/// 	Clr_Matrix			Clear Matrix Structure to Zero Function
/// 	Convert_Coords		Convert Coordinates Function
/// 	Get_Arc				Get Arc Structure Function
/// 	Cross_Product		Cross Product Function
/// 	Display_Coords		Display Coordinates Function
/// 	Dot					Dot Product Function
/// 	Get_CPL				Get CPL Structure Function
/// 	Eq_Matrix			Test for Matrix Equality Function
/// 	Inv_Matrix			Matrix Inverse Function
/// 	LA_Intof_2D			Line-Arc Intersection 2D Function
/// 	LL_Intof_2D			Line-Line Intersection 2D Function
/// 	LL_Intof_3D			Line-Line Intersection 3D Function
/// 	Delete_Entity		Delete Entity from Database Function
/// 	Enable_Redraw		Enable Redaw Function
/// 	Find_Colour_From_RGB	Find Colour From RGB Function
/// 	Find_RGB_From_Colour	Find RGB From Colour Function
/// 	Get_Layer_Name		Get Layer Name Function
/// 	Get_Layer_Number	Get Layer Number Function
/// 	Get_LCF				Get Layer, Colour and Font Function
/// 	Get_Num_Ents		Get Number of Entities Function
/// 	Get_Pams_Info		Get PAMS Information
/// 	Get_Short_FileName	Get Short File Name Function
/// 	Get_User_Name		Get User Name Function
///  Get_VRec			Get Vector Record Function
/// 	Layer_Name_Exists	Layer Name Existance Function
/// 	Modification_Number	Modification Number Function
/// 	Regen_Entity		Regenerate Entity Function
/// 	Select_Orientation	Select Orientation Function
/// 	Set_Layer_Name		Set Layer Name Function
/// 	Set_LCF				Set Layer, Colour and Font Function
/// 	Set_Part_Info		Set Part Information Function
/// 	VM_Open				Initialise Vector Memory Buffer Function
///  VM_Put				Put to Vector Memory Buffer Function
///  VM_Get				Get from Vector Memory Buffer Function
///  VM_Ins				Insert into Vector Memory Buffer Function
///  VM_Get_Num_Els		Get Number of Elements in Vector Memory
///  VM_Erase			Erase Vector Memory Buffer Function
///  VM_Del				Delete from Vector Memory Buffer Function
///  List_Open_VM		List Open Vector Memories Function
///  VM_Close			Close Vector Memory Buffer Function
///  VM_Swap				Swap Vector Memory Buffers Function
/// 	AA_Intof_2D			Arc-Arc Intersection 2D Function
/// 	Put_Contin			Put Continuation Structure Function
/// 	Put_CPL				Put CPL Entity Function
/// 	Put_Matrix			Put Matrix Structure Function
/// 	Put_Point			Put Point Structure Function
/// 	Put_Text			Put Text Structure Function
/// 	Select_CPL			Select CPL Function
/// 	Get_Line			Get Line Structure Function
/// 	Get_Point			Get Point Structure Function
/// 	Get_Text			Get Text Structure Function
/// 	Mul_Matrix			Matrix Multiplcation Function
/// 	Normalise_Arc		Normalise Arc Function
/// 	Set_CPL_Info		Set CPL Information (Z Depth)
/// 	Trans_Point			Transform Point Function
/// 	Transform			Transform Function
/// 	Xrot_Matrix			X Rotation Matrix Function
/// 	Yrot_Matrix			Y Rotation Matrix Function
///
/// 	***************************
///		EXIT FORM MACRO FUNCTIONS *
/// ***************************
///
/// 	Browse_File			Exit Form Browse File Macro Function
/// 	Choose_List			Exit Form Choose List from Two Macro Function
/// 	Debug				Exit Form Debug Macro Function
/// 	Error				Exit Form Error Macro Function
/// 	Get_User_Mod		Exit Form Get User Modification Macro Function
/// 	Get_Group			Exit Form Get Group Macro Function
/// 	Help				Exit Form Help Macro Function
/// 	Help_Box			Exit Form Help Box Macro Function
/// 	Message_Box			Exit Form Message Box Macro Function
/// 	Selection_List		Exit Form Selection List Macro Function
/// 	Text_Window			Exit Form Text Window Macro Function
///
/// 	*****************************
///		DIGITAL ATTRIBUTES FUNCTIONS *
/// *****************************
///
/// 	Init_Attribute		Initialise Double Attribute Header
/// 	Put_Attribute		Put Attribute Header Function
/// 	Get_Attribute		Get Attribute Header Function
/// 	Put_Attribute_El
/// 	Get_Attribute_El
/// 	Close_Attribute		Close Double Attribute Header Function
///
/// 	**************************
/// 	BREP RELATED FUNCTIONS   *
/// 	**************************
///
/// 	Body_Get_Faces
/// 	Get_Geometry_Type
/// 	Get_Geometry_Arc
/// 	Get_Geometry_Conic
/// 	Get_Geometry_Extents
/// 	Get_Geometry_Line
/// 	Get_Geometry_Plane
/// 	Get_Geometry_Sphere
/// 	Get_Geometry_Torus
/// 	Get_Geometry_Vertex
/// 	Edge_Get_Vertices
/// 	Face_Get_Loops
/// 	Get_Topology_Type
/// 	Is_Loop_External
/// 	Loop_Get_Edges
/// 	Topology_Get_Parents
/// 	Load_BREP
/// 	Unload_BREP
///
///  *****************
///		VISUAL FUNCTIONS *
///  *****************
///
/// 	Clear_Highlight
/// 	Draw_Arrow
/// 	Draw_Cross
/// 	Draw_Cursor
/// 	Draw_Entity
/// 	Draw_XOR_Line
/// 	Draw_XOR_Vector_Array
/// 	Find_Entity_From_Pos
/// 	Get_Port_Info
/// 	Get_Screen_Extents
/// 	Is_Vis_Lay
/// 	Screen_Draw_Line
/// 	Set_Port_Extents
/// 	Set_System_To_View
///
///  ****************
///		P.A.M.S FUNCTIONS *
///  ****************
///
/// 	Add_Command
/// 	Add_EntName_Buffer
/// 	Add_EntName_Topology_Buffer
/// 	Add_EntNo_Buffer
/// 	Add_EntNo_Topology_Buffer
/// 	Change_To_Design
/// 	Change_To_Manufacture
/// 	Restart
///
///  ****************
///		OBSOLETE/OBSCURE*
///  ****************
///
/// 	Init_Dig_Buffer
/// 	Init_PAMS_Command_SW
/// 	Execute_PAMS_Mods
/// 	Execute_PAMS_Command
///
///	These next fucntions are obsolete, due to the fact
/// that the PAMS2 object model is now available, and far easier to
/// use than the PAMS1 equivilents defined below.
///
/// While discouraged in general - support for them has been kept in
/// the interface DLL. This means that no new issues should be encountered
/// with older plugins.

		/// <summary>
		/// Swap two arc structures.
		/// </summary>
		public static void ASWAP(ref arc a, ref arc b)
			{
			// These are value-type structures, so the swap copies the data rather than exchanging
			// references.
			var c = a;
			a = b;
			b = c;
			}

		/// <summary>
		/// Returns the average of 2 numbers.
		/// </summary>
		public static double AVERAGE (double a, double b)
			{
			// For example, 3 and 8 give 5.5. The sum is formed first, so two values near
			// double.MaxValue overflow to infinity.
			return 0.5 * (a + b);
			}

		/// <summary>
		/// Check to see if the value of n is between the values of l and u (with a tollerance of t).
		/// </summary>
		public static bool BETWEEN (double n, double l, double u, double t)
			{
			// The bounds may be given in either order, and t widens the range at both ends. For
			// example, n = 10.05, l = 10, u = 0 and t = 0.1 is true.
			return (n >= MIN(l,u) - t) && (n <= MAX(l,u) + t);
			}

		/// <summary>
		/// Swaps two double values.
		/// </summary>
		public static void DSWAP (ref double a, ref double b)
			{
			var c = a;
			a = b;
			b = c;
			}

		/// <summary>
		/// Degrees to radians conversion factor.
		/// </summary>
		public static  double DTOR (double a)
			{
			// For example, 180 degrees gives Math.PI and 90 gives about 1.5708.
			return a * Math.PI / 180;
			}

		/// <summary>
		/// Return if an interger value is even.
		/// </summary>
		public static bool Even (int i)
			{
			// Even is defined as the negation of ODD, so negative values behave the same way.
			return !ODD(i);
			}

		/// <summary>
		/// Return the maximum of two values.
		/// </summary>
		public static double MAX (double a, double b)
			{
			return (a > b) ? a : b;
			}

		/// <summary>
		/// Return the minimum of two values.
		/// </summary>
		public static double MIN (double a, double b)
			{
			return (a < b) ? a : b;
			}

		/// <summary>
		/// Return if an integer value is odd.
		/// </summary>
		public static bool ODD (int i)
			{
	 		// In C#, % keeps the sign of the dividend, so -3 % 2 is -1. Testing against zero
	 		// therefore also handles negative values.
	 		return (i % 2) != 0;
			}

		/// <summary>
		/// Test if two double numbers are equal, within a small tolerance.
		/// </summary>
		public static bool Nearly (double a, double b)
			{
			// The comparison is strict: a difference exactly equal to CALCERR counts as not equal.
			return Math.Abs(a - b) < CALCERR;
			}

		/// <summary>
		/// Test if two double numbers are equal within a given tolerance.
		/// </summary>
		public static bool Roughly (double a, double b, double c)
			{
			// The comparison is strict, so a tolerance c of zero or less never reports equality.
			return Math.Abs(a - b) < c;
			}

		/// <summary>
		/// Swap two point structures
		/// </summary>
		public static void PSWAP (ref point a, ref point b)
			{
			var c = a;
			a = b;
			b = c;
			}

		/// <summary>
		///	Quantises a number within a given tolerance.
		/// </summary>
		public static void QUANTIZE (ref double v, double t)
			{
			v /= t;
			// Rounds v to the nearest multiple of t, with halves rounded away from zero. For
			// example, v = 0.37 and t = 0.25 gives 1.48, then 1, then 0.25, and v = -0.37 gives
			// -0.25. A t of zero produces NaN.
			v  = t * ((v < 0) ? Math.Ceiling(v - 0.5) : Math.Floor(v + 0.5));
			}

		/// <summary>
		/// Radians to degrees conversion factor.
		/// </summary>
		public static  double RTOD (double a)
			{
			// For example, Math.PI gives 180 and 1 radian gives about 57.2958.
			return a * 180 / Math.PI;
			}

		/// <summary>
		/// Swap two short values.
		/// </summary>
		public static void SSWAP (ref short a, ref short b)
			{
			var c = a;
			a = b;
			b = c;
			}

		/// <summary>
		/// Retrun the inverse direction.
		/// </summary>
		public static short SWAP_DIR (Direction dir)
			{
			// Any value other than ANTICLOCKWISE, including CLOCKWISE, maps to ANTICLOCKWISE. The
			// result is returned as a short, not as a Direction.
			return (dir == Direction.ANTICLOCKWISE) ? (Int16)Direction.CLOCKWISE : (Int16)Direction.ANTICLOCKWISE;
			}

		/// <summary>
		/// Function to detect OMs inserted via the editor (Must be modified for different Editor Verb/Nouns).
		/// </summary>
		public static bool TOOLCHANGE (short MacroNum)
			{
			// Both ends of the 199 to 215 range are included, and 225 is the only value accepted
			// outside it.
			return ((MacroNum >= 199 && MacroNum <= 215) || (MacroNum == 225));
			}

		////////////////////////////////////////////////////////////////

		/// <summary>
		/// Check is a plugin DLL isactive.
		/// </summary>
		public static bool IsActive ()
			{
			// A plugin counts as active only once Valid_Plugin has stored a non-zero name pointer.
			return (SharedMemoryName != System.IntPtr.Zero);
			}

		/// <summary>
		/// Display feedback text in the Feedback box.
		/// </summary>
		public static short Feedback(string text, params Object[] args)
			{
			// Every wrapper selects this plugin's shared memory before calling into the host. This
			// makes the native call act on this plugin's block rather than on whichever block was
			// selected last.
			SelectSharedMemory();
			// The text is a composite format string, so literal braces must be doubled ("{{"). A
			// text such as "Done {0}" with no args throws FormatException.
			return _pdi_feedback (String.Format(text, args));
			}

		/// <summary>
		/// Get CPL information.
		/// </summary>
		public static int Get_CPL_Info (ref double zDepth)
			{
			SelectSharedMemory();
			return _pdi_get_cpl_info (ref zDepth);
			}

		/// <summary>
		/// Function to signal the DLL is valid for use (Must Call ONLY Once).
		/// </summary>
		public static void Valid ()
			{
			// Declares the plugin valid without setting up named shared memory. SharedMemoryName
			// stays zero, so IsActive returns false after this call.
			_pdi_valid ();
			}
		public static void Valid_Plugin (string PluginName)
			{
			// Keeps an unmanaged ANSI copy of the plugin name for the whole run. IsActive tests
			// this pointer and End frees it. The shared memory block must be initialised under
			// this name before the plugin is declared valid, because every later wrapper selects
			// that block first.
			SharedMemoryName = Marshal.StringToHGlobalAnsi(PluginName);
			_pdi_InitPluginSharedMemory(SharedMemoryName);
			_pdi_valid_plugin(SharedMemoryName);
			}

		/// <summary>
		/// End operation of a plugin.
		/// </summary>
		public static void End(EndCode code)
			{
			// The plugin's shared memory must still be selected when the host is told the plugin
			// has ended. The block is removed only after this call.
			SelectSharedMemory();
			_pdi_end (code);
			
			//
			// This is specific to .NET plugins. As this DLL interface module 
			// must be reloaded each time a plugin is run, we need to remove 
			// the shared memory used by the plugin from the system
			//
			EdgeKrnl_RemoveCurrentPluginSharedMemory();
			
			//
			// If it was created, free the shared memory address from Valid_Plugin
			//
			if (SharedMemoryName != IntPtr.Zero)
				Marshal.FreeHGlobal(SharedMemoryName);
			}

		/// <summary>
		/// Initialise header structure.
		/// </summary>
		public static void Init_Header (out ehead h , Entities entType , short layer , Colour colour , Font font , short entNoMat)
			{
			SelectSharedMemory();
			// The enumeration values are narrowed to 16-bit integers for the native call. An enum
			// value outside the short range would be truncated.
			_pdi_init_header (out h, (Int16)entType, layer, (Int16)colour , (Int16)font, entNoMat);
			}
		

		/// <summary>
		/// Put header structure.
		/// </summary>
		public static void Put_Header (int entno, ehead h)
			{
			SelectSharedMemory();
			// The header is a by-value parameter, so the host receives the address of a copy.
			// Changes it makes are not seen by the caller.
			_pdi_put_header (entno, ref h);
			}

		/// <summary>
		/// Put a line.
		/// </summary>
		public static int Put_Line (int entno, ehead h, line l)
			{
			SelectSharedMemory();
			// The header and line are copies of the caller's values, so only the return value
			// reports what the host did.
			return _pdi_put_line (entno, ref h, ref l);
			}
		

		/// <summary>
		/// Calculate the distance between two points in XY.
		/// </summary>
		public static double Dist_XY (point pt1, point pt2)
			{
			SelectSharedMemory();
			return _pdi_dist_xy (ref pt1, ref pt2);
			}

		/// <summary>
		/// Calculate the distance between two points in XYZ.
		/// </summary>
		public static double Dist_XYZ (point pt1, point pt2)
			{
			SelectSharedMemory();
			return _pdi_dist_xyz (ref pt1, ref pt2);
            }

		/// <summary>
		/// Calculate the distance between two points in XY squared (saves processing time).
		/// </summary>
		public static double Dist2_XY(point pt1, point pt2)
			{
			SelectSharedMemory();
			return _pdi_dist2_xy (ref pt1, ref pt2);
			}

		/// <summary>
		/// Calculate the distance between two points in XYZ squared (saves processing time).
		/// </summary>
		public static double Dist2_XYZ(point pt1, point pt2)
			{
			SelectSharedMemory();
			return _pdi_dist2_xyz (ref pt1, ref pt2);
			}

		/// <summary>
		/// Find the distance between a point and a line.
		/// </summary>
		public static double Dist_Pnt_Line(line l, point p, out point ptIntersect)
			{
			SelectSharedMemory();
			return _pdi_dist_pnt_line (ref l, ref p, out ptIntersect);
			}

		/// <summary>
		/// Calculate the Xcos the Ycos and Angle in degrees.
		/// </summary>
		public static double Dircos(double xIncr, double yIncr, out double angle)
			{
			SelectSharedMemory();
			return _pdi_dircos (xIncr, yIncr, out angle);
			}

		/// <summary>
		/// Add an arc to a display list.
		/// </summary>
		public static bool Dl_Add_Arc (int dList, Colour colour, Font font, arc parc, matrix pmatArc, matrix pmatTransform)
			{
			SelectSharedMemory();
			return _pdi_dl_add_arc (dList, colour, font, ref parc, ref pmatArc, ref pmatTransform);
			}

		/// <summary>
		/// Add an entity to a display list.
		/// </summary>
		public static bool Dl_Add_Entity (int dList, Colour colour, Font font, int entNo)
			{
			SelectSharedMemory();
			return _pdi_dl_add_entity (dList, colour, font, entNo);
			}
		
		/// <summary>
		///  Add a line to a display list.
		/// </summary>
		public static bool Dl_Add_Line (int dList, Colour colour, Font font, line plin, matrix pmatTransform)
			{
			SelectSharedMemory();
			return _pdi_dl_add_line (dList, colour, font, ref plin, ref pmatTransform);
			}

		/// <summary>
		/// Add a vector to a display list.
		/// </summary>
		public static bool Dl_Add_Vector (int dList, Colour colour, Font font, vector pVector, matrix pmatTransform)
			{
			SelectSharedMemory();
			return _pdi_dl_add_vector (dList, colour, font, ref pVector, ref pmatTransform);
			}

		/// <summary>
		/// Attach (Make current) a display list.
		/// </summary>
		public static bool Dl_Attach_Cur (int dList)
			{
			SelectSharedMemory();
			return _pdi_dl_attach_cur (dList);
			}

		/// <summary>
		/// Close a display list.
		/// </summary>
		public static bool Dl_Close (int dList)
			{
			SelectSharedMemory();
			return _pdi_dl_close (dList);
			}

		/// <summary>
		/// Create a level 2 display list from a layer.
		/// </summary>
		public static bool Dl_Create_Entities (int dList, short layer)
			{
			SelectSharedMemory();
			return _pdi_dl_create_entities (dList, layer);
			}

		/// <summary>
		/// Detach the current display list.
		/// </summary>
		public static bool Dl_Detach_Cur ()
			{
			SelectSharedMemory();
			return _pdi_dl_detach_cur ();
			}

		/// <summary>
		/// Draw a display list to a given point, specifying vector caching.
		/// </summary>
		public static bool Dl_Draw (int dList, point pptOffset, bool flushVectors)
			{
			SelectSharedMemory();
			// flushVectors decides whether cached vectors are flushed while the list is drawn at
			// the given offset.
			return _pdi_dl_draw (dList, ref pptOffset, flushVectors);
			}

		/// <summary>
		/// Get an entity from a display list, given an index.
		/// </summary>
		public static bool Dl_Get_Entity (int dList, out dl_entity_info entityinfo, out matrix pmatMatrix, short index)
			{
			SelectSharedMemory();
			return _pdi_dl_get_entity (dList, out entityinfo, out pmatMatrix, index);
			}

		/// <summary>
		/// Get the tool (vectors only) associated with an entity in a display list (The Display List should be attached).
		/// </summary>
		public static bool Dl_Get_Tool (int entNo, Entities type, out int dl)
			{
			// The display list should be attached before this call. The handle of the tool display
			// list is returned through dl.
			SelectSharedMemory();
			return _pdi_dl_get_tool (entNo, type, out dl);
			}

		/// <summary>
		/// Get a vector from a display list, given an index.
		/// </summary>
		public static bool Dl_Get_Vector (int dl, out vector v, out short col, out short font, int index)
			{
			SelectSharedMemory();
			return _pdi_dl_get_vector (dl, out v, out col, out font, index);
			}

		/// <summary>
		///  Initialise a display list and attach it.
		/// </summary>
		public static int Dl_Init (Dl_Control control, ushort display)
			{
			SelectSharedMemory();
			// The control value is passed to the host as a 16-bit integer. The return value is the
			// handle of the display list, which this call also attaches.
			return _pdi_dl_init ((Int16)control, display);
			}

		/// <summary>
		/// Get a layer from a point on the current Display List.
		/// </summary>
		public static short Dl_Raster (int dList, point pptPoint)
			{
			SelectSharedMemory();
			return _pdi_dl_raster (dList, ref pptPoint);
			}

		/// <summary>
		/// Transform a display list.
		/// </summary>
		public static bool Dl_ReRaster (int dList, matrix pmatTransform)
			{
			SelectSharedMemory();
			return _pdi_dl_re_raster (dList, ref pmatTransform);
			}

		/// <summary>
		/// Delete a PCI variable.
		/// </summary>
		public static bool Delete_PCI_Variable (string variableName)
			{
			SelectSharedMemory();
			return _pdi_delete_pci_variable (variableName);
			}

		/// <summary>
		/// Get the contents of a PCI variable.
		/// </summary>
		public static bool Read_PCI_Variable (ref param_var pvarRead)
			{
			SelectSharedMemory();
			return _pdi_read_pci_variable (ref pvarRead);
			}

		/// <summary>
		/// Get the name of a modal string.
		/// </summary>
		public static bool Get_Modifier_Modal_Name (short verbID, short nounID, short modifierID, ref string ModalName)
			{
			SelectSharedMemory();
			// The StringBuilder capacity sets the size of the buffer the host writes into, here
			// 260 characters. The name is copied out whatever the host returns.
			var temp = new StringBuilder(260);
			var bOK  = _pdi_get_modifier_modal_name (verbID, nounID, modifierID, temp);
			ModalName = temp.ToString();
			return bOK;
			}

		/// <summary>
		/// Set the contents of a PCI variable.
		/// </summary>
		public static bool Write_PCI_Variable (param_var pvarWrite)
			{
			SelectSharedMemory();
			return _pdi_write_pci_variable (ref pvarWrite);
			}

		/// <summary>
		/// Transform an arc.
		/// </summary>
		public static bool Arc_Transform (ref arc Arc,  matrix matTrans,  ref point ptStart,  ref point ptEnd,  ref Direction direction)
			{
			SelectSharedMemory();
			// The arc, both end points and the direction are all updated in place. The matrix is a
			// copy.
			return _pdi_arc_transform (ref Arc, ref matTrans, ref ptStart, ref ptEnd, ref direction);
			}

		/// <summary>
		/// Create a Z rotation matrix.
		/// </summary>
		public static void ZRot_Matrix (double angle, ref matrix mat)
			{
			SelectSharedMemory();
			_pdi_zrot_matrix (angle, ref mat);
			}

		/// <summary>
		/// Get the header information.
		/// </summary>
		public static bool Get_Header (int entNo, out ehead hdrGet)
			{
			SelectSharedMemory();
			return _pdi_get_header (entNo,out hdrGet);
			}

		/// <summary>
		/// Create an arc.
		/// </summary>
		public static int Put_Arc (int nEntNo, ehead phdrArc, arc parcGet)
			{
			SelectSharedMemory();
			// The header and arc are passed as references to local copies. The caller's structures
			// are left unchanged.
			return _pdi_put_arc (nEntNo, ref phdrArc, ref parcGet);
			}

		/// <summary>
		/// Get the transformation matrix of an entity.
		/// </summary>
		public static void Get_Trans_Mat (MatrixConversion fControl, out matrix matTrans, int entNo)
			{
			SelectSharedMemory();
			_pdi_get_trans_mat (fControl, out matTrans, entNo);
			}

		/// <summary>
		/// Get the CPL matrix of an entity.
		/// </summary>
		public static void Get_CPL_Mat (MatrixConversion fControl, out matrix matTrans, int entNo)
			{
			SelectSharedMemory();
			_pdi_get_cpl_mat (fControl, out matTrans, entNo);
			}

		/// <summary>
		/// Get the matrix structure associated with an entity.
		/// </summary>
		public static void Get_Matrix (ehead hdrMatrix, ref matrix matGet)
			{
			SelectSharedMemory();
			_pdi_get_matrix (ref hdrMatrix, ref matGet);
			}

		/// <summary>
		/// Nullify a matrix structure.
		/// </summary>
		public static void Clr_Matrix (out matrix mat)
			{
			SelectSharedMemory();
			_pdi_clr_matrix (out mat);
			}


		/// <summary>
		/// Change the coordinate system.
		/// </summary>
		public static bool Convert_Coords (CoordinateConversion coordSys, point ptIn, out point ptOut)
			{
			SelectSharedMemory();
			// The coordinate-system selector is passed to the host as a 16-bit integer.
			return _pdi_convert_coords ((Int16)coordSys, ref ptIn, out ptOut);
			}

		/// <summary>
		/// Get an arc.
		/// </summary>
		public static void Get_Arc (ehead phdrArc, out arc parcGet)
			{
			SelectSharedMemory();
			_pdi_get_arc (ref phdrArc, out parcGet);
			}

		/// <summary>
		/// Get a cross product.
		/// </summary>
		public static void Cross_Product (point ptVect1, point ptVect2, out point ptVectResult)
			{
			SelectSharedMemory();
			_pdi_cross_product (ref ptVect1, ref ptVect2, out ptVectResult);
			}

		/// <summary>
		/// Display coordinate values.
		/// </summary>
		public static void Display_Coords (point pt)
			{
			SelectSharedMemory();
			_pdi_display_coords (ref pt);
			}

		/// <summary>
		/// Get a dot product.
		/// </summary>
		public static double Dot (point ptVect1, point ptVect2)
			{
			SelectSharedMemory();
			return _pdi_dot (ref ptVect1, ref ptVect2);
			}

		/// <summary>
		/// Get a CPL.
		/// </summary>
		public static void Get_CPL (ref ehead phdrCpl, out cpl_ent pcplGet)
			{
			SelectSharedMemory();
			_pdi_get_cpl (ref phdrCpl, out pcplGet);
			}

		/// <summary>
		/// Is it equal?
		/// </summary>
		public static bool Eq_Matrix (matrix mat1, matrix mat2, bool checkOrigin)
			{
			SelectSharedMemory();
			return _pdi_eq_matrix (ref mat1, ref mat2, checkOrigin);
			}

		/// <summary>
		/// Invert a matrix.
		/// </summary>
		public static bool Inv_Matrix (out matrix mat)
			{
			SelectSharedMemory();
			return _pdi_inv_matrix (out mat);
			}

		/// <summary>
		/// Find the intersection of a line and an arc (2D).
		/// </summary>
		public static bool LA_Intof_2D (line l, arc arc, out point ptInt1, out point ptInt2)
			{
			SelectSharedMemory();
			return _pdi_la_intof_2d (ref l, ref arc, out ptInt1, out ptInt2);
			}

		/// <summary>
		/// Find the intersection of two lines (2D).
		/// </summary>
		public static bool LL_Intof_2D (line l1, line l2, out point ptInt)
			{
			SelectSharedMemory();
			return _pdi_ll_intof_2d (ref l1, ref l2, out ptInt);
			}

		/// <summary>
		/// Find the intersection of two lines (3D).
		/// </summary>
		public static bool LL_Intof_3D (line l1, line l2, out line lInt, out double dist)
			{
			SelectSharedMemory();
			return _pdi_ll_intof_3d (ref l1, ref l2, out lInt, out dist);
			}

		/// <summary>
		/// Delete an obtavex entity.
		/// </summary>
		public static int Delete_Entity (int entNo)
			{
			SelectSharedMemory();
			return _pdi_delete_entity (entNo);
			}

		/// <summary>
		/// Enable a redraw.
		/// </summary>
		public static void Enable_Redraw (bool enable)
			{
			SelectSharedMemory();
			_pdi_enable_redraw (enable);
			}

		/// <summary>
		/// Find the nearest obtavex colour from RGB values.
		/// </summary>
		public static short Find_Colour_From_RGB (short red, short green, short blue)
			{
			SelectSharedMemory();
			// Each short is cast to char, which keeps its low 16 bits as an unsigned value. For
			// example, -1 becomes 65535.
			return _pdi_find_colour_from_RGB ((char)red, (char)green, (char)blue);
			}

		/// <summary>
		/// Find the nearest RGB value of a obtavex colour.
		/// </summary>
		public static void Find_RGB_From_Colour (Colour edgeColour, out short red, out short green, out short blue)
			{
			SelectSharedMemory();
			char tempRed, tempGreen, tempBlue;
			_pdi_find_RGB_from_colour (edgeColour, out tempRed, out tempGreen, out tempBlue);
			// Each char is cast back to short, so values above 32767 come out negative.
			red = (short)tempRed;
			green = (short)tempGreen;
			blue = (short)tempBlue;
			}

        	/// <summary>
		    /// Get the name of a layer.
		    /// </summary>
		    public static bool Get_Layer_Name(short layer, out string layerName)
			    {
			    SelectSharedMemory();
			    // The host writes the layer name into a buffer of 64 characters.
			    var temp = new StringBuilder(MAX_LAYER_NAME);
			    var bOK  = _pdi_get_layer_name (layer, temp);
			    layerName = temp.ToString();
			    return bOK;
			    }

		/// <summary>
		/// Get the number of a layer from its name.
		/// </summary>
		public static short Get_Layer_Number (string layerName)
			{
			SelectSharedMemory();
			return _pdi_get_layer_number (layerName);
			}

		/// <summary>
		/// Get the current Layer, Colour and Font settings.
		/// </summary>
		public static void Get_LCF (out short layer, out short colour, out short font)
			{
			SelectSharedMemory();
			_pdi_get_lcf (out layer, out colour, out font);
			}

		/// <summary>
		/// Get the number of a particular entity.
		/// </summary>
		public static int Get_Num_Ents (Entities entType)
			{
			SelectSharedMemory();
			return _pdi_get_num_ents (entType);
			}

		/// <summary>
		/// Get the PAMS Global Information.
		/// </summary>
		public static bool Get_Pams_Info (Pams_Information type, out short val)
			{
			SelectSharedMemory();
			return _pdi_get_pams_info (type, out val);
			}

		/// <summary>
		/// Convert a long filename to a short one.
		/// </summary>
		public static string Get_Short_FileName (string longFileName)
			{
			SelectSharedMemory();
			// The host returns a pointer to an ANSI string that this wrapper copies and does not
			// free. A zero pointer gives a null string.
			return Marshal.PtrToStringAnsi(_pdi_get_short_filename (longFileName));
			}

		/// <summary>
		/// Get the name of the current user.
		/// </summary>
		public static void Get_User_Name (out string name)
			{
			SelectSharedMemory();
			// The host writes the user name into a buffer of 1500 characters. There is no return
			// value to check.
			var temp = new StringBuilder(1500);
			_pdi_get_user_name (temp);
			name = temp.ToString();
			}

		/// <summary>
		/// Get a vector record.
		/// </summary>
		public static VectorInformation Get_VRec (int vect, out point ptVect)
			{
			SelectSharedMemory();
			// The point is filled by the host, and the returned value describes the kind of vector
			// record.
			return _pdi_get_vrec (vect, out ptVect);
			}

		/// <summary>
		/// Check if a layer name exists.
		/// </summary>
		public static bool Layer_Name_Exists (string layerName)
			{
			SelectSharedMemory();
			return _pdi_layer_name_exists (layerName);
			}

		/// <summary>
		/// Get the modification number.
		/// </summary>
		public static short Modification_Number()
			{
			SelectSharedMemory();
			 return _pdi_modification_number();
			}

		/// <summary>
		/// Regenerate an entity.
		/// </summary>
		public static void Regen_Entity (int entno)
			{
			SelectSharedMemory();
			_pdi_regen_entity (entno);
			}

		/// <summary>
		/// Ask for the plan orientation.
		/// </summary>
		public static bool Select_Orientation (string title, short nDefault, bool userDefine)
			{
			SelectSharedMemory();
			return _pdi_select_orientation (title, nDefault, userDefine);
			}

		/// <summary>
		/// Set the name of a layer.
		/// </summary>
		public static bool Set_Layer_Name (short layer, string layerName)
			{
			SelectSharedMemory();
			return _pdi_set_layer_name (layer, layerName);
			}

		/// <summary>
		/// Set the layer, colour and font.
		/// </summary>
		public static void Set_LCF (short layer, Colour colour, Font font)
			{
			SelectSharedMemory();
			_pdi_set_lcf (layer, colour, font);
			}

		//
		// This function is scary from a VC++ perspective. However, the key here is that the C# marshaller
		// will convert a : 
		//    string -> char ptr, byte[]  and an int -> int 
		// variable type, so that we can place the Set_Part_Info function into the class as nice as you
		// could wish for.
		//
		//

			/// <summary>
			///  Two overloaded members to Set Part Information of Integer and String Types.
			/// </summary>
			public static bool Set_Part_Info (Part_Information type, string data)
				{
				SelectSharedMemory();
				// The string overload is marshalled as a character pointer. The short and int
				// overloads pass their value by reference, so the native call receives an address
				// in every case.
				return _pdi_set_part_info (type, data);
				}
			public static bool Set_Part_Info (Part_Information type, short data)
				{
				SelectSharedMemory();
				// data is a parameter copy, so anything the host writes through this reference
				// never reaches the caller.
				return _pdi_set_part_info (type, ref data);
				}
			public static bool Set_Part_Info (Part_Information type, int data)
				{
				SelectSharedMemory();
				return _pdi_set_part_info (type, ref data);
				}

		/// <summary>
		/// Create a vector memory buffer.
		/// </summary>
		public static short VM_Open (Type type)
			{
			SelectSharedMemory();
			// The element size comes from the marshalled layout of the type. For example, a
			// sequential structure of three doubles gives 24 bytes. A type without a marshalable
			// layout makes SizeOf throw.
			return _pdi_vm_open (Marshal.SizeOf(type));
			}

		/// <summary>
		/// Put to a vector memory buffer.
		/// </summary>
		public static bool VM_Put (short vm, Object buff, int ivm)
			{
			SelectSharedMemory();

				// Convert the Object into a Pointer
	            int size = Marshal.SizeOf(buff);
	            IntPtr newstring = Marshal.AllocHGlobal(size);
					Marshal.StructureToPtr(buff, newstring, false);

				// Add the Data to the Vector Memory Block
            	var bOK = _pdi_vm_put (vm, newstring, ivm);
            	Marshal.FreeHGlobal(newstring);
            	return bOK;
			}

		/// <summary>
		/// Get from a vector memory buffer.
		/// </summary>
		public static Object VM_Get (short vm, Type type, int ivm)
			{
			SelectSharedMemory();

				// Convert the Object into a Pointer
	            int size = Marshal.SizeOf(type);
	            IntPtr newstring = Marshal.AllocHGlobal(size);

            // Get the Data from the Vector Memory
            _pdi_vm_get (vm, newstring, ivm);

				// Convert Back to a Type and Return
            Object buff = Marshal.PtrToStructure(newstring, type);
            // Freed only after PtrToStructure has finished, because the returned object must not
            // refer to this memory.
            Marshal.FreeHGlobal(newstring);
            return buff;
			}

		/// <summary>
		/// Insert into a vector memory buffer.
		/// </summary>
		public static bool VM_Ins (short vm, Object buff, int ivm)
			{
			SelectSharedMemory();

				// Convert the Object into a Pointer
            int size = Marshal.SizeOf(buff);
            IntPtr newstring = Marshal.AllocHGlobal(size);
				Marshal.StructureToPtr(buff, newstring, false);

				// Add the Data to the Vector Memory Block
			var bOK = _pdi_vm_ins (vm, newstring, ivm);
			Marshal.FreeHGlobal(newstring);
			return bOK;
			}

		/// <summary>
		/// Get number of els in vector memory buffer.
		/// </summary>
		public static int VM_Get_Num_Els (short vm)
			{
			SelectSharedMemory();
			return _pdi_vm_get_num_els (vm);
			}

		/// <summary>
		/// Erase a vector memory buffer.
		/// </summary>
		public static bool VM_Erase (short vm)
			{
			SelectSharedMemory();
			return _pdi_vm_erase (vm);
			}

		/// <summary>
		/// Delete from a vector memory buffer.
		/// </summary>
		public static bool VM_Del (short vm, short ivm)
			{
			SelectSharedMemory();
			return _pdi_vm_del (vm,ivm);
			}

		/// <summary>
		/// List the open vector memories.
		/// </summary>
		public static short List_Open_VM (bool disp)
			{
			SelectSharedMemory();
			return _pdi_list_open_vms (disp);
			}

		/// <summary>
		/// Close a vector memory buffer.
		/// </summary>
		public static bool VM_Close (short vm)
			{
			SelectSharedMemory();
			return _pdi_vm_close (vm);
			}

		/// <summary>
		/// Swap the contents of two vector memory buffers.
		/// </summary>
		public static bool VM_Swap (short vm1, short vm2)
			{
			SelectSharedMemory();
			return _pdi_vm_swap (vm1,vm2);
			}

		/// <summary>
		/// Find the intersection of two arcs (2D).
		/// </summary>
		public static short AA_Intof_2D(arc parc1, arc parc2, out point  pptInt1, out point pptInt2)
			{
			SelectSharedMemory();
			return _pdi_aa_intof_2d (ref parc1, ref parc2, out pptInt1, out  pptInt2);
			}

		/// <summary>
		/// Put continuity information.
		/// </summary>
		public static int Put_Contin(int nEntNo, ehead phdrContin, short hVmContin)
			{
			SelectSharedMemory();
			return _pdi_put_contin (nEntNo, ref phdrContin, hVmContin);
			}

		/// <summary>
		/// Put a CPL.
		/// </summary>
		public static int Put_CPL(int nEntNo, ehead phdrCpl,  cpl_ent pcplPut)
			{
			SelectSharedMemory();
			return _pdi_put_cpl (nEntNo, ref phdrCpl, ref pcplPut);
			}

		/// <summary>
		/// Put a matrix.
		/// </summary>
		public static int Put_Matrix(int nEntNo, ehead phdrMatrix, matrix pmatPut)
			{
			SelectSharedMemory();
			return _pdi_put_matrix (nEntNo, ref phdrMatrix, ref  pmatPut);
			}

		/// <summary>
		/// Put a point.
		/// </summary>
		public static int Put_Point(int nEntNo, ehead phdrPoint, point pptPut)
			{
			SelectSharedMemory();
			return _pdi_put_point (nEntNo, ref phdrPoint, ref pptPut);
			}

		/// <summary>
		/// Put text.
		/// </summary>
		public static int Put_Text(int nEntNo, ehead phdrText, string szText,  pdi_text ptxtPut)
			{
			SelectSharedMemory();
			// The text string and the text structure are sent separately. The string is marshalled
			// as a character pointer.
			return _pdi_put_text (nEntNo, ref phdrText, szText, ref ptxtPut);
			}

		/// <summary>
		/// Select the current CPL.
		/// </summary>
		public static void Select_CPL(int nEntNoCpl)
			{
			SelectSharedMemory();
			_pdi_select_cpl (nEntNoCpl);
			}

		/// <summary>
		/// Get a line.
		/// </summary>
		public static void Get_Line (ehead phdrLine, out line plnGet)
			{
			SelectSharedMemory();
			_pdi_get_line (ref phdrLine, out plnGet);
			}

		/// <summary>
		/// Get a point.
		/// </summary>
		public static void Get_Point (ehead phdrPoint, out point pptGet)
			{
			SelectSharedMemory();
			_pdi_get_point (ref phdrPoint, out pptGet);
			}

		/// <summary>
		/// Get a text entity.
		/// </summary>
		public static void Get_Text (ehead phdrText, out string text, out pdi_text ptxtGet)
			{
			SelectSharedMemory();
			// The text of the entity is received in a buffer of 1024 characters. The structure
			// fields come back separately through ptxtGet.
			var temp = new StringBuilder(1024);
			_pdi_get_text (ref phdrText, temp, out ptxtGet);
			text = temp.ToString();
			}

		/// <summary>
		/// Multiple two matrices.
		/// </summary>
		public static void Mul_Matrix (ref matrix pmat1, matrix pmat2)
			{
			SelectSharedMemory();
			// The product is written back into pmat1. pmat2 is a copy, so the caller's second
			// matrix never changes.
			_pdi_mul_matrix (ref pmat1, ref pmat2);
			}

		/// <summary>
		/// Normalise an arc.
		/// </summary>
		public static void Normalise_Arc (ref arc parc)
			{
			SelectSharedMemory();
			// The arc is normalised in place, so the caller's structure is updated.
			_pdi_normalise_arc (ref parc);
			}

		/// <summary>
		/// Set Z depth in a CPL.
		/// </summary>
		public static void Set_CPL_Info (int nEntNoMat, double rZDepth)
			{
			SelectSharedMemory();
			_pdi_set_cpl_info (nEntNoMat, rZDepth);
			}

		/// <summary>
		/// Transform a point.
		/// </summary>
		public static void Trans_Point (MatrixConversion fControl, ref point ppt, int nEntno)
			{
			SelectSharedMemory();
			// The point is transformed in place, using the matrix that belongs to the given
			// entity.
			_pdi_trans_point (fControl, ref ppt, nEntno);
			}

		/// <summary>
		/// Transform a point.
		/// </summary>
		public static void Transform (ref point pt, matrix pmatTrans)
			{
			SelectSharedMemory();
			// pt is updated in place, while the caller's matrix is passed as a copy.
			_pdi_transform (ref pt, ref pmatTrans);
			}

		/// <summary>
		/// X Rotation Matrix.
		/// </summary>
		public static void Xrot_Matrix (double rAngX, ref matrix pmat)
			{
			SelectSharedMemory();
			_pdi_xrot_matrix (rAngX, ref pmat);
			}

		/// <summary>
		/// Y Rotation Matrix.
		/// </summary>
		public static void Yrot_Matrix (double rAngY, ref matrix pmat)
			{
			SelectSharedMemory();
			_pdi_yrot_matrix (rAngY, ref pmat);
			}

		////////////////////////////////////////////////////////////////

		/// <summary>
		/// Browse for a file.
		/// </summary>
		public static bool Browse_File (bool open, string defExtension, string browseList, ref string fileName)
			{
			SelectSharedMemory();
			// The current fileName is passed in as the initial buffer content, with a capacity of
			// 260 characters. The chosen name then replaces it whatever the result. A null
			// fileName starts from an empty buffer.
			var temp = new StringBuilder(fileName, MAX_PATH);
			var bOK = _pdi_browse_file(open, defExtension, browseList, temp);
			fileName = temp.ToString();
			return bOK;
			}

		/// <summary>
		/// Select an option from a list.
		/// </summary>
		public static short Choose_List(string promptAndOptions, short defaultOption)
			{
			SelectSharedMemory();
			// The two middle arguments are always zero, so callers can set only the prompt text
			// and the default option.
			return _pdi_choose_list (promptAndOptions, 0, 0, defaultOption);
			}

		/// <summary>
		/// Display a debug message in the message box.
		/// </summary>
		public static void Debug(string text, params Object[] args)
			{
			SelectSharedMemory();
			_pdi_debug (String.Format(text, args));
			}

		/// <summary>
		/// Display an error message in the error box.
		/// </summary>
		public static void Error(string text, params Object[] args)
			{
			SelectSharedMemory();
			_pdi_error (String.Format(text, args));
			}

		/// <summary>
		/// Ask the user for information.
		/// </summary>
		public static bool Get_User_Mod(short nRow, short nCol, short nType, short nMaxLen, string szPrompt, ref string szReply)
			{
			SelectSharedMemory();
			// The existing reply is passed in as the default text. The buffer is sized by nMaxLen,
			// the same length limit that is handed to the host.
			var temp = new StringBuilder(szReply, nMaxLen);
			var bOK  = _pdi_get_user_mod(nRow, nCol, nType, nMaxLen, szPrompt, temp);
			szReply = temp.ToString();
			return bOK;
			}

		/// <summary>
		/// Get the contents of a group.
		/// </summary>
		public static int Get_Group(ehead hdrGroup, short vmGroup)
			{
			SelectSharedMemory();
			// The group members are written into the vector memory vmGroup, which the caller opens
			// and owns.
			return _pdi_get_group (ref hdrGroup, vmGroup);
			}

		/// <summary>
		/// Help information. 
		/// </summary>
		public static void Help(string text, params Object[] args)
			{
			SelectSharedMemory();
			_pdi_help (String.Format(text, args));
			}

		/// <summary>
		/// Help information in a box.
		/// </summary>
		public static short Help_Box(string text, params Object[] args)
			{
			SelectSharedMemory();
			return _pdi_help_box (String.Format(text, args));
			}

		/// <summary>
		/// MessageBox.
		/// </summary>
		public static int Message_Box(string pszDlgText, string pszDlgTitle, uint fuStyle)
			{
			SelectSharedMemory();
			return _pdi_message_box (pszDlgText, pszDlgTitle, fuStyle);
			}

		/// <summary>
		/// Choose option(s) from a list box.
		/// </summary>
		public static short Selection_List(short fType, string pszTitle, 
				string pszColumnTitle1, string  pszList1, 
				string pszColumnTitle2, string  pszList2,
				out string pszResult1, out string pszResult2)
			{
			SelectSharedMemory();
			// Each result column is received in its own buffer of 5000 characters.
			var temp1 = new StringBuilder(5000);
			var temp2 = new StringBuilder(5000);
			// Only the return value of the host call is passed back. The two result strings are
			// always copied out, even when nothing was chosen.
			var result1 = _pdi_selection_list(fType, pszTitle, pszColumnTitle1, pszList1, pszColumnTitle2, pszList2, temp1, temp2);
			pszResult1 = temp1.ToString();
			pszResult2 = temp2.ToString();
			return result1;
			}

		/// <summary>
		/// Window in which text can be edited.
		/// </summary>
		public static short Text_Window(string pszText, short nMaxLen)
			{
			SelectSharedMemory();
			return _pdi_text_window (pszText, nMaxLen);
			}


		////////////////////////////////////////////////////////////////


		/// <summary>
		/// Initialise an attribute.
		/// </summary>
		public static short Init_Attribute ()
			{
			SelectSharedMemory();
			return _pdi_init_attribute ();
			}

		/// <summary>
		/// Put and attribute.
		/// </summary>
		public static int Put_Attribute (int entno, ehead hdrAttrib, short vmAttrib)
			{
			SelectSharedMemory();
			// The attribute data is taken from the vector memory vmAttrib, which should be filled
			// with Put_Attribute_El first.
			return _pdi_put_attribute (entno,ref hdrAttrib, vmAttrib);
			}

		/// <summary>
		/// Get and attribute.
		/// </summary>
		public static bool Get_Attribute (ehead hdrAttrib, short vmAttrib)
			{
			SelectSharedMemory();
			return _pdi_get_attribute (ref hdrAttrib, vmAttrib);
			}

		/// <summary>
		/// Put machining elements.
		/// </summary>
		public static bool Put_Attribute_El (short vmAttrib, short iAttrib, mach_resp attPut)
			{
			SelectSharedMemory();
			// The element is copied into the attribute buffer at index iAttrib.
			return _pdi_put_attribute_el (vmAttrib, iAttrib, ref attPut);
			}

		/// <summary>
		/// Get machining elements.
		/// </summary>
		public static bool Get_Attribute_El (short vmAttrib, short iAttrib, out mach_resp attGet)
			{
			SelectSharedMemory();
			return _pdi_get_attribute_el (vmAttrib, iAttrib, out attGet);
			}

		/// <summary>
		/// Close an attribute.
		/// </summary>
		public static bool Close_Attribute(short vmAttrib)
			{
			SelectSharedMemory();
			// Closes the attribute buffer opened with Init_Attribute.
			return _pdi_close_attribute (vmAttrib);
			}

		////////////////////////////////////////////////////////////////
		// ***************************                                //
		// BREP RELATED FUNCTIONS                                     //
		// ***************************                                //
		////////////////////////////////////////////////////////////////
		
		/// <summary>
		/// Function to retrieve the faces belonging to a body.
		/// if KIIDs is NULL the number of faces is returned else 
		/// the KIIDs are copied into KIIDs buffer
		/// </summary>
		public static int Body_Get_Faces(int brepEnt, int[] KIIDs)
			{
			// Pass null to get the number of faces, then allocate an array of that length and call
			// again to receive the identifiers.
			SelectSharedMemory();
			 return _pdi_body_get_faces(brepEnt, KIIDs);
			}
		
		/// <summary>
		/// Function to retrieve the type of geometry associated with an entity
		/// </summary>
		public static int Get_Geometry_Type(int brepEnt, int KIID)
			{
			SelectSharedMemory();
			return _pdi_get_geometry_type(brepEnt, KIID);
			}
		
		/// <summary>
		/// Function to get arc geometry.
		/// </summary>
		public static void Get_Geometry_Arc(int brepEnt, int KIID, out point p0, out point p1, out point c)
			{
			SelectSharedMemory();
			_pdi_get_geometry_arc(brepEnt, KIID, out p0, out p1, out c);
			}
		
		/// <summary>
		/// Function to get conic geometry.
		/// </summary>
		public static void Get_Geometry_Conic(int brepEnt, int KIID, out point p, out point n, out double r0, out double ha)
			{
			SelectSharedMemory();
			_pdi_get_geometry_conic(brepEnt, KIID, out p, out n, out r0, out ha);
			}
		
		/// <summary>
		/// Function to get extents geometry.
		/// </summary>
		public static void Get_Geometry_Extents(int brepEnt, int KIID, out point ptMin, out point ptMax)
			{
			SelectSharedMemory();
			_pdi_get_geometry_extents(brepEnt, KIID, out ptMin, out ptMax);
			}
		
		/// <summary>
		/// Function to get line geometry.
		/// </summary>
		public static void Get_Geometry_Line(int brepEnt, int KIID, out point p0, out point p1)
			{
			SelectSharedMemory();
			_pdi_get_geometry_line(brepEnt, KIID, out p0, out p1);
			}
		
		/// <summary>
		/// Function to get plane geometry.
		/// </summary>
		public static void Get_Geometry_Plane(int brepEnt, int KIID, out point p, out point n)
			{
			SelectSharedMemory();
			_pdi_get_geometry_plane(brepEnt, KIID, out p, out n);
			}
		
		/// <summary>
		/// Function to get sphere geometry.
		/// </summary>
		public static void Get_Geometry_Sphere(int brepEnt, int KIID, out point p, out double r)
			{
			SelectSharedMemory();
			_pdi_get_geometry_sphere(brepEnt, KIID, out p, out r);
			}
		
		/// <summary>
		/// Function to get torus geometry.
		/// </summary>
		public static void Get_Geometry_Torus(int brepEnt, int KIID, out point p, out point n, out double r0, out double r1)
			{
			SelectSharedMemory();
			_pdi_get_geometry_torus(brepEnt, KIID, out p, out n, out r0, out r1);
			}
		
		/// <summary>
		/// Function to get vertex geometry.
		/// </summary>
		public static void Get_Geometry_Vertex(int brepEnt, int KIID, out point p)
			{
			SelectSharedMemory();
			_pdi_get_geometry_vertex(brepEnt, KIID, out p);
			}
		
		/// <summary>
		/// Function to get the vertices belonging to an edge
		/// if KIIDs is NULL the number of vertices is returned else 
		/// the KIIDs are copied into KIIDs buffer
		/// </summary>
		public static int Edge_Get_Vertices(int brepEnt, int KIIDEdge, int[] KIIDs)
			{
			SelectSharedMemory();
			// Pass null to get the vertex count, then call again with an array of that length.
			return _pdi_edge_get_vertices(brepEnt, KIIDEdge, KIIDs);
			}
		
		/// <summary>
		/// Function to get the loops belonging to a face
		/// if KIIDs is NULL the number of loops is returned else 
		/// the KIIDs are copied into KIIDs buffer
		/// </summary>
		public static int Face_Get_Loops(int brepEnt, int KIIDFace, int[] KIIDs)
			{
			SelectSharedMemory();
			// Pass null to get the loop count, then call again with an array of that length.
			return _pdi_face_get_loops(brepEnt, KIIDFace, KIIDs);
			}
		
		/// <summary>
		/// Function to retrieve the type of topology associated with an entity
		/// </summary>
		public static int Get_Topology_Type(int brepEnt, int KIID)
			{
			SelectSharedMemory();
			return _pdi_get_topology_type(brepEnt, KIID);
			}
		
		/// <summary>
		/// Function to check whether it is an external loop
		/// </summary>
		public static bool Is_Loop_External(int brepEnt, int KIIDLoop)
			{
			SelectSharedMemory();
			return _pdi_is_loop_external(brepEnt, KIIDLoop);
			}
		
		/// <summary>
		/// Function to get the edges belonging to a loop
		/// if KIIDs is NULL the number of edges is returned else 
		/// the KIIDs are copied into KIIDs buffer
		/// </summary>
		public static int Loop_Get_Edges(int brepEnt, int KIIDLoop, int[] KIIDs)
			{
			SelectSharedMemory();
			// Pass null to get the edge count, then call again with an array of that length.
			return _pdi_loop_get_edges(brepEnt, KIIDLoop, KIIDs);
			}
		
		/// <summary>
		/// Function to get the parent topology items of a topology item
		/// if KIIDs is NULL the number of parents is returned else 
		/// the KIIDs are copied into KIIDs buffer
		/// </summary>
		public static int Topology_Get_Parents(int brepEnt, int childKIID, int[] KIIDs)
			{
			SelectSharedMemory();
			// Pass null to get the parent count, then call again with an array of that length.
			return _pdi_topology_get_parents(brepEnt, childKIID, KIIDs);
			}

		////////////////////////////////////////////////////////////////
		// ***************                                          //
		// VISUAL FUNCTIONS                                           //
		// ***************                                          //
		////////////////////////////////////////////////////////////////

		/// <summary>
		/// Clear entity highlighting.
		/// </summary>
		public static void Clear_Highlight ()
			{
			SelectSharedMemory();
			_pdi_clear_highlight ();
			}

		/// <summary>
		/// Draw an arrow.
		/// </summary>
		public static void Draw_Arrow (point ptBase, point ptVect, double len, Colour col)
			{
			SelectSharedMemory();
			_pdi_draw_arrow (ref ptBase, ref ptVect, len, col);
			}

		/// <summary>
		/// Draw a cross.
		/// </summary>
		public static void Draw_Cross (double x, double y, short coordType)
			{
			SelectSharedMemory();
			_pdi_draw_cross (x, y, coordType);
			}

		/// <summary>
		/// Draw a cursor.
		/// </summary>
		public static void Draw_Cursor (double x, double y)
			{
			SelectSharedMemory();
			_pdi_draw_cursor (x, y);
			}

		/// <summary>
		/// Draw an entity.
		/// </summary>
		public static void Draw_Entity (int entno, Colour col)
			{
			SelectSharedMemory();
			_pdi_draw_entity(entno, col);
			}

		/// <summary>
		/// Draw a line in XOR mode.
		/// </summary>
		public static void Draw_XOR_Line (line l, Colour col, Font font, matrix matTrans)
			{
			SelectSharedMemory();
			_pdi_draw_xor_line (ref l, col, font, ref matTrans );
			}
		
		/// <summary>
		/// Draw an array of vectors in XOR mode.
		/// </summary>
		public static void Draw_XOR_Vector_Array (short vmVector, Colour col, Font font, matrix matTrans)
			{
			SelectSharedMemory();
			_pdi_draw_xor_vector_array (vmVector, col, font, ref matTrans);
			}

		/// <summary>
		/// Find entity from a position.
		/// </summary>
		public static int Find_Entity_From_Pos (point ptFind, out point ptFound, bool ignore)
			{
			SelectSharedMemory();
			return _pdi_find_entity_from_pos (ref ptFind, out ptFound, ignore);
			}

		/// <summary>
		/// Get the extents of a window.
		/// </summary>
		public static bool Get_Port_Info (short iPort, out extents extPort, out matrix matPort)
			{
			SelectSharedMemory();
			return _pdi_get_port_info (iPort , out extPort, out matPort);
			}

		/// <summary>
		/// Get the screen extents.
		/// </summary>
		public static void Get_Screen_Extents (out double xMin, out double yMin, out double xMax, out double yMax)
			{
			SelectSharedMemory();
			_pdi_get_screen_extents (out xMin, out yMin, out xMax, out yMax);
			}

		/// <summary>
		/// Query a layer for visibility.
		/// </summary>
		public static bool Is_Vis_Lay (short layer, short port)
			{
			SelectSharedMemory();
			return _pdi_is_vis_lay (layer, port);
			}

		/// <summary>
		/// Draw a line on the screen in an OpenGL compatible way.
		/// </summary>
		public static void Screen_Draw_Line (double sx, double sy, double ex, double ey, Colour col, bool XOR)
			{
			SelectSharedMemory();
			_pdi_screen_draw_line (sx, sy, ex, ey, col, XOR);
			}

		/// <summary>
		/// Set the extents of a graphical port.
		/// </summary>
		public static void Set_Port_Extents (short iport, double xMin, double yMin, double xMax, double yMax)
			{
			SelectSharedMemory();
			_pdi_set_port_extents (iport, xMin, yMin, xMax, yMax);
			}

		/// <summary>
		/// Set krnl_port to the screen system.
		/// </summary>
		public static int Set_System_To_View (short iport)
			{
			SelectSharedMemory();
			return _pdi_set_system_to_view (iport);
			}



		////////////////////////////////////////////////////////////////
		// ***************                                          //
		// PAMS FUNCTIONS                                             //
		// ***************                                          //
		////////////////////////////////////////////////////////////////

		/// <summary>
		/// Add a PAMS command block to the database from a Digital Attribute.
		/// </summary>
		public static void Add_Command()
			{
			SelectSharedMemory();
			_pdi_add_command();
			}
		
		/// <summary>
		/// Add an entity by name to the attribute buffer.
		/// </summary>
		public static bool Add_EntName_Buffer(short vmGd, string entName, Direction dir)
			{
			SelectSharedMemory();
			// The entity is added to vmGd by name, with the given direction.
			return _pdi_add_entname_buffer(vmGd, entName, dir);
			}

		/// <summary>
		/// Add an entity by topology name to the attribute graphical data buffer.
		/// </summary>
		public static bool Add_EntName_Topology_Buffer(short vm, string name, int KIID)
			{
			SelectSharedMemory();
			return _pdi_add_entname_topology_buffer(vm, name, KIID);
			}
		
		/// <summary>
		/// Add an entity to the digital attribute buffer.
		/// </summary>
		public static bool Add_EntNo_Buffer(short vmGd, int EntNo, Direction dir)
			{
			SelectSharedMemory();
			// The entity is added to vmGd by number, with the given direction.
			return _pdi_add_entno_buffer(vmGd, EntNo, dir);
			}

		/// <summary>
		/// Add an entity by topology number to the attribute graphical data buffer.
		/// </summary>
		public static bool Add_EntNo_Topology_Buffer(short vm, int entNo, int KIID)
			{
			SelectSharedMemory();
			return _pdi_add_entno_topology_buffer(vm, entNo, KIID);
			}

		/// <summary>
		/// Set the mode to Design.
		/// </summary>
		public static void Change_To_Design()
			{
			SelectSharedMemory();
			_pdi_change_to_design();
			}

		/// <summary>
		/// Set the mode to Manufacture.
		/// </summary>
		public static void Change_To_Manufacture()
			{
			SelectSharedMemory();
			_pdi_change_to_manufacture();
			}

		/// <summary>
		/// Restart.
		/// </summary>
		public static int Restart(bool force)
			{
			SelectSharedMemory();
			// force is passed to the host unchanged, and the host's result is returned.
			return _pdi_restart (force);
			}

		////////////////////////////////////////////////////////////////
		// ***************                                          //
		// OBSOLETE FUNCTIONS                                         //
		// ***************                                          //
		////////////////////////////////////////////////////////////////

		/// <summary>
		/// Initialise a digital attribute buffer.
		/// </summary>
		public static short Init_Dig_Buffer()
			{
			SelectSharedMemory();
			return _pdi_init_dig_buffer();
			}

		/// <summary>
		/// Setup a set of PAMS modifications from a command.
		/// </summary>
		public static int Init_PAMS_Command_SW(short categorySwitch, short verb, short noun)
			{
			SelectSharedMemory();
			return _pdi_init_pams_command_sw (categorySwitch ,verb, noun);
			}

		/// <summary>
		/// Execute a set of PAMS modifications from a command.
		/// </summary>
		public static short Execute_PAMS_Mods(int cmd)
			{
			SelectSharedMemory();
			// Kept so older plugins continue to work. The command handle comes from
			// Init_PAMS_Command_SW.
			return _pdi_execute_pams_mods (cmd);
			}

		/// <summary>
		/// Execute a full command from the Operation Inspector.
		/// </summary>
		public static short Execute_PAMS_Command(int cmd)
            {
			SelectSharedMemory();
			// Kept so older plugins continue to work. The command handle comes from
			// Init_PAMS_Command_SW.
			return _pdi_execute_pams_command (cmd);
            }        
	}
}
