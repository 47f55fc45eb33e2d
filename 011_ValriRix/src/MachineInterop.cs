using System.Runtime.InteropServices;
using System.Text;

namespace ValriRix
{
    /// <summary>
    /// Returns are marshalled as one-byte bools (I1) and strings as ANSI by default. The two entry
    /// points come from different DLLs.
    /// </summary>
    public static class MachineInterop
    {
        #region Native

        /*! \brief Gets the machine type of the post processor used for the given file.
         * 
         * \param fileName Name of the MEG file used.
         * \param fileType Receives the machine type.
         */
        [DllImport("Edgecgen.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool GetMachineTypeStringFromPost(string fileName, StringBuilder fileType);


        /*! \brief Initialise the post processor engine.
         */
        [DllImport("Edgegen.dll", EntryPoint = "pdr_init", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool InitPostProcessorEngine();

        #endregion
    }
}
