/*
 * Welcome screen control that receives its layout regions as Grid dependency properties, finds the
 * named buttons and panoramas inside them when the template is applied, and wires their events. On
 * Loaded it runs first-run registry setup if needed, adds the embedded Chromium welcome page once,
 * and fills the three panoramas with new-part, recent-file and recent-folder items. Clicking a
 * tile, the close button or the browse button closes the hosting window. The left and right
 * buttons slide a wrap panel by one canvas width to switch between the two scrolling pages.
 */
using BackStage.Controls;
using BackStage.Data;
using CefSharp;
using CefSharp.Wpf;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Util = RalmeVia.Util;

namespace BackStage
{
    public partial class ucWelcome : UserControl
    {
        /// <summary>
        /// Registered with a default of false; any change re-measures the parent and re-renders.
        /// </summary>
        public static readonly DependencyProperty IsLowResolutionProperty = DependencyProperty.Register("IsLowResolution", typeof(bool), typeof(ucWelcome), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        public bool IsLowResolution
        {
            get { return (bool)GetValue(IsLowResolutionProperty); }
            set { SetValue(IsLowResolutionProperty, value); }
        }

        /// <summary>
        /// Must hold a Button named btnClose before OnApplyTemplate runs, because that lookup is
        /// not null-checked.
        /// </summary>
        public static readonly DependencyProperty StartPanelProperty = DependencyProperty.Register("StartPanel", typeof(Grid), typeof(ucWelcome), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        public Grid StartPanel
        {
            get { return (Grid)GetValue(StartPanelProperty); }
            set { SetValue(StartPanelProperty, value); }
        }

        /// <summary>
        /// Searched for the Panorama named NewPartPanorama when the template is applied.
        /// </summary>
        public static readonly DependencyProperty NewSessionPanelProperty = DependencyProperty.Register("NewSessionPanel", typeof(Grid), typeof(ucWelcome), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        public Grid NewSessionPanel
        {
            get { return (Grid)GetValue(NewSessionPanelProperty); }
            set { SetValue(NewSessionPanelProperty, value); }
        }

        /// <summary>
        /// Becomes grdBrowser, the container that receives the Chromium browser on the first Loaded
        /// event.
        /// </summary>
        public static readonly DependencyProperty HTMLPanelProperty = DependencyProperty.Register("HTMLPanel", typeof(Grid), typeof(ucWelcome), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        public Grid HTMLPanel
        {
            get { return (Grid)GetValue(HTMLPanelProperty); }
            set { SetValue(HTMLPanelProperty, value); }
        }

        /// <summary>
        /// Searched for both MRUFilesPanorama and the ECBrowseButton named btnBrowse, so both must
        /// be inside this grid.
        /// </summary>
        public static readonly DependencyProperty MRUFilesPanelProperty = DependencyProperty.Register("MRUFilesPanel", typeof(Grid), typeof(ucWelcome), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        public Grid MRUFilesPanel
        {
            get { return (Grid)GetValue(MRUFilesPanelProperty); }
            set { SetValue(MRUFilesPanelProperty, value); }
        }

        /// <summary>
        /// Searched for the Panorama named MRUFoldersPanorama when the template is applied.
        /// </summary>
        public static readonly DependencyProperty MRUFoldersPanelProperty = DependencyProperty.Register("MRUFoldersPanel", typeof(Grid), typeof(ucWelcome), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        public Grid MRUFoldersPanel
        {
            get { return (Grid)GetValue(MRUFoldersPanelProperty); }
            set { SetValue(MRUFoldersPanelProperty, value); }
        }

        #region Child Controls

        private Grid grdBrowser;
        private MahApps.Metro.Controls.Panorama NewPartPanorama;
        private MahApps.Metro.Controls.Panorama MRUFilesPanorama;
        private MahApps.Metro.Controls.Panorama MRUFoldersPanorama;
        private Button btnClose;
        private Button btnLeft;
        private Button btnRight;
        private WrapPanel wrpScroller;
        private Canvas MyCanvas;
        /// <summary>
        /// Stays true after the first Loaded event, so a later Loaded neither adds a second browser
        /// nor registers a second CEF shutdown handler.
        /// </summary>
        private bool welcomeBrowserLoaded;

        #endregion Child Controls

        public ucWelcome()
        {
            // Any exception from InitializeComponent is caught and discarded, so construction
            // finishes with whatever part of the XAML loaded.
            try
            {
                InitializeComponent();
            }
            catch (Exception)
            {
            }
        }
        public override void OnApplyTemplate()
        {
            grdBrowser = HTMLPanel;

            // FindChild results are used below without null checks, so each named child must exist
            // in its panel or wiring the events throws.
            btnClose = Util.FindChild<Button>(StartPanel, "btnClose");
            NewPartPanorama = Util.FindChild<MahApps.Metro.Controls.Panorama>(NewSessionPanel, "NewPartPanorama");
            MRUFilesPanorama = Util.FindChild<MahApps.Metro.Controls.Panorama>(MRUFilesPanel, "MRUFilesPanorama");
            MRUFoldersPanorama = Util.FindChild<MahApps.Metro.Controls.Panorama>(MRUFoldersPanel, "MRUFoldersPanorama");
            // These come from the control template and may be null; only the arrow buttons are
            // checked, and the scroller and canvas are used only by their click handlers.
            btnLeft = (Button)GetTemplateChild("btnLeft");
            btnRight = (Button)GetTemplateChild("btnRight");
            wrpScroller = (WrapPanel)GetTemplateChild("wrpScroller");
            MyCanvas = (Canvas)GetTemplateChild("MyCanvas");

            btnClose.Click += btnClose_Click;
            // All three panoramas share one handler, so clicking any tile closes the welcome
            // window.
            NewPartPanorama.PreviewTileClicked += Panorama_PreviewTileClicked;
            MRUFilesPanorama.PreviewTileClicked += Panorama_PreviewTileClicked;
            MRUFoldersPanorama.PreviewTileClicked += Panorama_PreviewTileClicked;
            ECBrowseButton btnBrowse = Util.FindChild<ECBrowseButton>(MRUFilesPanel, "btnBrowse");
            btnBrowse.Click += ECBrowseButton_Click;
            // The part chosen is opened by the host, as a recent file is.
            btnBrowse.FileSelected += (sender, e) => Data.Commands.RecentFileCommand.OpenFile(btnBrowse.SelectedPath);
            if (btnLeft != null)
            {
                btnLeft.Click += btnLeft_Click;
            }
            if (btnRight != null)
            {
                btnRight.Click += btnRight_Click;
            }
        }
        private void btnRight_Click(object sender, RoutedEventArgs e)
        {
            //Scrolls to the right, dissappearing to the left, the New Features page
            DoubleAnimation doubleanimation;
            // Starts from the current Canvas.Left, treated as 0 when unset (NaN), and ends at
            // minus the canvas width: with an ActualWidth of 800 the target is 800 - 1600 = -800.
            doubleanimation = new DoubleAnimation(
                (double.IsNaN(Canvas.GetLeft(wrpScroller)) ? 0.0 : Canvas.GetLeft(wrpScroller)), //our current position
                (this.MyCanvas.ActualWidth - (this.MyCanvas.ActualWidth * 2)), //one full canvas width to the left
                new Duration(TimeSpan.FromMilliseconds(175)));
            // With FillBehavior.Stop the animated value is dropped when the animation ends, so
            // Completed writes the final Left value; without that, wrpScroller would jump back to
            // its starting position.
            doubleanimation.FillBehavior = FillBehavior.Stop;
            doubleanimation.Completed += (sender2, e2) => { Canvas.SetLeft(wrpScroller, (this.MyCanvas.ActualWidth - (this.MyCanvas.ActualWidth * 2))); };
            Storyboard storyboard = new Storyboard();
            Storyboard.SetTarget(doubleanimation, wrpScroller);
            Storyboard.SetTargetProperty(doubleanimation, new PropertyPath(Canvas.LeftProperty));
            storyboard.Children.Add(doubleanimation);
            storyboard.Begin();
            // Swapping visibility leaves only the button that scrolls back.
            btnRight.Visibility = Visibility.Collapsed;
            btnLeft.Visibility = Visibility.Visible;
        }
        private void btnLeft_Click(object sender, RoutedEventArgs e)
        {
            //Scrolms to the left, dissappearing to the right, the Recent Parts and Folder page
            DoubleAnimation doubleanimation;
            // The animation runs from the current Left, or 0 if unset, back to 0 and then fixes
            // Left at 0 on completion for the same FillBehavior.Stop reason.
            doubleanimation = new DoubleAnimation(
                (double.IsNaN(Canvas.GetLeft(wrpScroller)) ? 0.0 : Canvas.GetLeft(wrpScroller)), //our current position
                0, //bring us back to the start (Recent Files)
                new Duration(TimeSpan.FromMilliseconds(175)));
            doubleanimation.FillBehavior = FillBehavior.Stop;
            doubleanimation.Completed += (sender2, e2) => { Canvas.SetLeft(wrpScroller, 0); };
            Storyboard storyboard = new Storyboard();
            Storyboard.SetTarget(doubleanimation, wrpScroller);
            Storyboard.SetTargetProperty(doubleanimation, new PropertyPath(Canvas.LeftProperty));
            storyboard.Children.Add(doubleanimation);
            storyboard.Begin();
            btnLeft.Visibility = Visibility.Collapsed;
            btnRight.Visibility = Visibility.Visible;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // First-run setup can run migrate.exe and fill empty recent-file lists with sample
            // files; it runs before the panorama sources are read below, so those samples appear
            // on the very first display.
            if (BackStageConfig.FirstRun)
            {
                BackStageConfig.ConfigRegistryForFirstRun();
            }

            // The browser is requested only on the first Loaded event; later events keep the one
            // already in grdBrowser.
            ChromiumWebBrowser browser = welcomeBrowserLoaded ? null : PanoramaData.GetWelcomePageWebBrowser();
            if (browser != null)
            {
                //adding browser in app flow
                grdBrowser.Children.Add(browser);
            }
            // CEF is shut down with the dispatcher; the handler is added on the first Loaded event only.
            if (!welcomeBrowserLoaded)
            {
                // CEF is shut down only after the dispatcher has finished shutting down.
                Dispatcher.ShutdownFinished += (sender1, e1) => Cef.Shutdown();
            }
            welcomeBrowserLoaded = true;

            //Data sources for the three panoramas
            NewPartPanorama.ItemsSource = PanoramaData.GetNewPartSource(false, true);
            // Both recent lists are built for the Obtavex application with an empty string as the
            // second argument.
            MRUFilesPanorama.ItemsSource = PanoramaData.GetRecentlyUsedFilesSource(ValriRix.Application.Obtavex, "");
            MRUFoldersPanorama.ItemsSource = PanoramaData.GetRecentlyUsedFoldersSource(ValriRix.Application.Obtavex, "");
        }

        /// <summary>
        /// Closes this ucWelcome window
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            //Find the closest object in the visual tree of type (Window)
            Window window = Window.GetWindow(this);
            //Close this object
            window.Close();
        }

        /// <summary>
        /// Takes no arguments to match the Panorama's PreviewTileClicked event; it only closes the
        /// window that hosts this control.
        /// </summary>
        private void Panorama_PreviewTileClicked()
        {
            //Close this ucWelcome window
            Window.GetWindow(this).Close();
        }
        /// <summary>
        /// Sets the out flag to true and closes the hosting window; a file the button then reports
        /// is opened by the FileSelected handler wired in OnApplyTemplate.
        /// </summary>
        private void ECBrowseButton_Click(out bool OpenDialog)
        {
            OpenDialog = true;
            //Close this ucWelcome window
            Window.GetWindow(this).Close();
        }
    }
}
