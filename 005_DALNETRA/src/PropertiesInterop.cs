/*
 * Reads a table of 32 named colours from the native EdgeProperties.dll into managed structs.
 * GetObtavexSupportedColours allocates one unmanaged buffer for 32 ColourEntry records and has the
 * native export fill it. It then copies each record out in turn and frees the buffer. ColourEntry
 * mirrors the native record layout: an inline ANSI name followed by a packed colour value, which
 * is exposed as a WPF Color.
 */
namespace DALNETRA
{
    using System;
    using System.Runtime.InteropServices;

    #region ColourEntry struct
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ColourEntry
    {
        /// <summary>
        /// The name is stored inline as a fixed 50-character field, so the marshalled record size
        /// depends on it and must match the native struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string name;
        uint rgbColour;

        public string Name
        {
            get { return name; }
        }

        public System.Windows.Media.Color Colour
        {
            get 
            { 
                // GetBytes uses machine byte order, so on little-endian 0x00332211 yields R=0x11,
                // G=0x22, B=0x33; the fourth byte is ignored.
                byte[] bytes = BitConverter.GetBytes(rgbColour);
                return System.Windows.Media.Color.FromRgb(bytes[0],bytes[1],bytes[2]);
            }
        }
    }
    #endregion

    #region PropertiesInterop


    /// <summary>
    /// Methods call to unmanaged Obtavex code in edgeproperties.dll.
    /// </summary>
    public static class PropertiesInterop
    {
        #region Entered colours management
        [DllImport("EdgeProperties.dll",
        EntryPoint = "?GetObtavexSupportedColours@@YAXPAUColourEntry@@@Z",
        CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern void _GetObtavexSupportedColours(IntPtr colours);

        public static ColourEntry[] GetObtavexSupportedColours()
        {
            // The native call writes into this buffer without being told its size, so the count of
            // 32 must match what it fills.
            IntPtr intPtrArray = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ColourEntry)) * 32);
            // Keeps the start address for freeing, because intPtrArray is advanced through the
            // records.
            IntPtr buffer = intPtrArray;
            ColourEntry[] colours = new ColourEntry[32];
            try
            {
                _GetObtavexSupportedColours(intPtrArray);
                for (int i = 0; i < 32; i++)
                {
                    colours[i] = (ColourEntry)Marshal.PtrToStructure(intPtrArray, typeof(ColourEntry));
                    intPtrArray += Marshal.SizeOf(typeof(ColourEntry));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }

            return colours;
        }

        #endregion
    }

    #endregion
}
