using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using MidaNia.Data.External.Xml.Properties;
using System.Collections;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace MidaNia.Data.External.Xml
{
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [Serializable()]
    [XmlType(AnonymousType = true)]
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public class TsToolXmlDataMgr
    {
        [XmlElement("Tables", Form = XmlSchemaForm.Unqualified)]
        public MidaNia TsToolXmlData = new MidaNia();

        public TsToolXmlDataMgr()
        {
        }

        // Serialize
        public void SetToolingData(Tools tools)
        {
            try
            {
                TsToolXmlData.Resize(tools.Count);
                IEnumerator enumerator = tools.GetEnumerator();
                int i = 0;
                while (enumerator.MoveNext())
                    TsToolXmlData.Items[i++] = (MidaNiaTool)enumerator.Current;
            }
            catch (Exception ex)
            {
                throw new EXmlException(string.Format(Resources.TEX_PELVAVEL_TOOL_DATA_CREATION_FAILED, ex.Message));
            }
        }

        public Stream Serialize()
        {
            Stream buffer = new MemoryStream();
            try
            {
                XmlSerializer serializer = new XmlSerializer(TsToolXmlData.GetType(), "Root");
                serializer.Serialize(buffer, TsToolXmlData);
                buffer.Flush();
                buffer.Position = 0;
            }
            catch (Exception ex)
            {
                throw new EXmlException(string.Format(Resources.TEX_PELVAVEL_TOOL_DATA_CREATION_FAILED, ex.Message));
            }
            return (buffer);
        }

        private void Serialize(string file)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(TsToolXmlData.GetType(), "Root");

                Stream writer = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.Write);

                serializer.Serialize(writer, TsToolXmlData);
                writer.Flush();
                writer.Close();
            }
            catch (Exception ex)
            {
                throw new EXmlException(string.Format(Resources.TEX_PELVAVEL_TOOL_DATA_CREATION_FAILED, ex.Message));
            }
        }

        // Deserialize
        static public TsToolXmlDataMgr Deserialize(string file)
        {
            // Reads the MidaNia root that Serialize writes.
            XmlSerializer serializer = new XmlSerializer(typeof(MidaNia), "Root");

            StreamReader reader = File.OpenText(file);
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            XmlReader xmlReader = XmlReader.Create(reader, settings);
            TsToolXmlDataMgr parts = new TsToolXmlDataMgr();
            parts.TsToolXmlData = (MidaNia) serializer.Deserialize(xmlReader);
            reader.Close();
            return parts;
        }
    }
}
