using System.Xml.Serialization;
using System.Xml;
using MidaNia.Data.External.Xml;

namespace MidaNia.Data.External.Translator.Heidenhain.Data
{
    /// <summary>
    /// This class holds the tool or tool component data.
    /// </summary>
    public class ToolingData
    {
        /// <summary>
        /// Assigns MidaNia tool object as repeatable object.
        /// </summary>
        [XmlElement(typeof(MidaNiaTool), ElementName = "Tool", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Tools Tools;	// Collection of tools

        /// <summary>
        /// Instantiate tooling.
        /// </summary>
        public ToolingData()
        {
            // Tools is serialized as repeated unqualified "Tool" elements, not inside a wrapper
            // element.
            this.Tools = new Tools();
        }
    }
}
