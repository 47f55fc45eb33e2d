using System.Runtime.InteropServices;

namespace ToolkitManager
{
    /// <summary>
    /// The host tool store's own record editors (EdgeTS.dll, the DLL ucToolkitList names). Each
    /// call opens the native editor modally and returns when the user closes it. The export names
    /// are not taken from the host's headers and must be checked against them.
    /// </summary>
    public static class TStoreInterop
    {
        /// <summary>
        /// Opens the job (toolkit) record with the given name.
        /// </summary>
        [DllImport(ucToolkitList._EdgeTsDllName, EntryPoint = "EditJobRecord", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool EditJobRecord(string jobName);

        /// <summary>
        /// Opens the tool of a mounting; toolkit true edits the mounting in its toolkit, false the
        /// tool record itself. True when the record was saved.
        /// </summary>
        [DllImport(ucToolkitList._EdgeTsDllName, EntryPoint = "EditToolRecord", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool EditToolRecord(uint mountingId, [MarshalAs(UnmanagedType.I1)] bool toolkit);
    }
}
