/*
 * One selectable row in a job list that shows a title, comment and icon. It paints its grid with
 * the shared MachineListView backgrounds for hover, press and selection. Selection is reported to
 * the owning MachineListViewItem when one is set, otherwise to JobListViewContainer, while edit
 * clicks go only to the MachineListViewItem. The edit button marks its mouse events handled, so
 * the row's own grid handlers do not also fire.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows;
using MidaTra;
using ValriRix;

namespace RalmeVia
{
    /// <summary>
    /// Interaction logic for JobListViewItem.xaml
    /// </summary>
    public partial class JobListViewItem : UserControl
    {
        public int ID
        { get; set; }

        public int Index
        { get; set; }

        public JobListView JobListViewContainer
        { get; set; }

        internal MachineListViewItem MachineListViewItem
        { get; set; }

        /// <summary>
        /// Read straight from the title text block, so it shows whatever title the constructor set.
        /// </summary>
        public string ToolkitName
        {
            get { return txtTitle.Text; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this Set object is checked
        /// </summary>
        /// <value><c>true</c> if this Set object is checked; otherwise, <c>false</c>.</value>
        public bool IsChecked
        {
            get { return selected; }
            // Setting true notifies the owner every time, even when already selected. Setting
            // false only restores the default background and sends no notification.
            set {
                selected = value;
                if (selected)
                {
                    grdItem.Background = MachineListView.JobClickedBackground;

                    // One of the two owners must be set before a row is selected, because the
                    // fallback calls JobListViewContainer directly.
                    if (MachineListViewItem != null)
                        MachineListViewItem.JobItemClicked(this);
                    else
                        JobListViewContainer.JobItemClicked(this);
                }
                else
                {
                    grdItem.Background = MachineListView.JobDefaultBackground;
                }
            }
        }

        private bool selected = false;

        public JobListViewItem()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// Passing EditButtonVisible false hides the button with Hidden, which keeps its layout
        /// space, and clears the grid margin.
        /// </summary>
        public JobListViewItem(int id,string title, string comment, BitmapImage image, bool EditButtonVisible = true)
        {
            InitializeComponent();
            this.ID=id;
            this.txtTitle.Text = title;
            this.txtComment.Text = comment;
            this.imgIcon.Source = image;

            if (!EditButtonVisible)
            {

                btnEdit.Visibility = Visibility.Hidden;
                grdItem.Margin = new Thickness(0,0,0,0);
            }
         
        }

        private void Grid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This guard stops a click on an already selected row from notifying the owner again.
            if (!IsChecked)
                IsChecked = true;
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press shows the clicked colour at once, even on an unchecked row; selection itself
            // waits for mouse up.
            grdItem.Background = MachineListView.JobClickedBackground;
        }

        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            // A checked row keeps its clicked background when the pointer leaves.
            if (!IsChecked) grdItem.Background = MachineListView.JobDefaultBackground;
        }

        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            // Entering with the button held, for example after a drag from another row, shows the
            // pressed colour instead of hover.
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                if (!IsChecked) grdItem.Background = MachineListView.JobClickedBackground;
            }
            else
            {
                if (!IsChecked) grdItem.Background = MachineListView.JobMouseOverBackground;
            }
        }
        private void btnEdit_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Without a MachineListViewItem, the edit click only recolours the button.
            btnEdit.Background = MachineListView.JobMouseOverBackground;
            //ourselves down the chain to handle our send back to MLV
            if (MachineListViewItem != null)
                MachineListViewItem.RaiseEditEvent(this);

            e.Handled = true;
        }

        private void btnEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            btnEdit.Background = MachineListView.JobClickedBackground;

            //don't do the grid (or tool) here - wait for mouse up
            e.Handled = true;
        }

        private void btnEdit_MouseLeave(object sender, MouseEventArgs e)
        {
            btnEdit.Background = MachineListView.JobDefaultBackground;

            //don't do the grid (or tool) here - wait for mouse up
            e.Handled = true;
        }

        private void btnEdit_MouseEnter(object sender, MouseEventArgs e)
        {
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                btnEdit.Background = MachineListView.JobClickedBackground;
            }
            else
            {
                btnEdit.Background = MachineListView.JobMouseOverBackground;
            }

            //don't do the grid (or tool) here - wait for mouse up
            e.Handled = true;
        }
    }
}
