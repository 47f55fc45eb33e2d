/*
 * Fills the low-resolution tools page with application tiles and user-added custom tool tiles, and
 * shows a drop-hint border only while no custom tools exist. Dropping, deleting and selection
 * handling reuse the static helpers on ucObtavexPage. Both pages therefore change the same
 * PanoramaData.lstCustomTools list and configuration. Any change to the custom-tool selection is
 * reported through the CustomToolSelected callback.
 */
using BackStage;
using RalmeVia;
using ValriRix;
using MahApps.Metro.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace ECLauncher.LowResolution
{
    /// <summary>
    /// Interaction logic for ucTools.xaml
    /// </summary>
    public partial class ucTools : UserControl, IToolsPage
    {
        public ucTools()
        {
            InitializeComponent();
        }

        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.ToolsPanorama.ItemsSource = PanoramaData.GetApplicationsSource();

            this.CustomApplicationsPanorama.ItemsSource = PanoramaData.GetCustomApplicationsSource();
            // With at least one custom tool, the hint is hidden so it does not cover the tiles.
            if (PanoramaData.lstCustomTools.Count() > 0)
            {
                this.brdDropNewCustomApp.Visibility = Visibility.Hidden;
            }
            else
            {
                this.brdDropNewCustomApp.Visibility = Visibility.Visible;
            }

            // As on the high-resolution page, a left click anywhere clears the custom tool selection.
            System.Windows.Input.Mouse.AddMouseDownHandler(System.Windows.Window.GetWindow(this), OnMouseLeftButtonDown);
        }

        private void LaunchPanorama_Drop(object sender, DragEventArgs e)
        {
            // Passing the hint border lets the helper hide it once a dropped item is accepted.
            ucObtavexPage.DropFileIntoApplicationsPanorama(this.CustomApplicationsPanorama, e, this.brdDropNewCustomApp);
        }

        /// <summary>
        /// Nothing happens when no callback has been assigned.
        /// </summary>
        private void CustomApplicationsPanorama_TileSelected()
        {
            if (this.CustomToolSelected != null)
            {
                this.CustomToolSelected();
            }
        }

        /// <summary>
        /// Subscribed to the window's mouse-down on Loaded; any left click clears the selection.
        /// </summary>
        protected void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // We should only process the Selection with the Left Button
            if (e.ChangedButton == MouseButton.Left)
            {
                    // Clear out the Selection
                    foreach (IPanoramaTile item in this.CustomApplicationsPanorama.SelectedTiles.ToArray())
                    {
                        // The loop runs over a ToArray snapshot, so removing tiles from
                        // SelectedTiles does not disturb the enumeration.
                        item.IsSelected = false;
                        this.CustomApplicationsPanorama.SelectedTiles.Remove(item);

                        // The callback fires once per removed tile, so two selected tiles produce
                        // two calls, and none when nothing was selected.
                        this.CustomApplicationsPanorama_TileSelected();
                    }
            }
        }

        public ucObtavexPage.OnCustomToolSelected CustomToolSelected { get; set; }

        public bool CustomToolsSelected
        {
            // Lets a host check whether a delete action currently has anything to act on.
            get { return CustomApplicationsPanorama.HasItemsSelected;}
        }

        public void DeleteCustomTools()
        {
            // The page's own callback and hint border are passed so the helper can notify
            // listeners and show the hint if the list empties.
            ucObtavexPage.DeleteCustomTools(this.CustomApplicationsPanorama, this.CustomToolSelected, brdDropNewCustomApp);
        }
    }
}
