/*
 * A WPF user control that edits a fixture bound as its DataContext. LoadControl sets the data
 * context and subscribes to property changes, and the Loaded handler sets up the 3D preview and
 * unit list, then clears the loading flag. After that, every property change marks the edit dirty,
 * raises DataChanged and queues a preview refresh. Save validates the text boxes before calling
 * the fixture's own Save, and Cancel asks for confirmation only when something changed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MidaTra;
using System.ComponentModel;
using RalmeVia;
using ValriRix;
using MidaTra.Graphics;
using RalmeVia.Graphics;
using System.Windows.Media.Animation;

namespace FixtureManager
{
    /// <summary>
    /// Interaction logic for ucCustomFixture_Settings.xaml
    /// </summary>
    public partial class ucCustomFixture_Settings : UserControl,IFixtureUserControl
    {
        public Fixture EditedFixture
        {
            get
            {
                return (Fixture)DataContext;
            }
        }

        public bool Save()
        {
            bool valid = true;
            // Validates the TextBox controls inside grdGeneral; if any fails, false is returned
            // without calling the fixture's Save or showing a message here.
            valid = Util.ValidateControls<TextBox>(grdGeneral, true);
            if (valid)
            {
                string errorMSG;
                // The fixture's Save supplies its own error text, which is shown to the user, and
                // false tells the caller the edit was not stored.
                if (!((Fixture)DataContext).Save(out errorMSG))
                {
                    MessageBox.Show(errorMSG);
                    return false;
                }
                return true;
            }
            return false;
        }

        public bool Cancel()
        {
            // Returns true at once when nothing changed; otherwise the user's Yes/No answer
            // decides whether the edits may be discarded.
            if (!(_DataChanged)||ModalDialogWindow.ShowModalDialog(Window.GetWindow(this), FixtureManager.Properties.Resources.DISCARD_UNSAVED_CHANGES_MESSAGES, RalmeVia.Properties.Resources.YES, RalmeVia.Properties.Resources.NO))
                return true;

            return false;
        }

        public event Action DataChanged;

        public void OnDataChanged()
        {
            if (DataChanged != null)
                DataChanged();
        }

        /// <summary>
        /// True at construction and during LoadControl, and cleared only at the end of
        /// UserControl_Loaded, so changes are tracked only after Loaded has run.
        /// </summary>
        private bool _Loading = true;
        private bool _DataChanged = false;
        public ucCustomFixture_Settings()
        {
            InitializeComponent();
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
                return;

            txtName.SelectAll();

            // An open viewer window gets the preview through the button handler, a closed one
            // renders into img3Dviewer, and with no viewer window the button is hidden.
            if (RalmeVia.Graphics.GLViewerWindow._OpenGLViewerWindow != null)
            {
                if (RalmeVia.Graphics.GLViewerWindow._OpenGLViewerWindow.IsOpen)
                    btnNewViewerWindow_Click(btnNewViewerWindow, null);
                else
                    RalmeVia.Graphics.GLViewerWindow._OpenGLViewerWindow.SetImageAsViewer(img3Dviewer, (Fixture)DataContext);
            }
            else
                btnNewViewerWindow.Visibility = Visibility.Collapsed;

            cmbUnitForMegFile.ItemsSource = DimensionUnitsHandler.GetDefaultUnits().Where(unit => unit.Unit == "mm" || unit.Unit == "in");
            _Loading = false;
        }            

        public void LoadControl(Custom Custom)
        {
            _Loading = true;
            DataContext = Custom;

            // A new fixture (ID 0) with no unit gets the configured default unit before the
            // handlers are attached, so this is not counted as a change.
            if (String.IsNullOrEmpty(Custom.ModelUnit) && Custom.ID == 0)
                Custom.ModelUnit = ValriRix.Configurations.DefaultUnit;

            // Each call adds another subscription on both the fixture and its MachineMatePoint.
            Custom.PropertyChanged += Custom_PropertyChanged;
            Custom.MachineMatePoint.PropertyChanged += Custom_PropertyChanged;
        }


        void Custom_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_Loading)
                return;

            _DataChanged = true;
            OnDataChanged();

            // The preview refresh is queued on the dispatcher, so it runs after the current change
            // notification returns.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                RalmeVia.Graphics.GLViewerWindow.UpdatePreview(EditedFixture);
            }));
        }

        private void btnNewViewerWindow_Click(object sender, RoutedEventArgs e)
        {
            btnNewViewerWindow.Visibility = Visibility.Collapsed;
            img3Dviewer.Visibility = Visibility.Collapsed;
            // The embedded preview is hidden while the separate window is used, and the callback
            // restores the image and the button.
            RalmeVia.Graphics.GLViewerWindow.Open3DViewerWindow((Fixture)DataContext, (obj, ev) =>
            {
                RalmeVia.Graphics.GLViewerWindow._OpenGLViewerWindow.SetImageAsViewer(img3Dviewer, (Fixture)DataContext);
                btnNewViewerWindow.Visibility = Visibility.Visible;
                img3Dviewer.Visibility = Visibility.Visible;
            });
        }
    }
}
