#region Using Directives

using System.Data.OleDb;
using System.Collections.Generic;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

#endregion Using Directives

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// A class to represent a conditional xsl if construct that conforms to xml standards and can be
	/// built from either the program itself or built from a string that conforms to xml seria
	/// </summary>
	public class ECXslElementIf : ECXslElement
	{
		/// <summary>
		/// Property to get or set the condition of the if construct.
		/// </summary>
		public string				m_Result { get { return m_InnerText; } set { m_InnerText = value; } }
		/// <summary>
		/// Field to indicate the type to which the result from this if construct 
		/// should be converted to.
		/// </summary>
		public ReturnType			m_ReturnType;
		/// <summary>
		/// Field containing the output element when the if construct returns true
		/// </summary>
		public string				m_Element;

		/// <summary>
		/// Default constructor setting the name for this xml element.
		/// </summary>
		public ECXslElementIf() : base()
		{
			// This constructor adds no attributes; SetCondition adds the test attribute when none exists.
			this.m_Name = "xsl:if";
		}
		/// <summary>
		/// Constructor which initializes the condition string within this element
		/// </summary>
		/// <param name="__Condition">The condition string for this if construct</param>
		public ECXslElementIf(string __Condition) : base()
		{
			this.m_Name = "xsl:if";
			// The condition is stored as a test attribute and passes through the Value setter.
			this.m_Attribs.AddLast( new ECXmlAttribute("test", __Condition) );
		}
		/// <summary>
		/// Constructor that copies the values from the given element into this instance.
		/// </summary>
		public ECXslElementIf(ECXmlElement element) : base()
		{
			// The name comes from the copied element and is not forced to xsl:if here.
			Copy(element);
		}
		/// <summary>
		/// Helper function to retrieve the condition from this if 
		/// construct
		/// </summary>
		/// <returns>The string representation of the condition of this if construct</returns>
		public string GetCondition()
		{
			// Reads the first attribute whatever its name, not the one named test. With no
			// attributes, an empty string is returned.
			if( m_Attribs.First == null )
				return "";
			return m_Attribs.First.Value.Value;
		}
		/// <summary>
		/// Helper function to set the condition statement for this if construct.
		/// </summary>
		/// <param name="__Condition">A string representation of the condition to be
		/// evaluated by this if construct</param>
		public void SetCondition( string __Condition )
		{
			// Writes the first attribute through its Value setter, under the same first-attribute
			// rule as GetCondition.
			if( m_Attribs.First == null )
			{
				this.m_Attribs.AddLast( new ECXmlAttribute("test", __Condition) );
				return;
			}
			m_Attribs.First.Value.Value = __Condition;
		}

		public override ECXmlElement AddSubElement( LinkedListNode<ECXmlElement> __addAfter, ECXmlElement __Element )
		{
			return base.AddSubElement( __addAfter, __Element ); 	
		}

		/// <summary>
		/// Function to serialize this if element and all its subelements into string represntation.
		/// </summary>
		/// <param name="tabs">The number of tabs to include before translated text for formatting/human readability purposes</param>
		/// <returns>The string representation of this element and all its subelement's in xml format</returns>
		public override string Serialize(int tabs)
		{
			return base.Serialize(tabs);
		}
		/// <summary>
		/// Property that determines the display that should be used whenever 
		/// this element is to be displayed in such objects as trees, property grids and designers.
		/// </summary>
		/// <returns>Tee string that should be presented as this element on a display</returns>
		public override string GetDisplay()
		{
			// Returns empty text when there is no test attribute. Otherwise the three parsed parts
			// are joined after If with no separators added.
			if( GetAttribute("test", false) != null )
			{
				string				PropertyName	= "";
				string				CompareOp		= "";
				string				CompareValue	= "";
				ECXmlStringTranslation.ParseConditionalString(GetAttribute("test", false).Value, ref PropertyName, ref CompareOp, ref CompareValue );
				return "If " + PropertyName + CompareOp + CompareValue;
					
			}
			return "";
		}
	}
}
