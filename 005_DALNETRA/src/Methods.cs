/*
 * Static helpers that drive the host CAD system through the PDINet PDI calls and the ValriRix
 * interop layer: they scan the entity list for CPLs and solids, measure and transform geometry,
 * read settings from PCI variables and build PAMS commands. Entity scans walk entity numbers 1
 * through Get_Num_Ents(ALL) and read each header. The PAMS methods share one pattern:
 * Init_PAMS_Command_SW returns a handle and nothing happens unless it is positive; the insert and
 * run methods set modifiers, most after Clear_PAMS_Mods, and execute, while the modal-value
 * getters read modifiers into defaulted out parameters and then release the handle. The one piece
 * of shared state is the static SolidNumber, which FindComponentSolid fills and
 * GetSelectedSolidNumber clears and refills on each call, so the bounding-box methods work on a
 * freshly found solid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
namespace DALNETRA
{
	/// <summary>
	/// These methods are used by the tsa tasks
	/// </summary>
	public class Methods
	{
		#region IPoll motion types
		/// <summary>
		/// Short codes for motion direction (forward 0, reverse 1), digitise snap mode (2D 0, 3D 1)
		/// and a finish code of -3.
		/// </summary>
		public const short _DIR_REVERSE  = 1;
		public const short _DIR_FORWARD  = 0;
		public const short _DIG_2DSNAP   = 0;
		public const short _DIG_3DSNAP   = 1;
		public const short _FINISH       = -3;
		#endregion
		#region Entity Flags
		/// <summary>
		/// Bit masks tested against an entity header's flags. FindComponentSolid treats a solid
		/// with neither bit as a component and one with the stock bit as stock, and it skips one
		/// with only the fixture bit.
		/// </summary>
		public const int STOCK_ENT       = 2048;
		public const int FIXTURE_ENT     = 1024;
		#endregion
		#region PCI Variables
		/// <summary>
		/// Names of PCI variables. GetDefaultDatumPosition, GetMillingInitialCPL and
		/// GetMillingAligmentAxis read the datum and milling ones, and the leading '!' is part of
		/// the name passed to Read_PCI_Variable.
		/// </summary>
		public const string Z_DATUM_PCI_VARIABLE	= "!textgrbZDatumPosition";
		public const string XY_DATUM_PCI_VARIABLE	= "!textgrbXYDatumPosition";
		public const string MILLING_INITIAL_CPL_PCI_VARIABLE = "!radioMillInitialCPL";
		public const string MILLING_ALIGNMENT_AXIS_PCI_VARIABLE = "!radioMillAlignmentAxis";
		public const string OPEN_FILE_DIALOG_SELECTED_FILE_VARIABLE_NAME = "!OpenFileDialogSelectedFile";
		public const string OPEN_FILE_DIALOG_SELECTED_FOLDER_VARIABLE_NAME = "!OpenFileDialogSelectedFolder";
		#endregion
		#region Core13.0
		/// <summary>
		/// Culture specification file name and its element name, exposed as public constants.
		/// </summary>
		public const string TSA_LANG_CULTURE_SPEC_FILE_NAME = "Culture.spec";
		public const string TSA_LCS_CULTURE_SPEC_ELEMENT = "cultureSpec";
		#endregion

		/// <summary>
		/// Entity number of the solid chosen by FindComponentSolid, with zero meaning none. It is
		/// static, so every caller shares one value, and GetSelectedSolidNumber clears and refills
		/// it on each call.
		/// </summary>
		private static int SolidNumber = 0;

		/// <summary>
		/// Native entry point that returns a pointer to an ANSI string; TranslatedLanguageDirectory
		/// turns it into a managed string.
		/// </summary>
		[DllImport("Platform.dll", EntryPoint = "GetTranslatedLanguageDirectory", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr getTranslatedLanguageDirectory();

		/// <summary>
		/// Makes the CPL whose name matches the translated name of cpl current. If no CPL entity
		/// has that name, nothing is selected and the call returns silently.
		/// </summary>
		public static void SelectCPL(StandardCPL cpl)
		{
			int cplEntNo = GetCPLEntNoByName(DALNETRA.Methods.GetTranslatedCPLName(cpl));
			if (cplEntNo == -1) { return; }
			PDINet.PDI.Select_CPL(cplEntNo);
		}

		/// <summary>
		/// Reads each entity header and, for CPL entities only, compares the names
		/// case-insensitively through ToLower. Returns the first matching entity number, or -1 when
		/// none matches, which includes a part with no entities. Example: a CPL named "Part Six"
		/// matches the name "PART SIX".
		/// </summary>
		public static int GetCPLEntNoByName(string name)
		{
			int numEnts = PDINet.PDI.Get_Num_Ents(PDINet.Entities.ALL);

			for (int i = 1; i <= numEnts; i++)
			{
				PDINet.ehead header;
				PDINet.PDI.Get_Header(i, out header);
				if (header.etype == (short)PDINet.Entities.CPL)
				{
					PDINet.cpl_ent cpl;
					PDINet.PDI.Get_CPL(ref header, out cpl);

					if(cpl.name.ToLower() == name.ToLower())
						return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// calculates the minimal bounding box around the selected solid entity
		/// </summary>
		public static double CalculateMinBoundingBox()
		{
			// Returns 0 when no solid can be found. The solid number is fetched again on every
			// pass of the loop below, and each fetch rescans the entity list.
			if (GetSelectedSolidNumber() <= 0)
				return 0;
			// Zero also means that no area has been recorded yet, so the first sample always
			// replaces it.
			double minArea = 0;
			double area;

			PDINet.point pointMin;
			PDINet.point pointMax;
			PDINet.matrix matrixRotaion;
			// The matrix is cleared once before the first sample and then builds up the rotation
			// across passes.
			PDINet.PDI.Clr_Matrix(out matrixRotaion);
			//rotate it through 22.5 degrees
			for (short i = 0; i < 4; i++) 
			{
				// Samples are taken at cumulative rotations of 0, 22.5, 45 and 67.5 degrees. Each
				// area is the XY footprint of the box, |dx| * |dy|, with Z ignored, and the
				// smallest one is kept. Example: extents of 10 by 4 give 40.
				ValriRix.IntfaceInterop.GetBuilderBoundingBox(GetSelectedSolidNumber(), out pointMin, out pointMax, false, ref matrixRotaion, false);
				area = Math.Abs(pointMin.x - pointMax.x) * Math.Abs(pointMin.y - pointMax.y);

				if (minArea > area || minArea == 0)
				{
					minArea = area;
				}
				// DTOR converts 22.5 degrees to radians, and ZRot_Matrix adds that angle to the
				// matrix in place, so the next pass measures at the accumulated angle.
				PDINet.PDI.ZRot_Matrix(PDINet.PDI.DTOR(22.5), ref matrixRotaion);
			}
			return minArea;
		}

		public static PDINet.DisciplineEnvironment GetUIConfig()
		{
			// Reads the part's UI configuration as a short and casts it to DisciplineEnvironment;
			// InsertSolidFile compares the result against MILL.
			short part;
			PDINet.PDI.Get_Part_Info(PDINet.Part_Information.PART_UICONFIG, out part);
			return (PDINet.DisciplineEnvironment)part;
		}

		/// <summary>
		/// Resolves one datum coordinate per axis from a bounding box. defaultDatum is ordered Z,
		/// Y, X to match the array built by GetDefaultDatumPosition, and it needs at least three
		/// characters or the indexing throws. Example: the fallback {'1','3','1'} with a box from
		/// (2,3,-5) to (10,20,1) gives X 2, Y 3 and Z 1.
		/// </summary>
		public static void GetDatumPosition(PDINet.point ptMin, PDINet.point ptMax, 
			char[] defaultDatum, out double xPosition, out double yPosition, out double zPosition)
		{
			xPosition = GetXDatumPosition(ptMin.x, ptMax.x, defaultDatum[2]);
			yPosition = GetYDatumPosition(ptMin.y, ptMax.y, defaultDatum[1]);
			zPosition = GetZDatumPosition(ptMin.z, ptMax.z, defaultDatum[0]);
		}

		/// <summary>
		/// '1' picks the smaller X, '2' the midpoint and '3' the larger; any other character yields
		/// 0.0. Example: 2 and 10 give 2, 6 and 10 respectively.
		/// </summary>
		private static double GetXDatumPosition(double start, double end, char defaultDatum)
		{
			switch (defaultDatum)
			{
				case '1':
					return ((start < end) ? start: end);
				case '2':
					return (start + end) / 2.0;
				case '3':
					return ((start > end) ? start: end);
			}
			return 0.0;
		}
		/// <summary>
		/// The Y codes run the other way from X: '1' picks the larger value and '3' the smaller,
		/// while '2' is the midpoint and any other character gives 0.0. Example: 3 and 20 give 20,
		/// 11.5 and 3.
		/// </summary>
		private static double GetYDatumPosition(double start, double end, char defaultDatum)
		{
			switch (defaultDatum){
				case '1':
					return ((start > end) ? start: end);
				case '2':
					return (start + end)/2.0;
				case '3':
					return ((start < end) ? start: end);
			}
			return 0.0;
		}
		/// <summary>
		/// The Z codes start at '0'. '0' halves whichever of start and end wins the test |start|
		/// &gt; end, '1' picks the larger value, '2' the smaller and any other character gives 0.0.
		/// Example: start -10 and end 4 give -5 for '0'; start -2 and end 4 give 2.
		/// </summary>
		private static double GetZDatumPosition(double start, double end, char defaultDatum)
		{
			switch (defaultDatum){
				case '0':
					return (Math.Abs(start) > end) ? start/2.0 : end/2.0;
				case '1':
					return ((start > end) ? start : end);
				case '2':
					return ((start < end) ? start : end);
			}
			return 0.0;
		}

		/// <summary>
		/// A SolidEntnum of 0 means that the currently selected solid is used; if none is found the
		/// result is 0.0.
		/// </summary>
		public static double CalculateBoundingCircle(int SolidEntnum = 0)
		{
			PDINet.point ptMin, ptMax;
			PDINet.matrix matrixRotaion = new PDINet.matrix();

			if (SolidEntnum == 0)
			{
				SolidEntnum = GetSelectedSolidNumber();
				if (SolidEntnum == 0)
					return 0.0;
			}

			// Both flags are passed as true here, unlike in CalculateMinBoundingBox. The result is
			// twice the x of the returned ptMin, so its meaning depends on what
			// GetBuilderBoundingBox places in that point for these flags.
			ValriRix.IntfaceInterop.GetBuilderBoundingBox(SolidEntnum, out ptMin, out ptMax, true, ref matrixRotaion, true);

			return (ptMin.x * 2.0);
		}

		public static double CalculateModelBoundingCircle(int SolidEntnum)
		{
			PDINet.point bBoxCenter;
			double maxRadius;
			PDINet.matrix transformationMatrix = new PDINet.matrix();

			// Returns twice the maxRadius reported by GetModelBoundingCircle and discards the
			// centre.
			ValriRix.IntfaceInterop.GetModelBoundingCircle(out bBoxCenter, out maxRadius, true, ref transformationMatrix);

			return (maxRadius * 2.0);
		}

		/// <summary>
		/// gets the number of solid components according to the PDI variable
		/// </summary>
		/// <returns>number of solids, or zero if it does not exist</returns>
		public static int GetNumberOfSolids()
		{
			// The count comes from the PCI variable &NUMBEROFSOLIDS rather than from an entity
			// scan. A blank or missing value gives 0, and non-numeric text makes Convert.ToInt32
			// throw FormatException.
			PDINet.param_var var = new PDINet.param_var();
			var.name = "&NUMBEROFSOLIDS";
			PDINet.PDI.Read_PCI_Variable(ref var);
			if (!string.IsNullOrWhiteSpace(var.str))
			{
				return Convert.ToInt32(var.str);
			}
			return 0;
		}

		/// <summary>
		/// Builds one rotation matrix about the Z axis through ptCentre, which defaults to a
		/// zero-initialised point, and applies it to each listed entity in turn. The X and Y
		/// versions below differ only in which angle slot of GetRotationMatrix receives angle.
		/// </summary>
		public static void RotateAroundZAxis(double angle, int[] Entities, PDINet.point ptCentre = new PDINet.point())
		{
			PDINet.matrix matrix = ValriRix.MathUtils.GetRotationMatrix(ptCentre, 0, 0, angle);
			foreach (int entNum in Entities)
			{
				ValriRix.IntfaceInterop.Transform(entNum, ref matrix);
			}
		}

		/// <summary>
		/// Same as RotateAroundZAxis, with the angle in the first (X) slot.
		/// </summary>
		public static void RotateAroundXAxis(double angle, int[] Entities, PDINet.point ptCentre = new PDINet.point())
		{
			PDINet.matrix matrix = ValriRix.MathUtils.GetRotationMatrix(ptCentre, angle, 0, 0);
			foreach (int entNum in Entities)
			{
				ValriRix.IntfaceInterop.Transform(entNum, ref matrix);
			}
		}

		/// <summary>
		/// Same as RotateAroundZAxis, with the angle in the second (Y) slot.
		/// </summary>
		public static void RotateAroundYAxis(double angle, int[] Entities, PDINet.point ptCentre = new PDINet.point())
		{
			PDINet.matrix matrix = ValriRix.MathUtils.GetRotationMatrix(ptCentre, 0, angle, 0);
			foreach (int entNum in Entities)
			{
				ValriRix.IntfaceInterop.Transform(entNum, ref matrix);
			}
		}

		/// <summary>
		/// Moves each entity by the vector from ptFrom to the origin. Example: ptFrom (5,2,0)
		/// shifts every entity by (-5,-2,0).
		/// </summary>
		public static void TranslateToOrigin(PDINet.point ptFrom, int[] entities)
		{
			PDINet.point ptTo = new PDINet.point();
			ptTo.x = 0; ptTo.y = 0; ptTo.z = 0;
			PDINet.matrix matrix = ValriRix.MathUtils.GetTranslationMatrix(ptFrom, ptTo);
			foreach (int entNum in entities)
			{
				ValriRix.IntfaceInterop.Transform(entNum, ref matrix);
			}
		}

		public static void ChangeEnvironment(ValriRix.IntfaceInterop.ECEnvironment environment)
		{
			ValriRix.IntfaceInterop.ChangeEnvironment(environment);
		}

		/// <summary>
		/// Builds the Z, Y, X datum codes used by GetDatumPosition from two PCI variables. If
		/// either variable is blank, the whole fallback {'1','3','1'} is returned, so a partial
		/// setting is never mixed with defaults. Each value is split on '_' and characters are
		/// taken from the second piece: the first for Z, and for XY the first for Y and the second
		/// for X. Example: "z_2" and "xy_31" give {'2','3','1'}. A value with no '_' or with too
		/// short a second piece makes the indexing throw.
		/// </summary>
		public static char[] GetDefaultDatumPosition()
		{
			//read the Z datum position
			PDINet.param_var pVar = new PDINet.param_var();
			pVar.name = Methods.Z_DATUM_PCI_VARIABLE;
			PDINet.PDI.Read_PCI_Variable(ref pVar);
			if (string.IsNullOrWhiteSpace(pVar.str))
			{
				return new char[]{'1', '3', '1'};
			}
			string zDatumPosition = pVar.str;
			
			//read the XY datum position
			pVar = new PDINet.param_var();
			pVar.name = Methods.XY_DATUM_PCI_VARIABLE;
			PDINet.PDI.Read_PCI_Variable(ref pVar);
			if (string.IsNullOrWhiteSpace(pVar.str))
			{
				return new char[]{'1', '3', '1'};
			}
			string xyDatumPosition = pVar.str;

			return new char[]{zDatumPosition.Split('_')[1][0], xyDatumPosition.Split('_')[1][0], 
				xyDatumPosition.Split('_')[1][1]};
		}

		/// <summary>
		/// changes the CPL to the initial CPL selected in the user interface
		/// </summary>
		public static void ChangeToMillingInitialCPL()
		{
			// 0 from GetMillingInitialCPL selects PROGRAM_ZERO and any other value selects
			// PARTSIX. The CPL is found by its translated name, so an unmatched name leaves the
			// current CPL unchanged.
			DALNETRA.Methods.SelectCPL(GetMillingInitialCPL() == 0 ? DALNETRA.StandardCPL.PROGRAM_ZERO : DALNETRA.StandardCPL.PARTSIX);
		}

		/// <summary>
		/// gets the GDT initial CPL
		/// </summary>
		/// <returns>0 for Program Zero; 1 for Part Six</returns>
		public static short GetMillingInitialCPL()
		{
			PDINet.param_var pVar = new PDINet.param_var();
			pVar.name = Methods.MILLING_INITIAL_CPL_PCI_VARIABLE;
			PDINet.PDI.Read_PCI_Variable(ref pVar);
			// Only a value that parses to exactly 1 yields 1. A blank value or any other number
			// yields 0, and non-numeric text throws from Convert.ToInt32.
			if (string.IsNullOrWhiteSpace(pVar.str) || Convert.ToInt32(pVar.str) != 1)
			{
				return 0;
			}
			return 1;
		}

		public static short GetMillingAligmentAxis()
		{
			PDINet.param_var pVar = new PDINet.param_var();
			pVar.name = Methods.MILLING_ALIGNMENT_AXIS_PCI_VARIABLE;
			PDINet.PDI.Read_PCI_Variable(ref pVar);
			// A blank value gives 0. Otherwise the text is parsed as a short, which throws on
			// non-numeric or out-of-range text.
			if (string.IsNullOrWhiteSpace(pVar.str))
			{
				return 0;
			}
			return Convert.ToInt16(pVar.str);
		}

		public static void AutoAlignForTurn()
		{
			// Init_PAMS_Command_SW builds the command from the group and submodifier codes and
			// returns a handle; only a positive handle is executed, and otherwise the call does
			// nothing.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_MACHINE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_MACH_AUTO_ALIGNMENT);
			if (commandPtr > 0)
			{
				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
		}

		/// <summary>
		/// Each call discards the previous selection and rescans the entities. The count variable
		/// is checked first, and when it reads 0 the scan is skipped and 0 is returned even if
		/// solid entities exist.
		/// </summary>
		public static int GetSelectedSolidNumber()
		{
			//if there are no solid entities, return 0
			if (GetNumberOfSolids() == 0)
			{
				return 0;
			}

			//if the variable does not exist - find it
			ClearSolidSelection();
			FindComponentSolid(); //at this point, this method searches the solid only
			return SolidNumber;
		}

		public static void ClearSolidSelection()
		{
			SolidNumber = 0;
		}

		/// <summary>
		/// Walks the solid (BREP) headers. The first BREP with neither the stock nor the fixture
		/// flag becomes SolidNumber, and later components are only counted. The first stock BREP is
		/// remembered and used only when no component exists. Returns true when either a component
		/// or stock was chosen. SolidNumber is not reset here, so callers clear it first, as
		/// GetSelectedSolidNumber does.
		/// </summary>
		public static bool FindComponentSolid()
		{
			int numEnts = PDINet.PDI.Get_Num_Ents(PDINet.Entities.ALL);
			int component = 0;
			int stock = 0;

			//if the solid entity number is 0 then ignore
			for (int i = 1; i <= numEnts; i++)
			{
				PDINet.ehead header;
				PDINet.PDI.Get_Header(i, out header);
				if (header.etype == (short)PDINet.Entities.BREP) //solid entity
				{
					// Example: flags of 0 count as a component and 1024 is skipped. 2048 and 3072
					// both fall to the stock test below because the stock bit is set.
					if ((header.flags & (Methods.STOCK_ENT | Methods.FIXTURE_ENT)) == 0) //component
					{
						if (component == 0)
						{
							SolidNumber = i;
						}
						component++;
					}
					else if ((header.flags & Methods.STOCK_ENT) == Methods.STOCK_ENT && stock == 0)//stock
					{
						stock = i;
					}
				}
			}
			if (component == 0 && stock != 0) //if there were not any components then work on the stock
			{
				SolidNumber = stock;
				// Counting the stock as a component makes the return value true for this fallback.
				component++;
			}

			return component > 0;
		}

		public static void ZoomExtents()
		{
			ValriRix.IntfaceInterop.ZoomExtents();
		}

		public static string TranslatedLanguageDirectory()
		{
			// Converts the native ANSI string from the platform library into a managed string.
			return Marshal.PtrToStringAnsi(getTranslatedLanguageDirectory());
		}

		public static PDINet.EndCode AskPointInScreen(string prompt, out PDINet.point pt)
		{

			// ABORT is the default result. A GetPointScreen result of zero or below is cast
			// straight to EndCode and returned instead, and pt is filled by GetPointScreen either
			// way.
			PDINet.EndCode ret = PDINet.EndCode.ABORT;

			int result = ValriRix.IntfaceInterop.GetPointScreen(prompt, out pt);
			if (result <= 0)
			{
				ret = (PDINet.EndCode)result;
			}
			return ret;
		}
		/// <summary>
		/// gets the translated name for the given CPL
		/// </summary>
		/// <param name="cpl">the standard CPL identifier</param>
		/// <returns>name of the CPL</returns>
		public static string GetTranslatedCPLName(StandardCPL cpl)
		{
			// The name is read from a PCI variable named '&' plus the enum member name; for
			// example, StandardCPL.PARTSIX reads &PARTSIX. The text is returned as read, with no
			// blank check.
			PDINet.param_var pVar = new PDINet.param_var();
			pVar.name = "&" +cpl.ToString();
			PDINet.PDI.Read_PCI_Variable(ref pVar);
			return pVar.str;
		}

		public static int AskForSolidComponent()
		{
			// Runs an interactive entity pick. It creates a digitise object limited by the entity
			// filters and submodifier mask below, shows the SELECT_SOLID_COMPONENT help text and
			// waits for the user.
			PDINet.PDI.Create_GD();
			PDINet.PDI.Set_Gd_Type(PDINet.DigitiseType.ENT);
			PDINet.PDI.Set_Gd_Ent(false, "0-255");
			PDINet.PDI.Set_Gd_Ent(true, "161");
			PDINet.PDI.Set_Gd_Submods(false, (PDINet.SubMods_Control)65535);
			PDINet.PDI.Help(DALNETRA.Properties.Resources.SELECT_SOLID_COMPONENT);
			PDINet.point point;
			int entity;
			short dataHint;
			short retVal;
			// A Get_Dig_Info result of zero or less is treated as no pick and gives entity 0. The
			// help text is blanked and the submodifiers and digitise object are released on both
			// outcomes, so this cleanup has to stay after the pick.
			if (PDINet.PDI.Get_Dig_Info(out point, out entity, out dataHint, out retVal) <= 0)
			{
				entity = 0;
			}
			PDINet.PDI.Help("");
			PDINet.PDI.Clear_Submodifiers();
			PDINet.PDI.Destroy_GD();

			return entity;
		}

		/// <summary>
		/// Gets the precision value in the current unit
		/// </summary>
		/// <param name="value">the value to convert</param>
		/// <returns>value in current unit</returns>
		public static double GetValueInCurrentUnit(double value)
		{
			//get the current unit
			short currentUnit;
			// Unit code 1 returns value unchanged; the same code selects the millimetre
			// abbreviation in GetPartUnitAbbrevInterface. Any other code divides by 25.4, so 25.4
			// becomes 1.0 and 0.01 becomes about 0.0003937.
			PDINet.PDI.Get_Part_Info(PDINet.Part_Information.PART_UNITS, out currentUnit);
			if (currentUnit == 1)
			{
				return value;
			}
			return value / 25.4;
		}

		/// <summary>
		/// Gets the abbreviation of the length unit
		/// </summary>
		/// <returns></returns>
		public static string GetPartUnitAbbrevInterface()
		{
			short currentUnit;
			// Uses the same unit test as GetValueInCurrentUnit: code 1 gives the millimetre
			// abbreviation and every other code gives the inch one.
			PDINet.PDI.Get_Part_Info(PDINet.Part_Information.PART_UNITS, out currentUnit);
			if (currentUnit == 1)
			{
				return DALNETRA.Properties.Resources.MILLIMETERS_ABBREVIATION;
			}
			return DALNETRA.Properties.Resources.INCHES_ABBREVIATION;
		}

		/// <summary>
		/// Clears the system and the database
		/// <param name="environment">Changes the Obtavex UI environment as per the given argument</param>
		/// </summary>
		public static void NewFile(ValriRix.IntfaceInterop.ECEnvironment environment)
		{
			// The file-new command runs only with a positive handle, but the environment change
			// below happens in every case.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_FILE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_FILE_NEW);
			if (commandPtr > 0)
			{
				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
			ChangeEnvironment(environment);
		}

		/// <summary>
		/// returns list containing all the available layer names
		/// </summary>
		/// <returns>list of all layer names</returns>
		public static string[] GetLayersNames()
		{
			List<string> layerNames = new List<string>();
			int count = ValriRix.IntfaceInterop.GetLayerCount();
			// One 2048-byte unmanaged buffer is allocated per layer for GetLayers to fill. Each
			// buffer is read back as an ANSI string and freed straight away, so the buffers live
			// only inside this call. A count of 0 gives an empty array.
			IntPtr[] layers = new IntPtr[count];
			for (int i = 0; i < count; i++)
			{
				layers[i] = Marshal.AllocHGlobal(2048);
			}
			ValriRix.IntfaceInterop.GetLayers(layers);
			foreach (IntPtr ptr in layers)
			{
				string name = Marshal.PtrToStringAnsi(ptr);
				layerNames.Add(name);
				Marshal.FreeHGlobal(ptr);
			}

			return layerNames.ToArray();
		}

		/// <summary>
		/// Insert Solid File
		/// </summary>
		/// <param name="fileName">the CAD file to insert</param>
		/// <param name="scale">the scale default value set to 1</param>
		/// <param name="origin">whether to move file to 0,0,0. Default False</param>
		/// <param name="autoAlign">perform auto alignment of turn part - valid only in milling</param>
		/// <param name="xRotation">The x rotation expression, default empty</param>
		/// <param name="yRotation">The y rotation expression, default empty</param>
		/// <param name="zRotation">The z rotation expression, default empty</param>
		/// <param name="colour">OBTAVEX colour, default 1</param>
		/// <param name="layer">the default layer name. Default Empty</param>
		public static void InsertSolidFile(string fileName, string scale, bool origin, bool autoAlign,
			string xRotation, string yRotation, string zRotation, short colour, string layer)
		{
			// Clear_PAMS_Mods runs first so that values left from an earlier run of the command do
			// not carry over. File, scale and move-to-origin are then always set, while the
			// auto-align flag is set only when the UI is in the milling environment.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_ACQUIRE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_ACQ_INSERT_SOLID_FILE);
			if (commandPtr > 0)
			{
				PDINet.PDI.Clear_PAMS_Mods(commandPtr);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, fileName, true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_SCALE, scale, true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_MOVE_TO_ORIGIN, origin ? "1" : "0", true);
				if (Methods.GetUIConfig() == PDINet.DisciplineEnvironment.MILL)
				{
					PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_RO1, autoAlign ? "1" : "0", true);
				}
				// A blank rotation expression leaves its modifier unset rather than writing empty
				// text.
				if (!string.IsNullOrWhiteSpace(xRotation))
				{
					PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTX, xRotation, true);
				}
				if (!string.IsNullOrWhiteSpace(yRotation))
				{
					PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTY, yRotation, true);
				}
				if (!string.IsNullOrWhiteSpace(zRotation))
				{
					PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTZ, zRotation, true);
				}
				// The colour is written twice around a '|' separator, so colour 5 becomes "5|5";
				// the modal getters read back the part after the '|'.
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_COLOR, colour.ToString() + "|" + colour.ToString(), true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_LAYER, layer, true);

				// Unlike the STL and part inserts, this method passes the result of
				// Execute_PAMS_Command on to End_PAMS_Command.
				short result = PDINet.PDI.Execute_PAMS_Command(commandPtr);
				PDINet.PDI.End_PAMS_Command(result);
			}
		}
		/// <summary>
		/// Gets the modal values of insert solid cad file command
		/// </summary>
		/// <param name="fileName">the cad file name</param>
		/// <param name="scale">the scale value</param>
		/// <param name="origin">moves file to 0,0,0</param>
		/// <param name="autoAlign">perform auto alignment of turn part - valid only in milling</param>
		/// <param name="xRotation">the x rotation expression</param>
		/// <param name="yRotation">the y rotation expression</param>
		/// <param name="zRotation">the z rotation expression</param>
		/// <param name="colour"> colour value</param>
		/// <param name="layer">layer name</param>
		public static void GetInsertSolidModalValues(out string fileName, out string scale, out bool origin, out bool autoAlign,
			out string xRotation, out string yRotation, out string zRotation, out short colour, out string layer)
		{
			// Reads the stored modifier values of the insert-solid command without clearing them
			// first. Every out parameter gets a default up front, so each one keeps its default
			// when the handle is not positive or its modifier read fails. The handle is released
			// with FreePAMSCommand at the end.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_ACQUIRE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_ACQ_INSERT_SOLID_FILE);
			origin = false;
			autoAlign = false;
			fileName = "";
			scale = "";
			xRotation = "";
			yRotation = "";
			zRotation = "";
			colour = 1;
			layer = "";
			if (commandPtr > 0)
			{
				// str is reused across reads, and a value is assigned only when Get_Mod_Value
				// reports success.
				string str = "";
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, ref str))
				{
					fileName = str;
				}

				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_MOVE_TO_ORIGIN, ref str))
				{
					// Flags are stored as digit text: "1" gives true and "0" gives false, while
					// non-numeric text throws from Convert.ToByte.
					origin = Convert.ToBoolean(Convert.ToByte(str));
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_RO1, ref str))
				{
					autoAlign = Convert.ToBoolean(Convert.ToByte(str));
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_SCALE, ref str))
				{
					scale = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTX, ref str))
				{
					xRotation = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTY, ref str))
				{
					yRotation = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTZ, ref str))
				{
					zRotation = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_COLOR, ref str) && str.Contains('|'))
				{
					// Only the part after the '|' is kept, so "5|7" gives 7. Text without a '|'
					// leaves the default of 1.
					colour = Convert.ToInt16(str.Split('|')[1]);
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_LAYER, ref str)){
					layer = str;
				}
				EdgeKrnlInterop.FreePAMSCommand(commandPtr);
			}
		}
		/// <summary>
		/// Insert STL File
		/// </summary>
		/// <param name="fileName">the CAD file to insert</param>
		/// <param name="scale">the scale default value set to 1</param>
		/// <param name="origin">whether to move file to 0,0,0. Default False</param>
		/// <param name="xRotation">The x rotation expression, default empty</param>
		/// <param name="yRotation">The y rotation expression, default empty</param>
		/// <param name="zRotation">The z rotation expression, default empty</param>
		/// <param name="colour">OBTAVEX colour, default 1</param>
		/// <param name="layer">the default layer name. Default Empty</param>
		public static void InsertSTLFile(string fileName, string scale, bool origin,
			string xRotation, string yRotation, string zRotation, short colour, string layer)
		{
			// Uses the same modifier sequence as InsertSolidFile, but without the auto-align flag
			// and without calling End_PAMS_Command.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_ACQUIRE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_ACQ_INSERT_STL_FILE);
			if (commandPtr > 0)
			{
				PDINet.PDI.Clear_PAMS_Mods(commandPtr);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, fileName, true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_SCALE, scale, true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_MOVE_TO_ORIGIN, origin ? "1" : "0", true);
				if (!string.IsNullOrWhiteSpace(xRotation))
				{
					PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTX, xRotation, true);
				}
				if (!string.IsNullOrWhiteSpace(yRotation))
				{
					PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTY, yRotation, true);
				}
				if (!string.IsNullOrWhiteSpace(zRotation))
				{
					PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTZ, zRotation, true);
				}
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_COLOR, colour.ToString() + "|" + colour.ToString(), true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_LAYER, layer, true);

				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
		}
		/// <summary>
		/// Gets the modal values of insert solid cad file command
		/// </summary>
		/// <param name="fileName">the cad file name</param>
		/// <param name="scale">the scale value</param>
		/// <param name="origin">moves file to 0,0,0</param>
		/// <param name="xRotation">the x rotation expression</param>
		/// <param name="yRotation">the y rotation expression</param>
		/// <param name="zRotation">the z rotation expression</param>
		/// <param name="colour"> colour value</param>
		/// <param name="layer">layer name</param>
		public static void GetInsertSTLModalValues(out string fileName, out string scale, out bool origin,
			out string xRotation, out string yRotation, out string zRotation, out short colour, out string layer)
		{
			// Mirrors GetInsertSolidModalValues for the STL command, without the auto-align flag;
			// values that are not read keep the defaults set below.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_ACQUIRE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_ACQ_INSERT_STL_FILE);
			origin = false;
			fileName = "";
			scale = "";
			xRotation = "";
			yRotation = "";
			zRotation = "";
			colour = 1;
			layer = "";
			if (commandPtr > 0)
			{
				string str = "";
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, ref str))
				{
					fileName = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_MOVE_TO_ORIGIN, ref str))
				{
					origin = Convert.ToBoolean(Convert.ToByte(str));
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_SCALE, ref str))
				{
					scale = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTX, ref str))
				{
					xRotation = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTY, ref str))
				{
					yRotation = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTZ, ref str))
				{
					zRotation = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_COLOR, ref str) && str.Contains('|'))
				{
					colour = Convert.ToInt16(str.Split('|')[1]);
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_LAYER, ref str))
				{
					layer = str;
				}
				EdgeKrnlInterop.FreePAMSCommand(commandPtr);
			}
		}
		/// <summary>
		/// Insert Part File
		/// </summary>
		/// <param name="fileName">the CAD file to insert</param>
		/// <param name="scale">the scale default value set to 1</param>
		/// <param name="origin">whether to move file to 0,0,0. Default False</param>
		/// <param name="xRotation">The x rotation expression, default empty</param>
		/// <param name="yRotation">The y rotation expression, default empty</param>
		/// <param name="zRotation">The z rotation expression, default empty</param>
		/// <param name="layer">the default layer name. Default Empty</param>
		public static void InsertPartFile(string fileName, string scale, bool origin,
			string xRotation, string yRotation, string zRotation, string layer)
		{
			// Inserts a geometry file with the same pattern as the solid insert, but with no
			// colour and no auto-align modifier.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_ACQUIRE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_ACQ_INSERT_GEOM_FILE);
			if (commandPtr > 0)
			{
				PDINet.PDI.Clear_PAMS_Mods(commandPtr);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, fileName, true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_SCALE, scale, true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_MOVE_TO_ORIGIN, origin ? "1" : "0", true);
				if (!string.IsNullOrWhiteSpace(xRotation))
				{
					PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTX, xRotation, true);
				}
				if (!string.IsNullOrWhiteSpace(yRotation))
				{
					PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTY, yRotation, true);
				}
				if (!string.IsNullOrWhiteSpace(zRotation))
				{
					PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTZ, zRotation, true);
				}
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_LAYER, layer, true);

				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
		}
		/// <summary>
		/// Gets the modal values of insert part cad file command
		/// </summary>
		/// <param name="fileName">the cad file name</param>
		/// <param name="scale">the scale value</param>
		/// <param name="origin">moves file to 0,0,0</param>
		/// <param name="xRotation">the x rotation expression</param>
		/// <param name="yRotation">the y rotation expression</param>
		/// <param name="zRotation">the z rotation expression</param>
		/// <param name="layer">layer name</param>
		public static void GetInsertPartModalValues(out string fileName, out string scale, out bool origin,
			out string xRotation, out string yRotation, out string zRotation, out string layer)
		{
			// Mirrors the other modal getters for the geometry-file command, which has no colour
			// or auto-align value.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_ACQUIRE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_ACQ_INSERT_GEOM_FILE);
			origin = false;
			fileName = "";
			scale = "";
			xRotation = "";
			yRotation = "";
			zRotation = "";
			layer = "";
			if (commandPtr > 0)
			{
				string str = "";
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, ref str))
				{
					fileName = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_MOVE_TO_ORIGIN, ref str))
				{
					origin = Convert.ToBoolean(Convert.ToByte(str));
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_SCALE, ref str))
				{
					scale = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTX, ref str))
				{
					xRotation = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTY, ref str))
				{
					yRotation = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ROTZ, ref str))
				{
					zRotation = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_LAYER, ref str))
				{
					layer = str;
				}
				EdgeKrnlInterop.FreePAMSCommand(commandPtr);
			}
		}
		/// <summary>
		/// Inserts Component file
		/// </summary>
		/// <param name="segregateLayers">flag to segregate layers</param>
		/// <param name="insertSequences">flag to insert sequences</param>
		/// <param name="fileName">the cad file path</param>
		/// <param name="CPLSource">the source of cpl CLP</param>
		/// <param name="CPLSourceName">the source of cpl CLP</param>
		/// <param name="CPLTarget">the cpl target</param>
		/// <param name="namePrefix">any name prefix</param>
		/// <param name="rotation">angle of rotation, entered as an expression</param>
		public static void InsertComponent(bool segregateLayers, bool insertSequences, string fileName, int CPLSource,
			string CPLSourceName, string CPLTarget, string namePrefix, string rotation)
		{
			// After clearing, every modifier is set unconditionally, empty strings included.
			// CPLSource goes in as decimal text, namePrefix is written to PAMS_SUFFIX_STR and
			// rotation to PAMS_GENERAL_EXPR.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_ADV_MACH_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_ADV_MACH_INSERT_COMPONENT);
			if (commandPtr > 0)
			{
				PDINet.PDI.Clear_PAMS_Mods(commandPtr);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, fileName, true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_SEGREGATE_LAYERS, segregateLayers ? "1" : "0", true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_INSERT_SEQUENCES, insertSequences ? "1" : "0", true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_CPL_START_NUM, CPLSource.ToString(), true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_CPL_START_STR, CPLSourceName, true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_CPL_END_STR, CPLTarget, true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_SUFFIX_STR, namePrefix, true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_GENERAL_EXPR, rotation, true);

				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
		}
		/// <summary>
		/// GetsInsert component modal values
		/// </summary>
		/// <param name="segregateLayers">flag to segregate layers</param>
		/// <param name="insertSequences">flag to insert sequences</param>
		/// <param name="fileName">the cad file path</param>
		/// <param name="CPLSource">the source of cpl CLP</param>
		/// <param name="CPLSourceName">the source of cpl CLP</param>
		/// <param name="CPLTarget">the cpl target</param>
		/// <param name="namePrefix">any name prefix</param>
		/// <param name="rotation">angle of rotation, entered as an expression</param>
		public static void GetInsertComponentModalValues(out bool segregateLayers, out bool insertSequences, out string fileName, out int CPLSource,
			out string CPLSourceName, out string CPLTarget, out string namePrefix, out string rotation)
		{
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_ADV_MACH_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_ADV_MACH_INSERT_COMPONENT);
			segregateLayers = false; 
			insertSequences = false;
			fileName = "";
			// CPLSource defaults to -1 and stays there unless the CPL start number is read. That
			// text is parsed with Convert.ToInt32, which throws on non-numeric content.
			CPLSource = -1;
			CPLSourceName = "";
			CPLTarget = "";
			namePrefix = ""; 
			rotation = "";
			if (commandPtr > 0)
			{
				string str = "";
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, ref str))
				{
					fileName = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_SEGREGATE_LAYERS, ref str))
				{
					segregateLayers = Convert.ToBoolean(Convert.ToByte(str));
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_INSERT_SEQUENCES, ref str))
				{
					insertSequences = Convert.ToBoolean(Convert.ToByte(str));
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_CPL_START_NUM, ref str))
				{
					CPLSource = Convert.ToInt32(str);
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_CPL_START_STR, ref str))
				{
					CPLSourceName = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_CPL_END_STR, ref str))
				{
					CPLTarget = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_SUFFIX_STR, ref str))
				{
					namePrefix = str;
				}
				if (PDINet.PDI.Get_Mod_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_GENERAL_EXPR, ref str))
				{
					rotation = str;
				}
				EdgeKrnlInterop.FreePAMSCommand(commandPtr);
			}
		}
		
		/// <summary>
		/// Returns, in entity-number order, the names of CPL entities whose flags share at least
		/// one bit with the environment value used as a mask; duplicate names are kept. Example: a
		/// CPL with flags 3 passes a mask of 1 or 2.
		/// </summary>
		public static string[] GetCPLsNames(ValriRix.IntfaceInterop.ECEnvironment environment)
		{
			List<string> names = new List<string>();

			int numEnts = PDINet.PDI.Get_Num_Ents(PDINet.Entities.ALL);

			for (int i = 1; i <= numEnts; i++)
			{
				PDINet.ehead header;
				PDINet.PDI.Get_Header(i, out header);
				if (header.etype == (short)PDINet.Entities.CPL)
				{
					PDINet.cpl_ent cpl;
					PDINet.PDI.Get_CPL(ref header, out cpl);
					if ((cpl.flags & (short)environment) > 0) 
					{
						names.Add(cpl.name);
					}
				}
			}
			return names.ToArray();
		}

		public static void SaveObtavexFile(string fileName, bool limited)
		{
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_FILE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_FILE_SAVE);
			if (commandPtr > 0)
			{
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, fileName, true);
				// limited is written as "1" or "0" through Convert.ToByte. This command does not
				// call Clear_PAMS_Mods before setting its two modifiers.
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_LIMITED_SAVE, System.Convert.ToByte(limited).ToString(), true);
				
				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
		}

		public static void SaveMEGFile(string fileName, bool saveAll)
		{
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_FILE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_FILE_EXPORT_MEGDELT);
			if (commandPtr > 0)
			{
				// saveAll becomes "1" or "0" in PAMS_ALL_MEGDELT, and the file name goes in
				// PAMS_FILE_NAME rather than PAMS_STR1.
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_ALL_MEGDELT, saveAll ? "1" : "0", true);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_FILE_NAME, fileName, true);
				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
		}

		public static void ExecutePCI(string fileName)
		{
			// Runs the program at fileName through the programs group. The modifiers are cleared
			// first, so only the file name is set.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_PROGRAMS_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_PROGRAM_EXECUTE_PCI);
			if (commandPtr > 0)
			{
				PDINet.PDI.Clear_PAMS_Mods(commandPtr);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, fileName, true);
				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
		}

		public static void ExecutePlugin(string pluginName)
		{
			// Same as ExecutePCI, but through the machine group's plugin command.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_MACHINE_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_MACHINE_EXECUTE_PLUGIN);
			if (commandPtr > 0)
			{
				PDINet.PDI.Clear_PAMS_Mods(commandPtr);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, pluginName, true);
				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
		}

		public static void ExecutePDI(string executableName)
		{
			// Same as ExecutePCI, but through the helpers group.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_HELPERS_GRP, (short)PDINet.Command_Misc_Submodifiers.MM_HELPERS_EXECUTE_PDI);
			if (commandPtr > 0)
			{
				PDINet.PDI.Clear_PAMS_Mods(commandPtr);
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_STR1, executableName, true);
				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
		}

		/// <summary>
		/// This regenerates the sequences
		/// </summary>
		public static void RegenerateSequence()
		{
			// The submodifier comes from MM_JOB_Options rather than Command_Misc_Submodifiers, and
			// the verify-simulation modifier is set to "1" before execution.
			int commandPtr = PDINet.PDI.Init_PAMS_Command_SW((short)PDINet.Commands.CMD_DGE_PAMS_SW, (short)PDINet.Commands.DGE_CURRENT_ENV_GRP, (short)PDINet.MM_JOB_Options.MM_JBO_REGEN_OPS);
			if (commandPtr > 0)
			{
				PDINet.PDI.Set_Mod_Def_Value(commandPtr, (short)PDINet.PAMS_Modifier.PAMS_GENMACH_VERIFYSIM, "1", true);
				PDINet.PDI.Execute_PAMS_Command(commandPtr);
			}
		}

		public static void UpdateToolkit(string toolkitName, bool addNonTsToolsToToolkit, bool removeUnusedToolsFromToolkit,
			out int[] nonMidaniaToolsMountings, out int[] nonToolkitToolsMountings, bool silent = true)
		{
			int nonMidaniaCount;
			int nonToolkitCount;

			// These three PCI variables pass options to the native update for the length of this
			// call. Removal of unused tools follows removeUnusedToolsFromToolkit, and feedback and
			// duplicate-offset warnings are switched on only when silent is false. They are
			// deleted at the end, after the results have been fetched.
			PDINet.PDI.Write_PCI_Variable(new PDINet.param_var() { name = "!checkRemUnusedToolsFromJob",
																	str = Convert.ToByte(removeUnusedToolsFromToolkit).ToString() });
			PDINet.PDI.Write_PCI_Variable(new PDINet.param_var() { name = "!checkUpdateJobFeedback", 
																	str = Convert.ToByte(!silent).ToString() });
			PDINet.PDI.Write_PCI_Variable(new PDINet.param_var() { name = "!checkWarnDupPosOffsets", 
																	str = Convert.ToByte(!silent).ToString() });

			// The native call reports how many mountings fall into each list, and the arrays must
			// be sized from those counts before GetUpdatedToolkitTools fills them.
			ValriRix.IntfaceInterop.UpdateToolkit(
				toolkitName, addNonTsToolsToToolkit, false, silent, true, out nonMidaniaCount, out nonToolkitCount);

			nonMidaniaToolsMountings = new int[nonMidaniaCount];
			nonToolkitToolsMountings = new int[nonToolkitCount];

			ValriRix.IntfaceInterop.GetUpdatedToolkitTools(nonMidaniaToolsMountings, nonToolkitToolsMountings);

			PDINet.PDI.Delete_PCI_Variable("!checkRemUnusedToolsFromJob");
			PDINet.PDI.Delete_PCI_Variable("!checkUpdateJobFeedback");
			PDINet.PDI.Delete_PCI_Variable("!checkWarnDupPosOffsets");
		}
		/// <summary>
		/// Uses an absolute tolerance of 1e-7 whatever the magnitude. Example: 1.00000005 and 1.0
		/// count as nearly equal, but 1.0000002 and 1.0 do not.
		/// </summary>
		public static bool nearly(double a, double b){
			return Math.Abs(a-b) < 1.0e-7;
		}
	}
}
