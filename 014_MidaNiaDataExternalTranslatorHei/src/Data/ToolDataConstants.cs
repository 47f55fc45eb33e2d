/*
 * Names the machine tool table that TranslatorMgr queries for columns and rows.
 */
using System.Xml.Serialization;
using MidaNia.Data.External.Xml;

namespace MidaNia.Data.External.Translator.Heidenhain.Data
{
    public class ToolDataConstants
    {
        public const string HH_TOOL_TABLE_PATH = "TNC:\\TOOL.T";
    }
}
