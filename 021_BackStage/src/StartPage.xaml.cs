/*
 * Start page showing new-part tiles plus frames for recent files and recent folders; it closes the
 * backstage when a tile, recent file or recent folder is chosen. The constructor rearranges the
 * grid on low resolution. Loaded fills the panorama, hosts the two recent-item pages and starts
 * the watchers, and Unloaded releases those watchers. The data-source watchers are started and
 * released only when UpdateRecentFileList is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using MahApps.Metro.Controls;

namespace BackStage
{
    public partial class StartPage : Page, WPFLoader.IBackstagePage
    {
        public IntPtr DialogHandle
        {
            get; set;
        }

        #region Private Variables
        /// <summary>
        /// MRU files page
        /// </summary>
        private MRUFilesPage MRUFiles = new MRUFilesPage();
        /// <summary>
        /// MRU Folder page
        /// </summary>
        private MRUFoldersPage MRUFolders = new MRUFoldersPage();
        #endregion



        #region Constructor
        public StartPage()
        {
            InitializeComponent();

            if (ValriRix.Configurations.IsLowResolution)
            {
                // On low resolution both frames take one row each, and the folders frame moves to
                // row 2, column 1.
                Grid.SetRowSpan(frmRecentFiles, 1);
                Grid.SetRowSpan(frmRecentFolders, 1);
                Grid.SetRow(frmRecentFolders, 2);
                Grid.SetColumn(frmRecentFolders, 1);


            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Page loaded event handler that loads all controls
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            NewPartPanorama.ItemsSource = PanoramaData.GetNewPartSource(true, true);
            LoadPages();
            // The recent-files update watcher starts on every load, independent of the setting
            // checked next.
            PanoramaData.WatchIfUpdateRecentFiles();
            if (ValriRix.Configurations.UpdateRecentFileList)
            {
                PanoramaData.WatchMRUDataSources();
            }
            
        }

        private void LoadPages()
        {
            // A chosen recent file or folder ends in HideBackstage_Event, which closes the
            // backstage.
            MRUFiles.MRUFileSelected += HideBackstage_Event;
            frmRecentFiles.Content = MRUFiles;
            MRUFolders.MRUFolderSelected += HideBackstage_Event;
            frmRecentFolders.Content = MRUFolders;
        }

        /// <summary>
        /// For closing the backstage
        /// </summary>
        private void HideBackstage_Event()
        {
            BackStageConfig.CloseBackstagePage(this);
        }

        /// <summary>
        /// Closing of the backstage when the user clicks a tile
        /// </summary>
        private void Tile_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            HideBackstage_Event();
        }

        #endregion
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // The setting is read again at unload, matching the check in Page_Loaded that started
            // these watchers.
            if (ValriRix.Configurations.UpdateRecentFileList)
            {
                PanoramaData.ReleaseMRUDataSourceWatchers();
            }
            // Released unconditionally, as it is started unconditionally on load.
            PanoramaData.ReleaseIfUpdateRecentFilesWatcher();

            
        }

        /// <summary>
        /// A click on a new-part tile closes the backstage, like the other tile clicks.
        /// </summary>
        private void NewPartPanorama_PreviewTileClicked()
        {
            HideBackstage_Event();
        }


        public override void OnApplyTemplate()
        {
            RalmeVia.WindowsHelper.ScaleElement(this, true);
            base.OnApplyTemplate();
        }


        public void Disable()
        {
            // Disables the panorama and information control, then asks both recent-item pages to
            // disable themselves.
            NewPartPanorama.IsEnabled = false;
            ucInformation1.IsEnabled = false;
            MRUFiles.Disable();
            MRUFolders.Disable();
        }
    }
}
