/*
 * Shows, for one turret, the tools a machining sequence uses from the current toolkit, and lets
 * the user edit, renumber and prune their mountings. Refresh fills ToolsInstructions with the
 * sequence's toolchange instructions for this turret, and GetSequenceTools matches them to toolkit
 * mountings by tool description. wmtDtg_Filter can widen the list to every mounting on the turret
 * and narrow it by filter text. Each edit path recomputes the broken-mounting flags from lists
 * held by the hosting ReviewToolkitWindow, then calls CheckForDuplicatedTurretPositions to update
 * HasDuplicatedPositions. CurrentSequence must be set before Refresh or BelongsToTurret run, and
 * ToolsInstructions stays empty until Refresh has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media;
using RalmeVia;
using MidaTra;
using MidaTra.Obtavex;
using ValriRix;
using DALNETRA;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using PDINet;

namespace ToolkitManager
{
    public partial class ucTurretTools : UserControl
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(ucTurretTools),
            new FrameworkPropertyMetadata(Properties.Resources.REVIEW_TOOLKIT_TURRET,
            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
            FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Refresh and wmtDtg_Filter replace this as a whole ToolkitTool array, and
        /// CheckForDuplicatedTurretPositions casts it back to ToolkitTool[], so any other assigned
        /// value must also be such an array.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ucTurretTools),
            new FrameworkPropertyMetadata(null,
            FrameworkPropertyMetadataOptions.AffectsParentMeasure |
            FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty CurrentToolkitProperty =
            DependencyProperty.Register("CurrentToolkit", typeof(Job),
                typeof(ucTurretTools), new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                    FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty CurrentSequenceProperty =
            DependencyProperty.Register("CurrentSequence", typeof(MachiningSequence),
                typeof(ucTurretTools), new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                    FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// CheckForDuplicatedTurretPositions resets and recomputes this, and it stays false while
        /// TsInterop.CheckTurretPositions is off.
        /// </summary>
        public static readonly DependencyProperty HasDuplicatedPositionsProperty =
            DependencyProperty.Register("HasDuplicatedPositions", typeof(bool),
                typeof(ucTurretTools), new FrameworkPropertyMetadata(false,
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                    FrameworkPropertyMetadataOptions.AffectsRender));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// A plain CLR property, so it cannot be bound. It picks the toolchange instructions and
        /// mountings shown and which saved column widths TurretTools_Loaded binds.
        /// </summary>
        public TurretID Turret { get; set; }

        public MachiningSequence CurrentSequence
        {
            get { return (MachiningSequence)GetValue(CurrentSequenceProperty); }
            set { SetValue(CurrentSequenceProperty, value); }
        }

        public Job CurrentToolkit
        {
            get { return (Job)GetValue(CurrentToolkitProperty); }
            set { SetValue(CurrentToolkitProperty, value); }
        }

        public bool HasDuplicatedPositions
        {
            get { return (bool)GetValue(HasDuplicatedPositionsProperty); }
            set { SetValue(HasDuplicatedPositionsProperty, value); }
        }

        /// <summary>
        /// Holds this turret's toolchange instructions in sequence order. A tool's index here
        /// becomes its InstructionID, so sorting by InstructionID follows the order of the
        /// sequence.
        /// </summary>
        List<ToolchangeInstruction> ToolsInstructions = new List<ToolchangeInstruction>();

        /// <summary>
        /// One shared snapshot, overwritten at the start of each edit, so CellEditEnding can roll
        /// back a mounting whose Save fails.
        /// </summary>
        Mounting MountingBeforeEditing = new Mounting();

        public ucTurretTools()
        {
            InitializeComponent();
        }

        private void dtgTools_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Takes the selected row rather than the row being edited. With no selection, the
            // snapshot keeps its previous contents.
            ToolkitTool T = (ToolkitTool)dtgTools.SelectedItem;

            if (T != null)
                MountingBeforeEditing.Copy(T.Mounting);
        }

        private void dtgTools_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Cancelled edits change nothing, so there is nothing to save or recheck.
            if (e.EditAction != DataGridEditAction.Commit)
                return;

            ToolkitTool T = (ToolkitTool)e.EditingElement.DataContext;
            int position;

            // Text that is not an integer, such as "12a", fails the parse, and the commit is
            // cancelled before the mounting is touched.
            if (!int.TryParse(((TextBox)e.EditingElement).Text, out position))
            {
                e.Cancel = true;
                return;
            }

            if (T != null)
            {
                T.Mounting.TurretPosition = position;

                string Error;

                // If Save fails, the error is shown and the mounting is restored from the
                // snapshot. Either way, the flag and duplicate checks below run on the resulting
                // position.
                if (!T.Mounting.Save(out Error))
                {
                    ((IMetroDialog)Window.GetWindow(this)).ShowMetroSimpleMessageDialog(Error, MetroSimpleMessageDialog_ButtonsType.Ok, null, null);
                    T.Mounting.Copy(MountingBeforeEditing);
                }

                RemoveBrokenMountingIndication(T);
                CheckForDuplicatedTurretPositions();
            }
        }

        private void imbAutoRenumberTools_Click()
        {
            if (CurrentToolkit == null)
                return;

            // ExtraTools holds the sequence tools whose setup is not valid. Positions lists the
            // turret positions already held by valid mountings on this turret, and Renumber
            // receives both.
            Mounting[] ExtraTools = ItemsSource.Cast<ToolkitTool>().Where(t => t.UsedInSequence && !t.Mounting.IsToolSetupValid).Select(t => t.Mounting).ToArray();
            List<int> Positions = CurrentToolkit.Mountings.Where(m => m.IsToolSetupValid && BelongsToTurret(m)).Select(m => m.TurretPosition.Value).ToList();

            string Error;

            if (!Mounting.Renumber(ExtraTools, Positions, out Error))
            {
                ((IMetroDialog)Window.GetWindow(this)).ShowMetroSimpleMessageDialog(Error, MetroSimpleMessageDialog_ButtonsType.Ok, null, null);
            }

            // Runs even when Renumber reports an error, so every used tool's flag matches its
            // current mounting.
            foreach (ToolkitTool T in ItemsSource.Cast<ToolkitTool>().Where(t => t.UsedInSequence))
            {
                RemoveBrokenMountingIndication(T);
            }

            CheckForDuplicatedTurretPositions();
        }

        public void EditTool(ToolkitTool tool, bool toolkit)
        {
            // Only mountings with a positive ID go to the external editor. A true result means the
            // record was edited, so the mounting is reloaded and positions are rechecked.
            if (tool != null && tool.Mounting.ID > 0)
            {
                // The toolkit argument is true from the mounting and double-click paths and false
                // from the tool-edit path.
                if(TStoreInterop.EditToolRecord((uint)tool.Mounting.ID, toolkit))
                {
                    tool.Mounting.Refresh();
                    tool.Edited = true;
                    CheckForDuplicatedTurretPositions();
                }
            }
        }

        private void imbRemoveUnusedTools_Click()
        {
            if (CurrentToolkit == null)
                return;

            int[] ObsoleteToolsIDs;
            int[] OtherToolkitsToolsIDs;

            // After the toolkit update, the mountings are reloaded and the list is rebuilt.
            // Passing true makes the rebuild honour the checkbox and filter text.
            Methods.UpdateToolkit(CurrentToolkit.Name, false, true, out ObsoleteToolsIDs, out OtherToolkitsToolsIDs, true);

            CurrentToolkit.RefreshMountings();

            wmtDtg_Filter(true);

            CheckForDuplicatedTurretPositions();
        }

        public void Refresh()
        {
            // Instructions carry PDINet turrets, so this control's TurretID is converted before
            // comparing.
            PDINet.Turret uiTurret = Mounting.TurretIDToPDITurret(Turret);

            ToolsInstructions = CurrentSequence.Instructions.Where(i => i.Type == InstructionType.Toolchange && i.Turret == uiTurret).Select(i => new ToolchangeInstruction(i)).ToList();
            // Sorting by InstructionID puts tools in first-use order. This path ignores the
            // checkbox and filter text.
            ItemsSource = GetSequenceTools().OrderBy(t => t.InstructionID).ToArray();

            CheckForDuplicatedTurretPositions();
        }

        /// <summary>
        /// Each named toolchange is matched, case-insensitively, to the first mounting with that
        /// description, and a tool already added is skipped. For example, toolchanges "T1", "t1",
        /// "T2" give two tools with InstructionID 0 and 2.
        /// </summary>
        private ToolkitTool[] GetSequenceTools()
        {
            // With no toolkit, an empty array is returned.
            if (CurrentToolkit == null)
                return new ToolkitTool[0];

            List<ToolkitTool> tools = new List<ToolkitTool>();
            ReviewToolkitWindow RTW = (ReviewToolkitWindow)Window.GetWindow(this);

            foreach (ToolchangeInstruction toolchange in ToolsInstructions)
            {
                if (!string.IsNullOrWhiteSpace(toolchange.ToolName))
                {
                    Mounting ToolchangeMounting = CurrentToolkit.Mountings.Where(m => m.Tool.Description.ToLower() == toolchange.ToolName.ToLower()).FirstOrDefault();

                    if (ToolchangeMounting != null && tools.Where(t => t.Mounting.Tool.Description.ToLower() == ToolchangeMounting.Tool.Description.ToLower()).Count() == 0)
                    {
                        ToolkitTool tool = new ToolkitTool();
                        tool.Mounting = ToolchangeMounting;
                        tool.InstructionID = ToolsInstructions.IndexOf(toolchange);

                        tool.NonMidaniaTool = IsToolBroken(tool);
                        tool.NonToolkitTool = IsMountingBroken(tool);

                        tools.Add(tool);
                    }
                }
            }

            return tools.ToArray();
        }

        private void wmtDtg_Filter(bool filter)
        {
            if (filter)
            {
                List<ToolkitTool> tools = new List<ToolkitTool>();
                ReviewToolkitWindow RTW = (ReviewToolkitWindow)Window.GetWindow(this);

                // Only a checked box counts; unchecked or indeterminate falls back to the sequence
                // tools.
                if (chkShowToolkitTools.IsChecked == true && CurrentToolkit != null)
                {
                    foreach (Mounting mounting in CurrentToolkit.Mountings.Where(m => BelongsToTurret(m)))
                    {
                        ToolkitTool tool = new ToolkitTool();
                        tool.Mounting = mounting;
                        // True when any of this turret's toolchanges names the mounting's tool,
                        // compared case-insensitively.
                        tool.UsedInSequence = ToolsInstructions.Where(t => !string.IsNullOrWhiteSpace(t.ToolName) && t.ToolName.ToLower() == mounting.Tool.Description.ToLower()).Count() > 0; ;
                        // This is the index of the first matching toolchange. FirstOrDefault
                        // yields 0 for unused tools, but the sort below still places every used
                        // tool first.
                        tool.InstructionID = ToolsInstructions.Where(t => !string.IsNullOrWhiteSpace(t.ToolName) && t.ToolName.ToLower() == mounting.Tool.Description.ToLower()).Select(t => ToolsInstructions.IndexOf(t)).FirstOrDefault();

                        // Both checks return false for unused tools, so UsedInSequence must be set
                        // before these calls.
                        tool.NonMidaniaTool = IsToolBroken(tool);
                        tool.NonToolkitTool = IsMountingBroken(tool);

                        tools.Add(tool);
                    }
                }
                else
                {
                    tools.AddRange(GetSequenceTools());
                }

                if (!string.IsNullOrWhiteSpace(wmtDtg.FilterString))
                {
                    // Filtering acts only on the tool description, through the regex RegexUtils
                    // builds from the filter text.
                    Regex regex = RegexUtils.CreateGlobalPatternRegex(wmtDtg.FilterString);

                    tools = tools.Where(t => regex.IsMatch(t.Mounting.Tool.Description)).ToList();
                }

                // Used tools come first, each group ordered by InstructionID.
                ItemsSource = tools.OrderByDescending(t => t.UsedInSequence).ThenBy(t => t.InstructionID).ToArray();

                CheckForDuplicatedTurretPositions();
            }
            else
            {
                // Passing false rebuilds the plain sequence list without filter text.
                Refresh();
            }
        }

        private bool BelongsToTurret(Mounting mounting)
        {
            // When the sequence has no second turret, no lower turret and no Stub2, its one turret
            // holds every mounting; the per-turret test below applies only otherwise.
            if (!(CurrentSequence.HasTurret(PDINet.Turret.UPPER_2) || CurrentSequence.HasTurret(PDINet.Turret.LOWER) || CurrentSequence.HasTurret(PDINet.Turret.Stub2)))
                return true;

            // In a multi-turret sequence, a mounting with no turret belongs to the upper control,
            // and the upper control also takes mountings marked Both. Any other control needs an
            // exact match, so a Both mounting is not shown on the Lower control.
            if (mounting.Turret == null)
                return Turret == TurretID.Upper;
            else if (Turret == TurretID.Upper)
                return mounting.Turret == TurretID.Both || mounting.Turret == TurretID.Upper;
            else
                return mounting.Turret == Turret;
        }

        /// <summary>
        /// Column widths are bound two-way to saved settings, with one pair for Upper or Both and
        /// another for Lower. Other turret values keep the XAML widths.
        /// </summary>
        private void TurretTools_Loaded(object sender, RoutedEventArgs e)
        {
            if (Turret == TurretID.Upper || Turret == TurretID.Both)
            {
                BindingOperations.SetBinding(ToolColumn, DataGridColumn.WidthProperty, new Binding("UpperTurretToolColumnWidth") { Source = Properties.ReviewToolkit.Default, Mode = BindingMode.TwoWay });
                BindingOperations.SetBinding(PositionColumn, DataGridColumn.WidthProperty, new Binding("UpperTurretPositionColumnWidth") { Source = Properties.ReviewToolkit.Default, Mode = BindingMode.TwoWay });
            }
            else if (Turret == TurretID.Lower)
            {
                BindingOperations.SetBinding(ToolColumn, DataGridColumn.WidthProperty, new Binding("LowerTurretToolColumnWidth") { Source = Properties.ReviewToolkit.Default, Mode = BindingMode.TwoWay });
                BindingOperations.SetBinding(PositionColumn, DataGridColumn.WidthProperty, new Binding("LowerTurretPositionColumnWidth") { Source = Properties.ReviewToolkit.Default, Mode = BindingMode.TwoWay });
            }
        }

        private void imb_Click()
        {
            // Toggles the checkbox while leaving an indeterminate (null) state unchanged.
            chkShowToolkitTools.IsChecked = chkShowToolkitTools.IsChecked != null ? !chkShowToolkitTools.IsChecked : null;
        }

        private void dtgTools_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Walks up the visual tree from the clicked element to its cell. It ends at null when
            // the click was outside any cell.
            DependencyObject originalSource = (DependencyObject)e.OriginalSource;

            while ((originalSource != null) && !(originalSource is DataGridCell))
                originalSource = VisualTreeHelper.GetParent(originalSource);

            if (originalSource == null)
                return;

            // Only read-only cells open the editor here; double-clicks on editable cells are not
            // handled by this method.
            if (originalSource is DataGridCell && ((DataGridCell)originalSource).IsReadOnly)
            {
                ToolkitTool SelectedTool = (ToolkitTool)dtgTools.SelectedItem;

                if (SelectedTool.UsedInSequence)
                {
                    EditTool(SelectedTool, true);
                    RemoveBrokenMountingIndication(SelectedTool);
                }
            }
        }

        private void imbEditMounting_Click()
        {
            ToolkitTool SelectedTool = (ToolkitTool)dtgTools.SelectedItem;

            if (SelectedTool == null)
                return;

            EditTool(SelectedTool, true);

            RemoveBrokenMountingIndication(SelectedTool);
        }

        private void imbEditTool_Click()
        {
            ToolkitTool SelectedTool = (ToolkitTool)dtgTools.SelectedItem;

            if (SelectedTool == null)
                return;

            EditTool(SelectedTool, false);

            ReviewToolkitWindow RTW = (ReviewToolkitWindow)Window.GetWindow(this);

            // Writes 0 over the first slot holding this mounting ID in the window's list, so the
            // ID no longer counts as listed. The flag is then recomputed from this state.
            if (RTW != null && RTW.NonMidaniaToolsMountings.Contains(SelectedTool.Mounting.ID))
                RTW.NonMidaniaToolsMountings[RTW.NonMidaniaToolsMountings.ToList().IndexOf(SelectedTool.Mounting.ID)] = 0;
            SelectedTool.NonMidaniaTool = IsToolBroken(SelectedTool);
        }

        /// <summary>
        /// A tool is flagged only if the sequence uses it and its mounting ID is in the window's
        /// NonMidaniaToolsMountings. The window lookup assumes the control is hosted in a
        /// ReviewToolkitWindow.
        /// </summary>
        private bool IsToolBroken(ToolkitTool tool)
        {
            if (!tool.UsedInSequence)
                return false;

            ReviewToolkitWindow RTW = (ReviewToolkitWindow)Window.GetWindow(this);
            bool nonMidaniaTool = false;

            nonMidaniaTool = RTW.NonMidaniaToolsMountings.Contains(tool.Mounting.ID);

            return nonMidaniaTool;
        }

        /// <summary>
        /// A used tool is flagged when its ID is listed, its setup is invalid, or all three gauges
        /// are null or zero. Cut data is queried only when none of those already apply.
        /// </summary>
        private bool IsMountingBroken(ToolkitTool tool)
        {
            if (!tool.UsedInSequence)
                return false;

            ReviewToolkitWindow RTW = (ReviewToolkitWindow)Window.GetWindow(this);

            bool nonToolkitTool = false;

            nonToolkitTool |= RTW.NonToolkitToolsMountings.Contains(tool.Mounting.ID);
            nonToolkitTool |= !tool.Mounting.IsToolSetupValid;
            // For example, GaugeX 0, GaugeY null and GaugeZ 0 flag the mounting, while GaugeZ 5
            // does not trip this test.
            nonToolkitTool |= (tool.Mounting.GaugeX == null || tool.Mounting.GaugeX == 0) && (tool.Mounting.GaugeY == null || tool.Mounting.GaugeY == 0) && (tool.Mounting.GaugeZ == null || tool.Mounting.GaugeZ == 0);

            if (!nonToolkitTool)
                nonToolkitTool = !tool.Mounting.IsThereCutData();

            return nonToolkitTool;
        }

        private void RemoveBrokenMountingIndication(ToolkitTool tool)
        {
            ReviewToolkitWindow RTW = (ReviewToolkitWindow)Window.GetWindow(this);

            // Same 0-clearing as for midania entries; the flag is then recomputed from the
            // remaining conditions.
            if (RTW != null && RTW.NonToolkitToolsMountings.Contains(tool.Mounting.ID))
                RTW.NonToolkitToolsMountings[RTW.NonToolkitToolsMountings.ToList().IndexOf(tool.Mounting.ID)] = 0;
            // Recomputed after the clearing, so invalid setup, zero gauges or missing cut data can
            // still set the flag.
            tool.NonToolkitTool = IsMountingBroken(tool);
        }

        private void CheckForDuplicatedTurretPositions()
        {
            // Reset first, so a disabled check or an empty list leaves the flag false.
            HasDuplicatedPositions = false;

            if (!TsInterop.CheckTurretPositions)
                return;

            // check that no 2 tools have the same position -----------------------------------

            foreach (ToolkitTool tool in ItemsSource)
            {
                // Only tools with a valid setup are compared, but each is compared against every
                // other row. For example, two valid tools both at position 3 set the flag.
                if (tool.Mounting.IsToolSetupValid)
                {
                    // The value is overwritten for each valid tool, and the break keeps the first
                    // true result.
                    HasDuplicatedPositions = ((ToolkitTool[])ItemsSource).Where(t => t != tool && t.Mounting.TurretPosition == tool.Mounting.TurretPosition).Count() > 0;

                    if (HasDuplicatedPositions)
                        break;
                }
            }
        }
    }
}
