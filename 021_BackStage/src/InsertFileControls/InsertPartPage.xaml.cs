using System.IO;
using System.Windows;
using DALNETRA;
using ValriRix;

namespace BackStage.InsertFileControls
{
    /// <summary>
    /// Inserts a part (CAD) file into the current part, with the command's last values as
    /// defaults.
    /// </summary>
    public partial class InsertPartPage : OpenFilePage
    {
        public InsertPartPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The layer list is filled first so the stored layer can be selected by value.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            cmbLayer.Items.Clear();
            cmbLayer.Items.Add(Properties.Resources.COLOURS_FONT_NONE);
            foreach (var item in Methods.GetLayersNames())
            {
                cmbLayer.Items.Add(item);
            }
            cmbLayer.SelectedIndex = 0;

            string fileName, scale, x, y, z, layer;
            bool useOrigin;
            Methods.GetInsertPartModalValues(out fileName, out scale, out useOrigin, out x, out y, out z, out layer);
            txtFileName.Text = fileName;
            txtScale.Text = scale;
            chkOrigin.IsChecked = useOrigin;
            ucRotation.X = x;
            ucRotation.Y = y;
            ucRotation.Z = z;
            if (!string.IsNullOrWhiteSpace(layer))
            {
                cmbLayer.SelectedValue = layer;
            }
        }

        private void btnBrowse_FileSelected(object sender, System.EventArgs e)
        {
            txtFileName.Text = btnBrowse.SelectedPath;
        }

        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            // A blank or missing file leaves the page as it is.
            if (string.IsNullOrWhiteSpace(txtFileName.Text) || !File.Exists(txtFileName.Text)) return;

            string layer = (cmbLayer.SelectedIndex == 0) ? "" : cmbLayer.SelectedValue as string;
            string x = string.IsNullOrWhiteSpace(ucRotation.X) ? "" : ucRotation.X.ToDouble(0).ToString();
            string y = string.IsNullOrWhiteSpace(ucRotation.Y) ? "" : ucRotation.Y.ToDouble(0).ToString();
            string z = string.IsNullOrWhiteSpace(ucRotation.Z) ? "" : ucRotation.Z.ToDouble(0).ToString();

            RaiseFileSelected();

            Methods.InsertPartFile(txtFileName.Text, txtScale.Text, chkOrigin.IsChecked == true, x, y, z, layer);
        }
    }
}
