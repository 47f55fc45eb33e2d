/*
 * Builds the main Obtavex page. It embeds a welcome browser when one is available, fills the
 * new-part, recent-file, application and custom-tool panoramas, and clears the custom-tool
 * selection on any left click in the window. The static helpers add dropped executables,
 * shortcuts, URL files or folders as custom tools and delete the selected ones. Each helper
 * updates BackStageConfig, the shared PanoramaData.lstCustomTools list and the panorama view
 * together, and toggles the drop-hint element. ucTools calls the same helpers, so custom tools
 * behave the same on both pages.
 */
using BackStage;
using RalmeVia;
using ValriRix;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using MahApps.Metro.Controls;

namespace ECLauncher
{
    public partial class ucObtavexPage : UserControl, IToolsPage
    {
        public ucObtavexPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The delegate carries no arguments, so listeners read CustomToolsSelected to learn the
        /// current state.
        /// </summary>
        public delegate void OnCustomToolSelected();

        void Page_Loaded(object sender, RoutedEventArgs e)
        {
            var chromeBrowser = BackStage.PanoramaData.GetWelcomePageWebBrowser();
            // The browser is added only if one was returned; otherwise the grid stays empty.
            if (chromeBrowser != null)
            {
                this.grdBrowser.Children.Add(chromeBrowser);
            }

            // CefSharp is shut down once the UI thread's dispatcher has finished, after which no
            // browser can still be in use.
            this.Dispatcher.ShutdownFinished += (object sender1, EventArgs e1) =>
            {
                CefSharp.Cef.Shutdown();
            };

            // The loading overlay stays visible until the recent-files source is assigned in the
            // second dispatched action.
            this.loadingGridRecentlyUsed.Visibility = Visibility.Visible;
            // The thread only queues work back onto the UI thread with BeginInvoke, so
            // GetNewPartSource runs on the dispatcher thread, where ItemsSource must be set.
            System.Threading.Thread workerThread = new System.Threading.Thread(delegate()
            {
                this.Dispatcher.BeginInvoke(new System.Action(delegate()
                {
                    this.NewPartPanorama.ItemsSource = PanoramaData.GetNewPartSource();
                }));
            });
            workerThread.Start();

            System.Threading.Thread workerThread1 = new System.Threading.Thread(delegate()
            {
                this.Dispatcher.BeginInvoke(new System.Action(delegate()
                {
                    this.RecentlyUsedPanorama.ItemsSource = PanoramaData.GetRecentlyUsedFilesSource(ValriRix.Application.Obtavex);
                    // Hiding the overlay in the same action as the assignment keeps it in place
                    // until the list is actually bound.
                    this.loadingGridRecentlyUsed.Visibility = Visibility.Hidden;
                }));
            });
            workerThread1.Start();


            // These steps run synchronously within Loaded, so they ordinarily complete before
            // either queued dispatcher action runs.
            this.lblTitle.Text = Registry.GetProductLongName();
            this.ApplicationsPanorama.ItemsSource = PanoramaData.GetApplicationsSource();

            this.CustomApplicationsPanorama.ItemsSource = PanoramaData.GetCustomApplicationsSource();
            if (PanoramaData.lstCustomTools.Count() > 0)
            {
                this.brdDropNewCustomApp.Visibility = Visibility.Hidden;
            }
            else
            {
                this.brdDropNewCustomApp.Visibility = Visibility.Visible;
            }

            // The handler is attached to the whole window, so a left click anywhere, not only on
            // the panorama, clears the custom-tool selection.
            System.Windows.Input.Mouse.AddMouseDownHandler(System.Windows.Window.GetWindow(this), OnMouseLeftButtonDown);
        }

        private void LaunchPanorama_Drop(object sender, System.Windows.DragEventArgs e)
        {
            DropFileIntoApplicationsPanorama(this.CustomApplicationsPanorama, e, this.brdDropNewCustomApp);
        }

        private void CustomApplicationsPanorama_TileSelected()
        {
            if (this.CustomToolSelected != null)
            {
                this.CustomToolSelected();
            }
        }

        protected void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // We should only process the Selection with the Left Button
            if (e.ChangedButton == MouseButton.Left)
            {
                    // Clear out the Selection
                    foreach (IPanoramaTile item in this.CustomApplicationsPanorama.SelectedTiles.ToArray())
                    {
                        item.IsSelected = false;
                        this.CustomApplicationsPanorama.SelectedTiles.Remove(item);

                        // Listeners are notified once for each deselected tile.
                        this.CustomApplicationsPanorama_TileSelected();
                    }
            }
        }

        public ucObtavexPage.OnCustomToolSelected CustomToolSelected { get; set; }

        public bool CustomToolsSelected
        {
            get { return CustomApplicationsPanorama.HasItemsSelected; }
        }

        public void DeleteCustomTools()
        {
            ucObtavexPage.DeleteCustomTools(this.CustomApplicationsPanorama, this.CustomToolSelected, brdDropNewCustomApp);
        }

        #region public static functions
        
        /// <summary>
        /// Removes each selected ECApplication tile from the configuration and from the shared
        /// list, then clears the whole selection and refreshes the view. The callback is raised
        /// once afterwards. The hint element must be supplied whenever this can empty the list,
        /// because it is made visible then.
        /// </summary>
        public static void DeleteCustomTools(MahApps.Metro.Controls.Panorama ApplicationsPanorama, OnCustomToolSelected selectedEvent, UIElement DropNewCustomAppUIElement = null)
        {
            // The loop enumerates SelectedTiles but removes items from lstCustomTools, so the
            // enumerated collection itself is not modified.
            foreach (IPanoramaTile item in ApplicationsPanorama.SelectedTiles)
            {
                if (item is BackStage.Data.ECApplication)
                {
                    BackStage.BackStageConfig.RemoveObtavexCustomTool((BackStage.Data.ECApplication)item);
                    PanoramaData.lstCustomTools.Remove(item);
                }
            }
            ApplicationsPanorama.SelectedTiles.Clear();
            // Refresh makes the panorama re-read lstCustomTools, which was changed directly and
            // not through the view.
            ApplicationsPanorama.Items.Refresh();
            if (selectedEvent != null)
            {
                selectedEvent();
            }

            if (PanoramaData.lstCustomTools.Count() == 0)
            {
                DropNewCustomAppUIElement.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Accepts only file-drop data. Each dropped path must exist, and a file is kept only if
        /// its extension is exactly ".exe", ".lnk" or ".url". The comparison is case-sensitive, so
        /// "App.EXE" is ignored. A folder is kept whole.
        /// </summary>
        public static void DropFileIntoApplicationsPanorama(MahApps.Metro.Controls.Panorama ApplicationsPanorama, System.Windows.DragEventArgs e, UIElement DropNewCustomAppUIElement = null)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, true))
            {
                string[] files = ((string[])e.Data.GetData(DataFormats.FileDrop, true));

                foreach (var item in files)
                {
                    bool isFile = System.IO.File.Exists(item);
                    bool isDirectory = System.IO.Directory.Exists(item);

                    if (isFile || isDirectory)
                    {
                        string strFile = "";
                        if (isFile)
                        {
                            System.IO.FileInfo fi = new FileInfo(item);

                            if (fi.Extension == ".exe" || fi.Extension == ".lnk" || fi.Extension == ".url")
                            {
                                strFile = fi.FullName;
                            }
                        }
                        else
                        {
                            strFile = item;
                        }

                        // A blank path means a file with an unsupported extension, which is
                        // skipped.
                        if (!string.IsNullOrWhiteSpace(strFile))
                        {
                            // A tile is created only when the configuration accepts the path; a
                            // false result adds nothing.
                            if (BackStageConfig.AddObtavexCustomTools(strFile))
                            {
                                // The tile name is the file name without extension
                                // ("C:\Tools\calc.exe" gives "calc") or the folder's own name
                                // ("C:\Data\Logs" gives "Logs"). The full path is stored as the
                                // tool's target.
                                BackStage.Data.ECApplication ECApp = new BackStage.Data.ECApplication(isFile ? Path.GetFileNameWithoutExtension(strFile) : new DirectoryInfo(strFile).Name, BackStage.Data.ECApplication.ECApplications.Custom, strFile);

                                PanoramaData.lstCustomTools.Add(ECApp);
                                ApplicationsPanorama.Items.Refresh();

                                // The hint is hidden after the first accepted item and stays
                                // hidden for the rest of the drop.
                                DropNewCustomAppUIElement.Visibility = Visibility.Hidden;
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
