/*
 * Page for inserting a file into the model. On load it fills the layer list and then restores the
 * last-used values. On accept it checks that the file exists, reads the scale, origin, rotation,
 * colour and layer controls, raises FileSelected, and then passes everything as strings and flags
 * to the insert call.
 */
using BackStage.Properties;
using PDINet;
using System.IO;
using System.Windows;
using DALNETRA;
using ValriRix;

namespace BackStage.InsertFileControls
{
    /// <summary>
    /// Lógica de interacción para InsertSTLPage.xaml
    /// </summary>
    public partial class InsertSTLPage : OpenFilePage
    {
        public InsertSTLPage()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The layers must be loaded before the modal values so that the saved layer name can
            // match an item when SelectedValue is set.
            LoadLayersComboBox();
            LoadModalValues();
            // The interop layer supplies the browse dialog filter, and the numeric arguments are
            // passed through unchanged.
            btnBrowse.Filter = IntfaceInterop.GetModifierFileFilter(28, 7, 14);
        }

        #region Populate
        private void LoadLayersComboBox()
        {
            // Entry 0 is the "none" item, and btnAccept_Click turns that selection into an empty
            // layer name.
            cmbLayer.Items.Add(Properties.Resources.COLOURS_FONT_NONE);
            foreach (var item in Methods.GetLayersNames())
            {
                cmbLayer.Items.Add(item);
            }
            cmbLayer.SelectedIndex = 0;
        }
        #endregion

        #region Events
        private void btnBrowse_FileSelected(object sender, System.EventArgs e)
        {
            txtFileName.Text = btnBrowse.SelectedPath;
        }

        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            // The method returns silently when the path is blank or the file is missing, so no
            // event fires and nothing is inserted.
            if (string.IsNullOrWhiteSpace(txtFileName.Text) || !File.Exists(txtFileName.Text)) return;

            string fileName = txtFileName.Text;
            string scale = txtScale.Text;
            // A checkbox in the indeterminate (null) state counts as unchecked.
            bool useOrigin = chkOrigin.IsChecked.GetValueOrDefault() && chkOrigin.IsChecked.HasValue;
            string x, y, z;
            x = y = z = "";
            short colourValue = (short)cmbColour.SelectedColour;
            string layer = (cmbLayer.SelectedIndex == 0) ? "" : cmbLayer.SelectedValue as string;

            // A non-blank rotation value is parsed and written back as a number string in the
            // current culture. A blank axis stays an empty string for the insert call.
            if (!string.IsNullOrWhiteSpace(ucRotation.X))
            {
                x = ucRotation.X.ToDouble(0).ToString();
            }
            if (!string.IsNullOrWhiteSpace(ucRotation.Y))
            {
                y = ucRotation.Y.ToDouble(0).ToString();
            }
            if (!string.IsNullOrWhiteSpace(ucRotation.Z))
            {
                z = ucRotation.Z.ToDouble(0).ToString();
            }

            // FileSelected fires before the insert, so listeners react before the insertion runs.
            RaiseFileSelected();

            Methods.InsertSTLFile(fileName, scale, useOrigin, x, y, z, colourValue, layer);
        }
        #endregion

        private void LoadModalValues()
        {
            string fileName, scale, x, y, z, layer;
            bool useOrigin;
            short colour;
            Methods.GetInsertSTLModalValues(out fileName, out scale, out useOrigin, out x, out y, out z, out colour, out layer);

            txtFileName.Text = fileName;
            txtScale.Text = scale;
            chkOrigin.IsChecked = useOrigin;
            ucRotation.X = x;
            ucRotation.Y = y;
            ucRotation.Z = z;
            // If the saved layer is blank, the selection stays on the "none" entry that was set
            // during loading.
            if (!string.IsNullOrWhiteSpace(layer))
            {
                cmbLayer.SelectedValue = layer;
            }
            cmbColour.SelectedColour = colour;
        }
    }
}
