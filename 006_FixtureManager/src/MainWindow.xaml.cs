/*
 * Hosts the fixture page in a frame and runs the window's own title bar, with close and minimize
 * shapes that recolour on hover. On load it checks the database connection, may set up the 3D
 * viewer, and in ObtavexChild mode sends the startup command and hides the minimize button and
 * taskbar entry; it then creates MainPage, navigates the frame to it and links the page back to
 * this window. Close and minimize act only when a button-up follows a button-down on the same
 * shape, tracked by ClosePressed and MinimizePressed, which also block title-bar dragging. Closing
 * while the page is editing first asks the loaded settings control to Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Data.SqlClient;
using MidaTra;
using WPFLoader;
using RalmeVia;
using RalmeVia.Graphics.Viewers;
using RalmeVia.Graphics;
using ValriRix;

namespace FixtureManager
{
    public partial class MainWindow : Window, IObtavexDialog
    {
        /// <summary>
        /// When true, the preview is turned off before the viewer check, startup and finish
        /// commands are sent, minimize is hidden, Escape closes the window, and OnApplyTemplate
        /// places the window with PutWindowAtObtavexLeft.
        /// </summary>
        public bool ObtavexChild { get; set; }

        public List<int> lstFixturesToBeDeleted = new List<int>();
        public MainWindow()
        {
            // Runs before InitializeComponent, so the language is set up before the XAML content
            // is built.
            LanguageUtils.ConfigureLanguage();

            InitializeComponent();
        }

        public bool InitDialog()
        {
            return true;
        }

        private void frmContent_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // Refresh, Back and Forward are cancelled, so the frame only changes page through
            // explicit Navigate calls like the one in Window_Loaded.
            if (e.NavigationMode == System.Windows.Navigation.NavigationMode.Refresh || e.NavigationMode == System.Windows.Navigation.NavigationMode.Back || e.NavigationMode == System.Windows.Navigation.NavigationMode.Forward)
                e.Cancel = true;
        }

        private void grdTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press that began on close, minimize or help is not turned into a window drag.
            if (!ClosePressed && !MinimizePressed && !btnHelp.IsPressed)
            {
                DragMove();
            }
        }

        private void btnClose_MouseEnter(object sender, MouseEventArgs e)
        {
            this.btnClose.Fill = SystemColors.ControlLightBrush;
        }

        private void btnClose_MouseLeave(object sender, MouseEventArgs e)
        {
            this.btnClose.Fill = SystemColors.ControlDarkBrush;
        }

        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ClosePressed = true;
        }

        private bool ClosePressed;
        private bool MinimizePressed;
        public MainPage FixturePage;
        /// <summary>
        /// Closes only if the button-down also landed on this shape; the flag is cleared first so a
        /// later stray button-up does nothing.
        /// </summary>
        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ClosePressed)
            {
                ClosePressed = false;

                // The overlay covers the page while a discard prompt may be shown, and it is
                // hidden again if the window stays open.
                FixturePage.ShowOverlayGrid();

                // When not editing, Cancel is never called and the window closes directly;
                // otherwise it closes only if Cancel returns true.
                if (!FixturePage.IsEditing || FixturePage.LoadedUcSettings.Cancel())
                    this.Close();

                FixturePage.HideOverlayGrid();
            }
        }

        private void frmContent_Navigated(object sender, NavigationEventArgs e)
        {
            ((MainPage)frmContent.Content).ParentWindow = this;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string sMsgError;
            // A failed connection check only shows the message; loading continues.
            if (!WMTDatabase.CheckConnection(out sMsgError))
            {
                MessageBox.Show(sMsgError);
            }

            if (ObtavexChild)
            {
                // Set before IsToShowGraphics is asked, so child mode turns the preview off first.
                FixtureViewer.bShowPreview = false;
            }

            if (FixtureViewer.IsToShowGraphics())
            {
                GLViewerWindow.Initialize3DViewerWindow(this, new FixtureViewer());
            }

            if (ObtavexChild)
            {
                IntfaceInterop.CommandStartup(IntfaceInterop.WorkflowCommandIds.FixtureDatabase);
                btnMinimize.Visibility = Visibility.Collapsed;
                ShowInTaskbar = false;
            }

            FixturePage = new MainPage();
            frmContent.Navigate(FixturePage);
            // Set here as well as in frmContent_Navigated, so ParentWindow is already set when
            // Navigate returns, before the navigation completes.
            FixturePage.ParentWindow = this;
        }

        private void btnMinimize_MouseEnter(object sender, MouseEventArgs e)
        {
            this.btnMinimize.Fill = SystemColors.ControlLightBrush;
        }

        private void btnMinimize_MouseLeave(object sender, MouseEventArgs e)
        {
            this.btnMinimize.Fill = SystemColors.ControlDarkBrush;
        }

        private void btnMinimize_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MinimizePressed = true;
        }

        private void btnMinimize_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MinimizePressed)
            {
                MinimizePressed = false;
                WindowState = System.Windows.WindowState.Minimized;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape closes only in child mode; the key is still passed to the base handler either
            // way.
            if (e.Key == Key.Escape && ObtavexChild)
            {
                Close();
            }
            base.OnKeyDown(e);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (ObtavexChild)
            {
                // Placeholder: the host's WINDOW_CLOSED end code is not in the tree; DONE stands for it.
                IntfaceInterop.CommandFinish(PDINet.EndCode.DONE);
                // User settings are saved only when running as a child.
                Properties.Settings.Default.Save();
            }
        }

        public override void OnApplyTemplate()
        {
            // Scaling is applied, and in child mode the window is placed, before the base template
            // is applied.
            WindowsHelper.ScaleElement(this);

            if (ObtavexChild)
                WindowsHelper.PutWindowAtObtavexLeft(this);

            base.OnApplyTemplate();
        }
    }
}
