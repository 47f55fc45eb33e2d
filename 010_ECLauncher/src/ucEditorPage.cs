/*
 * Start page that, on load, binds one panorama to new Editor file choices and another to recently
 * used Editor files.
 */
using System.Windows;
using System.Windows.Controls;

namespace ECLauncher {
    
    
    /// <summary>
    /// ucEditorPage
    /// </summary>
    public partial class ucEditorPage : UserControl {
        
        public ucEditorPage() {
            InitializeComponent();
        }
        
        /// <summary>
        /// Both sources are fetched here rather than in the constructor, so every Loaded event
        /// re-binds them.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            NewFilePanorama.ItemsSource = BackStage.PanoramaData.GetNewEditorSource();
            MRUPanorama.ItemsSource = BackStage.PanoramaData.GetRecentlyUsedFilesSource(ValriRix.Application.Editor, "");
        }
    }
}
