#region Using Directives

using System;
using System.Data.OleDb;
using System.Collections.Generic;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

#endregion Using Directives

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// A class that represents the xml version and character encoding so
	/// users of this class do not have to worry about manipulating the xml defintion
	/// elements when creating xml documents.  This class specifies the appropriate
	/// version as 1.0 and encoding as UTF-8.
	/// </summary>
	public class ECXmlDefinitionElement : ECXmlElement
	{
		/// <summary>
		/// Default constructor that specifies the xml version and encoding.
		/// </summary>
		public ECXmlDefinitionElement() : base()
		{
			// The version and encoding attributes are added in that order, which is also the order
			// they are written in.
			this.m_Name		= "xml";
			this.m_Attribs.AddLast( new ECXmlAttribute("version", "1.0") );
			this.m_Attribs.AddLast( new ECXmlAttribute("encoding", "utf-8") );
		}

		/// <summary>
		/// Override of the AddSubElement function to prevent any subelements from being
		/// added to the xml definition element since this kind of element always has no subelements
		/// unless it is an invlid document.
		/// </summary>
		/// <param name="__addAfter">The element after which to add the new subelement</param>
		/// <param name="__Element">The element to be added as a subelement of this element</param>
		public override ECXmlElement AddSubElement( LinkedListNode<ECXmlElement> __addAfter, ECXmlElement __Element )
		{
			// Any attempt to add a child throws, so copying an element with sub-elements into this
			// type throws as well.
			throw new Exception( Resources.TSMZUI_XSLT_ERROR_IMPORT ); 
		}


		/// <summary>
		/// Override of the serialize function that specifes that the serialization
		/// of this element should not contain subelements.
		/// </summary>
		/// <param name="tabs">The number of tabs to include before translated text for formatting/human readability purposes</param>
		/// <returns>The string representation of this element and all its subelement's in xml format</returns>
		public override string Serialize(int tabs)
		{
			// Written as <?xml, then the attributes, then ?>, ending with \n rather than the \r\n
			// used by other elements. Tabs and m_visible are ignored.
			return "<?" + this.m_Name + this.SerializeAttributes() + "?>\n";
		}
	}
}
