using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Xsl;
using System.Data.SqlClient;
using MidaNia.Data.External.Translator.Pelvavel.Properties;
using MidaNia.Data.External.Translator.Pelvavel.UI;
using MidaNia.Data.External.Xml;

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// This class converts Pelvavel XML tool data to the Midania XML format
	/// </summary>
	public class PelvavelToolDataConverter
	{
		#region State

		/// <summary>
		/// The caller's stream is kept, not copied. It must stay open and seekable, because each
		/// conversion rewinds it to 0.
		/// </summary>
		private Stream PelvavelToolDataStream;

		#endregion
		#region Lifecycle
		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="pelvavelXmlToolData">tool data in Pelvavel format</param>
		public PelvavelToolDataConverter(Stream pelvavelXmlToolData)
		{
			PelvavelToolDataStream = pelvavelXmlToolData;
		}

		public void DebugStream(string fPath, Stream srcStream)
		{
		}

		/// <summary>
		/// Rewinds before and after copying, so the stream ends at position 0 whatever its position
		/// was before. The log file is overwritten.
		/// </summary>
		public void debdump(Stream s, String logfile)
		{
			s.Seek(0, SeekOrigin.Begin);
			Stream debug = new FileStream(logfile, FileMode.Create);
			int ch;
			while ((ch = s.ReadByte()) != -1)
			{
				debug.WriteByte((byte)ch);
			}
			s.Seek(0, SeekOrigin.Begin);
			debug.Close();
		}

		/// <summary>
		/// This function uses the compiled XSL transforms 
		/// to transform pelvavel xml to midania format
		/// </summary>
		public System.IO.Stream ConvertToMidaNiaXml(SqlConnection DbConnection, bool bApplyRules)
		{	
			// return value
			Stream convertedMidaNiaToolDataStream = null;
			// Any failure, including one from the rules dialog or the user stylesheet, is rethrown
			// as TranslatorException carrying only the original message.
			try
			{
				// Deal with namespaces: Pelvavel XML doesnt have them, but MidaNia does.
				// Since the loaded xml does not have needed namespaces, it means that
				// the Load doesnt find namespace qualified nodes in the document, hence
				// the conversion fails.  Just strip off the namespace attributes and 
				// then apply transform, and finally re-add the required namespace attributes.
				Stream pelvavelXmlToolDataStreamWithoutNs = RemoveTsXmlNamespaces(PelvavelToolDataStream);

				// reset the position of the xml stream.
				pelvavelXmlToolDataStreamWithoutNs.Seek(0, SeekOrigin.Begin);

				// Stage 1 writes into dstStream, which stage 2 reads. Stage 2 writes into
				// dststage2Stream, which stage 3 or the final namespace step reads.
				MemoryStream dstStream = new MemoryStream();
				MemoryStream dststage2Stream = new MemoryStream();

				XslCompiledTransform stage1Transform = new XslCompiledTransform();
				XslCompiledTransform stage2Transform = new XslCompiledTransform();
	
				Assembly assembly = Assembly.GetExecutingAssembly();

				// GetManifestResourceStream returns null when no resource has that name, and
				// XmlReader.Create then throws.
				Stream stage1TransformStream = assembly.GetManifestResourceStream(PelvavelConstants.TRMK_EMBEDDED_PELVAVEL_TO_MIDANIA_XSLT);
				System.Xml.XmlReader stage1TransformReader = System.Xml.XmlReader.Create(stage1TransformStream);

				stage1Transform.Load(stage1TransformReader);

				Stream stage2TransformStream = assembly.GetManifestResourceStream(PelvavelConstants.TRMK_EMBEDDED_PELVAVEL_TO_MIDANIA_XSLT_PP);
				XmlReader stage2TransformReader = XmlReader.Create(stage2TransformStream);

				stage2Transform.Load(stage2TransformReader);

				ToolDataConverterUtils myExtension = new ToolDataConverterUtils();
				XsltArgumentList xsltArgs = new XsltArgumentList();
			
				// The same argument list, with its extension object bound to urn:xslt-utils, is
				// passed to every stage, so the user stylesheet can call it too.
				xsltArgs.AddExtensionObject("urn:xslt-utils", myExtension);

				// create a readable stream from the xml from input stream containing
				// the pelvavel format tool data
				XmlReader xmlSrcReader = XmlReader.Create( pelvavelXmlToolDataStreamWithoutNs );
				
				// create a writer whose input is the destination stream for the transform.
				XmlWriter dstTextWriter = System.Xml.XmlWriter.Create(dstStream, stage1Transform.OutputSettings);

				// Create a transform with input stream and destination=dst.
				stage1Transform.Transform(xmlSrcReader, xsltArgs, dstTextWriter);

				// create an intermediate reader for 
				dstStream.Seek(0, SeekOrigin.Begin);
				// dstStream was rewound just above. Without that, this reader would start at the
				// end of the stage 1 output.
				System.Xml.XmlReader stage2XmlSrcReader = System.Xml.XmlReader.Create(dstStream);
				System.Xml.XmlWriter stage2TextWriter = System.Xml.XmlWriter.Create(dststage2Stream, stage2Transform.OutputSettings);

				// Create a transform with input stream and destination=dststage2.
				stage2Transform.Transform(stage2XmlSrcReader, xsltArgs, stage2TextWriter);
				// The dialog is built even when rules are off, but the && below shows it only when
				// bApplyRules is true.
				ECXslContextDialog dia = new ECXslContextDialog(DbConnection);

				MemoryStream dststage3Stream = null;

				// Stage 3 runs only when rules are on, the dialog closes with OK, and Apply
				// produced a stream. Otherwise the stage 2 result is used.
				if( bApplyRules && dia.ShowDialog() == DialogResult.OK && dia.UserXSLTStream != null)
				{
					// The dialog leaves the stream at its end after writing it, so it is rewound
					// before loading.
					dia.UserXSLTStream.Seek(0, SeekOrigin.Begin);
					XslCompiledTransform stage3Transform = new XslCompiledTransform();
					XmlReader stage3TransformReader = System.Xml.XmlReader.Create(dia.UserXSLTStream);
					stage3Transform.Load(stage3TransformReader);
					dststage3Stream = new MemoryStream();

					// create an intermediate reader for 
					dststage2Stream.Seek(0, SeekOrigin.Begin);
					System.Xml.XmlReader stage3XmlSrcReader = System.Xml.XmlReader.Create(dststage2Stream);
					System.Xml.XmlWriter stage3TextWriter = System.Xml.XmlWriter.Create(dststage3Stream, stage3Transform.OutputSettings);

					// Create a transform with input stream and destination=dststage3.
					stage3Transform.Transform(stage3XmlSrcReader, xsltArgs, stage3TextWriter);
					
				}

				// The output of the last stage that ran is the one that gets the namespaces back.
				if( dststage3Stream != null )
				{
					// in production mode, use only a converted stream
					convertedMidaNiaToolDataStream = AddTsXmlNamespaces(dststage3Stream);
					dststage2Stream.Close();
				}
				else
				{
					// in production mode, use only a converted stream
					convertedMidaNiaToolDataStream = AddTsXmlNamespaces(dststage2Stream);
				}

				// cleanup
				xmlSrcReader.Close();
				dstTextWriter.Close();
			}
			catch (System.Exception ex)
			{
				throw new TranslatorException(string.Format(Properties.Resources.TSMZUI_PELVAVEL_TOOL_DATA_CONV_FAILED, ex.Message));
			}
			return convertedMidaNiaToolDataStream;
		}

		/// <summary>
		/// Convenience method: Strips off all Midania XML Schema namespaces and XML schema instance
		/// namespaces from the Xml document.
		/// </summary>
		/// <param name="nsXmlStream">The input stream containing Xml</param>
		private Stream RemoveTsXmlNamespaces(Stream nsXmlStream)
		{
			// Only the root element is changed: its default namespace is set to empty, and the xsd
			// and xsi prefix declarations are removed.
			MemoryStream metadatastream = new MemoryStream();
			nsXmlStream.Seek(0, SeekOrigin.Begin);

			// Remove the namespace from the loaded document.
			XmlReader reader = System.Xml.XmlReader.Create(nsXmlStream);
			XmlDocument document = new XmlDocument();

			document.Load(reader);

			document.DocumentElement.SetAttribute("xmlns", "");
			document.DocumentElement.RemoveAttribute("xmlns:xsd");
			document.DocumentElement.RemoveAttribute("xmlns:xsi");

			// The writer is not closed, because closing it would close the MemoryStream being
			// returned. The stream comes back positioned at its end, so callers seek to 0 before
			// reading.
			StreamWriter wr = new StreamWriter(metadatastream);
			document.Save(wr);

			reader.Close();
			return metadatastream;
		}

		/// <summary>
		/// Convenience method; Adds the required XMLSchema namespaces to document
		/// </summary>
		/// <param name="noNsXmlStream">The stream containing Xml with no namespaces</param>
		private Stream AddTsXmlNamespaces(Stream noNsXmlStream)
		{
			MemoryStream metadatastream = new MemoryStream();
			noNsXmlStream.Seek(0, SeekOrigin.Begin);

			// Add the namespaces to the loaded document.
			XmlReader reader = System.Xml.XmlReader.Create(noNsXmlStream);
			XmlDocument document = new XmlDocument();

			document.Load(reader);

			// Restores the target schema's default namespace and the standard XML Schema and
			// schema-instance prefixes, on the root element only.
			document.DocumentElement.SetAttribute("xmlns", XmlConstants.TX_XML_SCHEMA_NAMESPACE);
			document.DocumentElement.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
			document.DocumentElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");

			// As in RemoveTsXmlNamespaces, the writer stays open and the returned stream is at its
			// end.
			StreamWriter wr = new StreamWriter(metadatastream);
			document.Save(wr);

			reader.Close();
			return metadatastream;
		}

		/// <summary>
		/// Debugging support function.  Dumps the contents of the passed stream to a file on disk.
		/// The filePath should be a full path to the file.  Note: You shouldn't
		/// assume the stream position is reset; make sure you check the positition of the stream 
		/// before and after using it.
		/// </summary>
		/// <param name="dataStream">The stream to dump</param>
		/// <param name="filePath">The destination</param>
		private void DumpStreamToFile(Stream dataStream, string filePath)
		{
			// Same copy as debdump: the stream is rewound before and after, and an existing file
			// is replaced.
			dataStream.Seek(0, SeekOrigin.Begin);
			FileStream fileStream = File.Create(filePath);

			int read = 0;
			while ((read = dataStream.ReadByte()) != -1)
			{
				fileStream.WriteByte((byte) read);
			}

			fileStream.Close();
			dataStream.Seek(0, SeekOrigin.Begin);
		}

		#endregion
	}
}
