/*
 * A user control that lists menu items and shows the selected item's page in a frame. Selecting an
 * item also runs that item's command.
 */
using System.Windows;
using System.Windows.Controls;
using BackStage.Data;

namespace BackStage
{
    public partial class ucListMenu : UserControl
    {
        /// <summary>
        /// Gets or sets the items in the menu.
        /// </summary>
        public ListMenuItem[] Items
        {
            get
            {
                // With no source set, an empty array is returned instead of null.
                if (lsbItems.ItemsSource == null)
                {
                    return new ListMenuItem[0];
                }
                else
                {
                    // The cast holds when the source was set through this property's setter.
                    return (ListMenuItem[])lsbItems.ItemsSource;
                }
            }
            set
            {
                lsbItems.ItemsSource = value;
                // The first item is selected automatically only when the control is enabled and
                // that item has a page.
                if (this.IsEnabled)
                {
                    if (lsbItems.Items.Count > 0 &&
                        ((ListMenuItem)lsbItems.Items[0]).Page != null)
                    {
                        lsbItems.SelectedIndex = 0;
                    }
                }
            }
        }

        public ucListMenu()
        {
            InitializeComponent();
        }

        private void lsbItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListMenuItem item = lsbItems.SelectedItem as ListMenuItem;
            // A cleared selection empties the frame.
            if (item == null)
            {
                frmOpen.Content = null;
                return;
            }

            // The page is shown before the item's command runs.
            frmOpen.Content = item.Page;
            item.ExecuteCommand();
            
        }      

    }
}
