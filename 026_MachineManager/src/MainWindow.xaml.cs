/*
 * Shows the stored machines in a data grid, with a settings editor next to it for viewing, adding,
 * copying, deleting and saving one machine at a time. Loading fetches all machines sorted by name,
 * usually on a worker thread, and keeps them in a cached array. Filtering narrows that cached
 * array by search text and by the discipline radio buttons, with UI reads and writes passed
 * through the dispatcher. Visible edit buttons mean the editor holds unsaved changes, and the
 * settings control's AskDiscardChanges guards closing, adding and changing the selection while
 * they are shown. The overlay grid covers the window during loading and modal dialogs, and a
 * post-processor import adds a machine for each configured .mcp or .tcp file whose name is not
 * already used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Text.RegularExpressions;
using System.Windows.Threading;
using RalmeVia;
using MidaTra;
using ValriRix;

namespace MachineManager
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IHandleOverlayGrid
    {
        /// <summary>
        /// Length in milliseconds of the height animations started by GridSlideUp and
        /// GridSlideDown.
        /// </summary>
        public const int DefaultGridAnimationDuration = 250;

        /// <summary>
        /// Check if the Close Button is being clicked down
        /// </summary>
        private Boolean ClosePressed = false;

        /// <summary>
        /// Check if the minimize button is being clicked down
        /// </summary>
        private Boolean MinimizePressed = false;

        /// <summary>
        /// Every loaded machine, sorted by name and not filtered. LoadDatagrid replaces it,
        /// possibly from a worker thread, and FilterGridItems and the post-processor import read
        /// it. It is null until the first load.
        /// </summary>
        private Machine[] arMachines = null;

        /// <summary>
        /// True only while Window_Loaded runs, so selection changes raised during startup skip the
        /// discard prompt.
        /// </summary>
        private Boolean _IsLoading = false;

        /// <summary>
        /// The machine last loaded into the editor from a single selection. It is used to restore
        /// that selection when the user refuses to discard edits.
        /// </summary>
        private Machine _SelectedMachine = null;

        /// <summary>
        /// Set just before the earlier selection is restored, so the SelectionChanged event this
        /// raises returns at once instead of prompting again. That event clears it.
        /// </summary>
        private Boolean _SelectingBecauseUserdoesntWantDiscardChanges = false;

        public MainWindow()
        {
            // Runs before InitializeComponent, so whatever it configures is in place when the XAML
            // is built.
            LanguageUtils.ConfigureLanguage();
            InitializeComponent();
        }

        #region Form Control Events

        private void frmContent_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // Refresh, back and forward navigations in the frame are cancelled, so only new
            // navigations go ahead.
            if (e.NavigationMode == System.Windows.Navigation.NavigationMode.Refresh || e.NavigationMode == System.Windows.Navigation.NavigationMode.Back || e.NavigationMode == System.Windows.Navigation.NavigationMode.Forward)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Title Button Events
        private void grdTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The drag is skipped while a title button is held down, so pressing one of them does
            // not move the window.
            if (!ClosePressed && !MinimizePressed && !this.btnHelp.IsPressed)
                this.DragMove();
        }

        private void btnClose_MouseEnter(object sender, MouseEventArgs e)
        {
            this.btnClose.Fill = System.Windows.SystemColors.ControlLightBrush;
        }

        private void btnClose_MouseLeave(object sender, MouseEventArgs e)
        {
            this.btnClose.Fill = System.Windows.SystemColors.ControlDarkBrush;
        }

        /// <summary>
        /// Together with the button-up handler, this closes the window only when the press started
        /// on the button. Releasing over the button after pressing elsewhere does nothing.
        /// </summary>
        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ClosePressed = true;
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ClosePressed)
            {
                ClosePressed = false;

                // The overlay covers the window while the discard question is open and is hidden
                // again if the user keeps the window open.
                ShowOverlayGrid();
                if (this.ucMachineSettings.AskDiscardChanges())
                    this.Close();
                HideOverlayGrid();
            }
        }

        private void btnMinimize_MouseEnter(object sender, MouseEventArgs e)
        {
            this.btnMinimize.Fill = System.Windows.SystemColors.ControlLightBrush;
        }

        private void btnMinimize_MouseLeave(object sender, MouseEventArgs e)
        {
            this.btnMinimize.Fill = System.Windows.SystemColors.ControlDarkBrush;
        }

        private void btnMinimize_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MinimizePressed = true;
        }

        /// <summary>
        /// Same press-then-release rule as the close button.
        /// </summary>
        private void btnMinimize_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MinimizePressed)
            {
                MinimizePressed = false;

                this.WindowState = WindowState.Minimized;
            }
        }
        #endregion

        #region Window Events
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _IsLoading = true;
            String strErrorMessage = null;
            // A failed connection only shows the message, and loading still continues.
            if (!WMTDatabase.CheckConnection(out strErrorMessage))
            {
                System.Windows.MessageBox.Show(strErrorMessage);
            }
            this.grdEditButtons.Visibility = System.Windows.Visibility.Hidden;

            // Loads on a worker thread and selects row 0 when machines exist.
            LoadDatagridAsync(0);

            // Watches the general grid's ActualHeight so each panel row's maximum height leaves
            // room for the other row's minimum. For example, with a height of 600 and a bottom
            // minimum of 150, the top row can grow to at most 450.
            var dpd = DependencyPropertyDescriptor.FromProperty(FrameworkElement.ActualHeightProperty, typeof(Grid));

            dpd.AddValueChanged(grdGeneral, (sender2, e2) =>
            {
                this.rDefTopPanel.MaxHeight = this.grdGeneral.ActualHeight - this.rDefBottomPanel.MinHeight;
                this.rDefBottomPanel.MaxHeight = this.grdGeneral.ActualHeight - this.rDefTopPanel.MinHeight;
            });
            // Applied once now because the handler only runs on later height changes.
            this.rDefTopPanel.MaxHeight = this.grdGeneral.ActualHeight - this.rDefBottomPanel.MinHeight;
            this.rDefBottomPanel.MaxHeight = this.grdGeneral.ActualHeight - this.rDefTopPanel.MinHeight;
            _IsLoading = false;
        }

        private void HandleEmptyDatabase()
        {
            // The editor is hidden, and the user is asked whether to create the first machine. Yes
            // opens a blank editor through wMTDataGrid1_Add, which also hides the overlay, so the
            // overlay is hidden here only if it is still showing.
            this.ucMachineSettings.Visibility = System.Windows.Visibility.Hidden;
            ShowOverlayGrid();
            if (ModalDialogWindow.ShowModalDialog(GetWindow(this), MachineManager.Properties.Resources.MACHINE_EMPTY_DATABASE, RalmeVia.Properties.Resources.YES, RalmeVia.Properties.Resources.NO))
            {
                this.wMTDataGrid1_Add();
            }
            if (this.loadingGrid.Visibility != System.Windows.Visibility.Hidden)
                HideOverlayGrid();
        }

        /// <summary>
        /// SelectedIndex -2 leaves the selection alone, -1 clears it, and 0 or more selects that
        /// row once the grid is filled.
        /// </summary>
        private void LoadDatagridAsync(int SelectedIndex = -2)
        {
            new Thread(() =>
            {
                LoadDatagrid(SelectedIndex);
            }).Start();
        }

        private void LoadDatagridNonAsync()
        {
            LoadDatagrid();
        }

        /// <summary>
        /// Can run on the UI thread or on a worker thread. It fetches and sorts the machines, fills
        /// the grid through FilterGridItems, then applies the requested selection. Any grid access
        /// goes through the dispatcher.
        /// </summary>
        private void LoadDatagrid(int SelectedIndex = -2)
        {
            ShowOverlayGrid();

            arMachines = Machine.GetMachines().OrderBy(mac => mac.Name).ToArray();

            // With no machines, the grid is cleared and HandleEmptyDatabase takes over, including
            // hiding the overlay. That is why this path returns early.
            if (arMachines == null || arMachines.Length == 0)
            {
                dtgMachines.Dispatcher.Invoke(new Action(() =>
                {
                    this.dtgMachines.ItemsSource = null;
                    HandleEmptyDatabase();
                }));

                return;
            }

            FilterGridItems();

            // Only values above the -2 "leave as is" marker change the selection. The selection is
            // skipped if filtering left the grid without a source.
            if (SelectedIndex > -2)
                dtgMachines.Dispatcher.Invoke(new Action(() =>
                {
                    if (dtgMachines.ItemsSource != null)
                        dtgMachines.SelectedIndex = SelectedIndex;
                }));

            HideOverlayGrid();
        }

        public static void GridSlideUp(Grid GridControl)
        {
            // Animates the grid's height to 0 over DefaultGridAnimationDuration, accelerating
            // during the first 60% of the time.
            var da = new DoubleAnimation();
            da.To = 0;
            da.Duration = new Duration(TimeSpan.FromMilliseconds(DefaultGridAnimationDuration));
            da.AccelerationRatio = 0.6;
            GridControl.BeginAnimation(FrameworkElement.HeightProperty, da);
        }

        public static void GridSlideDown(Grid GridControl, double Height)
        {
            var da = new DoubleAnimation();
            // Starts from the grid's current Height, so it can slide open from a collapsed height
            // of 0 to the given target.
            da.From = GridControl.Height;
            da.To = Height;
            da.AccelerationRatio = 0.6;
            da.Duration = new Duration(TimeSpan.FromMilliseconds(DefaultGridAnimationDuration));
            GridControl.BeginAnimation(FrameworkElement.HeightProperty, da);
        }

        private void dtgMachines_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The discard prompt applies only when the edit buttons show pending changes and the
            // window is not in its startup load.
            if (this.grdEditButtons.Visibility == System.Windows.Visibility.Visible && !this._IsLoading)
            {
                // This event comes from restoring the old selection below, so it is consumed once
                // and ignored.
                if (this._SelectingBecauseUserdoesntWantDiscardChanges)
                {
                    this._SelectingBecauseUserdoesntWantDiscardChanges = false;
                    return;
                }

                if (!this.ucMachineSettings.AskDiscardChanges())
                {
                    Machine[] arTmpData = (Machine[])this.dtgMachines.ItemsSource;
                    // If the previously edited machine is no longer in the filtered list, for
                    // example after the filter or discipline changed, the selection is cleared.
                    Machine machineSelected = arTmpData.Where(machine => machine.ID == this._SelectedMachine.ID).FirstOrDefault();
                    // IndexOf gives -1 when the machine is not found, and setting -1 clears the
                    // selection.
                    int selectedIndexSelectedMachine = Array.IndexOf(arTmpData, machineSelected);

                    // BeginInvoke defers the reselection until the current selection change has
                    // finished. The flag is set inside the same deferred action, right before the
                    // change that raises the next event.
                    this.dtgMachines.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this._SelectingBecauseUserdoesntWantDiscardChanges = true;
                        this.dtgMachines.SelectedIndex = selectedIndexSelectedMachine;
                    }));
                    return;
                }
            }

            // From here on, the new selection is accepted. With exactly one row selected, that
            // machine is loaded into the editor and the copy button is shown. With several rows,
            // the editor stays hidden and copying is turned off. With none, the editor is hidden
            // and the copy button is left as it was.
            this.grdEditButtons.Visibility = System.Windows.Visibility.Collapsed;
            this.ucMachineSettings.Visibility = System.Windows.Visibility.Hidden;
            if (this.dtgMachines.SelectedItems.Count == 1)
            {
                this.ucMachineSettings.LoadControls((Machine)this.dtgMachines.SelectedItem, this);
                this.ucMachineSettings.Visibility = System.Windows.Visibility.Visible;
                this.wMTDataGrid1.ShowCopyButton = true;

                this._SelectedMachine = (Machine)this.dtgMachines.SelectedItem;
            }
            else if (this.dtgMachines.SelectedItems.Count > 1)
            {
                this.wMTDataGrid1.ShowCopyButton = false;
            }
        }
        #endregion

        /// <summary>
        /// Shows the edit buttons when the machine settings change
        /// </summary>
        private void ucMachineSettings_DataChanged()
        {
            this.grdEditButtons.Visibility = System.Windows.Visibility.Visible;
        }

        #region Overlay Grid Methods

        public void HideOverlayGrid()
        {
            // Callable from any thread. Off the UI thread, it calls itself again synchronously on
            // the dispatcher.
            if (Thread.CurrentThread != this.Dispatcher.Thread)
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.HideOverlayGrid();
                }));
            }
            else
            {
                this.loadingGrid.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        public void ShowOverlayGrid()
        {
            if (Thread.CurrentThread != this.Dispatcher.Thread)
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.ShowOverlayGrid();
                }));
            }
            else
            {
                // The overlay takes the window's own visibility, so it stays hidden while the
                // window itself is not visible.
                this.loadingGrid.Visibility = this.Visibility;
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the grid source from the cached array without going back to the database. It
        /// may run on a worker thread, so the search text, the radio buttons and the grid are
        /// accessed through the dispatcher.
        /// </summary>
        private void FilterGridItems()
        {
            if (arMachines == null || arMachines.Length == 0)
            {
                return;
            }

            Machine[] arFilteredMachines = null;
            String strSearch = "";

            this.Dispatcher.Invoke(new Action(() =>
            {
                strSearch = this.wMTDataGrid1.FilterString.Trim().ToLower();
            }));
            Regex Regex = null;
            // A search of up to 3 characters matches names that begin with it. A longer search
            // matches its space-separated words in order, anywhere in the text. For example, "ab"
            // matches "abc" but not "cab", and "big mill" matches "big horizontal mill".
            if (strSearch.Trim().Length > 0)
            {
                Regex = new Regex("(?i)^" + System.Text.RegularExpressions.Regex.Escape(strSearch.Trim()));// Begins with
                if (strSearch.Length > 3)
                {
                    // Contains
                    Regex = new Regex("(?i).*" + String.Join(".*", strSearch.Split(' ').Select(part => System.Text.RegularExpressions.Regex.Escape(part)).ToArray()) + ".*");
                }
            }

            // The filters below work on a copy, so the cached array keeps every machine.
            arFilteredMachines = arMachines.ToArray();

            if (Regex != null)
            {
                // A machine is kept when its name, its type name or its controller matches, and a
                // null controller is treated as empty text.
                arFilteredMachines = arFilteredMachines.Where(machine => Regex.IsMatch(machine.Name.ToLower()) || Regex.IsMatch(machine.Type.Name.ToLower()) || Regex.IsMatch((machine.Controller ?? "").ToLower())).ToArray();
            }

            int SelectedMachineType = 0;
            this.Dispatcher.Invoke(new Action(() =>
            {
                SelectedMachineType = GetSelectedDisciplineEnvironment();
            }));
            // Only a specific discipline narrows the list further. ALL keeps everything that
            // matched the search.
            if (SelectedMachineType > (int)PDINet.DisciplineEnvironment.ALL)
                arFilteredMachines = Machine.FilterMachinesFromMachineEnvironment(arFilteredMachines, (PDINet.DisciplineEnvironment)SelectedMachineType);

            this.dtgMachines.Dispatcher.Invoke(new Action(() =>
            {
                this.dtgMachines.ItemsSource = arFilteredMachines == null ? arMachines : arFilteredMachines;
            }));
        }

        private void btnSave_Click()
        {
            // After a successful save, the edit buttons are hidden before the synchronous reload,
            // so the selection changes during the reload do not prompt. The radio button is then
            // switched to the saved machine's discipline, which refilters and selects row 0.
            // Finally, the saved machine is selected by the ID read before all of this.
            if (this.ucMachineSettings.Save())
            {
                int IDEditedMachine = this.ucMachineSettings.EditedMachine.ID;
                this.grdEditButtons.Visibility = System.Windows.Visibility.Hidden;
                LoadDatagrid();
                SetSelectedDisciplineEnvironment(this.ucMachineSettings.EditedMachine.Type.DisciplineEnvironment);
                var evaluatedEnumerable = ((Machine[])this.dtgMachines.ItemsSource).Where(obj => obj.ID == IDEditedMachine);
                if (evaluatedEnumerable != null && evaluatedEnumerable.Count() > 0)
                {
                    Machine machineSelected = evaluatedEnumerable.First();
                    this.dtgMachines.SelectedIndex = Array.IndexOf(((Machine[])this.dtgMachines.ItemsSource), machineSelected);
                }
            }
        }

        private void btnCancelEdit_Click()
        {
            // When the cancel goes through, an add being cancelled returns to the first row if the
            // grid has rows. An empty grid hides the editor altogether.
            if (this.ucMachineSettings.Cancel())
            {
                this.grdEditButtons.Visibility = System.Windows.Visibility.Hidden;
                if (dtgMachines.ItemsSource != null && this.ucMachineSettings.IsAdd == true)
                {
                    dtgMachines.SelectedIndex = 0;
                }
                else if (dtgMachines.ItemsSource == null)
                {
                    this.ucMachineSettings.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        #region File Page methods

        private void wMTDataGrid1_Add()
        {
            ShowOverlayGrid();
            // The blank machine is loaded only after the user agrees to drop pending edits. The
            // grid selection is cleared so no row appears to be the one being edited.
            if (this.ucMachineSettings.AskDiscardChanges())
            {
                this.ucMachineSettings.ClearControls();
                this.dtgMachines.SelectedIndex = -1;
                this.grdEditButtons.Visibility = System.Windows.Visibility.Collapsed;
                this.ucMachineSettings.LoadControls(new Machine(), this);
                this.ucMachineSettings.Visibility = System.Windows.Visibility.Visible;
            }
            HideOverlayGrid();
        }

        private void wMTDataGrid1_Copy()
        {
            // SelectedItem is null when nothing is selected, and the copy is then skipped.
            Machine mSelectedMachine = (Machine)this.dtgMachines.SelectedItem;
            if (mSelectedMachine == null)
                return;
            CopyMachine(mSelectedMachine);
        }

        private void CopyMachine(Machine machine)
        {
            if (machine == null)
                return;

            // Copies the source machine into a new object and resets its ID to 0 and its name to
            // empty, so the editor does not carry over the source's identity or name.
            Machine machineCopy = new Machine();
            machineCopy.Copy(machine, true);
            machineCopy.ID = 0;
            machineCopy.Name = "";

            this.ucMachineSettings.ClearControls();
            this.dtgMachines.SelectedIndex = -1;
            this.grdEditButtons.Visibility = System.Windows.Visibility.Collapsed;
            this.ucMachineSettings.LoadControls(machineCopy, this);
            this.ucMachineSettings.Visibility = System.Windows.Visibility.Visible;
        }

        private void wMTDataGrid1_Delete()
        {
            // This local array shadows the field and holds a copy of every selected row.
            Machine[] arMachines = new Machine[this.dtgMachines.SelectedItems.Count];
            this.dtgMachines.SelectedItems.CopyTo(arMachines, 0);
            DeleteMachines(arMachines);
        }

        private void DeleteMachines(Machine[] machines)
        {
            ShowOverlayGrid();
            // After confirmation, each machine is deleted in turn. A failure shows its message,
            // and the remaining machines are still tried.
            if (ModalDialogWindow.ShowModalDialog(GetWindow(this), MachineManager.Properties.Resources.DELETE_DIALOG_MESSAGE, RalmeVia.Properties.Resources.YES, RalmeVia.Properties.Resources.NO))
            {
                Int32 Index = this.dtgMachines.SelectedIndex;

                String strErrorMessage = null;
                foreach (Machine machine in machines)
                {
                    if (!machine.Delete(out strErrorMessage))
                    {
                        System.Windows.MessageBox.Show(strErrorMessage);
                    }
                }

                // The selected index is adjusted using the row count from before the reload. For
                // example, deleting the last of 5 rows (index 4) selects index 3, and deleting the
                // only row selects -1 (nothing).
                if (Index == dtgMachines.Items.Count - 1)
                {
                    Index--;
                }
                else if (dtgMachines.Items.Count == 1)
                {
                    Index = -1;
                }
                LoadDatagridAsync(Index);
            }
            HideOverlayGrid();
            // Pending edit buttons are hidden whether or not the delete was confirmed.
            this.grdEditButtons.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void wMTDataGrid1_Filter(bool filter)
        {
            // Re-filters the cached list with the current search text, and pending edit buttons
            // are hidden.
            this.FilterGridItems();
            this.grdEditButtons.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Gets the editor type to put the MACHINE on
        /// </summary>
        /// <returns>
        ///     0 = All
        ///     1 = Milling
        ///     2 = Turning
        ///     3 = Wire
        /// </returns>
        private int GetSelectedDisciplineEnvironment()
        {
            // If more than one button were checked, turning would take priority over milling, and
            // milling over wire.
            int editorType = (int)PDINet.DisciplineEnvironment.ALL;
            if (rdbTurning.IsChecked)
                editorType = (int)PDINet.DisciplineEnvironment.TURN;
            else if (rdbMilling.IsChecked)
                editorType = (int)PDINet.DisciplineEnvironment.MILL;
            else if (rdbWire.IsChecked)
                editorType = (int)PDINet.DisciplineEnvironment.WIRE;
            return editorType;
        }

        private void SetSelectedDisciplineEnvironment(PDINet.DisciplineEnvironment DisciplineEnvironment)
        {
            ucRadioButton ucRBtnToSelect = null;
            // Maps the discipline to its radio button, checks it, and calls the click handler
            // directly so the grid is refiltered.
            switch (DisciplineEnvironment)
            {
                case PDINet.DisciplineEnvironment.MILL:
                    ucRBtnToSelect = this.rdbMilling;
                    break;
                case PDINet.DisciplineEnvironment.TURN:
                    ucRBtnToSelect = this.rdbTurning;
                    break;
                case PDINet.DisciplineEnvironment.WIRE:
                    ucRBtnToSelect = this.rdbWire;
                    break;
            }
            ucRBtnToSelect.IsChecked = true;
            TabRadiobutton_Click(ucRBtnToSelect, null);
        }

        private void ReloadDatagridForSelectedType()
        {
            int selectedMachineType = GetSelectedDisciplineEnvironment();

            // Re-filters the cached machines and selects the first row when the grid has a source.
            FilterGridItems();

            if (dtgMachines.ItemsSource != null)
                dtgMachines.SelectedIndex = 0;
        }
        #endregion

        #region Radio Button Events

        private void TabRadiobutton_Click(object sender, RoutedEventArgs e)
        {
            ReloadDatagridForSelectedType();
        }

        #endregion Radio Button Events

        private void Window_Closed(object sender, EventArgs e)
        {
            // Saves the application settings when the window closes.
            Properties.Settings.Default.Save();
        }

        public override void OnApplyTemplate()
        {
            // The window is scaled before the base template is applied.
            WindowsHelper.ScaleElement(this, true);
            base.OnApplyTemplate();
        }

        private void ContextCopy_Click(object sender, RoutedEventArgs e)
        {
            wMTDataGrid1_Copy();
        }

        private void ContextDelete_Click(object sender, RoutedEventArgs e)
        {
            wMTDataGrid1_Delete();
        }

        /// <summary>
        /// Add post processors to the database if they "can" be
        /// correspondent to a machine in the system
        /// </summary>
        private void imbAddMachDefPostProcessors_Click()
        {
            // The overlay is shown and the selected index is captured on the UI thread. The scan
            // and the database inserts then run on a worker thread.
            ShowOverlayGrid();
            int SelectedIndex = dtgMachines.SelectedIndex;

            new Thread(() =>
            {
                // If the post-processor engine cannot start, the overlay is hidden and nothing is
                // added.
                if (!MachineInterop.InitPostProcessorEngine())
                {
                    HideOverlayGrid();
                    return;
                }

                string[] psts;

                // Get post processor directories
                psts = Registry.get_cfg_recs(Registry.MACHDEF_CFG_REC);

                List<string> ppNames = new List<string>();
                foreach (string str in psts)
                {
                    try
                    {
                        // Collects the file names, with their extensions, of .mcp and .tcp files
                        // in each configured folder. The extension check ignores case.
                        ppNames.AddRange(Directory.GetFiles(str).Where(f => Path.GetExtension(f).ToLower() == ".mcp" || Path.GetExtension(f).ToLower() == ".tcp").Select(f => Path.GetFileName(f)).ToList());
                    }
                    catch (Exception)
                    {
                        // A folder that cannot be read is skipped.
                    }
                }
                foreach (string PPName in ppNames.Distinct())
                {
                    // A file name counts as taken when an existing machine has the same name,
                    // ignoring case. The name compared includes the file extension.
                    if (arMachines.Where(m => m.Name.ToLower() == PPName.ToLower()).Count() <= 0)
                    {
                        MidaTra.Machine machinePPStation = new MidaTra.Machine(PPName);

                        string strErrorMessage = null;
                        // The first failed insert shows its message and stops the import. Machines
                        // already added stay in the database, and the grid is not reloaded.
                        if (!machinePPStation.Add(out strErrorMessage))
                        {
                            System.Windows.MessageBox.Show(strErrorMessage);
                            HideOverlayGrid();
                            return;
                        }
                    }
                }

                // Reloads on another worker thread and restores the selection index captured
                // before the import.
                LoadDatagridAsync(SelectedIndex);
            }).Start();
        }
    }
}
