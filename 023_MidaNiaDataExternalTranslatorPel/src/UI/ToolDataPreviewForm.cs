/*
 * Shows imported tool records in an editable grid bound to a Tools object, fills unset fields from
 * a tooling-defaults XML file, and colours each cell by where its value came from. On first
 * display the Shown handler builds two column cross-references: one from each value column to its
 * hidden boolean "…Specified" flag column, and one from each visible combo column to its hidden
 * numeric "List…" column. Every later step indexes through these. Defaults, hiding, combo lists
 * and colouring then run in a fixed order. The cell, key, menu and units handlers keep value,
 * flag, combo and colour in step as the user edits.
 */
namespace MidaNia.Data.External.Translator.Pelvavel.UI
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using MidaNia.Data.External.Xml;
    
    public partial class ToolDataPreviewForm : Form
    {
        /// <summary>
        /// Per grid column, the index of the column bound to the same property name plus
        /// "Specified", or -1 when there is none; for example the Diameter column points at the
        /// DiameterSpecified column. Defaults, edits, menu picks and the units box raise that flag
        /// whenever they set the value.
        /// </summary>
        private int[] XrefsSpecified;
        private int[] SpecifiedXrefs;
        /// <summary>
        /// Per grid column, for each "cbL…" combo column the index of the hidden column bound to
        /// the matching "List…" property, else -1. The combo shows item text while the List column
        /// holds the item's position, so both must be updated together.
        /// </summary>
        private int[] XrefsList;

        /// <summary>
        /// Back colours double as state: Wheat marks a value taken from the defaults file,
        /// LightGoldenrodYellow one already set and shown read-only, Red a duplicate or empty
        /// description, Cyan a value changed in this dialog, and White an ordinary editable cell.
        /// SetSpecifiedColoringCell compares BackColor against these, so changing one colour
        /// changes that logic too.
        /// </summary>
        private readonly Color ColourFromDefaultFile = Color.Wheat;
        private readonly Color ColourFromSourceFile = Color.LightGoldenrodYellow;
        private readonly Color ColourError = Color.Red;
        private readonly Color ColourChanged = Color.Cyan;
        private readonly Color ColourNormal = Color.White;
        /// <summary>
        /// Scratch text of a cell's value before parsing; m_Grid_CellParsing appends to it with +=
        /// and clears it again before returning, so it must be empty on entry.
        /// </summary>
        private string m_strOldVal = "";

        /// <summary>
        /// Column index of the Description property; stays -1 until TestUniqueDescription finds it,
        /// and SetColourUniqueDescriptionCell does nothing while it is -1.
        /// </summary>
        private int m_nDescriptionColumn = -1;

        /// <summary>
        /// Holds the embedded schema and the rows of the tooling-defaults file once
        /// ApplyToolingDefaults has read them.
        /// </summary>
        private DataSet XmlData;
        
        /// <summary>
        /// Builds the controls and an empty data set without binding any tool data.
        /// </summary>
        public ToolDataPreviewForm()
        {
            // Required for Windows Form Designer support
            this.InitializeComponent();
            XmlData = new DataSet();
        }

        /// <summary>
        /// Binds the grid to the given tools and sizes the cross-reference arrays to one slot per
        /// grid column; the column count comes from InitializeComponent, so it must run first. The
        /// ref parameter is only read here.
        /// </summary>
        public ToolDataPreviewForm(ref Tools toolData)
        {
            // Required for Windows Form Designer support
            this.InitializeComponent();
            this.toolsBindingSource.DataSource = toolData;
            XrefsSpecified = new int[ToolGrid.ColumnCount];
            SpecifiedXrefs = new int[ToolGrid.ColumnCount];
            XrefsList = new int[ToolGrid.ColumnCount];
            XmlData = new DataSet();
        }

        /// <summary>
        /// The steps run in dependency order. Both cross-references must exist before defaults are
        /// applied, since SetDefaultValues reads them. Columns are hidden and combos filled after
        /// defaults, so the combos show the defaulted List values. Colouring runs last so it sees
        /// the read-only state and Wheat colour the defaults left behind.
        /// </summary>
        private void ToolDataPreviewForm_Shown(object sender, EventArgs e)
        {
            FillXrefsSpecifiedIndexArray();
            FillXrefsListIndexArray();
            ApplyToolingDefaults();
            HideColumns();
            FillListTypes();

            SetSpecifiedColoring();
        }

        /// <summary>
        /// Ends the current cell edit and commits it, so a value still being typed reaches the cell
        /// and its bound property.
        /// </summary>
        void saveButton_Click(object sender, EventArgs e)
        {
            ToolGrid.EndEdit();
            ToolGrid.CommitEdit(new DataGridViewDataErrorContexts());
        }

        /// <summary>
        /// For each column i it looks for a column bound to i's property name plus "Specified" and
        /// records the pair. Columns with no property name, such as the combo and ToolCategory
        /// columns, search for plain "Specified" and so stay -1.
        /// </summary>
        private void FillXrefsSpecifiedIndexArray()
        {
            for (int i = 0; i < ToolGrid.ColumnCount; i++)
            {
                XrefsSpecified[i] = -1;
                SpecifiedXrefs[i] = -1;
                string nameToCheck = ToolGrid.Columns[i].DataPropertyName;
                nameToCheck += "Specified";

                for (int j = 0; j < ToolGrid.ColumnCount; j++)
                {
                    if (ToolGrid.Columns[j].DataPropertyName == nameToCheck)
                    {
                        XrefsSpecified[i] = j;
                        SpecifiedXrefs[j] = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Matches each "cbL" combo column to a List column by name. The combo name loses its
        /// three-letter prefix and is lower-cased, the property name loses "List" and is
        /// lower-cased, and the two must be equal. For example cbLHANDOFTOOL gives "handoftool" and
        /// ListHandOfTool gives "handoftool", so the pair is recorded. A combo with no match keeps
        /// -1 and is skipped by every step that follows XrefsList.
        /// </summary>
        private void FillXrefsListIndexArray()
        {
            for (int i = 0; i < ToolGrid.ColumnCount; i++)
            {
                XrefsList[i] = -1;

                if (ToolGrid.Columns[i].Name.IndexOf("cbL") == 0)
                {
                    string nameToCheck = ToolGrid.Columns[i].Name.ToLower().Substring(3);

                    for (int j = 0; j < ToolGrid.ColumnCount; j++)
                    {
                        if (ToolGrid.Columns[j].DataPropertyName.IndexOf("List") == 0)
                        {
                            string listName = ToolGrid.Columns[j].DataPropertyName.Substring(4).ToLower();

                            if (listName == nameToCheck)
                            {
                                XrefsList[i] = j;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the schema embedded in the assembly that defines TsToolXmlDataMgr before the data,
        /// so the defaults table gets typed columns. Without it, ReadXml would infer every column
        /// as string and the short and double casts below would fail. The defaults file is always
        /// read from TStore\Import under the folder of this module, and a missing file makes
        /// ReadXml throw.
        /// </summary>
        private void ApplyToolingDefaults()
        {
            Assembly xdmAssembly = Assembly.GetAssembly(new TsToolXmlDataMgr().GetType());
            Stream xsdStream = xdmAssembly.GetManifestResourceStream(XmlConstants.TX_EMBEDDED_SCHEMA_NAME);
            XmlData.ReadXmlSchema(xsdStream);
            
            string strExecutablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            string strDefaultsFilepath = strExecutablePath + @"\TStore\Import\PelvavelToolingDefaults.xml";
            XmlData.ReadXml(strDefaultsFilepath);

            // The schema names its table Tool, as the defaults file and the import use it.
            DataTable dt = XmlData.Tables["Tool"];

            int nToolCategoryCol = -1;
            int nDiameterCol = -1;
            // Maps each grid column to the defaults-table column whose name, with spaces removed,
            // equals the grid column's property name, or to -1 when none does.
            int[] nDefaultColXrefs = new int[ToolGrid.ColumnCount];

            for (int i = 0; i < ToolGrid.ColumnCount; i++)
            {
                nDefaultColXrefs[i] = -1;
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    string strColumnName = dt.Columns[j].ColumnName;
                    strColumnName = strColumnName.Replace(" ", "");
                    if (ToolGrid.Columns[i].DataPropertyName == strColumnName)
                    {
                        nDefaultColXrefs[i] = j;
                        break;
                    }
                }
            }

            for (int i = 0; i < ToolGrid.ColumnCount; i++)
            {
                if (ToolGrid.Columns[i].DataPropertyName == "ListToolCategory")
                {
                    nToolCategoryCol = i;
                }
                if (ToolGrid.Columns[i].DataPropertyName == "Diameter")
                {
                    nDiameterCol = i;
                }
            }

            // Defaults are applied only when the grid has both a ListToolCategory and a Diameter
            // column. Their mapped entries in nDefaultColXrefs are then used directly as indices,
            // so the defaults table must have both columns too.
            if ((nToolCategoryCol != -1) && (nDiameterCol != -1))
            {
                for (int i = 0; i < ToolGrid.RowCount; i++)
                {
                    // Category and diameter are read back through their text, so the cell may hold
                    // any numeric type here.
                    int nToolCategory = Int32.Parse(ToolGrid.Rows[i].Cells[nToolCategoryCol].Value.ToString());
                    double dblDiameter = Double.Parse(ToolGrid.Rows[i].Cells[nDiameterCol].Value.ToString());

                    IEnumerator enumDefaults = dt.Rows.GetEnumerator();
                    bool bFoundDefaults = false;

                    // Default rows are scanned in file order, and the first row with the same
                    // category whose diameter is at or below the tool's diameter wins. For
                    // example, with category-0 rows of diameter 20, 8 and 4 in that order, a
                    // category-0 tool of diameter 10 skips 20 and takes the row for 8. Listing
                    // rows by falling diameter therefore picks the largest threshold not above the
                    // tool.
                    while (enumDefaults.MoveNext())
                    {
                        object[] arrDefaultValues = ((DataRow)enumDefaults.Current).ItemArray;
                        // The cast needs the schema to type this column as short; any other type
                        // throws InvalidCastException.
                        int nDefaultToolCategory = (short)arrDefaultValues[nDefaultColXrefs[nToolCategoryCol]];
                        if (nDefaultToolCategory == nToolCategory)
                        {
                            double dblDefaultMaxDiameter = (double)arrDefaultValues[nDefaultColXrefs[nDiameterCol]];

                            if (dblDefaultMaxDiameter <= dblDiameter)
                            {
                                SetDefaultValues(nDefaultColXrefs, arrDefaultValues, i);
                                bFoundDefaults = true;
                                break;
                            }
                        }
                    }

                    // Each row without a matching default shows its own message box, so several
                    // unmatched tools give several dialogs.
                    if (!bFoundDefaults)
                    {
                        MessageBox.Show(Pelvavel.Properties.Resources.TSMZUI_NO_DEFAULTS_MATCH);
                    }
                }
            }
        }

        /// <summary>
        /// Fills one grid row from one defaults row, column by column. Every column with a default
        /// is first made read-only, and it becomes editable again only if a default is written into
        /// it, so values the source already set stay locked. A combo column is redirected to its
        /// List column, which holds the stored value; the combo itself is only recoloured and
        /// unlocked. This relies on each List column coming before its combo, as the column order
        /// in InitializeComponent gives, so the List pass has already set the flag and nSpecHigh.
        /// </summary>
        private void SetDefaultValues(int[] defaultColXrefs, object[] toolDefaults, int toolNum)
        {
            // Records, per column, whether this call wrote a default into it; only the List column
            // entries are read, later, when the linked combo is processed.
            int[] nSpecHigh = new int[ToolGrid.ColumnCount];

            for (int i = 0; i < ToolGrid.ColumnCount; i++)
            {
                int nDefaultColIndex = i;
                nSpecHigh[nDefaultColIndex] = -1;
                if (XrefsList[i] != -1)
                {
                    nDefaultColIndex = XrefsList[i];
                }
                if (defaultColXrefs[nDefaultColIndex] != -1)
                {
                    ToolGrid.Rows[toolNum].Cells[i].ReadOnly = true;
                    bool bAlreadySpecified = false;
                    bool bIsPseudoSpecified = true;

                    // With a flag column, the value counts as set when the flag holds a true bool.
                    // Without one, only a string default is checked, and any non-null grid value
                    // counts as set.
                    if (XrefsSpecified[nDefaultColIndex] != -1)
                    {
                        if ((ToolGrid.Rows[toolNum].Cells[XrefsSpecified[nDefaultColIndex]].Value is bool)
                            && ((bool)ToolGrid.Rows[toolNum].Cells[XrefsSpecified[nDefaultColIndex]].Value))
                        {
                            bAlreadySpecified = true;
                        }
                    }
                    else if ((toolDefaults[defaultColXrefs[nDefaultColIndex]] is string)
                        && ((string)ToolGrid.Rows[toolNum].Cells[nDefaultColIndex].Value != null))
                    {
                        bAlreadySpecified = true;
                        bIsPseudoSpecified = false;
                    }

                    // A DBNull default means the file leaves this field blank, so nothing is
                    // written and a plain column stays read-only.
                    if ((!bAlreadySpecified)
                        && (!(toolDefaults[defaultColXrefs[nDefaultColIndex]] is DBNull)))
                    {
                        // The default keeps its boxed table type, so each supported type is
                        // unboxed explicitly. Any other type only shows a message naming the type,
                        // and the colour, flag and unlock steps below still run.
                        if (toolDefaults[defaultColXrefs[nDefaultColIndex]] is short)
                        {
                            ToolGrid.Rows[toolNum].Cells[nDefaultColIndex].Value = (short)toolDefaults[defaultColXrefs[nDefaultColIndex]];
                        }
                        else if (toolDefaults[defaultColXrefs[nDefaultColIndex]] is int)
                        {
                            ToolGrid.Rows[toolNum].Cells[nDefaultColIndex].Value = (int)toolDefaults[defaultColXrefs[nDefaultColIndex]];
                        }
                        else if (toolDefaults[defaultColXrefs[nDefaultColIndex]] is double)
                        {
                            ToolGrid.Rows[toolNum].Cells[nDefaultColIndex].Value = (double)toolDefaults[defaultColXrefs[nDefaultColIndex]];
                        }
                        else if (toolDefaults[defaultColXrefs[nDefaultColIndex]] is string)
                        {
                            ToolGrid.Rows[toolNum].Cells[nDefaultColIndex].Value = (string)toolDefaults[defaultColXrefs[nDefaultColIndex]];
                        }
                        else if (toolDefaults[defaultColXrefs[nDefaultColIndex]] is bool)
                        {
                            ToolGrid.Rows[toolNum].Cells[nDefaultColIndex].Value = (bool)toolDefaults[defaultColXrefs[nDefaultColIndex]];
                        }
                        else
                        {
                            MessageBox.Show(Pelvavel.Properties.Resources.TSMZUI_TYPE_MISSING + toolDefaults[defaultColXrefs[nDefaultColIndex]].GetType().ToString());

                        }

                        // Style returns the cell's own style object, so setting BackColor on it
                        // recolours just this cell.
                        DataGridViewCellStyle style = ToolGrid.Rows[toolNum].Cells[nDefaultColIndex].Style;
                        style.BackColor = ColourFromDefaultFile;

                        if (bIsPseudoSpecified)
                        {
                            // Raising the flag makes the value count as set, which also stops the
                            // linked combo's pass from writing it a second time.
                            if (XrefsSpecified[nDefaultColIndex] != -1)
                            {
                                ToolGrid.Rows[toolNum].Cells[XrefsSpecified[nDefaultColIndex]].Value = true;
                            }
                        }
                        ToolGrid.Rows[toolNum].Cells[nDefaultColIndex].ReadOnly = false;
                        if (nSpecHigh[nDefaultColIndex] == -1)
                        {
                            nSpecHigh[nDefaultColIndex] = 1;
                        }
                    }

                    // A combo copies the outcome of its List column. It becomes Wheat and editable
                    // when a default was written there, White and editable when the file has no
                    // default, and otherwise stays read-only.
                    if (XrefsList[i] != -1)
                    {
                        if ((nSpecHigh[XrefsList[i]] == 1) || (toolDefaults[defaultColXrefs[nDefaultColIndex]] is DBNull))
                        {
                            DataGridViewCellStyle style = ToolGrid.Rows[toolNum].Cells[i].Style;
                            if (toolDefaults[defaultColXrefs[nDefaultColIndex]] is DBNull)
                            {
                                style.BackColor = ColourNormal;
                            }
                            else
                            {
                                style.BackColor = ColourFromDefaultFile;
                            }
                            ToolGrid.Rows[toolNum].Cells[i].ReadOnly = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the value of the selected cell with the lowest row index (the first one met on
        /// ties) into every selected cell. At least one cell must be selected; with none, reading
        /// Current throws. The writes do not touch Specified flags, List columns or colours.
        /// </summary>
        private void fillAllCellsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IEnumerator SelectedCells = ToolGrid.SelectedCells.GetEnumerator();
            SelectedCells.MoveNext();
            DataGridViewCell topCell = (DataGridViewCell)SelectedCells.Current;
            while (SelectedCells.MoveNext())
            {
                DataGridViewCell aCell = (DataGridViewCell)SelectedCells.Current;
                if (topCell.RowIndex > aCell.RowIndex)
                {
                    topCell = aCell;
                }
            }
            // Reset rewinds the same enumerator so the second pass visits the same selection.
            SelectedCells.Reset();
            while (SelectedCells.MoveNext())
            {
                DataGridViewCell aCell = (DataGridViewCell)SelectedCells.Current;
                aCell.Value = topCell.Value;
            }
        }

        /// <summary>
        /// Rebuilds the context menu on every opening, which removes the fixed fill items added in
        /// InitializeComponent. When all selected cells share a column, it lists each distinct
        /// value once as text; otherwise it shows one disabled hint. For example, Diameter cells
        /// holding 10, 12 and 10 give two items, "10" and "12". Each item's click goes to
        /// ToolStripMenuItem_Click, which parses the text back.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            bool bAllInSameColumn = true;
            contextMenuStrip1.Items.Clear();
            IEnumerator SelectedCells = ToolGrid.SelectedCells.GetEnumerator();
            SelectedCells.MoveNext();
            DataGridViewCell firstCell = (DataGridViewCell)SelectedCells.Current;
            while (SelectedCells.MoveNext())
            {
                DataGridViewCell aCell = (DataGridViewCell)SelectedCells.Current;
                if (aCell.ColumnIndex != firstCell.ColumnIndex)
                {
                    bAllInSameColumn = false;
                    break;
                }
            }
            if (bAllInSameColumn)
            {
                SelectedCells.Reset();
                while (SelectedCells.MoveNext())
                {
                    DataGridViewCell aCell = (DataGridViewCell)SelectedCells.Current;
                    // Booleans become the localized true/false resource texts so
                    // ToolStripMenuItem_Click can compare against the same text. Values of other
                    // types, including null, give an empty item.
                    string strVal = "";
                    if (aCell.Value is double)
                    {
                        strVal += (double)aCell.Value;
                    }
                    else if (aCell.Value is bool)
                    {
                        if ((bool)aCell.Value)
                        {
                            strVal = Pelvavel.Properties.Resources.TSMZUI_TRUE;
                        }
                        else
                        {
                            strVal = Pelvavel.Properties.Resources.TSMZUI_FALSE; 
                        }
                    }
                    else if ((aCell.Value is int) || (aCell.Value is long) || (aCell.Value is short))
                    {
                        strVal += aCell.Value;
                    }
                    else if (aCell.Value is string)
                    {
                        strVal += (string)aCell.Value;
                    }

                    // Duplicates are judged by displayed text, so two values that format the same
                    // share one item.
                    bool bDuplicate = false;
                    for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                    {
                        if (contextMenuStrip1.Items[i].Text == strVal)
                        {
                            bDuplicate = true;
                            break;
                        }
                    }
                    if (!bDuplicate)
                    {
                        ToolStripItem menuItem = contextMenuStrip1.Items.Add(strVal);
                        menuItem.Click += new EventHandler(this.ToolStripMenuItem_Click);
                    }

                }
            }
            else
            {
                ToolStripItem menuItem = contextMenuStrip1.Items.Add(Pelvavel.Properties.Resources.TSMZUI_FILL_MSG);
                menuItem.Enabled = false;
            }

        }

        /// <summary>
        /// Works like the top-most fill but takes the selected cell with the highest row index, the
        /// first one met on ties.
        /// </summary>
        private void fillAllAsBottommostToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IEnumerator SelectedCells = ToolGrid.SelectedCells.GetEnumerator();
            SelectedCells.MoveNext();
            DataGridViewCell bottomCell = (DataGridViewCell)SelectedCells.Current;
            while (SelectedCells.MoveNext())
            {
                DataGridViewCell aCell = (DataGridViewCell)SelectedCells.Current;
                if (bottomCell.RowIndex < aCell.RowIndex)
                {
                    bottomCell = aCell;
                }
            }
            SelectedCells.Reset();
            while (SelectedCells.MoveNext())
            {
                DataGridViewCell aCell = (DataGridViewCell)SelectedCells.Current;
                aCell.Value = bottomCell.Value;
            }
        }

        /// <summary>
        /// Copies the first cell the selection enumerator returns into every other selected cell.
        /// Which cell that is depends on the grid's selection order, not on row position.
        /// </summary>
        private void fillAllAsLastSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IEnumerator SelectedCells = ToolGrid.SelectedCells.GetEnumerator();
            SelectedCells.MoveNext();
            DataGridViewCell lastCell = (DataGridViewCell)SelectedCells.Current;
            while (SelectedCells.MoveNext())
            {
                DataGridViewCell aCell = (DataGridViewCell)SelectedCells.Current;
                aCell.Value = lastCell.Value;
            }
        }

        /// <summary>
        /// The loop keeps the last cell the enumerator returns and copies its value into every
        /// selected cell.
        /// </summary>
        private void asFirstSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IEnumerator SelectedCells = ToolGrid.SelectedCells.GetEnumerator();
            SelectedCells.MoveNext();
            DataGridViewCell firstCell = (DataGridViewCell)SelectedCells.Current;
            while (SelectedCells.MoveNext())
            {
                DataGridViewCell aCell = (DataGridViewCell)SelectedCells.Current;
                firstCell = aCell;
            }
            SelectedCells.Reset();
            while (SelectedCells.MoveNext())
            {
                DataGridViewCell aCell = (DataGridViewCell)SelectedCells.Current;
                aCell.Value = firstCell.Value;
            }
        }

        /// <summary>
        /// Applies a value picked from the rebuilt context menu to every selected cell, parsing the
        /// item text back into the cell's current type: double, bool via the true resource text,
        /// any integer via Int64.Parse, or plain text. A cell holding another type, such as null,
        /// keeps its value. When the old text differs from the new, the cell turns Cyan and its
        /// Specified flag is raised. Example: picking "12" for a cell holding the double 10 stores
        /// 12.0, colours it Cyan and raises its flag.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                ToolStripItem tsi = (ToolStripItem)sender;
                IEnumerator SelectedCells = ToolGrid.SelectedCells.GetEnumerator();
                string strNewValue = tsi.Text;
                while (SelectedCells.MoveNext())
                {
                    DataGridViewCell aCell = (DataGridViewCell)SelectedCells.Current;
                    string strOldValue = "";
                    if (aCell.Value is double)
                    {
                        strOldValue += aCell.Value;
                        aCell.Value = Double.Parse(strNewValue);
                    }
                    else if (aCell.Value is bool)
                    {
                        if ((bool)aCell.Value)
                        {
                            strOldValue = Pelvavel.Properties.Resources.TSMZUI_TRUE;
                        }
                        else
                        {
                            strOldValue = Pelvavel.Properties.Resources.TSMZUI_FALSE;
                        }
                        aCell.Value = (strNewValue == Pelvavel.Properties.Resources.TSMZUI_TRUE);
                    }
                    else if ((aCell.Value is int) || (aCell.Value is long) || (aCell.Value is short))
                    {
                        strOldValue += aCell.Value;
                        // Int64.Parse covers int, long and short cells alike, and the result is
                        // assigned as a long.
                        aCell.Value = Int64.Parse(strNewValue);
                    }
                    else if (aCell.Value is string)
                    {
                        strOldValue += aCell.Value;
                        aCell.Value = strNewValue;
                    }
                    if (strOldValue != strNewValue)
                    {
                        DataGridViewCellStyle style = aCell.Style;
                        style.BackColor = ColourChanged;
                        if (XrefsSpecified[aCell.ColumnIndex] != -1)
                        {
                            ToolGrid.Rows[aCell.RowIndex].Cells[XrefsSpecified[aCell.ColumnIndex]].Value = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the Description column and stores it in m_nDescriptionColumn, then runs the
        /// duplicate check for every row with an empty old value. Afterwards it moves the current
        /// cell to the first row found to share its description with another row.
        /// </summary>
        private void TestUniqueDescription()
        {
            // Find the description colunm

            int nFirstRowWithDuplicate = -1;

            for (int i = 0; i < ToolGrid.ColumnCount; i++)
            {
                if (ToolGrid.Columns[i].DataPropertyName == "Description")
                {
                    m_nDescriptionColumn = i;
                    break;
                }
            }

            for (int i = 0; i < ToolGrid.Rows.Count; i++)
            {
                if (SetColourUniqueDescriptionCell(i, (string)ToolGrid.Rows[i].Cells[m_nDescriptionColumn].Value, "") && (nFirstRowWithDuplicate == -1))
                {
                    nFirstRowWithDuplicate = i;
                }
            }

            if (nFirstRowWithDuplicate != -1)
            {
                ToolGrid.CurrentCell = ToolGrid.Rows[nFirstRowWithDuplicate].Cells[m_nDescriptionColumn];
            }

        }

        /// <summary>
        /// Recolours one row's description cell after its text changes from strOldCellValue to
        /// strCellValue, and returns whether another row shares the new text. The row's own colour
        /// is reset first. Other rows that held the old text are reset too, since they may have
        /// been Red only because of this row. Every row matching the new text turns Red along with
        /// this one. An empty new text turns this row Red without counting as a duplicate. Example:
        /// rows A and B both "X"; renaming B to "Y" resets A and leaves B at its reset colour.
        /// </summary>
        private bool SetColourUniqueDescriptionCell(int row, string strCellValue, string strOldCellValue)
        {
            bool bFindDuplicates = false;

            if (m_nDescriptionColumn != -1)
            {
                DataGridViewCellStyle style = ToolGrid.Rows[row].Cells[m_nDescriptionColumn].Style;
                // When SetSpecifiedColoringCell reports that it did not recolour the cell, White
                // is used instead.
                if (!SetSpecifiedColoringCell(row, m_nDescriptionColumn))
                {
                    style.BackColor = ColourNormal;
                }

                for (int i = 0; i < ToolGrid.Rows.Count; i++)
                {
                    if (row != i)
                    {
                        if (strOldCellValue == (string)ToolGrid.Rows[i].Cells[m_nDescriptionColumn].Value)
                        {
                            DataGridViewCellStyle style_i = ToolGrid.Rows[i].Cells[m_nDescriptionColumn].Style;
                            if (!SetSpecifiedColoringCell(i, m_nDescriptionColumn))
                            {
                                style_i.BackColor = ColourNormal;
                            }
                        }
                        if (strCellValue == (string)ToolGrid.Rows[i].Cells[m_nDescriptionColumn].Value)
                        {
                            DataGridViewCellStyle style_i = ToolGrid.Rows[row].Cells[m_nDescriptionColumn].Style;
                            style_i.BackColor = ColourError;
                            DataGridViewCellStyle style_ii = ToolGrid.Rows[i].Cells[m_nDescriptionColumn].Style;
                            style_ii.BackColor = ColourError;
                            bFindDuplicates = true;
                        }
                    }
                }
                if (strCellValue == "")
                {
                    DataGridViewCellStyle style_iii = ToolGrid.Rows[row].Cells[m_nDescriptionColumn].Style;
                    style_iii.BackColor = ColourError;
                }
            }

            return bFindDuplicates;
        }

        /// <summary>
        /// Runs when an edited cell's text is about to be converted, and compares the new text with
        /// the cell's current value as text. If they differ, it runs the description check and,
        /// unless that reports a duplicate, colours the edited cell Cyan. If they are equal, it
        /// restores the normal source colouring. The check always looks at the description column,
        /// whichever column is being edited. The handler leaves e.Value and ParsingApplied alone,
        /// so the grid still does its usual conversion afterwards.
        /// </summary>
        private void m_Grid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            string strNewValue = "";
            strNewValue += e.Value;
            m_strOldVal += ToolGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (m_strOldVal != strNewValue)
            {
                if (!SetColourUniqueDescriptionCell(e.RowIndex, strNewValue, m_strOldVal))
                {
                    DataGridViewCellStyle style = ToolGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style;
                    style.BackColor = ColourChanged;
                }
            }
            else
            {
                SetSpecifiedColoringCell(e.RowIndex, e.ColumnIndex);
            }

            m_strOldVal = "";
            // The flag is raised whether or not the text changed, so committing an unchanged edit
            // still marks the value as set.
            if (XrefsSpecified[e.ColumnIndex] != -1)
            {
                ToolGrid.Rows[e.RowIndex].Cells[XrefsSpecified[e.ColumnIndex]].Value = true;
            }

            // For a combo column, the chosen item's position is written to the hidden List column
            // and that column's flag is raised. For example, picking the third item of cbLSYMBOL
            // stores 2 in ListSymbol. Text that matches no item leaves the List column unchanged,
            // and the index is written as an int.
            if (XrefsList[e.ColumnIndex] != -1)
            {
                DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)ToolGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                for (int i = 0; i < cb.Items.Count; i++)
                {
                    if (strNewValue == cb.Items[i].ToString())
                    {
                        ToolGrid.Rows[e.RowIndex].Cells[XrefsList[e.ColumnIndex]].Value = i;

                        if (XrefsSpecified[XrefsList[e.ColumnIndex]] != -1)
                        {
                            ToolGrid.Rows[e.RowIndex].Cells[XrefsSpecified[XrefsList[e.ColumnIndex]]].Value = true;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handling DataError replaces the grid's default error dialog with a localized warning.
        /// </summary>
        private void ToolGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(Pelvavel.Properties.Resources.TSMZUI_MSG_INVALID_DATA_FORMAT, Pelvavel.Properties.Resources.TSMZUI_MSG_HEADER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Hides every column that some value column uses as its Specified flag. It also hides the
        /// cbLUNITS combo, since units are set for all rows through comboBoxUnits. Every column
        /// bound to a List property is hidden as well, since those raw positions are shown through
        /// the combos or the ToolCategory text.
        /// </summary>
        private void HideColumns()
        {
            for (int i = 0; i < XrefsSpecified.Length; i++)
            {
                if (XrefsSpecified[i] != -1)
                {
                    ToolGrid.Columns[XrefsSpecified[i]].Visible = false;
                    ToolGrid.Columns[XrefsSpecified[i]].MinimumWidth = 2;
                    ToolGrid.Columns[XrefsSpecified[i]].Width = 0;
                    ToolGrid.Columns[XrefsSpecified[i]].Resizable = DataGridViewTriState.False;
                }
            }

            for (int i = 0; i < ToolGrid.Columns.Count; i++)
            {
                if (ToolGrid.Columns[i].Name == "cbLUNITS")
                {
                    ToolGrid.Columns[i].Visible = false;
                    ToolGrid.Columns[i].MinimumWidth = 2;
                    ToolGrid.Columns[i].Width = 0;
                    ToolGrid.Columns[i].Resizable = DataGridViewTriState.False;
                }

                // The length check keeps Substring from throwing on property names shorter than
                // four characters, including the empty names of unbound columns.
                if ((ToolGrid.Columns[i].DataPropertyName.Length >= 4) && (ToolGrid.Columns[i].DataPropertyName.Substring(0, 4) == "List"))
                {
                    ToolGrid.Columns[i].Visible = false;
                    ToolGrid.Columns[i].MinimumWidth = 2;
                    ToolGrid.Columns[i].Width = 0;
                    ToolGrid.Columns[i].Resizable = DataGridViewTriState.False;
                }

            }
        }

        /// <summary>
        /// XrefsSpecified has one entry per column, so this visits every cell of every row.
        /// </summary>
        private void SetSpecifiedColoring()
        {
            for (int i = 0; i < ToolGrid.Rows.Count; i++)
            {
                for (int j = 0; j < XrefsSpecified.Length; j++)
                {
                    SetSpecifiedColoringCell(i, j);
                }
            }
        }

        /// <summary>
        /// Sets one cell's colour and read-only state from its Specified flag. A combo cell is
        /// judged by its List column and then copies that cell's state. With a flag, true turns the
        /// cell LightGoldenrodYellow and false turns a LightGoldenrodYellow cell White. Without a
        /// flag, a non-empty string becomes LightGoldenrodYellow if read-only, else White, and any
        /// non-string value becomes LightGoldenrodYellow. None of these branches replaces Wheat.
        /// Returns true when the flag or string branch set a colour.
        /// </summary>
        private bool SetSpecifiedColoringCell(int _row, int _col)
        {
            int nRow = _row;
            int nCol = _col;

            if (XrefsList[nCol] != -1)
            {
                nCol = XrefsList[nCol];
            }
            bool bChanged = false;
            DataGridViewCell aCell = ToolGrid.Rows[nRow].Cells[nCol];
            DataGridViewCellStyle style = aCell.Style;
            if (XrefsSpecified[nCol] == -1)
            {
                if (aCell.Value is string)
                {
                    if (((aCell.Value != null) && ((string)aCell.Value != ""))
                        && (style.BackColor != ColourFromDefaultFile))
                    {
                        if (aCell.ReadOnly)
                        {
                            style.BackColor = ColourFromSourceFile;
                        }
                        else
                        {
                            style.BackColor = ColourNormal;
                        }
                        bChanged = true;
                    }
                }
                else
                {
                    if (style.BackColor != ColourFromDefaultFile)
                    {
                        style.BackColor = ColourFromSourceFile;
                    }
                }
            }
            else
            {
                DataGridViewCell cell_x = ToolGrid.Rows[nRow].Cells[XrefsSpecified[nCol]];
                // The flag cell must hold a bool for this cast.
                if ((bool)cell_x.Value)
                {
                    if (style.BackColor != ColourFromDefaultFile)
                    {
                        style.BackColor = ColourFromSourceFile;
                        bChanged = true;
                    }
                }
                else
                {
                    if (style.BackColor == ColourFromSourceFile)
                    {
                        style.BackColor = ColourNormal;
                        bChanged = true;
                    }
                }
            }

            // A cell whose style colour was never set has BackColor Color.Empty, whose ToArgb is
            // 0. Such cells and White ones are made editable, and any cell still read-only is
            // forced to LightGoldenrodYellow so locked cells always look alike.
            if ((style.BackColor == ColourNormal) || (style.BackColor.ToArgb() == 0))
            {
                aCell.ReadOnly = false;
            }
            if (aCell.ReadOnly)
            {
                style.BackColor = ColourFromSourceFile;
            }
            // Uses the original column index so the combo, not its List column, receives the List
            // cell's state.
            if (XrefsList[_col] != -1)
            {
                DataGridViewCell cell_i = ToolGrid.Rows[nRow].Cells[_col];
                DataGridViewCellStyle style_i = cell_i.Style;
                cell_i.ReadOnly = aCell.ReadOnly;
                style_i.BackColor = style.BackColor;
            }
            return bChanged;
        }

        /// <summary>
        /// Delete or Backspace clears every selected editable cell to the empty value of its type:
        /// "" for text (including combo cells), false, 0 or 0.0. The value's Specified flag is
        /// lowered, a combo's List column is reset to 0 with its flag lowered, and the cell turns
        /// Cyan. Once the description column index is known, a cleared description goes through the
        /// duplicate check, and its empty text turns it Red. Read-only cells are skipped, and other
        /// keys do nothing.
        /// </summary>
        private void ToolGrid_KeyUp(object sender, KeyEventArgs eventArgs)
        {
            int keyValue = eventArgs.KeyValue;
            
            switch (keyValue)
            {
                case (int)Keys.Delete:
                case (int)Keys.Back:
                    {
                        for (int i = 0; i < ToolGrid.SelectedCells.Count; i++)
                        {
                            if (!ToolGrid.SelectedCells[i].ReadOnly)
                            {
                                int nCol = ToolGrid.SelectedCells[i].ColumnIndex;
                                int nRow = ToolGrid.SelectedCells[i].RowIndex;

                                if (ToolGrid.SelectedCells[i].Value is string)
                                {
                                    ToolGrid.SelectedCells[i].Value = "";
                                }
                                else if (ToolGrid.SelectedCells[i].Value is bool)
                                {
                                    ToolGrid.SelectedCells[i].Value = false;
                                }
                                else if (ToolGrid.SelectedCells[i].Value is int)
                                {
                                    ToolGrid.SelectedCells[i].Value = 0;
                                }
                                else if (ToolGrid.SelectedCells[i].Value is short)
                                {
                                    ToolGrid.SelectedCells[i].Value = 0;
                                }
                                else if (ToolGrid.SelectedCells[i].Value is double)
                                {
                                    ToolGrid.SelectedCells[i].Value = 0.0;
                                }
                                else
                                {
                                    MessageBox.Show(Pelvavel.Properties.Resources.TSMZUI_TYPE_MISSING + ToolGrid.SelectedCells[i].Value.GetType().ToString());
                                }

                                if (XrefsSpecified[nCol] != -1)
                                {
                                    ToolGrid.Rows[nRow].Cells[XrefsSpecified[nCol]].Value = false;
                                }

                                if (XrefsList[nCol] != -1)
                                {
                                    ToolGrid.Rows[nRow].Cells[XrefsList[nCol]].Value = 0;
                                    if (XrefsSpecified[XrefsList[nCol]] != -1)
                                    {
                                        ToolGrid.Rows[nRow].Cells[XrefsSpecified[XrefsList[nCol]]].Value = false;
                                    }
                                }

                                DataGridViewCell cell_i = ToolGrid.Rows[nRow].Cells[nCol];
                                DataGridViewCellStyle style_i = cell_i.Style;
                                style_i.BackColor = ColourChanged;
                                if (nCol == m_nDescriptionColumn)
                                {
                                    string strNewValue = "";
                                    strNewValue += ToolGrid.SelectedCells[i].Value;
                                    SetColourUniqueDescriptionCell(nRow, strNewValue, "");
                                }
                            }
                        }
                    }
                    return;


            }
        }

        /// <summary>
        /// Loads the localized item texts into each combo column in the order of the stored codes,
        /// since an item's position is the value kept in the List column: the third item of a combo
        /// stands for code 2. It then sets the units box from the first row, writes the read-only
        /// category text into the ToolCategory column, and selects each combo cell's item from its
        /// List value.
        /// </summary>
        private void FillListTypes()
        {
            // Indexed by the ListToolCategory value 0, 1 or 2.
            string[] toolCategory = { 
                        Pelvavel.Properties.Resources.TSMZUI_MILL, 
                        Pelvavel.Properties.Resources.TSMZUI_TURN, 
                        Pelvavel.Properties.Resources.TSMZUI_DRILL
                        };
            // One list for all sub-types: positions 0 to 7 hold the mill types, 8 to 15 the turn
            // types and 16 to 22 the hole types, matching the offsets added below.
            string[] toolSubType = {
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_ENDMILL,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_BULLNOSE,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_BALLNOSE,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_SLOTDRILL,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_TAPER,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_FACEMILL,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_T_SLOT,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_LOLLIPOP,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_TURN,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_BORE,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_I_GROOVE,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_E_GROOVE,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_I_PARTING,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_E_PARTING,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_I_THREAD,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_E_THREAD,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_DRILL,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_REAM,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_TAP,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_HOLE_BORE,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_COUNTERSINK,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_CENTRE_DRILL,
                        Pelvavel.Properties.Resources.TSMZUI_SUBTYPE_SPOT_DRILL
                        };

            cbLANGLESTORED.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_ANGLE_STORED0);
            cbLANGLESTORED.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_ANGLE_STORED1);

            cbLGAUGEPOINT.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_GAUGE_POINT0);
            cbLGAUGEPOINT.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_GAUGE_POINT1);
            cbLGAUGEPOINT.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_GAUGE_POINT2);

            cbLHANDOFTHREAD.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_HAND_THREAD0);
            cbLHANDOFTHREAD.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_HAND_THREAD1);

            cbLHANDOFTOOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_HAND_OF_THE_TOOL0);
            cbLHANDOFTOOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_HAND_OF_THE_TOOL1);
            cbLHANDOFTOOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_HAND_OF_THE_TOOL2);

            cbLINSERTSIZESTORED.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_INSERT_SIZE_STORED0);
            cbLINSERTSIZESTORED.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_INSERT_SIZE_STORED1);


            cbLMACHININGMODE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_MACHINING_MODE0);
            cbLMACHININGMODE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_MACHINING_MODE1);

            // The units texts go into both the hidden cbLUNITS combo and the visible comboBoxUnits
            // in the same order, so a selected index equals the stored units code.
            cbLUNITS.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_MEASUREMENT_UNITS0);
            cbLUNITS.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_MEASUREMENT_UNITS1);
            comboBoxUnits.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_MEASUREMENT_UNITS0);
            comboBoxUnits.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_MEASUREMENT_UNITS1);
            labelUnits.Text = Pelvavel.Properties.Resources.TSMZUI_LABEL_UNITS;

            cbLSPINDLEDIR.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SPINDLE_DIRECTION0);
            cbLSPINDLEDIR.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SPINDLE_DIRECTION1);

            cbLSTYLE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_STYLE0);
            cbLSTYLE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_STYLE1);

            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL0);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL1);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL2);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL3);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL4);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL5);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL6);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL7);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL8);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL9);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL10);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL11);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL12);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL13);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL14);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL15);
            cbLSYMBOL.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_SYMBOL16);

            cbLTAPERPARAMDERIVED.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_TAPER_PARAM_DERIVED0);
            cbLTAPERPARAMDERIVED.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_TAPER_PARAM_DERIVED1);
            cbLTAPERPARAMDERIVED.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_TAPER_PARAM_DERIVED2);
            cbLTAPERPARAMDERIVED.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_TAPER_PARAM_DERIVED3);

            cbLTHREADSTORED.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_THREAD_STORED0);
            cbLTHREADSTORED.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_THREAD_STORED1);

            cbLTOOLLOCATION.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_TOOL_LOCATION0);
            cbLTOOLLOCATION.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_TOOL_LOCATION1);
            cbLTOOLLOCATION.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_TOOL_LOCATION2);

            cbLWIPERSTYLE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_WIPER_STYLE0);
            cbLWIPERSTYLE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_WIPER_STYLE1);
            cbLWIPERSTYLE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_WIPER_STYLE2);
            cbLWIPERSTYLE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_WIPER_STYLE3);
            cbLWIPERSTYLE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_WIPER_STYLE4);
            cbLWIPERSTYLE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_WIPER_STYLE5);
            cbLWIPERSTYLE.Items.Add(Pelvavel.Properties.Resources.TSMZUI_COMBO_WIPER_STYLE6);

            int nToolCategoryCol = -1;
            int nToolCategoryVisibleCol = -1;
            int nToolTypeMillCol = -1;
            int nToolTypeTurnCol = -1;
            int nToolTypeHoleCol = -1;

            for (int i = 0; i < ToolGrid.ColumnCount; i++)
            {
                if (ToolGrid.Columns[i].DataPropertyName == "ListToolCategory")
                {
                    nToolCategoryCol = i;
                }
                if (ToolGrid.Columns[i].Name == "ToolCategory")
                {
                    nToolCategoryVisibleCol = i;
                }
                if (ToolGrid.Columns[i].DataPropertyName == "ListToolTypeMill")
                {
                    nToolTypeMillCol = i;
                }
                if (ToolGrid.Columns[i].DataPropertyName == "ListToolTypeTurn")
                {
                    nToolTypeTurnCol = i;
                }
                if (ToolGrid.Columns[i].DataPropertyName == "ListToolTypeHole")
                {
                    nToolTypeHoleCol = i;
                }
                if (ToolGrid.Columns[i].DataPropertyName == "ListUnits")
                {
                    // The units box shows the first row's ListUnits value, which must be a short
                    // and is used as an item index; the grid needs at least one row here.
                    comboBoxUnits.Text = (string)comboBoxUnits.Items[(int)(short)ToolGrid.Rows[0].Cells[i].Value];
                }
            }

            // Set Tool Category in visible column
            if ((nToolCategoryCol != -1) && (nToolCategoryVisibleCol != -1))
            {
                for (int i = 0; i < ToolGrid.Rows.Count; i++)
                {
                    int nToolCategory = Int16.Parse(ToolGrid.Rows[i].Cells[nToolCategoryCol].Value.ToString());
                    int nToolType = 0;

                    // The offsets turn the per-category type into a position in toolSubType. For
                    // example, category 1 with ListToolTypeTurn 2 gives 2 + 8 = 10, the
                    // TSMZUI_SUBTYPE_I_GROOVE text, shown after the turn text and " - ".
                    switch (nToolCategory)
                    {
                        case 0:
                            nToolType = Int16.Parse(ToolGrid.Rows[i].Cells[nToolTypeMillCol].Value.ToString());
                            break;
                        case 1:
                            nToolType = Int16.Parse(ToolGrid.Rows[i].Cells[nToolTypeTurnCol].Value.ToString());
                            nToolType += 8;
                            break;
                        case 2:
                            nToolType = Int16.Parse(ToolGrid.Rows[i].Cells[nToolTypeHoleCol].Value.ToString());
                            nToolType += 16;
                            break;
                    }

                    ToolGrid.Rows[i].Cells[nToolCategoryVisibleCol].Value = toolCategory[nToolCategory] + " - " + toolSubType[nToolType];
                    ToolGrid.Rows[i].Cells[nToolCategoryVisibleCol].ReadOnly = true;
                }
            }

            // Selects each combo cell's item from its List value. Only values stored as short that
            // fall inside the item list are shown; other cells are left as they are.
            for (int i = 0; i < ToolGrid.ColumnCount; i++)
            {
                if (XrefsList[i] != -1)
                {
                    for (int j = 0; j < ToolGrid.RowCount; j++)
                    {
                        int nListValue = -1;
                        if (ToolGrid.Rows[j].Cells[XrefsList[i]].Value is short)
                        {
                            nListValue = (short)ToolGrid.Rows[j].Cells[XrefsList[i]].Value;
                        }
                        if (nListValue != -1)
                        {
                            DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)ToolGrid.Rows[j].Cells[i];
                            if (cb.Items.Count > nListValue)
                            {
                                cb.Value = cb.Items[nListValue];
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// When focus leaves the units box, its selected index is written as the ListUnits value of
        /// every row, and each row's flag is raised when a flag column exists. With nothing
        /// selected, the index is -1 and that is what gets written. The hidden cbLUNITS combo is
        /// not updated here.
        /// </summary>
        private void comboBoxUnits_Leave(object sender, EventArgs e)
        {
            int nUnitsCol = -1;
            for (int i = 0; i < ToolGrid.ColumnCount; i++)
            {
                if (ToolGrid.Columns[i].DataPropertyName == "ListUnits")
                {
                    nUnitsCol = i;
                    break;
                }
            }

            if (nUnitsCol != -1)
            {
                if (XrefsSpecified[nUnitsCol] != -1)
                {
                    for (int i = 0; i < ToolGrid.RowCount; i++)
                    {
                        ToolGrid.Rows[i].Cells[nUnitsCol].Value = comboBoxUnits.SelectedIndex;
                        ToolGrid.Rows[i].Cells[XrefsSpecified[nUnitsCol]].Value = true;
                    }
                }
                else
                {
                    for (int i = 0; i < ToolGrid.RowCount; i++)
                    {
                        ToolGrid.Rows[i].Cells[nUnitsCol].Value = comboBoxUnits.SelectedIndex;
                    }
                }
            }
        }
    }
}
