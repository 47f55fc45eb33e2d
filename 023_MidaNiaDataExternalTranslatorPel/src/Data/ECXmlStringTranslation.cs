#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using MidaNia.Data.External.Translator.Pelvavel.Properties;

#endregion Using Directives

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// Translates between the text the rules dialogs show and the text the XSL rules hold: tool
	/// column names to display names and back, and the characters xml needs as entities.
	/// The names come from the PelvavelToolImporterTexts resource, one "category;name;display" a
	/// line. A "column" name stands for a field of the tool and takes the path prefix; a "macro"
	/// is a whole condition; a "text" is a value offered for text results.
	/// </summary>
	public class ECXmlStringTranslation
	{
		/// <summary>
		/// The relations a condition may hold, the two-character ones first so that "&lt;=" is
		/// not read as "&lt;".
		/// </summary>
		private static readonly string[] Relations = { "<=", ">=", "!=", "=", "<", ">" };

		/// <summary>
		/// The name table: category, name, display.
		/// </summary>
		protected List<string[]> m_Texts;

		public ECXmlStringTranslation()
		{
			m_Texts = new List<string[]>();
			foreach( string line in Resources.PelvavelToolImporterTexts.Split( new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries ) )
			{
				string[] entry = line.Split( ';' );
				if( entry.Length == 3 )
					m_Texts.Add( entry );
			}
		}

		/// <summary>
		/// ToName writes the characters xml reserves as entities, ToDisplay reads them back.
		/// </summary>
		public static string Replacements( string text, TranslationDirection direction )
		{
			if( text == null )
				return null;
			if( direction == TranslationDirection.ToName )
				return text.Replace( "&", "&amp;" ).Replace( "<", "&lt;" ).Replace( ">", "&gt;" ).Replace( "'", "&apos;" ).Replace( "\"", "&quot;" );
			return text.Replace( "&lt;", "<" ).Replace( "&gt;", ">" ).Replace( "&apos;", "'" ).Replace( "&quot;", "\"" ).Replace( "&amp;", "&" );
		}

		/// <summary>
		/// Splits a condition at its first relation outside brackets and quotes: "Diameter&gt;10"
		/// gives "Diameter", "&gt;" and "10". A condition without one, such as a macro, is all
		/// value1.
		/// </summary>
		public static void ParseConditionalString( string condition, ref string value1, ref string relation, ref string value2 )
		{
			value1 = condition;
			relation = "";
			value2 = "";
			int depth = 0;
			bool quoted = false;
			for( int i = 0; i < condition.Length; i++ )
			{
				char c = condition[i];
				if( c == '\'' )
					quoted = !quoted;
				else if( !quoted && c == '(' )
					depth++;
				else if( !quoted && c == ')' )
					depth--;
				else if( !quoted && depth == 0 )
				{
					foreach( string rel in Relations )
					{
						if( string.CompareOrdinal( condition, i, rel, 0, rel.Length ) == 0 )
						{
							value1 = condition.Substring( 0, i ).Trim();
							relation = rel;
							value2 = condition.Substring( i + rel.Length ).Trim();
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Takes out the line breaks, tabs, comments and the xml declaration, which the rules
		/// parser does not read.
		/// </summary>
		public static string RemoveLineAndComment( string text )
		{
			text = text.Replace( "\r", "" ).Replace( "\n", "" ).Replace( "\t", "" );
			text = ECXmlElement.RemoveTags( text, "<!--", "-->" );
			return ECXmlElement.RemoveTags( text, "<?", "?>" );
		}

		/// <summary>
		/// Replaces each name in the text by its display (ToDisplay) or each display by its name
		/// (ToName), the longest first; quoted text stays as it is. A column name is written with
		/// the prefix (e.g. "./") and read with or without it.
		/// </summary>
		public string Translate( string text, TranslationDirection direction, string prefix )
		{
			if( text == null )
				return null;
			// Each key with what replaces it.
			List<KeyValuePair<string, string>> keys = new List<KeyValuePair<string, string>>();
			foreach( string[] entry in m_Texts )
			{
				bool column = entry[0] == "column";
				if( direction == TranslationDirection.ToDisplay )
				{
					if( column && prefix != "" )
						keys.Add( new KeyValuePair<string, string>( prefix + entry[1], entry[2] ) );
					keys.Add( new KeyValuePair<string, string>( entry[1], entry[2] ) );
				}
				else
				{
					keys.Add( new KeyValuePair<string, string>( entry[2], column ? prefix + entry[1] : entry[1] ) );
				}
			}
			StringBuilder result = new StringBuilder();
			int pos = 0;
			while( pos < text.Length )
			{
				if( text[pos] == '\'' )
				{
					int end = text.IndexOf( '\'', pos + 1 );
					end = ( end == -1 ) ? text.Length : end + 1;
					result.Append( text, pos, end - pos );
					pos = end;
					continue;
				}
				KeyValuePair<string, string> best = new KeyValuePair<string, string>( null, null );
				foreach( KeyValuePair<string, string> key in keys )
				{
					if( ( best.Key == null || key.Key.Length > best.Key.Length ) && IsWordAt( text, pos, key.Key ) )
						best = key;
				}
				if( best.Key != null )
				{
					result.Append( best.Value );
					pos += best.Key.Length;
				}
				else
				{
					result.Append( text[pos] );
					pos++;
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// The displays of the entries in the given comma separated categories, e.g. "column,macro".
		/// </summary>
		public object[] GetItems( string categories )
		{
			List<string> wanted = new List<string>( categories.Split( ',' ) );
			List<object> items = new List<object>();
			foreach( string[] entry in m_Texts )
			{
				if( wanted.Contains( entry[0] ) )
					items.Add( entry[2] );
			}
			return items.ToArray();
		}

		/// <summary>
		/// True when the key stands at pos as a whole word, not as part of a longer name.
		/// </summary>
		private static bool IsWordAt( string text, int pos, string key )
		{
			if( key.Length == 0 || pos + key.Length > text.Length || string.CompareOrdinal( text, pos, key, 0, key.Length ) != 0 )
				return false;
			if( IsWordChar( key[0] ) && pos > 0 && IsWordChar( text[pos - 1] ) )
				return false;
			int after = pos + key.Length;
			if( IsWordChar( key[key.Length - 1] ) && after < text.Length && IsWordChar( text[after] ) )
				return false;
			return true;
		}

		private static bool IsWordChar( char c )
		{
			return char.IsLetterOrDigit( c ) || c == '_';
		}
	}
}
