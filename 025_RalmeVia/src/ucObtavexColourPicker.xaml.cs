/*
 * Combo box for choosing one of the colours returned by PropertiesInterop, exposed as a 1-based
 * colour number. A value set before Loaded is held in a field and applied once the list is filled.
 */
using System.Windows;
using System.Windows.Controls;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using DALNETRA;
using ValriRix;

namespace RalmeVia
{
    /// <summary>
    /// Interaction/Binding logic for ucObtavexColourPicker.xaml
    /// </summary>
    public partial class ucObtavexColourPicker : UserControl
    {
        public ucObtavexColourPicker()
        {
            InitializeComponent();
        }

        private int _selectedColour = 1;

        public int SelectedColour
        {
            get
            {
                // Maps the 0-based combo index to 1-based; with nothing selected the index is -1,
                // so this returns 0.
                return cmb.SelectedIndex + 1;
            }
            set 
            {
                _selectedColour = value;
                cmb.SelectedIndex = value-1;
            }
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the list only on the first Loaded, so a later reload keeps the current items
            // and selection.
            if (cmb.ItemsSource != null)
                return;
            cmb.ItemsSource = PropertiesInterop.GetObtavexSupportedColours();
            // Applies any SelectedColour set before Loaded (first colour by default).
            cmb.SelectedIndex = _selectedColour - 1;
        }
    }
}
