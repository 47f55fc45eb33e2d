/*
 * Shows the recent Obtavex files as panorama tiles, with the source rebuilt on each load. The tile
 * context menu acts on the RecentFile behind the item, and a tile click is passed on as
 * MRUFileSelected so the host can react.
 */
using System.Windows;
using System.Windows.Controls;
using BackStage.Data;

namespace BackStage
{
    /// <summary>
    /// The recent Obtavex files of the start page; a click on one opens it and reports
    /// MRUFileSelected.
    /// </summary>
    public partial class MRUFilesPage : Page
    {
        public delegate void OnMRUFileSelected();
        public event OnMRUFileSelected MRUFileSelected;

        public MRUFilesPage()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            MRUPanorama.ItemsSource = PanoramaData.GetRecentlyUsedFilesSource(ValriRix.Application.Obtavex, Properties.Resources.MRU_FILES);
        }

        /// <summary>
        /// Raised with no arguments; the null check lets the page run with no subscriber.
        /// </summary>
        private void MRUPanorama_PreviewTileClicked()
        {
            if (MRUFileSelected != null)
                MRUFileSelected();
        }

        /// <summary>
        /// Each menu handler casts its MenuItem's DataContext to RecentFile, so an item bound to
        /// anything else throws.
        /// </summary>
        private void MRUFile_OpenFileLocation(object sender, RoutedEventArgs e)
        {
            ((RecentFile)((MenuItem)sender).DataContext).OpenFileLocation();
        }

        /// <summary>
        /// After the delete the shared data sources are refreshed, so the removed file's tile goes
        /// away.
        /// </summary>
        private void MRUFile_ContextDelete(object sender, RoutedEventArgs e)
        {
            ((RecentFile)((MenuItem)sender).DataContext).Delete();
            PanoramaData.RefreshMRUDataSources(sender, e);
        }

        private void MRUFile_ContextCopyPath(object sender, RoutedEventArgs e)
        {
            ((RecentFile)((MenuItem)sender).DataContext).CopyFullPathToClipboard();
        }

        private void MRUFile_ContextCopyFile(object sender, RoutedEventArgs e)
        {
            ((RecentFile)((MenuItem)sender).DataContext).CopyFileNameToClipboard();
        }

        public void Disable()
        {
            MRUPanorama.IsEnabled = false;
        }
    }
}
