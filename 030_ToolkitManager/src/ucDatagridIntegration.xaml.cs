/*
 * User control whose constructor only loads its XAML-defined content.
 */
using System.Windows;

namespace ToolkitManager
{
    public partial class ucDatagridIntegration : System.Windows.Controls.UserControl
    {
        public ucDatagridIntegration()
        {
            InitializeComponent();
        }
    }
}
