using System.Windows;
using System.Windows.Controls;

namespace RalmeVia
{
    /// <summary>
    /// The filter panel at the side of a WMTDataGrid (its PART_SideToolbar): hidden until
    /// ShowToolbar, hidden again by HideToolbar.
    /// </summary>
    public class SideToolbar : ContentControl
    {
        public SideToolbar()
        {
            Visibility = Visibility.Collapsed;
        }

        public bool IsToolbarVisible
        {
            get { return Visibility == Visibility.Visible; }
        }

        public void ShowToolbar()
        {
            Visibility = Visibility.Visible;
        }

        public void HideToolbar()
        {
            Visibility = Visibility.Collapsed;
        }
    }
}
