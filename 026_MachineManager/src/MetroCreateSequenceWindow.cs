/*
 * Runs a three-page wizard that creates a machining sequence. The first page picks a machine and
 * job, the second picks component, stock, fixture and an optional parent sequence, and the third
 * holds discipline-specific settings. The Loaded handler opens the PCI command handles, lists the
 * existing sequences and measures the stock, then starts a worker thread that builds the machine
 * list. The forward and back handlers move the stage index, save or delete the job, and refill the
 * lists from the handles' modifier data. CreateSequence copies the controls into modifiers and
 * runs the create-sequence and setup commands; Unloaded then finishes the command, frees the
 * handle and restores the recording override saved at load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using MahApps.Metro.Controls.Dialogs;
using PDINet;
using ToolkitManager;
using RalmeVia;
using MidaTra;
using ValriRix;
using WPFLoader;
using Obtavex;
namespace MachineManager
{
    /// <summary>
    /// Interaction logic for MetroCreateSequenceWindow.xaml
    /// </summary>
    public partial class MetroCreateSequenceWindow : IMetroDialog, IMetroSaveCancelButtons, IObtavexDialog
    {
        /// <summary>
        /// Modifier numbers used with the PCI command handles. MOD_INITIAL_CPL and
        /// MOD_SELECTED_SPINDLE share 244, and MOD_MAIN_PART_STICK_OUT and MOD_SETUP_PART_STICK_OUT
        /// share 207, so each pair addresses the same modifier number; the number is read against
        /// whichever handle it is used with.
        /// </summary>
        private const short MOD_MACHINE_TOOL = 102;
        private const short MOD_AUTO_STOCK = 192;
        private const short MOD_COMPONENT_SELECTION = 193;
        private const short MOD_INITIAL_CPL = 244;
        private const short MOD_SETUP_COMPONENT = 276;
        private const short MOD_SETUP_STOCK = 277;
        private const short MOD_SETUP_FIXTURE = 278;
        private const short MOD_MATE_MACHINE = 200;
        private const short MOD_MATE_COMPONENT = 201;
        private const short MOD_MATE_OFFSET = 202;
        private const short MOD_DISCIPLINE = 105;
        private const short MOD_SEPARATION_Z_POSITION = 174;
        private const short MOD_USE_END_OF_FRONT_TURN_FEATURE = 176;
        private const short MOD_MAIN_PART_STICK_OUT = 207;
        private const short MOD_SUB_PART_STICK_OUT = 208;
        private const short MOD_MAIN_Z_GRIP_POSITION = 209;
        private const short MOD_SUB_Z_GRIP_POSITION = 210;
        private const short MOD_SETUP_PART_STICK_OUT = 207;
        private const short MOD_SETUP_GRIP_DIAMETER = 215;
        private const short MOD_BACKGROUND_PROCESSING = 259;
        private const short MOD_DATUM_TO_BACK_FACE_SUB = 134;
        private const short MOD_DATUM_TO_BACK_FACE_MAIN = 173;
        private const short MOD_DATUM_TO_CHUCK_FACE_MAIN = 162;
        private const short MOD_DATUM_TO_CHUCK_FACE_SUB = 165;
        private const short MOD_SELECTED_SPINDLE = 244;

        /// <summary>
        /// Once these actions are stored, btnNext_Click and btnCancel_Click call them instead of
        /// their own logic, so CreateSequence, the locked-job delete and Close no longer run from
        /// those buttons until ReleaseSaveCancelButtons is called.
        /// </summary>
        public void UseSaveCancelButtons(Action SaveButtonClicked, Action CancelButtonClicked)
        {
            this._LastSaveButtonClicked = SaveButtonClicked;
            this._LastCancelButtonClicked = CancelButtonClicked;
        }

        /// <summary>
        /// Clearing both actions returns btnNext and btnCancel to their built-in behaviour of
        /// creating the sequence or cancelling the wizard.
        /// </summary>
        public void ReleaseSaveCancelButtons()
        {
            this._LastSaveButtonClicked = null;
            this._LastCancelButtonClicked = null;
        }

        public void ShowMetroSimpleMessageDialog(string Message, MetroSimpleMessageDialog_ButtonsType TypeButtons, Action LeftButtonClicked, Action RightButtonClicked)
        {
            // Only one handler per button is kept: the previous one is removed before the new one
            // is added, so a null action leaves that button with no handler.
            if (this._LastLeftButtonClicked != null)
            {
                this.MetroSimpleMessageDialog.LeftButtonClick -= this._LastLeftButtonClicked;
            }
            this.MetroSimpleMessageDialog.LeftButtonClick += LeftButtonClicked;
            this._LastLeftButtonClicked = LeftButtonClicked;
            if (this._LastRightButtonClicked != null)
            {
                this.MetroSimpleMessageDialog.RightButtonClick -= this._LastRightButtonClicked;
            }
            this.MetroSimpleMessageDialog.RightButtonClick += RightButtonClicked;
            this._LastRightButtonClicked = RightButtonClicked;
            this.MetroSimpleMessageDialog.Show(Message, TypeButtons);
        }

        /// <summary>
        /// The save and cancel actions are read by the button handlers; the left and right actions
        /// are kept only so ShowMetroSimpleMessageDialog can unsubscribe them before adding new
        /// ones.
        /// </summary>
        private Action _LastSaveButtonClicked, _LastCancelButtonClicked, _LastLeftButtonClicked, _LastRightButtonClicked;
        /// <summary>
        /// Rebuilt on each GetDisciplineIndex call, in the fixed order MILL, TURN, WIRE, so a
        /// position in this list gives the discipline index.
        /// </summary>
        private List<DisciplineEnvironment> availableDisciplines;
        /// <summary>
        /// Set by GetStockDimensions in Loaded before the machine-list thread starts, because
        /// LoadMachinesList reads it to drop machines the stock does not fit.
        /// </summary>
        private BoundingBox StockBox;
        private string strMaterialID;
        private string strWireID;
        /// <summary>
        /// Created in Loaded and released with Marshal.ReleaseComObject in Unloaded; each command
        /// handle below is opened and executed through it.
        /// </summary>
        private IPCI pci;
        /// <summary>
        /// Set to 0 when the create-sequence exec returns anything other than -2; Unloaded passes
        /// whatever value it holds to FreeCommand.
        /// </summary>
        private long CreateSequenceCommandHandle;
        /// <summary>
        /// Executed once near the end of CreateSequence and then set to 0.
        /// </summary>
        private long CreateSetupCommandHandle;
        private long SelectSpindleCommandHandle;
        /// <summary>
        /// Turning controls whose Tag holds a modifier number; on the third page each one is
        /// enabled from that modifier's enable state. It stays null outside turning, and the loop
        /// that uses it checks for that.
        /// </summary>
        private List<FrameworkElement> listUIElementsWithModifiersSet;
        /// <summary>
        /// Page index from 0 to 2 into stages; the forward and back handlers keep it within that
        /// range.
        /// </summary>
        private int stage;
        /// <summary>
        /// True when at least one non-NC sequence exists, which turns on parent-sequence
        /// inheritance for component, stock and fixture.
        /// </summary>
        private bool bSecondOp;
        private bool bPreview;
        private MetroMillFeatureWindow featureWindow;
        /// <summary>
        /// Set to true only by LoadTurningControlsForDatabaseChuck and reset by
        /// LoadTurningControls; while true, cmbChuckMain_Changed writes the main chuck values back
        /// through SetChuckModifiers.
        /// </summary>
        private bool bEnableDatabaseChuckModifier;
        /// <summary>
        /// Holds the recording setting that was in force before Loaded forced recording on, so
        /// Unloaded can put it back.
        /// </summary>
        private short nOldRecordPciOverride;
        #region Job saving properties
        /// <summary>
        /// Keep track whether the Job was created as a locked Job (enabling us
        ///  to delete the new Job). Also remember the Job ID so we can obtain and delete if needed.
        /// </summary>
        bool _JobSavedWasLocked = false;
        /// <summary>
        /// The ID of the just created Job (so we can delete if need).
        /// </summary>
        int _IdJobSaved = 0;
        /// <summary>
        /// If we have to return because of a saving error in the Job creation.
        /// </summary>
        bool _BackedBecauseJobSaveError = false;
        #endregion
        /// <summary>
        /// Read once when the window is built; it selects the post file extension, the tab layout
        /// and the modifier branch in CreateSequence.
        /// </summary>
        PDINet.DisciplineEnvironment environment = DALNETRA.Methods.GetUIConfig();
        private string _PartName = "";
        /// <summary>
        /// The three page grids in wizard order, filled in Loaded; only the one at index stage is
        /// visible.
        /// </summary>
        private FrameworkElement[] stages = new FrameworkElement[3];
        /// <summary>
        /// Rebuilt by each run of LoadMachinesList, which may be on a worker thread.
        /// </summary>
        private List<Machine> _Machines = new List<Machine>();
        public MetroCreateSequenceWindow()
        {
            LanguageUtils.ConfigureLanguage();
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            WindowsHelper.ScaleElement(this, true);
            base.OnApplyTemplate();
        }

        public bool ObtavexChild { get; set; }
        public bool SequenceCreated { get; set; }

        /// <summary>
        /// Returns false, after showing a message, when the current environment is MILL or TURN and
        /// its option (37 or 43) is not licensed. WIRE passes without an option check.
        /// </summary>
        public bool InitDialog()
        {
            if ((environment == PDINet.DisciplineEnvironment.MILL && !LicenseInterop.IsOptionLicensed(37))
                || (environment == PDINet.DisciplineEnvironment.TURN && !LicenseInterop.IsOptionLicensed(43)))
            {
                MessageBox.Show(environment == PDINet.DisciplineEnvironment.MILL ? Properties.Resources.MACHINE_MILLING_LICENSE_ERROR : Properties.Resources.MACHINE_TURNING_LICENSE_ERROR, Properties.Resources.APPLICATION_TITLE);
                return false;
            }

            // bPreview takes the state of license option 63 here.
            bPreview = LicenseInterop.IsLicensed(63);
            return true;
        }

        /// <summary>
        /// Get a list of the environments that the current license supports.
        /// </summary>
        private void GetAvailableDisciplines()
        {
            // A new list is built on every call, so the result always reflects the license state
            // at the moment of the call.
            availableDisciplines = new List<DisciplineEnvironment>();

            if (LicenseInterop.IsMillLicense())
            {
                availableDisciplines.Add(DisciplineEnvironment.MILL);
            }

            if (LicenseInterop.IsTurnLicense())
            {
                availableDisciplines.Add(DisciplineEnvironment.TURN);
            }

            if (LicenseInterop.IsWireLicense())
            {
                availableDisciplines.Add(DisciplineEnvironment.WIRE);
            }
        }

        /// <summary>
        /// Returns the index to be used by the PCI command.
        /// For example, if the kernel supports milling, turning and weaving, and we're creating a Milling sequence, it will return 1. 
        /// If we're creating a Weaving sequence, it will return 3.
        /// </summary>
        /// <param name="discipline"></param>
        /// <returns></returns>
        private int GetDisciplineIndex(PDINet.DisciplineEnvironment discipline)
        {
            // Worked example: with mill and wire licensed but not turn, the list is [MILL, WIRE],
            // so WIRE has position 1 and the method returns 2.
            GetAvailableDisciplines();

            int index = availableDisciplines.IndexOf(discipline);

            // A discipline missing from the license gives -1, and CreateSequence then leaves the
            // discipline modifier unset.
            if (index < 0)
            {
                return -1;
            }

            // 1 because the index has to start at 1
            return 1 + index;
        }

        /// <summary>
        /// Sets up the window in this order: PCI object and recording override, page grids,
        /// sequence list, command handles, stock box, then the background machine load, the
        /// discipline layout and the toolkit filter.
        /// </summary>
        private void MetroCreateSequenceWindow_Loaded(object sender, RoutedEventArgs e)
        {
            pci = new PCI() as IPCI;
            // The value returned is the previous setting; Unloaded restores it, so recording stays
            // forced on for the whole life of the wizard.
            nOldRecordPciOverride = IntfaceInterop.SetRecordPciOverride((short)IntfaceInterop.RecordPciOverrideSetting.ForcedOn);  // We want to record commands that may be issued within this wizard
            // Initialize the interface
            #region Initialization
            stages[0] = grdMachinePick;
            stages[1] = grdSetup;
            stages[2] = grdForm;
            // Only the machine-pick page starts visible; the other two are shown by the forward
            // handler.
            stages[0].Visibility = Visibility.Visible;
            stages[1].Visibility = Visibility.Collapsed;
            stages[2].Visibility = Visibility.Collapsed;
            // Set up the sequence list
            short nNumSequences, nIsNC, nNumMillTurnSequences = 0;
            // Item 0 of cmbSequence is the None entry, so combo index 0 means no parent sequence
            // and index k above 0 means the k-th non-NC sequence.
            PDI.MC_Get_Sequence_Info(SequenceInformation.NUM, 0, out nNumSequences);
            cmbSequence.Items.Add(Properties.Resources.SEQUENCE_NONE);
            for (short i = 0; i < nNumSequences; i++)
            {
                nIsNC = 0;
                // NC sequences are skipped, so combo positions follow non-NC sequences only and
                // not the kernel's sequence numbers.
                PDI.MC_Get_Sequence_Info(SequenceInformation.IS_NC, i, out nIsNC);
                if (nIsNC == 0)
                {
                    // Not child sequence so valid for stock and component selection
                    nNumMillTurnSequences++;
                    string nStrSeqName;
                    PDI.MC_Get_Sequence_Info(SequenceInformation.JOB_NAME, i, out nStrSeqName);
                    cmbSequence.Items.Add(nStrSeqName);
                }
            }
            // Example: three sequences with one NC sequence among them give two combo entries
            // after None, so bSecondOp is true.
            bSecondOp = (nNumMillTurnSequences != 0);
            if (bSecondOp)
            {
                // The last non-NC sequence is preselected as the parent.
                cmbSequence.SelectedIndex = cmbSequence.Items.Count - 1;
            }
            else
            {
                // With no possible parent sequence, row 1 of the setup grid is given zero height
                // so its controls take no space.
                grdSetup.RowDefinitions[1].Height = new GridLength(0);
            }
            // Placeholder: the host's CreateSequence id is not in the tree; SelectMachine is sent for it.
            IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.SelectMachine);
            string strError;
            // A failed database check only shows the error text; loading goes on.
            if (ValriRix.WMTDatabase.CheckConnection(out strError) == false)
            {
                System.Windows.MessageBox.Show(strError);
            }
            
            // Both handles must exist before any modifier is read or set. The machine-selected
            // handler, the page handlers and the turning loaders all use them.
            CreateSequenceCommandHandle = pci.InitCommand((short)Commands.PD_CREATE_SEQUENCE, 90);
            CreateSetupCommandHandle = pci.InitCommand((short)Commands.PD_SETUP, 216);

            // Runs before the thread starts so StockBox is already set when LoadMachinesList
            // applies the fit filter.
            GetStockDimensions();
            // The machine list is built off the UI thread; LoadMachinesList uses Dispatcher.Invoke
            // for the checkbox read and button changes.
            new System.Threading.Thread(new System.Threading.ThreadStart(LoadMachinesList)).Start();

            if (environment == DisciplineEnvironment.TURN)
            {
                cplChooser.SwitchToTurnLayout();
                MtPgContainer.HeaderText = Properties.Resources.SEQUENCE_WINDOWTITLE_TURNING;
                // The Tag of each control listed here is read with Convert.ToInt16 on the third
                // page, so each must carry a modifier number.
                listUIElementsWithModifiersSet = new List<FrameworkElement>
                {
                    chkSetUpPartTransfer, cmbSteadyArm, txtDatumGripCentreX, txtDatumGripCentreY,
                    txtZPosition, txtCloseDiameter, cmbQuillCentre, txtDatumCentrePoint, txtMachineTailstockDatum, txtSSDatumX, txtSSDatumZ
                }; 
                // Seeds the main grip diameter text with the default from Chuck, formatted to two
                // decimals.
                cmbComponentGridDiameterMain.Text = Chuck.CalculateDefaultComponentGripDiameter().ToUIString(false, "", 2, true);
                // At this point no machine is selected, so the datum-to-chuck-face combos are
                // filled for an empty machine name; the forward handler calls this again on the
                // third page once a machine is chosen.
                LoadTurningControls();
                tabTurningSetup.Visibility = Visibility.Visible;
                tabMillSetup.Visibility = Visibility.Collapsed;
                tabWireSetup.Visibility = Visibility.Collapsed;
                cplChooser.grdMateCPL.Visibility = Visibility.Hidden;
                cplChooser.txtHelp.Text = Properties.Resources.SEQUENCE_HELP_TURN;
            }
            else /* MILLING or WIRE */
            {
                // Mill and wire hide the part stick-out area and show the mate CPL area; turning
                // does the opposite above.
                cplChooser.grdPartStickout.Visibility = Visibility.Hidden;
                cplChooser.grdMateCPL.Visibility = Visibility.Visible;
            }

            if (environment == DisciplineEnvironment.MILL)
            {
                tabMillSetup.Visibility = Visibility.Visible;
                tabTurningSetup.Visibility = Visibility.Collapsed;
                tabWireSetup.Visibility = Visibility.Collapsed;
            }

            if (environment == DisciplineEnvironment.WIRE)
            {
	            MtPgContainer.HeaderText = Properties.Resources.SEQUENCE_WINDOWTITLE_WIRE;
                tabWireSetup.Visibility = Visibility.Visible;
                tabMillSetup.Visibility = Visibility.Collapsed;
                tabTurningSetup.Visibility = Visibility.Collapsed;
                // Wire zeroes columns 1 and 2 of the master setup grid, leaving only the first
                // column of the CPL chooser.
                cplChooser.grdMasterSetup.ColumnDefinitions[1].Width = new GridLength(0);
                cplChooser.grdMasterSetup.ColumnDefinitions[2].Width = new GridLength(0);
                cplChooser.txtHelp.Visibility = Visibility.Hidden;
            }

            // Setting IsChecked from code does not raise Click in WPF, so the handler is called
            // directly to apply the filter to the machine list.
            chkFilterToolkitsByMachine.IsChecked = true;
            chkFilterToolkitsByMachine_Click(chkFilterToolkitsByMachine, null);

            // Fill in Job Info
            PDI.Get_Part_Info(Part_Information.PART_NAME, out _PartName);
            #endregion

            // Subscribed here so the Closed handler runs whenever the window closes.
            this.Closed += new EventHandler(MetroCreateSequenceWindow_Closed);
            // Created now and kept hidden because CreateSequence reads its separation Z position
            // and end-of-front-turn state even when the user never opens it.
            featureWindow = new MetroMillFeatureWindow();
            featureWindow.Hide();
        }

        void MetroCreateSequenceWindow_Closed(object sender, EventArgs e)
        {
            // Only a window hosted as an Obtavex child sends the record-finish code here; Unloaded
            // also sends a finish code of its own.
            if (ObtavexChild) { IntfaceInterop.CommandFinish((PDINet.EndCode)IntfaceInterop.RECORD_FINISH); } // Commond Finish changes WMT to child mode
        }

        #region Event Handlers
        /// <summary>
        /// Builds StockBox as the box enclosing every stock-flagged stock feature or BREP entity.
        /// </summary>
        private void GetStockDimensions()
        {
            int NoOfEntity = PDI.Get_Num_Ents(PDINet.Entities.ALL);
            point ptMin, ptMax;
            var lstBounds = new List<MidaTra.BoundingBox>();
            // Entity numbers run from 1 to the count inclusive.
            for (int i = 1; i <= NoOfEntity; i++)
            {
                ehead head;
                PDI.Get_Header(i, out head);
                if (head.etype == (short)PDINet.Entities.STOCK_FEATURE || head.etype == (short)PDINet.Entities.BREP)
                {
                    // Only entities whose header flags include STOCK_ENT are measured; other stock
                    // features and BREPs are ignored.
                    if ((head.flags & DALNETRA.Methods.STOCK_ENT) > 0)
                    {
                        PDI.Measure_Entity(i, out ptMin, out ptMax);
                        lstBounds.Add(new MidaTra.BoundingBox(ptMin, ptMax));
                    }
                }
            }
            if (lstBounds.Count > 0)
            {
                // Several stock bodies give one box that spans all their min and max points.
                StockBox = MidaTra.BoundingBox.GetBoxFromMinMaxPoints(lstBounds.ToArray());
            }
            else
            {
                // With no stock, a default BoundingBox is stored, so StockBox is not null after
                // this method.
                StockBox = new BoundingBox();
            }
        }

        /// <returns> True if solid fixtures are found in document.</returns>
        private bool findSolidFixtures()
        {
            // Entity numbers are scanned from 1, and the first FIXTURE_ENT flag ends the scan.
            int nNumEnts = PDI.Get_Num_Ents(PDINet.Entities.ALL);
            for (int nEnt = 1; nEnt <= nNumEnts; nEnt++)
            {
                ehead EntHead;
                PDI.Get_Header(nEnt, out EntHead);
                // Any entity carrying the fixture flag counts as a solid fixture. The scan stops
                // at the first one.
                if ((EntHead.flags & DALNETRA.Methods.FIXTURE_ENT) > 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Turning Events
        /// <summary>
        /// Refills the turning combos from the create-sequence handle and, where the document's
        /// chucks block the modifiers, loads the chuck values from the database.
        /// </summary>
        private void LoadTurningControls()
        {
            // Reset first, so a new load does not keep the database mode of an earlier run;
            // LoadTurningControlsForDatabaseChuck sets it back to true when it runs.
            bEnableDatabaseChuckModifier = false;
            // Check if we have to disable modifiers because there are already chucks
            // and the user does not have the right options set
            bool bEnableModifiers = true;
            if (!bSecondOp) // First set up does not have parent sequence
            {
                // With no parent sequence, the modifiers stay enabled only when the document has
                // no chucks yet.
                bEnableModifiers = !IntfaceInterop.FindIfDocumentHasChucks();
            }
            else
            {
                // For a second operation, the modifiers also stay enabled when the selected parent
                // sequence can pass its fixture on; CreateSequence uses the same test to decide
                // whether to send the chuck modifiers.
                bEnableModifiers = (IntfaceInterop.FindIfDocumentHasChucks() == false) ||
                                   (IntfaceInterop.CanInheritFixtureFromSequence(cmbSequence.SelectedItem as string, (short)environment));
            }
            // The combos are filled before the database values are applied, because
            // LoadTurningControlsForDatabaseChuck sets selections and text on these same combos.
            LoadChuckCombobox();
            LoadChuckJawGripDiameterCombobox();
            LoadComponentGripDiameterCombobox();
            LoadDatumToChuckFaceCombobox();
            if (bEnableModifiers == false)
            {
                LoadTurningControlsForDatabaseChuck();  // We load the chuck modifiers from the database
            }
            LoadSteadyArmsCombobox();
            LoadQuillCentreCombobox();
            LoadSubSpindleDatumCombobox();
        }

        /// <summary>
        /// Fills the main-spindle chuck controls from GetChuckModifiers and locks the chuck and
        /// datum combos, so the main chuck comes from the database values.
        /// </summary>
        public void LoadTurningControlsForDatabaseChuck()
        {
            cmbChuckMain.IsEnabled = false;
            cmbDatumToChuckFaceMain.IsEnabled = false;
            double fDatumToChuckFace = 0d;              // datum to chuck face
            double fOffsetFromChuckFace = 0d;           // length the component projects from the jaws face
            double fChuckJawAngle = 0d;                 // angle of the chuck jaws
            // A 512-character buffer receives the '^'-separated list of recommended jaw grip
            // diameters.
            StringBuilder strRecJawsGripDiameter = new StringBuilder(512); // recommended gripping diameter of the jaws
            int nJawsGripDiameterIndex = 0;             // recommended gripping diameter index
            int bRevJaws = 0;                           // reverse jaw inside/outside grip diameter
            IntfaceInterop.GetChuckModifiers(false, out fDatumToChuckFace, out fChuckJawAngle, strRecJawsGripDiameter, out nJawsGripDiameterIndex, out fOffsetFromChuckFace, out bRevJaws);
            // The index is set to 0 before SelectedItem, so the first entry, the machine value
            // from LoadDatumToChuckFaceCombobox, is selected unless the formatted database value
            // matches another item.
            cmbDatumToChuckFaceMain.SelectedIndex = 0;
            cmbDatumToChuckFaceMain.SelectedItem = fDatumToChuckFace.ToString("F2");
            cmbComponentGridDiameterMain.SelectedIndex = 0;
            // The grip diameter text takes fOffsetFromChuckFace, the value returned by
            // GetChuckModifiers in that position.
            cmbComponentGridDiameterMain.Text = fOffsetFromChuckFace.ToString();
            txtJawAngleMain.Text = fChuckJawAngle.ToString();
            // The string overload drops the first '^' field and leaves the combo unchanged when
            // the string is blank.
            LoadModifierList(cmbChuckJawGripDiameterMain, strRecJawsGripDiameter.ToString());
            // nJawsGripDiameterIndex is used as a direct position in the list just loaded.
            cmbChuckJawGripDiameterMain.SelectedIndex = nJawsGripDiameterIndex;
            chkReverseJawsMain.IsChecked = (bRevJaws == 1);
            grdMainSpindle.IsEnabled = true;
            grdSubSpindle.IsEnabled = true;
            // From here on, changes to the main chuck controls are pushed back through
            // cmbChuckMain_Changed.
            bEnableDatabaseChuckModifier = true;
        }

        /// <summary>
        /// Turns a modifier's '^'-separated option list into an array without its first field.
        /// Example: "^Vise^Chuck" splits into "", "Vise" and "Chuck", and dropping the first gives
        /// ["Vise", "Chuck"]. A blank list gives an empty array.
        /// </summary>
        private string[] ModifierToStringArray(long CommandHandle, short Modifier)
        {
            var modifierList = pci.GetModifierList(CommandHandle, Modifier);
            if (string.IsNullOrWhiteSpace(modifierList)) return new string[0];
            List<string> listComps = modifierList.Split(new char[] { '^' }).ToList();
            listComps.RemoveAt(0);
            return listComps.ToArray();
        }

        /// <summary>
        /// Replaces the combo's items with the modifier's options and selects the first. An empty
        /// option list leaves the combo empty but still enabled.
        /// </summary>
        private void LoadModifierList(long CommandHandle, Selector cmb, short modifier)
        {
            string[] listComps = ModifierToStringArray(CommandHandle, modifier);
            cmb.Items.Clear();
            foreach (string comp in listComps) { cmb.Items.Add(comp); }
            if (cmb.Items.Count > 0) { cmb.SelectedIndex = 0; }
            cmb.IsEnabled = true;
        }

        /// <summary>
        /// Unlike the handle overload, a blank string returns at once, so the combo keeps its
        /// current items and enabled state.
        /// </summary>
        private void LoadModifierList(Selector cmb, string ListString)
        {
            if (string.IsNullOrWhiteSpace(ListString))
                return;
            var listComps = ListString.Split(new char[] { '^' }).ToList();
            listComps.RemoveAt(0);
            string[] mods = listComps.ToArray();
            cmb.Items.Clear();
            foreach (string comp in mods) { cmb.Items.Add(comp); }
            if (cmb.Items.Count > 0) { cmb.SelectedIndex = 0; }
            cmb.IsEnabled = true;
        }

        // Pick the COMPONENT_GRIP modifier for the chuck list.
        private void LoadChuckCombobox()
        {
            // Main and sub chuck combos get the same option list from modifier 130.
            LoadModifierList(CreateSequenceCommandHandle, cmbChuckMain, (short)130);
            LoadModifierList(CreateSequenceCommandHandle, cmbChuckSub, (short)130);
        }

        // Fill the 'Datum to Chuck Face' combo boxes with the machine value, Pick and Value.
        private void LoadDatumToChuckFaceCombobox()
        {
            cmbDatumToChuckFaceMain.Items.Clear();
            // Item 0 is the machine's own datum-to-chuck-face value with two decimals, for example
            // 125 becomes "125.00"; Pick and Value follow. The machine name is lowercased before
            // the lookup.
            cmbDatumToChuckFaceMain.Items.Add(IntfaceInterop.GetDatumToChuckFace(txtSelectedMachine.Text.ToLower(), false).ToString("F2"));
            cmbDatumToChuckFaceMain.Items.Add(ValriRix.Properties.Resources.PICK);
            cmbDatumToChuckFaceMain.Items.Add(ValriRix.Properties.Resources.VALUE);
            cmbDatumToChuckFaceMain.SelectedIndex = 0;

            cmbDatumToChuckFaceSub.Items.Clear();
            cmbDatumToChuckFaceSub.Items.Add(IntfaceInterop.GetDatumToChuckFace(txtSelectedMachine.Text.ToLower(), true).ToString("F2"));
            cmbDatumToChuckFaceSub.Items.Add(ValriRix.Properties.Resources.PICK);
            cmbDatumToChuckFaceSub.Items.Add(ValriRix.Properties.Resources.VALUE);
            cmbDatumToChuckFaceSub.SelectedIndex = 0;
        }

        // Pick the COMPONENT_GRIP_DIA modifier for the Chuck jaw grip diameter list.
        private void LoadChuckJawGripDiameterCombobox()
        {
            // Main and sub jaw grip diameter combos get the same option list from modifier 214.
            LoadModifierList(CreateSequenceCommandHandle, cmbChuckJawGripDiameterMain, (short)214);
            LoadModifierList(CreateSequenceCommandHandle, cmbChuckJawGripDiameterSub, (short)214);
        }

        // Fill the Component grip diameter lists with Pick and Value.
        private void LoadComponentGripDiameterCombobox()
        {
            // Only Pick and Value are listed; a numeric value lives in the editable text, which
            // Loaded and the third page set to the default grip diameter.
            cmbComponentGridDiameterMain.Items.Clear();
            cmbComponentGridDiameterSub.Items.Clear();
            cmbComponentGridDiameterMain.Items.Add(ValriRix.Properties.Resources.PICK);
            cmbComponentGridDiameterMain.Items.Add(ValriRix.Properties.Resources.VALUE);
            cmbComponentGridDiameterSub.Items.Add(ValriRix.Properties.Resources.PICK);
            cmbComponentGridDiameterSub.Items.Add(ValriRix.Properties.Resources.VALUE);
        }

        // Pick the TAIL_STOCK_ARM modifier for the steady arm list.
        private void LoadSteadyArmsCombobox()
        {
            LoadModifierList(CreateSequenceCommandHandle, cmbSteadyArm, (short)199);
        }

        // Pick the CENTRE_TYPE_TOP modifier for the quill centre list.
        private void LoadQuillCentreCombobox()
        {
            LoadModifierList(CreateSequenceCommandHandle, cmbQuillCentre, (short)111);
        }

        // Read the sub-spindle datum Z and X values.
        private void LoadSubSpindleDatumCombobox()
        {
            // GetModifier writes the modifier's value into the PCI variable named by the string,
            // and GetPCIVariable reads it back as text; Z comes from modifier 169 and X from 170.
            txtSSDatumZ.Clear();
            string zVal = "rZVal";
            pci.GetModifier(CreateSequenceCommandHandle, (short)169, zVal);
            string datumZ = pci.GetPCIVariable(zVal);
            txtSSDatumZ.Text = datumZ;

            txtSSDatumX.Clear();
            string xVal = "rXVal";
            pci.GetModifier(CreateSequenceCommandHandle, (short)170, xVal);
            string datumX = pci.GetPCIVariable(xVal);
            txtSSDatumX.Text = datumX;
        }
        #endregion

        /// <summary>
        /// Builds the machine list for the current discipline, drops machines the stock does not
        /// fit unless Show All is checked, and with Show All also adds post files found in the
        /// configured post directories.
        /// </summary>
        public void LoadMachinesList()
        {
            listMachine.StartToLoad();
            // The extension defaults to the mill one and changes for turning or wire; only the
            // extension search in Show All mode uses it.
            string strFileExt = ".mcp";
            switch (this.environment)
            {
                case DisciplineEnvironment.MILL:
                    strFileExt = ".mcp";
                    break;
                case DisciplineEnvironment.TURN:
                    strFileExt = ".tcp";
                    break;
                case DisciplineEnvironment.WIRE:
                    strFileExt = ".ucp";
                    break;
            }
            bool bShowAllMachines = false;
            // Invoke runs the delegate on the UI thread and waits for it, so bShowAllMachines
            // holds the checkbox state before the loop below reads it.
            base.Dispatcher.Invoke(new Action(delegate()
            {
                bShowAllMachines = chkShowAllMachines.IsChecked == true;
                btnNext.IsEnabled = false;
                MtPgContainer.ShowForwardButton = false;
            }));
            this._Machines.Clear();
            foreach (Machine machine in Machine.GetMachines())
            {
                // Machines of the same discipline are kept; in the mill environment, mill-turn
                // machines are kept as well.
                if (machine.Type.DisciplineEnvironment == environment || (environment == DisciplineEnvironment.MILL && machine.Type.IsMillTurn))
                {
                    if (StockBox != null && (!bShowAllMachines))
                    {
                        // Stock length, width and height are passed as x, y and z, and a machine
                        // whose DimensionFitsInMachine returns false is skipped.
                        if (!machine.DimensionFitsInMachine(new PDINet.point() { x = StockBox.Length, y = StockBox.Width, z = StockBox.Height }))
                        {
                            continue;
                        }
                    }
                    this._Machines.Add(machine);
                }
            }
            // Show All also lists post files that match no known machine, so a post without a
            // database entry can be picked.
            if (bShowAllMachines)
            {
                int firstId = 0;
                if (this._Machines.Count > 0)
                {
                    // New IDs start above the highest existing one. Example: machines with IDs 3
                    // and 7 give the first added post ID 8 and the next one 9; with no machines
                    // the IDs start at 0.
                    firstId = _Machines.Max(machine => machine.ID) + 1;
                }

                // Each configured post directory is searched; directories that do not exist are
                // skipped.
                string[] ppDirs = Registry.get_cfg_recs((short)(ValriRix.IntfaceInterop.UIRegCmdIDs.CfgFileLocationPostDir));

                foreach (string ppDir in ppDirs)
                {
                    if (Directory.Exists(ppDir))
                    {
                        string[] ppFiles = Directory.GetFiles(ppDir, "*" + strFileExt);
                        foreach (string pp in ppFiles)
                        {
                            string ppname = Path.GetFileName(pp);
                            // A file is added only when no listed machine, with its name trimmed
                            // and lowercased, equals the file name lowercased, so a post already
                            // present as a machine is not listed twice.
                            if (this._Machines.Where(machine => machine.Name.Trim().ToLower() == ppname.ToLower()).FirstOrDefault() == null)
                            {
                                this._Machines.Add(new Machine() { Name = ppname, ID = firstId });
                                ++firstId;
                            }
                        }
                    }
                }
            }
            listMachine.Load(this._Machines.ToArray());
        }

        /// <summary>
        /// Validates the form, saves the chosen job, hides the window, fills the create-sequence
        /// modifiers for the discipline and executes the command. It then runs the setup command,
        /// stores the component choice and, for a sub-spindle mate, runs the select-spindle command
        /// before closing.
        /// </summary>
        private void CreateSequence()
        {
            if (string.IsNullOrWhiteSpace(txtSelectedMachine.Text))
            {
                MessageBox.Show(Properties.Resources.SEQUENCE_MACHINE_VALIDATION);
                return;
            }
            Job job = listMachine.SelectedJob;
            // A job with an empty name counts as not selected; its fields are neither saved nor
            // sent as modifiers.
            bool bJobWasAlreadySelected = !string.IsNullOrEmpty(job.Name);
            bool isSubSpindleMate = false;
            if (bJobWasAlreadySelected)
            {
                // It really is good to save the selected job. Otherwise the feedback loop
                //  that updates the UI will show wrong information/prevent saving.
                job.SequenceName = txtSequenceName.Text;
                job.Machine = txtSelectedMachine.Text.ToLower();
                string saveError = "";
                if (!job.Save(out saveError))
                {
                    MessageBox.Show(saveError);
                    return;
                }
            }
            // While a forward page remains, the Next button moves to the next page instead of
            // creating anything.
            if (MtPgContainer.ShowForwardButton) // Not yet ready to save
            {
                MetroPageContainer_ForwardButtonClick();
                return;
            }
            bool bFormErrors = false;

            // A checked safe start position whose point fails Validate blocks creation; the point
            // control handles its own error display.
            if (chkSetSafeStartPosition.IsChecked == true && pointSafeStartPosition.Validate() == false)
            {
                bFormErrors = true;
            }

            // Check for missing information for wire create sequence wizard
            if (environment == DisciplineEnvironment.WIRE)
            {
                // Each empty wire field gets the ErrorEffect; the wire select handlers clear that
                // effect after filling the field.
                if (txtWirePieceMaterial.Text.Length == 0)
                {
                    txtWirePieceMaterial.Effect = (Effect)Resources["ErrorEffect"];
                    bFormErrors = true;
                }
                if (txtWireDescription.Text.Length == 0)
                {
                    txtWireDescription.Effect = (Effect)Resources["ErrorEffect"];
                    bFormErrors = true;
                }
                if (txtWireDiameter.Text.Length == 0)
                {
                    txtWireDiameter.Effect = (Effect)Resources["ErrorEffect"];
                    bFormErrors = true;
                }
            }

            // Only close window when there is no error
            if (bFormErrors)
            {
                return;
            }

            // The window is hidden before the commands run so the kernel's own interaction is not
            // covered by it.
            this.Hide();

            #region Create Sequence
            // Set modifiers for the Create Sequence command and execute
            pci.SetModifier(CreateSequenceCommandHandle, (short)101, txtSequenceName.Text);
            // The machine name is lowercased here, as in the other machine lookups in this class.
            pci.SetModifier(CreateSequenceCommandHandle, MOD_MACHINE_TOOL, txtSelectedMachine.Text.ToLower());           // Machine type

            // Set Job-related modifiers
            pci.SetModifier(CreateSequenceCommandHandle, (short)249, job.Name);

            // Discipline modifier
            int disciplineIndex = GetDisciplineIndex(environment);
            // The modifier's callback is cleared before the index is set; GetDisciplineIndex
            // returns a 1-based position among the licensed disciplines.
            if (disciplineIndex > 0)
            {
                DALNETRA.EdgeKrnlInterop.ClearModifierCallback(MOD_DISCIPLINE, CreateSequenceCommandHandle);
                pci.SetModifier(CreateSequenceCommandHandle, MOD_DISCIPLINE, disciplineIndex.ToString());
            }

            // Message resolution modifier
            short nUnits = 1;
            PDI.Get_Part_Info(Part_Information.PART_UNITS, out nUnits);
            // A part units value of 1 sends "0.001"; any other value sends "0.0001".
            pci.SetModifier(CreateSequenceCommandHandle, (short)62, nUnits == 1 ? "0.001" : "0.0001");

            // Fixture from sequence modifier
            pci.SetModifier(CreateSequenceCommandHandle, MOD_SETUP_FIXTURE, this.GetTextWithPipe(this.cmbFixture));

            // Second operation with a parent sequence: the text-and-index fixture value set just
            // above is replaced by a code from the fixture text, "1" for None, "2" for Pick and
            // "4" for the From entry that InheritSequence adds.
            string strFixtureOption = "0";
            if (bSecondOp && cmbSequence.SelectedIndex > 0)
            {
                strFixtureOption = "4";

                if (cmbFixture.Text == Properties.Resources.SEQUENCE_NONE)
                {
                    strFixtureOption = "1";
                }
                else if (cmbFixture.Text == Properties.Resources.SEQUENCE_PICK)
                {
                    strFixtureOption = "2";
                }

                pci.SetModifier(CreateSequenceCommandHandle, MOD_SETUP_FIXTURE, strFixtureOption);
            }

            // The job's text fields and program IDs are sent only when a named job was saved at
            // the start of this method.
            if (bJobWasAlreadySelected)
            {
                pci.SetModifier(CreateSequenceCommandHandle, (short)151, job.Comment);
                pci.SetModifier(CreateSequenceCommandHandle, (short)152, job.Family);
                pci.SetModifier(CreateSequenceCommandHandle, (short)155, job.Customer);
                pci.SetModifier(CreateSequenceCommandHandle, (short)156, job.Programmer);
                pci.SetModifier(CreateSequenceCommandHandle, (short)158, job.Revision);
                pci.SetModifier(CreateSequenceCommandHandle, (short)159, job.ProgID1.ToString());
                pci.SetModifier(CreateSequenceCommandHandle, (short)163, job.ProgID2.ToString());
            }

            // Sequence Creation
            pci.SetModifier(CreateSequenceCommandHandle, (short)212, "1");  // Create sequence data at end
            if (environment == DisciplineEnvironment.MILL)
            {
                pci.SetModifier(CreateSequenceCommandHandle, MOD_INITIAL_CPL, cplChooser.SelectedCPL.Name);
                pci.SetModifier(CreateSequenceCommandHandle, MOD_MATE_MACHINE, cplChooser.SelectedMate);
                pci.SetModifier(CreateSequenceCommandHandle, MOD_MATE_COMPONENT, cplChooser.SelectedMatingCPL);
                // The mate offset is "1" when the Pick Offset toggle in the CPL chooser is
                // checked, else "0".
                pci.SetModifier(CreateSequenceCommandHandle, MOD_MATE_OFFSET, cplChooser.btnPickOffset.IsChecked.Value == true ? "1" : "0");
                
                // Background Processing.
                if (chkSetSafeStartPosition.IsChecked == true)
                {
                    pci.SetModifier(CreateSequenceCommandHandle, MOD_BACKGROUND_PROCESSING, "1");  // Use safe start position
                    // The safe start X, Y and Z strings come straight from the point control that
                    // Validate accepted above.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)183, pointSafeStartPosition.X);                         // Safe start point x.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)184, pointSafeStartPosition.Y);                         // Safe start point y.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)185, pointSafeStartPosition.Z);                         // Safe start point z.
                }
                else
                {
                    pci.SetModifier(CreateSequenceCommandHandle, MOD_BACKGROUND_PROCESSING, "0");  // Safe start position is off
                }
            }
            else if (environment == DisciplineEnvironment.TURN)
            {
                // The sub-spindle mate state is kept for the end of this method, where it decides
                // whether the select-spindle command runs.
                if (IntfaceInterop.IsSubSpindle(txtSelectedMachine.Text.ToLower(), cplChooser.SelectedMate))
                {   // Imported machine post contains mate cpl named WB_IS_SUBSPINDLE
                    isSubSpindleMate = true;
                }
                pci.SetModifier(CreateSequenceCommandHandle, MOD_INITIAL_CPL, cplChooser.SelectedCPL.Name);
                pci.SetModifier(CreateSequenceCommandHandle, MOD_MATE_MACHINE, cplChooser.SelectedMate);
                // The sub-spindle flag and the part transfer checkbox are sent as "1" or "0".
                pci.SetModifier(CreateSequenceCommandHandle, (short)246, cplChooser.IsSubSpindleChecked ? "1" : "0");
                pci.SetModifier(CreateSequenceCommandHandle, (short)172, this.chkSetUpPartTransfer.IsChecked == true ? "1" : "0");

                if (bSecondOp && cmbSequence.SelectedIndex > 0)
                {
                    // Second operation with a parent: the component is given as "sequence
                    // name|mode" using the current-process reference mode, and stock as the mode
                    // number alone.
                    pci.SetModifier(CreateSequenceCommandHandle, MOD_COMPONENT_SELECTION, cmbSequence.SelectedItem as string + "|" + (int)ReferenceMode.REFERENCE_MODE_CURRENT_PROCESS);
                    pci.SetModifier(CreateSequenceCommandHandle, MOD_AUTO_STOCK, ((int)ReferenceMode.REFERENCE_MODE_CURRENT_PROCESS).ToString());
                }
                else
                {
                    // Otherwise the combos' own text and 1-based index are sent through
                    // GetTextWithPipe.
                    pci.SetModifier(CreateSequenceCommandHandle, MOD_COMPONENT_SELECTION, this.GetTextWithPipe(this.cmbComponent));
                    pci.SetModifier(CreateSequenceCommandHandle, MOD_AUTO_STOCK, this.GetTextWithPipe(this.cmbStock));
                }
                

                pci.SetModifier(CreateSequenceCommandHandle, MOD_MAIN_PART_STICK_OUT, cplChooser.MainSpindlePartStickOut);
                pci.SetModifier(CreateSequenceCommandHandle, MOD_MAIN_Z_GRIP_POSITION, this.cplChooser.MainZGripState.TextWithPipe());

                pci.SetModifier(CreateSequenceCommandHandle, MOD_DATUM_TO_CHUCK_FACE_MAIN, cmbDatumToChuckFaceMain.Text);
                
                // Chuck modifiers are sent only when the document has no chucks, or the parent
                // sequence can pass its fixture on; this matches the bEnableModifiers test in
                // LoadTurningControls.
                if (IntfaceInterop.FindIfDocumentHasChucks() == false || bSecondOp && IntfaceInterop.CanInheritFixtureFromSequence(cmbSequence.SelectedItem as string, (short)environment))
                {
                    pci.SetModifier(CreateSequenceCommandHandle, (short)130, this.GetTextWithPipe(this.cmbChuckMain));
                    pci.SetModifier(CreateSequenceCommandHandle, (short)214, this.GetTextWithPipe(this.cmbChuckJawGripDiameterMain));
                    pci.SetModifier(CreateSequenceCommandHandle, MOD_SETUP_GRIP_DIAMETER, this.cmbComponentGridDiameterMain.Text.TrimIfNotNull("0").HandleValueForModifierTypeX8());
                    pci.SetModifier(CreateSequenceCommandHandle, (short)219, txtJawAngleMain.Text);
                    // The reverse-jaws checkbox is sent as "1" when checked and "0" otherwise.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)250, Convert.ToByte(chkReverseJawsMain.IsChecked).ToString());

                    // The sub chuck, sub datum and sub stick-out modifiers are sent only when the
                    // CPL chooser reports a sub-spindle.
                    if (cplChooser.HasSubSpindle)
                    {
                        this.pci.SetModifier(CreateSequenceCommandHandle, (short)132, GetTextWithPipe(cmbChuckSub));
                        this.pci.SetModifier(CreateSequenceCommandHandle, (short)217, GetTextWithPipe(cmbChuckJawGripDiameterSub));
                        this.pci.SetModifier(CreateSequenceCommandHandle, (short)218, this.cmbComponentGridDiameterSub.Text.TrimIfNotNull("0").HandleValueForModifierTypeX8());
                        this.pci.SetModifier(CreateSequenceCommandHandle, (short)220, txtJawAngleSub.Text);
                        this.pci.SetModifier(CreateSequenceCommandHandle, (short)251, Convert.ToByte(chkReverseJawsSub.IsChecked).ToString());
                        
                        this.pci.SetModifier(CreateSequenceCommandHandle, (short)169, this.txtSSDatumZ.Text.TrimIfNotNull("0"));
                        this.pci.SetModifier(CreateSequenceCommandHandle, (short)170, this.txtSSDatumX.Text.TrimIfNotNull("0"));

                        // Datum-on-back-face is sent as "1" or an empty string, not "0".
                        this.pci.SetModifier(CreateSequenceCommandHandle, MOD_DATUM_TO_BACK_FACE_SUB, this.cplChooser.SubSpindleDatumOnBackFace ? "1" : "");
                        this.pci.SetModifier(CreateSequenceCommandHandle, MOD_SUB_PART_STICK_OUT, this.cplChooser.SubSpindlePartStickOut);
                        this.pci.SetModifier(CreateSequenceCommandHandle, MOD_SUB_Z_GRIP_POSITION, this.cplChooser.SubZGripState.TextWithPipe());

                        this.pci.SetModifier(CreateSequenceCommandHandle, MOD_DATUM_TO_CHUCK_FACE_SUB, this.cmbDatumToChuckFaceSub.Text);
                    }
                }
                // A disabled steady-rest or tailstock control sends an empty string; the enable
                // states come from the modifier states read on the third page.
                pci.SetModifier(CreateSequenceCommandHandle, (short)199, cmbSteadyArm.IsEnabled ? cmbSteadyArm.Text.TrimIfNotNull("0") : "");
                pci.SetModifier(CreateSequenceCommandHandle, (short)112, txtDatumGripCentreX.IsEnabled ? txtDatumGripCentreX.Text.TrimIfNotNull("0") : "");
                pci.SetModifier(CreateSequenceCommandHandle, (short)113, txtDatumGripCentreY.IsEnabled ? txtDatumGripCentreY.Text.TrimIfNotNull("0") : "");
                pci.SetModifier(CreateSequenceCommandHandle, (short)114, txtZPosition.IsEnabled ? txtZPosition.Text.TrimIfNotNull("0") : "");
                pci.SetModifier(CreateSequenceCommandHandle, (short)115, txtCloseDiameter.IsEnabled ? txtCloseDiameter.Text.TrimIfNotNull("0") : "");
                pci.SetModifier(CreateSequenceCommandHandle, (short)111, cmbQuillCentre.IsEnabled ? cmbQuillCentre.Text.TrimIfNotNull("0") : "");
                pci.SetModifier(CreateSequenceCommandHandle, (short)194, txtDatumCentrePoint.IsEnabled ? txtDatumCentrePoint.Text.TrimIfNotNull("0") : "");
                pci.SetModifier(CreateSequenceCommandHandle, (short)195, txtMachineTailstockDatum.IsEnabled ? txtMachineTailstockDatum.Text.TrimIfNotNull("0") : "");
                pci.SetModifier(CreateSequenceCommandHandle, MOD_DATUM_TO_BACK_FACE_MAIN, cplChooser.MainSpindleDatumOnBackFace ? "1" : "");
                // These two values come from the hidden feature window whether or not the user
                // opened it.
                pci.SetModifier(CreateSequenceCommandHandle, MOD_SEPARATION_Z_POSITION, featureWindow.GetSeparationZPosition());
                pci.SetModifier(CreateSequenceCommandHandle, MOD_USE_END_OF_FRONT_TURN_FEATURE, featureWindow.IsEndOfFrontTurnFeatureChecked() ? "1" : "0");

                // Background Processing.
                if (chkSetSafeStartPositionTurn.IsChecked == true)
                {
                    // Turning uses eight safe start modifiers, an X and Z pair for each of the
                    // four turret positions.
                    pci.SetModifier(CreateSequenceCommandHandle, MOD_BACKGROUND_PROCESSING, "1");  // Use safe start position
                    pci.SetModifier(CreateSequenceCommandHandle, (short)311, pointSSPUpperTurret1.X);                         // Safe start point x upper.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)312, pointSSPUpperTurret1.Z);                         // Safe start point z upper.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)313, pointSSPLowerTurret1.X);                         // Safe start point x lower.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)314, pointSSPLowerTurret1.Z);                         // Safe start point z lower.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)315, pointSSPUpperTurret2.X);                         // Safe start point x upper.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)316, pointSSPUpperTurret2.Z);                         // Safe start point z upper.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)317, pointSSPLowerTurret2.X);                         // Safe start point x lower.
                    pci.SetModifier(CreateSequenceCommandHandle, (short)318, pointSSPLowerTurret2.Z);                         // Safe start point z lower.
                }
                else
                {
                    pci.SetModifier(CreateSequenceCommandHandle, MOD_BACKGROUND_PROCESSING, "0");  // Safe start position is off
                }
            }
            else if (environment == DisciplineEnvironment.WIRE)
            {
                pci.SetModifier(CreateSequenceCommandHandle, MOD_INITIAL_CPL, cplChooser.SelectedCPL.Name);
                pci.SetModifier(CreateSequenceCommandHandle, (short)237, this.txtWirePieceMaterial.Text.Trim());
                pci.SetModifier(CreateSequenceCommandHandle, (short)238, this.txtWireDiameter.Text.Trim());
                pci.SetModifier(CreateSequenceCommandHandle, (short)239, this.txtWireDescription.Text.Trim());
                pci.SetModifier(CreateSequenceCommandHandle, (short)242, this.txtWireUpperNozzle.Text.Trim());
                pci.SetModifier(CreateSequenceCommandHandle, (short)243, this.txtWireLowerNozzle.Text.Trim());
                // The wire and material IDs are the values stored by the two wire select handlers;
                // they stay null if the user typed the fields instead.
                pci.SetModifier(CreateSequenceCommandHandle, (short)226, this.strWireID);
                pci.SetModifier(CreateSequenceCommandHandle, (short)227, this.strMaterialID);
            }

            // Free response data immediately before exec, so that commands that are modified/called by preconditions get cleared
            IntfaceInterop.DestroyCommandResponseData(CreateSequenceCommandHandle);

            // A -2 result shows this window modally again and returns, so the setup command, the
            // settings save and Close below do not run on that path. Any other result clears the
            // handle and goes on to the setup command.
            if (pci.ExecCommand(CreateSequenceCommandHandle, -1) == -2)
            {
                // Halt execution of post CurrentDialog and wait for 'Create Sequence' to finish
                this.ShowDialog();
                return;
            }
            else
            {
                // Something went wrong so clear this PCI handle
                CreateSequenceCommandHandle = 0;
            }
            #endregion

            #region Create Setup 
            // Set modifiers for the Create Setup command and execute
            if (bSecondOp && cmbSequence.SelectedIndex > 0)
            {
                // The setup command takes component and stock from the parent sequence in
                // current-process mode, and the fixture code is worked out again with the same
                // text mapping as above.
                pci.SetModifier(CreateSetupCommandHandle, MOD_SETUP_COMPONENT, cmbSequence.SelectedItem as string + "|" + (int)ReferenceMode.REFERENCE_MODE_CURRENT_PROCESS);
                pci.SetModifier(CreateSetupCommandHandle, MOD_SETUP_STOCK, ((int)ReferenceMode.REFERENCE_MODE_CURRENT_PROCESS).ToString());

                strFixtureOption = "4";

                if (cmbFixture.Text == Properties.Resources.SEQUENCE_NONE)
                {
                    strFixtureOption = "1";
                }
                else if (cmbFixture.Text == Properties.Resources.SEQUENCE_PICK)
                {
                    strFixtureOption = "2";
                }
                pci.SetModifier(CreateSetupCommandHandle, MOD_SETUP_FIXTURE, strFixtureOption);
            }
            else
            {
                // Without a parent, component, stock and fixture go to the setup command as text
                // and 1-based index.
                pci.SetModifier(CreateSetupCommandHandle, MOD_SETUP_COMPONENT, this.GetTextWithPipe(this.cmbComponent));
                pci.SetModifier(CreateSetupCommandHandle, MOD_SETUP_STOCK, this.GetTextWithPipe(this.cmbStock));
                pci.SetModifier(CreateSetupCommandHandle, MOD_SETUP_FIXTURE, this.GetTextWithPipe(this.cmbFixture));
            }
            // MOD_SETUP_PART_STICK_OUT has the same number as MOD_MAIN_PART_STICK_OUT but is set
            // on the setup handle, from the chooser's stick-out text.
            pci.SetModifier(CreateSetupCommandHandle, MOD_SETUP_PART_STICK_OUT, cplChooser.txtPartStickOut.Text.TrimIfNotNull("0"));

            pci.SetModifier(CreateSetupCommandHandle, MOD_SETUP_GRIP_DIAMETER, this.cmbComponentGridDiameterMain.Text.TrimIfNotNull("0").HandleValueForModifierTypeX8());
            // The exec result is not checked; the handle is cleared either way.
            pci.ExecCommand(CreateSetupCommandHandle, -1);
            CreateSetupCommandHandle = 0;
            #endregion

            // SequenceCreated makes Unloaded send the record-finish code instead of the plain
            // command-finish code.
            this.SequenceCreated = true;
            if (this.environment == PDINet.DisciplineEnvironment.TURN)
            {
                // The chosen component text is saved in the user settings.
                Properties.Settings.Default.InitialComponentModalValue = this.cmbComponent.SelectedItem as string;
                Properties.Settings.Default.Save();

                if (isSubSpindleMate)
                {
                    // The select-spindle command is opened only for a sub-spindle mate and
                    // executed on its own handle.
                    SelectSpindleCommandHandle = pci.InitCommand((short)Commands.PD_MACHINE_SELECT_SPINDLE, 251);
                    string[] strDropDownList = this.ModifierToStringArray(SelectSpindleCommandHandle, MOD_INITIAL_CPL);
                    if (strDropDownList.Count() > 1)
                    {
                        // Because ModifierToStringArray drops the first field, index 1 is the
                        // second listed option. Example: "^MAIN^SUB" gives ["MAIN", "SUB"], so
                        // "SUB|" and the attachment mode number are sent. A list with one entry or
                        // none leaves the modifier unset.
                        pci.SetModifier(SelectSpindleCommandHandle, MOD_INITIAL_CPL, strDropDownList[1] + "|" + ((int)ReferenceMode.REFERENCE_MODE_ATTACHMENT).ToString());
                    }
                    pci.ExecCommand(SelectSpindleCommandHandle, -1);
                }
            }
            this.Close();
        }

        /// <summary>
        /// Encodes a combo as "text|position" with a 1-based position. Example: text "Vise" at
        /// index 0 gives "Vise|1". An empty text gives an empty string, and typed text with no
        /// selection gives "text|0".
        /// </summary>
        private string GetTextWithPipe(ComboBox cmb)
        {
            if (string.IsNullOrEmpty(cmb.Text))
            {
                return "";
            }
            return cmb.Text + "|" + (cmb.SelectedIndex + 1);
        }

        // Get rid of command at the end, including recording stop.
        private void MetroWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            // The finish code depends on whether CreateSequence reached its end, so recording is
            // finished only when a sequence was made.
            IntfaceInterop.CommandFinish(SequenceCreated ? (PDINet.EndCode)IntfaceInterop.RECORD_FINISH : (PDINet.EndCode)IntfaceInterop.COMMAND_FINISH);
            // The handle may already be 0 if the create-sequence exec did not return -2.
            pci.FreeCommand(CreateSequenceCommandHandle);
            // The COM object is released only after its last use through FreeCommand.
            Marshal.ReleaseComObject(this.pci);
            // Puts back the recording setting saved in Loaded.
            IntfaceInterop.SetRecordPciOverride(nOldRecordPciOverride);
        }

        #region Button Events
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // A host-supplied save action takes the place of CreateSequence.
            if (_LastSaveButtonClicked != null) { this._LastSaveButtonClicked(); }
            else { this.CreateSequence(); }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (_LastCancelButtonClicked != null)
            {
                this._LastCancelButtonClicked();
            }
            else
            {
                // Without a host action, a job that was locked when saved on the first page is
                // deleted before closing, so the copy the wizard saved does not remain.
                if (this.listMachine.SelectedJob != null)
                {
                    // Workaround to prevent SelectedJob of being reset if we discard.
                    if (_IdJobSaved != 0 && _JobSavedWasLocked == true)
                    {
                        Job job = Job.GetJobById(_IdJobSaved);
                        string strError = "";
                        job.Delete(out strError);
                    }
                }
                Close();
            }
        }
        #endregion


        int GetDefaultCmbComponentIndex()
        {
            // Worked cases: one combo item gives 0. With more items, exactly one component gives
            // 2. Several components give 1 when there are no solids or the environment is turning,
            // and 0 otherwise.
            int count = cmbComponent.Items.Count - 1;
            if (count == 0) return 0;
            int components = DALNETRA.EdgeKrnlInterop.findComponents();
            if (components == 1) return 2;
            if (components > 1)
            {
                if (DALNETRA.EdgeKrnlInterop.findSolids() == 0 || this.environment == DisciplineEnvironment.TURN) return 1;
            }
            return 0;
        }

        int GetDefaultCmbStockIndex()
        {
            // Same pattern for stock: one item gives 0, exactly one stock gives 2, several stocks
            // in turning give 1, and anything else gives 0.
            int count = cmbStock.Items.Count - 1;
            if (count == 0) return 0;
            int stocks = DALNETRA.EdgeKrnlInterop.findStocks();
            if (stocks == 1) return 2;
            if (stocks > 1 && this.environment == DisciplineEnvironment.TURN) return 1;
            return 0;
        }

        // page container events
        private void MetroPageContainer_BackButtonClick()
        {
            // All pages are collapsed first, then only the page at the new stage is shown.
            foreach (var panel in this.stages) { panel.Visibility = Visibility.Collapsed; }
            if (stage > 0) { --stage; }
            stages[stage].Visibility = Visibility.Visible;
            mpCGeneral.Reload();
            MtPgContainer.ShowBackButton = stage > 0;
            MtPgContainer.ShowForwardButton = stage < 2;
            btnNext.ButtonLabel = RalmeVia.Properties.Resources.NEXT;
            // When the forward handler came here after a failed job save, the flag is cleared and
            // the job is left alone, so nothing is deleted or reloaded.
            if (this._BackedBecauseJobSaveError)
            {
                this._BackedBecauseJobSaveError = false;
                return;
            }
            // Returning to the machine page clears the sequence and toolkit names that the forward
            // handler filled.
            if (stage == 0 && this.listMachine.SelectedJob != null)
            {
                txtSequenceName.Text = "";
                txtSelectedToolkit.Text = "";

                // Remove and close job if previously saved job was locked, else simply activate the job
                if (_IdJobSaved != 0 && _JobSavedWasLocked == true)
                {
                    // A job that was locked when saved is deleted and the IDs are reset, then the
                    // job list reloads the job that was originally selected.
                    Job job = Job.GetJobById(_IdJobSaved);
                    string nStrError = "";
                    job.Delete(out nStrError);

                    _IdJobSaved = 0;
                    _JobSavedWasLocked = false;
                    this.listMachine.ToolkitList.ReloadLastOriginalSelectedJob();
                }
                else
                {
                    // This logic must NEVER create Jobs, only reload unlocked Jobs.
                    if (!string.IsNullOrEmpty(this.listMachine.SelectedJob.Name))
                    {
                        // An unlocked job with a name is reloaded as it is.
                        this.listMachine.ToolkitList.ReloadSelectedJob();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the selected job when leaving the first page, moves up one page, refreshes the CPL
        /// list from the handle, then fills the second or third page.
        /// </summary>
        private void MetroPageContainer_ForwardButtonClick()
        {
            if (stage == 0)
            {
                if (this.listMachine.SelectedJob != null)
                {
                    // The default name is formatted with "1"; when the job has a name, the
                    // sequence name is replaced by the job name just below.
                    txtSequenceName.Text = string.Format(Properties.Resources.SEQUENCE_NEWSEQUENCE_NAME, "1");
                    txtSelectedToolkit.Text = this.listMachine.SelectedJob.Name;
                    this.listMachine.SelectedJob.Machine = this.listMachine.SelectedMachine.Name;


                    if (!string.IsNullOrEmpty(txtSelectedToolkit.Text))
                    {
                        // Remember if Job is locked and its ID (so it can be removed if necessary).
                        this._JobSavedWasLocked = this.listMachine.SelectedJob.IsLocked;
                        // The lock state is stored before Save so the back and cancel handlers
                        // know whether the saved job may be deleted.
                        txtSequenceName.Text = this.listMachine.SelectedJob.Name;
                        string saveError = "";
                        if (!this.listMachine.SelectedJob.Save(out saveError))
                        {
                            MessageBox.Show(saveError);
                            // The flag stops the back handler from deleting the job. Stage is
                            // still 0 here, so the back handler keeps page 0 shown.
                            _BackedBecauseJobSaveError = true;
                            MetroPageContainer_BackButtonClick();
                            return;
                        }
                        // The ID is stored only after a successful save.
                        this._IdJobSaved = this.listMachine.SelectedJob.ID;
                    }
                }
                else
                {
                    // With no job selected there is nothing to delete later, so both job fields
                    // are reset.
                    this._IdJobSaved = 0;
                    this._JobSavedWasLocked = false;
                }
            }
            // The stage stops at 2, so a forward click on the last page refreshes it without
            // moving on.
            if (stage < 2) { ++stage; }
            // Response data is created before the machine modifier is set, and the CPL list and
            // current CPL are then read from the handle on each forward step.
            IntfaceInterop.CreateCommandResponseData(this.CreateSequenceCommandHandle);
            this.pci.SetModifier(CreateSequenceCommandHandle, MOD_MACHINE_TOOL, txtSelectedMachine.Text.ToLower());
            string[] cplList = ModifierToStringArray(CreateSequenceCommandHandle, MOD_INITIAL_CPL);
            string currentCpl = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, MOD_INITIAL_CPL);
            cplChooser.LoadCPLList(cplList, currentCpl);
            if (stage == 1)
            {
                // Each list is filled only when empty, so going back and forward keeps the user's
                // component, stock and fixture choices.
                if (cmbComponent.Items.Count == 0)
                {
                    LoadModifierList(CreateSetupCommandHandle, cmbComponent, MOD_SETUP_COMPONENT);
                    cmbComponent.SelectedIndex = GetDefaultCmbComponentIndex();
                }
                if (cmbStock.Items.Count == 0)
                {
                    LoadModifierList(CreateSetupCommandHandle, cmbStock, MOD_SETUP_STOCK);
                    cmbStock.SelectedIndex = GetDefaultCmbStockIndex();
                }
                if (cmbFixture.Items.Count == 0)
                {
                    LoadModifierList(CreateSetupCommandHandle, cmbFixture, MOD_SETUP_FIXTURE);
                    // The fixture default is item 2, or the last item when there are fewer than
                    // three.
                    cmbFixture.SelectedIndex = Math.Min(cmbFixture.Items.Count - 1, 2);
                }
                // For a second operation this replaces the lists just filled with the
                // parent-sequence entries when a parent is chosen.
                InheritSequence();
                cplChooser.LoadMateList((int)CreateSequenceCommandHandle, ModifierToStringArray(CreateSequenceCommandHandle, MOD_MATE_MACHINE));
            }
            if (stage == 2)
            {
                if (listUIElementsWithModifiersSet != null)
                {
                    foreach (var uiElement in listUIElementsWithModifiersSet)
                    {
                        // Each listed control's Tag is taken as a modifier number, and the control
                        // is enabled only when that modifier's enable state is 1.
                        uiElement.IsEnabled = pci.GetModifierState(this.CreateSequenceCommandHandle, Convert.ToInt16(uiElement.Tag), (int)ModifierWhat.MOD_WHAT_ENABLE) == 1;
                    }
                }
                if (environment == PDINet.DisciplineEnvironment.TURN)
                {
                    // Reloads the turning combos now that a machine is selected, so the datum
                    // values come from that machine.
                    LoadTurningControls();

                    bool isSubSpindleMate = IntfaceInterop.IsSubSpindle(txtSelectedMachine.Text.ToLower(), cplChooser.SelectedMate);

                    if (isSubSpindleMate)
                    {
                        // A sub-spindle mate turns off and locks part transfer and shows the
                        // sub-spindle grid with the default grip diameter.
                        chkSetUpPartTransfer.IsChecked = false;
                        txtSetUpPartTransfer.IsEnabled = false;
                        chkSetUpPartTransfer.IsEnabled = false;
                        cmbComponentGridDiameterSub.IsEnabled = true;
                        cmbComponentGridDiameterSub.Text = Chuck.CalculateDefaultComponentGripDiameter().ToUIString(false, "", 2, true);
                        grdSubSpindle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        grdMainSpindle.Visibility = Visibility.Visible;
                        if (cplChooser.HasSubSpindle == false)
                        {
                            grdSubSpindle.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            grdSubSpindle.Visibility = Visibility.Visible;
                            cmbComponentGridDiameterSub.IsEnabled = true;
                            cmbComponentGridDiameterSub.Text = Chuck.CalculateDefaultComponentGripDiameter().ToUIString(false, "", 2, true);
                        }
                    }

                    if (cmbSteadyArm.IsEnabled)
                    {
                        cmbSteadyArm.SelectedItem = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)199);
                    }
                    if (txtDatumGripCentreX.IsEnabled)
                    {
                        txtDatumGripCentreX.Text = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)112);
                    }
                    if (txtDatumGripCentreY.IsEnabled)
                    {
                        txtDatumGripCentreY.Text = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)113);
                    }
                    if (txtZPosition.IsEnabled)
                    {
                        txtZPosition.Text = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)114);
                    }
                    if (txtCloseDiameter.IsEnabled)
                    {
                        txtCloseDiameter.Text = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)115);
                    }
                    if (cmbQuillCentre.IsEnabled)
                    {
                        cmbQuillCentre.SelectedItem = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)111);
                    }
                    if (txtDatumCentrePoint.IsEnabled)
                    {
                        txtDatumCentrePoint.Text = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)194);
                    }
                    if (txtMachineTailstockDatum.IsEnabled)
                    {
                        txtMachineTailstockDatum.Text = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)195);
                    }

                    // The steady-rest group is shown if any of its five controls is enabled, and
                    // the tailstock group if any of its three is.
                    var steadyIsEnabled = cmbSteadyArm.IsEnabled || txtDatumGripCentreX.IsEnabled || txtDatumGripCentreY.IsEnabled || txtZPosition.IsEnabled || txtCloseDiameter.IsEnabled;
                    var tailstockIsEnabled = cmbQuillCentre.IsEnabled || txtDatumCentrePoint.IsEnabled || txtMachineTailstockDatum.IsEnabled;
                    grdSteadyRest.Visibility = steadyIsEnabled ? Visibility.Visible : Visibility.Collapsed;
                    grdTailStock.Visibility = tailstockIsEnabled ? Visibility.Visible : Visibility.Collapsed;

                    // The lathe setup group is shown for a sub-spindle mate, a checked sub-spindle
                    // option or an enabled part transfer.
                    var tabIsVisible = isSubSpindleMate || cplChooser.IsSubSpindleChecked || chkSetUpPartTransfer.IsEnabled;
                    grdLatheSetup.Visibility = tabIsVisible ? Visibility.Visible : Visibility.Collapsed;

                    // Selects the first visible turning tab; with none visible FindIndex gives -1,
                    // which leaves no tab selected.
                    tabTurningSetup.SelectedIndex = Array.FindIndex(tabTurningSetup.Items.OfType<TabItem>().ToArray(), tabItem => tabItem.Visibility == Visibility.Visible);

                    string signalSafeStartPosition = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, MOD_BACKGROUND_PROCESSING);
                    // A non-empty modifier value checks the box when it is not zero. Example: "1"
                    // checks it, while "0" or "" leave it unchecked.
                    chkSetSafeStartPositionTurn.IsChecked = signalSafeStartPosition.Length != 0 ? (Convert.ToInt16(signalSafeStartPosition) == 0) == false : false;

                    // Reset all boxes
                    Grid[] sgGrid = { grdSSSPUpperTurret1, grdSSSPLowerTurret1, grdSSSPUpperTurret2, grdSSSPLowerTurret2 };
                    RalmeVia.ucPoint3D[] sP = { pointSSPUpperTurret1, pointSSPLowerTurret1, pointSSPUpperTurret2, pointSSPLowerTurret2 };
                    // The lambda assigns Collapsed and compares the result with Collapsed, which
                    // is always true, so All visits and collapses all four grids.
                    sgGrid.All(grid => (grid.Visibility = Visibility.Collapsed) == Visibility.Collapsed);
                    // Get and display used turrets
                    const int cTurrets = 4;
                    int nTurrentsCount = 0;
                    int[] nTurrents = new int[cTurrets];
                    int rx;
                    bool bTurretInfo;
                    // The post reports how many turrets it has and their kinds in an array sized
                    // for four.
                    bTurretInfo = IntfaceInterop.RetrieveTurretInfoFromPost(txtSelectedMachine.Text, out nTurrentsCount, nTurrents);
                    if (bTurretInfo == true)
                    {
                        for (int nItinerary = 0; nItinerary < nTurrentsCount; nItinerary++)
                        {
                            // Turret kinds map to positions in sgGrid and sP: UPPER 0, LOWER 1,
                            // UPPER_2 2, LOWER_2 3. Any other kind uses position 0.
                            switch (nTurrents[nItinerary])
                            {
                                case (int) PDINet.Turret.UPPER:
                                    rx = 0;
                                    break;
                                case (int) PDINet.Turret.UPPER_2:
                                    rx = 2;
                                    break;
                                case (int) PDINet.Turret.LOWER:
                                    rx = 1;
                                    break;
                                case (int) PDINet.Turret.LOWER_2:
                                    rx = 3;
                                    break;
                                default:
                                    rx = 0;
                                    break;
                            }
                            sgGrid[rx].Visibility = Visibility.Visible;
                            short rt = 0;
                            PDINet.point sp = new PDINet.point();
                            // Safe start points are requested by the loop index, not by the mapped
                            // position.
                            bool bSafeStart = IntfaceInterop.RetrieveSafeStartPointsForTurretFromTurningPost(txtSelectedMachine.Text, (short)nItinerary, out rt, out sp);

                            // Load safe start values
                            if (bSafeStart == true)
                            {
                                // An all-zero point is treated as not set, and the fields keep
                                // their current values.
                                if (sp.x != 0.0 || sp.y != 0.0 || sp.z != 0.0)
                                {
                                    sP[rx].X = sp.x.ToUIString(false, "", 2, true);
                                    sP[rx].Y = sp.y.ToUIString(false, "", 2, true);
                                    sP[rx].Z = sp.z.ToUIString(false, "", 2, true);
                                }
                            }
                        }
                    }  // if (bTurretInfo == true)

                }  // if (environment == PDINet.DisciplineEnvironment.TURN)
                else if (environment == PDINet.DisciplineEnvironment.MILL)
                {
                    // Background Processing.
                    PDINet.point cSafeStartPoint = new PDINet.point();
                    short rt = 0;
                    string signalSafeStartPosition = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, MOD_BACKGROUND_PROCESSING);
                    chkSetSafeStartPosition.IsChecked = signalSafeStartPosition.Length != 0 ? (Convert.ToInt16(signalSafeStartPosition) == 0) == false : false;

                    // The mill fields are cleared first, so a machine without post values shows
                    // empty boxes.
                    pointSafeStartPosition.X = pointSafeStartPosition.Y = pointSafeStartPosition.Z = "";

                    bool bSafeStart = IntfaceInterop.RetrieveSafeStartPointsFromPost(txtSelectedMachine.Text, out rt, out cSafeStartPoint);

                    // Load safe start points
                    if (bSafeStart == true)
                    {
                        if (cSafeStartPoint.x != 0.0 || cSafeStartPoint.y != 0.0 || cSafeStartPoint.z != 0.0)
                        {
                            pointSafeStartPosition.X = cSafeStartPoint.x.ToUIString(false, "", 2, true);
                            pointSafeStartPosition.Y = cSafeStartPoint.y.ToUIString(false, "", 2, true);
                            pointSafeStartPosition.Z = cSafeStartPoint.z.ToUIString(false, "", 2, true);

                            // A non-zero post point checks the box even if the modifier value left
                            // it unchecked.
                            chkSetSafeStartPosition.IsChecked = true;
                        }
                    }
                }
                else if (environment == PDINet.DisciplineEnvironment.WIRE)
                {
                    // Wire shows the nozzle values the handle holds for modifiers 242 and 243.
                    this.txtWireUpperNozzle.Text = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)242);
                    this.txtWireLowerNozzle.Text = PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)243);
                }
            }
            foreach (var panel in stages) { panel.Visibility = Visibility.Collapsed; }
            stages[stage].Visibility = Visibility.Visible;
            mpCGeneral.Reload();
            MtPgContainer.ShowBackButton = stage > 0;
            MtPgContainer.ShowForwardButton = stage < 2;
            if (stage == 2)
            {
                // On the last page the Next button becomes OK, and a second press runs
                // CreateSequence.
                btnNext.ButtonLabel = RalmeVia.Properties.Resources.OK;
                this.txtSequenceName.Focus();
            }
        }

        /// <summary>
        /// Shows the selected machine and, for a second operation, selects the job of the last
        /// sequence when that sequence used the same machine.
        /// </summary>
        private void listMachine_MachineSelected(object sender, Machine SelectedMachine)
        {
            // The machine name is sent to the handle as shown, without lowercasing; CreateSequence
            // and the forward handler send it lowercased.
            txtSelectedMachine.Text = SelectedMachine.Name;
            this.pci.SetModifier(CreateSequenceCommandHandle, MOD_MACHINE_TOOL, this.txtSelectedMachine.Text);
            // With the toolkit filter on, the toolkit name is cleared because the toolkit list
            // changes with the machine.
            if (chkFilterToolkitsByMachine.IsChecked == true) { txtSelectedToolkit.Text = ""; }
            imgMachine.Source = Machine.LoadMachineImage(SelectedMachine.Name);
            if (bSecondOp)
            {
                // The last sequence is taken by count minus one over all sequences, NC ones
                // included.
                short nNumSequences, nLastSeq;
                PDI.MC_Get_Sequence_Info(SequenceInformation.NUM, 0, out nNumSequences);
                nLastSeq = --nNumSequences;
                string strMI;
                PDI.MC_Get_Sequence_Info(SequenceInformation.POST_NAME, nLastSeq, out strMI);
                string strTK;
                PDI.MC_Get_Sequence_Info(SequenceInformation.TOOLKIT_NAME, nLastSeq, out strTK);
                // The job is reselected only when the last sequence's post name matches the
                // selected machine, ignoring case.
                if (SelectedMachine.Name.ToLower() == strMI.ToLower())
                {
                    this.listMachine.SetSelectedJob(strTK, false);
                }
            }
            // Picking a machine enables both the page forward button and Next.
            MtPgContainer.ShowForwardButton = true;
            btnNext.IsEnabled = true;
        }

        private void listMachine_MachineUnselected()
        {
            MtPgContainer.ShowForwardButton = false;
            btnNext.IsEnabled = false;
        }

        /// <summary>
        /// The edit buttons are shown once the machine list reports it has loaded.
        /// </summary>
        private void listMachine_Loaded()
        {
            stPEditButtons.Visibility = Visibility.Visible;
        }

        private void chkShowAllMachines_Click(object sender, RoutedEventArgs e)
        {
            // Each click starts a new load thread that rebuilds _Machines and reloads the list.
            new System.Threading.Thread(new System.Threading.ThreadStart(LoadMachinesList)).Start();
        }

        private void chkFilterToolkitsByMachine_Click(object sender, RoutedEventArgs e)
        {
            listMachine.FilterToolkitsByMachine(chkFilterToolkitsByMachine.IsChecked == true);
        }

        /// <summary>
        /// Loads Manage Job window.
        /// </summary>
        private void imbEditNewToolkit_Click()
        {
            // The ID is read before editing so the job can be looked up again afterwards and its
            // new name and sequence name shown.
            int idJob = this.listMachine.SelectedJob.ID;
            listMachine.EditCurrentToolkit();
            Job job = Job.GetJobById(idJob);
            this.txtSelectedToolkit.Text = job.Name;
            this.txtSequenceName.Text = job.SequenceName;
            this.listMachine.SelectedJob.Name = job.Name;
        }

        private void btnWireSelectMaterialButton_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag is the modifier number whose callback runs; the chosen material
            // text and ID are then read back from the handle.
            short nTag = Convert.ToInt16((e.Source as FrameworkElement).Tag);
            ValriRix.IntfaceInterop.CallModifierCallback((int)CreateSequenceCommandHandle, nTag);
            this.txtWirePieceMaterial.Text = ValriRix.PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)237);
            // Clears the error effect CreateSequence set for an empty material field.
            this.txtWirePieceMaterial.Effect = null;
            this.strMaterialID = ValriRix.PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)227);
        }

        private void btnWireSelectWireButton_Click(object sender, RoutedEventArgs e)
        {
            // Runs the wire modifier callback named by the Tag, then reads the wire diameter,
            // description and ID back from the handle and clears the error effects on both fields.
            short nTag = Convert.ToInt16((e.Source as FrameworkElement).Tag);
            ValriRix.IntfaceInterop.CallModifierCallback((int)CreateSequenceCommandHandle, nTag);
            this.txtWireDiameter.Text = ValriRix.PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)238);
            this.txtWireDiameter.Effect = null;
            this.txtWireDescription.Text = ValriRix.PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)239);
            this.txtWireDescription.Effect = null;
            this.strWireID = ValriRix.PDIUtils.GetModifierValue(CreateSequenceCommandHandle, (short)226);
        }

        private void Event_SelectedComponentChanged(object sender, SelectionChangedEventArgs e)
        {
            // Picking item 2 or a later component also moves stock and fixture to item 2; the
            // default index helpers choose 2 when exactly one component or stock exists.
            if (cmbComponent.SelectedIndex >= 2)
            {
                cmbStock.SelectedIndex = 2;
                cmbFixture.SelectedIndex = 2;
            }
        }

        private void Event_SelectedSequenceChanged(object sender, SelectionChangedEventArgs e)
        {
            InheritSequence();
        }

        /// <summary>
        /// Switches component, stock and fixture between the document's own lists and the entries
        /// taken from the chosen parent sequence; only a second operation does anything here.
        /// </summary>
        private void InheritSequence()
        {
            if (!bSecondOp) return;

            // Index 0 is the None entry, so the component and stock combos are editable only when
            // no parent is chosen.
            bool bEnable = (cmbSequence.SelectedIndex == 0);

            cmbComponent.IsEnabled = bEnable;
            cmbStock.IsEnabled = bEnable;

            if (bEnable == true)
            {
                // The user has chosen not to use geometry from a parent sequence
                LoadModifierList(CreateSetupCommandHandle, cmbComponent, MOD_SETUP_COMPONENT);
                cmbComponent.SelectedIndex = GetDefaultCmbComponentIndex();
                LoadModifierList(CreateSetupCommandHandle, cmbStock, MOD_SETUP_STOCK);
                cmbStock.SelectedIndex = GetDefaultCmbStockIndex();
                LoadModifierList(CreateSetupCommandHandle, cmbFixture, MOD_SETUP_FIXTURE);
                cmbFixture.SelectedIndex = Math.Min(cmbFixture.Items.Count - 1, 2);
            }
            else
            {
                // Get the previous operation stock and component
                cmbFixture.Items.Clear();
                // With a parent, the fixture list starts with None, then Pick and the From entry
                // are added only when the sequence allows them; CreateSequence maps these texts to
                // fixture codes "1", "2" and "4".
                cmbFixture.Items.Add(Properties.Resources.SEQUENCE_NONE);  // 'No Fixture'
                if (IntfaceInterop.CanPickFixtureFromSequence(cmbSequence.SelectedItem as string))
                {
                    cmbFixture.Items.Add(Properties.Resources.SEQUENCE_PICK);       // 'Pick Fixture'
                }
                if (IntfaceInterop.CanInheritFixtureFromSequence(cmbSequence.SelectedItem as string, (short)environment))
                {
                    // The + joins the strings before as is applied, so the entry is the From text
                    // followed by the sequence name.
                    cmbFixture.Items.Add(Properties.Resources.SEQUENCE_FROM + cmbSequence.SelectedItem as string);  // 'From xxx'
                }
                // The last fixture entry is selected, which is the From entry when inheriting is
                // allowed.
                cmbFixture.SelectedIndex = cmbFixture.Items.Count - 1;

                cmbStock.Items.Clear();
                // Stock and component each get a single From entry, and CreateSequence sends the
                // parent sequence in their place.
                cmbStock.Items.Add(Properties.Resources.SEQUENCE_FROM + cmbSequence.SelectedItem as string);  // 'From xxx'
                cmbStock.SelectedIndex = 0;

                cmbComponent.Items.Clear();
                cmbComponent.Items.Add(Properties.Resources.SEQUENCE_FROM + cmbSequence.SelectedItem as string);  // 'From xxx'
                cmbComponent.SelectedIndex = 0;
            }
        }

        private void chkSetUpPartTransfer_Click(object sender, RoutedEventArgs e)
        {
            // The mill feature spindle-assignment controls follow the part transfer checkbox.
            txtMillFeaturesSpindleAssignment.IsEnabled = chkSetUpPartTransfer.IsChecked.Value;
            btnMillFeaturesSpindleAssignment.IsEnabled = chkSetUpPartTransfer.IsChecked.Value;
        }

        private void btnMillFeaturesSpindleAssignment_Click(object sender, RoutedEventArgs e)
        {
            // The feature window is shown modally; it stays alive afterwards so CreateSequence can
            // read its values.
            this.featureWindow.ShowDialog();
        }

        private void cmbChuckMain_Changed(object sender, RoutedEventArgs e)
        {
            // Changes are written back only in database chuck mode, set by
            // LoadTurningControlsForDatabaseChuck.
            if (bEnableDatabaseChuckModifier)
            {
                double stickOut = cplChooser.MainSpindlePartStickOut.ToDouble(0);
                double datumToChuckFace = cmbDatumToChuckFaceMain.Text.ToDouble(0);
                double gripDiameter = cmbComponentGridDiameterMain.Text.ToDouble(0);
                int jawsChuckDiameterIndex = cmbChuckJawGripDiameterMain.SelectedIndex;
                double jawAngle = txtJawAngleMain.Text.ToDouble(0);
                // The reverse-jaws checkbox becomes 1 when checked and 0 otherwise.
                int revJaws = Convert.ToInt32(chkReverseJawsMain.IsChecked);
                IntfaceInterop.SetChuckModifiers(bIsSubSpindle: false, partStickOut: stickOut, datumToChuckFace: datumToChuckFace,
                    jawAngle: jawAngle, jawsToGrip: jawsChuckDiameterIndex, gripDiameter: gripDiameter, bReverseJaws: revJaws);
            }
        }
    }
}
