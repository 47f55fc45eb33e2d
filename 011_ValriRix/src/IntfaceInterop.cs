/*
 * Declares native functions exported by Edgeintf.dll for geometry, bounding boxes, environments,
 * views, commands, fixtures, chucks, toolkits and document data, and wraps the list-returning ones
 * in helpers that hand back .NET arrays. The array helpers use a two-call pattern: call once to
 * get a count, allocate one unmanaged buffer per item, call again so the native side fills them,
 * then copy each buffer into managed memory and free it. Lists that arrive as a single ANSI string
 * are split on '^' and lose a leading part. The structs and enums at the end give the memory
 * layouts and numeric values these imports exchange, so their field order, sizes and values must
 * match what the native side reads and writes.
 */
using System;
using System.Runtime.InteropServices;
using PDINet;
using System.Collections.Generic;

namespace ValriRix
{
    public static class IntfaceInterop
    {
        #region Imported actions
        /// <summary>
        /// Each of the bounding-box and bounding-circle imports takes the matrix by ref, so the
        /// caller must pass an initialized matrix value. Centre and radius come back through the
        /// out parameters.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetModelBoundingCircleThroughMatrix")]
        public static extern void GetModelBoundingCircle(out point ptCentre, out double rRadius, bool bUseCurrentCPL, ref matrix mat);

        /// <summary>
        /// The optional bTurn argument is filled in at the call site with false when omitted.
        /// Without a MarshalAs attribute it is passed as a four-byte boolean.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetBuilderBoundingBoxThroughMatrix")]
        public static extern void GetBuilderBoundingBox(int nSolidEnt, out point ptTop, out point ptBottom, bool bUseCurrentCPL, ref matrix mat, bool bTurn = false);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetBuilderBoundingCircleThroughMatrix")]
        public static extern void GetBuilderBoundingCircle(int solidEnt, out point ptCentre, out double rRadius, bool bUseCurrentCPL, ref matrix mat, bool bIgnoreStock);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetModelBoundingBoxThroughMatrix")]
        public static extern void GetModelBoundingBox(out point ptTop, out point ptBottom, ref matrix mat, bool bTurn = false);
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "AutoAlignForMilling")]
        public static extern void AutoAlignForMilling(long nSolidEntNo);

        //Gets the minimum and maximum points of the bounding box. If bounds have not been calculated,
        //the function returns false.
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetEntityBoundingBox")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool GetEntityBoundingBox(int nSolidEnt, out point ptTop, out point ptBottom, ref matrix mat);

        //Get or sets the current matrix from or to obtavex through builder entity
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetBuilderMatrix")]
        public static extern void GetBuilderMatrix(int solidEnt, out matrix mat);
        /// <summary>
        /// Takes the matrix by ref, so a matrix captured earlier with GetBuilderMatrix for the same
        /// entity can be passed back unchanged.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "RestoreBuilderMatrix")]
        public static extern void RestoreBuilderMatrix(int solidEnt, ref matrix mat);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "RotationMatrixBetweenVectors")]
        public static extern void RotationMatrixBetweenVectors(ref point v1, ref point v2, out matrix mat);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Transform")]
        public static extern void Transform(int nEntity, ref matrix matTranslation);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ZoomExtents")]
        public static extern void ZoomExtents();

        /// <summary>
        /// The prompt is marshaled as an ANSI char pointer, the default CharSet for DllImport. The
        /// Int32 result goes back to the caller unchanged, and the picked point is written to pt.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetPointScreen")]
        public static extern Int32 GetPointScreen(string prompt, //in
                                            out point pt);

        /// <summary>
        /// Returns a plain Int16, while ChangeEnvironment takes an ECEnvironment. Moving a value
        /// between the two needs an explicit cast.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetObtavexEnvironment")]
        public static extern Int16 GetEnvironment();

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetPCIVariable")]
        public static extern param_var GetPCIVariable(//in
                                                    string strPCIVar);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ChangeEnvironment")]
        public static extern void ChangeEnvironment(ECEnvironment environment);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Response")]
        public static extern void Response(Int16 nCode);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ErrorLevel")]
        public static extern void ErrorLevel(short nState);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetPartStickOut")]
        public static extern Int16 GetPartStickOut(out double partStickOut);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetDefaultPartStickOut")]
        public static extern Int16 GetDefaultPartStickOut(out double partStickOut, bool bSubSpindle);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetDefaultPartGripDiameter")]
        public static extern Int16 GetDefaultPartGripDiameter(out double partGripDiameter);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetPartBoundingBox")]
        public static extern Int16 GetPartBoundingBox(out double minX, out double minY, out double minZ, out double maxX, out double maxY, out double maxZ, bool considerStock);

        /// <summary>
        /// Binds to the native export named DeletedEntity, not IsDeletedEntity. The single-byte
        /// return marshaling reads only the low byte as the boolean.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "DeletedEntity")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool IsDeletedEntity(short nType);

        /// <summary>
        /// Private and reached only through GetPluginList, which converts the returned string. The
        /// entry point is a decorated export symbol that must match the DLL's export text exactly.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetPluginList@@YAXPAPAD@Z")]
        private static extern void _GetPluginList(ref string plugins);

        /// <summary>
        /// Private and reached through GetPDIList. That wrapper calls this import twice: first with
        /// a null array to read the count, then with the allocated buffers.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetPDIList", CharSet = CharSet.Ansi)]
        private static extern void _GetPDIList([In, Out] IntPtr[] fileList, out short size);

        /// <summary>
        /// Same two-call contract as _GetPDIList, but each buffer receives an ECCommandInterop
        /// struct instead of a string.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetMenuPDIList", CharSet = CharSet.Ansi)]
        private static extern void _GetMenuPDIList([In, Out] IntPtr[] fileList, out short size);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetToolsList", CharSet = CharSet.Ansi)]
        private static extern void _GetToolsList([In, Out] IntPtr[] fileList, out short size);

        /// <summary>
        /// Gives the number of entries GetObtavexHistory allocates before it calls GetDocHistory.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetDocHistoryItemsCount")]
        private static extern int GetDocHistoryItemsCount();

        /// <summary>
        /// No length is passed, so the array must already hold one allocated buffer for each item
        /// counted by GetDocHistoryItemsCount.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetDocHistory")]
        private static extern void GetDocHistory([In, Out] IntPtr[] historyList);

        /// <summary>
        /// Bound by a decorated export symbol. Any return value from the native function is
        /// discarded because the import is declared void.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?ExecutePlugin@@YA_NPBD@Z")]
        public static extern void ExecutePlugin(string pluginName);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ExecuteCommand")]
        public static extern void ExecuteCommand(uint commandID);
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetStockSolidEnt@@YAJH@Z")]
        public static extern int GetStockSolidEnt(int stockEnt);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?GetStockDatabaseID@@YAJH@Z")]
        public static extern int GetStockDatabaseID(int stockEnt);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetTurnMinimumBoreRadius")]
        public static extern double GetTurnMinimumBoreRadius(int solidEnt);

        /// <summary>
        /// WorkflowCommandIds is a uint enum, so its numeric value is passed directly. ATTRIBUTE,
        /// Simple_transforms and NativeCadWorkflow all send 0.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CommandStartup")]
        public static extern void CommandStartup(WorkflowCommandIds cmdID);

        /// <summary>
        /// The RECORD_FINISH and COMMAND_FINISH constants below are integer copies of the EndCode
        /// values passed here, and must be cast back to EndCode to be used.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CommandFinish")]
        public static extern void CommandFinish(EndCode endCode);

        /// <summary>
        /// ECView values are passed as their uint numbers.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ChangeView")]
        public static extern void ChangeView(ECView view);

        /// <summary>
        /// C3DViewCommonCommand values are passed as their uint numbers.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "View3DCommonCommand")]
        public static extern void View3DCommonCommand(C3DViewCommonCommand cmd);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "PickCOrientation")]
        public static extern void PickCOrientation();

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "TranslateMachine")]
        public static extern void TranslateMachine(int nSequence, double xTrans, double yTrans, double zTrans, bool bTranslateVice);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "UpdateLathePartStickOut")]
        public static extern void UpdateLathePartStickOut(double zTrans);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "HasFeatures")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool HasFeatures();

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "FindIfDocumentHasFixtures")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool FindIfDocumentHasFixtures();

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "TranslateFixtures")]
        public static extern void TranslateFixtures(double xTrans, double yTrans, double zTrans);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "UpdateGLView")]
        public static extern void UpdateGLView();

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?DefineEntityColour@@YAXFPBUrgb_colour@@@Z")]
        public static extern void DefineEntityColour(short colour, ref rgb definition);

        /// <summary>
        /// Every bool parameter and the return value are marshaled as single bytes. Most other
        /// imports in this file leave their bool parameters at the default four-byte size.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "UpdateToolkit")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool UpdateToolkit(string jobName, [MarshalAs(UnmanagedType.I1)]bool forceAdd
            , [MarshalAs(UnmanagedType.I1)]bool forceNoDelete
            , [MarshalAs(UnmanagedType.I1)]bool forceSilent
            , [MarshalAs(UnmanagedType.I1)]bool addAnyCutData
            , out int nNonMidaniaTools
            , out int nNonToolkitTools);

        /// <summary>
        /// Both arrays are [In, Out], so values the native side writes are copied back into them.
        /// No length is passed, so the caller must size each array before the call.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetUpdatedToolkitTools")]
        public static extern void GetUpdatedToolkitTools([In, Out] int[] nonMidaniaToolsMountings
            , [In, Out] int[] nonToolkitToolsMountings);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "IsMultiBodyComponent")]
        public static extern bool IsMultiBodyComponent(int entno, out int nBodies);

        /// <summary>
        /// No length is passed. The array must already be large enough for the bodies being
        /// returned, such as the count given by IsMultiBodyComponent's nBodies.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetBodyCollection")]
        public static extern void GetBodyCollection(int entno, [In, Out] int[] bodies);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "IsCommandRunning")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool IsCommandRunning();

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "IsEWSRunning")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool IsEWSRunning();

        /// <summary>
        /// Returns a pointer to an ANSI string. GetCommandModifierOptionList copies it and does not
        /// free it.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetCommandModifierOptionList")]
        private static extern IntPtr _GetCommandModifierOptionList(int cmd,
                                                                   Int16 mod);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CreateCommandResponseData")]
        public static extern void CreateCommandResponseData(long cmd);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "DestroyCommandResponseData")]
        public static extern void DestroyCommandResponseData(long cmd);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CallModifierCallback")]
        public static extern void CallModifierCallback(int cmd, 
                                                       Int16 mod);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "FindIfDocumentHasChucks")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool FindIfDocumentHasChucks();

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CanPickFixtureFromSequence")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool CanPickFixtureFromSequence(string sequenceName);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "CanInheritFixtureFromSequence")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool CanInheritFixtureFromSequence(string sequenceName, Int16 environment);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "IsSubSpindle")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool IsSubSpindle(string postName, string mateLocationName);

        /// <summary>
        /// Returns a pointer that GetCurrentMaterial copies into a managed string without freeing
        /// it.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetCurrentMaterial")]
        private static extern IntPtr _GetCurrentMaterial();

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetFixturesPreviewMode")]
        public static extern void SetFixturesPreviewMode(bool value);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "RetrieveSafeStartPointsFromPost")]
        public static extern bool RetrieveSafeStartPointsFromPost(string strPostNamevalue, out Int16 bUsingSafeStart, out point pSafeStartPt);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "RetrieveSafeStartPointsForTurretFromTurningPost")]
        public static extern bool RetrieveSafeStartPointsForTurretFromTurningPost(string strPostNamevalue, Int16 turretNumber, out Int16 bUsingSafeStart, out point pSafeStartPt);

        /// <summary>
        /// turretTypes is filled in place without a length argument, so the caller chooses its
        /// size.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "RetrieveTurretInfoFromPost")]
        public static extern bool RetrieveTurretInfoFromPost(string strPostNamevalue, out Int32 nTurrets, [In, Out] Int32[] turretTypes);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetLayerCount")]
        public static extern int GetLayerCount();

        /// <summary>
        /// Each IntPtr slot is passed through as is and no length is given. Callers size the array,
        /// for example from GetLayerCount.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetLayers")]
        public static extern bool GetLayers([In, Out] IntPtr[] layers);

        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ImportStock")]
        public static extern void ImportStock(long nSolid);

        /// <summary>
        /// Public despite the underscore. GetModifierFileFilter wraps it and copies its ANSI
        /// result.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetModifierFileFilter")]
        public static extern IntPtr _GetModifierFileFilter(short nVerb, short nNoun, short nModifier);

        /// <summary>
        /// Takes the raw short value of RecordPciOverrideSetting: 0, 1 or 2.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetRecordPciOverride")]
        public static extern Int16 SetRecordPciOverride(Int16 bOverride /*in, RecordPciOverrideSetting*/);

        #region Chuck modifiers

        /// <summary>
        /// bIsSubSpindle is marshaled as a single byte here. The chuck getter and setter below pass
        /// it at the default four-byte size.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetDatumToChuckFace")]
        public static extern double GetDatumToChuckFace(string postName, [MarshalAs(UnmanagedType.I1)] bool bIsSubSpindle);

        /// <summary>
        /// jawStepsList is marshaled as a writable ANSI buffer sized by the StringBuilder's
        /// capacity, so the caller must reserve enough capacity before the call. Part stick-out is
        /// not among these outputs, although SetChuckModifiers takes it.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetChuckModifiers")]
        public static extern void GetChuckModifiers(
	bool bIsSubSpindle
	, out double datumToChuckFace
	, out double jawAngle
	, System.Text.StringBuilder jawStepsList
	, out int jawsToGrip
	, out double gripDiameter
	, out int bReverseJaws
	);

        /// <summary>
        /// Takes the same values GetChuckModifiers returns, in the same order, plus partStickOut.
        /// bReverseJaws is an int, not a bool.
        /// </summary>
        [DllImport("Edgeintf.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetChuckModifiers")]
        public static extern void SetChuckModifiers(
	bool bIsSubSpindle
	, double partStickOut
	, double datumToChuckFace
	, double jawAngle
	, int jawsToGrip
	, double gripDiameter
	, int bReverseJaws
	);
        #endregion // Chuck modifiers
        #endregion // Imported actions

        #region .NET friendly interop
        /// <summary>
        /// A null, empty or whitespace-only input returns an empty array. Any other input loses its
        /// first two characters before splitting, so a one-character non-blank string makes Remove
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private static string[] ConvertECStringArray(string array)
        {
            if (string.IsNullOrWhiteSpace(array))
                return new string[0];

            //The first 2 characters are not part of the list so we need to shift ourselves along
            array = array.Remove(0, 2);
            // For example, "XYa^b" becomes "a^b", which splits into "a" and "b". Empty fields are
            // kept, so "XYa^^b" yields three items.
            return array.Split('^');
        }

        /// <summary>
        /// Passes an empty string by ref, lets the native side replace it, and converts the result
        /// with ConvertECStringArray.
        /// </summary>
        public static string[] GetPluginList()
        {
            var plugins = "";
            _GetPluginList(ref plugins);
            return ConvertECStringArray(plugins);
        }

        /// <summary>
        /// Returns the PDI file names as managed strings. Every buffer allocated here is freed once
        /// it has been copied.
        /// </summary>
        public static string[] GetPDIList()
        {
            short retVal;
            var sFiles = new List<string>();
            // This first call passes a null array and only reads the item count into retVal.
            _GetPDIList(null, out retVal);

            // When the count is 0 the array is empty, and the second call and the copy loop do
            // nothing.
            var pdiList = new IntPtr[retVal];

            //Allocate unmanaged strings
            for (short i = 0; i < retVal; i++)
            {
                // Each name buffer is a fixed 2048 bytes, so the native side has to keep each
                // name, including its terminator, within that size.
                pdiList[i] = Marshal.AllocHGlobal(2048);
            }

            //Call again to populate our data
            _GetPDIList(pdiList, out retVal);

            //Unmarshal the unmanaged data
            foreach (var ptr in pdiList)
            {
                // Copies the ANSI text into a managed string before the buffer is freed on the
                // next line. After that the pointer must not be read again.
                sFiles.Add(Marshal.PtrToStringAnsi(ptr));
                Marshal.FreeHGlobal(ptr);
            }
            return sFiles.ToArray();
        }

        /// <summary>
        /// Follows the same two-call pattern as GetPDIList, but each item is read back as an
        /// ECCommandInterop struct.
        /// </summary>
        public static ECCommandInterop[] GetMenuPDIList()
        {
            short retVal;
            var sFiles = new List<ECCommandInterop>();
            _GetMenuPDIList(null, out retVal);

            var pdiList = new IntPtr[retVal];

            //Allocate unmanaged strings
            for (var i = 0; i < retVal; i++)
            {
                // Each buffer is sized with Marshal.SizeOf of ECCommandInterop: two shorts, a uint
                // and an inline 1024-character string. The native side writes a struct of that
                // layout into it.
                pdiList[i] = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ECCommandInterop)));
            }

            //Call again to populate our data
            _GetMenuPDIList(pdiList, out retVal);

            //Unmarshal the unmanaged data
            foreach (var ptr in pdiList)
            {
                // PtrToStructure copies the struct, including its inline Name text, into managed
                // memory, so freeing the buffer right after is fine.
                sFiles.Add((ECCommandInterop)Marshal.PtrToStructure(ptr, typeof(ECCommandInterop)));
                Marshal.FreeHGlobal(ptr);
            }
            return sFiles.ToArray();
        }

        /// <summary>
        /// Needs only one native fill call, because the count comes from the separate
        /// GetDocHistoryItemsCount import.
        /// </summary>
        public static HistoryItem[] GetObtavexHistory()
        {
            var nHistoryCount = GetDocHistoryItemsCount();
            // A zero count returns an empty array without allocating anything or calling
            // GetDocHistory.
            if (nHistoryCount == 0)
                return new HistoryItem[0];
            var unmanagedHistory = new IntPtr[nHistoryCount];

            for (short i = 0; i < nHistoryCount; i++)
            {
                // Each slot is sized with Marshal.SizeOf of HistoryItem, the six inline
                // 1024-character strings declared below.
                unmanagedHistory[i] = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HistoryItem)));
            }

            // Fills every buffer in place. The count is not passed, because the array length
            // already matches GetDocHistoryItemsCount.
            GetDocHistory(unmanagedHistory);

            var result = new List<HistoryItem>();
            foreach (var ptr in unmanagedHistory)
            {
                // Copies each item out and then frees its buffer, so no unmanaged memory from this
                // method remains afterwards.
                result.Add((HistoryItem)Marshal.PtrToStructure(ptr, typeof(HistoryItem)));
                Marshal.FreeHGlobal(ptr);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Splits the native '^'-separated option string and drops its first field. For example,
        /// "h^A^B" gives "A" and "B".
        /// </summary>
        public static string[] GetCommandModifierOptionList(int cmd,
                                                       Int16 mod)
        {
            var optionList = Marshal.PtrToStringAnsi(_GetCommandModifierOptionList(cmd,mod));      
            var resList = new List<string>(optionList.Split('^'));
            // The first field is removed only when there is more than one. A string with no '^',
            // such as "A", comes back as the single item "A".
            if (resList.Count > 1)
                resList.RemoveAt(0);

            return resList.ToArray();
                                           
        }

        /// <summary>
        /// Returns the native ANSI string as a managed copy.
        /// </summary>
        public static string GetCurrentMaterial()
        {
            return Marshal.PtrToStringAnsi(_GetCurrentMaterial());
        }

        /// <summary>
        /// Forwards the three shorts and copies the ANSI filter string returned by the native side.
        /// </summary>
        public static string GetModifierFileFilter(Int16 nVerb, Int16 nNoun, Int16 nModifier)
        {
            return Marshal.PtrToStringAnsi(_GetModifierFileFilter(nVerb, nNoun, nModifier));
        }
        #endregion

        #region Interop types
        /// <summary>
        /// Layout of one menu PDI entry written by the native side. As a struct it is sequential by
        /// default, so its field order and the 1024 size must match the native record.
        /// </summary>
        public struct ECCommandInterop
        {
            public short Verb;
            public short Noun;
            public uint nCommand;

            /// <summary>
            /// ByValTStr stores the name inline at a fixed size of 1024 characters, which is ANSI
            /// by default. Marshal.SizeOf counts this when sizing buffers in GetMenuPDIList.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string _Name;

            /// <summary>
            /// A property over the marshaled _Name field. Only the field takes part in marshaling.
            /// </summary>
            public string Name
            {
                get { return _Name; }
                set { _Name = value; }
            }
        }

        public enum C3DViewCommonCommand : uint
        {
            Rendered = 52161,
            Wireframe = 52162,
            HiddenLineWireframe = 52163,
            Slope = 52164,
            Type = 52165,
            Spin = 52167
        }

        /// <summary>
        /// Stored as a ushort, so ChangeEnvironment passes a 16-bit value of 1, 2 or 3.
        /// </summary>
        public enum ECEnvironment : ushort
        {
            Mill = 1,
            Turn = 2,
            Wire = 3
        }

        public enum ECView : uint
        {
            Top = 52301,
            Bottom = 52302,
            Front = 52303,
            Back = 52304,
            Left = 52305,
            Right = 52306,
            Isometric = 52307,
            Turn = 52310,
            InverseTurn = 52311,
            Radial = 52312,
            Axial = 52313
        }

        /// <summary>
        /// Fixed layout of one document history entry. Each of the six fields is an inline
        /// 1024-character string, and GetObtavexHistory sizes its buffers from this layout.
        /// </summary>
        public struct HistoryItem
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Filename;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Comment;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Date;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Time;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string User;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string Machine;
        }

        /// <summary>
        /// The numeric values passed as the short argument of SetRecordPciOverride.
        /// </summary>
        public enum RecordPciOverrideSetting : short
        {
            NoOverride = 0,
            ForcedOn = 1,
            ForcedOff = 2
        }

        /// <summary>
        /// CommandFinish codes of a recorded workflow command (cast to EndCode): RECORD_FINISH ends
        /// it with its result kept, COMMAND_FINISH ends it with nothing done.
        /// </summary>
        public const int RECORD_FINISH = (int)EndCode.DONE;
        public const int COMMAND_FINISH = (int)EndCode.ABORT;

        /// <summary>
        /// Configuration records (edgecfg) read through Registry.get_cfg_recs.
        /// </summary>
        public enum UIRegCmdIDs : short
        {
            /// <summary>
            /// Takes its value from Registry.MACHDEF_CFG_REC, which has to fit in a short because
            /// this enum's base type is short.
            /// </summary>
            CfgFileLocationPostDir = Registry.MACHDEF_CFG_REC
        }

        /// <summary>
        /// Values are passed as uint to CommandStartup.
        /// </summary>
        public enum WorkflowCommandIds : uint
        {
            StockDatabase = 50731,
            FitStock = 50740,
            FixtureDatabase = 50739,
            SelectMachine = 50732,
            ReviewToolkit = 50766,
            /// <summary>
            /// Generic and the aliases below all share the value 0. A switch or comparison cannot
            /// tell them apart, and ToString of 0 may return any of these names.
            /// </summary>
            Generic = 0,
            // Workflow steps of the info panel (transforms, environment change) whose host ids are
            // not known here; they run as the generic workflow command.
            ATTRIBUTE = Generic,
            Simple_transforms = Generic,
            NativeCadWorkflow = Generic
        }
        #endregion
    }
}
