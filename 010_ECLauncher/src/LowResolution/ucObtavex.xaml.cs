using BackStage;
using ValriRix;
using System.Windows;
using System.Windows.Controls;

namespace ECLauncher.LowResolution
{
    /// <summary>
    /// Interaction logic for ucObtavex.xaml
    /// </summary>
    public partial class ucObtavex : UserControl
    {
        public ucObtavex()
        {
            InitializeComponent();
        }

        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Filled on Loaded rather than in the constructor, so the title and both tile lists
            // are read again each time the control enters the visual tree.
            lblTitle.Text = Registry.GetProductLongName();

            this.NewPartPanorama.ItemsSource = PanoramaData.GetNewPartSource();
            // Only recent files of the Obtavex application are listed here.
            this.RecentlyUsedPanorama.ItemsSource = PanoramaData.GetRecentlyUsedFilesSource(ValriRix.Application.Obtavex);
        }
    }
}
