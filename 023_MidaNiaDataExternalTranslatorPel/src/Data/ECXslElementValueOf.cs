#region Using Directives

using System.Data.OleDb;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

#endregion Using Directives

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// A class which is used to represent an xsl value-of construct in an xml format.
	/// </summary>
	public class ECXslElementValueOf : ECXslElement
	{
		/// <summary>
		/// Constructor that sets the name of this element and defines the attribute
		/// "select" which is a default for the xsl value-of xml tag.
		/// </summary>
		public ECXslElementValueOf() : base()
		{
			this.m_Name = "xsl:value-of";
			// The select attribute is created empty so that GetDisplay finds it.
			this.m_Attribs.AddLast(new ECXmlAttribute("select", "")); 
		}
		/// <summary>
		/// Constructor that sets the name of this element and initializes the select statement.
		/// </summary>
		/// <param name="__Select">the select value for this element</param>
		public ECXslElementValueOf(string __Select) : base()
		{
			this.m_Name = "xsl:value-of";
			this.m_Attribs.AddLast(new ECXmlAttribute("select", __Select));
		}
		/// <summary>
		/// Constructor that sets the name of this element from the given element.
		/// </summary>
		/// <param name="element">the generic element to initialize this element with.</param>
		public ECXslElementValueOf(ECXmlElement element)
			: base()
		{
			// Name and attributes come from the given element, and no default select attribute is
			// added.
			Copy(element);
		}
		/// <summary>
		/// Overriden function that tells users of this element how this element should be presented visually.
		/// </summary>
		/// <returns>Returns the string that should be used to represent this element visually.</returns>
		public override string GetDisplay()
		{
			if( GetAttribute("select", false) != null )
			{
				
				// The display starts with a space and an equals sign, so select @x shows as " =
				// @x".
				return " = " + GetAttribute("select", false).Value;
			}
			return "";
		}
	}
}
