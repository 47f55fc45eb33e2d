using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using MidaTra;
using RalmeVia;

namespace FixtureManager
{
    /// <summary>
    /// The fixture list with its type filters, and below it the settings control of the selected
    /// fixture. Inside the host the list shows the fixtures that can grab the current part, and
    /// selecting one opens ucPopupFixturePicker to place it.
    /// </summary>
    public partial class MainPage : Page, IHandleOverlayGrid
    {
        public MainWindow ParentWindow { get; set; }

        /// <summary>
        /// The settings control below the list; null while no vice or custom fixture is shown.
        /// </summary>
        public IFixtureUserControl LoadedUcSettings { get; private set; }

        /// <summary>
        /// True once the shown fixture has unsaved changes.
        /// </summary>
        public bool IsEditing { get; private set; }

        private Fixture[] arFixtures;
        private Fixture ItemToSelect;
        private ToggleButton[] listFilterByFixtureType;
        private bool _SelectingBecauseUserDoesntWantDiscardChanges;

        private bool ObtavexChild
        {
            get { return ParentWindow != null && ParentWindow.ObtavexChild; }
        }

        public MainPage()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            listFilterByFixtureType = new ToggleButton[] { tbnChuckJaws, tbnChuckCollet, tbnVice, tbnCustom };
            grdEditButtons.Visibility = Visibility.Hidden;

            if (ObtavexChild)
            {
                // Inside the host a fixture is only picked, never edited.
                dtgFixtures.SelectionMode = DataGridSelectionMode.Single;
                wmtDtg.ShowAddButton = false;
                wmtDtg.ShowCopyButton = false;
                wmtDtg.ShowDeleteButton = false;
                grdBottomPanel.Visibility = Visibility.Collapsed;
                grdSplit.Visibility = Visibility.Collapsed;
                rDefBottomPanel.MinHeight = 0;
                rDefBottomPanel.Height = new GridLength(0);
                ucPopupFixturePicker.PopupClosed += () => dtgFixtures.SelectedIndex = -1;
            }

            LoadDataGrid(ObtavexChild, !ObtavexChild, Properties.Settings.Default.ViceOrientationModalValue, null);
        }

        /// <summary>
        /// Reloads the fixtures from the database and shows them through the current filters.
        /// </summary>
        /// <param name="filterByCurrentPart">keeps only the fixtures that can grab the host's current part, vices at viceOrientation</param>
        /// <param name="askIfEmpty">with no fixture stored, asks whether to add one</param>
        /// <param name="fixtureToSelect">selected again after the reload, matched by ID and type</param>
        public void LoadDataGrid(bool filterByCurrentPart, bool askIfEmpty, int viceOrientation, Vice fixtureToSelect)
        {
            ShowOverlayGrid();

            arFixtures = Fixture.GetAllFixtures();
            if (filterByCurrentPart)
                arFixtures = Fixture.FilterByFixturesCanGrabCurrentPart(arFixtures, viceOrientation);

            if (fixtureToSelect != null)
                ItemToSelect = fixtureToSelect;

            FilterGridItems(wmtDtg.IsFiltering);

            HideOverlayGrid();

            if (arFixtures.Length == 0 && askIfEmpty)
            {
                ShowOverlayGrid();
                if (ModalDialogWindow.ShowModalDialog(ParentWindow, Properties.Resources.FIXTURE_EMPTY_DATABASE, RalmeVia.Properties.Resources.YES, RalmeVia.Properties.Resources.NO))
                    wmtDtg_Add();
                HideOverlayGrid();
            }
        }

        /// <summary>
        /// The type toggles apply only while the grid's filter is on; the search text always does.
        /// </summary>
        private void FilterGridItems(bool isToFilter)
        {
            if (arFixtures == null)
                return;

            Fixture[] fixtures = arFixtures;

            int[] filterTypeIds = listFilterByFixtureType
                .Where(tgb => tgb.IsChecked == true)
                .Select(tgb => Convert.ToInt32(tgb.CommandParameter))
                .ToArray();
            if (isToFilter && filterTypeIds.Length > 0)
                fixtures = fixtures.Where(fixture => filterTypeIds.Contains(fixture.Type.ID)).ToArray();

            // The words must appear in order with anything between them: "vice 100" matches
            // "Vice jaws 100".
            string search = wmtDtg.FilterString;
            if (!string.IsNullOrWhiteSpace(search))
            {
                Regex filter = new Regex(".*" + Regex.Escape(search.Trim()).Replace("\\ ", ".*") + ".*", RegexOptions.IgnoreCase);
                fixtures = fixtures.Where(fixture => fixture.IsMatchinAllProperties(filter)).ToArray();
            }

            dtgFixtures.ItemsSource = fixtures;
            // The rows are made now, so selecting one below raises its Selected event at once.
            dtgFixtures.UpdateLayout();
            HandleSelectedFixture();
        }

        /// <summary>
        /// Reloaded fixtures are new objects, so the one to select is matched by ID and type.
        /// Inside the host no row is selected otherwise, because selecting opens the popup.
        /// </summary>
        private void HandleSelectedFixture()
        {
            Fixture[] fixtures = (Fixture[])dtgFixtures.ItemsSource;
            Fixture match = ItemToSelect == null ? null :
                fixtures.FirstOrDefault(fixture => fixture.ID == ItemToSelect.ID && fixture.Type.ID == ItemToSelect.Type.ID);

            if (match != null)
            {
                dtgFixtures.SelectedItem = match;
                dtgFixtures.ScrollIntoView(match);
            }
            else if (!ObtavexChild && fixtures.Length > 0)
            {
                dtgFixtures.SelectedIndex = 0;
            }
        }

        private void dtgFixtures_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ObtavexChild)
                return;

            if (IsEditing)
            {
                // Skips the prompt once, for the selection restored below.
                if (_SelectingBecauseUserDoesntWantDiscardChanges)
                {
                    _SelectingBecauseUserDoesntWantDiscardChanges = false;
                    return;
                }

                ShowOverlayGrid();
                bool discard = LoadedUcSettings.Cancel();
                HideOverlayGrid();
                if (!discard)
                {
                    // The fixture being edited is selected again.
                    Fixture edited = LoadedUcSettings.EditedFixture;
                    dtgFixtures.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        _SelectingBecauseUserDoesntWantDiscardChanges = true;
                        dtgFixtures.SelectedItem = ((Fixture[])dtgFixtures.ItemsSource).Contains(edited) ? edited : null;
                    }));
                    return;
                }

                // The discarded edits live in the listed object, so the list is read again.
                IsEditing = false;
                ItemToSelect = dtgFixtures.SelectedItem as Fixture;
                dtgFixtures.Dispatcher.BeginInvoke(new Action(() => LoadDataGrid(false, false, 0, null)));
                return;
            }

            UnloadSettingsControl();
            if (dtgFixtures.SelectedItems.Count == 1)
            {
                ItemToSelect = (Fixture)dtgFixtures.SelectedItem;
                LoadSettingsControl(ItemToSelect);
            }
        }

        private void dtgFixtures_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            if (!ObtavexChild)
                return;

            // Rows are reused, so the handlers are attached once per row.
            e.Row.Selected -= dtgFixturesRow_Selected;
            e.Row.Selected += dtgFixturesRow_Selected;
            e.Row.Unselected -= dtgFixturesRow_Unselected;
            e.Row.Unselected += dtgFixturesRow_Unselected;
        }

        private void dtgFixturesRow_Selected(object sender, RoutedEventArgs e)
        {
            DataGridRow row = (DataGridRow)sender;
            ucPopupFixturePicker.LoadControl((Fixture)row.DataContext, row);
        }

        private void dtgFixturesRow_Unselected(object sender, RoutedEventArgs e)
        {
            ucPopupFixturePicker.Close();
        }

        /// <summary>
        /// Only vices and custom fixtures have a settings control; a chuck shows none.
        /// </summary>
        private void LoadSettingsControl(Fixture fixture)
        {
            if (fixture is Vice)
            {
                ucViceFixture_Settings ucVice = new ucViceFixture_Settings();
                ucVice.LoadControl((Vice)fixture, this);
                LoadedUcSettings = ucVice;
            }
            else if (fixture is Custom)
            {
                ucCustomFixture_Settings ucCustom = new ucCustomFixture_Settings();
                ucCustom.LoadControl((Custom)fixture);
                LoadedUcSettings = ucCustom;
            }
            else
            {
                return;
            }

            LoadedUcSettings.DataChanged += LoadedUcSettings_DataChanged;
            grdSettings.Content = LoadedUcSettings;
        }

        private void UnloadSettingsControl()
        {
            if (LoadedUcSettings != null)
                LoadedUcSettings.DataChanged -= LoadedUcSettings_DataChanged;
            LoadedUcSettings = null;
            grdSettings.Content = null;
            IsEditing = false;
            grdEditButtons.Visibility = Visibility.Hidden;
        }

        private void LoadedUcSettings_DataChanged()
        {
            IsEditing = true;
            grdEditButtons.Visibility = Visibility.Visible;
        }

        private void btnSave_Click()
        {
            if (LoadedUcSettings == null || !LoadedUcSettings.Save())
                return;

            IsEditing = false;
            grdEditButtons.Visibility = Visibility.Hidden;
            // A new fixture has its ID once saved, so it is found again after the reload.
            ItemToSelect = LoadedUcSettings.EditedFixture;
            LoadDataGrid(false, false, 0, null);
        }

        private void btnCancel_Click()
        {
            if (LoadedUcSettings == null || !LoadedUcSettings.Cancel())
                return;

            IsEditing = false;
            grdEditButtons.Visibility = Visibility.Hidden;
            // The edits live in the listed object, so the stored values are read again.
            LoadDataGrid(false, false, 0, null);
        }

        private void wmtDtg_Add()
        {
            ShowOverlayGrid();
            if (!IsEditing || LoadedUcSettings.Cancel())
            {
                IsEditing = false;
                Fixture newFixture = null;
                // The carousel's index is the fixture type: 0 chuck jaws, 1 collet, 2 vice, 3
                // custom; -1 when the window was closed.
                switch (SelectFixtureTypeWindow.ShowSelectFixtureTypeWindow(ParentWindow))
                {
                    case (int)FixtureType.enFixtureType.ViceMultipleJaws:
                        newFixture = new Vice();
                        break;
                    case (int)FixtureType.enFixtureType.Custom:
                        newFixture = new Custom();
                        break;
                }

                if (newFixture != null)
                {
                    ItemToSelect = null;
                    dtgFixtures.SelectedIndex = -1;
                    UnloadSettingsControl();
                    LoadSettingsControl(newFixture);
                }
            }
            HideOverlayGrid();
        }

        private void wmtDtg_Copy()
        {
            Fixture copy = null;
            string message;
            foreach (Fixture fixture in dtgFixtures.SelectedItems.Cast<Fixture>().ToArray())
            {
                copy = fixture.Copy();
                // Copying stops at the first failed save.
                if (!copy.Save(out message))
                {
                    MessageBox.Show(message);
                    break;
                }
            }

            if (copy != null)
            {
                ItemToSelect = copy;
                LoadDataGrid(false, false, 0, null);
            }
        }

        private void wmtDtg_Delete()
        {
            Fixture[] fixtures = dtgFixtures.SelectedItems.Cast<Fixture>().ToArray();
            if (fixtures.Length == 0)
                return;

            ShowOverlayGrid();
            string names = string.Join(", ", fixtures.Select(fixture => fixture.Description));
            if (ModalDialogWindow.ShowModalDialog(ParentWindow, string.Format(Properties.Resources.DELETE_DIALOG_MESSAGE, names), RalmeVia.Properties.Resources.YES, RalmeVia.Properties.Resources.NO))
            {
                string message;
                foreach (Fixture fixture in fixtures)
                {
                    if (!fixture.Delete(out message))
                        MessageBox.Show(message);
                }

                // The row above the first deleted one is selected after the reload.
                int index = dtgFixtures.SelectedIndex;
                Fixture[] shown = (Fixture[])dtgFixtures.ItemsSource;
                ItemToSelect = index > 0 ? shown[index - 1] : null;
                IsEditing = false;
                LoadDataGrid(false, false, 0, null);
            }
            HideOverlayGrid();
        }

        private void FilterToggle_Click(object sender, RoutedEventArgs e)
        {
            // Setting IsFiltering raises the grid's Filter event, which filters the list.
            wmtDtg.IsFiltering = listFilterByFixtureType.Any(tgb => tgb.IsChecked == true);
        }

        private void wmtDtg_Filter(bool filter)
        {
            FilterGridItems(filter);
        }

        public void ShowOverlayGrid()
        {
            loadingGrid.Visibility = Visibility.Visible;
        }

        public void HideOverlayGrid()
        {
            loadingGrid.Visibility = Visibility.Hidden;
        }
    }
}
