/*
 * Start page that, on load, binds one panorama to new PartModeler file choices and another to
 * recently used PartModeler files.
 */
using System.Windows;
using System.Windows.Controls;

namespace ECLauncher {
    
    
    /// <summary>
    /// ucPartModelerPage
    /// </summary>
    public partial class ucPartModelerPage : UserControl {
        
        public ucPartModelerPage() {
            InitializeComponent();
        }
        
        /// <summary>
        /// Each Loaded event, including repeats after re-entering the visual tree, replaces both
        /// ItemsSource values with newly fetched sources.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            NewFilePanorama.ItemsSource = BackStage.PanoramaData.GetNewPartModelerFileSource();
            MRUPanorama.ItemsSource = BackStage.PanoramaData.GetRecentlyUsedFilesSource(ValriRix.Application.PartModeler, "");
        }
    }
}
