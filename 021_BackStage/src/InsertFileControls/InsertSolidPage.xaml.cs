/*
 * Page for inserting a solid file. On load it fills the layers, hides the auto-align row when the
 * discipline is not MILL, restores the last-used values and sets the browse filter. On accept it
 * checks that the file exists, gathers scale, origin, auto-align, rotation, colour and layer from
 * the controls, raises FileSelected, and then calls the insert method with those values.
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
    /// Lógica de interacción para InsertSolidPage.xaml
    /// </summary>
    public partial class InsertSolidPage : OpenFilePage
    {
        public InsertSolidPage()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            LoadLayersComboBox();

            // The auto-align option is shown only in the MILL environment. Its checkbox value is
            // still read and passed on accept even when the row is hidden.
            if (Methods.GetUIConfig() != DisciplineEnvironment.MILL)
            {
                rowAutoAlign.Visible = false;
            }

            LoadModalValues();
            // The interop layer supplies the browse filter, and the arguments are passed through
            // unchanged.
            btnBrowse.Filter = IntfaceInterop.GetModifierFileFilter(28, 5, 14);
        }

        #region Populate
        private void LoadLayersComboBox()
        {
            // Entry 0 is the "none" choice, which is sent to the insert call as an empty layer
            // string.
            cmbLayer.Items.Add(Properties.Resources.COLOURS_FONT_NONE);
            foreach (var item in Methods.GetLayersNames())
            {
                cmbLayer.Items.Add(item);
            }
            cmbLayer.SelectedIndex = 0;
        }
        #endregion

        #region Events
        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            // A blank or missing path ends the method with no message, no event and no insert.
            if (string.IsNullOrWhiteSpace(txtFileName.Text) || !File.Exists(txtFileName.Text)) return;

            string fileName = txtFileName.Text;
            string scale = txtScale.Text;
            bool useOrigin = chkOrigin.IsChecked.GetValueOrDefault() && chkOrigin.IsChecked.HasValue;
            // As with the origin flag, an indeterminate checkbox counts as false.
            bool useAutoAlign = chkAutoAlign.IsChecked.GetValueOrDefault() && chkAutoAlign.IsChecked.HasValue;
            string x, y, z;
            x = y = z = "";
            short colourValue = (short)cmbColour.SelectedColour;
            // If index 0 is selected the layer is an empty string. Otherwise the selected item's
            // text is used, or null if the item is not a string.
            string layer = (cmbLayer.SelectedIndex == 0) ? "" : cmbLayer.SelectedValue as string;
            
            // Each non-blank axis is parsed and rewritten as a number string. Blank axes are sent
            // as empty strings.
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

            // Listeners are notified before the solid is inserted.
            RaiseFileSelected();

            Methods.InsertSolidFile(fileName, scale, useOrigin, useAutoAlign, x, y, z, colourValue, layer);
        }

        private void btnBrowse_FileSelected(object sender, System.EventArgs e)
        {
            txtFileName.Text = btnBrowse.SelectedPath;
        }
        #endregion

        private void LoadModalValues()
        {
            string fileName, scale, x, y, z, layer;
            bool useOrigin, useAutoAlign;
            short colourValue;
            // The modal call fills every out value, including auto-align, and these are then
            // copied into the controls.
            Methods.GetInsertSolidModalValues(out fileName, out scale, out useOrigin, out useAutoAlign, out x, out y, out z, out colourValue, out layer);

            txtFileName.Text = fileName;
            txtScale.Text = scale;
            chkOrigin.IsChecked = useOrigin;
            chkAutoAlign.IsChecked = useAutoAlign;
            ucRotation.X = x;
            ucRotation.Y = y;
            ucRotation.Z = z;
            // A blank saved layer leaves the "none" entry selected.
            if (!string.IsNullOrWhiteSpace(layer))
            {
                cmbLayer.SelectedValue = layer;
            }
            cmbColour.SelectedColour = colourValue;
        }
    }
}
