#region Using Directives

using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

#endregion Using Directives

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// A class to represent the a generic Xml Element as conforming to xml standards.
	/// </summary>
	public class ECXmlElement
	{
		/// <summary>
		/// Property to get or set the name for this xml element.
		/// Whenever a set is performed, the name gets sanitized 
		/// for illegal or incorrectly encoded characters.
		/// </summary>
		public			string												Name { get { return m_Name; } set { m_Name = ECXmlStringTranslation.Replacements( value, TranslationDirection.ToDisplay ); } }
		/// <summary>
		/// Property to get or set the actual string contained between the start and end tags of
		/// this xml element.
		/// Whenever a set is performed, the string gets sanitized 
		/// for illegal or incorrectly encoded characters.
		/// </summary>
		public			string												InnerText { get { return m_InnerText; } set { m_InnerText = ECXmlStringTranslation.Replacements( value, TranslationDirection.ToDisplay ); } }
		/// <summary>
		/// Field representing the name for this xml element.
		/// </summary>
		protected		string												m_Name;
		/// <summary>
		/// Field to indicate whether this xml element should be displayed when being serialized.
		/// </summary>
		public			bool												m_visible;

		/// <summary>
		/// Collection of attributes defined for this element
		/// </summary>
		public			LinkedList<ECXmlAttribute>							m_Attribs;

		/// <summary>
		/// Collection of xml elements that are directly enclosed by this element.
		/// </summary>
		public			LinkedList<ECXmlElement>							m_SubElements;

		/// <summary>
		/// The actual text contained within this xml element.
		/// A sanitized version of this string can be retreived throught the
		/// InnerText property.
		/// </summary>
		protected		string												m_InnerText;


		/// <summary>
		/// Default constructor where the internal collection of attributes and sub elements 
		/// are initialized and the element is set to visible
		/// </summary>
		public ECXmlElement()
		{
			// Both lists are created here and by every other constructor, so code in this class
			// adds to them without a null check.
			m_Attribs		= new LinkedList<ECXmlAttribute>();
			m_SubElements	= new LinkedList<ECXmlElement>();
			m_visible		= true;
		}

		/// <summary>
		/// Constructor filling the name of the element to be created.
		/// Name parameter is run through the sanitizer for incorrectly 
		/// encoded or illagal characers.
		/// </summary>
		/// <param name="__Name">Name of this element in its xml representation</param>
		public ECXmlElement( string __Name )
		{
			m_Attribs		= new LinkedList<ECXmlAttribute>();
			m_SubElements	= new LinkedList<ECXmlElement>();
			// The name is assigned to the field directly, so the ToDisplay replacement that the
			// Name setter applies is not done here.
			m_Name			= __Name;
			m_visible		= true;
		}
		/// <summary>
		/// Constructor that copies the values from the given element into 
		/// this instance
		/// </summary>
		/// <param name="element">element to be copied into this instance</param>
		public ECXmlElement( ECXmlElement element ) : this()
		{
			// this() runs first, so the attribute and sub-element lists exist before Copy appends
			// to them.
			this.Copy( element );
		}
		/// <summary>
		/// Virtual function that determines what this element will display when
		/// this element is shown within a form.
		/// </summary>
		/// <returns>the string to be displayed as this element in such places as trees and designers</returns>
		public virtual string GetDisplay()
		{
			return m_Name;
		}
		/// <summary>
		/// Virtual function that copies the values from this instance
		/// into the given target element.
		/// </summary>
		/// <param name="element">element to copy this instanec into</param>
		public virtual void Copy( ECXmlElement element )
		{
			// Copy appends to whatever this element already holds and does not clear it first. The
			// name is copied as a field, without replacement.
			this.m_Name	= element.m_Name;
			// Attributes are added as the same ECXmlAttribute objects, so the copy and the source
			// share them, and a change to one attribute's value shows in both.
			IEnumerator<ECXmlAttribute>		e1		= element.m_Attribs.GetEnumerator();
			while( e1.MoveNext() )
				this.m_Attribs.AddLast( e1.Current );
			IEnumerator<ECXmlElement>		e2		= element.m_SubElements.GetEnumerator();
			// Each child goes through the virtual AddSubElement, anchored on the current last
			// node. This keeps source order and lets a subclass put in its own element type. On an
			// empty list Last is null, so the first child goes in by AddFirst.
			while( e2.MoveNext() )
				this.AddSubElement( this.m_SubElements.Last, e2.Current );
			this.m_InnerText = element.m_InnerText;
			this.m_visible = element.m_visible;
		}
		/// <summary>
		/// Virtual function that adds the given element as a sub element to a certain place
		/// within this element.
		/// </summary>
		/// <param name="__addAfter">The element after which to add the new sub element</param>
		/// <param name="__Element">The element to be added as a sub element</param>
		public virtual ECXmlElement AddSubElement( LinkedListNode<ECXmlElement> __addAfter, ECXmlElement __Element )
		{
			// A null anchor inserts at the front of the list, not at the end.
			if( __addAfter == null )
				return this.m_SubElements.AddFirst( __Element ).Value;
			else
				return this.m_SubElements.AddAfter( __addAfter, __Element ).Value;
		}

		/// <summary>
		/// Virtual function that translates this element and all its subelements into
		/// a string representation of this element.
		/// </summary>
		/// <param name="tabs">the number of tabs to add in front of the translated string.  This is used for formatting purposes for human readability</param>
		/// <returns>The string interpretation for this element an its serialized sub elements</returns>
		public virtual string Serialize(int tabs)
		{
			// A hidden element writes nothing, and neither does its whole subtree. When there are
			// sub-elements the inner text is not written. An element with neither children nor
			// text is self-closed. With tabs 1, name a, no children and no text, the result is
			// \t<a/>\r\n.
			if( !m_visible ) return "";
			if( this.m_SubElements != null && this.m_SubElements.Count > 0 )
				return	new string( '\t', tabs )										+ "<" + m_Name + this.SerializeAttributes() + ">\r\n"	+
						this.SerializeSubElements( tabs + 1 )							+ new string('\t', tabs) + "</" + m_Name + ">\r\n";
			else if( m_InnerText != null && m_InnerText != "" )
				return	new string( '\t', tabs ) + "<" + m_Name + this.SerializeAttributes() + ">" + ECXmlStringTranslation.Replacements( m_InnerText, TranslationDirection.ToName ) + "</" + m_Name + ">\r\n";
			else
				return new string( '\t', tabs ) + "<" + m_Name + this.SerializeAttributes() + "/>\r\n";
		}

		/// <summary>
		/// Virtual function that serializes all the sub elements of this element into a string form.
		/// </summary>
		/// <param name="tabs">the number of tabs to add in front of the translated string.  This is used for formatting purposes for human readability</param>
		/// <returns>The string interpretation for this element an its serialized sub elements</returns>
		public virtual string SerializeSubElements( int tabs )
		{
			String							SubString	= "";
			IEnumerator<ECXmlElement>		e2		= this.m_SubElements.GetEnumerator();
			while( e2.MoveNext() )
				SubString += e2.Current.Serialize(tabs);
			return SubString;
		}
		/// <summary>
		/// Virtual function to translate the attributes of this element into a string format.
		/// </summary>
		/// <returns>A string representation of the attributes that belong to this element</returns>
		public virtual string SerializeAttributes()
		{
			// Each attribute is preceded by one space, so the result is either empty or fits right
			// after the element name, as in <a x='1' y='2'>.
			string					SubString = ""; 
			IEnumerator<ECXmlAttribute>		e1		= this.m_Attribs.GetEnumerator();
			while( e1.MoveNext() )
				SubString += " " + e1.Current.Serialize();
			return SubString;
		}

		/// <summary>
		/// Virtual function to translate a string representation of an Xml construct into an actual
		/// object.  The object can then be queried for its sanitized variation of the contained data
		/// and the formatting is now conformant to xml standards.  It may also be easier to manipulate
		/// the contents of this element since we can query its sub elements.
		/// </summary>
		/// <param name="__from">The string representation of an xml construct</param>
		/// <param name="__return">the substring that remains after the translation occurred</param>
		/// <returns>true if the deserialization was successful and false otherwise</returns>
		public virtual bool Deserialize( string __from, ref string __return )
		{
			// __return starts as the whole input, so on a false result the caller still holds the
			// unconsumed text.
			__return = __from;
			// get indexes of all the first occurences of the start and end of tags of this element.
			int IndexOfLt		= __from.IndexOf( '<' );
			int IndexOfGt		= __from.IndexOf( '>' );
			// The slash search starts at the first '<'. It serves only to detect that the first
			// tag is a closing tag, as in </a>, which makes the call fail.
			int IndexOfSl		= IndexOfLt == -1 ? -1 : __from.IndexOf( '/', IndexOfLt );
			// if there are no start and end tags in the string, quit.
			if( IndexOfLt == -1 || IndexOfGt == -1 || IndexOfLt > IndexOfGt || ( IndexOfLt + 1 ) == IndexOfSl )
				return false;

			// if the element has no sub elements, break apart its parts and set the return string as this 
			// is the last time this function will be called.
			if(__from[IndexOfGt-1] == '/')
			{
				// Self-closing tag: the element ends at the first '>', and everything after it is
				// handed back.
				__return		= __from.Substring( IndexOfGt + 1 );
				//get whatever is between the first < and > and split it where the first space occurs.
				int IndexOfSpace	= -1;
				IndexOfSpace		= __from.IndexOf( ' ', IndexOfLt );
				// A space before the '>' marks the start of attributes. The attribute length then
				// subtracts 2 to leave out both '/' and '>', so <a x='1'/> passes on x='1'.
				if( IndexOfSpace == -1 || IndexOfSpace > IndexOfGt )
				{
					// Without attributes, the name stops before the trailing '/'. For <br/>, '<'
					// is at 0 and '>' at 4, so the name is the 2 characters from index 1, br.
					IndexOfSpace = IndexOfGt-1;
				}
				else
				{
					// determine the attributes of this element and set the Inner String of this element.
					DeserializeAttributes( __from.Substring( IndexOfSpace+1, IndexOfGt-IndexOfSpace-2 ) );
				}
				this.m_Name		= __from.Substring( IndexOfLt+1, IndexOfSpace-IndexOfLt-1 );
				this.m_InnerText	= "";
				__return		= __from.Substring( IndexOfGt + 1 );
			}
			else
			{
				//get whatever is between the first < and > and split it where the first space occurs.
				int IndexOfSpace	= -1;
				IndexOfSpace		= __from.IndexOf( ' ', IndexOfLt );
				if( IndexOfSpace == -1 || IndexOfSpace > IndexOfGt )
				{
					// Without attributes, the name runs up to the '>', so <a> gives a.
					IndexOfSpace = IndexOfGt;
				}
				else
				{
					// determine the attributes of this element and set the Inner String of this element.
					DeserializeAttributes( __from.Substring( IndexOfSpace+1, IndexOfGt-IndexOfSpace-1 ) );
				}
				this.m_Name		= __from.Substring( IndexOfLt+1, IndexOfSpace-IndexOfLt-1 );
				this.m_InnerText	= "";
				// rip apart the string using these tage positions and deserialize
				// any sub elements that this element may have.
				__from				= __from.Substring( IndexOfGt + 1 );
				// Children are parsed from the text after the start tag. ReturnData receives what
				// they leave, which begins with this element's text or closing tag. When there are
				// no children it is the same text unchanged.
				string	ReturnData	= "";
				DeserializeSubElements( __from, ref ReturnData );
				__from					= ReturnData;
				// Searches for the exact closing tag built from the parsed name.
				int IndexOfEnd			= __from.IndexOf( "</" + this.m_Name + ">" );
				// get string contained with the element tags.
				if( IndexOfEnd > 0 )
				{
					// Inner text is taken only when something comes before the closing tag. An
					// index of 0 means the element keeps the empty text set above.
					m_InnerText = __from.Substring( 0, IndexOfEnd );				
				}
				//set the return string depending 
				if( (IndexOfEnd + this.m_Name.Length + 4) >= __from.Length )
				{
					// The closing tag is Name.Length + 3 characters long, but the test uses + 4,
					// so one character after it is dropped with it. For name a with the closing
					// tag at 0, a 5-character text returns empty, while a 6-character text returns
					// its last 2 characters.
					__return = "";
				}
				else
				{
					__return = __from.Substring( IndexOfEnd + this.m_Name.Length + 3 );
				}
			}
			return true;
		}

		/// <summary>
		/// Simple function to remove a substring from another string given starting and ending indexes.
		/// </summary>
		/// <param name="__from">The string to remove the characters/substring from</param>
		/// <param name="startTag">The begining index of the substring to be removed</param>
		/// <param name="endTag">The ending index of the substring to be removed</param>
		/// <returns>The string that remains after the removal occurred</returns>
		public static string RemoveTags( string __from, string startTag, string endTag )
		{
			// startTag and endTag are the delimiter strings themselves, not indexes. Every span
			// from a startTag to the next endTag after it is cut out, delimiters included, and
			// each search restarts from the beginning. For example, a<!--x-->b with <!-- and -->
			// gives ab. A startTag with no endTag after it throws.
			int IndexOfStartTag = -1;
			int IndexOfEndTag = -1;
			while( (IndexOfStartTag = __from.IndexOf( startTag )) != -1 )
			{
				if ((IndexOfEndTag = __from.IndexOf( endTag, ( IndexOfStartTag+1 ) )) != -1 )
				{
					String StringWithoutTags = __from.Substring( 0, IndexOfStartTag ) + __from.Substring( IndexOfEndTag + endTag.Length );
					__from = StringWithoutTags;
				}
				else
				{
					throw new Exception( Resources.TSMZUI_XSLT_ERROR_IMPORT );
				}
			}
			return __from;
		}

		/// <summary>
		/// Virtual function that deserializes the attributes of this element to this instance.
		/// </summary>
		/// <param name="__from">The string representation of this elements attributes</param>
		/// <returns>true if the deserialization was successful, false otherwise</returns>
		public virtual bool DeserializeAttributes( string __from )
		{
			// Attributes are read one after another for as long as an '=' remains, each appended
			// in source order. A malformed attribute throws from ECXmlAttribute.Deserialize;
			// otherwise this always returns true.
			string					att		= __from;
			string					ret		= "";
			while( att.IndexOf('=') != -1 )
			{
				ECXmlAttribute ECXmlAttrib = new ECXmlAttribute();
				ECXmlAttrib.Deserialize(att, ref ret);
				this.m_Attribs.AddLast( ECXmlAttrib );
				att = ret;
			}
			return true;
		}
		
		/// <summary>
		/// Virtual function to deserialize the subelements of this xml element.
		/// </summary>
		/// <param name="__from">The string representation of the xml construct to be
		/// deserialized</param>
		/// <param name="__return">The substring of the given string that remains after that deserialization
		/// has been processed.  this can be used to determine if all of the string data was translatede</param>
		/// <returns>return true if the deserialization was successful, false otherwise</returns>
		public virtual bool DeserializeSubElements( string __from, ref string __return )
		{
			// Returns false, with __return left as the input, when there is no '<' or when the
			// first tag cannot start an element, such as a closing tag. Only this first failure
			// returns false; a later one throws.
			__return					= __from;
			if( __from.IndexOf('<') == -1 )
				return false;
			// Children are parsed as plain ECXmlElement. Any typed element comes from this
			// element's AddSubElement override.
			ECXmlElement ECXmlElem = new ECXmlElement();
			String ret = "";
			if( !ECXmlElem.Deserialize(__from, ref ret) )
				return false;
			this.AddSubElement( m_SubElements.Last, ECXmlElem );
			// Parsing stops once the next tag is a closing tag, which is the parent's end tag, or
			// when no '<' remains.
			while( ret.IndexOf('<') != -1 && ret.IndexOf("</") != ret.IndexOf('<') )
			{
				ECXmlElem = new ECXmlElement();
				String ret1 = "";
				if( !ECXmlElem.Deserialize(ret, ref ret1) )
					throw new Exception( Resources.TSMZUI_XSLT_ERROR_IMPORT );
				this.AddSubElement(m_SubElements.Last, ECXmlElem);
				ret = ret1;
			}
			__return					= ret;
			return true;
		}

		/// <summary>
		/// Helper function to retrieve an attribute that is defined within the scope of 
		/// this xml element by the given name.
		/// </summary>
		/// <param name="_name">String name of the attribute to retrieve</param>
		/// <param name="__create">A flag to indicate whether the attribute should
		/// be created if it it lookup by the given name fails.</param>
		/// <returns>A valid ECXmlAttribute instance if the given name matches any attribute defined
		/// in the scope of this xml element or null otherwise.</returns>
		public virtual ECXmlAttribute GetAttribute( string _name, bool __create )
		{
			// Names are compared ordinally and case-sensitively. If a name occurs twice, the first
			// attribute wins.
			for( LinkedListNode<ECXmlAttribute> AttribNode = this.m_Attribs.First; 
				 AttribNode != null; 
				 AttribNode = AttribNode.Next )
			{
				if( AttribNode.Value.Name == _name )
					return AttribNode.Value;
			}
			if (__create)
			{
				// A created attribute has an empty value and goes at the end of the list.
				this.m_Attribs.AddLast(new ECXmlAttribute(_name, ""));
				return m_Attribs.Last.Value;
			}
			return null;
		}

		/// <summary>
		/// Helper function to retrieve the first sub element within the scope of this
		/// element by the given name.
		/// </summary>
		/// <param name="__name">String name of the sub element of this element</param>
		/// <param name="__deepCheck">A flag to indicate if the subelements of each 
		/// subelement should be checked</param>
		/// <param name="__create">A flag to indicate whether a new subelement should be created if lookup fails.</param>
		public virtual ECXmlElement GetFirstNamedSubElement(string __name, bool __deepCheck, bool __create)
		{
			// if deep check is not enabled, look only at the direct sub elements of this object.
			for (LinkedListNode<ECXmlElement> ElementNode = this.m_SubElements.First;
				 ElementNode != null;
				 ElementNode = ElementNode.Next)
			{
				// With __deepCheck, each child's subtree is searched before the next sibling, so
				// the match is the first one in depth-first pre-order.
				if (ElementNode.Value.Name == __name)
					return ElementNode.Value;
				if (__deepCheck)
				{
					// Nested searches pass false for __create, so only this element can gain a new
					// child.
					ECXmlElement SubElementCheck = ElementNode.Value.GetFirstNamedSubElement(__name, true, false);
					if (SubElementCheck != null)
						return SubElementCheck;
				}
			}
			if (__create)
			{
				// The new element is inserted first among the children. The returned object is
				// whatever AddSubElement returns, which an override may make a different instance.
				return this.AddSubElement( null, new ECXmlElement(__name) );
			}
			return null;
		}
	}
}
