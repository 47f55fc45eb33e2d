/*
 * Provides a dialog that creates or edits one XSL element held in a tree node: a condition (its
 * "test" attribute), a calculated result (a "name" attribute plus an xsl:value-of "select"), or a
 * text result (a "name" attribute plus inner text). The constructors choose mode and type,
 * Initialize fills the controls and, in Edit mode, parses the element's existing attributes, and
 * btnOK_Click writes the controls back, inserting new elements into both the tree and the parent's
 * sub-element list at matching positions. Key-up in the value box offers completions from a source
 * picked by the left field: holder file names, insert descriptions read over SQL, or fixed items,
 * the first two loaded lazily and cached. A left field containing '(' locks relation and value to
 * "=" and "true", and the values shown before are saved and put back when a plain field is chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using MidaNia.Data.External.Translator.Pelvavel.Data;


namespace MidaNia.Data.External.Translator.Pelvavel.UI
{
    public partial class XslElementEdit : Form
    {

        #region members
        /// <summary>
        /// Tree node the element belongs under; new nodes are inserted into its Nodes, and it is
        /// expanded after OK.
        /// </summary>
        public ECXslTreeNode parent;
        /// <summary>
        /// Node being edited; its m_element is the element that btnOK_Click writes to.
        /// </summary>
        public ECXslTreeNode current;
        /// <summary>
        /// Sibling after which a new node is inserted; null puts it at index 0. Only the create
        /// constructor sets it.
        /// </summary>
        public ECXslTreeNode insertAfter;
        /// <summary>
        /// Element built by the create constructor and wrapped into the new current node.
        /// </summary>
        protected ECXslElement currentElement;

        protected DialogMode mode;
        protected DialogType type;
        protected ECXmlStringTranslation TranslationString;

        protected string m_HoldersDirectory;
        /// <summary>
        /// Null until first needed; if the directory is missing it stays null, so the lookup is
        /// tried again on the next key-up.
        /// </summary>
        protected object[] HolderFileNameCollection;
        /// <summary>
        /// Fixed completion items chosen by dialog type in Initialize.
        /// </summary>
        protected object[] IntelliSenseCollection;
        /// <summary>
        /// Cached insert descriptions; stays null without a connection, so the query is retried on
        /// each key-up.
        /// </summary>
        protected object[] MaterialCollection;
        protected SqlConnection m_DbConnection;
        /// <summary>
        /// Relation and value saved while the left field holds '(', put back by
        /// ComboExpr1ContainsBrackets when it no longer does.
        /// </summary>
        protected string bracketsPrevValue1;
        protected string bracketsPrevValue2;
        #endregion


        #region constructors
        /// <summary>
        /// Sets up controls and translator only; mode, type and nodes are unset, so Initialize must
        /// run before OK is pressed.
        /// </summary>
        public XslElementEdit()
        {
            InitializeComponent();

            this.TranslationString = new ECXmlStringTranslation();
        }

        /// <summary>
        /// Create mode: builds a fresh element of the requested type, wraps it in a new node and
        /// initializes the dialog with DialogMode.CreateNew.
        /// </summary>
        public XslElementEdit(DialogType __type, ref ECXslTreeNode __ParentElement, ECXslTreeNode __insertAfter, SqlConnection connection, string HoldersDirectory)
        {
            InitializeComponent();


            this.TranslationString = new ECXmlStringTranslation();

            switch (__type)
            {
                 
                case DialogType.IfCondition:
                    this.Name = TranslationString.Translate("If", TranslationDirection.ToDisplay, "");
                    this.currentElement = new ECXslElementIf();
                    break;

                case DialogType.ResultCalculation:
                    this.Name = TranslationString.Translate("Then", TranslationDirection.ToDisplay, "");
                    this.currentElement = new ECXslElementCalculation();
                    // The calculation gets its value-of child now; btnOK_Click fills that child's
                    // "select" attribute.
                    this.currentElement.AddSubElement(this.currentElement.m_SubElements.Last, new ECXslElementValueOf());
                    break;

                case DialogType.ResultText:
                    this.Name = TranslationString.Translate("Then", TranslationDirection.ToDisplay, "");
                    this.currentElement = new ECXslElementCalculation();
                    break;

                default:
                    this.Name = TranslationString.Translate("Unknown element type", TranslationDirection.ToDisplay, "");
                    this.currentElement = new ECXslElement();
                    break;
            }

            // The new node reuses the parent's strTranslate.
            ECXslTreeNode __CurrentElement = new ECXslTreeNode(ref this.currentElement,__ParentElement.strTranslate);
            this.insertAfter = __insertAfter;
            // Directory and connection are stored after Initialize, which does not read them; they
            // are used only from key-up.
            Initialize(DialogMode.CreateNew, __type, ref __ParentElement, ref __CurrentElement);
            m_HoldersDirectory = HoldersDirectory;
            this.m_DbConnection= connection;
        }

        /// <summary>
        /// Edit constructor: the dialog type is worked out from the existing element rather than
        /// passed in.
        /// </summary>
        public XslElementEdit(DialogMode __mode, ref ECXslTreeNode __ParentElement, ref ECXslTreeNode __CurrentElement, SqlConnection connection, string HoldersDirectory)
        {
            InitializeComponent();
            this.TranslationString = new ECXmlStringTranslation();
            
            // An element that is neither an If nor a Calculation is handled as a condition.
            DialogType dt = DialogType.IfCondition;
            if (__CurrentElement.m_element is ECXslElementIf)
            {
                dt = DialogType.IfCondition;
            }
            else if (__CurrentElement.m_element is ECXslElementCalculation)
            {
                // A calculation with any sub-element (its value-of) is a calculated result; one
                // with none is a text result.
                if (__CurrentElement.m_element.m_SubElements.Count>0)
                {
                    dt = DialogType.ResultCalculation;
                }
                else
                {
                    dt = DialogType.ResultText;
                }
            }

            Initialize(__mode, dt, ref __ParentElement, ref __CurrentElement);
            m_HoldersDirectory = HoldersDirectory;
            this.m_DbConnection = connection;
        }

        public void Initialize(DialogMode __mode, DialogType __type, ref ECXslTreeNode __ParentElement, ref ECXslTreeNode __CurrentElement)
        {
             // Clearing the caches makes each lookup run again for this element.
             this.HolderFileNameCollection = null;
            this.MaterialCollection = null;
            this.IntelliSenseCollection = null;

            this.comboExpr1.Items.AddRange(TranslationString.GetItems("column,macro"));

            this.mode = __mode;
            this.type = __type;
            this.parent = __ParentElement;
            this.current = __CurrentElement;

            switch (type)
            {
                case DialogType.IfCondition:
                    // Index 0 is "=", the first of the relations listed in the designer.
                    this.comboRelation.SelectedIndex = 0;
                    this.IntelliSenseCollection = TranslationString.GetItems("column,macro");
                    break;
                case DialogType.ResultCalculation:
                    // Results always assign with "=", so the relation cannot be changed.
                    this.comboRelation.Enabled = false;
                    this.comboRelation.SelectedIndex = 0;
                    this.IntelliSenseCollection = TranslationString.GetItems("column,macro");
                    break;
                case DialogType.ResultText:
                    this.comboRelation.Enabled = false;
                    this.comboRelation.SelectedIndex = 0;
                    this.IntelliSenseCollection = TranslationString.GetItems("text");
                    break;
            }

            if (this.mode == DialogMode.Edit)
            {
                string Value1 = "";
                string Value2 = "";
                string Relation = "";

                switch (type)
                {
                    case DialogType.IfCondition:
                        // The stored test is translated for display with the "./" prefix, then
                        // split into left side, relation and right side.
                        ECXmlStringTranslation.ParseConditionalString( this.TranslationString.Translate(current.m_element.GetAttribute("test", false).Value, TranslationDirection.ToDisplay, "./"), ref Value1, ref Relation, ref Value2);

                        this.comboExpr1.Text = Value1;
                        // FindString gives the first item starting with Value1, or -1; changing
                        // SelectedIndex raises SelectedIndexChanged, which runs the bracket check.
                        this.comboExpr1.SelectedIndex = this.comboExpr1.FindString(Value1);
                        this.comboRelation.Text = Relation;
                        this.textBoxExpr2.Text = Value2;
                        break;
                    case DialogType.ResultCalculation:
                        this.comboExpr1.Text = this.TranslationString.Translate(current.m_element.GetAttribute("name", false).Value, TranslationDirection.ToDisplay, "");
                        this.comboRelation.Text = "=";
                        // The null-conditional skips the attribute read when the element has no
                        // value-of child.
                        this.textBoxExpr2.Text = this.TranslationString.Translate(current.m_element.GetFirstNamedSubElement("xsl:value-of", false, false)?.GetAttribute("select", false).Value, TranslationDirection.ToDisplay, "./");
                        break;
                    case DialogType.ResultText:
                        this.comboExpr1.Text = this.TranslationString.Translate(current.m_element.GetAttribute("name", false).Value, TranslationDirection.ToDisplay, "");
                        this.comboRelation.Text = "=";
                        this.textBoxExpr2.Text = current.m_element.InnerText;
                        break;
                }
            }
            // ComboExpr1ContainsBrackets saves the current relation and value before forcing "="
            // and "true". For a bracketed left side those saved values would be the forced ones,
            // so they are reset to "=" and empty, ready for when a plain field is chosen.
            this.bracketsPrevValue1 = this.comboRelation.Text;
            this.bracketsPrevValue2 = this.textBoxExpr2.Text;
           if (ComboExpr1ContainsBrackets())
            {
                 this.bracketsPrevValue1 = "=";
                 this.bracketsPrevValue2 = "";
            }
        }
        #endregion

        #region methods

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With either side empty nothing is written; DialogResult No replaces the OK set by
            // the button, so the caller can tell the edit was dropped.
            if ((this.comboExpr1.Text == "") || (this.textBoxExpr2.Text==""))
            {
                this.DialogResult = DialogResult.No;
                return;
            }
            ECXslElement element = this.current.m_element;
            switch (this.type)
            {
                case DialogType.IfCondition:
                    // A bracketed left side is the whole test on its own, translated without the
                    // "./" prefix; relation and value are ignored.
                    if (ComboExpr1ContainsBrackets())
                    {
                        element.GetAttribute("test", true).Value = this.TranslationString.Translate(this.comboExpr1.Text, TranslationDirection.ToName, "");
                    }
                    else
                    {
                        // For example left "Column", relation "<", value "5": the test is the left
                        // side translated with "./", then the relation after Replacements, then
                        // the value translated with no prefix.
                        element.GetAttribute("test", true).Value =
                            this.TranslationString.Translate(this.comboExpr1.Text, TranslationDirection.ToName, "./") +
                            ECXmlStringTranslation.Replacements(this.comboRelation.Text, TranslationDirection.ToName) +
                            this.TranslationString.Translate(this.textBoxExpr2.Text, TranslationDirection.ToName, "");
                    }
                    break;
                
                case DialogType.ResultCalculation:
                    
                    element.GetAttribute("name", true).Value = this.TranslationString.Translate(this.comboExpr1.Text, TranslationDirection.ToName, "");
                    // An element that has lost its value-of child gets a new one before the select
                    // is written.
                    if (element.GetFirstNamedSubElement("xsl:value-of", false, false) == null)
                    {
                        element.AddSubElement(element.m_SubElements.Last, new ECXslElementValueOf());
                    }
                    element.GetFirstNamedSubElement("xsl:value-of", false, false).GetAttribute("select", true).Value = this.TranslationString.Translate(this.textBoxExpr2.Text, TranslationDirection.ToName, "./");
                    break;
                
                case DialogType.ResultText:
                    
                    element.GetAttribute("name", true).Value = this.TranslationString.Translate(this.comboExpr1.Text, TranslationDirection.ToName, "");
                    element.InnerText = this.textBoxExpr2.Text;
                    break;

            }

            // In Edit mode the element was changed in place, so only new elements are inserted.
            if (this.mode == DialogMode.CreateNew)
            {
                if (this.insertAfter == null)
                {
                    // With no insertAfter the node goes first in the tree, and null is passed as
                    // the anchor sub-element.
                    this.parent.Nodes.Insert(0, this.current);
                    this.current.m_element = (ECXslElement)this.parent.m_element.AddSubElement(null, this.current.m_element);
                }
                else
                {
                    this.parent.Nodes.Insert(this.insertAfter.Index + 1, this.current);

                    // The tree node index of insertAfter is used as a position in m_SubElements,
                    // so the tree nodes and the sub-element list must stay in the same order. The
                    // index is checked before the node advances, so nd ends on insertAfter's
                    // sub-element and the new one goes right after it, where its tree node went.
                    LinkedListNode<ECXmlElement> nd = this.parent.m_element.m_SubElements.First;
                    int indx = 0;
                    while (nd != null)
                    {

                        if (indx == this.insertAfter.Index)
                        {
                            break;
                        }
                        nd = nd.Next;
                        indx++;
                    }
                    // If the loop ran past the list's end, nd is null, the same anchor as the
                    // no-insertAfter case.
                    this.current.m_element = (ECXslElement)this.parent.m_element.AddSubElement(nd, this.current.m_element);

                }
                
            }

            // The node text is rebuilt from the element just written so the tree shows the new
            // values.
            this.current.Text = current.DisplayText(current.m_element);

            this.parent.Expand();
        }

       

        private void XslElementEdit_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Chooses the completion source from the left field, finds the word at the caret and shows
        /// the list at the first item starting with that word.
        /// </summary>
        private void textBoxExpr2_KeyUp(object sender, KeyEventArgs e)
        {
            bool show_list = false;
            // The left field is translated both with and without the "./" prefix, and either
            // result may name the special column.
            if ((this.TranslationString.Translate(this.comboExpr1.Text, TranslationDirection.ToName, "./") == "MNT_TOOL_GRAPHIC_FILE") ||
                (this.TranslationString.Translate(this.comboExpr1.Text, TranslationDirection.ToName, "") == "MNT_TOOL_GRAPHIC_FILE"))
            {
                // File names are read once and reused for later key-ups.
                if (this.HolderFileNameCollection == null)
                {
                    this.HolderFileNameCollection = GetHolderFileNames(this.m_HoldersDirectory);
                }

                this.intellisenseListBox.Items.Clear();
                if (this.HolderFileNameCollection != null)
                {
                    this.intellisenseListBox.Items.AddRange(this.HolderFileNameCollection);
                }

                show_list = true;
            }
            else if ((this.TranslationString.Translate(this.comboExpr1.Text, TranslationDirection.ToName, "./") == "TL_INSERT_DESC") ||
                     (this.TranslationString.Translate(this.comboExpr1.Text, TranslationDirection.ToName, "") == "TL_INSERT_DESC"))
            {
                if (this.MaterialCollection == null)
                {
                    this.MaterialCollection = GetMaterialsIntelliSenseFromDB(this.m_DbConnection);
                }

                this.intellisenseListBox.Items.Clear();
                if (this.MaterialCollection != null)
                {
                    this.intellisenseListBox.Items.AddRange(this.MaterialCollection);
                }
                show_list = true;
            }
            else
            {
                // The fixed list leaves show_list false, so it appears only on a prefix match.
                this.intellisenseListBox.Items.Clear();
                this.intellisenseListBox.Items.AddRange(this.IntelliSenseCollection);
            }

            if (this.intellisenseListBox.Items.Count == 0)
            {
                this.intellisenseListBox.Visible = false;
                return;
            }

            // A key already handled elsewhere is not matched again.
            if (e.Handled)
            {
                return;
            }

            // With empty text the list keeps its current visibility.
            if (this.textBoxExpr2.Text.Length == 0)
            {
                return;
            }

            e.Handled = true;

            // Key values 65 to 90 are the letters A to Z, 8 is Backspace and 16 is Shift; any
            // other key skips matching and sets visibility to show_list.
            if (((e.KeyValue >= 65 && e.KeyValue <= 90) || e.KeyValue == 8) || e.KeyValue == 16)
            {
                string word = "";
                // Caret at the end, or one character before it: the word is everything after the
                // last space in the whole text.
                if (textBoxExpr2.SelectionStart >= textBoxExpr2.Text.Length - 1)
                {
                    int lastSpace = this.textBoxExpr2.Text.LastIndexOf(' ');
                    // No space, or a space only at index 0, makes the whole text the word.
                    if (lastSpace <= 0)
                    {
                        word = textBoxExpr2.Text;
                    }
                    else
                    {
                        word = textBoxExpr2.Text.Substring(lastSpace + 1);
                    }
                }
                else
                {
                    // Otherwise the search runs backwards from the character before the caret.
                    int lastSpace = this.textBoxExpr2.SelectionStart > 0 ? this.textBoxExpr2.Text.LastIndexOf(' ',this.textBoxExpr2.SelectionStart-1) : -1;
                    if (lastSpace <= 0)
                    {
                        word = textBoxExpr2.Text.Substring(0, this.textBoxExpr2.SelectionStart);
                    }
                    else
                    {
                        // Example: text "ab cd ef", caret 5: the last space before index 4 is at
                        // 2, so the word is Substring(3, 2) = "cd".
                        word = this.textBoxExpr2.Text.Substring(lastSpace + 1, textBoxExpr2.SelectionStart - lastSpace - 1);
                    }
                }

                word = word.ToLower();

                // Matching ignores case; the list is Sorted, so the first hit is the
                // alphabetically first item with that prefix.
                for (int i = 0; i < intellisenseListBox.Items.Count; i++)
                {
                    string comparedWord = "";
                    // An item shorter than the word is compared whole and can match only when the
                    // two are equal.
                    if (((string)intellisenseListBox.Items[i]).Length <= word.Length)
                    {
                        comparedWord = ((string)intellisenseListBox.Items[i]).ToLower();
                    }
                    else
                    {
                        comparedWord = ((string)intellisenseListBox.Items[i]).Substring(0, word.Length).ToLower();
                    }

                    if (comparedWord == word)
                    {
                        this.intellisenseListBox.Visible = true;
                        // The list is placed 10 pixels below the mouse pointer, not at the caret.
                        this.intellisenseListBox.Location = this.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y + 10));
                        this.intellisenseListBox.SelectedIndex = i;
                        this.intellisenseListBox.TopIndex = i;
                        return;
                    }
                }

            }
            this.intellisenseListBox.Visible = show_list;

        }
        /// <summary>
        /// Selects the list item under the pointer; the pointer near the top or bottom edge selects
        /// the item just outside, scrolling the list.
        /// </summary>
        private void intellisnap_MouseMove(object sender, MouseEventArgs e)
        {
           
                Point pt = ((Control)sender).PointToScreen(e.Location);
                pt = this.PointToClient(pt);
                Rectangle ptRectangle = this.intellisenseListBox.Bounds;
                if (ptRectangle.Contains(pt))
                {
                    pt = this.intellisenseListBox.PointToClient(((Control)sender).PointToScreen(e.Location));
                    // Example with ItemHeight 13: ItemHeight/3 is 4, so Y 2 becomes -13 and
                    // selects TopIndex - 1; with Height 96, Y above 92 becomes 100, and 100/13 = 7
                    // rows down.
                    if (pt.Y < intellisenseListBox.ItemHeight / 3)
                    {
                        pt.Y = -intellisenseListBox.ItemHeight;
                    }
                    if (pt.Y > intellisenseListBox.Bounds.Height - intellisenseListBox.ItemHeight / 3)
                    {
                        pt.Y = intellisenseListBox.Bounds.Height + intellisenseListBox.ItemHeight / 3;
                    }
                    // The index is kept inside 0..Count-1, so no edge move steps past the first or
                    // last item.
                    if (intellisenseListBox.TopIndex + pt.Y / intellisenseListBox.ItemHeight < intellisenseListBox.Items.Count &&
                                       intellisenseListBox.TopIndex + pt.Y / intellisenseListBox.ItemHeight >= 0)
                    {

                        intellisenseListBox.SelectedIndex = intellisenseListBox.TopIndex + pt.Y / intellisenseListBox.ItemHeight;
                    }
                }

        }

        /// <summary>
        /// When the list takes focus, the word at the caret is replaced with the selected item,
        /// split the same way as in key-up.
        /// </summary>
        private void intellisnap_Enter(object sender, EventArgs e)
        {
            string word = "";
            int cursorpos = -1;
            if (textBoxExpr2.SelectionStart >= textBoxExpr2.Text.Length - 1)
            {
                int lastSpace = this.textBoxExpr2.Text.LastIndexOf(' ');
                if (lastSpace <= 0)
                {
                    word = intellisenseListBox.Text;
                    cursorpos = intellisenseListBox.Text.Length;
                }
                else
                {
                    word = textBoxExpr2.Text.Substring(0, lastSpace + 1) + intellisenseListBox.Text;
                    // Example: "abc de" with caret at the end and item "delta" gives "abc delta"
                    // with the caret at 4 + 5 = 9.
                    cursorpos = lastSpace +1+ intellisenseListBox.Text.Length;
                    
                }
            }
            else
            {
                int lastSpace = this.textBoxExpr2.SelectionStart > 0 ? this.textBoxExpr2.Text.LastIndexOf(' ', this.textBoxExpr2.SelectionStart - 1) : -1;
                if (lastSpace <= 0)
                {
                    // Text after the caret is kept after the inserted item.
                    word = intellisenseListBox.Text + textBoxExpr2.Text.Substring(textBoxExpr2.SelectionStart);
                    cursorpos = intellisenseListBox.Text.Length;
                }
                else
                {
                    word = this.textBoxExpr2.Text.Substring(0, lastSpace + 1) + intellisenseListBox.Text + textBoxExpr2.Text.Substring(textBoxExpr2.SelectionStart);
                    cursorpos = lastSpace + 1 + intellisenseListBox.Text.Length;
                }
            }


            this.textBoxExpr2.Text = word;
            this.textBoxExpr2.SelectionStart = cursorpos;
 
            this.intellisenseListBox.Visible = false;
            // Focus goes back to the text box so typing continues after the inserted item.
            this.textBoxExpr2.Focus();
        }


        public object[] GetMaterialsIntelliSenseFromDB(SqlConnection connection)
        {
            // Without a connection there is nothing to query; the null leaves the cache empty.
            if (connection == null)
            {
                return null;
            }

            string strSQL = "SELECT INS_INSERT_DESCRIPTION FROM TS_INSERT";
            
            SqlDataAdapter da = new SqlDataAdapter(strSQL, connection);

            DataTable dt = new DataTable();
            // Fill opens a closed connection for the query and closes it again.
            da.Fill(dt);


            // Null descriptions are skipped and the array is cut to the filled count; 5 rows with
            // 1 null give 4 items.
            object[] descriptions = new object[dt.Rows.Count];
            int i = 0;
            foreach (DataRow row in dt.Rows)
            {
                if (!(row[0] is DBNull))
                {
                    descriptions[i++] = (string)row[0];
                }
            }
            Array.Resize(ref descriptions, i);

            return descriptions;
        }

        public object[] GetHolderFileNames(string Directory)
        {
            if (Directory == null)
            {
                return null;
            }

            if (!System.IO.Directory.Exists(Directory))
            {
                return null;
            }

            // Files in all subdirectories are included.
            string[] filepaths = System.IO.Directory.GetFiles(Directory, "*.*", System.IO.SearchOption.AllDirectories);

            object[] list = new Object[filepaths.Length];

            System.Collections.IEnumerator iterator = filepaths.GetEnumerator();
            int i = 0;
            while (iterator.MoveNext())
            {
                // The directory prefix is cut by length; directory "root" and file
                // "root\sub\a.png" give "\sub\a.png".
                string filename = ((string)iterator.Current).Substring(Directory.Length);
                list[i++] = filename;
            }

            return list;
        }

        private void comboExpr1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboExpr1ContainsBrackets();
        }

        /// <summary>
        /// Not only a test: a '(' in the left field saves relation and value, forces "=" and "true"
        /// and disables both, while any other text restores the saved values and enables them.
        /// </summary>
        protected bool ComboExpr1ContainsBrackets()
        {
            if (this.comboExpr1.Text.IndexOf('(') >= 0)
            {
                this.bracketsPrevValue1 = this.comboRelation.Text;
                this.comboRelation.Text = "=";
                this.comboRelation.Enabled = false;
                this.bracketsPrevValue2 = this.textBoxExpr2.Text;
               this.textBoxExpr2.Text = "true";
               this.textBoxExpr2.Enabled = false;
               return true;
            }


            // btnOK_Click also reaches this branch, so the saved values must match what the user
            // last entered.
            this.comboRelation.Text = this.bracketsPrevValue1;
            this.comboRelation.Enabled = true;
            this.textBoxExpr2.Text = this.bracketsPrevValue2;
            this.textBoxExpr2.Enabled = true;
            return false;
        }

        private void textBoxExpr2_Leave(object sender, EventArgs e)
        {
            // Keeps the saved value current; leaving the box for OK runs this before the click
            // restores it.
            this.bracketsPrevValue2 = this.textBoxExpr2.Text;
        }

        private void comboRelation_Leave(object sender, EventArgs e)
        {
            // Keeps the saved relation current for the same restore.
            this.bracketsPrevValue1 = this.comboRelation.Text; 
        }
        #endregion
    }
}
