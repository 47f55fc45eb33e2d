/*
 * Declares cdecl entry points into EdgeKrnl.dll and wraps the native calls that return text.
 * Public externs are called directly. The private ones are reached only through the managed
 * methods at the bottom, which turn an ANSI char pointer or a filled StringBuilder into a .NET
 * string. The class keeps no fields, so no state is carried between calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DALNETRA
{
    public static class EdgeKrnlInterop
    {
        /// <summary>
        ///     Executa uma PDI.
        ///     input:
        ///         name: nome da PDI sem extensão.
        /// </summary>
        [DllImport("EdgeKrnl.dll", EntryPoint = "pdi_exec", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool ExecutePDI(string name, bool menuPDI);

        /// <summary>
        /// The native side writes the name into the caller-supplied pointer. Callers go through
        /// FindPdiName, which allocates that buffer and frees it.
        /// </summary>
        [DllImport("EdgeKrnl.dll", EntryPoint = "FindPdiName", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _FindPdiName(short verb, short noun, IntPtr pdiName);

        /// <summary>
        /// With no MarshalAs, the bool return is marshaled as a 4-byte Win32 BOOL.
        /// CheckFrontTurnFeatureInDB instead marshals its result as a single byte.
        /// </summary>
        [DllImport("EdgeKrnl.dll", EntryPoint = "command_save_active", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool PCIRecordingActive();
               
        [DllImport("EdgeKrnl.dll", EntryPoint = "DeleteMachiningSequence", CallingConvention = CallingConvention.Cdecl)]
        public static extern void DeleteMachiningSequence(short sequenceNumber); 

        /// <summary>
        /// DllImport declares no CharSet, so both strings are passed as ANSI.
        /// </summary>
        [DllImport("EdgeKrnl.dll", EntryPoint = "?SetOpenSaveLocation@@YAXPBD0@Z", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetOpenSaveLocation(string extension, string filePath);

        /// <summary>
        /// The native side returns a char pointer. GetOpenSaveLocation copies it into a managed
        /// string and never frees the pointer.
        /// </summary>
        [DllImport("EdgeKrnl.dll", EntryPoint = "?GetOpenSaveLocation@@YAPADPBD@Z", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetOpenSaveLocation(string extension);

        [DllImport("EdgeKrnl.dll", EntryPoint = "set_pams_name", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetPartName(string filePath);

        /// <summary>
        /// The caller passes a StringBuilder whose capacity is the buffer size the native side
        /// writes into. UseNative is marshaled as a one-byte bool.
        /// </summary>
        [DllImport("EdgeKrnl.dll", EntryPoint = "GetNativeColourName", CallingConvention = CallingConvention.Cdecl)]
        private static extern void GetNativeColourName(StringBuilder ColourName, short colourNumber, [MarshalAs(UnmanagedType.I1)] bool UseNative);

        [DllImport("EdgeKrnl.dll", EntryPoint = "SelectMidaniaMaterial", CallingConvention = CallingConvention.Cdecl)]
        public static extern void SelectMidaniaMaterial(string materialName, int rigidity);

        [DllImport("EdgeKrnl.dll", EntryPoint = "GetSelectedMidaniaMaterial", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetSelectedMidaniaMaterial();

        [DllImport("EdgeKrnl.dll", EntryPoint = "free_pams_command", CallingConvention = CallingConvention.Cdecl)]
        public static extern void FreePAMSCommand(int hCmd);

        [DllImport("EdgeKrnl.dll", EntryPoint = "findComponents", CallingConvention = CallingConvention.Cdecl)]

        public static extern int  findComponents();

        [DllImport("EdgeKrnl.dll", EntryPoint = "findStocks", CallingConvention = CallingConvention.Cdecl)]

        public static extern int findStocks();

        [DllImport("EdgeKrnl.dll", EntryPoint = "findSolids", CallingConvention = CallingConvention.Cdecl)]
        public static extern int findSolids();

        [DllImport("EdgeKrnl.dll", EntryPoint = "clear_modifier_callback", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ClearModifierCallback(Int16 nModifierId, Int64 hCmd);

        /// <summary>
        /// The return value is marshaled as one byte (I1), not as a 4-byte BOOL.
        /// </summary>
        [DllImport("EdgeKrnl.dll", EntryPoint = "CheckFrontTurnFeatureInDB", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool CheckFrontTurnFeatureInDB(Int64 nBodyEnt);
        
        /// <summary>
        ///     Busca o nome da PDI que é executada.
        /// </summary>
        /// <param name="verb">Verbo.</param>
        /// <param name="noun">Substantivo.</param>
        /// <param name="pdiName">Nome da PDI.</param>
        /// <returns>
        ///     Valor de True para encontrado e False para para não encontrado.
        /// </returns>
        public static bool FindPdiName(short verb, short noun, out string pdiName)
        {
            // This 2048-byte unmanaged buffer is where the native call writes the name. It is
            // freed below on both the found and the not-found paths.
            var pointer = Marshal.AllocHGlobal(2048);
            var result = _FindPdiName(verb, noun, pointer);

            if (result)
            {
                // Reads a null-terminated ANSI string from the buffer, only when the native call
                // reports success.
                pdiName = Marshal.PtrToStringAnsi(pointer);
            }
            else
            {
                // When nothing is found, the method returns an empty string rather than null, so
                // callers can use pdiName without a null check.
                pdiName = "";
            }

            // The buffer is freed only after the string has been copied out, so pdiName does not
            // depend on it.
            Marshal.FreeHGlobal(pointer);
            return result;
        }

        public static string GetColourName(short colourNumber)
        {
            // The capacity of 40 is the buffer size handed to the native call. The third argument,
            // true, is passed as UseNative.
            var sb = new StringBuilder(40);
            GetNativeColourName(sb, colourNumber, true);
            return sb.ToString();
        }

        public static string GetOpenSaveLocation(string extension)
        {
            var pointer = _GetOpenSaveLocation(extension);
            // PtrToStringAnsi returns null when the native pointer is zero.
            return Marshal.PtrToStringAnsi(pointer);
        }

        public static string GetSelectedMidaniaMaterial()
        {
            return Marshal.PtrToStringAnsi(_GetSelectedMidaniaMaterial());
        }
    }
}
