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

        /// <summary>
        /// Colours are numbered from 1 and the combo index from 0. No selection (-1) reads as 0,
        /// and setting 0 clears the selection.
        /// </summary>
        public int SelectedColour
        {
            get
            {
                return cmb.SelectedIndex + 1;
            }
            set 
            {
                cmb.SelectedIndex = value-1;
            }
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            cmb.ItemsSource = PropertiesInterop.GetObtavexSupportedColours();
            // This overrides any SelectedColour set before Loaded.
            cmb.SelectedIndex = 0;
        }
    }
}
