using System;
using System.Globalization;
using System.Threading;
using System.Xml;

namespace ValriRix
{
    /// <summary>
    /// Sets the interface and number culture of the calling thread from the culture spec file
    /// (&lt;cultureSpec&gt;name&lt;/cultureSpec&gt;) in the translated language folder. Each tool
    /// calls it before its first window is built, so its resources load in that language.
    /// </summary>
    public static class LanguageUtils
    {
        public const string CULTURE_SPEC_FILE_NAME = "Culture.spec";
        public const string CULTURE_SPEC_ELEMENT = "cultureSpec";

        public static void ConfigureLanguage()
        {
            try
            {
                // The folder the host reports ends with a path separator.
                using (XmlReader reader = XmlReader.Create(HelpUtils.TranslatedLanguageDirectory + CULTURE_SPEC_FILE_NAME))
                {
                    reader.Read();
                    reader.ReadStartElement(CULTURE_SPEC_ELEMENT);
                    string culture = reader.ReadString();
                    reader.ReadEndElement();

                    CultureInfo cultureInfo = new CultureInfo(culture);
                    Thread.CurrentThread.CurrentUICulture = cultureInfo;
                    Thread.CurrentThread.CurrentCulture = cultureInfo;
                }
            }
            catch (Exception ex)
            {
                // The thread keeps its culture; the user is told why.
                System.Windows.MessageBox.Show(
                    String.Format(Properties.Resources.UNABLE_TO_SET_TRANSLATED_LANG, ex.Message),
                    Properties.Resources.APPLICATION_TITLE);
            }
        }
    }
}
