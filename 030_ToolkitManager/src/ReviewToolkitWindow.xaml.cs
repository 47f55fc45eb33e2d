/*
 * Window that reviews the active machining sequence against the toolkit job it names, and shows
 * one data grid for each turret the sequence uses. InitDialog must run before the window loads. It
 * starts the host command, loads the sequence and toolkit into dependency properties and refreshes
 * toolkit data and instructions. It returns false after finishing the command when either the
 * sequence or the toolkit is missing. Loading checks the database connection and warns about
 * non-associative tool changes. Either close button ends the command through the Closed handler;
 * one of them also regenerates the sequence.
 */
using MahApps.Metro.Controls;
using ToolkitManager.Properties;
using PDINet;
using System;
using System.Collections.Generic;
using System.Linq;
using WPFLoader;
using DALNETRA;
using RalmeVia;
using MidaTra;
using MidaTra.Obtavex;
using ValriRix;
using System.Windows;
using System.Windows.Controls;

namespace ToolkitManager
{
    /// <summary>
    /// Lógica de interacción para ReviewToolkitWindow.xaml
    /// </summary>
    public partial class ReviewToolkitWindow : MetroWindow, IObtavexDialog, IMetroDialog
    {
        public bool ObtavexChild { get; set; }

        /// <summary>
        /// Registered with AffectsParentMeasure and AffectsRender, so setting a new toolkit
        /// invalidates the parent's measure and this window's rendering.
        /// </summary>
        public static readonly DependencyProperty CurrentToolkitProperty =
            DependencyProperty.Register("CurrentToolkit", typeof(Job), typeof(ReviewToolkitWindow),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public Job CurrentToolkit
        {
            get { return (Job)GetValue(CurrentToolkitProperty); }
            set { SetValue(CurrentToolkitProperty, value); }
        }

        public static readonly DependencyProperty CurrentSequenceProperty =
            DependencyProperty.Register("CurrentSequence", typeof(MachiningSequence), typeof(ReviewToolkitWindow),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public MachiningSequence CurrentSequence
        {
            get { return (MachiningSequence)GetValue(CurrentSequenceProperty); }
            set { SetValue(CurrentSequenceProperty, value); }
        }

        /// <summary>
        /// Filled through the out parameters of Methods.UpdateToolkit in InitDialog; it stays null
        /// until that call runs.
        /// </summary>
        private int[] nonMidaniaToolsMountings;

        public int[] NonMidaniaToolsMountings
        {
            get { return nonMidaniaToolsMountings; }
            set { nonMidaniaToolsMountings = value; }
        }

        private int[] nonToolkitToolsMountings;

        public int[] NonToolkitToolsMountings
        {
            get { return nonToolkitToolsMountings; }
            set { nonToolkitToolsMountings = value; }
        }

        private List<ToolchangeInstruction> ToolsInstructions = new List<ToolchangeInstruction>();

        public ReviewToolkitWindow()
        {
            // Runs before InitializeComponent, so the language is configured before the XAML
            // content is built.
            ValriRix.LanguageUtils.ConfigureLanguage();
            InitializeComponent();
        }

        public bool InitDialog()
        {
            // From here, every path that returns false calls CommandFinish first, so a started
            // command is never left open when the dialog is refused.
            IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.ReviewToolkit);
            if (!MachiningSequence.HasSequence())
            {
                PDI.Message_Box(ToolkitManager.Properties.Resources.REVIEW_TOOLKIT_SEQUENCE_ERROR, "", 0U);
                IntfaceInterop.CommandFinish(EndCode.DONE);
                return false;
            }
            else
            {
                CurrentSequence = MachiningSequence.GetActiveSequence();
                CurrentToolkit = Job.GetJobByName(CurrentSequence.ToolkitName);

                if(CurrentToolkit is null)
                {
                    PDI.Message_Box(ToolkitManager.Properties.Resources.REVIEW_TOOLKIT_TOOLKIT_ERROR, "", 0U);
                    IntfaceInterop.CommandFinish(EndCode.DONE);
                    return false;
                }

                // The two mounting arrays are written here; CurrentToolkit is known to be non-null
                // at this point.
                Methods.UpdateToolkit(CurrentToolkit.Name, true, false, out nonMidaniaToolsMountings, out nonToolkitToolsMountings, true);
                CurrentSequence.RefreshInstructions();

                //Asignamos textos.
                lblCurrentToolkit.Text = string.Format(ToolkitManager.Properties.Resources.REVIEW_TOOLKIT_CURRENT_TOOLKIT, CurrentToolkit.Name);

                // Each grid is visible only when the sequence has its turret; the layout steps
                // below rely on these visibility values.
                dtgUpperTurret.Visibility = (CurrentSequence.HasTurret(Turret.UPPER) ? Visibility.Visible : Visibility.Collapsed);
                dtgLowerTurret.Visibility = (CurrentSequence.HasTurret(Turret.LOWER) ? Visibility.Visible : Visibility.Collapsed);
                dtgUpperTurret2.Visibility = (CurrentSequence.HasTurret(Turret.UPPER_2) ? Visibility.Visible : Visibility.Collapsed);
                dtgLowerTurret2.Visibility = (CurrentSequence.HasTurret(Turret.LOWER_2) ? Visibility.Visible : Visibility.Collapsed);

                // The array order (upper, upper 2, lower, lower 2) decides placement. For example,
                // with UPPER and LOWER present, the upper grid goes to column 0 and the lower grid
                // to column 1.
                var TurretGrids = new UIElement[] { dtgUpperTurret, dtgUpperTurret2, dtgLowerTurret, dtgLowerTurret2 };

                // With one turret, the right column and lower row shrink to zero and the grid
                // spans both columns of the top row.
                if(TurretGrids.Where(turret => turret.Visibility == Visibility.Visible).Count() == 1)
                {
                    var Turret = TurretGrids.Where(turret => turret.Visibility == Visibility.Visible).First();
                    colDTurretRight.Width = new GridLength(0);
                    rowDTurretLower.Height = new GridLength(0);

                    Grid.SetColumn(Turret, 0);
                    Grid.SetColumnSpan(Turret, 2);
                    Grid.SetRow(Turret, 0);

                }

                // Visibility does not change between these checks, so at most one branch runs.
                // With four turrets or none, the grids keep their XAML positions.
                if (TurretGrids.Where(turret => turret.Visibility == Visibility.Visible).Count() == 2)
                {
                    var Turret1 = TurretGrids.Where(turret => turret.Visibility == Visibility.Visible).First();
                    var Turret2 = TurretGrids.Where(turret => turret.Visibility == Visibility.Visible).ElementAt(1);
                    
                    // With two turrets, the grids sit side by side in the top row and the lower
                    // row is collapsed.
                    rowDTurretLower.Height = new GridLength(0);

                    Grid.SetColumn(Turret1, 0);
                    Grid.SetRow(Turret1, 0);

                    Grid.SetColumn(Turret2, 1);
                    Grid.SetRow(Turret2, 0);

                }

                // With three turrets, the first two fill the top row and the third spans both
                // columns of row 1. For example, upper, upper 2 and lower leave the lower grid
                // across the bottom.
                if (TurretGrids.Where(turret => turret.Visibility == Visibility.Visible).Count() == 3)
                {
                    var Turret1 = TurretGrids.Where(turret => turret.Visibility == Visibility.Visible).First();
                    var Turret2 = TurretGrids.Where(turret => turret.Visibility == Visibility.Visible).ElementAt(1);
                    var Turret3 = TurretGrids.Where(turret => turret.Visibility == Visibility.Visible).ElementAt(2);

                    Grid.SetColumn(Turret1, 0);
                    Grid.SetRow(Turret1, 0);

                    Grid.SetColumn(Turret2, 1);
                    Grid.SetRow(Turret2, 0);

                    Grid.SetColumn(Turret3, 0);
                    Grid.SetColumnSpan(Turret3, 2);
                    Grid.SetRow(Turret3, 1);
                }
            }

            return true;
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // A failed connection only shows the error; loading continues.
            if (!WMTDatabase.CheckConnection(out string errorMessage))
                MessageBox.Show(errorMessage);

            dtgUpperTurret.Refresh();
            dtgLowerTurret.Refresh();

            //Comprobamos si los útiles de la secuencia son asociativos.
            if(CurrentSequence.Instructions.Where(instruction => instruction.IsAssociativeToolChange == false).Count() > 0)
            {
                // Shown when at least one instruction is not an associative tool change; this
                // needs CurrentSequence, which InitDialog sets.
                this.ShowMetroSimpleMessageDialog(ToolkitManager.Properties.Resources.NON_ASSOCIATIVE_TOOL_WARNING, MetroSimpleMessageDialog_ButtonsType.OK);
            }
        }

        public void ShowMetroSimpleMessageDialog(string Message, MetroSimpleMessageDialog_ButtonsType TypeButtons, Action LeftButtonClicked = null, Action RightButtonClicked = null)
        {
            // Null actions add nothing to the events, so the optional callbacks can be left out.
            MetroSimpleMessageDialog.LeftButtonClick += LeftButtonClicked;
            MetroSimpleMessageDialog.RightButtonClick += RightButtonClicked;

            MetroSimpleMessageDialog.Show(Message, TypeButtons);
        }

        private void btnEditToolkit_Click()
        {
            // Passes the current toolkit's name to TStoreInterop to edit its job record;
            // CurrentToolkit must already be set by InitDialog.
            TStoreInterop.EditJobRecord(CurrentToolkit.Name);
        }

        private void MetroWindow_Closed(object sender, EventArgs e)
        {
            // This runs for both close buttons, so the command always ends with DONE and
            // the settings are saved. Placeholder: the host's Warning end code is not in the tree;
            // DONE stands for it.
            IntfaceInterop.CommandFinish(EndCode.DONE);
            ToolkitManager.Properties.ReviewToolkit.Default.Save();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnCloseAndRegenerate_Click(object sender, RoutedEventArgs e)
        {
            // Close runs first, so the Closed handler finishes the command and saves settings
            // before the sequence is regenerated.
            Close();
            Methods.RegenerateSequence();
        }

        public override void OnApplyTemplate()
        {
            // Scales the window before the base template is applied.
            WindowsHelper.ScaleElement(this);
            base.OnApplyTemplate();
        }
    }
}
