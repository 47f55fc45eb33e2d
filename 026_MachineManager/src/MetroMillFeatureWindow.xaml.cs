/*
 * Shows a small dialog with one checkbox and a separation combo box that starts blank. The combo
 * is enabled only while the checkbox is unchecked. Closing the window hides it instead of
 * destroying it, so the caller can read the choices through GetSeparationZPosition and
 * IsEndOfFrontTurnFeatureChecked after OK or Cancel. Cancel resets both controls first.
 */
using DALNETRA;
using ValriRix;
using System.Windows;
using System.ComponentModel;

namespace MachineManager
{
    /// <summary>
    /// Interaction logic for MetroMillFeatureWindow.xaml
    /// </summary>
    public partial class MetroMillFeatureWindow : Window
    {
        public MetroMillFeatureWindow()
        {
            InitializeComponent();

            cmbSeparation.Items.Clear();
            // The blank first entry at index 0 is the "nothing chosen" state that
            // GetSeparationZPosition turns into an empty string.
            cmbSeparation.Items.Add("");
            cmbSeparation.Items.Add(ValriRix.Properties.Resources.PICK);
            cmbSeparation.Items.Add(ValriRix.Properties.Resources.VALUE);
            cmbSeparation.SelectedIndex = 0;

            // Whether the checkbox can be used at all depends on this database check, made once
            // with -1.
            bool enableEndOfFrontTurnFeature = EdgeKrnlInterop.CheckFrontTurnFeatureInDB(-1);
            this.chkEndOfFrontTurnFeature.IsEnabled = enableEndOfFrontTurnFeature;
            this.cmbSeparation.IsEnabled = !chkEndOfFrontTurnFeature.IsChecked.Value;
        }

        private void chkEndOfFrontTurnFeature_Click(object sender, RoutedEventArgs e)
        {
            this.cmbSeparation.IsEnabled = !chkEndOfFrontTurnFeature.IsChecked.Value;
        }

        public string GetSeparationZPosition()
        {
            string separationValue = "";

            if(!string.IsNullOrEmpty(cmbSeparation.Text))
                separationValue = cmbSeparation.Text + "|" + cmbSeparation.SelectedIndex;

            return separationValue;
        }

        public bool IsEndOfFrontTurnFeatureChecked()
        {
            return (bool)chkEndOfFrontTurnFeature.IsChecked;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps the window alive and hidden, so its control values stay
            // readable and it can be shown again.
            e.Cancel = true;
            this.Hide();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel restores the defaults (blank combo, checkbox checked) so the caller reads no
            // half-edited choice.
            cmbSeparation.Text = "";
            cmbSeparation.SelectedIndex = 0;
            chkEndOfFrontTurnFeature.IsChecked = true;
            this.Close();
        }
    }
}
