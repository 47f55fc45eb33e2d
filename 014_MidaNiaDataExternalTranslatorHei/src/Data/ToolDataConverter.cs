using System;
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using System.Reflection;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.XPath;
using MidaNia.Data.External.Xml;
using MidaNia.Data.External.Translator.Heidenhain.Properties;
using System.Xml.Serialization;

namespace MidaNia.Data.External.Translator.Heidenhain.Data
{
    /// <summary>
    /// This class converts Heidenhain pseudo XML into MidaNia XML.
    /// Inputs are the pseudo XML as a stream.
    /// Outputs are MidaNia XML streams and optionally pseudo UCF text streams.
    /// </summary>
    public class ToolDataConverter
    {
        // Heidenhain tool information expressed in XML exactly as it was in Heidenhain
        private Stream HeidenhainToolDataStream;

        /// <summary>
        /// Instantiates translator object.
        /// </summary>
        /// <param name="heidenhainXmlToolData"></param>
        public ToolDataConverter(Stream heidenhainXmlToolData)
        {
            HeidenhainToolDataStream = heidenhainXmlToolData;
        }

        /// <summary>
        /// Converts Heidenhain pseudo XML tool data into MidaNia XML through XSLTs.
        /// </summary>
        /// <returns></returns>
        public Stream ConvertToMidaNiaXml(SqlConnection DbConnection)
        {
            Stream ucfStream = null;
            try {

                // XML with no XML schema namespaces
                Stream noNsXmlStream = this.RemoveTsXmlNamespaces (this.HeidenhainToolDataStream);
                noNsXmlStream.Seek(0, SeekOrigin.Begin);
                XmlReader xmlReader = XmlReader.Create (noNsXmlStream);

                // Intermediate translated tool data stream (this will be MidaNia XML without schema namespaces in elements)
                MemoryStream translatedStream = new MemoryStream();

                // converted tool data without MidaNia XML namespaces (elements and attributes will not have namespaces defined)
                MemoryStream noNsMidaNiaXml = new MemoryStream();

                // load the translator
                XslCompiledTransform midaNiaTranslator = new XslCompiledTransform();
                XslCompiledTransform midaNiaPostProcessor = new XslCompiledTransform();

                // give the translator the embedded XSLT
                Assembly asm = Assembly.GetExecutingAssembly();
                // GetManifestResourceStream returns null if the name does not match, and
                // XmlReader.Create then throws, which shows up as a conversion failure.
                Stream xsltStream = asm.GetManifestResourceStream( Constants.TRMK_EMBEDDED_HEIDENHAIN_TO_MIDANIA_XSLT );
                XmlReader xsltReader = XmlReader.Create( xsltStream );
                midaNiaTranslator.Load(xsltReader);
                Stream xsltPPStream = asm.GetManifestResourceStream( Constants.TRMK_EMBEDDED_HEIDENHAIN_TO_MIDANIA_XSLT_PP );
                XmlReader xsltPPReader = XmlReader.Create( xsltPPStream );
                midaNiaPostProcessor.Load(xsltPPReader);

                ToolDataConverterUtils mathUtils = new ToolDataConverterUtils();
                XsltArgumentList argList = new XsltArgumentList();
                // Both stylesheets get the same extension object, under the namespace
                // "urn:xslt-utils".
                argList.AddExtensionObject ("urn:xslt-utils", mathUtils);

                // use XSL to extract the rows
                XmlWriter writer = XmlWriter.Create(translatedStream, midaNiaTranslator.OutputSettings);
                midaNiaTranslator.Transform(xmlReader, argList, writer);
                // rewind the translated stream
                translatedStream.Seek(0, SeekOrigin.Begin);
                // use XSLT to process the row objects
                XmlReader translatedReader = XmlReader.Create( translatedStream );
                XmlWriter noNsWriter = XmlWriter.Create(noNsMidaNiaXml, midaNiaPostProcessor.OutputSettings);
                midaNiaPostProcessor.Transform(translatedReader, argList, noNsWriter);


                // add MidaNia XML namespaces to the converted XML
                ucfStream = this.AddTsXmlNamespaces(noNsMidaNiaXml);

                // clean up processor sources
                xmlReader.Close();
                writer.Close();

            }
            catch (Exception e) {
                // Every failure, including a missing resource, is reduced to its message in one
                // conversion-failed error.
                throw new TranslatorException(string.Format(Resources.TS_UI_HEIDENHAIN_TOOL_DATA_CONV_FAILED, e.Message));
            }
            return ucfStream;
        }

        /// <summary>
        /// Clears any MidaNia file XML namespaces in the XML. This allows the XSLT without XML namespaces to access the data.
        /// </summary>
        /// <param name="nsXmlStream"></param>
        /// <returns></returns>
        private Stream RemoveTsXmlNamespaces(Stream nsXmlStream)
        {
            MemoryStream outStream = new MemoryStream();
            nsXmlStream.Seek(0, SeekOrigin.Begin);
            XmlReader origXmlReader = XmlReader.Create( nsXmlStream );
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(origXmlReader);
            // Setting xmlns to empty moves the root element into no namespace for the XSLT; the
            // child elements are left as they were.
            xmlDoc.DocumentElement.SetAttribute("xmlns", "");
            xmlDoc.DocumentElement.RemoveAttribute("xmlns:xsd");
            xmlDoc.DocumentElement.RemoveAttribute("xmlns:xsi");
            StreamWriter sw = new StreamWriter(outStream);
            xmlDoc.Save(sw);
            origXmlReader.Close();
            // The StreamWriter is not flushed, and its position is left where Save ended; the
            // caller rewinds it before use.
            return outStream;
        }
        /// <summary>
        /// Adds MidaNia XML namespaces to any MidaNia XML file which does not specify them.
        /// </summary>
        /// <param name="noNsXmlStream"></param>
        /// <returns></returns>
        private Stream AddTsXmlNamespaces(Stream noNsXmlStream)
        {
            MemoryStream outStream = new MemoryStream();
            noNsXmlStream.Seek(0, SeekOrigin.Begin);
            XmlReader noXmlReader = XmlReader.Create( noNsXmlStream );
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(noXmlReader);
            xmlDoc.DocumentElement.SetAttribute("xmlns", XmlConstants.TX_XML_SCHEMA_NAMESPACE);
            xmlDoc.DocumentElement.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            xmlDoc.DocumentElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            StreamWriter sw = new StreamWriter(outStream);
            xmlDoc.Save(sw);
            noXmlReader.Close();
            return outStream;
        }

		/// <summary>
		/// This copies the stream byte by byte and rewinds it before and after, so the caller's
		/// read position ends at 0.
		/// </summary>
		public void DumpStreamToFile(Stream dataStream, string filePath){
			dataStream.Seek(0, SeekOrigin.Begin);
			FileStream outFile = File.Create(filePath);
			int b;
			while ((b=dataStream.ReadByte()) != -1){
				outFile.WriteByte( (byte)b );
			}
			outFile.Close();
			dataStream.Seek(0, SeekOrigin.Begin);
		}
    }

}
