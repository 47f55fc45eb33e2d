using System;
using System.Text;
using System.Runtime.InteropServices;

namespace PDINet
{
    public partial class PDI
    {

        /// <summary>
        /// Every wrapper in this class follows the same pattern. It selects the shared session
        /// first and then forwards its arguments to the matching import in PDINet.cs (PDIInterop.dll,
        /// C calling convention, ANSI text). The pdimgr.dll declarations of the same names stay here
        /// under PDIMGR_DLL, out of the build, as they repeat the PDINet.cs imports.
        /// </summary>
#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_end_pams_command")]
        public static extern void _pdi_end_pams_command(Int16 nRet);
#endif

        public static void End_PAMS_Command(Int16 nRet)
        {
            // The session is selected before every native call because the native functions act on
            // whichever shared session is current. If a call were made without selecting it first,
            // it could run against the wrong session or against none at all.
            SelectSharedMemory();
            _pdi_end_pams_command(nRet);
        }

        
        /// <summary>
        /// The point is passed by address. Because the wrapper takes it by value, the caller's
        /// point is never changed by the native side.
        /// </summary>
#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_add_point_buffer")]
        public static extern bool _pdi_add_point_buffer(Int16 nVmGd, ref point pApp);
#endif

        /// <summary>
        /// This adds one point to the digitise buffer identified by vmGd.
        /// </summary>
        public static bool Add_Point_Buffer(Int16 vmGd, point pt)
        {
            SelectSharedMemory();
            return _pdi_add_point_buffer(vmGd, ref pt);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_add_finish_buffer")]
        public static extern bool _pdi_add_finish_buffer(Int16 vmGd, EndCode finish);
#endif

        /// <summary>
        /// This marks the digitise buffer identified by vmGd with an end code.
        /// </summary>
        public static bool Add_Finish_Buffer(Int16 vmGd, EndCode finish)
        {
            SelectSharedMemory();
            return _pdi_add_finish_buffer(vmGd, finish);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_exec_dig_buffer_command")]
        public static extern Int16 _pdi_exec_dig_buffer_command(Int32 cmd, Int16 vmGd, bool mods);
#endif

        /// <summary>
        /// This runs command cmd on the digitise buffer vmGd and returns the native status. The
        /// mods flag is forwarded unchanged.
        /// </summary>
        public static Int16 Exec_Dig_Buffer_Command(Int32 cmd, Int16 vmGd, bool mods)
        {
            SelectSharedMemory();
            return _pdi_exec_dig_buffer_command(cmd, vmGd, mods);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_ask_dig_buffer")]
        public static extern Int16 _pdi_ask_dig_buffer([In] String prompt, Int16 vm, [In] String entList, DigitiseType digType, [In] String validSMods);
#endif

        /// <summary>
        /// This prompts for digitising into buffer vm. The entity list and the valid sub-modifier
        /// strings are passed as ANSI text, so both must be representable in the system code page.
        /// </summary>
        public static Int16 Ask_Dig_Buffer(String prompt, Int16 vm, String entList, DigitiseType digType, String validSMods)
        {
            SelectSharedMemory();
            return _pdi_ask_dig_buffer(prompt, vm, entList, digType, validSMods);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_close_dig_buffer")]
        public static extern void _pdi_close_dig_buffer(Int16 vm);
#endif

        /// <summary>
        /// This closes the digitise buffer vm. Once it is closed, that buffer id should not be used
        /// for further add or execute calls.
        /// </summary>
        public static void Close_Dig_Buffer(Int16 vm)
        {
            SelectSharedMemory();
            _pdi_close_dig_buffer(vm);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_cat_verb_noun")]
        public static extern bool _pdi_get_cat_verb_noun(out Int16 category, out Int16 verb, out Int16 noun);
#endif
        
        public static bool Get_Cat_Verb_Noun(out Int16 category, out Int16 verb, out Int16 noun)
        {
            SelectSharedMemory();
            return _pdi_get_cat_verb_noun(out category, out verb, out noun);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_execute_status")]
        public static extern Int16 _pdi_get_execute_status(out Int32 cmdId);
#endif
     
        /// <summary>
        /// This returns the execute status and the id of the command that is running.
        /// </summary>
        public static Int16 Get_Execute_Status(out Int32 cmdId)
        {
            SelectSharedMemory();
            return _pdi_get_execute_status(out cmdId);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_init_chain_command")]
        public static extern Int32 _pdi_init_chain_command(Int16 category, Int16 verb, Int16 noun, bool dispMods);
#endif

        /// <summary>
        /// This starts a chained command from a category, verb and noun, and returns its command
        /// id. The same numbers are the ones that Get_Cat_Verb_Noun reports.
        /// </summary>
        public static Int32 Init_Chain_Command(Int16 category, Int16 verb, Int16 noun, bool dispMods)
        {
            SelectSharedMemory();
            return _pdi_init_chain_command(category, verb, noun, dispMods);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_check_abort")]
        public static extern bool _pdi_check_abort();
#endif

        public static bool Check_Abort()
        {
            SelectSharedMemory();
            return _pdi_check_abort();
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_clear_submodifiers")]
        public static extern void _pdi_clear_submodifiers();
#endif

        public static void Clear_Submodifiers()
        {
            SelectSharedMemory();
            _pdi_clear_submodifiers();
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_dig_info")]
        public static extern Int16 _pdi_get_dig_info(out point ptDig, out Int32 entno, out Int16 port, out Int16 dir);
#endif

        /// <summary>
        /// This returns the last digitised point together with its entity number, port and
        /// direction. The short status is the native return value.
        /// </summary>
        public static Int16 Get_Dig_Info(out point ptDig, out Int32 entno, out Int16 port, out Int16 dir)
        {
            SelectSharedMemory();
            return _pdi_get_dig_info(out ptDig, out entno, out port, out dir);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_dig_info_ex")]
        public static extern Int16 _pdi_get_dig_info_ex(out point ptDig, out Int32 entno, out Int32 KIID, out Int16 port, out Int16 dir, out Int32 numDig);
#endif

        /// <summary>
        /// This overload calls the extended export, which returns two more values than the shorter
        /// form: KIID and the number of digitised points.
        /// </summary>
        public static Int16 Get_Dig_Info(out point ptDig, out Int32 entno, out Int32 KIID, out Int16 port, out Int16 dir, out Int32 numDig)
        {
            SelectSharedMemory();
            return _pdi_get_dig_info_ex(out ptDig, out entno, out KIID, out port, out dir, out numDig);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_gd_points")]
        public static extern bool _pdi_get_gd_points(out point ptScreen, out point ptView, out point ptCPLCursor, out point ptCPLSnap);
#endif

        /// <summary>
        /// This returns the cursor and snap positions in screen, view and plane coordinates.
        /// </summary>
        public static bool Get_Gd_Points(out point ptScreen, out point ptView, out point ptCPLCursor, out point ptCPLSnap)
        {
            SelectSharedMemory();
            return _pdi_get_gd_points(out ptScreen, out ptView, out ptCPLCursor, out ptCPLSnap);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_mc_get_dig_info")]
        public static extern Int16 _pdi_mc_get_dig_info(Int16 vm, out Int32 digNum, out point ptDig, out Int32 entno, out Int16 port, out Int16 dir);
#endif

        /// <summary>
        /// This is the digitise query for buffer vm, and it also reports which digitised point the
        /// data refers to.
        /// </summary>
        public static Int16 MC_Get_Dig_Info(Int16 vm, out Int32 digNum, out point ptDig, out Int32 entno, out Int16 port, out Int16 dir)
        {
            SelectSharedMemory();
            return _pdi_mc_get_dig_info(vm, out digNum, out ptDig, out entno, out port, out dir);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_current_pos")]
        public static extern void _pdi_set_current_pos(ref point ptCursor);
#endif

        /// <summary>
        /// The point is copied and passed by address. The caller's value is not changed.
        /// </summary>
        public static void Set_Current_Pos(point ptCursor)
        {
            SelectSharedMemory();
            _pdi_set_current_pos(ref ptCursor);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_gd_default")]
        public static extern void _pdi_set_gd_default(DigitiseType digType);
#endif

        public static void Set_Gd_Default(DigitiseType digType)
        {
            SelectSharedMemory();
            _pdi_set_gd_default(digType);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_gd_ent")]
        public static extern void _pdi_set_gd_ent(bool select, [In] String entTypes);
#endif

        public static void Set_Gd_Ent(bool select, String entTypes)
        {
            SelectSharedMemory();
            _pdi_set_gd_ent(select, entTypes);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_gd_submods")]
        public static extern void _pdi_set_gd_submods(bool select, SubMods_Control visMask);
#endif

        public static void Set_Gd_Submods(bool select, SubMods_Control visMask)
        {
            SelectSharedMemory();
            _pdi_set_gd_submods(select, visMask);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_gd_type")]
        public static extern void _pdi_set_gd_type(DigitiseType digType);
#endif

        public static void Set_Gd_Type(DigitiseType digType)
        {
            SelectSharedMemory();
            _pdi_set_gd_type(digType);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_track_cursor")]
        public static extern void _pdi_set_track_cursor(bool trackCursor);
#endif

        public static void Set_Track_Cursor(bool trackCursor)
        {
            SelectSharedMemory();
            _pdi_set_track_cursor(trackCursor);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_clear_pams_mods")]
        public static extern void _pdi_clear_pams_mods(Int32 cmd);
#endif

        public static void Clear_PAMS_Mods(Int32 cmd)
        {
            SelectSharedMemory();
            _pdi_clear_pams_mods(cmd);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_2d_boundary")]
        public static extern bool _pdi_get_2d_boundary([In] Int32 featureEnt, Int32 pointNumber, out point ptBoundary);
#endif

        /// <summary>
        /// The int point number is the same type as Int32, so no conversion happens on the way to
        /// the native side.
        /// </summary>
        public static bool Get_2D_Boundary(Int32 featureEnt, int pointNumber, out point ptBoundary)
        {
            SelectSharedMemory();
            return _pdi_get_2d_boundary(featureEnt, pointNumber, out ptBoundary);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_current_list")]
        public static extern void _pdi_get_current_list(Lists define, CPL_Lists listEntry, ref IntPtr ret);
#endif

        /// <summary>
        /// This returns the current list for the given definition and entry as an array of strings.
        /// The caller gets a managed copy, so the array stays valid after later library calls.
        /// </summary>
        public static void Get_Current_List(Lists define, CPL_Lists listEntry, out String[] ret)
        {
            SelectSharedMemory();
            // This starts as a zero pointer. It is passed by reference so the native side can
            // write the address of its own string into it.
            IntPtr mIntPtr = new IntPtr();
            _pdi_get_current_list(define, listEntry, ref mIntPtr);
            // The text is copied out of memory the native side owns, and it is never freed here.
            // The copy must be taken before any later call into the library can reuse that memory.
            String str = Marshal.PtrToStringAnsi(mIntPtr);
            // The native call hands back one ANSI string whose entries are separated by '^', and
            // this splits it into the array. For example "A^B^^C" gives four entries, "A", "B", ""
            // and "C", and an empty string gives a single empty entry. The pointer must be set by
            // the native side, because a zero pointer converts to null and Split on null throws.
            ret = str.Split(new char[] { '^' });
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_enum_attribute")]
        public static extern bool _pdi_get_enum_attribute([In] Int32 featureEnt, [In] String attrName, StringBuilder value);
#endif

        /// <summary>
        /// This reads an enumerated attribute of a feature as text. The value is assigned on every
        /// path, including failure.
        /// </summary>
        public static bool Get_Enum_Attribute(Int32 featureEnt, String attrName, out String value)
        {
            SelectSharedMemory();
            // The native side writes the value into a 260-character buffer. Its contents are
            // copied back even when the call returns false, so on failure the value is whatever
            // the buffer holds, which may be empty.
            StringBuilder bufr = new StringBuilder(260);
            bool ret = _pdi_get_enum_attribute(featureEnt, attrName, bufr);
            value = bufr.ToString();
            return  ret;
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_hole_location")]
        public static extern bool _pdi_get_hole_location(Int32 featureEnt, Int32 holeNum, out point ptLocation);
#endif

        /// <summary>
        /// The hole number is forwarded unchanged. Valid numbers depend on the count that
        /// Get_Num_Holes returns for the same feature.
        /// </summary>
        public static bool Get_Hole_Location(Int32 featureEnt, int holeNum, out point ptLocation)
        {
            SelectSharedMemory();
            return _pdi_get_hole_location(featureEnt, holeNum, out ptLocation);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_integer_attribute")]
        public static extern bool _pdi_get_integer_attribute([In] Int32 featureEnt, [In] String attrName, out Int32 value);
#endif

        public static bool Get_Integer_Attribute(Int32 featureEnt, String attrName, out Int32 value)
        {
            SelectSharedMemory();
            return _pdi_get_integer_attribute(featureEnt, attrName, out value);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_mod_response")]
        public static extern bool _pdi_get_mod_response(int cmd, Int16 modSwitch, ref IntPtr reply);
#endif

        /// <summary>
        /// This returns true when the modifier has a response, and it then copies the reply text.
        /// On false the reply is always "".
        /// </summary>
        public static bool Get_Mod_Response(Int32 cmd, Int16 modSwitch, out String reply)
        {
            SelectSharedMemory();
            IntPtr mIntPtr = new IntPtr();
            // The reply is set to empty up front because an out parameter must be assigned on
            // every path. On failure the caller gets "" and not a stale value.
            reply = "";
            bool bRet;
            bRet = _pdi_get_mod_response(cmd, modSwitch, ref mIntPtr);
            if (bRet)
            {
                // This is converted only on success, because the pointer is not read when the call
                // fails. The string is copied from memory the native side owns, and it is not
                // freed here.
                reply =  Marshal.PtrToStringAnsi(mIntPtr);
            }

            return bRet;
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_mod_value")]
        public static extern bool _pdi_get_mod_value(int cmd, Int16 modSwitch, ref IntPtr reply);
#endif

        /// <summary>
        /// Unlike Get_Mod_Response, the reply is passed by ref and is left untouched when the call
        /// fails. Callers can therefore preset a default and keep it on failure.
        /// </summary>
        public static bool Get_Mod_Value(Int32 cmd, Int16 modSwitch, ref String reply)
        {
            SelectSharedMemory();
            IntPtr mIntPtr = new IntPtr();
            bool bRet;
            bRet = _pdi_get_mod_value(cmd, modSwitch, ref mIntPtr);
            if (bRet)
            {
                // The reply is overwritten only when the native call succeeds.
                reply = Marshal.PtrToStringAnsi(mIntPtr);
            }

            return bRet;
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_modal_record")]
        public static extern bool _pdi_get_modal_record(Int16 sysFile, Int16 record, out Int16 value, StringBuilder data);
#endif

        /// <summary>
        /// This reads one modal record from a system file. It returns the numeric part through
        /// value and the text part through data, and data is "" unless the read succeeds.
        /// </summary>
        public static bool Get_Modal_Record(Int16 sysFile, Int16 record, out Int16 value, out String data)
        {
            SelectSharedMemory();
            // This buffer holds 252 characters, which is smaller than the 260 used elsewhere in
            // this class. Record data written into it must fit within that size.
            StringBuilder bufr = new StringBuilder(252);
            bool bRet;
            // The data is assigned "" first so that a failed read still leaves the out parameter
            // empty.
            data = "";
            bRet = _pdi_get_modal_record(sysFile, record, out value, bufr);

            if (bRet)
            {
                data = bufr.ToString();
            }

            return bRet;
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_num_2d_boundary_points")]
        public static extern bool _pdi_get_num_2d_boundary_points(Int32 featureEnt, out Int32 numPoints);
#endif
       
        /// <summary>
        /// This returns the number of boundary points on a feature. That count bounds the point
        /// numbers that can be passed to Get_2D_Boundary.
        /// </summary>
        public static bool Get_Num_2D_Boundary_Points(Int32 featureEnt, out Int32 numPoints)
        {
            SelectSharedMemory();
            return _pdi_get_num_2d_boundary_points(featureEnt, out numPoints);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_num_holes")]
        public static extern bool _pdi_get_num_holes(Int32 featureEnt, out Int32 holes);
#endif

        public static bool Get_Num_Holes(Int32 featureEnt, out Int32 holes)
        {
            SelectSharedMemory();
            return _pdi_get_num_holes(featureEnt, out holes);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_parent_solid")]
        public static extern Int32 _pdi_get_parent_solid(Int32 faceEnt);
#endif

        public static Int32 Get_Parent_Solid(Int32 faceEnt)
        {
            SelectSharedMemory();
            return _pdi_get_parent_solid(faceEnt);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_real_attribute")]
        public static extern bool _pdi_get_real_attribute([In] Int32 featureEnt, [In] String attrName, out Double value);
#endif
      
        public static bool Get_Real_Attribute(Int32 featureEnt, String attrName, out Double value)
        {
            SelectSharedMemory();
            return _pdi_get_real_attribute(featureEnt, attrName, out value);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_solid_path")]
        public static extern bool _pdi_get_solid_path(Int32 ent, StringBuilder file, out Int32 body, out Int32 type);
#endif

        /// <summary>
        /// This gives the file, body and type of the solid that backs an entity. The file text is
        /// filled only when the call returns true.
        /// </summary>
        public static bool Get_Solid_Path(Int32 ent, out String file, out Int32 body, out Int32 type)
        {
            SelectSharedMemory();
            // This buffer is sized to a Windows path length of 260 characters, so the native side
            // must not write a longer path into it.
            StringBuilder bufr = new StringBuilder(MAX_PATH);
            bool bRet;
            // The file is set to empty before the call, so it stays "" when the lookup fails.
            file = "";
            bRet =  _pdi_get_solid_path(ent, bufr, out body, out type);
            if (bRet) 
            {
                file = bufr.ToString();
            }
            return bRet;
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_solid_timestamp")]
        public static extern bool _pdi_get_solid_timestamp(Int32 ent, out pdi_datetime pdiDatetime);
#endif

        public static bool Get_Solid_Timestamp(Int32 ent, out pdi_datetime pdiDatetime)
        {
            SelectSharedMemory();
            return _pdi_get_solid_timestamp(ent, out pdiDatetime);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_string_attribute")]
        public static extern bool _pdi_get_string_attribute(Int32 featureEnt, [In] String attrName, StringBuilder value);
#endif

        /// <summary>
        /// The value is "" whenever the attribute read fails.
        /// </summary>
        public static bool Get_String_Attribute(Int32 featureEnt, String attrName, out String value)
        {
            SelectSharedMemory();
            // The string attribute is written into a 260-character buffer, and it is copied out
            // only on success.
            StringBuilder bufr = new StringBuilder(260);
            bool bRet;
            value = "";
            bRet = _pdi_get_string_attribute(featureEnt, attrName, bufr);
            if (bRet)
            {
                value = bufr.ToString();
            }

            return bRet;
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_mc_depth_control_eval")]
        public static extern bool _pdi_mc_depth_control_eval(ref depth_controls_parms dcpInfo);
#endif

        /// <summary>
        /// The parameters are copied here and passed by address. Anything the native evaluation
        /// writes into them stays in this local copy and does not reach the caller's struct.
        /// </summary>
        public static bool MC_Depth_Control_Eval(depth_controls_parms dcpInfo)
        {
            SelectSharedMemory();
            return _pdi_mc_depth_control_eval(ref dcpInfo);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_mc_depth_control_init")]
        public static extern void _pdi_mc_depth_control_init(int cmd, out depth_controls_parms dcpInfo);
#endif

        /// <summary>
        /// This fills a depth control parameter set for command cmd. That set is then used by
        /// MC_Depth_Control_Eval and MC_Depth_Control_Level.
        /// </summary>
        public static void MC_Depth_Control_Init(Int32 cmd, out depth_controls_parms dcpInfo)
        {
            SelectSharedMemory();
            _pdi_mc_depth_control_init(cmd, out dcpInfo);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_mc_depth_control_level")]
        public static extern double _pdi_mc_depth_control_level(Int16 pass, ref depth_controls_parms dcpInfo);
#endif

        /// <summary>
        /// This returns the depth level for the given pass, computed from the parameter set. The
        /// set is passed by address, but the wrapper works on a copy of it.
        /// </summary>
        public static double MC_Depth_Control_Level(Int16 pass, depth_controls_parms dcpInfo)
        {
            SelectSharedMemory();
            return _pdi_mc_depth_control_level(pass, ref dcpInfo);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_mc_gen_sim")]
        public static extern bool _pdi_mc_gen_sim([In] String fileName, short flag);
#endif

        /// <summary>
        /// This generates simulation output to fileName. The flag is passed through as a short.
        /// </summary>
        public static bool MC_Gen_Sim(String fileName, short flag)
        {
            SelectSharedMemory();
            return _pdi_mc_gen_sim(fileName, flag);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_os_directory")]
        public static extern Int16 _pdi_os_directory(StringBuilder fileName);
#endif

        /// <summary>
        /// The file name goes in and comes out through the same ref string, and the native return
        /// code is passed back unchanged.
        /// </summary>
        public static Int16 OS_Directory(ref String fileName)
        {
            SelectSharedMemory();
            // The builder is seeded with the caller's text and a capacity of 260, so the native
            // side both reads the current name and writes the result into the same buffer. If the
            // incoming text is longer than 260 characters, the builder's capacity grows to fit it.
            StringBuilder bufr = new StringBuilder(fileName, MAX_PATH);
            Int16 ret;
            ret = _pdi_os_directory(bufr);
            // The caller's string is always replaced with the buffer contents, whatever the return
            // code is.
            fileName = bufr.ToString();
            return ret;
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_save_entity_stl")]
        public static extern Int16 _pdi_save_entity_stl(Int16 vm, [In] String fileName, Double tol, bool ASCII);
#endif

        /// <summary>
        /// This saves the entities in array vm as an STL file at the given tolerance, in ASCII form
        /// when ASCII is true. The native status is returned unchanged.
        /// </summary>
        public static Int16 Save_Entity_STL(Int16 vm, String fileName, Double tol, bool ASCII)
        {
            SelectSharedMemory();
            return _pdi_save_entity_stl(vm, fileName, tol, ASCII);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_enum_attribute")]
        public static extern bool _pdi_set_enum_attribute(Int32 featureEnt, [In] String attrName, [In] String value);
#endif

        public static bool Set_Enum_Attribute(Int32 featureEnt, String attrName, String value)
        {
            SelectSharedMemory();
            return _pdi_set_enum_attribute(featureEnt, attrName, value);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_integer_attribute")]
        public static extern bool _pdi_set_integer_attribute(Int32 featureEnt, [In] String attrName, Int32 value);
#endif

        public static bool Set_Integer_Attribute(Int32 featureEnt, String attrName, Int32 value)
        {
            SelectSharedMemory();
            return _pdi_set_integer_attribute(featureEnt, attrName, value);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_active")]
        public static extern void _pdi_set_mod_active(Int32 idNum, Int16 modNum);
#endif

        public static void Set_Mod_Active(Int32 idNum, Int16 modNum)
        {
            SelectSharedMemory();
            _pdi_set_mod_active(idNum, modNum);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_call_back")]
        public static extern void _pdi_set_mod_call_back(Int32 idNum, Int16 modNum);
#endif

        public static void Set_Mod_Call_Back(Int32 idNum, Int16 modNum)
        {
            SelectSharedMemory();
            _pdi_set_mod_call_back(idNum, modNum);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_colour")]
        public static extern void _pdi_set_mod_colour(Int32 idNum, Int16 modNum, Int16 listType);
#endif

        public static void Set_Mod_Colour(Int32 idNum, Int16 modNum, Int16 listType)
        {
            SelectSharedMemory();
            _pdi_set_mod_colour(idNum, modNum, listType);
        }


        /// <summary>
        /// This sets the default value for a modifier. When forceIt is true, the default is forced.
        /// </summary>
#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_def_value")]
        public static extern void _pdi_set_mod_def_value( Int32 cmd, Int16 modSwitch, [In] String defaultValue, bool forceIt);
#endif

        public static void Set_Mod_Def_Value(Int32 cmd, Int16 modSwitch, String defaultValue, bool forceIt)
        {
            SelectSharedMemory();
            _pdi_set_mod_def_value(cmd, modSwitch, defaultValue, forceIt);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_entity_name")]
        public static extern void _pdi_set_mod_entity_name(Int32 cmd, Int16 modNum);
#endif

        public static void Set_Mod_Entity_Name(Int32 cmd, Int16 modNum)
        {
            SelectSharedMemory();
            _pdi_set_mod_entity_name(cmd, modNum);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_feature_name")]
        public static extern void _pdi_set_mod_feature_name(Int32 cmd, Int16 modNum);
#endif

        public static void Set_Mod_Feature_Name(Int32 cmd, Int16 modNum)
        {
            SelectSharedMemory();
            _pdi_set_mod_feature_name(cmd, modNum);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_files_open")]
        public static extern void _pdi_set_mod_files_open(Int32 idNum, Int16 modNum, [In] String defExt, [In] String browseList);
#endif

        /// <summary>
        /// This sets up a modifier for opening files. It takes the default extension and the browse
        /// filter.
        /// </summary>
        public static void Set_Mod_Files_Open(Int32 idNum, Int16 modNum, String defExt, String browseList)
        {
            SelectSharedMemory();
            _pdi_set_mod_files_open(idNum, modNum, defExt, browseList);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_files_save")]
        public static extern void _pdi_set_mod_files_save(Int32 idNum, Int16 modNum, [In] String defExt, [In] String browseList);
#endif

        /// <summary>
        /// This sets up a modifier for saving files. It takes the default extension and the browse
        /// filter.
        /// </summary>
        public static void Set_Mod_Files_Save(Int32 idNum, Int16 modNum, String defExt, String browseList)
        {
            SelectSharedMemory();
            _pdi_set_mod_files_save(idNum, modNum, defExt, browseList);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_inactive")]
        public static extern void _pdi_set_mod_inactive(Int32 idNum, Int16 modNum);
#endif

        public static void Set_Mod_Inactive(Int32 idNum, Int16 modNum)
        {
            SelectSharedMemory();
            _pdi_set_mod_inactive(idNum, modNum);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_layer")]
        public static extern void _pdi_set_mod_layer(Int32 idNum, Int16 modNum, Int16 layerDef);
#endif

        public static void Set_Mod_Layer(Int32 idNum, Int16 modNum, Int16 layerDef)
        {
            SelectSharedMemory();
            _pdi_set_mod_layer(idNum, modNum, layerDef);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_multi_list")]
        public static extern void _pdi_set_mod_multi_list(Int32 idNum, Int16 modNum, [In] String list, [In] String active);
#endif

        /// <summary>
        /// This sets up a multi-choice list modifier. The list and the active entries are both
        /// passed as ANSI text.
        /// </summary>
        public static void Set_Mod_Multi_List(Int32 idNum, Int16 modNum, String list, String active)
        {
            SelectSharedMemory();
            _pdi_set_mod_multi_list(idNum, modNum, list, active);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_mutual_exclusive")]
        public static extern void _pdi_set_mod_mutual_exclusive(Int32 idNum, Int16 modNum, Int16 group);
#endif

        public static void Set_Mod_Mutual_Exclusive(Int32 idNum, Int16 modNum, Int16 group)
        {
            SelectSharedMemory();
            _pdi_set_mod_mutual_exclusive(idNum, modNum, group);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_pci_variable")]
        public static extern void _pdi_set_mod_pci_variable(Int32 cmd, Int16 modNum, bool displayValues);
#endif

        public static void Set_Mod_PCI_Variable(Int32 cmd, Int16 modNum, bool displayValues)
        {
            SelectSharedMemory();
            _pdi_set_mod_pci_variable(cmd, modNum, displayValues);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_visibility_status")]
        public static extern void _pdi_set_visibility_status(UInt16 viewVis);
#endif
     
        /// <summary>
        /// The visibility value is an unsigned 16-bit mask that is passed through unchanged.
        /// </summary>
        public static void Set_Visibility_Status(UInt16 viewVis)
        {
            SelectSharedMemory();
            _pdi_set_visibility_status(viewVis);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_single_list")]
        public static extern void _pdi_set_mod_single_list(Int32 idNum, Int16 modNum, [In] String list, Int16 active, Int16 retVal);
#endif

        /// <summary>
        /// This sets up a single-choice list modifier. It takes the list text, the active entry and
        /// the return value.
        /// </summary>
        public static void Set_Mod_Single_List(Int32 idNum, Int16 modNum, String list, Int16 active, Int16 retVal)
        {
            SelectSharedMemory();
            _pdi_set_mod_single_list(idNum, modNum, list, active, retVal);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_mod_style")]
        public static extern void _pdi_set_mod_style(Int32 idNum, Int16 modNum, Int16 styleDef);
#endif

        public static void Set_Mod_Style(Int32 idNum, Int16 modNum, Int16 styleDef)
        {
            SelectSharedMemory();
            _pdi_set_mod_style(idNum, modNum, styleDef);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_modal_record")]
        public static extern bool _pdi_set_modal_record(Int16 sysFile, Int16 record, Int16 value, [In] String data);
#endif

        /// <summary>
        /// This writes a modal record. It is the counterpart of Get_Modal_Record, whose buffer
        /// holds 252 characters.
        /// </summary>
        public static bool Set_Modal_Record(Int16 sysFile, Int16 record, Int16 value, String data)
        {
            SelectSharedMemory();
            return _pdi_set_modal_record(sysFile, record, value, data);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_real_attribute")]
        public static extern bool _pdi_set_real_attribute(Int32 featureEnt, [In] String attrName, Double value);
#endif

        public static bool Set_Real_Attribute(Int32 featureEnt, String attrName, Double value)
        {
            SelectSharedMemory();
            return _pdi_set_real_attribute(featureEnt, attrName, value);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_set_string_attribute")]
        public static extern bool _pdi_set_string_attribute([In] Int32 featureEnt, [In] String attrName, [In] String value);
#endif

        public static bool Set_String_Attribute(Int32 featureEnt, String attrName, String value)
        {
            SelectSharedMemory();
            return _pdi_set_string_attribute(featureEnt, attrName, value);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_alter_surf_disp_parms")]
        public static extern bool _pdi_alter_surf_disp_parms(Int32 entno, ref disp_params dispParams);
#endif

        /// <summary>
        /// The display parameters are copied and passed by address before they are applied to
        /// entno.
        /// </summary>
        public static bool Alter_Surf_Disp_Params(Int32 entno, disp_params dispParams)
        {
            SelectSharedMemory();
            return _pdi_alter_surf_disp_parms(entno, ref dispParams);
        }
    

#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_calc_surf_line")]
        public static extern bool _pdi_calc_surf_line(Int32 entno, SurfaceLineDirection UVDir, Double UV, Double min, Double max, Int16 vmPts, Int16 npts);
#endif
       
        public static bool Calc_Surf_Line(Int32 entno, SurfaceLineDirection UVDir, Double UV, Double min, Double max, Int16 vmPts, Int16 npts)
        {
            SelectSharedMemory();
            return _pdi_calc_surf_line(entno, UVDir, UV, min, max, vmPts, npts);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_calc_surf_normal")]
        public static extern bool _pdi_calc_surf_normal(Int32 entno, Double U, Double V, ref point ptPoint, ref point ptNormal);
#endif

        /// <summary>
        /// Both points are passed by ref, so the caller sees whatever the native side writes into
        /// them.
        /// </summary>
        public static bool Calc_Surf_Normal(Int32 entno, Double U, Double V, ref point ptPoint, ref point ptNormal)
        {
            SelectSharedMemory();
            return _pdi_calc_surf_normal(entno, U, V, ref ptPoint, ref ptNormal);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_calc_surf_point")]
        public static extern bool _pdi_calc_surf_point(Int32 entno, Double U, Double V, ref point ptPoint);
#endif

        public static bool Calc_Surf_Point(Int32 entno, Double U, Double V, ref point ptPoint)
        {
            SelectSharedMemory();
            return _pdi_calc_surf_point(entno, U, V, ref ptPoint);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_complex_project")]
        public static extern bool _pdi_complex_project(Int16 vmSurfaces, Int16 vmPoints, ref point ptDir, double tol, bool edges, Int16 vmProject);
#endif

        /// <summary>
        /// The direction point is copied and passed by address. The projection result goes into
        /// vmProject.
        /// </summary>
        public static bool Complex_Project(Int16 vmSurfaces, Int16 vmPoints, point ptDir, Double tol, bool edges, Int16 vmProject)
        {
            SelectSharedMemory();
            return _pdi_complex_project(vmSurfaces, vmPoints, ref ptDir, tol, edges, vmProject);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_convert_surfaces_to_triangles")]
        public static extern bool _pdi_convert_surfaces_to_triangles(Int16 vmSurfaces, double tol, bool ASCIIOutput, StringBuilder stlFile);
#endif

        /// <summary>
        /// This turns the surfaces held in the given array into triangles at the given tolerance.
        /// The output is written as an STL file, in ASCII or binary form according to ASCIIOutput.
        /// </summary>
        public static bool Convert_Surfaces_To_Triangles(short vmSurfaces, Double tol, bool ASCIIOutput, ref String stlFile)
        {
            SelectSharedMemory();
            // The native side writes the name of the STL file it produced into this 260-character
            // buffer.
            StringBuilder bufr = new StringBuilder(MAX_PATH);
            bool bRet;
            bRet = _pdi_convert_surfaces_to_triangles(vmSurfaces, tol, ASCIIOutput, bufr);
            if (bRet)
            {
                // The stlFile argument is passed by ref and is replaced only on success, so on
                // failure it keeps whatever the caller passed in.
                stlFile = bufr.ToString();
            }
            return bRet;
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_find_closest_surfaces_to_points")]
        public static extern bool _pdi_find_closest_surfaces_to_points(Int32 vmSurfEntNo, Int32 nSurfaces, Int32 vmPtData, Int32 nData, DistanceType distType, Int32 grid, Int32 vmClosestSurfEntno, Int32 vmClosestUV);
#endif

        /// <summary>
        /// The Int16 arguments are passed as the short parameters the PDIInterop.dll import declares.
        /// </summary>
        public static bool Find_Closest_Surfaces_To_Point(Int16 vmSurfEntNo, Int16 nSurfaces, Int16 vmPtData, Int16 nData, DistanceType distType, Int16 grid, Int16 vmClosestSurfEntno, Int16 vmClosestUV)
        {
            SelectSharedMemory();
            return _pdi_find_closest_surfaces_to_points(vmSurfEntNo, nSurfaces, vmPtData, nData, distType, grid, vmClosestSurfEntno, vmClosestUV);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_find_optimum_alignment")]
        public static extern bool _pdi_find_optimum_alignment(Int32 vmSurfEntNo, Int32 nSurfaces, Int32 vmPtData, Int32 nData, ref matrix matRoughAlign, Int32 grid, 
                                                              ref matrix matOptimumAlign, Int32 vmClosestSurfEntNo, Int32 vmClosestUV, Int32 vmClosestDist, out Double totalDist);
#endif

        /// <summary>
        /// The rough matrix is copied in and passed by address. The optimum matrix is passed by ref,
        /// so the caller sees the alignment the native side writes into it. The total distance
        /// comes back through an out parameter.
        /// </summary>
        public static bool Find_Optimum_Alignment(Int16 vmSurfEntNo, Int16 nSurfaces, Int16 vmPtData, Int16 nData, matrix matRoughAlign, Int16 grid, ref matrix matOptimumAlign, Int16 vmClosestSurfEntNo, Int16 vmClosestUV, Int16 vmClosestDist, out Double totalDist)
        {
            SelectSharedMemory();
            return _pdi_find_optimum_alignment(vmSurfEntNo, nSurfaces, vmPtData, nData, ref matRoughAlign, grid, ref matOptimumAlign, vmClosestSurfEntNo, vmClosestUV, vmClosestDist, out totalDist);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_find_rough_alignment")]
        public static extern bool _pdi_find_rough_alignment(ref point ptReference, ref point ptAlignment, out matrix matAlign);
#endif

        /// <summary>
        /// The two points are passed by address, and the resulting alignment matrix is returned
        /// through matAlign.
        /// </summary>
        public static bool Find_Rough_Alignment(point ptReference, point ptAlignment, out matrix matAlign)
        {
            SelectSharedMemory();
            return _pdi_find_rough_alignment(ref ptReference, ref ptAlignment, out matAlign);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_fini_ctrl_array")]
        public static extern bool _pdi_fini_ctrl_array(Int16 vmCtrlPts);
#endif

        /// <summary>
        /// This releases a control point array that Init_Ctrl_Array created.
        /// </summary>
        public static bool Fini_Ctrl_Array(Int16 vmCtrlPts)
        {
            SelectSharedMemory();
            return _pdi_fini_ctrl_array(vmCtrlPts);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_fini_curve_coeff_array")]
        public static extern bool _pdi_fini_curve_coeff_array(ref coeff_info coeffInfo);
#endif

        /// <summary>
        /// The coefficient record is copied and passed by address to release its curve coefficient
        /// array.
        /// </summary>
        public static bool Fini_Curve_Coeff_Array(coeff_info coeffInfo)
        {
            SelectSharedMemory();
            return _pdi_fini_curve_coeff_array(ref coeffInfo);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_fini_surf_coeff_array")]
        public static extern bool _pdi_fini_surf_coeff_array(ref coeff_info coeffInfo);
#endif

        /// <summary>
        /// The coefficient record is copied and passed by address to release its surface
        /// coefficient array.
        /// </summary>
        public static bool Fini_Surf_Coeff_Array(coeff_info coeffInfo)
        {
            SelectSharedMemory();
            return _pdi_fini_surf_coeff_array(ref coeffInfo);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_gen_fillet_surface")]
        public static extern Int32 _pdi_gen_fillet_surface(ref ehead hdrFillet, ref disp_params dpInfo, Double radius, Double tol, Int16 grid, Int32 surf1, Int32 surf2, Int16 side1, Int16 side2, ref uv_point uvKeep1, ref uv_point uvKeep2);
#endif

        /// <summary>
        /// The header, the display parameters and the two keep points are copied and passed by
        /// address. The new entity number is returned.
        /// </summary>
        public static Int32 Gen_Fillet_Surface(ehead hdrFillet, disp_params dpInfo, Double radius, Double tol, Int16 grid, Int32 surf1, Int32 surf2, Int16 side1, Int16 side2, uv_point uvKeep1, uv_point uvKeep2)
        {
            SelectSharedMemory();
            return _pdi_gen_fillet_surface(ref hdrFillet, ref dpInfo, radius, tol, grid, surf1, surf2, side1, side2, ref uvKeep1, ref uvKeep2);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_gen_surface_surface_intersection")]
        public static extern bool _pdi_gen_surface_surface_intersection(ref ehead hdrSurfCurve, Double tol, Int16 grid, Int32 surf1, Int32 surf2);
#endif

        /// <summary>
        /// This builds the intersection curve of surf1 and surf2 at the given tolerance and grid.
        /// </summary>
        public static bool Gen_Surface_Surface_Intersection(ehead hdrSurfCurve, Double tol, Int16 grid, Int32 surf1, Int32 surf2)
        {
            SelectSharedMemory();
            return _pdi_gen_surface_surface_intersection(ref hdrSurfCurve, tol, grid, surf1, surf2);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_bez_surf")]
        public static extern bool _pdi_get_bez_surf(ref ehead hdrHead, Int16 vmPts, out Int16 UPts, out Int16 VPts, ref disp_params dpParams);
#endif

        /// <summary>
        /// The U and V point counts come back through out parameters, the header is copied in, and
        /// the display parameters are passed by ref so the caller sees what the native side writes.
        /// </summary>
        public static bool Get_Bez_Surf(ehead hdrHead,Int16 vmPts, out Int16 UPts, out Int16 VPts, ref disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_bez_surf(ref hdrHead, vmPts, out UPts, out VPts, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_bsp_surf")]
        public static extern bool _pdi_get_bsp_surf(ref ehead hdrHead, Int16 vmPts, out Int16 UPts, out Int16 VPts, out Int16 UDeg, out Int16 VDeg, out disp_params dpParams);
#endif

        /// <summary>
        /// The counts, the degrees and the display parameters are all returned through out
        /// parameters.
        /// </summary>
        public static bool Get_BSP_Surf(ehead hdrHead, Int16 vmPts, out Int16 UPts, out Int16 VPts, out Int16 UDeg, out Int16 VDeg, out disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_bsp_surf(ref hdrHead, vmPts, out UPts, out VPts, out UDeg, out VDeg, out dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_coon_surf")]
        public static extern bool _pdi_get_coon_surf(ref ehead hdrHead, ref pdi_coon coon, ref disp_params dpParams);
#endif

        public static bool Get_Coon_Surf(ehead hdrHead, ref pdi_coon coon, ref disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_coon_surf(ref hdrHead, ref coon, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_curve_data")]
        public static extern bool _pdi_get_curve_data(Int32 entno, out Int16 degree, out Int32 nCtrlPts, out Int32 nKnots, Int16 vmCtrlNetXCoords, Int16 vmCtrlNetYCoords, 
                                                      Int16 vmCtrlNetZCoords, Int16 vmCtrlNetWeights, Int16 vmKnots);
#endif

        /// <summary>
        /// The control net coordinates, weights and knots are written into the arrays identified by
        /// the vm arguments. The counts and the degree come back through out parameters.
        /// </summary>
        public static bool Get_Curve_Data(Int32 entno, out Int16 degree, out Int32 nCtrlPts, out Int32 nKnots, Int16 vmCtrlNetXCoords, Int16 vmCtrlNetYCoords, Int16 vmCtrlNetZCoords, Int16 vmCtrlNetWeights, Int16 vmKnots)
        {
            SelectSharedMemory();
            return _pdi_get_curve_data(entno, out degree, out nCtrlPts, out nKnots, vmCtrlNetXCoords, vmCtrlNetYCoords, vmCtrlNetZCoords, vmCtrlNetWeights, vmKnots);
        }
        

#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_curve_data_trimmed")]
        public static extern bool _pdi_get_curve_data_trimmed(Int32 entno, Double start, Double end, out Int16 degree, out Int32 nCtrlPts, out Int32 nKnots, Int16 vmCtrlNetXCoords, Int16 vmCtrlNetYCoords, 
                                                              Int16 vmCtrlNetZCoords, Int16 vmCtrlNetWeights, Int16 vmKnots);
#endif

        /// <summary>
        /// This works like Get_Curve_Data, but only over the parameter range from start to end.
        /// </summary>
        public static bool Get_Curve_Data_Trimmed(int entno, double start, double end, out Int16 degree, out Int32 nCtrlPts, out Int32 nKnots, Int16 vmCtrlNetXCoords, Int16 vmCtrlNetYCoords, Int16 vmCtrlNetZCoords, Int16 vmCtrlNetWeights, Int16 vmKnots)
        {
            SelectSharedMemory();
            return _pdi_get_curve_data_trimmed(entno, start, end, out degree, out nCtrlPts, out nKnots, vmCtrlNetXCoords, vmCtrlNetYCoords, vmCtrlNetZCoords, vmCtrlNetWeights, vmKnots);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_default_surface_direction")]
        public static extern bool _pdi_get_default_surface_direction(Int32 entno, out point ptPos, out point ptDir, out Double length, out Int16 colour);
#endif

        public static bool Get_Default_Surface_Direction(Int32 entno, out point ptPos, out point ptDir, out Double length, out Int16 colour)
        {
            SelectSharedMemory();
            return _pdi_get_default_surface_direction(entno, out ptPos, out ptDir, out length, out colour);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_fillet_info")]
        public static extern bool _pdi_get_fillet_info(Int32 entno, out fillet_info fillInfo, out disp_params dpParams);
#endif

        public static bool Get_Fillet_Info(Int32 entno, out fillet_info fillInfo, out disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_fillet_info(entno, out fillInfo, out dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_flow_surf")]
        public static extern bool _pdi_get_flow_surf(ref ehead hdrHead, out pdi_flow pfFlow, out disp_params dpParams);
#endif

        public static bool Get_Flow_Surf(ehead hdrHead, out pdi_flow pfFlow, out disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_flow_surf(ref hdrHead, out pfFlow, out dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_nurb_surf")]
        public static extern bool _pdi_get_nurb_surf(ref ehead hdrHead, Int16 vmUKnot, Int16 vmVKnot, Int16 vmWeights, Int16 vmPts, out Int16 mUPts, out Int16 nVPts, out Int16 UDegree, out Int16 VDegree, out disp_params dpParams);
#endif
       
        public static bool Get_Nurb_Surf(ehead hdrHead, Int16 vmUKnot, Int16 vmVKnot, Int16 vmWeights, Int16 vmPts, out Int16 mUPts, out Int16 nVPts, out Int16 UDegree, out Int16 VDegree, out disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_nurb_surf(ref hdrHead, vmUKnot, vmVKnot, vmWeights, vmPts, out mUPts, out nVPts, out UDegree, out VDegree, out dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_nurb_surf_wgt")]
        public static extern bool _pdi_get_nurb_surf_wgt(Int16 vmWgtArray, Int16 UGrid, Int16 VGrid, Int16 nUPts, Int16 nVPts, out Double wgt);
#endif
        
        /// <summary>
        /// This reads the weight at grid position (UGrid, VGrid) in a weight array sized nUPts by
        /// nVPts.
        /// </summary>
        public static bool Get_Nurb_Surf_Wgt(Int16 vmWgtArray, Int16 UGrid, Int16 VGrid, Int16 nUPts, Int16 nVPts, out Double wgt)
        {
            SelectSharedMemory();
            return _pdi_get_nurb_surf_wgt(vmWgtArray, UGrid, VGrid, nUPts, nVPts, out wgt);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_parent_surf")]
        public static extern Int32 _pdi_get_parent_surf(Int32 entno);
#endif

        public static Int32 Get_Parent_Surf(Int32 entno)
        {
            SelectSharedMemory();
            return _pdi_get_parent_surf(entno);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_point_on_trim_surf")]
        public static extern bool _pdi_get_point_on_trim_surf(Int32 surfEntno, Double UVStep,out uv uvPoint);
#endif

        /// <summary>
        /// This returns a UV point that lies on the trimmed surface, searched with the given step.
        /// </summary>
        public static bool Get_Point_On_Trim_Surf(Int32 surfEntno, Double UVStep, out uv uvPoint)
        {
            SelectSharedMemory();
            return _pdi_get_point_on_trim_surf(surfEntno, UVStep, out uvPoint);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_rev_surf")]
        public static extern bool _pdi_get_rev_surf(ref ehead hdrHead, out pdi_srev srRev, out disp_params dpParams);
#endif

        public static bool Get_Rev_Surf(ehead hdrHead, out pdi_srev srRev, out disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_rev_surf(ref hdrHead, out srRev, out dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_ruled_surf")]
        public static extern bool _pdi_get_ruled_surf(ref ehead hdrHead, out pdi_ruled pruRuled, out disp_params dpParams);
#endif

        public static bool Get_Ruled_Surf(ehead hdrHead, out pdi_ruled pruRuled, out disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_ruled_surf(ref hdrHead, out pruRuled, out dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_spl_coeff_surf")]
        public static extern bool _pdi_get_spl_coeff_surf(ref ehead hdrHead, Int16 vmUBrkPts, Int16 vmVBrkPts, out coeff_info coeff, out Int16 UCoeff, out Int16 VCoeff, out Int16 UOrder, out Int16 VOrder, out disp_params dpParams);
#endif

        public static bool Get_Spl_Coeff_Surf(ehead hdrHead, Int16 vmUBrkPts, Int16 vmVBrkPts, out coeff_info coeff, out Int16 UCoeff, out Int16 VCoeff, out Int16 UOrder, out Int16 VOrder, out disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_spl_coeff_surf(ref hdrHead, vmUBrkPts, vmVBrkPts, out coeff, out UCoeff, out VCoeff, out UOrder, out VOrder, out dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_spl_surf")]
        public static extern bool _pdi_get_spl_surf(ref ehead hdrHead, Int16 vmCtrlPts, out Int16 nUPts, out Int16 nVPts, out disp_params dpParams);
#endif

        public static bool Get_Spl_Surf(ehead hdrHead, Int16 vmCtrlPts, out Int16 nUPts, out Int16 nVPts, out disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_spl_surf(ref hdrHead, vmCtrlPts, out nUPts, out nVPts, out dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_surf_coeff_el")]
        public static extern bool _pdi_get_surf_coeff_el(ref coeff_info ciCoeff, Int16 UGrid, Int16 VGrid, Int16 UStep, Int16 VStep, Int16 CoeffType, out Double coeff);
#endif

        /// <summary>
        /// This reads one coefficient element. It takes the grid position, the step in each
        /// direction and the coefficient type.
        /// </summary>
        public static bool Get_Surf_Coeff_El(coeff_info ciCoeff, Int16 UGrid, Int16 VGrid, Int16 UStep, Int16 VStep, Int16 CoeffType, out Double coeff)
        {
            SelectSharedMemory();
            return _pdi_get_surf_coeff_el(ref ciCoeff, UGrid, VGrid, UStep, VStep, CoeffType, out coeff);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_surf_ctrl_point")]
        public static extern bool _pdi_get_surf_ctrl_point(Int16 vmCtrlPts, Int16 UGrid, Int16 VGrid, Int16 UPts, Int16 VPts, out point ptPoint);
#endif

        /// <summary>
        /// This reads the control point at (UGrid, VGrid) from an array that holds UPts by VPts
        /// points.
        /// </summary>
        public static bool Get_Surf_Ctrl_Point(Int16 vmCtrlPts, Int16 UGrid, Int16 VGrid, Int16 UPts, Int16 VPts, out point ptPoint)
        {
            SelectSharedMemory();
            return _pdi_get_surf_ctrl_point(vmCtrlPts, UGrid, VGrid, UPts, VPts, out ptPoint);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_surf_curve")]
        public static extern bool _pdi_get_surf_curve(ref ehead hdrHead, Int16 vmPts, out Int32 surfEnt, out Int32 curvePts);
#endif

        public static bool Get_Surf_Curve(ehead hdrHead, Int16 vmPts, out Int32 surfEnt, out Int32 curvePts)
        {
            SelectSharedMemory();
            return _pdi_get_surf_curve(ref hdrHead, vmPts, out surfEnt, out curvePts);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_surf_group")]
        public static extern Int32 _pdi_get_surf_group(ref ehead hdrSurfGrp, Int16 vmSurfGrp);
#endif

        public static Int32 Get_Surf_Group(ehead hdrSurfGrp, Int16 vmSurfGrp)
        {
            SelectSharedMemory();
            return _pdi_get_surf_group(ref hdrSurfGrp, vmSurfGrp);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_surf_points")]
        public static extern Int32 _pdi_get_surf_points(Int32 entno, Int16 vmCtrlPts, Int16 nUPts, Int16 nVPts);
#endif

        public static Int32 Get_Surf_Points(Int32 entno, Int16 vmCtrlPts, Int16 nUPts, Int16 nVPts)
        {
            SelectSharedMemory();
            return _pdi_get_surf_points(entno, vmCtrlPts, nUPts, nVPts);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_surface_data")]
        public static extern bool _pdi_get_surface_data(Int32 entno, out Int16 UDegree, out Int16 VDegree, out Int32 nUCtrlPts, out Int32 nVCtrlPts, out Int32 nUKnots, out Int32 nVKnots, Int16 vmCtrlNetXCoords, 
                                                        Int16 vmCtrlNetYCoords, Int16 vmCtrlNetZCoords, Int16 vmCtrlNetWeights, Int16 vmUKnots, Int16 vmVKnots);
#endif

        /// <summary>
        /// This is the surface form of Get_Curve_Data. It returns degrees and counts for both the U
        /// and the V direction.
        /// </summary>
        public static bool Get_Surface_Data(Int32 entno, out Int16 UDegree, out Int16 VDegree, out Int32 nUCtrlPts, out Int32 nVCtrlPts, out Int32 nUKnots, out Int32 nVKnots, Int16 vmCtrlNetXCoords, Int16 vmCtrlNetYCoords, Int16 vmCtrlNetZCoords, Int16 vmCtrlNetWeights, Int16 vmUKnots, Int16 vmVKnots)
        {
            SelectSharedMemory();
            return _pdi_get_surface_data(entno, out UDegree, out VDegree, out nUCtrlPts, out nVCtrlPts, out nUKnots, out nVKnots, vmCtrlNetXCoords, vmCtrlNetYCoords, vmCtrlNetZCoords, vmCtrlNetWeights, vmUKnots, vmVKnots);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_tcyl_surf")]
        public static extern bool _pdi_get_tcyl_surf(ref ehead hdrHead, out pdi_tcyl tcCylinder, out disp_params dpParams);
#endif

        public static bool Get_TCyl_Surf(ehead hdrHead, out pdi_tcyl tcCylinder, out disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_tcyl_surf(ref hdrHead, out tcCylinder, out dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_get_trim_surf")]
        public static extern bool _pdi_get_trim_surf(ref ehead hdrHead, Int16 vmCurves, out Int32 surfEnt, out Int32 numCurves, out disp_params dpParams);
#endif
      
        /// <summary>
        /// This returns the base surface, the number of trim curves and the display parameters. The
        /// curves themselves go into vmCurves.
        /// </summary>
        public static bool Get_Trim_Surf(ehead hdrHead, Int16 vmCurves, out Int32 surfEnt, out Int32 numCurves, out disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_get_trim_surf(ref hdrHead, vmCurves, out surfEnt, out numCurves, out dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_init_ctrl_array")]
        public static extern bool _pdi_init_ctrl_array(ref Int16 vmCtrlPts);
#endif

        /// <summary>
        /// The native side writes the id of the new control point array back through the ref
        /// argument. It must be released with Fini_Ctrl_Array once it is no longer needed.
        /// </summary>
        public static bool Init_Ctrl_Array(ref Int16 vmCtrlPts)
        {
            SelectSharedMemory();
            return _pdi_init_ctrl_array(ref vmCtrlPts);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_init_surf_coeff_array")]
        public static extern bool _pdi_init_surf_coeff_array(Int16 nUCoeff, Int16 nVCoeff, Int16 UOrder, Int16 VOrder, out coeff_info coeff);
#endif

        /// <summary>
        /// The coefficient record comes back filled. It is released with Fini_Surf_Coeff_Array.
        /// </summary>
        public static bool Init_Surf_Coeff_Array(Int16 nUCoeff, Int16 nVCoeff, Int16 UOrder, Int16 VOrder, out coeff_info coeff)
        {
            SelectSharedMemory();
            return _pdi_init_surf_coeff_array(nUCoeff, nVCoeff, UOrder, VOrder, out coeff);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_init_wgt_array")]
        public static extern bool _pdi_init_wgt_array(ref Int16 vmWgt);
#endif

        /// <summary>
        /// The native side writes the id of the new weight array back through the ref argument.
        /// </summary>
        public static bool Init_Wgt_Array(ref Int16 vmWgt)
        { 
            SelectSharedMemory();
            return _pdi_init_wgt_array(ref vmWgt);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_mc_merge_sequences")]
        public static extern bool _pdi_mc_merge_sequences(Int16 vmSequences, [In] String description, [In] String jobName, bool incrementalDatum, bool removeToolPosition, bool useDatumShift);
#endif

        /// <summary>
        /// This merges the sequences listed in vmSequences into a job. The three flags are
        /// forwarded unchanged.
        /// </summary>
        public static bool MC_Merge_Sequences(Int16 vmSequences, String description, String jobName, bool incrementalDatum, bool removeToolPosition, bool useDatumShift)
        {
            SelectSharedMemory();
            return _pdi_mc_merge_sequences(vmSequences, description, jobName, incrementalDatum, removeToolPosition, useDatumShift);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_min_dist_of_point_from_surface")]
        public static extern bool _pdi_min_dist_of_point_from_surface(Int32 surfEntno, ref point ptData, Int32 grid, DistanceType distType, out uv UV, out Double closestDist);
#endif
       
        /// <summary>
        /// The Int16 grid argument is passed as the Int16 the PDIInterop.dll import declares.
        /// </summary>
        public static bool Min_Dist_Of_Point_From_Surface(int surfEntno, point ptData, Int16 grid, DistanceType distType, out uv UV, out double closestDist)
        {
            SelectSharedMemory();
            return _pdi_min_dist_of_point_from_surface(surfEntno, ref ptData, grid, distType, out UV, out closestDist);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_mod_nurb_surf")]
        public static extern Int32 _pdi_mod_nurb_surf(Int32 entno, ref ehead hdrHead, Int16 vmUKnot, Int16 vmVKnot, Int16 vmWeights, Int16 vmCtrlPts, Int16 nUPts, Int16 nVPts, Int16 UDegree, Int16 VDegree, ref disp_params dpParams);
#endif

        /// <summary>
        /// This rewrites entity entno from the knot, weight and control point arrays. The returned
        /// Int32 is the native result.
        /// </summary>
        public static Int32 Mod_Nurb_Surf(Int32 entno, ehead hdrHead, Int16 vmUKnot, Int16 vmVKnot, Int16 vmWeights, Int16 vmCtrlPts, Int16 nUPts, Int16 nVPts, Int16 UDegree, Int16 VDegree, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_mod_nurb_surf(entno, ref hdrHead, vmUKnot, vmVKnot, vmWeights, vmCtrlPts, nUPts, nVPts, UDegree, VDegree, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_points_on_trim_surf")]
        public static extern bool _pdi_points_on_trim_surf(Int32 surfaceEntNo, Int16 vmUVPoints, Int16 vmUVOn, Double tol);
#endif

        /// <summary>
        /// Each UV point in vmUVPoints is tested against the trimmed surface within the given
        /// tolerance. The result is written to vmUVOn.
        /// </summary>
        public static bool Points_On_Trim_Surf(Int32 surfaceEntNo, Int16 vmUVPoints, Int16 vmUVOn, Double tol)
        {
            SelectSharedMemory();
            return _pdi_points_on_trim_surf(surfaceEntNo, vmUVPoints, vmUVOn, tol);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_proj_dir_point_surf")]
        public static extern bool _pdi_proj_dir_point_surf(Int32 entno, ref point ptDir, ref point ptPoint, out Double U, out Double V, bool seed);
#endif

        /// <summary>
        /// This projects the point onto the surface along the given direction and returns U and V.
        /// The seed flag is forwarded unchanged.
        /// </summary>
        public static bool Proj_Dir_Point_Surf(Int32 entno, point ptDir, point ptPoint, out Double U, out Double V, bool seed)
        {
            SelectSharedMemory();
            return _pdi_proj_dir_point_surf(entno, ref ptDir, ref ptPoint, out U, out V, seed);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_bez_surf")]
        public static extern Int32 _pdi_put_bez_surf(Int32 entno, ref ehead hdrHead, Int16 vmPts, Int16 nUPts, Int16 nVPts, ref disp_params dpParams);
#endif

        /// <summary>
        /// The put functions in this class write entity entno from the given header and data and
        /// return the native Int32 result.
        /// </summary>
        public static Int32 Put_Bez_Surf(Int32 entno, ehead hdrHead, Int16 vmPts, Int16 nUPts, Int16 nVPts, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_bez_surf(entno, ref hdrHead, vmPts, nUPts, nVPts, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_bsp_surf")]
        public static extern Int32 _pdi_put_bsp_surf(Int32 entno, ref ehead hdrHead, Int16 vmPts, Int16 nUPts, Int16 nVPts, Int16 UDegree, Int16 VDegree, ref disp_params dpParams);
#endif

        public static Int32 Put_Bsp_Surf(Int32 entno, ehead hdrHead, Int16 vmPts, Int16 nUPts, Int16 nVPts, Int16 UDegree, Int16 VDegree, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_bsp_surf(entno, ref hdrHead, vmPts, nUPts, nVPts, UDegree, VDegree, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_coon_surf")]
        public static extern Int32 _pdi_put_coon_surf(Int32 entno, ref ehead hdrHead, ref pdi_coon pcCoon, ref disp_params dpParams);
#endif

        public static Int32 Put_Coon_Surf(Int32 entno, ehead hdrHead, pdi_coon pcCoon, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_coon_surf(entno, ref hdrHead, ref pcCoon, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_flow_surf")]
        public static extern Int32 _pdi_put_flow_surf(Int32 entno, ref ehead hdrHead, ref pdi_flow pfFlow, ref disp_params dpParams);
#endif
      
        public static Int32 Put_Flow_Surf(Int32 entno, ehead hdrHead, pdi_flow pfFlow, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_flow_surf(entno,ref hdrHead, ref pfFlow, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_group")]
        public static extern Int32 _pdi_put_group(Int32 entNo, ref ehead hdrGroup, Int16 vmGroup);
#endif
      
        public static Int32 Put_Group(Int32 entNo, ehead hdrGroup, Int16 vmGroup)
        {
            SelectSharedMemory();
            return _pdi_put_group(entNo, ref hdrGroup, vmGroup);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_nurb_surf")]
        public static extern Int32 _pdi_put_nurb_surf(Int32 entno, ref ehead hdrHead, Int16 vmUKnot, Int16 vmVKnot, Int16 vmWeights, Int16 vmCtrlPts, Int16 nUPts, Int16 nVPts, Int16 UDegree, Int16 VDegree, ref disp_params dpParams);
#endif
        
        public static Int32 Put_Nurb_Surf(Int32 entno, ehead hdrHead, Int16 vmUKnot, Int16 vmVKnot, Int16 vmWeights, Int16 vmCtrlPts, Int16 nUPts, Int16 nVPts, Int16 UDegree, Int16 VDegree, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_nurb_surf(entno, ref hdrHead, vmUKnot, vmVKnot, vmWeights, vmCtrlPts, nUPts, nVPts, UDegree, VDegree, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_nurb_surf_wgt")]
        public static extern bool _pdi_put_nurb_surf_wgt(Int16 vmWgtArray, Int16 UGrid, Int16 VGrid, Int16 nUPts, Int16 nVPts, Double wgt);
#endif
        
        /// <summary>
        /// This writes the weight at grid position (UGrid, VGrid) in a weight array sized nUPts by
        /// nVPts.
        /// </summary>
        public static bool  Put_Nurb_Surf_Wgt(Int16 vmWgtArray, Int16 UGrid, Int16 VGrid, Int16 nUPts, Int16 nVPts, Double wgt)
        {
            SelectSharedMemory();
            return _pdi_put_nurb_surf_wgt(vmWgtArray, UGrid, VGrid, nUPts, nVPts, wgt);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_rev_surf")]
        public static extern Int32 _pdi_put_rev_surf(Int32 entno, ref ehead hdrHead, ref pdi_srev srRev, ref disp_params dpParams);
#endif

        public static Int32 Put_Rev_Surf(Int32 entno, ehead hdrHead, pdi_srev srRev, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_rev_surf(entno, ref hdrHead, ref srRev, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_ruled_surf")]
        public static extern Int32 _pdi_put_ruled_surf(Int32 entno, ref ehead hdrHead, ref pdi_ruled ruRuled, ref disp_params dpParams);
#endif

        public static Int32 Put_Ruled_Surf(Int32 entno, ehead hdrHead, pdi_ruled ruRuled, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_ruled_surf(entno, ref hdrHead, ref ruRuled, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_spl_coeff_surf")]
        public static extern Int32 _pdi_put_spl_coeff_surf(Int32 entno, ref ehead hdrHead, Int16 vmUBrkPt, Int16 vmVBrkPt, ref coeff_info coeff, ref disp_params dpParams);
#endif

        public static Int32 Put_Spl_Coeff_Surf(Int32 entno, ehead hdrHead, Int16 vmUBrkPt, Int16 vmVBrkPt, coeff_info coeff, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_spl_coeff_surf(entno, ref hdrHead, vmUBrkPt, vmVBrkPt, ref coeff, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_spl_surf")]
        public static extern Int32 _pdi_put_spl_surf(Int32 entno, ref ehead hdrHead, Int16 vmCtrlPts, Int16 nUPts, Int16 nVPts, ref disp_params dpParams);
#endif

        public static Int32 Put_Spl_Surf(Int32 entno, ehead hdrHead, Int16 vmCtrlPts, Int16 nUPts, Int16 nVPts, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_spl_surf(entno, ref hdrHead, vmCtrlPts, nUPts, nVPts, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_surf_coeff_el")]
        public static extern bool _pdi_put_surf_coeff_el(ref coeff_info ciCoeff, Int16 UGrid, Int16 VGrid, Int16 UStep, Int16 VStep, Int16 coeffType, Double coeff);
#endif
        
        /// <summary>
        /// This writes one coefficient element into the record, which is passed by address as a
        /// copy.
        /// </summary>
        public static bool Put_Surf_Coeff_El(coeff_info ciCoeff, Int16 UGrid, Int16 VGrid, Int16 UStep, Int16 VStep, Int16 coeffType, Double coeff)
        {
            SelectSharedMemory();
            return _pdi_put_surf_coeff_el(ref ciCoeff, UGrid, VGrid, UStep, VStep, coeffType, coeff);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_surf_ctrl_point")]
        public static extern bool _pdi_put_surf_ctrl_point(Int16 vmCtrlPts, Int16 UGrid, Int16 VGrid, Int16 nUPts, Int16 nVPts, ref point ptPoint);
#endif
       
        /// <summary>
        /// This writes the control point at (UGrid, VGrid) into an array that holds nUPts by nVPts
        /// points.
        /// </summary>
        public static bool Put_Surf_Ctrl_Point(Int16 vmCtrlPts, Int16 UGrid, Int16 VGrid, Int16 nUPts, Int16 nVPts, point ptPoint)
        {
            SelectSharedMemory();
            return _pdi_put_surf_ctrl_point(vmCtrlPts, UGrid, VGrid, nUPts, nVPts, ref ptPoint);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_surf_curve")]
        public static extern Int32 _pdi_put_surf_curve(Int32 entno, ref ehead hdrHead, Int16 vmPts, Int32 surfEnt, Int32 nCurvePts);
#endif

        public static Int32 Put_Surf_Curve(Int32 entno, ehead hdrHead, Int16 vmPts, Int32 surfEnt, Int32 nCurvePts)
        {
            SelectSharedMemory();
            return _pdi_put_surf_curve(entno, ref hdrHead, vmPts, surfEnt, nCurvePts);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_surf_group")]
        public static extern Int32 _pdi_put_surf_group(Int32 entno, ref ehead hdrSurfGrp, Int16 vmSurfGrp);
#endif
     
        public static Int32 Put_Surf_Group(Int32 entno, ehead hdrSurfGrp, Int16 vmSurfGrp)
        {
            SelectSharedMemory();
            return _pdi_put_surf_group(entno, ref hdrSurfGrp, vmSurfGrp);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_tcyl_surf")]
        public static extern Int32 _pdi_put_tcyl_surf(Int32 entno, ref ehead hdrHead, ref pdi_tcyl tcCylinder, ref disp_params dpParams);
#endif
       
        public static Int32 Put_TCyl_Surf(Int32 entno, ehead hdrHead, pdi_tcyl tcCylinder, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_tcyl_surf(entno, ref hdrHead, ref tcCylinder, ref dpParams);
        }


#if PDIMGR_DLL
        [DllImport("pdimgr.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "pdi_put_trim_surf")]
        public static extern Int32 _pdi_put_trim_surf(Int32 entno, ref ehead hdrHead, Int16 vmCurves, Int32 surfEnt, Int32 nCurves, ref disp_params dpParams);
#endif

        public static Int32 Put_Trim_Surf(Int32 entno, ehead hdrHead, Int16 vmCurves, Int32 surfEnt, Int32 nCurves, disp_params dpParams)
        {
            SelectSharedMemory();
            return _pdi_put_trim_surf(entno, ref hdrHead, vmCurves, surfEnt, nCurves, ref dpParams);
        }
   }

		
}
