/*
 * Fills the code-wizard page on Loaded with new-file templates and the recently used file list.
 */
using BackStage;
using ValriRix;
using System.Windows;
using System.Windows.Controls;

namespace ECLauncher
{
    /// <summary>
    /// Interaction logic for ucCodeWizardPage.xaml
    /// </summary>
    public partial class ucCodeWizardPage : UserControl
    {
        public ucCodeWizardPage()
        {
            InitializeComponent();
        }

        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.NewFilePanorama.ItemsSource = PanoramaData.GetNewCodeWizardSource();
            // The recent list is limited to CodeWizard files.
            this.MRUPanorama.ItemsSource = PanoramaData.GetRecentlyUsedFilesSource(ValriRix.Application.CodeWizard);
        }
    }
}
