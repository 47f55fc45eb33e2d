using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using MidaNia.Data.External.Translator.Pelvavel.Data;

namespace MidaNia.Data.External.Translator.Pelvavel.UI
{
	/// <summary>
	/// The tree of the user's transformation rules in ECXslContextDialog: the Tool element and the
	/// conditions and results under it. A double click edits a rule, the context menu adds one;
	/// both open XslElementEdit.
	/// </summary>
	public class ECXslTree : TreeView
	{
		/// <summary>
		/// Handed on to XslElementEdit for its insert description list; may be null.
		/// </summary>
		public SqlConnection m_DbConnection;
		/// <summary>
		/// The whole rules stylesheet the tree's elements belong to.
		/// </summary>
		public ECXslElement rootElement;

		public ECXslTree()
		{
			this.ContextMenuStrip = new ContextMenuStrip();
			this.ContextMenuStrip.Items.Add( "New condition", null, delegate { NewRule( DialogType.IfCondition ); } );
			this.ContextMenuStrip.Items.Add( "New calculation", null, delegate { NewRule( DialogType.ResultCalculation ); } );
			this.ContextMenuStrip.Items.Add( "New text", null, delegate { NewRule( DialogType.ResultText ); } );
			// A right click selects the node the menu then works on.
			this.NodeMouseClick += delegate( object sender, TreeNodeMouseClickEventArgs e ) { this.SelectedNode = e.Node; };
			this.NodeMouseDoubleClick += delegate( object sender, TreeNodeMouseClickEventArgs e ) { EditRule( e.Node as ECXslTreeNode ); };
		}

		/// <summary>
		/// Rebuilds the nodes of element's sub-elements under node; a null node starts the tree
		/// afresh with element as its root.
		/// </summary>
		public void ReloadElements( TreeNode node, ECXslElement element )
		{
			if( node == null )
			{
				this.Nodes.Clear();
				node = new ECXslTreeNode( ref element, "./" );
				this.Nodes.Add( node );
			}
			node.Nodes.Clear();
			foreach( ECXmlElement sub in element.m_SubElements )
			{
				ECXslElement subElement = (ECXslElement)sub;
				ECXslTreeNode subNode = new ECXslTreeNode( ref subElement, ( (ECXslTreeNode)node ).strTranslate );
				node.Nodes.Add( subNode );
				// A calculation shows its value in its own text.
				if( !( subElement is ECXslElementCalculation ) )
					ReloadElements( subNode, subElement );
			}
			node.Expand();
		}

		/// <summary>
		/// Edits a condition or result; other elements, such as the copy of the tool, are not rules.
		/// </summary>
		public void EditRule( ECXslTreeNode node )
		{
			if( node == null || node.Parent == null || !( node.m_element is ECXslElementIf || node.m_element is ECXslElementCalculation ) )
				return;
			ECXslTreeNode parent = (ECXslTreeNode)node.Parent;
			using( XslElementEdit edit = new XslElementEdit( DialogMode.Edit, ref parent, ref node, m_DbConnection, null ) )
				edit.ShowDialog( this );
		}

		/// <summary>
		/// Adds a rule inside the selected condition, or after the selected rule; with the root or
		/// nothing selected it goes last under the root.
		/// </summary>
		public void NewRule( DialogType type )
		{
			if( this.Nodes.Count == 0 )
				return;
			ECXslTreeNode selected = ( this.SelectedNode as ECXslTreeNode ) ?? (ECXslTreeNode)this.Nodes[0];
			ECXslTreeNode parent;
			ECXslTreeNode insertAfter;
			if( selected.Parent == null )
			{
				parent = selected;
				insertAfter = ( selected.Nodes.Count > 0 ) ? (ECXslTreeNode)selected.LastNode : null;
			}
			else if( selected.m_element is ECXslElementIf )
			{
				parent = selected;
				insertAfter = null;
			}
			else
			{
				parent = (ECXslTreeNode)selected.Parent;
				insertAfter = selected;
			}
			using( XslElementEdit edit = new XslElementEdit( type, ref parent, insertAfter, m_DbConnection, null ) )
				edit.ShowDialog( this );
		}
	}
}
