/*
 * Shows a popup for setting up the selected fixture (chuck, vice or custom), placed next to a data
 * grid row, and then creates that fixture through CreateInEC. LoadControl binds the fixture as the
 * DataContext of grdFixturePopup, shows the panels for its type and fills in default values. For
 * vices it links the Z offset and part stick-out boxes so that editing either one recalculates the
 * other. While auto-positioning is checked, a FixturePreview is refreshed from the current inputs,
 * and a static flag records whether preview mode is on through IntfaceInterop. btnSelect_Click,
 * also reached with the Return key, creates the fixture, saves the modal settings and closes the
 * host window, but an ABORT result shows the window again.
 */
using PDINet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RalmeVia;
using MidaTra;
using ValriRix;

namespace FixtureManager
{
    /// <summary>
    /// Interaction logic for ucPopupFixturePicker.xaml
    /// </summary>
    public partial class ucPopupFixturePicker : UserControl
    {
        // Constructor
        public ucPopupFixturePicker()
        {
            // This must run before any named element such as grdFixturePopup is touched;
            // window-level hooks wait for OnApplyTemplate because a host window is needed.
            this.InitializeComponent();
        }

        // Last selected vice orientation
        private int _LastViceOrientation = -1;
        /// <summary>
        /// Backing delegate for PopupClosed, swapped atomically by the accessors and invoked by
        /// btnClosePopup_Click.
        /// </summary>
        private Action _PopupClosed;

        // List of radio buttons for changing the vice orientation
        private List<ucRadioButton> _listrdbViceOrientation;

        // Vice / Chuck preview variables
        private FixturePreview ECPreview;
        /// <summary>
        /// rdbOrientation_Click sets this to true only while it reloads the data grid. Any
        /// LoadControl call during that reload just makes the popup visible again, which keeps the
        /// current inputs, handlers and preview as they are.
        /// </summary>
        private bool _ViceOrientationChanging = false;
        /// <summary>
        /// This prevents from relaunching a calculation everytime the unit textbox or unit are updated (the "Z Offset" and "Part stick out" values)
        /// </summary>
        private bool _UpdatedByCalculation = false;
        /// <summary>
        /// This is static, so every instance shares it. It holds the last mode passed to
        /// SetECFixturesPreview, which lets repeated calls with the same value return without
        /// calling the interop layer.
        /// </summary>
        private static bool _ECFixturePreviewing;

        // Events
        // Triggered when the "close" button is clicked
        public event Action PopupClosed
        {
            // Lock-free add: it reads the delegate, combines it with the new handler and stores
            // the result only if the field still holds the value it read. If another thread
            // changed the field in between, CompareExchange returns that newer value and the loop
            // tries again with it.
            add
            {
                Action current = this._PopupClosed;
                Action snapshot;
                do
                {
                    snapshot = current;
                    Action updated = (Action)Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this._PopupClosed, updated, snapshot);
                }
                while (current != snapshot);
            }
            // Same compare-and-retry loop as add, but it uses Delegate.Remove, so removing a
            // handler that was never added leaves the delegate unchanged.
            remove
            {
                Action current = this._PopupClosed;
                Action snapshot;
                do
                {
                    snapshot = current;
                    Action updated = (Action)Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this._PopupClosed, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        public double PartStickOut { get; set; }

        /// <summary>
        /// Set to true by btnSelect_Click when CreateInEC succeeds: for chucks and custom fixtures
        /// any result other than ABORT, and for vices only DONE.
        /// </summary>
        public bool FixtureCreated { get; set; }

        // Actions
        public override void OnApplyTemplate()
        {
            // Design mode returns before Window.GetWindow is called, because the handlers below
            // need a real host window.
            base.OnApplyTemplate();

            // If in design mode
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            // Hide the control
            Visibility = Visibility.Collapsed;
            // Add actions
            Window.GetWindow(this).KeyUp += ucPopupFixturePicker_KeyUp;
            // Turns preview mode off when the host window closes, so it does not stay on after the
            // popup is gone.
            Window.GetWindow(this).Closed += (sender, e) => SetECFixturesPreview(false);
        }

        /// <summary>
        /// Listens to KeyUp on the whole window, so it ignores keys while the popup is hidden.
        /// Return behaves like the Select button, called with null arguments.
        /// </summary>
        private void ucPopupFixturePicker_KeyUp(object sender, KeyEventArgs e)
        {
            // If the popup is not visible, exit
            if (Visibility != Visibility.Visible)
                return;

            // Return key
            if (e.Key == Key.Return)
                this.btnSelect_Click(null, null);
        }

        /// <summary>
        /// Fixture becomes the DataContext that every other method casts back from, and Row is used
        /// only to place the popup vertically.
        /// </summary>
        public void LoadControl(Fixture Fixture, DataGridRow Row)
        {
            // If just updating the vice or chuck orientation, simply show the popup
            // (thus, bypassing a few main settings, that aren't influenced by a vice / chuck orientation update)
            if (_ViceOrientationChanging)
            {
                this.Visibility = Visibility.Visible;
                return;
            }

            // This is set first because the preview, the vice calculations and the creation code
            // all read the fixture from the DataContext.
            this.grdFixturePopup.DataContext = Fixture;

            // Set the default unit for certain unit textboxes
            utxtComponentGripDiameter.Unit = Configurations.DefaultUnit;
            utxtchuckPartStickOut.Unit = Configurations.DefaultUnit;
            utxtZOffset.Unit = Configurations.DefaultUnit;

            // Load the control for chucks
            if (Fixture is Chuck)
            {
                List<string> JawGripFaceChoices = new List<string>();
                JawGripFaceChoices.Add(Properties.Resources.JAWGRIPFACE_INTERNALFACE_LABEL);
                // Index 0 is the internal face and index N is step N. For example, a chuck with 3
                // steps gets 4 items, "step 1" to "step 3" at indexes 1 to 3.
                // cboJawGripFace_SelectionChanged subtracts 1 to turn the index back into a step.
                for (int X = 1; X <= ((Chuck)Fixture).Steps.Length; X++)
                    JawGripFaceChoices.Add(string.Format(Properties.Resources.JAWGRIPFACE_STEP_LABEL, X.ToString()));
                this.cboJawGripFace.ItemsSource = JawGripFaceChoices.ToArray();
                cboJawGripFace.SelectedIndex = 0;

                // Default values
                utxtchuckPartStickOut.Text = Chuck.CalculateDefaultPartStickOut(false).ToUIString(false, "", 2);
                utxtComponentGripDiameter.Text = Chuck.CalculateDefaultComponentGripDiameter().ToUIString(false, "", 2);

                // Chucks use the same auto-positioning modal setting as vices.
                this.chkAutoPositioning.IsChecked = Properties.Settings.Default.ViceAutoPositioningModalValue;
                // Set the catch which changes the fixture height when hovering this popup
                // set fixture preview mode on
                if (chkAutoPositioning.IsChecked == true)
                {
                    // Preview mode is switched on before the FixturePreview is built from the
                    // bound chuck.
                    this.SetECFixturesPreview(true);
                    // Load preview
                    ECPreview = new FixturePreview((Fixture)this.grdFixturePopup.DataContext);
                }

                // Moving from index 0 to 1 raises SelectionChanged, which recalculates the
                // stick-out for step 1 and refreshes the preview. Otherwise the preview is
                // refreshed directly here.
                if (((Chuck)Fixture).JawReversed)
                    cboJawGripFace.SelectedIndex = 1;
                else
                    UpdateFixturePreview();
            }
            // The Fixture type checks pick the parameter and information panels, and chucks are
            // further split by Type.ID into collet and jaws panels.
            this.grdChuckParameters.Visibility = ((Fixture is Chuck) ? Visibility.Visible : Visibility.Collapsed);
            this.grdViceParameters.Visibility = ((Fixture is Vice) ? Visibility.Visible : Visibility.Collapsed);
            this.grdCustomParameters.Visibility = ((Fixture is Custom) ? Visibility.Visible : Visibility.Collapsed);
            this.grdAutoPositioning.Visibility = (((Fixture is Chuck) || (Fixture is Vice)) ? Visibility.Visible : Visibility.Collapsed);
            this.grdChuckColletInformation.Visibility = ((Fixture is Chuck) && ((Chuck)Fixture).Type.ID == (int)FixtureType.enFixtureType.ChuckCollet ? Visibility.Visible : Visibility.Collapsed);
            this.grdChuckWithJawsInformation.Visibility = ((Fixture is Chuck) && ((Chuck)Fixture).Type.ID == (int)FixtureType.enFixtureType.ChuckJaws ? Visibility.Visible : Visibility.Collapsed);
            this.grdViceInformation.Visibility = ((Fixture is Vice) ? Visibility.Visible : Visibility.Collapsed);
            this.grdCustomInformation.Visibility = ((Fixture is Custom) ? Visibility.Visible : Visibility.Collapsed);

            // Load the optional modifiers edition control
            if (this.grdViceInformation.Visibility == Visibility.Visible)
                this.opteditbtnGeneral.XMLModifiersToShow = Properties.Settings.Default.OptModForViceEC;
            // Whichever information panel is visible decides which saved modifier list is shown. A
            // chuck whose Type.ID is neither collet nor jaws keeps the list set by an earlier
            // load.
            if (this.grdChuckColletInformation.Visibility == Visibility.Visible)
                this.opteditbtnGeneral.XMLModifiersToShow = Properties.Settings.Default.OptModForChuckColletEC;
            if (this.grdChuckWithJawsInformation.Visibility == Visibility.Visible)
                this.opteditbtnGeneral.XMLModifiersToShow = Properties.Settings.Default.OptModForChuckWithJawsEC;
            if (this.grdCustomInformation.Visibility == Visibility.Visible)
                this.opteditbtnGeneral.XMLModifiersToShow = Properties.Settings.Default.OptModForCustomEC;
            // Reset runs after XMLModifiersToShow has been assigned, so it works on the list for
            // this fixture type.
            opteditbtnGeneral.Reset();

            // For all fixture types
            if (Fixture is Vice)
            {
                // Get all radio buttons
                if (_listrdbViceOrientation == null)
                    _listrdbViceOrientation = new List<ucRadioButton>() { rdbOrientation0, rdbOrientation180, rdbOrientation270, rdbOrientation90 };

                // Set the default units
                utxtZOffset.Unit = Configurations.DefaultUnit;
                // Units are set before the vice calculations fill the boxes, though the Measures
                // written below then override the units.
                utxtPartStickOut.Unit = Configurations.DefaultUnit;

                // If the radio button is not already selected, select the last used orientation and make it checked
                if (_LastViceOrientation == -1)
                {
                    _LastViceOrientation = Properties.Settings.Default.ViceOrientationModalValue;
                    // First throws if no radio button's Tag matches the saved orientation.
                    ucRadioButton LastOrientationButton = _listrdbViceOrientation.Where(rdb => Convert.ToInt32(rdb.Tag) == _LastViceOrientation).First();
                    LastOrientationButton.IsChecked = true;
                }

                // Set the default Z Offset for the vice, according to the last orientation set
                Measure DefaultOffset = ((Vice)this.grdFixturePopup.DataContext).GetDefaultZOffset();
                // Starts from the vice's default Z offset and derives the matching part stick-out
                // from it.
                utxtZOffset.Text = DefaultOffset.Description;
                utxtZOffset.Unit = DefaultOffset.Unit;

                this.chkAutoPositioning.IsChecked = Properties.Settings.Default.ViceAutoPositioningModalValue;

                // Get the calculated part stick-out
                Measure ViceStickOut = ((Vice)this.grdFixturePopup.DataContext).GetStockStickOutFromZOffset(DefaultOffset);
                utxtPartStickOut.Text = ViceStickOut.Description;
                utxtPartStickOut.Unit = ViceStickOut.Unit;

                // The box that had focus at the last creation becomes the driving value. If it was
                // the stick-out box, the Z offset is recalculated from it; otherwise the stick-out
                // is recalculated from the Z offset. The handlers are not attached yet, so these
                // direct calls do not trigger each other.
                if (Properties.Settings.Default.VicePartStickOutLastChoice)
                {
                    UpdateZOffset(null, null);
                    this.utxtPartStickOut_GotFocus(this.utxtPartStickOut, null);
                }
                else
                {
                    UpdateStockStickOut(null, null);
                    this.utxtZOffset_GotFocus(this.utxtZOffset, null);
                }

                // Change the fixture preview
                ((Vice)this.grdFixturePopup.DataContext).ViceOrientation = Properties.Settings.Default.ViceOrientationModalValue;

                // Add catches which update one of the unit textboxes from the other (the "Z Offset" and "Part stick out" values)
                System.ComponentModel.DependencyPropertyDescriptor dpd1 = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(ucUnitTextbox.TextProperty, typeof(ucUnitTextbox));
                // Text and Unit changes on either box start the reverse calculation;
                // _UpdatedByCalculation stops the box being written to from starting another one
                // in return.
                dpd1.AddValueChanged(this.utxtZOffset, UpdateStockStickOut);
                DependencyPropertyDescriptor dpd3 = DependencyPropertyDescriptor.FromProperty(ucUnitTextbox.UnitProperty, typeof(ucUnitTextbox));
                dpd3.AddValueChanged(this.utxtZOffset, UpdateStockStickOut);
                System.ComponentModel.DependencyPropertyDescriptor dpd2 = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(ucUnitTextbox.TextProperty, typeof(ucUnitTextbox));
                dpd2.AddValueChanged(this.utxtPartStickOut, UpdateZOffset);
                DependencyPropertyDescriptor dpd4 = DependencyPropertyDescriptor.FromProperty(ucUnitTextbox.UnitProperty, typeof(ucUnitTextbox));
                dpd4.AddValueChanged(this.utxtPartStickOut, UpdateZOffset);

                // Set the catch which changes the fixture height when hovering this popup
                // set fixture preview mode on
                if (chkAutoPositioning.IsChecked == true)
                {
                    this.SetECFixturesPreview(true);
                    // Load preview
                    ECPreview = new FixturePreview((Fixture)this.grdFixturePopup.DataContext);
                    // The preview starts from the remembered orientation and the default offset,
                    // not the value just recalculated.
                    ECPreview.UpdateVice(_LastViceOrientation, DefaultOffset);
                }
            }

            // Show the control
            this.Visibility = Visibility.Visible;
            // Get the row position on the screen
            Point relativePoint = Row.TransformToAncestor(Window.GetWindow(this)).Transform(new Point(0, 0));

            // Forces a layout pass so ActualHeight includes the newly shown panels before
            // placement is measured.
            this.UpdateLayout();

            // Get the height of the window
            double WindowHeight = Window.GetWindow(this).ActualHeight;

            // If the ucPopupFixturePicker control will go beyond the limits of the window,
            //   display it above the position of the DataGridRow
            if (WindowHeight - relativePoint.Y - 35 < this.ActualHeight)
            {
                // Example: in a window 800 high, a row at Y 600 and a popup 300 high give
                // 800-600-35=165, which is less than 300, so AboveY=600-300-20=280. If that goes
                // negative, for example -120, the popup is pinned to the window's lower edge at
                // 800-300-35=465. X is always 100.
                double AboveY = relativePoint.Y - this.ActualHeight - 20;
                if (AboveY < 0)
                    AboveY = WindowHeight - this.ActualHeight - 35;
                this.RenderTransform = new TranslateTransform(100, AboveY);
            }
            else
                // Else, display at the correct position
                this.RenderTransform = new TranslateTransform(100, relativePoint.Y);
        }

        /// <summary>
        /// Reads the Z offset box as a Measure, asks the vice for the matching stick-out and writes
        /// back both its text and its unit.
        /// </summary>
        private void UpdateStockStickOut(object sender, EventArgs e)
        {
            // Exits when this change was made by UpdateZOffset, which stops the two handlers from
            // calling each other endlessly.
            if (_UpdatedByCalculation)
                return;

            Vice CurrentVice = (Vice)this.grdFixturePopup.DataContext;

            // Get the calculated part stick-out
            Measure MeasureZOffset = CurrentVice.GetStockStickOutFromZOffset(new Measure() { Description = utxtZOffset.Text, Unit = utxtZOffset.Unit });

            // The flag stays set across both writes, because each write raises its own change
            // notification on utxtPartStickOut.
            _UpdatedByCalculation = true;
            this.utxtPartStickOut.Text = MeasureZOffset.Description;
            this.utxtPartStickOut.Unit = MeasureZOffset.Unit;
            _UpdatedByCalculation = false;
        }

        /// <summary>
        /// Mirror of UpdateStockStickOut: turns the stick-out box into a Z offset through the vice.
        /// </summary>
        private void UpdateZOffset(object sender, EventArgs e)
        {
            if (_UpdatedByCalculation)
                return;

            Vice CurrentVice = (Vice)this.grdFixturePopup.DataContext;

            // Get the calculated Z Offset
            Measure MeasureZOffset = CurrentVice.GetZOffsetFromStockStickOut(new Measure() { Description = utxtPartStickOut.Text, Unit = utxtPartStickOut.Unit });

            // Guards both writes so the Text and Unit notifications on utxtZOffset do not call
            // UpdateStockStickOut.
            _UpdatedByCalculation = true;
            this.utxtZOffset.Text = MeasureZOffset.Description;
            this.utxtZOffset.Unit = MeasureZOffset.Unit;
            _UpdatedByCalculation = false;
        }

        public void Close()
        {
            // Uses Hidden, not Collapsed, so the control keeps its layout space; LoadControl makes
            // it visible again.
            this.Visibility = Visibility.Hidden;
        }

        private void btnClosePopup_Click(object sender, RoutedEventArgs e)
        {
            // Subscribers are notified before the popup hides.
            if (this._PopupClosed != null)
                this._PopupClosed();

            this.Close();
        }

        /// <summary>
        /// Hides the whole host window and turns preview mode off before any CreateInEC call.
        /// </summary>
        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            // Hide the popup
            Window.GetWindow(this).Visibility = Visibility.Hidden;
            Fixture CurrentFixture = (Fixture)this.grdFixturePopup.DataContext;

            // Create the fixture
            SetECFixturesPreview(false);

            // Chuck specific stuff. This needs to stay before the creation of the fixture, in order for the extrusions to be created before having to change their parameters from the ucPopupFixturePicker control
            if (CurrentFixture is Chuck)
            {
                Chuck CurrentChuck = (Chuck)this.grdFixturePopup.DataContext;
                // The grip diameter is built from its text and unit, then converted to
                // millimetres. An unreadable angle becomes 0, and the (bool) cast throws if the
                // checkbox state is null.
                EndCode ECResult = CurrentChuck.CreateInEC(this.cboJawGripFace.SelectedIndex, new Measure() { Description = this.utxtComponentGripDiameter.Text, Unit = this.utxtComponentGripDiameter.Unit }.ValueInMillimetres, this.utxtchuckPartStickOut.GetMeasure().ValueInMillimetres, this.txtAngle.Text.ToDouble(0), (bool)this.chkAutoPositioning.IsChecked);
                // On ABORT the window is shown again and preview mode is restored, leaving the
                // popup open for changes.
                if (ECResult == EndCode.ABORT)
                {
                    ((MainWindow)Window.GetWindow(this)).Visibility = Visibility.Visible;
                    SetECFixturesPreview(true);
                    return;
                }
                else
                    this.FixtureCreated = true;
            }
            if (CurrentFixture is Vice)
            {
                // The orientation comes from the Tag of the checked radio button, and First throws
                // if none is checked.
                int ViceOrientation = Convert.ToInt32(_listrdbViceOrientation.Where(rdb => rdb.IsChecked).First().Tag);
                Vice CurrentViceFixture = (Vice)this.grdFixturePopup.DataContext;
                Measure ViceZOffsetMeasure = new Measure() { Description = this.utxtZOffset.Text, Unit = this.utxtZOffset.Unit };

                // Records whether the stick-out box has focus, which LoadControl uses next time to
                // choose the driving value. It is saved to disk only by a later Save call.
                Properties.Settings.Default.VicePartStickOutLastChoice = false;
                if (this.utxtPartStickOut.IsFocused)
                    Properties.Settings.Default.VicePartStickOutLastChoice = true;

                EndCode ECResult = CurrentViceFixture.CreateInEC(ViceOrientation, ViceZOffsetMeasure.ValueInMillimetres, chkAutoPositioning.IsChecked == true);
                if (ECResult == EndCode.ABORT)
                {
                    ((MainWindow)Window.GetWindow(this)).Visibility = Visibility.Visible;
                    SetECFixturesPreview(true);
                    return;
                }
                // If the vice is created without being cancelled
                else if (ECResult == EndCode.DONE)
                {
                    // Modal values are saved only on DONE. Other non-ABORT results still close the
                    // window below but leave FixtureCreated false.
                    this.utxtZOffset.UpdateXmlModalValues();
                    this.utxtPartStickOut.UpdateXmlModalValues();
                    Properties.Settings.Default.ViceOrientationModalValue = ViceOrientation;
                    Properties.Settings.Default.ViceAutoPositioningModalValue = chkAutoPositioning.IsChecked == true;
                    Properties.Settings.Default.Save();
                    this.FixtureCreated = true;
                }
            }
            else if (CurrentFixture is Custom)
            {
                Custom CurrentCustomFixture = (Custom)grdFixturePopup.DataContext;
                // The insertion angle is read as an integer, defaulting to 0. Unlike the chuck and
                // vice branches, an ABORT here does not turn preview mode back on.
                EndCode ECResult = CurrentCustomFixture.CreateInEC(this.txtInsertionAngle.Text.EvalIntegerFromText(0));
                if (ECResult == EndCode.ABORT)
                {
                    ((MainWindow)Window.GetWindow(this)).Visibility = Visibility.Visible;
                    return;
                }
                else
                    this.FixtureCreated = true;
            }
            // Reached after any result other than ABORT.
            Window.GetWindow(this).Close();
        }

        private void btnCalculateZOffset_Click()
        {
            // Resets the Z offset to the vice default. Because the handlers are attached, writing
            // Text and Unit also recalculates the stick-out, and the Z offset side is then
            // highlighted.
            Vice CurrentVice = (Vice)this.grdFixturePopup.DataContext;

            // Get the default Z Offset for the vice
            Measure DefaultOffset = CurrentVice.GetDefaultZOffset();
            this.utxtZOffset.Text = DefaultOffset.Description;
            this.utxtZOffset.Unit = DefaultOffset.Unit;
            this.btnCalculateZOffset_GotFocus(this.btnCalculateZOffset, null);
        }

        /// <summary>
        /// Applies the orientation from the clicked button's Tag to the vice, refreshes the preview
        /// and then reloads the grid through the main window.
        /// </summary>
        private void rdbOrientation_Click(object sender, RoutedEventArgs e)
        {
            Vice CurrentVice = (Vice)this.grdFixturePopup.DataContext;

            // Change the orientation
            CurrentVice.ViceOrientation = Convert.ToInt32(((ucRadioButton)sender).Tag);
            _LastViceOrientation = CurrentVice.ViceOrientation;

            this.UpdateFixturePreview();

            // Reload the whole page
            _ViceOrientationChanging = true;
            ((MainWindow)Window.GetWindow(this)).FixturePage.LoadDataGrid(true, false, CurrentVice.ViceOrientation, CurrentVice);
            // Cleared once the reload returns, so the next LoadControl does a full load again.
            _ViceOrientationChanging = false;
        }

        #region Unit textboxes
        /// <summary>
        /// The active side is drawn at full opacity and the other at half, showing which value
        /// drives the calculation; btnSelect_Click reads focus to remember this choice.
        /// </summary>
        private void utxtZOffset_GotFocus(object sender, RoutedEventArgs e)
        {
            this.utxtPartStickOut.Opacity = 0.5;
            this.utxtZOffset.Opacity = 1;
            this.btnCalculateZOffset.Opacity = 1;
        }

        private void btnCalculateZOffset_GotFocus(object sender, RoutedEventArgs e)
        {
            this.utxtPartStickOut.Opacity = 0.5;
            this.utxtZOffset.Opacity = 1;
            this.btnCalculateZOffset.Opacity = 1;
        }

        private void utxtPartStickOut_GotFocus(object sender, RoutedEventArgs e)
        {
            this.utxtZOffset.Opacity = 0.5;
            this.btnCalculateZOffset.Opacity = 0.5;
            this.utxtPartStickOut.Opacity = 1;
        }
        #endregion

        /// <summary>
        /// Does nothing unless a FixturePreview exists and auto-positioning is checked. It then
        /// pushes the current box values to UpdateVice or UpdateChuck.
        /// </summary>
        private void UpdateFixturePreview()
        {
            Fixture CurrentFixture = (Fixture)this.grdFixturePopup.DataContext;
            // If the catch has been set which directs changes to the fixture height, modify the fixture height at every change
            if (this.ECPreview != null)
                if (chkAutoPositioning.IsChecked == true)
                {
                    if (CurrentFixture is Vice)
                    {
                        // Get the orientation
                        int ViceOrientation = Convert.ToInt32(_listrdbViceOrientation.Where(rdb => rdb.IsChecked).First().Tag);
                        // Get the Z Offset
                        Vice CurrentVice = (Vice)this.grdFixturePopup.DataContext;
                        Measure MeasureZOffset = new Measure() { Description = this.utxtZOffset.Text, Unit = this.utxtZOffset.Unit };
                        // Change the height value
                        ECPreview.UpdateVice(ViceOrientation, MeasureZOffset);
                    }
                    else if (CurrentFixture is Chuck)
                        ECPreview.UpdateChuck(this.cboJawGripFace.SelectedIndex, new Measure() { Description = this.utxtComponentGripDiameter.Text, Unit = this.utxtComponentGripDiameter.Unit }, this.utxtchuckPartStickOut.GetMeasure(), this.txtAngle.Text.ToDouble(0));
                }
        }

        /// <summary>
        /// Any offset text change refreshes the preview straight away.
        /// </summary>
        private void Offset_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateFixturePreview();
        }

        /// <summary>
        /// Switches preview mode to match the checkbox. Each time it is checked, a new
        /// FixturePreview is built and seeded from the current inputs, and the choice is saved
        /// immediately.
        /// </summary>
        private void chkAutoPositioning_Click(object sender, RoutedEventArgs e)
        {
            Fixture CurrentFixture = (Fixture)this.grdFixturePopup.DataContext;
            // Enable or disable axes in the preview
            this.SetECFixturesPreview((bool)chkAutoPositioning.IsChecked);
            // Set the catch which changes the fixture height when hovering this popup
            // set fixture preview mode on
            if (chkAutoPositioning.IsChecked == true)
            {
                // Load preview
                ECPreview = new FixturePreview((Fixture)this.grdFixturePopup.DataContext);
                if (CurrentFixture is Vice)
                {
                    int ViceOrientation = Convert.ToInt32(_listrdbViceOrientation.Where(rdb => rdb.IsChecked).First().Tag);
                    Measure MeasureZOffset = new Measure() { Description = this.utxtZOffset.Text, Unit = this.utxtZOffset.Unit };
                    ECPreview.UpdateVice(ViceOrientation, MeasureZOffset);
                }
                else if (CurrentFixture is Chuck)
                {
                    ECPreview.UpdateChuck(this.cboJawGripFace.SelectedIndex, new Measure() { Description = this.utxtComponentGripDiameter.Text, Unit = this.utxtComponentGripDiameter.Unit }, this.utxtchuckPartStickOut.GetMeasure(), this.txtAngle.Text.ToDouble(0));
                }
            }

            // Save the last choice
            Properties.Settings.Default.ViceAutoPositioningModalValue = chkAutoPositioning.IsChecked == true;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Saves the edited modifier list under the setting for the bound fixture's type, then
        /// writes all settings.
        /// </summary>
        private void opteditbtnGeneral_EndEdit()
        {
            // Get the fixture
            Fixture CurrentFixture = (Fixture)this.grdFixturePopup.DataContext;

            // Save the optional modifiers
            if (CurrentFixture is Vice)
                Properties.Settings.Default.OptModForViceEC = this.opteditbtnGeneral.XMLModifiersToShow;
            // A chuck whose Type.ID is neither collet nor jaws saves no list here.
            if (CurrentFixture is Chuck)
                if (((Chuck)CurrentFixture).Type.ID == (int)FixtureType.enFixtureType.ChuckCollet)
                    Properties.Settings.Default.OptModForChuckColletEC = this.opteditbtnGeneral.XMLModifiersToShow;
                else if (((Chuck)CurrentFixture).Type.ID == (int)FixtureType.enFixtureType.ChuckJaws)
                    Properties.Settings.Default.OptModForChuckWithJawsEC = this.opteditbtnGeneral.XMLModifiersToShow;
            Properties.Settings.Default.Save();
        }

        private void cboJawGripFace_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Get the fixture
            if (this.cboJawGripFace.SelectedIndex > 0)
            {
                Chuck CurrentChuck = (Chuck)this.grdFixturePopup.DataContext;
                // Index n maps to step n-1. For example, "step 2" at index 2 calls
                // CalculatePartStickOut(1). Index 0 falls back to the static default.
                this.utxtchuckPartStickOut.Text = CurrentChuck.CalculatePartStickOut(cboJawGripFace.SelectedIndex - 1).ToUIString(false, "", 2);
            }
            else
                this.utxtchuckPartStickOut.Text = Chuck.CalculateDefaultPartStickOut(false).ToUIString(false, "", 2);

            // The preview is refreshed after the stick-out text changes, so it uses the new value.
            UpdateFixturePreview();
        }

        /// <summary>
        /// Set it to true to disable X and Y axes in order to be able to see the fixture preview
        /// </summary>
        private void SetECFixturesPreview(bool PreviewOn)
        {
            // Returns early when the requested mode matches the shared flag.
            if (PreviewOn == _ECFixturePreviewing)
                return;

            // Preview mode is turned on only while auto-positioning is checked, and the (bool)
            // cast throws if its state is null. The flag below is still set to the requested value
            // either way.
            if ((bool)chkAutoPositioning.IsChecked)
                if (PreviewOn == true)
                    IntfaceInterop.SetFixturesPreviewMode(true);


            // Turning the mode off always reaches the interop call, whatever the checkbox shows.
            if (PreviewOn == false)
                IntfaceInterop.SetFixturesPreviewMode(false);

            // Shared by every instance because the field is static.
            _ECFixturePreviewing = PreviewOn;
        }
    }
}
