/*
 * Edits a Vice held as the DataContext. LoadControl attaches the vice, subscribes to change events
 * on it and on its measure and point members, sets the self-centering box, loads the jaw list and
 * fills default units. Each change sets _DataChanged and goes through OnDataChanged(bool), where
 * _IgnoreDataChanged suppresses events and blocks re-entry, DataChanged is raised, and a preview
 * redraw may be queued on the dispatcher. Save validates the jaw list and text boxes, copies the
 * jaws into the vice and saves it; Cancel asks before discarding when a change was recorded. The
 * 3D preview is drawn either in img3Dviewer or in a separate viewer window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using ValriRix;
using MidaTra;
using RalmeVia;
using System.Data.SqlClient;
using RalmeVia.Graphics;
using FixtureManager.Properties;

namespace FixtureManager
{
    /// <summary>
    /// Lógica interna para ucViceFixture_Settings.xaml
    /// </summary>
    public partial class ucViceFixture_Settings : UserControl, IFixtureUserControl
    {
        /// <summary>
        /// Valid only after LoadControl has set the DataContext to a vice.
        /// </summary>
        public Fixture EditedFixture
        {
            get { return (Fixture)DataContext; }
        }

        /// <summary>
        /// Starts true, so no DataChanged is raised until UserControl_Loaded clears it; it is also
        /// held true during Save and while a queued redraw is pending.
        /// </summary>
        public bool _IgnoreDataChanged = true;

        public bool Save()
        {
            bool bValidated = true;

            // Keeps the Jaws assignment and the save from raising DataChanged; it is cleared again
            // whether the save fails or succeeds.
            _IgnoreDataChanged = true;

            //Validates Jaws control
            bValidated = ucJawList1.Validate();

            // Both validations always run, and the ternary can only turn bValidated to false: jaw
            // list valid but a text box invalid gives false.
            bValidated = Util.ValidateControls<TextBox>(grdGeneral) ? bValidated : false;

            if (bValidated)
            {
                ((Vice)DataContext).Jaws = ucJawList1.JawsSource;

                string sError;
                // On failure the error is shown and Save returns false, leaving the vice in edit.
                if (!((Vice)DataContext).Save(out sError))
                {
                    MessageBox.Show(sError);
                    bValidated = false;
                }
            }

            _IgnoreDataChanged = false;

            return bValidated;
        }

        public bool Cancel()
        {
            // Returns true without asking when no change was recorded; otherwise it returns the
            // yes/no answer to the discard prompt.
            if (!_DataChanged || (ModalDialogWindow.ShowModalDialog(Window.GetWindow(this), Properties.Resources.DISCARD_UNSAVED_CHANGES_MESSAGES, RalmeVia.Properties.Resources.YES, RalmeVia.Properties.Resources.NO)))
            {
                return true;
            }
            return false;
        }

        public ucViceFixture_Settings()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            txtName.SelectAll();

            // With no viewer window object the button is hidden; if the window is open, the
            // preview moves into it again through the click handler; otherwise the preview is
            // drawn into img3Dviewer.
            if (GLViewerWindow._OpenGLViewerWindow != null)
            {
                if (GLViewerWindow._OpenGLViewerWindow.IsOpen)
                {
                    btnNewViewerWindow_Click(btnNewViewerWindow, null);
                }
                else
                {
                    GLViewerWindow._OpenGLViewerWindow.SetImageAsViewer(img3Dviewer, (Vice)DataContext);
                }
            }
            else
            {
                btnNewViewerWindow.Visibility = System.Windows.Visibility.Hidden;
            }

            // Only millimetres and inches are offered for the model unit.
            cmbUnitForMegFile.ItemsSource = from unit in DimensionUnitsHandler.GetDefaultUnits() where unit.Unit == "mm" || unit.Unit == "in" select unit;

            _IgnoreDataChanged = false;
        }

        IHandleOverlayGrid _ParentWindow;

        public void LoadControl(Vice Vice, IHandleOverlayGrid ParentWindow)
        {
            // Stays true until UserControl_Loaded, so the setup steps below raise no DataChanged.
            _IgnoreDataChanged = true;

            DataContext = Vice;

            _ParentWindow = ParentWindow;

            // The nested measures and the point raise their own change events, so each is
            // subscribed to the same handler as the vice.
            Vice.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Vice_PropertyChanged);
            Vice.BaseLength.PropertyChanged += Vice_PropertyChanged;
            Vice.BaseWidth.PropertyChanged += Vice_PropertyChanged;
            Vice.BaseHeight.PropertyChanged += Vice_PropertyChanged;
            Vice.MaximumGrippingDistance.PropertyChanged += Vice_PropertyChanged;
            Vice.MachineMatePoint.PropertyChanged += Vice_PropertyChanged;

            // Changing IsChecked can fire the Checked or Unchecked handler, which sets ViceType
            // and reloads the jaw list.
            chkSelfCenteringVice.IsChecked = (Vice.ViceType == ViceType.SelfCentering);

            ucJawList1.LoadControl(Vice, ParentWindow);

            // Sets the default unit if in insert mode
            if (String.IsNullOrEmpty(Vice.ModelUnit) && Vice.ID == 0)
                Vice.ModelUnit = Configurations.DefaultUnit;

            // Sets the default unit if not set
            if (String.IsNullOrEmpty(Vice.MaximumGrippingDistance.Unit))
                Vice.MaximumGrippingDistance.Unit = Configurations.DefaultUnit;
        }

        public event Action DataChanged;
        public void OnDataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged();
            }
        }
        public void OnDataChanged(bool changeFixtureViewer)
        {
            // A change arriving while suppressed, or while an earlier redraw is still queued, is
            // dropped without raising DataChanged.
            if (_IgnoreDataChanged)
                return;
            _IgnoreDataChanged = true;
            OnDataChanged();
            if (changeFixtureViewer)
            {
                // The redraw runs later on the dispatcher, and the flag is cleared only after it
                // runs, so changes made before then raise nothing.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    GLViewerWindow.UpdatePreview(EditedFixture);
                    GLViewerWindow.UpdatePreview(EditedFixture);
                    _IgnoreDataChanged = false;
                }));
            }
            else
            {
                _IgnoreDataChanged = false;
            }
        }

        private bool _DataChanged = false;
        private void Vice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _DataChanged = true;
            // A description change on the vice itself skips the redraw. Changes from a Measure or
            // Point3D always redraw.
            OnDataChanged((e.PropertyName.Trim().ToLower() != "description" || sender is Measure || sender is Point3D));
        }

        private void ucJawList1_DataChanged()
        {
            _DataChanged = true;
            ((Vice)DataContext).Jaws = ucJawList1.JawsSource;
            OnDataChanged(true);
        }

        private void btnNewViewerWindow_Click(object sender, RoutedEventArgs e)
        {
            // The button and the inline image stay hidden until the viewer window calls the
            // handler passed here, which shows them again and draws the preview into img3Dviewer.
            btnNewViewerWindow.Visibility = System.Windows.Visibility.Hidden;
            img3Dviewer.Visibility = System.Windows.Visibility.Hidden;

            GLViewerWindow.Open3DViewerWindow((Vice)DataContext, new EventHandler((object obj, EventArgs ev) =>
                {
                    GLViewerWindow._OpenGLViewerWindow.SetImageAsViewer(img3Dviewer, (Vice)DataContext);
                    btnNewViewerWindow.Visibility = System.Windows.Visibility.Visible;
                    img3Dviewer.Visibility = System.Windows.Visibility.Visible;
                })
            );
        }

        private void chkSelfCenteringVice_Checked(object sender, RoutedEventArgs e)
        {
            Vice vice = (Vice)DataContext;
            vice.ViceType = ViceType.SelfCentering;
            // The jaw list is reloaded after ViceType changes so it matches the new type.
            ucJawList1.LoadControl(vice, _ParentWindow);
        }

        private void chkSelfCenteringVice_Unchecked(object sender, RoutedEventArgs e)
        {
            Vice vice = (Vice)DataContext;
            vice.ViceType = ViceType.MultipleJaws;
            ucJawList1.LoadControl(vice, _ParentWindow);
        }
        
    }
}
