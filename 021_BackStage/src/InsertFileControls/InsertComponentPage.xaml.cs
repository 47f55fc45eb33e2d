using System.IO;
using System.Windows;
using DALNETRA;
using PDINet;
using ValriRix;

namespace BackStage.InsertFileControls
{
    /// <summary>
    /// Inserts a component file into the current part, with the command's last values as
    /// defaults. The source CPL is given by the list, by name or by a pick (0, 1, 2).
    /// </summary>
    public partial class InsertComponentPage : OpenFilePage
    {
        public InsertComponentPage()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The target CPLs offered are those of the current environment.
            DisciplineEnvironment discipline = Methods.GetUIConfig();
            IntfaceInterop.ECEnvironment environment = discipline == DisciplineEnvironment.TURN ? IntfaceInterop.ECEnvironment.Turn
                : discipline == DisciplineEnvironment.WIRE ? IntfaceInterop.ECEnvironment.Wire : IntfaceInterop.ECEnvironment.Mill;
            cmbCPLTarget.ItemsSource = Methods.GetCPLsNames(environment);

            bool segregateLayers, insertSequences;
            string fileName, cplSourceName, cplTarget, namePrefix, rotation;
            int cplSource;
            Methods.GetInsertComponentModalValues(out segregateLayers, out insertSequences, out fileName, out cplSource,
                out cplSourceName, out cplTarget, out namePrefix, out rotation);
            txtFileName.Text = fileName;
            chkSegregateLayers.IsChecked = segregateLayers;
            chkInsertSequences.IsChecked = insertSequences;
            // An unknown source (-1) selects the list.
            cmbCPLSource.SelectedIndex = cplSource >= 0 && cplSource < cmbCPLSource.Items.Count ? cplSource : 0;
            txtCPLSourceName.Text = cplSourceName;
            cmbCPLTarget.Text = cplTarget;
            txtNamePrefix.Text = namePrefix;
            txtRotation.Text = rotation;
        }

        private void btnBrowse_FileSelected(object sender, System.EventArgs e)
        {
            txtFileName.Text = btnBrowse.SelectedPath;
        }

        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            // A blank or missing file leaves the page as it is.
            if (string.IsNullOrWhiteSpace(txtFileName.Text) || !File.Exists(txtFileName.Text)) return;

            RaiseFileSelected();

            Methods.InsertComponent(chkSegregateLayers.IsChecked == true, chkInsertSequences.IsChecked == true, txtFileName.Text,
                cmbCPLSource.SelectedIndex, txtCPLSourceName.Text, cmbCPLTarget.Text, txtNamePrefix.Text, txtRotation.Text);
        }
    }
}
