#region Using Directives

using System.Data.OleDb;
using System.Collections.Generic;
using System.Security.Cryptography;

#endregion Using Directives

namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
	/// <summary>
	/// Element whose AddSubElement swaps each added element for a typed copy chosen by its name, so
	/// copying a plain tree into it yields typed XSL elements all the way down.
	/// </summary>
	public class ECXslElement : ECXmlElement
	{
		public ECXslElement() : base()
		{
			this.m_SubElements	= new LinkedList<ECXmlElement>();
		}
		public ECXslElement( ECXmlElement element ) : base()
		{
			this.m_SubElements	= new LinkedList<ECXmlElement>();
			// Copy calls the overridden AddSubElement, so the children of the given element become
			// typed copies.
			this.Copy( element );
		}
		public override ECXmlElement AddSubElement(LinkedListNode<ECXmlElement> __addAfter, ECXmlElement __element)
		{
			// The element passed in is not inserted itself: a new wrapper copies it, and that
			// wrapper is returned. Names match case-sensitively, and any other name becomes a
			// plain ECXslElement.
			switch (__element.Name)
			{
			case "xsl:element":
				return base.AddSubElement(__addAfter, new ECXslElementCalculation(__element));
			case "xsl:if":
				return base.AddSubElement(__addAfter, new ECXslElementIf(__element));
			case "xsl:variable":
				return base.AddSubElement(__addAfter, new ECXslElementVariable(__element));
			case "xsl:value-of":
				return base.AddSubElement(__addAfter, new ECXslElementValueOf(__element));
			case "xsl:copy-of":
				return base.AddSubElement(__addAfter, new ECXslElementCopyOf(__element));
			case "xsl:stylesheet":
			case "xsl:template":
			case "xsl:apply-templates":
			default:
				return base.AddSubElement(__addAfter, new ECXslElement(__element));
			}
		}
		/// <summary>
		/// helper function for determining the position of certain elements when
		/// deserialzing or moving nodes up and down to keep them together when necessary
		/// </summary>
		/// <param name="current">the current linked list position to find the next position after</param>
		protected LinkedListNode<ECXmlElement> FindLastSameNode(LinkedListNode<ECXmlElement> current)
		{
			// Returns the last node of the run of adjacent siblings that share current's name. For
			// names a, a, b, starting at the first a, it returns the second a. A null current
			// returns null.
			LinkedListNode<ECXmlElement> prev = current;
			LinkedListNode<ECXmlElement> node = current;
			for (; node!=null; prev = node, node = node.Next)
			{
				if( node != null && node.Value.Name != prev.Value.Name )
					return prev;
			}
			return prev;
		}
	}
}
