using System.Windows.Forms;
using MidaNia.Data.External.Translator.Pelvavel.Data;

namespace MidaNia.Data.External.Translator.Pelvavel.UI
{
	/// <summary>
	/// A node of the rules tree: one XSL element, shown with its tool names translated for display.
	/// </summary>
	public class ECXslTreeNode : TreeNode
	{
		/// <summary>
		/// The element this node shows and the rules dialog edits.
		/// </summary>
		public ECXslElement m_element;
		/// <summary>
		/// The path prefix the element's tool names carry (e.g. "./"), passed on to the child nodes.
		/// </summary>
		public string strTranslate;
		/// <summary>
		/// The name table, read once for every node.
		/// </summary>
		private static readonly ECXmlStringTranslation Translation = new ECXmlStringTranslation();

		public ECXslTreeNode( ref ECXslElement element, string __strTranslate ) : base()
		{
			this.m_element = element;
			this.strTranslate = __strTranslate;
			this.Text = DisplayText( element );
		}

		/// <summary>
		/// The element's display with its names translated; a calculation ("Then name") also shows
		/// its value, a text result its text.
		/// </summary>
		public string DisplayText( ECXslElement element )
		{
			string text = element.GetDisplay();
			if( element is ECXslElementCalculation )
			{
				ECXmlElement valueOf = element.GetFirstNamedSubElement( "xsl:value-of", false, false );
				text += ( valueOf != null ) ? valueOf.GetDisplay() : " = " + element.InnerText;
			}
			return Translation.Translate( text, TranslationDirection.ToDisplay, this.strTranslate );
		}
	}
}
