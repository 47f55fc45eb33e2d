#region Using Directives

using System;
using System.Data.OleDb;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

#endregion Using Directives

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// A class for representing an xml attribute as defined within xml standards.
	/// </summary>
	public class ECXmlAttribute
	{
		/// <summary>
		/// Property to get or set the name of the attribute.
		/// When a set is performed the name is sanitized for incorrectly encoded or illagal
		/// characters.
		/// </summary>
		public			string					Name	{ get { return m_Name; } set { m_Name = ECXmlStringTranslation.Replacements( value, TranslationDirection.ToDisplay ); } }
		/// <summary>
		/// Property to get or set the value of the attribute.
		/// When a set is performed the value is sanitized for incorrectly encoded or illagal characters.
		/// </summary>
		public			string					Value	{ get { return m_Value; } set { m_Value = ECXmlStringTranslation.Replacements( value, TranslationDirection.ToDisplay ); } }
		/// <summary>
		/// Field containing the name of the attribute.  This field is sanitized by the
		/// Name property.
		/// </summary>
		protected		string					m_Name;
		/// <summary>
		/// Field containing the value of the attribute.  This field is sanitized by the Value
		/// property.
		/// </summary>
		protected		string					m_Value;

		/// <summary>
		/// Constructor setting the name and value of the attribute from the respective
		/// parameters given.
		/// </summary>
		/// <param name="__Name">the name for this attribute</param>
		/// <param name="__Value">the value of the attribute</param>
		public ECXmlAttribute( string __Name, string __Value )
		{
			// Both values go through the property setters, so the ToDisplay replacement is applied
			// to name and value.
			this.Name	= __Name;
			this.Value	= __Value;
		}
		/// <summary>
		/// Default constructor setting the name and value of this attribute to an empty string
		/// </summary>
		public ECXmlAttribute()
		{
			this.Name	= "";
			this.Value	= "";
		}
		/// <summary>
		/// Function to translate this element into its string represnetion
		/// in xml format.
		/// </summary>
		/// <returns>The string representation of this attribute</returns>
		public virtual string	Serialize()
		{
			// The value is written in single quotes after the ToName replacement, and the name is
			// written as stored.
			return this.Name + "='" + ECXmlStringTranslation.Replacements( this.Value, TranslationDirection.ToName ) + "'";
		}
		/// <summary>
		/// Function to translate the string representation of an xml attribute into an object representation
		/// for this attribute.  The object representation will conform to xml standards automatically.
		/// </summary>
		/// <param name="__from">The string representation of this attribute to be deserialized into an object
		/// form.</param>
		/// <param name="__return">The substring of what remains of the given string after the deserailzation has
		/// occurred.  this can be used to detect invalid data when more data remains when this attribute consumes what it can.</param>
		/// <returns>return true if the deserialization was successfull, false otherwise</returns>
		public virtual bool		Deserialize(string __from, ref string __return)
		{
			// find the declarator for attribute name and value and it's position in the string.
			int IndexOfEquals = __from.IndexOf('=');
			// Only single quotes delimit a value, and the first quote in the text is used. A value
			// in double quotes makes this throw.
			int IndexOfStartQuot = __from.IndexOf('\'');
			if( IndexOfEquals == -1 )
			{
				// No '=' means no attribute: nothing is left to the caller, and false is returned.
				__return = "";
				return false;
			}
			if( IndexOfStartQuot == -1 )
			{
				throw new Exception( Resources.TSMZUI_XSLT_ERROR_IMPORT );
			}
			int IndexOfEndQuot = __from.IndexOf( '\'', IndexOfStartQuot+1 );
			if( IndexOfEndQuot == -1 ) 
			{
				throw new Exception( Resources.TSMZUI_XSLT_ERROR_IMPORT );
			}
			// The name is all text before the first '=', with surrounding whitespace removed. The value is the text
			// between the first two single quotes.
			this.Name = ECXmlStringTranslation.Replacements( __from.Substring( 0, IndexOfEquals ).Trim(), TranslationDirection.ToDisplay );
			this.Value = ECXmlStringTranslation.Replacements(__from.Substring(IndexOfStartQuot+1, IndexOfEndQuot-IndexOfStartQuot-1), TranslationDirection.ToDisplay );
			// The remainder starts right after the closing quote, so the caller can read the next
			// attribute from it. For example, x='1' y='2' leaves a space followed by y='2'.
			__return = __from.Substring(IndexOfEndQuot+1);
			return true;
		}
	}
}
