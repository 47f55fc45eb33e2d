#region Using Directives

using System.Data.OleDb;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

#endregion Using Directives

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// A class that represents a stylesheet copy-of element
	/// </summary>
	public class ECXslElementCopyOf : ECXslElement
	{
		/// <summary>
		/// Constructor that establishes the name for this element and defines
		/// the select attribute for this element.
		/// </summary>
		public ECXslElementCopyOf() : base()
		{
			this.m_Name = "xsl:copy-of";
			// The select attribute is created empty so that GetDisplay finds it.
			this.m_Attribs.AddLast(new ECXmlAttribute("select", ""));
		}
		/// <summary>
		/// Constructor that establishes the name for this element.
		/// </summary>
		public ECXslElementCopyOf(string __Select) : base()
		{
			this.m_Name = "xsl:copy-of";
			this.m_Attribs.AddLast(new ECXmlAttribute("select", __Select));
		}
		/// <summary>
		/// Constructor that establishes the name and inializes the select attribute of this element
		/// with the given element's values.
		/// </summary>
		public ECXslElementCopyOf(ECXmlElement element)
			: base()
		{
			// Only the given element's attributes are used, and no default select is added.
			Copy(element);
		}
		/// <summary>
		/// Overriden function that determines what string is used to represent
		/// this element.
		/// </summary>
		/// <returns>string that will be used to represent this element within data bound client 
		/// gui components such as grids, trees, and property listings</returns>
		public override string GetDisplay()
		{
			
            if (GetAttribute("select", false) != null)
            {
                // Shows the raw select value with no prefix, unlike the value-of display.
                return GetAttribute("select", false).Value;
            }

			return "";
		}
	}
}
