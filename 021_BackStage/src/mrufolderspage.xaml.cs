/*
 * Shows recently used folders in a panorama and raises MRUFolderSelected, which carries no data,
 * when a tile is clicked. A click on a tile's pin checkbox does not count. The checkbox flags its
 * tile data on press, and the tile's release handler raises the event only when the pointer is not
 * over that checkbox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BackStage
{
    /// <summary>
    /// Interaction logic for MRUFoldersPage.xaml
    /// </summary>
    public partial class MRUFoldersPage : System.Windows.Controls.Page
    {
        #region Event

        public delegate void OnMRUFolderSelected();
        public event OnMRUFolderSelected MRUFolderSelected;

        #endregion // Event

        public MRUFoldersPage()
        {
            InitializeComponent();
        }

        private void chkPin_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Runs in the tunnelling preview phase, so the flag is set on the bound tile data
            // before the checkbox handles the press.
            if (!(((CheckBox)sender).DataContext is MahApps.Metro.Controls.IPanoramaTile)) return;

            MahApps.Metro.Controls.IPanoramaTile item = (MahApps.Metro.Controls.IPanoramaTile)((CheckBox)sender).DataContext;
            if (item != null)
                item.MouseHandled = true;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded event, so returning to the page reloads the list.
            MRUPanorama.ItemsSource = PanoramaData.GetRecentlyUsedFoldersSource(ValriRix.Application.Obtavex, Properties.Resources.MRU_FOLDERS);
        }

        private void Tile_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MahApps.Metro.Controls.Tile item = (MahApps.Metro.Controls.Tile)sender;
            if (!(((FrameworkElement)item).DataContext is BackStage.Data.Tile)) return;

            DataTemplate dataTemplate = (DataTemplate)this.FindResource(new DataTemplateKey(typeof(Data.RecentFolder)));
            // Finds the pin checkbox generated from the RecentFolder template inside this tile; if
            // none is found, the release counts as a selection.
            CheckBox chkItem = (CheckBox)dataTemplate.FindName("chkPin", item.TemplatedParent as FrameworkElement);

            if (MRUFolderSelected != null)
            {
                if (chkItem == null || !chkItem.IsMouseOver)
                    MRUFolderSelected();
            }
        }

        private void MRUPanorama_PreviewTileClicked()
        {
            if (MRUFolderSelected != null)
                MRUFolderSelected();
        }

        private void MRUFolder_ContextCopyPath(object sender, RoutedEventArgs e)
        {
            // The menu item's DataContext must be a RecentFolder, otherwise the cast throws.
            Data.RecentFolder folder = (Data.RecentFolder)((System.Windows.Controls.MenuItem)sender).DataContext;
            folder.CopyFullPathToClipboard();
        }

        public void Disable()
        {
            MRUPanorama.IsEnabled = false;
        }
    }
}
