#region Using Directives

using System.Data.OleDb;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

#endregion Using Directives

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// A class that represent a stylesheet variable element.
	/// </summary>
	public class ECXslElementVariable : ECXslElement
	{
		/// <summary>
		/// Constructor that establishes the name of this element and defines an attribute
		/// that defines the name of the element.
		/// </summary>
		public ECXslElementVariable() : base()
		{
			this.m_Name = "xsl:variable";
			this.m_Attribs.AddLast(new ECXmlAttribute("name", ""));
		}
		/// <summary>
		/// Constructor that establishes the name of this element and initializes
		/// one of its attributes.
		/// </summary>
		/// <param name="__Name">the name of this element</param>
		/// <param name="__InnerText">the first attribute of this element</param>
		public ECXslElementVariable(string __Name, string __InnerText) : base()
		{
			this.m_Name = "xsl:variable";
			// Inner text is assigned to the field directly, without the replacement the InnerText
			// setter applies.
			this.m_InnerText = __InnerText;
			this.m_Attribs.AddLast(new ECXmlAttribute("name", __Name));
		}
		/// <summary>
		/// Construcotr that initializes this element by copying another element.
		/// </summary>
		public ECXslElementVariable(ECXmlElement element) : base()
		{
			// Attributes come only from the given element, so there may be no name attribute.
			Copy(element);
		}
		/// <summary>
		/// Overriden function to determine the string that should be used to represent this
		/// element.
		/// </summary>
		/// <returns>the string that should be used to represent this element visually</returns>
		public override string GetDisplay()
		{
			// Shows the bare name value with no prefix, or empty text when there is no name
			// attribute.
			if (GetAttribute("name", false) != null)
				return GetAttribute("name", false).Value;
			return "";
		}
	}
}
