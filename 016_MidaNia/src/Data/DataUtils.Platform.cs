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

        private static uint GetACP()
        {
            if (!kernel32Missing)
            {
                try
                {
                    return NativeGetACP();
                }
                catch (DllNotFoundException)
                {
                    kernel32Missing = true;
                }
                catch (EntryPointNotFoundException)
                {
                    kernel32Missing = true;
                }
            }
            return (uint)CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
        }

        /// <summary>
        /// Without kernel32, a byte is a lead byte when it and a common trail byte (0xA1) decode to
        /// one character in the ANSI code page.
        /// </summary>
        private static bool IsDBCSLeadByte(byte cChar)
        {
            if (!kernel32Missing)
            {
                try
                {
                    return NativeIsDBCSLeadByte(cChar);
                }
                catch (DllNotFoundException)
                {
                    kernel32Missing = true;
                }
                catch (EntryPointNotFoundException)
                {
                    kernel32Missing = true;
                }
            }
            Encoding encoding = Encoding.GetEncoding((int)GetACP());
            return !encoding.IsSingleByte && cChar >= 0x80 && encoding.GetCharCount(new byte[] { cChar, 0xA1 }) == 1;
        }
    }
}
