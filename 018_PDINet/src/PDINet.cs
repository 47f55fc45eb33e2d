/*
 * Declares the constants and native bindings that PDI uses to reach PDIInterop.dll and
 * Edgekrnl.dll. Each private static extern method maps an exported C function with the Cdecl
 * calling convention, several overloads share one entry point, and none holds managed logic of its
 * own. Data crosses the boundary in a few recurring shapes: structs passed by ref when the
 * caller's value goes in, by out when the native side only fills them, short handles for
 * native-held arrays, int entity numbers, StringBuilder buffers for text, and raw IntPtr values
 * the caller reads itself. Entity data revolves around an ehead header that _pdi_init_header or
 * _pdi_get_header produce and the typed get and put bindings take by ref. Because the externs are
 * private, only code inside PDI can call them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace PDINet
{
    public partial class PDI
    {
        /// <summary>
        /// Must be a const because DllImport attribute arguments have to be compile-time constants.
        /// The name has no directory, so Windows resolves it through its normal DLL search order
        /// when the first binding that uses it is called, not when PDI is loaded. If the DLL is
        /// missing, that first call throws DllNotFoundException. A missing entry point throws
        /// EntryPointNotFoundException.
        /// </summary>
        const string PDIDLL_PATH = "PDIInterop.dll";
        /// <summary>
        /// Changing this constant does not redirect the Edgekrnl bindings lower down, because their
        /// attributes spell the DLL name as literals. On Windows, file names match without regard
        /// to case, so the "EdgeKrnl.dll" and "Edgekrnl.dll" spellings load the same file.
        /// </summary>
        const string EDGEKRNL_DLL_PATH = "Edgekrnl.dll";
        /// <summary>
        /// Public consts are copied into calling assemblies at compile time. If this value is
        /// edited, assemblies built against the old value keep using it until they are rebuilt. The
        /// same holds for every public constant below.
        /// </summary>
        public const double CALCERR = 1e-07;
        /// <summary>
        /// 260 matches the classic Windows path length limit. Because the constant is a short, it
        /// widens implicitly to int when passed as a StringBuilder capacity, for example new
        /// StringBuilder(MAX_PATH) for the fileName buffer of _pdi_browse_file.
        /// </summary>
        public const short MAX_PATH = 260;
        /// <summary>
        /// These length constants are typed short so they can be passed straight to native
        /// parameters declared short, such as nMaxLen in _pdi_get_user_mod. They also widen to int
        /// when used as StringBuilder capacities. A StringBuilder buffer needs its Capacity to
        /// cover the longest text the native side writes plus the terminating zero the marshaler
        /// adds.
        /// </summary>
        public const short MACH_DESC_LEN = 31;
        public const short MACH_PP_LEN = 256;
        public const short MAX_LAYER_NAME = 64;
        public const short TURRET_NAME_LEN = 14;
        public const short TP_MAX_AXES = 30;
        public const short NAME_LEN = 8;
        public const short EXT_NAME_LEN = 20;
        /// <summary>
        /// At 1024, this is the largest of the name-length constants. It still fits easily in a
        /// short, whose maximum is 32767, so it can be passed to short parameters without a cast.
        /// </summary>
        public const short LONG_NAME_LEN = 1024;
        /// <summary>
        /// _pdi_set_layer_name, _pdi_get_layer_name and _pdi_is_vis_lay take the layer as a short.
        /// A value of 255 therefore passes to them without a cast, while _pdi_set_lcf and
        /// _pdi_init_header also take a short layer.
        /// </summary>
        public const short MAX_LAYER = 255;
        public const short MAX_AXES = 6;
        /// <summary>
        /// The two values 0 and 1 are plain short constants rather than an enum. Any short compiles
        /// where they are expected, and nothing checks that a caller passes one of these two.
        /// </summary>
        public const short ABOVE_CENTRELINE = 0;
        public const short BELOW_CENTRELINE = 1;
        /// <summary>
        /// Like the centreline pair, these are bare shorts with values 1 and 2. The compiler cannot
        /// tell them apart from any other short value.
        /// </summary>
        public const short CLEAR_OVERRIDE = 1;
        public const short CUT_OVERRIDE = 2;
        public const short TOPO_USER_DATA_LENGTH = 140;
        /// <summary>
        /// These are exposed as public short constants. Code that builds a param_var for
        /// _pdi_read_pci_variable or _pdi_write_pci_variable can size its text fields from them
        /// without repeating the numbers.
        /// </summary>
        public const short PARAM_NAMLEN = 30;
        public const short PARAM_VARLEN = 252;
        public const short MACH_RESP_BUFF_LEN = 252;
        /// <summary>
        /// This constant and the two below have no access modifier, so they are private to PDI.
        /// Code outside the class cannot use them to size buffers, unlike the public lengths above.
        /// </summary>
        const short SGLOB_SIZE = 1500;
        const short TXT_BUFF_SIZE = 1024;
        const short RESULT_LEN = 5000;

        /// <summary>
        /// Returns a short rather than a bool, so the caller must interpret the number itself. Both
        /// arcs go in by ref, meaning their addresses are passed and any native change to them is
        /// visible afterwards. The two points are out, so the marshaler sends no caller value in
        /// and only the native writes come back.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_aa_intof_2d", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_aa_intof_2d(ref arc parc1, ref arc parc2, out point pptInt1, out point pptInt2);
        /// <summary>
        /// Takes no arguments and returns nothing. Any effect of the call is held by the native
        /// side, and no managed state changes.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_add_command", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_add_command();
        /// <summary>
        /// entName is converted to a zero-terminated ANSI copy for the duration of the call; a null
        /// string arrives as a null pointer. Direction, like every enum argument in these bindings,
        /// is passed as its underlying integer type, so the enum's base type must match the width
        /// the native function expects.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_add_entname_buffer", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_add_entname_buffer(short hVmGd, [MarshalAs(UnmanagedType.LPStr)]string entName, Direction direction);
        /// <summary>
        /// Differs from the plain entity-name binding only in taking an int kiid instead of a
        /// Direction. It also takes a short handle named vmh rather than hVmGd.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_add_entname_topology_buffer", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_add_entname_topology_buffer(short vmh, [MarshalAs(UnmanagedType.LPStr)]string entName, int kiid);
        /// <summary>
        /// Same pattern as the name-based variant, but the entity is identified by its int number.
        /// Passing a short handle where the int is expected would still compile, because short
        /// converts to int implicitly.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_add_entno_buffer", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_add_entno_buffer(short hVmGd, int entNo, Direction direction);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_add_entno_topology_buffer", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_add_entno_topology_buffer(short vmh, int entNo, int kiid);
        /// <summary>
        /// EndCode crosses as its underlying integer. The result is read as a one-byte bool, like
        /// the other buffer-adding bindings.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_add_finish_buffer", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_add_finish_buffer(short hVmGd, EndCode finish);
        /// <summary>
        /// The point is passed by ref, so the native side receives the caller's value and may write
        /// back into it. The caller must keep the variable assignable, because a readonly field or
        /// a property cannot be passed by ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_add_point_buffer", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_add_point_buffer(short hVmGd, ref point pptPoint);
        /// <summary>
        /// disp_params goes by ref, so the caller's current values are sent in. Any changes the
        /// native side makes are visible in the same variable after the call.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_alter_surf_disp_parms", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_alter_surf_disp_parms(int entNo, ref disp_params dParams);
        /// <summary>
        /// Three of the arguments are in/out by ref, including the Direction enum. That enum is
        /// passed as a pointer to its underlying integer, so the native side can change the
        /// caller's direction value.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_arc_transform", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_arc_transform(ref arc parc, ref matrix pmatTrans, ref point pptStart, ref point pptEnd, ref Direction direction);
        /// <summary>
        /// The string parameters carry no MarshalAs attribute. They still cross as ANSI
        /// zero-terminated copies, because a DllImport without a CharSet defaults to ANSI string
        /// marshalling. The result comes back as a short.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_ask_dig_buffer", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_ask_dig_buffer(String prompt, short hVm, String entList, DigitiseType digType, String validMod);
        /// <summary>
        /// Int32[] is a blittable array, so the marshaler pins it and passes a pointer to its first
        /// element. Native writes land directly in the caller's array. No length is passed, so the
        /// caller must supply an array at least as large as anything the native side fills.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_body_get_faces", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_body_get_faces(int brepEnt, Int32[] kiids);
        /// <summary>
        /// The explicit UnmanagedType.Bool sends open as a four-byte Win32 BOOL, the same as the
        /// default for a bool parameter. fileName is a StringBuilder, so the marshaler allocates a
        /// native buffer of its Capacity, sends its current text in, and copies the native text
        /// back afterwards.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_browse_file", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_browse_file([MarshalAs(UnmanagedType.Bool)] bool open, [MarshalAs(UnmanagedType.LPStr)] string defExtension, [MarshalAs(UnmanagedType.LPStr)] string browseList, StringBuilder fileName);
        /// <summary>
        /// Returns a short status and fills the point through ref. The caller's point is therefore
        /// sent in as well as read back, unlike bindings that declare it out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_calc_curve_point", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_calc_curve_point(int entNo, double u, ref point pptWorld);
        /// <summary>
        /// No managed output is declared. Whatever the call computes can only be reached through
        /// the short handle hVMPts, with nPts passed as a plain count and SurfaceLineDirection
        /// crossing as its integer.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_calc_surf_line", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_calc_surf_line(int entNo, SurfaceLineDirection lineDir, double UV, double min, double max, short hVMPts, short nPts);
        /// <summary>
        /// Both points are ref, so they must be assignable locals or fields before the call. U and
        /// V are passed by value as doubles.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_calc_surf_normal", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_calc_surf_normal(int entNo, double U, double V, ref point pptPoint, ref point pptNormal);
        /// <summary>
        /// Follows the same shape as the surface normal binding but fills a single point. The
        /// result is read as a one-byte bool.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_calc_surf_point", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_calc_surf_point(int entNo, double U, double V, ref point pptPoint);
        /// <summary>
        /// This binding and the next take no arguments and return void. The only effect is on
        /// native state, and failure is not reported to the caller.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_change_to_design", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_change_to_design();
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_change_to_manufacture", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_change_to_manufacture();
        /// <summary>
        /// Returns a one-byte bool and takes no arguments. It can be polled cheaply from managed
        /// loops, since no marshalling beyond the return value takes place.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_check_abort", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_check_abort();
        /// <summary>
        /// promptAndOptions is a plain String, so it crosses as an ANSI copy. The chosen value
        /// comes back as a short, and row, col and defaultOption are passed by value.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_choose_list", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_choose_list(String promptAndOptions, short row, short col, short defaultOption);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_clear_highlight", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_clear_highlight();
        /// <summary>
        /// The int cmd matches the int returned by _pdi_init_pams_command_sw and
        /// _pdi_init_chain_command. It is the same type _pdi_execute_pams_mods takes.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_clear_pams_mods", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_clear_pams_mods(int cmd);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_clear_submodifiers", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_clear_submodifiers();
        /// <summary>
        /// Takes a short handle, the type _pdi_init_attribute returns. The result is read as a
        /// one-byte bool.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_close_attribute", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_close_attribute(short vmAttrib);
        /// <summary>
        /// Returns void, so a failed close is not reported to the caller. The short argument has
        /// the same type that _pdi_init_dig_buffer returns.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_close_dig_buffer", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_close_dig_buffer(short vmAttrib);
        /// <summary>
        /// Profile handles are ints, as returned by _pdi_init_profile, while most other handles
        /// here are shorts. A short argument would convert implicitly and compile, so the compiler
        /// cannot catch a mixed-up handle here.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_close_profile", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_close_profile(int profile);
        /// <summary>
        /// Declared out, so the marshaler does not copy the caller's matrix in; only what the
        /// native side writes is returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_clr_matrix", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_clr_matrix(out matrix mat);
        /// <summary>
        /// edges has no MarshalAs, so it crosses as a four-byte Win32 BOOL. The return value, in
        /// contrast, is read as one byte. Native code must use those two widths, or the flag and
        /// the result are read wrongly.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_complex_project", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_complex_project(short vmSurfaces, short vmPoints, ref point pptDir, double tolerance, bool edges, short vmProject);
        /// <summary>
        /// coordSys is a raw short rather than an enum. pptIn goes in by ref and pptOut comes back
        /// through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_convert_coords", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_convert_coords(short coordSys, ref point pptIn, out point pptOut);
        /// <summary>
        /// ASCIIOutput, a bool without MarshalAs, crosses as a four-byte BOOL. stlFile is a
        /// StringBuilder, so its current text is sent in and its Capacity bounds any text copied
        /// back.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_convert_surfaces_to_triangles", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_convert_surfaces_to_triangles(short vmSurfaces, double tolerance, bool ASCIIOutput, StringBuilder stlFile);
        /// <summary>
        /// The two input vectors are passed by reference and the result through out. The same
        /// variable should not be passed as both an input and the output, because C# forbids
        /// aliasing a ref argument with an out argument only when they are different variables, and
        /// the marshaled copies could then overlap in unexpected ways.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_cross_product", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_cross_product(ref point pptVect1, ref point pptVect2, out point pptVectResult);
        /// <summary>
        /// The text goes out as an ANSI copy; a null string becomes a null pointer.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_debug", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_debug(String text);
        /// <summary>
        /// Returns an int rather than a bool. How the value reports success is left to the caller.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_delete_entity", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_delete_entity(int entNo);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_delete_pci_variable", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_delete_pci_variable(String varName);
        /// <summary>
        /// ProfileControl crosses as its underlying integer. digCount and millOffset are out ints
        /// that the native side fills; the short result is returned separately.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dig_profile", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_dig_profile(int profile, ProfileControl control, int cmd, short vmDig, out int digCount, out int millOffset);
        /// <summary>
        /// Returns a double and also writes an angle through out. The caller therefore receives two
        /// values from one call.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dircos", CallingConvention = CallingConvention.Cdecl)]
        static extern double _pdi_dircos(double xincr, double yincr, out double ang);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_display_coords", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_display_coords(ref point ppt);
        /// <summary>
        /// Each distance binding takes its points by ref because the native side takes pointers.
        /// The marshaler passes the caller's addresses instead of copying the points, so any native
        /// writes are visible afterwards.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dist2_xy", CallingConvention = CallingConvention.Cdecl)]
        static extern double _pdi_dist2_xy(ref point ppt1, ref point ppt2);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dist2_xyz", CallingConvention = CallingConvention.Cdecl)]
        static extern double _pdi_dist2_xyz(ref point ppt1, ref point ppt2);
        /// <summary>
        /// Returns the distance as a double and writes the foot point into pptIntersect through
        /// out. The line itself goes in by reference.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dist_pnt_line", CallingConvention = CallingConvention.Cdecl)]
        static extern double _pdi_dist_pnt_line(ref line pline, ref point ppt, out point pptIntersect);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dist_xy", CallingConvention = CallingConvention.Cdecl)]
        static extern double _pdi_dist_xy(ref point ppt1, ref point ppt2);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dist_xyz", CallingConvention = CallingConvention.Cdecl)]
        static extern double _pdi_dist_xyz(ref point ppt1, ref point ppt2);
        /// <summary>
        /// Colour and Font cross as their underlying integers. The arc and both matrices are passed
        /// by ref, so the caller must hold them in assignable variables even when no change is
        /// wanted.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_add_arc", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_add_arc(int dList, Colour colour, Font font, ref arc parc, ref matrix pmatArc, ref matrix pmatTransform);
        /// <summary>
        /// Adds an entity by number to the display list identified by the int dList handle that
        /// _pdi_dl_init returns. Colour and Font cross as their underlying integers.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_add_entity", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_add_entity(int dList, Colour colour, Font font, int entNo);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_add_line", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_add_line(int dList, Colour colour, Font font, ref line plin, ref matrix pmatTransform);
        /// <summary>
        /// vector goes by ref, like line and arc in the neighbouring bindings. The shape of the
        /// display-list add calls stays uniform: list handle, colour, font, geometry, transform.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_add_vector", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_add_vector(int dList, Colour colour, Font font, ref vector pVector, ref matrix pmatTransform);
        /// <summary>
        /// This binding and _pdi_dl_detach_cur are a pair: one takes the list handle and the other
        /// takes nothing. Any link between them is held by the native side.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_attach_cur", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_attach_cur(int dList);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_close", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_close(int dList);
        /// <summary>
        /// The layer is a plain short, matching MAX_LAYER's type. The display-list handle is the
        /// int from _pdi_dl_init.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_create_entities", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_create_entities(int dList, short layer);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_detach_cur", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_detach_cur();
        /// <summary>
        /// flushVectors is a Boolean without MarshalAs, so it crosses as a four-byte BOOL, while
        /// the result is read as one byte. pptOffset goes by ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_draw", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_draw(int dList, ref point pptOffset, Boolean flushVectors);
        /// <summary>
        /// index is a short here, while _pdi_dl_get_vector takes an int index. Callers iterating
        /// past 32767 can only use the vector binding.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_get_entity", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_get_entity(int dList, out dl_entity_info entityinfo, out matrix pmatMatrix, short index);
        /// <summary>
        /// The display-list handle comes back through out int. Entities crosses as its underlying
        /// integer.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_get_tool", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_get_tool(int entNo, Entities type, out int dl);
        /// <summary>
        /// col and font come back as raw shorts rather than as the Colour and Font enums used on
        /// the add side. To compare them, the caller casts between the two.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_get_vector", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_get_vector(int dl, out vector v, out short col, out short font, int index);
        /// <summary>
        /// Returns the int display-list handle that the other _pdi_dl_ bindings consume. display is
        /// unsigned, so a negative value cannot be passed without an explicit cast.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_init", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_dl_init(short control, ushort display);
        /// <summary>
        /// Returns a short, whereas _pdi_dl_re_raster returns a one-byte bool. The two raster calls
        /// report their outcome in different forms.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_raster", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_dl_raster(int dList, ref point pptPoint);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dl_re_raster", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dl_re_raster(int dList, ref matrix pmatTransform);
        /// <summary>
        /// Both vectors go by ref and the dot product returns as a double. The function has no
        /// status, so it cannot report invalid input.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dot", CallingConvention = CallingConvention.Cdecl)]
        static extern double _pdi_dot(ref point pptVect1, ref point pptVect2);
        /// <summary>
        /// len and the points cross as given. Colour is passed as its underlying integer.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_draw_arrow", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_draw_arrow(ref point pptBase, ref point pptVect, double len, Colour col);
        /// <summary>
        /// x and y go by value as doubles. CoordType is a raw short with no enum to constrain it.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_draw_cross", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_draw_cross(double x, double y, short CoordType);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_draw_cursor", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_draw_cursor(double x, double y);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_draw_entity", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_draw_entity(int entno, Colour colour);
        /// <summary>
        /// This binding and the vector-array variant take Colour, Font and a ref matrix transform.
        /// The array variant takes a short handle in place of a line.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_draw_xor_line", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_draw_xor_line(ref line pl, Colour col, Font font, ref matrix pmatTrans);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_draw_xor_vector_array", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_draw_xor_vector_array(short vmVector, Colour col, Font font, ref matrix pmatTrans);
        /// <summary>
        /// Uses the same pinned Int32[] pattern as _pdi_body_get_faces: no length is passed, so the
        /// array must be large enough for every kiid the native side writes.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_edge_get_vertices", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_edge_get_vertices(int brepEnt, int kiidEdge, Int32[] kiids);
        /// <summary>
        /// enable is a bool without MarshalAs, so it crosses as a four-byte BOOL.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_enable_redraw", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_enable_redraw(bool enable);
        /// <summary>
        /// EndCode crosses as its underlying integer. The call returns nothing to the caller.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_end", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_end(EndCode endcode);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_error", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_error(String text);
        /// <summary>
        /// checkOrigin crosses as a four-byte BOOL and the result as one byte. Both matrices go by
        /// ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_eq_matrix", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_eq_matrix(ref matrix pmat1, ref matrix pmat2, bool checkOrigin);
        /// <summary>
        /// Both expressions are StringBuilders. The input's text is sent in, and the output's
        /// Capacity must be large enough for what comes back, since the marshaler allocates only
        /// that much.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_evaluate_expression", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_evaluate_expression(StringBuilder expressionIn, ExpressionModType type, StringBuilder expressionOut);
        /// <summary>
        /// mods is a four-byte BOOL. cmd is the int command id type and vmGd the short handle type
        /// used across these bindings.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_exec_dig_buffer_command", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_exec_dig_buffer_command(int cmd, short vmGd, bool mods);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_execute_pams_mods", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_execute_pams_mods(int cmd);
        /// <summary>
        /// Uses the same pinned, length-less Int32[] pattern as the other topology queries. Loops
        /// are returned by kiid into the caller's array.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_face_get_loops", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_face_get_loops(int brepEnt, int kiidFace, Int32[] kiids);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_feedback", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_feedback(String text);
        /// <summary>
        /// Every array argument here is a short handle rather than a managed array, so inputs must
        /// already be loaded into native storage and results are read back from vmClosestSurfEntno
        /// and vmClosestUV afterwards. DistanceType crosses as an integer.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_find_closest_surfaces_to_points", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_find_closest_surfaces_to_points(short vmSurfEntNo, short surfEntNo, short vmptData, short nData, DistanceType distType, short grid, short vmClosestSurfEntno, short vmClosestUV);
        /// <summary>
        /// Under the default ANSI charset, a C# char crosses as a single byte. Only values that fit
        /// in one byte keep their meaning on the native side.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_find_colour_from_RGB", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_find_colour_from_RGB(char red, char green, char blue);
        /// <summary>
        /// ignore crosses as a four-byte BOOL. The found entity number is the int result, while the
        /// located position comes back through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_find_entity_from_pos", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_find_entity_from_pos(ref point pptFind, out point pptFound, bool ignore);
        /// <summary>
        /// Mixes short handles for the bulk data with ref matrices for the rough and optimum
        /// alignments. prTotalDist is an out double, so its incoming value is not sent.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_find_optimum_alignment", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_find_optimum_alignment(short vmSurfEntno, short surfEntno, short vmPtData, short data, ref matrix pmatRoughAlign, short grid, ref matrix pmatOptimumAlign, short vmClosestSurfEntno, short vmClosestUV, short vmClosestDist, out double prTotalDist);
        /// <summary>
        /// The three components return as single-byte chars through out, mirroring the input side
        /// of _pdi_find_colour_from_RGB.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_find_RGB_from_colour", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_find_RGB_from_colour(Colour colour, out char pnRed, out char pnGreen, out char pnBlue);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_find_rough_alignment", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_find_rough_alignment(ref point ptReference, ref point ptAlignment, out matrix matAlign);
        /// <summary>
        /// This binding and the two coefficient finalisers release what the matching init bindings
        /// create. The ctrl array is released by short handle, and the coefficient arrays by
        /// passing the same coeff_info back by ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_fini_ctrl_array", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_fini_ctrl_array(short bmCtrlPts);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_fini_curve_coeff_array", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_fini_curve_coeff_array(ref coeff_info pcff);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_fini_surf_coeff_array", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_fini_surf_coeff_array(ref coeff_info pcff);
        /// <summary>
        /// Returns an int result while taking the fillet header and display parameters by ref. The
        /// two uv_point keep positions also go by ref, so all four must be assignable variables.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_gen_fillet_surface", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_gen_fillet_surface(ref ehead phdrFillet, ref disp_params pdpInfo, double radius, double tolerance, short grid, int lSurf1, int lSurf2, short side1, short side2, ref uv_point puvKeep1, ref uv_point puvKeep2);
        /// <summary>
        /// The curve header goes by ref and the two surfaces by int entity number. The result is a
        /// one-byte bool.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_gen_surface_surface_intersection", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_gen_surface_surface_intersection(ref ehead phdrSurfCurve, double tolerance, short grid, int lSurf1, int lSurf2);
        /// <summary>
        /// The [return: I1] makes the bool result read as a one-byte native bool.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_2d_boundary", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_2d_boundary(int featureEnt, int pointNum, out point ptBoundary);
        /// <summary>
        /// Takes the header by ref and fills the arc through out. It returns void, so the caller
        /// gets no signal if the header does not describe an arc.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_arc", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_arc(ref ehead phdrArc, out arc parcGet);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_attribute", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_attribute(ref ehead phdrAttrib, short hVmAttrib);
        /// <summary>
        /// attrib is a short index into the handle's elements. mach_resp comes back through out, so
        /// its prior contents are not sent.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_attribute_el", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_attribute_el(short vmAttrib, short attrib, out mach_resp pattGet);
        /// <summary>
        /// The control points land in the native array behind vmCtlPts. Their count and the
        /// tolerance come back through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_bez_curve", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_bez_curve(ref ehead phdrBezier, short vmCtlPts, out short pnCtlPts, out double prTol);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_bez_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_bez_surf(ref ehead phdrHead, short vmPts, out short nUPts, out short nVPts, ref disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_bsp_curve", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_bsp_curve(ref ehead phdrHead, short vmPts, out short pnPts, out short pnDeg, out double prTol);
        /// <summary>
        /// Unlike the Bezier surface binding, which takes disp_params by ref, this one declares it
        /// out. Only native-written values come back, and the caller's settings are not sent in.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_bsp_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_bsp_surf(ref ehead phdrHead, short hVmPts, out short pnUPts, out short pnVPts, out short pnUDeg, out short pnVDeg, out disp_params pdpDParms);
        /// <summary>
        /// All three codes come back through out shorts. The one-byte bool result reports whether
        /// they were filled.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_cat_verb_noun", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_cat_verb_noun(out short pnCategory, out short pnVerb, out short pnNoun);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_conic", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_conic(ref ehead phdrConic, out conic pconc, out double prTol);
        /// <summary>
        /// The result is an int rather than a bool. The continuous entity's members go to the short
        /// handle.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_contin", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_contin(ref ehead phdrContin, short hVmContin);
        /// <summary>
        /// ppcCoon and disp_params are both ref here. The caller's current struct contents are sent
        /// in, unlike the out declarations in the flow and revolved surface bindings.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_coon_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_coon_surf(ref ehead phdrHead, ref pdi_coon ppcCoon, ref disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_cpl", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_cpl(ref ehead phdrCpl, out cpl_ent pcplGet);
        /// <summary>
        /// prZDepth is ref rather than out, so the caller's value is sent in and a definitely
        /// assigned variable is required before the call.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_cpl_info", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_cpl_info(ref double prZDepth);
        /// <summary>
        /// pszRet receives a native pointer through ref IntPtr. The marshaler neither converts nor
        /// frees what it points to, so the caller reads it with Marshal.PtrToStringAnsi, or leaves
        /// it alone if it is IntPtr.Zero.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_current_list", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_current_list(Lists nDefine, CPL_Lists nListEntry, ref IntPtr pszRet);
        /// <summary>
        /// uSeg, uOrder and k are shorts that index into the coeff_info passed by ref. The
        /// coefficient comes back through an out double and the short result is returned
        /// separately.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_curve_coeff_el", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_get_curve_coeff_el(ref coeff_info pcff, short uSeg, short uOrder, short k, out double prCoeff);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_curve_ctrl_point", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_get_curve_ctrl_point(short hVmCtlPts, short iVm, out point pptWorld);
        /// <summary>
        /// The five short handles receive the control net and knots into native storage. Only the
        /// degree and the counts come back through out, so the caller reads the actual values from
        /// the handles afterwards.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_curve_data", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_curve_data(int nEntNo, out short pnDegree, out int pnCtrlPts, out int pnKnots,
            short hVmCtrlNetXCoords, short hVmCtrlNetYCoords, short hVmCtrlNetZCoords, short hVmCtrlNetWeights, short hVmKnots);
        /// <summary>
        /// Same layout as _pdi_get_curve_data, with ruStart and ruEnd added before the outputs.
        /// Callers switching between the two must shift their arguments accordingly.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_curve_data_trimmed", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_curve_data_trimmed(int nEntNo, double ruStart, double ruEnd,
            out short pnDegree, out int pnCtrlPts, out int pnKnots,
            short hVmCtrlNetXCoords, short hVmCtrlNetYCoords, short hVmCtrlNetZCoords, short hVmCtrlNetWeights, short hVmKnots);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_default_surface_direction", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_default_surface_direction(int nEntNo, out point pptPos, out point pptDir, out double prLength, out short pnColour);
        /// <summary>
        /// Returns a short, while the entity number, port and direction come back through out. The
        /// extended variant below adds a kiid and a digitise count in the same out style.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_dig_info", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_get_dig_info(out point pptDig, out int pnEntno, out short pnPort, out short pnDir);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_dig_info_ex", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_get_dig_info_ex(out point pptDig, out int pnEntno, out int pnKIID, out short pnPort, out short pnDir, out int pnNumDig);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_ellipse", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_get_ellipse(ref ehead phdrElps, out ellipse pelps, out double prTol);
        /// <summary>
        /// The attribute name crosses as an ANSI copy. pszValue is a StringBuilder whose Capacity
        /// limits the returned value.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_enum_attribute", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_enum_attribute(int nFeatureEnt, [MarshalAs(UnmanagedType.LPStr)] string pszAttrName, StringBuilder pszValue);
        /// <summary>
        /// Returns a short status and writes the command id through an out int.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_execute_status", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_get_execute_status(out int pnCmdId);
        /// <summary>
        /// Both structs are out, so neither is sent in; they are filled by the native side when the
        /// one-byte result is true.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_fillet_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_fillet_info(int nEntNo, out fillet_info pfill, out disp_params dp);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_flow_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_flow_surf(ref ehead phdrHead, out pdi_flow ppfFlow, out disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_gd_points", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_gd_points(out point pptScreen, out point pptView, out point pptCPLCursor, out point pptCPLSnap);
        /// <summary>
        /// The geometry queries below take a body entity and a kiid and return void. None of them
        /// gives the caller a success flag, so _pdi_get_geometry_type, which returns an int, can be
        /// called first to pick the matching query.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_geometry_arc", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_geometry_arc(int nBrepEnt, int KIID, out point p0, out point p1, out point c);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_geometry_conic", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_geometry_conic(int nBrepEnt, int KIID, out point p, out point n, out double r0, out double ha);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_geometry_extents", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_geometry_extents(int nBrepEnt, int KIID, out point ptMin, out point ptMax);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_geometry_line", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_geometry_line(int nBrepEnt, int KIID, out point p0, out point p1);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_geometry_plane", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_geometry_plane(int nBrepEnt, int KIID, out point p, out point n);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_geometry_sphere", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_geometry_sphere(int nBrepEnt, int KIID, out point p, out double r);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_geometry_torus", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_geometry_torus(int nBrepEnt, int KIID, out point p, out point n, out double r0, out double r1);
        /// <summary>
        /// Returns an int type code for the given body and kiid, the same parameter pair the
        /// geometry queries take.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_geometry_type", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_geometry_type(int nBrepEnt, int KIID);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_geometry_vertex", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_geometry_vertex(int nBrepEnt, int KIID, out point p);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_group", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_group(ref ehead phdrGroup, short hVmgroup);
        /// <summary>
        /// Fills an ehead through out for an entity number. The ref ehead parameters of the typed
        /// get bindings then consume that header.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_header", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_header(int nEntNo, out ehead phdrGet);
        /// <summary>
        /// nHoleNum is an int index. _pdi_get_num_holes returns the count through out int, which
        /// gives callers an upper bound for the loop.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_hole_location", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_hole_location(int nFeatureEnt, int nHoleNum, out point pptLocation);
        /// <summary>
        /// The value comes back through an out int. Being out, the caller's variable need not be
        /// assigned beforehand.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_integer_attribute", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_integer_attribute(int nFeatureEnt, [MarshalAs(UnmanagedType.LPStr)] string pszAttrName, out int pnValue);
        /// <summary>
        /// The input name goes as an ANSI copy. pszOutFile must be a StringBuilder with enough
        /// Capacity for the resulting name.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_lan_filename", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_lan_filename([MarshalAs(UnmanagedType.LPStr)] string pszInFile, StringBuilder pszOutFile);
        /// <summary>
        /// Layer number is a short. The name lands in the StringBuilder, whose Capacity should
        /// cover MAX_LAYER_NAME, the public length constant given for layer names.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_layer_name", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_layer_name(short nLayer, StringBuilder pszLayerName);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_layer_number", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_get_layer_number([MarshalAs(UnmanagedType.LPStr)] string pszLayerName);
        /// <summary>
        /// All three values return as plain shorts rather than the Colour and Font enums that
        /// _pdi_set_lcf takes. Round-tripping needs casts.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_lcf", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_lcf(out short nLayer, out short nColour, out short nFont);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_line", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_line(ref ehead phdrLine, out line plnGet);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_list", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_list(ref ehead phdrList, short hVmList);
        /// <summary>
        /// Takes the matrix by ref rather than out, so a definitely assigned matrix must be passed
        /// in even though the call fills it.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_matrix", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_matrix(ref ehead phdrMatrix, ref matrix pmatGet);
        /// <summary>
        /// Same raw-pointer pattern as _pdi_get_current_list: the reply arrives as an IntPtr
        /// through ref. Converting and not freeing it is left to the caller.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_mod_response", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_mod_response(int nCmdId, short nModSwitch, ref IntPtr pszReply);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_mod_value", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_mod_value(int nCmdId, short nModSwitch, ref IntPtr pszReply);
        /// <summary>
        /// pnValue comes back through out short. pszData is a StringBuilder whose Capacity bounds
        /// any text returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_modal_record", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_modal_record(short nSysFile, short nRecord, out short pnValue, StringBuilder pszData);
        /// <summary>
        /// The three ids are shorts. The modal name is written into the StringBuilder, which must
        /// be sized beforehand.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_modifier_modal_name", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_modifier_modal_name(short nVerbID, short nNounID, short nModifierID, StringBuilder szModalName);
        /// <summary>
        /// Together with _pdi_get_2d_boundary, gives a count-then-index pattern. The count comes
        /// back through an out int, and pointNum then selects one point.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_num_2d_boundary_points", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_num_2d_boundary_points(int nFeatureEnt, out int pnNumPoints);
        /// <summary>
        /// Entities crosses as its underlying integer. The count comes back as an int.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_num_ents", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_num_ents(Entities nEntType);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_num_holes", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_num_holes(int nFeatureEnt, out int pnHoles);
        /// <summary>
        /// Returns a short rather than a bool. The knots, weights and control points go to the
        /// three short handles, with the count, degree and tolerance returned through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_nurb_curve", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_get_nurb_curve(ref ehead phdrNurb, short hVmKnots, short hVmWeights, short hVmCtlPts, out short pnNumCtlPts, out short pnDegree, out double prTol);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_nurb_curve_wgt", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_get_nurb_curve_wgt(short hVmWeights, short u, out double prWeight);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_nurb_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_nurb_surf(ref ehead phdrHead, short hVmUKnot, short hVmVKnot, short hVmWeights, short hVmPts, out short pnUPts, out short pnVPts, out short pnUDegree, out short pnVDegree, out disp_params pdpDParms);
        /// <summary>
        /// nUGrid and nVGrid select the element while nUPts and nVPts give the grid size. The
        /// weight is returned through out double.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_nurb_surf_wgt", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_nurb_surf_wgt(short hVmWgtArray, short nUGrid, short nVGrid, short nUPts, short nVPts, out double prWgt);
        /// <summary>
        /// Two parameter selectors, each paired with an out double. Both values are read in one
        /// call.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_offset_parms", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_offset_parms(int hProfile, short nParameter1, out double prValue1, short nParameter2, out double prValue2);
        /// <summary>
        /// The value is read into an out short whatever nType is. Only information that fits in a
        /// short can be returned this way.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_pams_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_pams_info(Pams_Information nType, out short pvVal);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_parent_solid", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_parent_solid(int nFaceEnt);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_parent_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_parent_surf(int nEntNo);
        /// <summary>
        /// Every _pdi_get_part_info overload binds the same native entry and differs only in how
        /// pvVal is marshalled. The caller must pick the overload whose type matches what the
        /// native side writes for the given nType; a wider native write would overrun the smaller
        /// managed variable. This overload returns text, so the StringBuilder needs enough
        /// Capacity.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_part_info(Part_Information nType, [MarshalAs(UnmanagedType.LPStr)] StringBuilder pvVal);
        /// <summary>
        /// The int overload. The native side gets the address of a four-byte location.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_part_info(Part_Information nType, out int pvVal);
        /// <summary>
        /// The short overload, a two-byte location, and the narrowest numeric choice here.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_part_info(Part_Information nType, out short pvVal);
        /// <summary>
        /// The unsigned two-byte overload. It shares its width with the short overload but reads
        /// the bits as unsigned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_part_info(Part_Information nType, out ushort pvVal);
        /// <summary>
        /// The double overload, an eight-byte location.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_part_info(Part_Information nType, out double pvVal);
        /// <summary>
        /// The struct overloads from here on give the native side the address of a whole line, ver
        /// or grid_info. Each one must match the layout the native side fills for that nType.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_part_info(Part_Information nType, out line pvVal);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_part_info(Part_Information nType, out ver pvVal);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_part_info(Part_Information nType, out grid_info pvVal);
        /// <summary>
        /// Takes the header by ref and fills the point through out. It returns void, like
        /// _pdi_get_arc.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_point", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_point(ref ehead phdrPoint, out point pptGet);
        /// <summary>
        /// rUVStep is a double step. The found parameter pair comes back through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_point_on_trim_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_point_on_trim_surf(int nSurfaceEntno, double rUVStep, out uv pUVPoint);
        /// <summary>
        /// iPort is a short. The port's extents and matrix both come back through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_port_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_port_info(short iPort, out extents pextPort, out matrix pmatPort);
        /// <summary>
        /// The int count pairs with _pdi_get_profile_el's int position, so elements can be read in
        /// a loop using that count as the bound.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_profile_count", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_profile_count(int hProfile);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_profile_el", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_profile_el(int hProfile, int nlPos, out prof_rec pprfEl);
        /// <summary>
        /// Same shape as the integer attribute binding, with an out double.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_real_attribute", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_real_attribute(int nFeatureEnt, [MarshalAs(UnmanagedType.LPStr)] string pszAttrName, out double prValue);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_rev_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_rev_surf(ref ehead phdrHead, out pdi_srev psrRev, out disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_ruled_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_ruled_surf(ref ehead phdrHead, out pdi_ruled pruRuled, out disp_params pdpDParms);
        /// <summary>
        /// All four extents come back through separate out doubles, and the function returns void.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_screen_extents", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_screen_extents(out double prXMin, out double prYMin, out double prXMax, out double prYMax);
        /// <summary>
        /// Returns an IntPtr instead of a string, so the marshaler does not copy or release the
        /// native text. The caller converts it with Marshal.PtrToStringAnsi while the native memory
        /// is still valid.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_short_filename", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr _pdi_get_short_filename([MarshalAs(UnmanagedType.LPStr)] string pszLongFileName);
        /// <summary>
        /// Returns the file into a StringBuilder along with two out ints. Sizing that StringBuilder
        /// to MAX_PATH covers the classic Windows path length.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_solid_path", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_solid_path(int nEnt, StringBuilder pszFile, out int pnBody, out int pnType);
        /// <summary>
        /// The timestamp fills a pdi_datetime through out. The one-byte result reports success.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_solid_timestamp", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_solid_timestamp(int nEnt, out pdi_datetime pdiDateTime);
        /// <summary>
        /// coeff_info comes back through out and is later given back by ref to
        /// _pdi_fini_curve_coeff_array. The same struct value must reach the finaliser.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_spl_coeff_curve", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_spl_coeff_curve(ref ehead phdrSpln, short hVmBrkPts, out coeff_info pcff, out short pnNumCffs, out short pnOrder, out double prTol);
        /// <summary>
        /// Surface variant of the coefficient read: two breakpoint handles in, the coeff_info and
        /// four counts out. The disp_params is also out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_spl_coeff_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_spl_coeff_surf(ref ehead phdrHead, short hVmUBrkPts, short hVmVBrkPts, out coeff_info pciCoeff, out short pnUCoeff, out short pnVCoeff, out short pnUOrder, out short pnVOrder, out disp_params pdpDParms);
        /// <summary>
        /// The start and end tangents come back through out points alongside the control count and
        /// parameterisation.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_spl_curve", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_spl_curve(ref ehead phdrSpline, short hVmCtlPts, out short pNumCtlPts, out short pnParameterisation, out point pptTanStart, out point pptTanEnd, out double prTol);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_spl_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_spl_surf(ref ehead phdrHead, short hVmCtrlPts, out short pnUPts, out short pnVPts, out disp_params pdpDParms);
        /// <summary>
        /// Same shape as the enum attribute binding: an ANSI name in, and the StringBuilder value
        /// out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_string_attribute", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_string_attribute(int nFeatureEnt, [MarshalAs(UnmanagedType.LPStr)] string pszAttrName, StringBuilder pszValue);
        /// <summary>
        /// Four grid shorts and a coefficient type select one element from the coeff_info, which is
        /// passed by ref. The coefficient comes back through out double.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_surf_coeff_el", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_surf_coeff_el(ref coeff_info pciCoeff, short nUGrid, short nVGrid, short nUStep, short nVStep, short nCoeffType, out double prCoeff);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_surf_ctrl_point", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_surf_ctrl_point(short hVmCtrlPts, short nUGrid, short nVGrid, short nUPts, short nVPts, out point pptPoint);
        /// <summary>
        /// Uses the lowercase bool alias with the same one-byte return marshalling. The surface
        /// entity and point count come back through out ints.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_surf_curve", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_surf_curve(ref ehead phdrHead, short hVmPts, out int pnSurfEnt, out int pnCurvePts);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_surf_group", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_surf_group(ref ehead phdrSurfGrp, short hVmSurfGrp);
        /// <summary>
        /// Int16 and Int32 are the same types as short and int. Only the spelling differs from the
        /// neighbouring bindings.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_surf_points", CallingConvention = CallingConvention.Cdecl)]
        static extern Int16 _pdi_get_surf_points(Int32 nEntNo, Int16 hVmCtrlPts, Int16 nUPts, Int16 nVPts);
        /// <summary>
        /// Surface counterpart of _pdi_get_curve_data. Degrees and counts come back through out,
        /// and the six short handles receive the net and the two knot vectors.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_surface_data", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_surface_data(int nEntity, out short pnDegreeU, out short pnDegreeV, out int pnCtrlPtsU, out int pnCtrlPtsV, out int pnKnotsU, out int pnKnotsV,
            short hVmCtrlNetXCoords, short hVmCtrlNetYCoords, short hVmCtrlNetZCoords, short hVmCtrlNetWeights, short hVmKnotsU, short hVmKnotsV);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_tcyl_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_tcyl_surf(ref ehead phdrHead, out pdi_tcyl ptcCylinder, out disp_params pdpDParms);
        /// <summary>
        /// The text string lands in the StringBuilder and its formatting in pdi_text through out.
        /// Nothing reports failure, since the function returns void.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_text", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_text(ref ehead phdrText, StringBuilder szText, out pdi_text ptxtGet);
        /// <summary>
        /// Takes a Part_Information value as the tolerance type. _pdi_set_tol, in contrast, takes a
        /// raw short.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_tol", CallingConvention = CallingConvention.Cdecl)]
        static extern double _pdi_get_tol(Part_Information nTolType);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_topology_type", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_get_topology_type(int nBrepEnt, int KIID);
        /// <summary>
        /// MatrixConversion crosses as an integer. The matrix returns through out for the given
        /// entity number; the CPL variant below has an identical shape.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_trans_mat", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_trans_mat(MatrixConversion fControl, out matrix pmatTrans, int nEntno);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_cpl_mat", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_cpl_mat(MatrixConversion fControl, out matrix pmatTrans, int nEntno);
        /// <summary>
        /// The boundary curves go to the short handle. The base surface entity and curve count come
        /// back through out ints.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_trim_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_trim_surf(ref ehead phdrHead, short hVmCurves, out int pnSurfEnt, out int pnNumCurves, out disp_params pdpDParms);
        /// <summary>
        /// Returns a raw IntPtr for the given line number. As with _pdi_get_short_filename, reading
        /// the text and respecting its lifetime are the caller's job.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_user_lan", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr _pdi_get_user_lan(short nLineNo);
        /// <summary>
        /// nMaxLen is passed separately from the StringBuilder. The marshaler only allocates the
        /// StringBuilder's Capacity, so the caller must keep that Capacity at least as large as
        /// nMaxLen allows the native side to write.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_user_mod", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_get_user_mod(short nRow, short nCol, short nType, short nMaxLen, [MarshalAs(UnmanagedType.LPStr)] string szPrompt, StringBuilder szReply);
        /// <summary>
        /// No length goes with the buffer. The StringBuilder's Capacity alone bounds what can be
        /// copied back.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_user_name", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_get_user_name(StringBuilder pszName);
        /// <summary>
        /// Returns a ushort bit value. _pdi_set_visibility_status takes the same type, so a status
        /// can be read, altered and written back.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_visibility_status", CallingConvention = CallingConvention.Cdecl)]
        static extern ushort _pdi_get_visibility_status();
        /// <summary>
        /// The result is returned as the VectorInformation enum, so the native return width must
        /// match that enum's underlying type.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_vrec", CallingConvention = CallingConvention.Cdecl)]
        static extern VectorInformation _pdi_get_vrec(int hVect, out point pptVect);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_help", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_help(String text);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_help_box", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_help_box(String text);
        /// <summary>
        /// Returns the short attribute handle that _pdi_get_attribute_el, _pdi_put_attribute_el and
        /// _pdi_close_attribute take.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_init_attribute", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_init_attribute();
        /// <summary>
        /// disp_mod is a Boolean without MarshalAs, so it crosses as a four-byte BOOL. The int
        /// result has the same type as the command ids taken by _pdi_execute_pams_command and
        /// _pdi_clear_pams_mods.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_init_chain_command", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_init_chain_command(short categorysw, short verbsw, short nounsw, Boolean disp_mod);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_execute_pams_command", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_execute_pams_command(int cmd);
        /// <summary>
        /// Takes a short, the type that _pdi_execute_pams_command returns. That result can be
        /// passed straight through.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_end_pams_command", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_end_pams_command(short nRet);
        /// <summary>
        /// The handle goes by ref, so the native side can both read and replace it. The caller
        /// keeps the resulting value for _pdi_fini_ctrl_array.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_init_ctrl_array", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_init_ctrl_array(ref short hVmCtrlPts);
        /// <summary>
        /// Creates the coeff_info through out from a count and an order. The same struct is then
        /// passed by ref to the element bindings and to _pdi_fini_curve_coeff_array.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_init_curve_coeff_array", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_init_curve_coeff_array(short nNumCffs, short nOrder, out coeff_info pc);
        /// <summary>
        /// Returns the short handle used by the _pdi_add_*_buffer bindings, which name it hVmGd.
        /// _pdi_close_dig_buffer takes a handle of the same type.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_init_dig_buffer", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_init_dig_buffer();
        /// <summary>
        /// Produces an ehead through out. Layer, colour and font are raw shorts here, not the
        /// Colour and Font enums used by _pdi_set_lcf, so enum values need casting.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_init_header", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_init_header(out ehead h, short entType, short layer, short colour, short font, short entNoMat);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_init_pams_command_sw", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_init_pams_command_sw(short nCategorySwitch, short nVerbSwitch, short nNounSwitch);
        /// <summary>
        /// DisciplineEnvironment crosses as an integer. The int result is the profile handle that
        /// the profile bindings take.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_init_profile", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_init_profile(DisciplineEnvironment nEnv);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_init_surf_coeff_array", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_init_surf_coeff_array(short nUCoeff, short nVCoeff, short nUOrder, short nVOrder, out coeff_info pciCoeff);
        /// <summary>
        /// Like _pdi_init_ctrl_array, the weight handle travels by ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_init_wgt_array", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_init_wgt_array(ref short phVmWgt);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_inv_matrix", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_inv_matrix(out matrix pmat);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_is_loop_external", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_is_loop_external(int nBrepEnt, int KIIDLoop);
        /// <summary>
        /// Both arguments are shorts, a layer and a port. The one-byte result answers for that
        /// pair.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_is_vis_lay", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_is_vis_lay(short nLayer, short nPort);
        /// <summary>
        /// Unlike _pdi_aa_intof_2d, which returns a short, this line-arc variant returns a one-byte
        /// bool. Both points come back through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_la_intof_2d", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_la_intof_2d(ref line pl, ref arc parc, out point pptInt1, out point pptInt2);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_layer_name_exists", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_layer_name_exists([MarshalAs(UnmanagedType.LPStr)] string pszLayerName);
        /// <summary>
        /// nDisp crosses as a four-byte BOOL. The short result is returned to the caller.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_list_open_vms", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_list_open_vms(Boolean nDisp);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_ll_intof_2d", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_ll_intof_2d(ref line pl1, ref line pl2, out point pptInt);
        /// <summary>
        /// The intersecting line and the distance come back through out. The two input lines go by
        /// ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_ll_intof_3d", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_ll_intof_3d(ref line pln1, ref line pln2, out line plnInt, out double prDist);
        /// <summary>
        /// Same pinned Int32[] pattern, here listing edges of one loop. The array must already be
        /// long enough.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_loop_get_edges", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_loop_get_edges(int nBrepEnt, int KIIDLoop, Int32[] KIIDs);
        /// <summary>
        /// All three arguments are ref, including turret_info. The native side can update the
        /// caller's turret struct in place, and nothing is returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_calc_mach_coords", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_calc_mach_coords(ref point pptEnd, ref point pptNormal, ref turret_info ptur);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_calculate_machine_time", CallingConvention = CallingConvention.Cdecl)]
        static extern double _pdi_mc_calculate_machine_time(int nEntNoTp, int nEntNoPoly);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_close_envelope", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_close_envelope(ref envelope penv);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_close_poly", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_close_poly(short hPolyVm);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_cr_turnoff", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_cr_turnoff(short nType, ref envelope envInfo, ref turn_cycle_parms ptcp, ref lead_params leIn, ref lead_params leOut, short hProfRecVm, short hBoundVm);
        /// <summary>
        /// pnlDigNum is ref, so the caller's number is sent in and may be changed on return.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_del_gd_info", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_del_gd_info(Int16 vmhDigitise, ref int pnlDigNum);
        /// <summary>
        /// depth_controls_parms comes from _pdi_mc_depth_control_init through out. This binding and
        /// _pdi_mc_depth_control_level take it by ref, so the initialised struct must be kept and
        /// passed to them.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_depth_control_eval", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_depth_control_eval(ref depth_controls_parms pdcpInfo);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_depth_control_init", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_depth_control_init(int nCmdId, out depth_controls_parms pdcpInfo);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_depth_control_level", CallingConvention = CallingConvention.Cdecl)]
        static extern double _pdi_mc_depth_control_level(short nPass, ref depth_controls_parms pdcpInfo);
        /// <summary>
        /// Takes the two short handles produced by _pdi_mc_init_command's out parameters.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_finish_command", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_finish_command(Int16 vmhDigitise, Int16 vmhToolpath);
        /// <summary>
        /// The Colour and the layer are passed by value and the poly handle as Int16. The int
        /// result is returned to the caller.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_finish_poly", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_finish_poly(int nGdEnt, int nCmdId, Int16 hPolyVm, Colour nColour, Int16 nLayer);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_finish_subsid", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_finish_subsid(int nCmdId, Int16 vmhToolpath);
        /// <summary>
        /// bDirectFlag crosses as a four-byte BOOL. The destination point goes by ref alongside two
        /// doubles.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_gen_link", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_gen_link(Int16 vmhToolpath, Boolean bDirectFlag, ref point ptDest, double rClearance, double rRetract);
        /// <summary>
        /// Move_Type crosses as an integer. The destination is passed by ref to the toolpath
        /// handle's move.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_gen_move", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_gen_move(Int16 vmhToolpath, Move_Type fMoveType, ref point ptDest);
        /// <summary>
        /// The name crosses as an ANSI copy. nFlag is a raw short.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_gen_sim", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_gen_sim([MarshalAs(UnmanagedType.LPStr)] string pszName, short nFlag);
        /// <summary>
        /// Takes a toolpath entity number and writes the description into the StringBuilder, which
        /// must be sized beforehand.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_command_description", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_get_command_description(int nEntNoTp, StringBuilder pszCommand);
        /// <summary>
        /// Takes tool_path by ref, so the whole struct is sent in. The name comes back in the
        /// StringBuilder.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_command_name", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_get_command_name(ref tool_path ptp, StringBuilder szName);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_dig_info", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_mc_get_dig_info(Int16 vmhDigitise, out int pnlDigNum, out point pptDig, out int pnlEntno, out short pnPort, out short pnDir);
        /// <summary>
        /// Envelope_Control crosses as an integer and turn_cycle_parms goes by ref. The envelope
        /// comes back through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_envelope", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_mc_get_envelope(int nCmdId, Int16 hVmGd, Int16 hVmPoly, ref turn_cycle_parms ptcpEnv, Envelope_Control fEnvType, out envelope penv);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_gdent_info", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_mc_get_gdent_info(ref tool_path ptp, int nEl, out point ppt, out int pnEntno, out short pnDir);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_index_moves", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_get_index_moves(ref point pptCur, ref turret_info pTur, ref tool_path ptpIndex, short nDir, double rAngInc, short hVmPoly);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_iso_tool", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_get_iso_tool(int nToolchange, out tool_def ptd);
        /// <summary>
        /// Fills mach_resp through out and the prompt into the StringBuilder. nEl selects the
        /// modifier and the short result is returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_modifier_info", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_mc_get_modifier_info(ref tool_path ptp, out mach_resp prp, short nEl, StringBuilder szModPrompt);
        /// <summary>
        /// Eleven out parameters, including line, arc and helix2, come back together. pfType is an
        /// out short, so the caller sees which of the geometry outputs applies; the others still
        /// receive whatever the native side writes.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_poly", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_get_poly(ref tool_path ptp, int nEl, out short pfType, out line pl, out arc parc, out helix2 phelix, out short pnDir, out point pptNormal, out matrix pmat, out short pfMoveType, out double prLength);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_poly_elements", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_get_poly_elements(int nEntNoTp, Int16 hVmPoly);
        /// <summary>
        /// nPolyType is a raw short. The int result is an entity number, the same type the other
        /// _pdi_mc_ bindings take as nEntNo.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_poly_ent", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_get_poly_ent(int nCmdId, short nPolyType);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_poly_num", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_get_poly_num(ref tool_path ptp);
        /// <summary>
        /// Unlike _pdi_mc_get_poly, the matrix here is ref rather than out. A definitely assigned
        /// matrix must be supplied.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_poly_seg", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_mc_get_poly_seg(Int16 vmhToolpath, int nSeg, out line pl, out arc parc, out helix2 phelix, out short pnDir, out short pnFont, ref matrix pmat);
        /// <summary>
        /// The three _pdi_mc_get_sequence_info overloads share one entry point and differ only in
        /// the output type. The caller must choose the overload whose type matches what the native
        /// side writes for nType.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_sequence_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_get_sequence_info(SequenceInformation nType, Int16 nSeqNum, out Int16 pvData);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_sequence_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_get_sequence_info(SequenceInformation nType, Int16 nSeqNum, out int pvData);
        /// <summary>
        /// Text variant of the sequence query: the StringBuilder's Capacity must cover the returned
        /// string.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_sequence_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_get_sequence_info(SequenceInformation nType, Int16 nSeqNum, StringBuilder pvData);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_simple_dest", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_mc_get_simple_dest(int nCmdId, ref envelope envInfo);
        /// <summary>
        /// Fills tool_path through out from a header passed by ref. That struct is what
        /// _pdi_mc_get_poly, _pdi_mc_get_poly_num and _pdi_mc_get_modifier_info take by ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_toolpath", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_get_toolpath(ref ehead phdrToolpath, out tool_path ptp);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_toolpath_stock_lists", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_get_toolpath_stock_lists(int nEntNo, out int nCurMainStock, out int nCurSubStock, out int nCurVirtualStock);
        /// <summary>
        /// Both control enums cross as integers. The tool definition comes back through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_turn_tool", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_get_turn_tool(int nEntNo, InsertInfoControl nControl, ToolSettingPosition nSettingPoint, out turn_tool_def pttdTool);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_turret", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_get_turret(short nTurret, out turret_info ptur);
        /// <summary>
        /// zparms comes back through out, alongside a short result.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_zparms", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_mc_get_zparms(int nCmdId, out zparms pzp);
        /// <summary>
        /// Produces the two Int16 handles that _pdi_mc_finish_command and _pdi_mc_put_command take,
        /// and returns an int command id. Keep all three together.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_init_command", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_init_command(out Int16 pvmhDigitise, out Int16 pvmhToolpath);
        /// <summary>
        /// Creates the poly handle through out. _pdi_mc_close_poly takes the same Int16 type.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_init_poly", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_init_poly(out Int16 phPolyVm);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_init_sequence", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_init_sequence(short nSequence);
        /// <summary>
        /// Returns an int and writes a toolpath handle through out. _pdi_mc_finish_subsid and
        /// _pdi_mc_put_subsid take that handle.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_init_subsid", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_init_subsid(short nMacro, out Int16 pvmhToolpath);
        /// <summary>
        /// AttributeType crosses as an integer and rValue as a double. nEl selects the element.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_insert_attrib", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_insert_attrib(Int16 vmhToolpath, int nEl, AttributeType nAttrib, double rValue);
        /// <summary>
        /// tcpInfo goes by ref and the envelope comes back through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_link_to_start", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_mc_link_to_start(int nCmdId, Int16 hGdVm, Int16 hPolyVm, ref turn_cycle_parms tcpInfo, out envelope envInfo);
        /// <summary>
        /// The three trailing Booleans lack MarshalAs, so each crosses as a four-byte BOOL. The two
        /// strings cross as ANSI copies.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_merge_sequences", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_merge_sequences(Int16 vmSequences, [MarshalAs(UnmanagedType.LPStr)] string pszDescription, [MarshalAs(UnmanagedType.LPStr)] string pszJobName,
            Boolean bIncrementalDatum, Boolean bRemoveToolPosition, Boolean bUseDatumShift);
        /// <summary>
        /// nToolGraphics is an int, while _pdi_mc_put_subsid spells the same role as Int32, which
        /// is the same type.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_put_command", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_put_command(int nCmdId, Int16 vmhDigitise, Int16 vmhToolpath, int nToolGraphics);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_put_entities", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_put_entities(int nCmdId, int nPolyEnt, int nGrEnt, int nGdEnt, short nSubFunct);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_put_getdata_ent", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_put_getdata_ent(int nCmdId, Int16 hGdVm);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_put_modifier_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_put_modifier_info(ref tool_path pToolPath, ref mach_resp pResp, short iMod);
        /// <summary>
        /// Takes every geometry kind by ref, the line, arc, helix2 and normal, together with the
        /// matrix. The caller must supply assignable instances of all of them even when fType
        /// selects only one.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_put_poly", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_put_poly(Int16 vmhToolpath, Int16 fType, ref line pl, ref arc parc, ref helix2 phelix, Direction nDir, ref point pptNormal, ref matrix pmat, Colour nCol, Move_Type fMoveType);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_put_subsid", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_put_subsid(int nCmdId, Int16 vmhToolpath, Int16 nSfunct, Int32 nToolGraphics);
        /// <summary>
        /// bRegen is a bool without MarshalAs, so it crosses as a four-byte BOOL. The header and
        /// tool_path go by ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_put_toolpath", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_put_toolpath(int nEntNo, ref ehead phdrTp, ref tool_path ptpPut, bool bRegen);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_put_turret", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_put_turret(Int16 nTurret, ref turret_info ptur);
        /// <summary>
        /// The toolpath entity is given by number. The one-byte result reports the outcome.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_regen_toolpath", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_regen_toolpath(int nEntNo);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_set_tool_graphics", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_mc_set_tool_graphics(int nCommand);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_switch_turret", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mc_switch_turret(Int16 nTurret);
        /// <summary>
        /// The next and previous toolpath bindings share the same signature. Each returns an int
        /// entity number from a starting entity and Int16 flags.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_next_toolpath", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_get_next_toolpath(int nEntNo, Int16 flags);

        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_prev_toolpath", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mc_get_prev_toolpath(int nEntNo, Int16 flags);
        /// <summary>
        /// Both strings cross as ANSI copies. fuStyle is an unsigned 32-bit value and the int
        /// result is returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_message_box", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_message_box(String pszDlgText, String pszDlgTitle, UInt32 fuStyle);
        /// <summary>
        /// DistanceType crosses as an integer. Both the parameter pair and the closest distance
        /// come back through out.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_min_dist_of_point_from_surface", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_min_dist_of_point_from_surface(int SurfEntno, ref point ptData, Int16 nGrid, DistanceType distType, out uv uv, out double ClosestDist);
        /// <summary>
        /// Takes the same argument list as _pdi_put_nurb_surf: an entity number, the header by ref,
        /// the four handles, the counts and degrees, and disp_params by ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mod_nurb_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_mod_nurb_surf(int nEntNo, ref ehead phdrHead, short hVmUKnot, short hVmVKnot, short hVmWeights, short hVmCtrlPts, short nUPts, short nVPts, short nUDegree, short nVDegree, ref disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_modification_number", CallingConvention = CallingConvention.Cdecl)]
        static extern Int16 _pdi_modification_number();
        /// <summary>
        /// Both matrices go by ref. The function returns void, so whichever one the native side
        /// writes is changed in place.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mul_matrix", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_mul_matrix(ref matrix pmat1, ref matrix pmat2);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_nearly", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_nearly(double rNum1, double rNum2);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_normalise_arc", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_normalise_arc(ref arc parc);
        /// <summary>
        /// Returns an int from a profile handle. _pdi_smooth_profile shares this shape.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_offset_profile", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_offset_profile(int hProfile);
        /// <summary>
        /// The file name crosses as an ANSI copy. _pdi_close_user_lan takes no arguments, and
        /// _pdi_get_user_lan reads lines by number.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_open_user_lan", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_open_user_lan([MarshalAs((UnmanagedType.LPStr))] string pszLangFile);
        /// <summary>
        /// The only argument is a StringBuilder, so its current text is sent and its Capacity
        /// bounds what comes back. The short result is returned separately.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_os_directory", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_os_directory(StringBuilder szFileName);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_points_on_trim_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_points_on_trim_surf(int nSurfaceEntno, short vmUVPoints, short vmUVOn, double rTolerance);
        /// <summary>
        /// bSeed crosses as a four-byte BOOL. The U and V values come back through out doubles.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_proj_dir_point_surf", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_proj_dir_point_surf(int nEntNo, ref point pptDir, ref point pptPoint, out double prU, out double prV, bool bSeed);
        /// <summary>
        /// The _pdi_put_ bindings from here follow one shape: an int entity number, an ehead by
        /// ref, then type-specific data. Each returns an int that the caller receives as the call's
        /// result.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_arc", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_arc(int nEntNo, ref ehead phdrArc, ref arc parcGet);
        /// <summary>
        /// Takes the short attribute handle from _pdi_init_attribute. Its elements can be filled
        /// with _pdi_put_attribute_el beforehand.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_attribute", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_attribute(int nEntNo, ref ehead phdrAttrib, short hVmAttrib);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_attribute_el", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_put_attribute_el(short hVmAttrib, short iAttrib, ref mach_resp pattPut);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_bez_curve", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_bez_curve(int nEntNo, ref ehead phdrBezier, short hVmCtlPts, short nCtlPts, double rTol);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_bez_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_bez_surf(int nEntNo, ref ehead phdrHead, short hVmPts, short nUPts, short nVPts, ref disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_bsp_curve", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_bsp_curve(int nEntNo, ref ehead phdrHead, short hVmPts, short nPts, short nDeg, double rTol);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_bsp_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_bsp_surf(int nEntNo, ref ehead phdrHead, short hVmPts, short nUPts, short nVPts, short nUDegree, short nVDegree, ref disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_conic", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_conic(int nEntNo, ref ehead phdrConic, ref conic pconc, double rTol);
        /// <summary>
        /// Counterpart of _pdi_get_contin: the handle's members are written under the header.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_contin", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_contin(int nEntNo, ref ehead phdrContin, short hVmContin);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_coon_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_coon_surf(int nEntNo, ref ehead phdrHead, ref pdi_coon ppcCoon, ref disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_cpl", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_cpl(int nEntNo, ref ehead phdrCpl, ref cpl_ent pcplPut);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_curve_coeff_el", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_put_curve_coeff_el(ref coeff_info pcff, short uSeg, short uOrder, short k, double rCoeff);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_curve_ctrl_point", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_put_curve_ctrl_point(short hVmCtlPts, short iVm, out point pptWorld);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_ellipse", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_ellipse(int nEntNo, ref ehead phdrElps, ref ellipse pelps, double rTol);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_flow_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_flow_surf(int nEntNo, ref ehead phdrHead, ref pdi_flow ppfFlow, ref disp_params pdpDParms);
        /// <summary>
        /// Group members are given through the short handle, mirroring _pdi_get_group.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_group", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_group(int nEntNo, ref ehead phdrGroup, short hVmgroup);
        /// <summary>
        /// Returns void, so the caller gets no result to check when writing a header back.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_header", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_put_header(int nEntNo, ref ehead phdrNew);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_line", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_line(int entno, ref ehead h, ref line l);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_matrix", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_matrix(int nEntNo, ref ehead phdrMatrix, ref matrix pmatPut);
        /// <summary>
        /// Mirrors _pdi_get_nurb_curve: the three handles carry the data and the counts and
        /// tolerance go by value.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_nurb_curve", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_nurb_curve(int nEntNo, ref ehead phdrNurb, short hVmKnots, short hVmWeights, short hVmCtlPts, short nNumCtlPts, short nDegree, double rTol);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_nurb_curve_wgt", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_put_nurb_curve_wgt(short hVmWeights, short u, double rWeight);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_nurb_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_nurb_surf(int nEntNo, ref ehead phdrHead, short hVmUKnot, short hVmVKnot, short hVmWeights, short hVmCtrlPts, short nUPts, short nVPts, short nUDegree, short nVDegree, ref disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_nurb_surf_wgt", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_put_nurb_surf_wgt(short hVmWgtArray, short nUGrid, short nVGrid, short nUPts, short nVPts, double rWgt);
        /// <summary>
        /// The point is passed by ref to match a pointer parameter. The int result is returned to
        /// the caller.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_point", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_point(int nEntNo, ref ehead phdrPoint, ref point pptPut);
        /// <summary>
        /// Writes one element at an int position in the profile handle. _pdi_get_profile_el reads
        /// with the same indexing.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_profile_el", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_put_profile_el(int hProfile, int nlPos, ref prof_rec pprfEl);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_rev_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_rev_surf(int nEntNo, ref ehead phdrHead, ref pdi_srev psrRev, ref disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_ruled_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_ruled_surf(int nEntNo, ref ehead phdrHead, ref pdi_ruled pruRuled, ref disp_params pdpDParms);
        /// <summary>
        /// coeff_info goes by ref. It is the struct created by _pdi_init_curve_coeff_array, and it
        /// is still finalised through _pdi_fini_curve_coeff_array afterwards.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_spl_coeff_curve", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_spl_coeff_curve(int nEntNo, ref ehead phdrSpln, short hVmBrkPts, ref coeff_info pcff, double rTol);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_spl_coeff_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_spl_coeff_surf(int nEntNo, ref ehead phdrHead, short hVmUBrkPt, short hVmVBrkPt, ref coeff_info pciCoeff, ref disp_params pdpDParms);
        /// <summary>
        /// The tangents go by ref. The count and parameterisation go by value as shorts.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_spl_curve", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_spl_curve(int nEntNo, ref ehead phdrSpline, short hVmCtlPts, short nNumCtlPts, short nParameterisation, ref point pptTanStart, ref point pptTanEnd, double rTol);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_spl_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_spl_surf(int nEntNo, ref ehead phdrHead, short hVmCtrlPts, short nUPts, short nVPts, ref disp_params pdpDParms);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_surf_coeff_el", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_put_surf_coeff_el(ref coeff_info pciCoeff, short nUGrid, short nVGrid, short nUStep, short nVStep, short nCoeffType, double rCoeff);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_surf_ctrl_point", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_put_surf_ctrl_point(short hVmCtrlPts, short nUGrid, short nVGrid, short nUPts, short nVPts, ref point pptPoint);
        /// <summary>
        /// Mirrors _pdi_get_surf_curve: the surface entity and point count go in by value.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_surf_curve", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_surf_curve(int nEntNo, ref ehead phdrHead, short hVmPts, int nSurfEnt, int nCurvePts);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_surf_group", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_surf_group(int nEntNo, ref ehead phdrSurfGrp, short hVmSurfGrp);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_tcyl_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_tcyl_surf(int nEntNo, ref ehead phdrHead, ref pdi_tcyl ptcCylinder, ref disp_params pdpDParms);
        /// <summary>
        /// szText has no MarshalAs, so it crosses as an ANSI copy under the default charset.
        /// pdi_text goes by ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_text", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_text(int nEntNo, ref ehead phdrText, String szText, ref pdi_text ptxtPut);
        /// <summary>
        /// The boundary curves go in through the short handle. The base surface and curve count are
        /// ints.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_trim_surf", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_trim_surf(int nEntNo, ref ehead phdrHead, short hVmCurves, int nSurfEnt, int nNumCurves, ref disp_params pdpDParms);
        /// <summary>
        /// param_var goes by ref, so the caller fills in the identifying fields and the native side
        /// writes the rest into the same struct. _pdi_write_pci_variable takes it the same way.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_read_pci_variable", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_read_pci_variable(ref param_var pvarRead);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_regen_entity", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_regen_entity(int nEntNo);
        /// <summary>
        /// bForce crosses as a four-byte BOOL. The int result is returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_restart", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_restart(bool bForce);
        /// <summary>
        /// Returns a short. The three doubles are passed by value.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_roughly", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_roughly(double rNum1, double rNum2, double rTol);
        /// <summary>
        /// The file name crosses as an ANSI copy and bAscii as a four-byte BOOL. The Int16 handle
        /// supplies the entities.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_save_entity_stl", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_save_entity_stl(Int16 vmh, String pszFile, double rTol, bool bAscii);
        /// <summary>
        /// bXOR is a Boolean without MarshalAs and crosses as a four-byte BOOL. The line ends are
        /// screen-space doubles.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_screen_draw_line", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_screen_draw_line(double sx, double sy, double ex, double ey, Colour nCol, Boolean bXOR);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_select_cpl", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_select_cpl(int nEntNoCpl);
        /// <summary>
        /// bUser crosses as a four-byte BOOL. The title goes as ANSI.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_select_orientation", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_select_orientation([MarshalAs(UnmanagedType.LPStr)] string pszTitle, Int16 nDefault, Boolean bUser);
        /// <summary>
        /// Two StringBuilders receive results from one call. Each must be preallocated, and the
        /// Int16 result is returned separately.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_selection_list", CallingConvention = CallingConvention.Cdecl)]
        static extern Int16 _pdi_selection_list(Int16 fType, [MarshalAs(UnmanagedType.LPStr)] string pszTitle, [MarshalAs(UnmanagedType.LPStr)] string pszColumnTitle1,
            [MarshalAs(UnmanagedType.LPStr)] string pszList1, [MarshalAs(UnmanagedType.LPStr)] string pszColumnTitle2, [MarshalAs(UnmanagedType.LPStr)] string pszList2, StringBuilder pszResult1, StringBuilder pszResult2);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_cpl_info", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_cpl_info(int nEntNoMat, double rZDepth);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_current_pos", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_current_pos(ref point pptCursor);
        /// <summary>
        /// The String parameters here carry no MarshalAs. They still marshal as ANSI copies,
        /// matching the explicit LPStr used by the getter.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_enum_attribute", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_set_enum_attribute(int nFeatureEnt, String pszAttrName, String pszValue);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_gd_default", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_gd_default(DigitiseType fuDigType);
        /// <summary>
        /// bSelect crosses as a four-byte BOOL. The entity types go as an ANSI string.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_gd_ent", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_gd_ent(Boolean bSelect, [MarshalAs(UnmanagedType.LPStr)] string pszEntTypes);
        /// <summary>
        /// SubMods_Control crosses as an integer. bSelect is a four-byte BOOL.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_gd_submods", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_gd_submods(Boolean bSelect, SubMods_Control fuVisMask);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_gd_type", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_gd_type(DigitiseType fuVisMask);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_integer_attribute", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_set_integer_attribute(int nFeatureEnt, String pszAttrName, int nValue);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_layer_name", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_set_layer_name(short nLayer, [MarshalAs(UnmanagedType.LPStr)] string pszLayerName);
        /// <summary>
        /// Takes the Colour and Font enums, while _pdi_get_lcf returns the same values as raw
        /// shorts.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_lcf", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_lcf(short nLayer, Colour nColour, Font nFont);
        /// <summary>
        /// Most of the _pdi_set_mod_ bindings take an int command id and a short modifier number.
        /// They return void, so none reports failure.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_active", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_active(int nIdNum, short nModNum);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_call_back", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_call_back(int nIdNum, short nModNum);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_colour", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_colour(int nIdNum, short nModNum, short nListType);
        /// <summary>
        /// bForceIt crosses as a four-byte BOOL. The default value goes as ANSI.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_def_value", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_def_value(int nCmdId, short nModSwitch, String szDefaultValue, Boolean bForceIt);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_entity_name", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_entity_name(int nCmdId, short nModNum);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_feature_name", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_feature_name(int nCmdId, short nModNum);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_files_open", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_files_open(int nIdNum, short nModNum, [MarshalAs(UnmanagedType.LPStr)] string pszDefExt, [MarshalAs(UnmanagedType.LPStr)] string pszBrowseList);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_files_save", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_files_save(int nIdNum, short nModNum, [MarshalAs(UnmanagedType.LPStr)] string pszDefExt, [MarshalAs(UnmanagedType.LPStr)] string pszBrowseList);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_inactive", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_inactive(int nIdNum, short nModNum);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_layer", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_layer(int nIdNum, short nModNum, short nLayerDef);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_multi_list", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_multi_list(int nIdNum, short nModNum, [MarshalAs(UnmanagedType.LPStr)] string pszList, [MarshalAs(UnmanagedType.LPStr)] string pszActive);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_mutual_exclusive", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_mutual_exclusive(int nIdNum, short nModNum, short nGroup);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_pci_variable", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_pci_variable(int nCmdId, short nModNum, Boolean bDisplayValues);
        /// <summary>
        /// The list goes as ANSI. nActive and nRetVal are shorts.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_single_list", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_single_list(int nIdNum, short nModNum, [MarshalAs(UnmanagedType.LPStr)] string pszList, short nActive, short nRetVal);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_style", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_style(int nIdNum, short nModNum, short nStyleDef);
        /// <summary>
        /// The write counterpart of _pdi_get_modal_record. The data is a string here rather than a
        /// StringBuilder, since nothing comes back through it.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_modal_record", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_set_modal_record(short nSysFile, short nRecord, short nValue, [MarshalAs(UnmanagedType.LPStr)] string pszData);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_offset_parms", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_set_offset_parms(int hProfile, short nParameter1, double rValue1, short nParameter2, double rValue2);
        /// <summary>
        /// The _pdi_set_part_info overloads share one entry point. The int and short forms pass by
        /// ref, so the native side receives the address of the caller's variable, and that
        /// variable's width must match what nType expects.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_set_part_info(Part_Information nType, [MarshalAs(UnmanagedType.LPStr)] string pvData);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_set_part_info(Part_Information nType, ref short pvData);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_part_info", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_set_part_info(Part_Information nType, ref int pvData);
        /// <summary>
        /// iPort is a short. The four extents go by value and nothing is returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_port_extents", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_port_extents(short iPort, double rXMin, double rYMin, double rXMax, double rYMax);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_real_attribute", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_set_real_attribute(int nFeatureEnt, String pszAttrName, double rValue);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_string_attribute", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_set_string_attribute(int nFeatureEnt, String pszAttrName, String pszValue);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_system_to_view", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_set_system_to_view(short iPort);
        /// <summary>
        /// Takes a raw short tolerance type, while _pdi_get_tol takes Part_Information. Reading and
        /// writing the same tolerance needs a cast.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_tol", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_set_tol(short nTolType, double rTol);
        /// <summary>
        /// bTrackCursor crosses as a four-byte BOOL.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_track_cursor", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_track_cursor(Boolean bTrackCursor);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_visibility_status", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_visibility_status(ushort fuViewVis);
        /// <summary>
        /// Same int-in, int-out shape as _pdi_offset_profile.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_smooth_profile", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_smooth_profile(int hProfile);
        /// <summary>
        /// The text goes as ANSI with a short maximum length. The short result is returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_text_window", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_text_window([MarshalAs(UnmanagedType.LPStr)] string pszText, short nMaxLen);
        /// <summary>
        /// Same pinned Int32[] pattern: the parents of one kiid are written into the caller's
        /// array.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_topology_get_parents", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_topology_get_parents(int nBrepEnt, int nChildKIID, Int32[] KIIDs);
        /// <summary>
        /// The load and save bindings share one signature: a body entity, an Int16 handle and a
        /// file name passed as an ANSI copy.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_topology_load_key_data", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_topology_load_key_data(int nBrepEnt, Int16 VMH, String pszFile);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_topology_save_key_data", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_topology_save_key_data(int nBrepEnt, Int16 VMH, String pszFile);
        /// <summary>
        /// The point goes by ref and is changed in place. Nothing is returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_trans_point", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_trans_point(MatrixConversion fControl, ref point ppt, int nEntno);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_transform", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_transform(ref point pt, ref matrix pmatTrans);
        /// <summary>
        /// The keep position goes by ref. The int surface number is passed by value.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_trim_surface", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_trim_surface(int nlSurf, ref uv_point puvKeep);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_valid", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_valid();
        /// <summary>
        /// Takes a raw IntPtr for the name, so the caller allocates and frees the native text, for
        /// example with Marshal.StringToHGlobalAnsi and Marshal.FreeHGlobal. It must stay valid for
        /// the length of the call.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_valid_plugin", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_valid_plugin(IntPtr pluginName);
        /// <summary>
        /// Closes the short handle returned by _pdi_vm_open. _pdi_vm_erase has the same shape.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_vm_close", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_vm_close(short hVm);
        /// <summary>
        /// The element index is an int here, while the handle stays a short.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_vm_del", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_vm_del(short hVm, int iVm);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_vm_erase", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_vm_erase(short hVm);
        /// <summary>
        /// pvBuff is passed through as an unmanaged pointer with no size check. The caller owns
        /// that memory and must make it at least as large as one element, the size given to
        /// _pdi_vm_open.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_vm_get", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_vm_get(short hVm, IntPtr pvBuff, int iVm);
        /// <summary>
        /// Returns the element count as an int, which gives the upper bound for indexes passed to
        /// the get, put and del bindings.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_vm_get_num_els", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_vm_get_num_els(short hVm);
        /// <summary>
        /// Same raw-buffer contract as _pdi_vm_get, with the data read from pvBuff instead of
        /// written into it.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_vm_ins", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_vm_ins(short hVm, IntPtr pvBuff, int iVm);
        /// <summary>
        /// nElSize sets the element size for the new handle. That size governs how much memory the
        /// pvBuff arguments of the get, put and insert bindings must cover.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_vm_open", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_vm_open(int nElSize);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_vm_put", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_vm_put(short hVm, IntPtr pvBuff, int iVm);
        /// <summary>
        /// Both handles are shorts. The one-byte result reports the outcome.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_vm_swap", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_vm_swap(short hVm1, short hVm2);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_write_pci_variable", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_write_pci_variable(ref param_var pvarWrite);
        /// <summary>
        /// The rotation bindings share one shape: an angle double and a matrix by ref, filled or
        /// changed in place.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_xrot_matrix", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_xrot_matrix(double rAngX, ref matrix pmat);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_yrot_matrix", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_yrot_matrix(double rAngY, ref matrix pmat);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_zrot_matrix", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_zrot_matrix(double rAngZ, ref matrix pmat);
        /// <summary>
        /// Binds to EdgeKrnl.dll by a literal rather than through either constant. The name is a
        /// raw IntPtr, so the caller allocates and frees the native string.
        /// </summary>
        [DllImport("EdgeKrnl.dll", EntryPoint = "pdi_InitPluginSharedMemory", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_InitPluginSharedMemory(IntPtr PluginName);

        /// <summary>
        /// Returns a short from a short selector. _pdi_end_pick takes the same nPickMod value
        /// first.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_start_pick", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_start_pick(short nPickMod);
        /// <summary>
        /// Both strings cross as ANSI copies. The handle, start and count are shorts.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_end_pick", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_end_pick(short nPickMod, short vmh, short nStart, short nCount,
            [MarshalAs(UnmanagedType.LPStr)] string szName, [MarshalAs(UnmanagedType.LPStr)] string szPrompt);
        /// <summary>
        /// The auto-pick pair mirrors the start and end pick bindings. The start call carries the
        /// strings, and the end call takes no arguments.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_start_auto_pick", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_start_auto_pick(short nPickMod, [MarshalAs(UnmanagedType.LPStr)] string szName, [MarshalAs(UnmanagedType.LPStr)] string szPrompt);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_end_auto_pick", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_end_auto_pick();

        /// <summary>
        /// Both extents come back through out points. The short result is returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_measure_entity", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_measure_entity(int nEnt, out point pptMin, out point pptMax);

        /// <summary>
        /// Returns a short for a body and kiid pair, the same addressing the topology bindings use.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_face_reversed_normal", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_face_reversed_normal(int brepEnt, int KIID);
        /// <summary>
        /// This binding and _pdi_destroy_gd take no arguments and return void. Any state they
        /// create or remove lives on the native side.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_create_gd", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_create_gd();
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_destroy_gd", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_destroy_gd();
        /// <summary>
        /// The text is returned into the StringBuilder, whose Capacity must be set before the call.
        /// The set variant below sends the same kind of buffer back with an int gdh.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_get_toolpath_data", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_mc_get_toolpath_data(int nEntno, StringBuilder sb);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_mc_set_toolpath_data", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_mc_set_toolpath_data(int nEntno, int gdh, StringBuilder sb);
        /// <summary>
        /// Takes a raw IntPtr name. The caller owns the native string for the duration of the call.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_SelectSharedMemory", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_SelectSharedMemory(IntPtr name);
        /// <summary>
        /// The two Edgekrnl shared-memory bindings take the same IntPtr naming and no name
        /// respectively. The select call must name the memory, while the remove call acts on
        /// whichever one is current on the native side.
        /// </summary>
        [DllImport("Edgekrnl.dll", EntryPoint = "SelectPluginSharedMemory", CallingConvention = CallingConvention.Cdecl)]
        static extern void EdgeKrnl_SelectPluginSharedMemory(IntPtr name);
        [DllImport("Edgekrnl.dll", EntryPoint = "RemoveCurrentPluginSharedMemory", CallingConvention = CallingConvention.Cdecl)]
        static extern void EdgeKrnl_RemoveCurrentPluginSharedMemory();

        /// <summary>
        /// module is a short and the result a one-byte bool. _pdi_dongle_free takes no arguments.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dongtest", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dongtest(short module);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_dongle_free", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern Boolean _pdi_dongle_free();
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_close_user_lan", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_close_user_lan();
        /// <summary>
        /// The options go as ANSI. cmdID and modSwitch follow the same int and short pattern as the
        /// other _pdi_set_mod_ bindings.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_opt_list", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_set_mod_opt_list(int cmdID, short modSwitch, [MarshalAs(UnmanagedType.LPStr)] string options);
        /// <summary>
        /// multi is a bool without MarshalAs, so it crosses as a four-byte BOOL. The short result
        /// is returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_set_mod_sel_list", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_set_mod_sel_list(int cmdID, short modSwitch, [MarshalAs(UnmanagedType.LPStr)] string buffer, short def, short nCols, bool multi);

        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_choose_pdi_mod", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_choose_pdi_mod();
        /// <summary>
        /// Both strings cross as ANSI copies. nType is a raw short and the short result is
        /// returned.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_add_pdi_mod", CallingConvention = CallingConvention.Cdecl)]
        static extern short _pdi_add_pdi_mod([MarshalAs(UnmanagedType.LPStr)] string prompt, short nType, [MarshalAs(UnmanagedType.LPStr)] string defResponse);
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_display_pdi_mod", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_display_pdi_mod();
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_finish_pdi_mod", CallingConvention = CallingConvention.Cdecl)]
        static extern void _pdi_finish_pdi_mod();
        /// <summary>
        /// arg is an out string marshalled as LPStr. The marshaler copies the returned native text
        /// into a new managed string and then releases the native memory with CoTaskMemFree, so
        /// that memory must come from the COM task allocator.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_pdi_mod_value", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_pdi_mod_value(short modNum, [MarshalAs(UnmanagedType.LPStr)] out string arg);

        /// <summary>
        /// Every output comes back through out: the base surface, the offset distance and the
        /// display parameters. The header goes by ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_offset_surface", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_offset_surface(ref ehead hdrHead, out int surfEnt, out double offset, out disp_params dparams);
        /// <summary>
        /// Counterpart of _pdi_get_offset_surface: the surface and offset go by value and
        /// disp_params by ref.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_put_offset_surface", CallingConvention = CallingConvention.Cdecl)]
        static extern int _pdi_put_offset_surface(int entno, ref ehead hdrHead, int surfEnt, double offset, ref disp_params dparams);
        /// <summary>
        /// extended is an out bool without MarshalAs, so it is read as a four-byte BOOL, while the
        /// function result is read as one byte. The four limits come back through out doubles.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_get_surf_extension", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_get_surf_extension(ref ehead hdrHead, out bool extended, out double UMin, out double UMax, out double VMin, out double VMax);
        /// <summary>
        /// The PCI string crosses as an ANSI copy. The handle, record count, key and gdType are all
        /// Int16.
        /// </summary>
        [DllImport(PDIDLL_PATH, EntryPoint = "pdi_add_string_buffer", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        static extern bool _pdi_add_string_buffer(Int16 vmGD, Int16 nRecords, Int16 nKey, [MarshalAs(UnmanagedType.LPStr)] string PCIString, Int16 gdType);

    }
}
