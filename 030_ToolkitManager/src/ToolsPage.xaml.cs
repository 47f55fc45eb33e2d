/*
 * Lists machining tools in a data grid and narrows the list by type tab, by subtype toggle
 * buttons, by the grid's filter text and by an advanced filter window. Page_Loaded sets the
 * columns, loads every tool on a background thread, builds the subtype buttons and the filter
 * window, then binds the grid's filtering state. A tab click cuts arTools down to the chosen type
 * in arToolsForSelectedType and swaps in that type's subtype buttons. Filter then runs Tool.Filter
 * on a worker thread and hands the result back through the Dispatcher. Hovering a row opens a
 * popup that shows the tool in a GL viewer, and one shared DispatcherTimer delays both the opening
 * and the closing of that popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ValriRix;
using MidaTra;
using MidaTra.Tools;

namespace ToolkitManager
{
    public partial class ToolsPage : DatagridPage
    {
        /// <summary>
        /// Used only to show and hide the overlay around the advanced filter dialog, so it must be
        /// set before Button_Click or wndAdvancedFilters_OnHide runs.
        /// </summary>
        public MainPage ParentPage { get; set; }

        /// <summary>
        /// Delay in milliseconds for both opening and closing the popup, so a row must be hovered
        /// for 300 ms before its tool appears.
        /// </summary>
        private const double POPUP_DELAY = 300.0;

        #region Toolsubtype Buttons
        /// <summary>
        /// Subtype buttons are built in code by InitToggleButtons, not in XAML, in three groups:
        /// Mill, then Turn, then Hole. GetSelectedToolTypeSubTypeToggleButtons hands out one group
        /// at a time to wrpSubType, and GetSelectedToolSubTypes reads the same groups back into
        /// ToolSubTypes values.
        /// </summary>
        private ToggleButton tbnEndmill;
        private ToggleButton tbnBullnose;
        private ToggleButton tbnBallnose;
        private ToggleButton tbnSlotDrill;
        private ToggleButton tbnTaper;
        private ToggleButton tbnFacemill;
        private ToggleButton tbnTSlot;
        private ToggleButton tbnLollipop;
        private ToggleButton tbnThreadmill;

        private ToggleButton tbnTurn;
        private ToggleButton tbnBore;
        private ToggleButton tbnInternalGroove;
        private ToggleButton tbnExternalGroove;
        private ToggleButton tbnInternalParting;
        private ToggleButton tbnExternalParting;
        private ToggleButton tbnInternalThread;
        private ToggleButton tbnExternalThread;

        private ToggleButton tbnDrill;
        private ToggleButton tbnReam;
        private ToggleButton tbnTap;
        private ToggleButton tbnHoleBore;
        private ToggleButton tbnCountersink;
        private ToggleButton tbnCentreDrill;
        private ToggleButton tbnSpotDrill;
        private ToggleButton tbnBackBore;
        #endregion

        /// <summary>
        /// Set and cleared by the GL viewer's enter and leave events; while true, neither ShowPopup
        /// nor HidePopup schedules anything, so the popup stays put while the user works in the
        /// viewer.
        /// </summary>
        private bool bMouseOverGLView = false;

        /// <summary>
        /// Every tool loaded by LoadTools; it stays unchanged, and each tab switch takes its subset
        /// from this array.
        /// </summary>
        Tool[] arTools;
        /// <summary>
        /// Tools of the selected tab's type, or all of arTools on the Any tab; this is the input
        /// Filter narrows further.
        /// </summary>
        Tool[] arToolsForSelectedType;

        /// <summary>
        /// Indexes into dtgTools.Columns that are visible for each tab. For example, the Turn tab
        /// shows columns 0, 5, 6, 7, 8 and 9, and every other column is hidden by
        /// ShowColumnsForSelectedType.
        /// </summary>
        private short[] AllToolsColumns = new short[1] { 0 };
        private short[] MillToolsColumns = new short[4] { 0, 1, 2, 4 };
        private short[] TurnToolsColumns = new short[6] { 0, 5, 6, 7, 8, 9 };
        private short[] HoleToolsColumns = new short[4] { 0, 1, 3, 4 };
        private short[] ProbeToolsColumns = new short[1] { 0 };

        /// <summary>
        /// Created once in Page_Loaded and reused for every dialog opening, so its Filter and
        /// IsAdvancedFiltering values carry over between openings.
        /// </summary>
        ToolFiltersWindow wndAdvancedFilters;
        /// <summary>
        /// The row that was hovered most recently; ShowPopup_Event checks this row, not the row
        /// given to ShowPopup, when the timer fires.
        /// </summary>
        DataGridRow CurrentDatagridRow;
        /// <summary>
        /// Created lazily on the first show or hide request and shared by both, which is why each
        /// path detaches its own Tick handler before it reattaches it.
        /// </summary>
        DispatcherTimer _popupTimer = null;

        public ToolsPage()
        {
            InitializeComponent();
            // Each row the grid generates gets mouse enter and leave handlers, and these handlers
            // drive the delayed popup.
            dtgTools.LoadingRow += new EventHandler<DataGridRowEventArgs>(dtgTools_LoadingRow);
        }

        #region Events handlers

        private void dtgTools_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.MouseEnter += new MouseEventHandler(Row_MouseEnter);
            e.Row.MouseLeave += new MouseEventHandler(Row_MouseLeave);
        }

        private void Row_MouseLeave(object sender, MouseEventArgs e)
        {
            HidePopup();
        }

        private void Row_MouseEnter(object sender, MouseEventArgs e)
        {
            // The row's Item is cast to Tool; ItemsSource is only ever set to a Tool array, in
            // LoadTools and in Filter.
            ShowPopup((Tool)((DataGridRow)sender).Item, (DataGridRow)sender);
        }

        private void dtgTools_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Order matters: the columns are set from the tab that is checked at start-up, and the
        /// subtype buttons and the filter window must exist before BuildFilteringBinding reads
        /// them. Filter returns early until the background load has set arToolsForSelectedType.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            //Init columns
            ShowColumnsForSelectedType();

            //Load data
            LoadToolsAsync();

            //Create ToggleButtons for toolsubtype selection
            InitToggleButtons();

            // Create filter
            wndAdvancedFilters = new ToolFiltersWindow();
            wndAdvancedFilters.OnHide += new ToolFiltersWindow.WindowDelegate(wndAdvancedFilters_OnHide);
            BuildFilteringBinding();
        }

        private void LoadToolsAsync()
        {
            ShowLoadingWindow();
            // GetTools runs off the UI thread so the page stays responsive; the loading window
            // stays up until LoadTools hides it from the Dispatcher.
            new System.Threading.Thread(LoadTools).Start();
        }

        /// <summary>
        /// Runs on the worker thread. Both tool arrays are set here, and the Any tab starts with
        /// the full list as its subset.
        /// </summary>
        private void LoadTools()
        {
            arTools = Tool.GetTools();
            arToolsForSelectedType = arTools;

            // WPF controls can only be touched on the thread that owns them, so the grid update
            // and the hiding of the loading window are queued onto the grid's Dispatcher.
            dtgTools.Dispatcher.BeginInvoke(new Action(delegate {
                dtgTools.ItemsSource = arTools;
                HideLoadingWindow();
            }));
        }

        private void ToolPopup_MouseLeave(object sender, MouseEventArgs e)
        {
            HidePopup();
        }

        private void dtgTools_MouseLeave(object sender, MouseEventArgs e)
        {
            HidePopup();
        }

        /// <summary>
        /// Shows popup with delay.
        /// </summary>
        private void ShowPopup(Tool tool, DataGridRow selectedRow)
        {
            // No new show is scheduled while the mouse is on the popup or the viewer, so moving
            // from a row onto the popup does not reopen it for a row underneath.
            if (ToolPopup.IsMouseOver || bMouseOverGLView)
                return;

            //Init timer
            if (_popupTimer == null)
            {
                _popupTimer = new DispatcherTimer(DispatcherPriority.Normal);
            }
            else
            {
                // Stopping and then restarting makes each new hover restart the 300 ms delay. For
                // example, crossing three rows at 100 ms each never opens a popup; it opens only
                // after the mouse rests on a row.
                _popupTimer.Stop();
                _popupTimer.Tick -= ShowPopup_Event;
            }

            // Saved so the timer's tick can tell whether the mouse is still on this same row.
            CurrentDatagridRow = selectedRow;

            //Init timer
            _popupTimer.Interval = TimeSpan.FromMilliseconds(POPUP_DELAY);
            _popupTimer.Tick += new EventHandler(ShowPopup_Event);
            _popupTimer.Start();
        }

        private void ShowPopup_Event(object sender, EventArgs e)
        {
            //If mouse is still over the row -> show popup
            if (CurrentDatagridRow != null && CurrentDatagridRow.IsMouseOver)
            {
                // The tool is read from the row's DataContext at tick time. If the tool has no
                // mountings, the popup still opens but the viewer is not given a tool; otherwise
                // the first mounting is shown.
                Tool tool = (Tool)CurrentDatagridRow.DataContext;
                if (tool != null)
                {
                    ToolPopup.PlacementTarget = CurrentDatagridRow;
                    ToolPopup.DataContext = tool;
                    ToolPopup.IsOpen = true;

                    //Display tool on GL viewer
                    if (tool.Mountings.Length > 0)
                        tvrTool.SetToolFromDb(tool.ID, tool.Mountings[0].ID);
                }
            }
            //Stop timer
            _popupTimer.Stop();
            // The handler is detached so the next ShowPopup or HidePopup call starts with a timer
            // that has no stale handler attached.
            _popupTimer.Tick -= ShowPopup_Event;
        }

        /// <summary>
        /// Hides popup with delay
        /// </summary>
        private void HidePopup()
        {
            // Same guard as ShowPopup: with the mouse on the popup or the viewer, no hide is
            // scheduled. A later ToolPopup_MouseLeave asks again.
            if (ToolPopup.IsMouseOver || bMouseOverGLView)
                return;

            //Init timer
            if (_popupTimer == null)
            {
                // Each call restarts the 300 ms countdown, so a quick move from a row onto the
                // popup still lands within the delay, and the check at tick time keeps the popup
                // open.
                _popupTimer = new DispatcherTimer(DispatcherPriority.Normal);
            }
            else
            {
                _popupTimer.Stop();
                _popupTimer.Tick -= HidePopup_Event;
            }

            //Init timer
            _popupTimer.Interval = TimeSpan.FromMilliseconds(POPUP_DELAY);
            _popupTimer.Tick += new EventHandler(HidePopup_Event);
            _popupTimer.Start();
        }

        /// <summary>
        /// The mouse is checked again when the timer fires, because it may have reached the popup
        /// or the viewer during the delay.
        /// </summary>
        private void HidePopup_Event(object sender, EventArgs e)
        {
            //If mouse isn't over Popup or GL viewer -> hide 
            if (!ToolPopup.IsMouseOver && !bMouseOverGLView)
            {
                ToolPopup.IsOpen = false;
            }
            //Stop timer
            _popupTimer.Stop();
            _popupTimer.Tick -= HidePopup_Event;
        }

        private void tvrTool_GLViewMouseEnter()
        {
            bMouseOverGLView = true;
        }

        private void tvrTool_GLViewMouseLeave()
        {
            bMouseOverGLView = false;
        }

        /// <summary>
        /// With filter false, only the grid's filter text is applied: filters stay null, the type
        /// is Any and the subtypes are null. With filter true, the advanced filter values and the
        /// checked subtypes are added. The filtering always starts from arToolsForSelectedType,
        /// never from the rows currently shown.
        /// </summary>
        public void Filter(bool filter)
        {
            if (arToolsForSelectedType == null)
                return;

            ToolFilters filters = null;
            
            ToolTypes SelectedType = ToolTypes.Any;
            ToolSubTypes[] SelectedSubTypes = null;

            if (filter)
            {
                if (wndAdvancedFilters != null)
                    filters = wndAdvancedFilters.Filter;

                SelectedType = GetSelectedToolType();
                SelectedSubTypes = GetSelectedToolSubTypes();
            }

            // The filter text and the selections above are read here on the UI thread, because the
            // worker thread below may not touch controls.
            string FilterString = dtg.FilterString;


            ShowLoadingWindow();
            // Each call starts its own thread, and each result replaces ItemsSource when it
            // arrives.
            new Thread(() =>
            {
                Tool[] arFilteredTools = MidaTra.Tools.Tool.Filter(arToolsForSelectedType, FilterString, filters, SelectedType, SelectedSubTypes);

                Dispatcher.BeginInvoke(new Action(delegate
                {
                    dtgTools.ItemsSource = arFilteredTools;
                    HideLoadingWindow();
                }));
            }).Start();
        }

        /// <summary>
        /// The order is needed: the grid is reloaded for the new tab first, then that tab's buttons
        /// replace the old ones, then the filtering binding is rebuilt over the new buttons.
        /// </summary>
        private void TabRadiobutton_Click(object sender, RoutedEventArgs e)
        {
            ReloadDatagridForSelectedType();
            // The buttons are created once and reused, and a WPF element can have only one parent,
            // so the old set must be removed before a button is added again.
            wrpSubType.Children.Clear();

            foreach (ToggleButton tbnBtnSubType in GetSelectedToolTypeSubTypeToggleButtons())
            {
                wrpSubType.Children.Add(tbnBtnSubType);
            }
            // The Any and Probe tabs have no subtype buttons, so the whole subtype panel is
            // collapsed for them.
            stpSubType.Visibility = wrpSubType.Children.Count == 0 ? Visibility.Collapsed : Visibility.Visible;

            BuildFilteringBinding();
        }

        /// <summary>
        /// Builds one MultiBinding over IsChecked of every visible subtype button, plus the filter
        /// window's IsAdvancedFiltering, and passes it through MultiBoolConverter to the grid's
        /// IsFiltering. On the Any and Probe tabs, only the filter window binding is added.
        /// </summary>
        private void BuildFilteringBinding()
        {
            MultiBinding mb = new MultiBinding();
            mb.Converter = new RalmeVia.Converters.MultiBoolConverter();

            Binding bnd;
            //Bindings for IsChecked of the subtype buttons
            foreach (ToggleButton Btn in GetSelectedToolTypeSubTypeToggleButtons())
            {
                bnd = new Binding("IsChecked");
                bnd.Source = Btn;
                mb.Bindings.Add(bnd);
            }

            //Adding the IsAdvancedFiltering
            if (wndAdvancedFilters != null)
            {
                bnd = new Binding("IsAdvancedFiltering");
                bnd.Source = wndAdvancedFilters;
                mb.Bindings.Add(bnd);
            }

            // SetBinding replaces any earlier binding on IsFilteringProperty, so buttons from the
            // previous tab stop affecting the filtering state.
            dtg.SetBinding(RalmeVia.WMTDataGrid.IsFilteringProperty, mb);
        }

        #endregion

        private void ReloadDatagridForSelectedType()
        {
            //Show columns for selected type
            ShowColumnsForSelectedType();
            
            // For example, on the Mill tab only the tools whose CategoryID is Mill are kept; on
            // the Any tab the full array is reused without copying.
            ToolTypes SelectedType = GetSelectedToolType();

            //Redifine array of tools to those of Selected type
            arToolsForSelectedType = (SelectedType == ToolTypes.Any) ?
                        arTools : arTools.Where(t => t.CategoryID == SelectedType).ToArray();

            // The grid's current filtering state is applied again to the new subset, so switching
            // tabs keeps the text and subtype filtering in effect.
            Filter(dtg.IsFiltering);
        }

        #region Toggle Tab Buttons Helpers

        /// <summary>
        /// Radio buttons are checked in the order Mill, Turn, Hole, Probe, and the first one found
        /// checked wins. IsChecked is a nullable bool, so a null value counts as unchecked, and
        /// with none checked the result is Any.
        /// </summary>
        private ToolTypes GetSelectedToolType() 
        {
            if (rdbMill.IsChecked == true)
                return ToolTypes.Mill;

            if (rdbTurn.IsChecked == true)
                return ToolTypes.Turn;

            if (rdbHole.IsChecked == true)
                return ToolTypes.Hole;

            if (rdbProbe.IsChecked == true)
                return ToolTypes.Probe;

            return ToolTypes.Any;
        } 
      
        /// <summary>
        /// Show diff. columns base on SelectedToolType
        /// </summary>
        private void ShowColumnsForSelectedType()
        {
            short[] arColsForSelectedType;
            switch (GetSelectedToolType())
            {
                case ToolTypes.Any: 
                    arColsForSelectedType = AllToolsColumns;
                    break;
                case ToolTypes.Mill: 
                    arColsForSelectedType = MillToolsColumns;
                    break;
                case ToolTypes.Turn: 
                    arColsForSelectedType = TurnToolsColumns;
                    break;
                case ToolTypes.Hole: 
                    arColsForSelectedType = HoleToolsColumns;
                    break;
                case ToolTypes.Probe: 
                    arColsForSelectedType = ProbeToolsColumns;
                    break;
                default:
                     arColsForSelectedType = AllToolsColumns;
                    break;
            }

            //Show/Hide columns
            for (short i = 0; i < dtgTools.Columns.Count; i++)
            {
                DataGridColumn column = dtgTools.Columns[i];

                // The loop index is a short so that Contains matches against the short column
                // arrays; any column whose index is not listed is set to Hidden.
                column.Visibility = arColsForSelectedType.Contains(i) ? Visibility.Visible : Visibility.Hidden;
            }
        }
        #endregion

        #region Filters

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ParentPage.ShowOverlayGrid();
            // The overlay is shown before the dialog opens and is removed again in
            // wndAdvancedFilters_OnHide. The current tool type goes to the dialog, and the window
            // holding this page is passed in.
            this.wndAdvancedFilters.ShowDialog(GetSelectedToolType(), Window.GetWindow(this));
        }

        void wndAdvancedFilters_OnHide()
        {
            ParentPage.HideOverlayGrid();
        }
        #endregion

        #region Tool Suptype buttons
        /// <summary>
        /// Creates toggle button with ToolType image.
        /// </summary>
        private ToggleButton CreateSubtypeToggleButton(string tooltip, ImageSource img)
        {
            // Each button is 45 by 45 with a 32 by 32 image and a margin of 5. With a null image,
            // the button has only its tooltip and no content.
            ToggleButton tbnBtn = new ToggleButton();

            //Set info
            tbnBtn.ToolTip = tooltip;

            //Set image
            if (img != null)
            {
                Image imgBtn = new Image();
                imgBtn.Width = 32;
                imgBtn.Height = 32;
                imgBtn.Source = img;

                tbnBtn.Content = imgBtn;
            }

            tbnBtn.Width = 45;
            tbnBtn.Height = 45;

            tbnBtn.Margin = new Thickness(5, 5, 5, 5);

            // Not focusable, so clicking a subtype button leaves keyboard focus where it was.
            tbnBtn.Focusable = false;
            return tbnBtn;
        }

        /// <summary>
        /// Builds every subtype button once, with a localized tooltip and an icon loaded from pack
        /// URIs into the application's resources. These objects stay the same for the life of the
        /// page, and the bindings and the wrap panel refer to them.
        /// </summary>
        private void InitToggleButtons()
        {
            tbnEndmill = CreateSubtypeToggleButton (Properties.Resources.ENDMILL, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Endmill.png")));
            tbnBullnose = CreateSubtypeToggleButton(Properties.Resources.BULLNOSE, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Bullnose.png")));
            tbnBallnose = CreateSubtypeToggleButton(Properties.Resources.BALLNOSE, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Ballnose.png")));
            tbnSlotDrill =CreateSubtypeToggleButton(Properties.Resources.SLOT_DRILL, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/SlotDrill.png")));
            tbnTaper =CreateSubtypeToggleButton(Properties.Resources.TAPER, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Taper.png")));
            tbnFacemill =CreateSubtypeToggleButton(Properties.Resources.FACEMILL, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Facemill.png")));
            tbnTSlot =CreateSubtypeToggleButton(Properties.Resources.TSLOT, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/TSlot.png")));
            tbnLollipop =CreateSubtypeToggleButton(Properties.Resources.LOLLIPOP, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Lollipop.png")));
            tbnThreadmill =CreateSubtypeToggleButton(Properties.Resources.THREADMILL, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Threadmill.png")));

            tbnTurn = CreateSubtypeToggleButton(Properties.Resources.TURN, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Turn.png")));
            tbnBore = CreateSubtypeToggleButton(Properties.Resources.BORE, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Bore.png")));
            tbnInternalGroove = CreateSubtypeToggleButton(Properties.Resources.INTERNAL_GROOVE, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/InternalGroove.png")));
            tbnExternalGroove = CreateSubtypeToggleButton(Properties.Resources.EXTERNAL_GROOVE, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/ExternalGroove.png")));
            tbnInternalParting =CreateSubtypeToggleButton(Properties.Resources.INTERNAL_PARTING, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/InternalParting.png")));
            tbnExternalParting =CreateSubtypeToggleButton(Properties.Resources.EXTERNAL_PARTING, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/ExternalParting.png")));
            tbnInternalThread =CreateSubtypeToggleButton(Properties.Resources.INTERNAL_THREAD, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/InternalThread.png")));
            tbnExternalThread =CreateSubtypeToggleButton(Properties.Resources.EXTERNAL_THREAD, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/ExternalThread.png")));

            tbnDrill = CreateSubtypeToggleButton(Properties.Resources.DRILL, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Drill.png")));
            tbnReam = CreateSubtypeToggleButton(Properties.Resources.REAM, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Ream.png")));
            tbnTap = CreateSubtypeToggleButton(Properties.Resources.TAP, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Tap.png")));
            tbnHoleBore = CreateSubtypeToggleButton(Properties.Resources.HOLE_BORE, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/HoleBore.png")));
            tbnCountersink =CreateSubtypeToggleButton(Properties.Resources.COUNTERSINK, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/Countersink.png")));
            tbnCentreDrill =CreateSubtypeToggleButton(Properties.Resources.CENTRE_DRILL, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/CentreDrill.png")));
            tbnSpotDrill =CreateSubtypeToggleButton(Properties.Resources.SPOT_DRILL, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/SpotDrill.png")));
            tbnBackBore =CreateSubtypeToggleButton(Properties.Resources.BACK_BORE, new BitmapImage(new Uri("pack://application:,,,/ToolkitManager;component/ButtonIcons/ToolSubtypes/BackBore.png")));
        }

        /// <summary>
        /// Returns the button group for the checked tab, in display order; Any, Probe and any other
        /// type get an empty array.
        /// </summary>
        private ToggleButton[] GetSelectedToolTypeSubTypeToggleButtons()
        {
            ToolTypes TT = GetSelectedToolType();
            switch (TT)
            {
                case ToolTypes.Any: return new ToggleButton[] { };
                case ToolTypes.Mill: return new ToggleButton[] { tbnEndmill, tbnBullnose, tbnBallnose, tbnSlotDrill, tbnTaper, tbnFacemill, tbnTSlot, tbnLollipop, tbnThreadmill};
                case ToolTypes.Turn: return new ToggleButton[] { tbnTurn, tbnBore, tbnInternalGroove, tbnExternalGroove, tbnInternalParting, tbnExternalParting, tbnInternalThread, tbnExternalThread };
                case ToolTypes.Hole: return new ToggleButton[] { tbnDrill, tbnReam, tbnTap, tbnHoleBore, tbnCountersink, tbnCentreDrill, tbnSpotDrill, tbnBackBore };
                case ToolTypes.Probe: return new ToggleButton[] {};
                default: return new ToggleButton[] { };
            }
        }

        /// <summary>
        /// Maps each checked button of the current tab to its ToolSubTypes value, in button order;
        /// for example, the Turn tab's Bore button gives TurnBore. The result is empty on the Any
        /// or Probe tab, or when no button is checked.
        /// </summary>
        private ToolSubTypes[] GetSelectedToolSubTypes()
        {
            List<ToolSubTypes> lstSelectedToolSubTypes = new List<ToolSubTypes>();
            ToolTypes selectedToolType = GetSelectedToolType();
            switch (selectedToolType)
            {
                case ToolTypes.Mill: 
                    if (tbnEndmill.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Endmill);
                    
                    if (tbnBullnose.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Bullnose);

                    if (tbnBallnose.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Ballnose);

                    if (tbnSlotDrill.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.SlotDrill);

                    if (tbnTaper.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Taper);

                    if (tbnFacemill.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Facemill);

                    if (tbnTSlot.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.TSlot);

                    if (tbnLollipop.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Lollipop);

                    if (tbnThreadmill.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Threadmill);
                    
                    break;
                case ToolTypes.Turn: 
                    if (tbnTurn.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Turn);

                    if (tbnBore.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.TurnBore);

                    if (tbnInternalGroove.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.IntGroove);

                    if (tbnExternalGroove.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.ExtGroove);

                    if (tbnInternalParting.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.IntParting);

                    if (tbnExternalParting.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.ExtParting);

                    if (tbnInternalThread.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.IntThread);

                    if (tbnExternalThread.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.ExtThread);

                    break;
                case ToolTypes.Hole:
                    if (tbnDrill.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Drill);

                    if (tbnReam.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Ream);

                    if (tbnTap.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Tap);

                    if (tbnHoleBore.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.HoleBore);

                    if (tbnCountersink.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.Countersink);

                    if (tbnCentreDrill.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.CentreDrill);

                    if (tbnSpotDrill.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.SpotDrill);

                    if (tbnBackBore.IsChecked == true)
                        lstSelectedToolSubTypes.Add(ToolSubTypes.BackBore);

                    break;
                case ToolTypes.Any: break;
                case ToolTypes.Probe: break;
                default: break;
            }

            return lstSelectedToolSubTypes.ToArray();
        }

        #endregion

        #region DatagridPage's members

        private void dtg_Add()
        {
            MessageBox.Show("Add");
        }

        private void dtg_Copy()
        {
            MessageBox.Show("Copy");
        }

        private void dtg_Delete()
        {
            MessageBox.Show("Delete");
        }
 

        private void dtg_Edit()
        {
            MessageBox.Show("Edit");
        }

        /// <summary>
        /// Called when the grid requests filtering and passes the flag straight to Filter; false
        /// means only the filter text is applied.
        /// </summary>
        private void dtg_Filter(bool filter)
        {
            Filter(filter);
        }
 

        #endregion
    }
}
