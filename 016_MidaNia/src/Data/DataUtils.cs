using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MidaNia.Cam;
using MidaNia.Properties;
using C5;


namespace MidaNia.Data
{
    /// <summary>
    /// String escaping helpers; escaped characters take the form {code} for a single byte or
    /// {lead/trail} for a DBCS pair.
    /// </summary>
    public partial class DataUtils
    {
        #region Native Region
        [DllImport("Kernel32.dll", EntryPoint = "GetACP", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint NativeGetACP();

        [DllImport("Kernel32.dll", EntryPoint = "IsDBCSLeadByte", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool NativeIsDBCSLeadByte(byte cChar);
        #endregion

        #region Public Methods
        /// <summary>
        /// Escaped a string such that only specified characters within it are
        /// replaced with a given range.
        /// </summary>
        /// <param name="unescapedString">The illegal string that needs to be escaped.</param>
        /// <param name="charsToEscape">A string of legal text characters to replace within the string.  E.g. "'\"%#()%&amp;{}$".</param>
        /// <returns>A string in which all characters to be escaped are escaped.</returns>
        public static C5.Rec<bool, string> TsEscapeString(string unescapedString, string charsToEscape)
        {
            // Escaping works on a copy; inserting "{n}" makes the string longer, so later indexes
            // refer to the grown string.
            string escapedString = unescapedString;
            bool bEscapeStringSuccess = false;

            int nConsiderAtAndAfter = 0;
            string eString = "";

            try
            {
                int index = unescapedString.IndexOfAny(charsToEscape.ToCharArray());  // Find the first unescapedChar that requires escaping

                //First pass for non-DBCS chars only
                if (index != -1)
                {
                    while (index != -1)
                    {
                        bool bEscape = true;
                        int nIndex = index + 1;

                        // Don't escape already escaped stuff
                        if (((escapedString[index] == '{') && (nIndex < escapedString.Length - 1)) && (Char.IsDigit(escapedString, nIndex)))
                        {
                            while ((nIndex < escapedString.Length - 1) && (Char.IsDigit(escapedString, nIndex)))
                            {
                                nIndex++;
                            }

                            if (escapedString[nIndex] == '/')
                            {
                                do
                                {
                                    nIndex++;
                                }
                                while ((nIndex < escapedString.Length - 1) && (Char.IsDigit(escapedString, nIndex)));
                            }

                            if (escapedString[nIndex] == '}')
                            {
                                bEscape = false;
                                nConsiderAtAndAfter = nIndex + 1;
                            }
                        }

                        if (bEscape)
                        {
                            // Convert.ToByte throws for characters above 255, and the catch turns
                            // that into a DataException; "'" becomes "{39}".
                            eString = '{' + Convert.ToByte(escapedString[index]).ToString() + '}';
                            escapedString = escapedString.Substring(0, index) + eString + escapedString.Substring(index + 1);
                            // The search restarts after the inserted token so that its own braces
                            // are not escaped again.
                            nConsiderAtAndAfter = (index + eString.Length);
                        }

                        if (nConsiderAtAndAfter < escapedString.Length)
                        {
                            index = escapedString.IndexOfAny(charsToEscape.ToCharArray(), nConsiderAtAndAfter);
                        }
                        else
                        {
                            index = -1;
                        }
                    }

                    // Success is reported only when at least one escapable character was found;
                    // with none, the string is returned unchanged and flagged false unless the
                    // DBCS pass escapes something.
                    bEscapeStringSuccess = true;
                }

                //Second pass for escaping DBCS strings with single byte chars in Asian locales only
                uint codepage = GetACP();
                System.Text.Encoding encoding = System.Text.Encoding.GetEncoding((int)codepage);
                if (false == encoding.IsSingleByte)
                {
                    bool bDbcsEscaped = TsEscapeDbcsString(ref escapedString, charsToEscape, encoding);
                    if (bDbcsEscaped)
                    {
                        bEscapeStringSuccess = true;
                    }
                }
            }
            catch (Exception e)
            {
                throw new DataException(string.Format(Resources.TSD_ESCAPING_STRING_FAILED, unescapedString, e.Message));
            }

            Rec<bool, string> pair = new Rec<bool, string>(bEscapeStringSuccess, escapedString);

            return pair;
        }

        /// <summary>
        /// Unescape a string and return the original string.
        /// </summary>
        /// <param name="escapedString">The string to unescape.</param>
        /// <returns>A string with the original text restored.</returns>
        public static string TsUnEscapeString(string escapedString)
        {
            // Reverses both forms: "a{39}b" becomes "a'b", and a "{lead/trail}" token becomes the
            // DBCS character of those two bytes in the ANSI code page.
            string unescapedString = escapedString;

            int index1 = 0;
            int index2;
            // Replaces the next brace pair on every pass, so its contents must parse as a 16-bit
            // integer or a lead/trail byte pair or the method throws. The search goes on after
            // the restored text, which may itself be a brace.
            while (((index1 = unescapedString.IndexOf('{', index1)) >= 0) &&
                ((index2 = unescapedString.IndexOf('}', index1)) >= 0))
            {
                string toReplace = unescapedString.Substring(0, index1);
                string sInt = unescapedString.Substring(index1 + 1, index2 - index1 - 1);
                string[] bytes = sInt.Split('/');
                if (bytes.Length == 2)
                {
                    toReplace += Encoding.GetEncoding((int)GetACP()).GetString(new byte[] { Byte.Parse(bytes[0]), Byte.Parse(bytes[1]) });
                }
                else
                {
                    int nInt = Int16.Parse(sInt);
                    toReplace += Convert.ToChar(nInt);
                }
                index1 = toReplace.Length;
                toReplace += unescapedString.Substring(index2 + 1);

                unescapedString = toReplace;
            }
            return unescapedString;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Escapes a DBCS string such that where text characters are within a
        /// DBCS string, only the predominant text characters are escaped by using
        /// the format {lowbyteA/lowbyteB}. Where lowbyteA is the first byte in the
        /// multibyte character and lowbyteB is the second byte.
        /// </summary>
        private static bool TsEscapeDbcsString(ref string escapedString, string charsToEscape, System.Text.Encoding stringEncoding)
        {
            bool bEscapeStringSuccess = false;

            string eString = "";
            int nExpansion = 0;

            if (stringEncoding.IsSingleByte)
            {
                throw new DataException("Cannot perform multibyte escaping when a single byte encoding is in use.");
            }

            // Works on bytes in the ANSI code page; newEscapedString grows while unescapedString
            // keeps the original offsets, and nExpansion maps between them.
            byte[] unescapedString = stringEncoding.GetBytes(escapedString);
            byte[] newEscapedString = (byte[])unescapedString.Clone();
            uint i = 0;
            // The final byte can only be a trail byte or a single byte, so it is never tested as a
            // lead byte.
            while (i < unescapedString.Length - 1)
            {
                byte highByte = unescapedString[i];
                bool isLeadByte = IsDBCSLeadByte(highByte);

                if (isLeadByte)
                {
                    byte lowByte = unescapedString[i + 1];
                    char lowChar = (char)lowByte;
                    // A trail byte is escaped when, read as a Latin-1 character, it is one of
                    // charsToEscape; lead 0x82 with trail 0x27 becomes "{130/39}".
                    if (-1 != charsToEscape.IndexOf(lowChar))
                    {
                        eString = '{' + highByte.ToString() + '/' + lowByte.ToString() + '}';
                        byte[] newByteArray = new byte[newEscapedString.Length - 2 + eString.Length];

                        Array.Copy(newEscapedString, 0, newByteArray, 0, i + nExpansion);
                        for (int j = 0; j < eString.Length; j++)
                        {
                            newByteArray[i + nExpansion + j] = (byte)eString[j];
                        }

                        // Each escaped pair adds eString.Length minus 2 bytes; "{130/39}" adds 6.
                        nExpansion = nExpansion + eString.Length - 2;

                        if (unescapedString.Length - i - 2 > 0)
                        {
                            Array.Copy(unescapedString, i + 2, newByteArray, i + nExpansion + 2, (unescapedString.Length - i - 2));
                        }

                        newEscapedString = (byte[])newByteArray.Clone();
                        bEscapeStringSuccess = true;
                    }

                    // Skips the trail byte so it is never read as a lead byte.
                    i++;
                }

                ++i;
            }

            if (bEscapeStringSuccess)
            {
                escapedString = stringEncoding.GetString(newEscapedString);
            }

            return bEscapeStringSuccess;
        }
        #endregion

    }
}
