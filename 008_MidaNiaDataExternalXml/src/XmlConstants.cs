namespace MidaNia.Data.External.Xml
{
    /// <summary>
    /// Constants referenced in the schema used.
    /// </summary>
    public class XmlConstants
    {
        /// <summary>
        /// Major version of the xml schema, treatd as unsigned integer.
        /// </summary>
        public const uint TX_CUR_MAJ_SCHEMA_VER = 0;

        /// <summary>
        /// Minor version of the xml schema, treatd as unsigned integer.
        /// </summary>
        public const uint TX_CUR_MIN_SCHEMA_VER = 5;

        /// <summary>
        /// The private constructor means the class is never instantiated; its members are reached
        /// only through the type name.
        /// </summary>
        private XmlConstants()
        {
        }

        /// <summary>
        /// String representing the schma in which the embedded schema resource 
        /// is contained.
        /// </summary>
        public static readonly string TX_EMBEDDED_SCHEMA_NAME = string.Format(
            "MidaNia.Data.External.Xml.MidaNia{0}.{1}.xsd",
            TX_CUR_MAJ_SCHEMA_VER.ToString(), TX_CUR_MIN_SCHEMA_VER.ToString());

        /// <summary>
        /// String representing the xml namespace used in the Midania/Pelvavel xml schemas.
        /// </summary>
        public static readonly string TX_XML_SCHEMA_NAMESPACE = string.Format(
                "MidaNia-{0}.{1}-{{5B0DCCEE-66B9-4381-94C3-19849AEC900B}}",
                XmlConstants.TX_CUR_MAJ_SCHEMA_VER.ToString(), XmlConstants.TX_CUR_MIN_SCHEMA_VER.ToString());

        /// <summary>
        /// Namespace URI of the W3C XML Schema definition language.
        /// </summary>
        public const string TX_W3C_XML_SCHEMA_NAMESPACE = "http://www.w3.org/2001/XMLSchema";

        /// <summary>
        /// Namespace URI for instances of the W3C XML Schema.
        /// </summary>
        public const string TX_W3C_XML_SCHEMA_INSTANCE_NAMESPACE = "http://www.w3.org/2001/XMLSchema-instance";
    }
}
