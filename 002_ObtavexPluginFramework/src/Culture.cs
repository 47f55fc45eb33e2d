/*
 * Reads a culture name from a spec file in the translated-language directory reported by the
 * native library, then makes it both the UI and the formatting culture of the current thread,
 * keeping the thread's earlier decimal separator.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Xml;
using System.Runtime.InteropServices;

namespace ObtavexPluginFramework
{
    public class Culture
    {
        [DllImport("Platform.dll", EntryPoint = "GetTranslatedLanguageDirectory", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr getTranslatedLanguageDirectory();
        internal static string TranslatedLanguageDirectory
        {
            get 
            {
                return Marshal.PtrToStringAnsi(getTranslatedLanguageDirectory());
            }
        }
        public const string TSA_LANG_CULTURE_SPEC_FILE_NAME = "Culture.spec";
        public const string TSA_LCS_CULTURE_SPEC_ELEMENT    = "cultureSpec";

        public static void ConfigureCulture()
        {
            try
            {
                // The path is joined by plain concatenation, so the directory string returned
                // natively must already end with a separator.
                XmlReader reader =  XmlReader.Create( TranslatedLanguageDirectory + TSA_LANG_CULTURE_SPEC_FILE_NAME);
                reader.Read();
                reader.ReadStartElement(TSA_LCS_CULTURE_SPEC_ELEMENT);
                string culture = reader.ReadString();
                reader.ReadEndElement();
                reader.Close();

                // The separator is captured before the culture changes, so a thread using "."
                // keeps "." even if the new culture uses ",".
                string decimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                CultureInfo cultureInfo = new CultureInfo(culture);
                // A culture built with the constructor is writable, which allows this assignment.
                cultureInfo.NumberFormat.NumberDecimalSeparator = decimalSeparator;
            
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
                Thread.CurrentThread.CurrentCulture = cultureInfo;
            }
            catch(Exception ex)
            {
                // A failure while reading the file or building the culture leaves both thread
                // cultures as they were.
                Console.WriteLine("Could not set culture: " + ex.Message);
            }
        }
    }
}
