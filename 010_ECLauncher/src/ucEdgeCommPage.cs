/*
 * Start page that, on load, binds one panorama to new EdgeComm file choices and another to
 * recently used EdgeComm files.
 */
using System.Windows;
using System.Windows.Controls;

namespace ECLauncher {
    
    
    /// <summary>
    /// ucEdgeCommPage
    /// </summary>
    public partial class ucEdgeCommPage : UserControl {
        
        public ucEdgeCommPage() {
            InitializeComponent();
        }
        
        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree, so both lists are
        /// re-bound each time.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            NewFilePanorama.ItemsSource = BackStage.PanoramaData.GetNewEdgeCommSource();
            MRUPanorama.ItemsSource = BackStage.PanoramaData.GetRecentlyUsedFilesSource(ValriRix.Application.EdgeComm, "");
        }
    }
}
