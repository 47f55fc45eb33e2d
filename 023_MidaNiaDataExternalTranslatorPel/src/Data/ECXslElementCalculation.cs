#region Using Directives

using System.Data.OleDb;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

#endregion Using Directives

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// A class used to represent an xsl caluculation construct in an xml format
	/// </summary>
	public class ECXslElementCalculation : ECXslElement
	{
		/// <summary>
		/// Default constructor that establishes the appropriate name for
		/// this element.
		/// </summary>
		public ECXslElementCalculation() : base()
		{
			// The name attribute starts empty, so GetDisplay finds one on elements built this way.
			this.m_Name = "xsl:element";
			this.m_Attribs.AddLast(new ECXmlAttribute("name", "")); 
		}
		/// <summary>
		/// Constructor that initializes the name of this element and the calculation string
		/// </summary>
		/// <param name="__Name">the name attribute of this element</param>
		/// <param name="__Calculation">the calculation performed in this element</param>
		public ECXslElementCalculation(string __Name, string __Calculation) : base()
		{
			this.m_Name = "xsl:element";
			this.m_Attribs.AddLast(new ECXmlAttribute("name", __Name));
			// As in the rules dialog, the calculation is held by a value-of sub-element.
			this.AddSubElement(this.m_SubElements.Last, new ECXslElementValueOf(__Calculation));
		}
		/// <summary>
		/// Constructor that initializes this element by copying values from another
		/// element.
		/// </summary>
		public ECXslElementCalculation(ECXmlElement element)
			: base()
		{
			// Only the copied element's attributes are used. No default name attribute is added,
			// so GetDisplay may return empty text.
			Copy(element);
		}
		/// <summary>
		/// Property that is cascaded down from elements who inherit from this class which determines
		/// what string should be shown representing this element to users
		/// </summary>
		/// <returns>the string that should be used to represent this element to users</returns>
		public override string GetDisplay()
		{
			// A name of Diameter displays as Then Diameter.
			if( GetAttribute("name", false) != null )
				return "Then " + GetAttribute("name", false).Value ;
			return "";
		}
	}
}
