namespace MidaNia.Data.External.Translator.Heidenhain
{
    // constants for Heidenhain translator process
    public class Constants
    {
        private Constants()
        {
        }
        // XSLT for converting XML to UCF
        public static readonly string TRMK_EMBEDDED_HEIDENHAIN_TO_MIDANIA_XSLT = string.Format("MidaNia.Data.External.Translator.Heidenhain.Data.ToolDataToMidaNia.{0}.{1}.xsl", 0, 5);
        // use this tool library to override parts of heidenhain tool library if a defaults file is available.
        public static readonly string TRMK_EMBEDDED_HEIDENHAIN_TO_MIDANIA_XSLT_PP = string.Format("MidaNia.Data.External.Translator.Heidenhain.Data.ToolDataToMidaNiaPostProcess.{0}.{1}.xsl", 0, 5);
        /// <summary>
        /// ConvertToXml rejects any other count of inputs.
        /// </summary>
        public const int TRMK_NUM_INPUT_FILES = 1;
        /// <summary>
        /// This is a relative path to an optional defaults file.
        /// </summary>
        public const string TRMK_DEF_TOOL_VAL_XML_FILE = @"TStore\Import\HeidenhainToolingDefaults.xml";
    }
}
