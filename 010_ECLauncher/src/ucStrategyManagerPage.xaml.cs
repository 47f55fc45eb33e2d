/*
 * Fills the strategy-manager page on Loaded with new rule-file templates from GetNewRBMSource and
 * the recently used file list.
 */
using BackStage;
using ValriRix;
using System.Windows;
using System.Windows.Controls;

namespace ECLauncher
{
    /// <summary>
    /// Interaction logic for ucStrategyManagerPage.xaml
    /// </summary>
    public partial class ucStrategyManagerPage : UserControl
    {
        public ucStrategyManagerPage()
        {
            InitializeComponent();
        }

        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.NewFilePanorama.ItemsSource = PanoramaData.GetNewRBMSource();
            // Only StrategyManager entries appear in the recent list.
            this.MRUPanorama.ItemsSource = PanoramaData.GetRecentlyUsedFilesSource(ValriRix.Application.StrategyManager);
        }
    }
}
