// Stand-in for the two kernel32 calls of DataUtils where kernel32 isn't there (Mono on Linux): the
// ANSI code page of the current culture, and a DBCS lead-byte test done by decoding in that code page.
// On Windows the DllImports in DataUtils.cs are used as before.
using System;
using System.Globalization;
using System.Text;

namespace MidaNia.Data
{
    public partial class DataUtils
    {
        private static bool kernel32Missing;

        /// <summary>
        /// The kernel32 call, or the fallback once kernel32 has been found missing.
        /// </summary>
        private static T CallKernel32<T>(Func<T> native, Func<T> fallback)
        {
            if (!kernel32Missing)
            {
                try
                {
                    return native();
                }
                catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
                {
                    kernel32Missing = true;
                }
            }
            return fallback();
        }

        private static uint GetACP()
        {
            return CallKernel32(NativeGetACP, () => (uint)CultureInfo.CurrentCulture.TextInfo.ANSICodePage);
        }

        /// <summary>
        /// Without kernel32, a byte is a lead byte when it and a common trail byte (0xA1) decode to
        /// one character in the ANSI code page.
        /// </summary>
        private static bool IsDBCSLeadByte(byte cChar)
        {
            return CallKernel32(() => NativeIsDBCSLeadByte(cChar), () =>
            {
                Encoding encoding = Encoding.GetEncoding((int)GetACP());
                return !encoding.IsSingleByte && cChar >= 0x80 && encoding.GetCharCount(new byte[] { cChar, 0xA1 }) == 1;
            });
        }
    }
}
