/*
 * Shows one machine as a clickable header with an expandable stack of job items, and colours the
 * header and buttons with the static brushes on MachineListView. Assigning ItemsCollection
 * rebuilds the stack: the search grid and the new-toolkit grid come first, then each job, numbered
 * from 0 and linked back to this machine. Job clicks come in through JobItemClicked, which tracks
 * a single selected job, checks this machine and raises JobClicked. Search text of three or more
 * characters filters the jobs by name. ListView must be assigned before IsChecked is set to true
 * or the new-toolkit grid is clicked, because both call into it.
 */
using MahApps.Metro.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace RalmeVia
{
    /// <summary>
    /// Interaction logic for MachineListViewItem.xaml
    /// </summary>
    public partial class MachineListViewItem : UserControl
    {
        #region Properties
        /// <summary>
        /// Shared by the expand and collapse height animations.
        /// </summary>
        public Duration DefaultAnimationDuration = new Duration(TimeSpan.FromMilliseconds(200));
        /// <summary>
        /// -1 means no job is selected. Otherwise it holds the job's Index in the currently shown
        /// list.
        /// </summary>
        public int SelectedJobIndex = -1;
        public JobListViewItem SelectedJob;
        public MachineListView ListView { get; set; }
        public int Index { get; set; }
        public int MachineID { get; set; }
        public string MachineName
        {
            get
            {
                return lblMachineName.Text;
            }
        }
        /// <summary>
        /// Target height for the expanded stack: one 25-unit row per job in itemsCollection plus
        /// two rows for the search and new-toolkit grids. For example, 4 jobs give (4+2)*25 = 150.
        /// </summary>
        public int StackPanelHeight
        {
            get
            {
                return (itemsCollection.Length + 2) * 25;
            }
        }

        private bool selected;
        /// <summary>
        /// The setter runs on every assignment, even when the value is unchanged. Setting true
        /// therefore notifies ListView each time, which is why callers check !IsChecked first.
        /// Setting false also drops any job selection.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
                if (selected)
                {
                    grdItem.Background = (Brush)MachineListView.MachineClickedBackground;
                    ListView.MachineItemChanged(this);
                }
                else
                {
                    grdItem.Background = (Brush)MachineListView.MachineDefaultBackground;
                    ClearSelection();
                }
            }
        }

        private JobListViewItem[] itemsCollection;
        /// <summary>
        /// LoadListView builds the UI from the incoming array before the field is replaced. A null
        /// value hides the expand button.
        /// </summary>
        public JobListViewItem[] ItemsCollection
        {
            get
            {
                return itemsCollection;
            }
            set
            {
                LoadListView(value);
                itemsCollection = value;
            }
        }
        #endregion

        #region Constructor

        public MachineListViewItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name must contain a '.'. Its second dot-separated segment picks the icon, so "A.B"
        /// loads B.png, while a name without a dot makes the [1] index throw
        /// IndexOutOfRangeException.
        /// </summary>
        public MachineListViewItem(int id, string name, string type)
        {
            InitializeComponent();
            MachineID = id;
            lblMachineName.Text = name;
            lblMachineType.Text = type;
            imgExpand.Source = LoadImage("/RalmeVia;component/ButtonImages/DownArrow.png");
            imgIcon.Source = LoadImage("/RalmeVia;component/ButtonImages/" + name.Split('.')[1] + ".png");
        }

        #endregion

        #region Events

        /// <summary>
        /// Handlers receive this machine item first and then the job involved.
        /// </summary>
        public delegate void onJobClick(MachineListViewItem MachineListView, JobListViewItem sender);
        public event onJobClick JobClicked, JobEdit;
        /// <summary>
        /// Clicking a job with a different Index unchecks the previous job, records the new one and
        /// checks the machine. A null item, or a click on the already selected index, only clears
        /// the selection fields without unchecking that job. For example, with SelectedJobIndex 2,
        /// clicking index 2 resets it to -1. JobClicked is raised in every case, possibly with
        /// null.
        /// </summary>
        public void JobItemClicked(JobListViewItem item)
        {
            if (item != null && item.Index != SelectedJobIndex)
            {
                SelectedJobIndex = item.Index;
                if (SelectedJob != null)
                {
                    SelectedJob.IsChecked = false;
                }
                SelectedJob = item;

                if (!IsChecked)
                {
                    IsChecked = true;
                }
            }
            else
            {
                SelectedJobIndex = -1;
                SelectedJob = null;
            }
            RaiseJobClickEvent(item);
        }

        #endregion

        #region User functions
        /// <summary>
        /// Also raised with null after each search change, so listeners learn that no job is
        /// selected.
        /// </summary>
        internal void RaiseJobClickEvent(JobListViewItem sender)
        {
            if (JobClicked != null)
                JobClicked(this, sender);
        }
        /// <summary>
        /// Does nothing when JobEdit has no handlers.
        /// </summary>
        internal void RaiseEditEvent(JobListViewItem sender)
        {
            if (JobEdit != null)
            {
                JobEdit(this, sender);
            }
        }

        /// <summary>
        /// Unchecks the job itself before forgetting it. Does nothing when no job is selected.
        /// </summary>
        public void ClearSelection()
        {
            if (SelectedJob != null)
            {
                SelectedJob.IsChecked = false;
                SelectedJobIndex = -1;
                SelectedJob = null;
            }
        }
        #endregion

        #region uiMethods
        /// <summary>
        /// Selection happens on release. The press handler below only paints the clicked brush as
        /// immediate feedback.
        /// </summary>
        private void Grid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!IsChecked)
            {
                IsChecked = true;
            }
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            grdItem.Background = (Brush)MachineListView.MachineClickedBackground;
        }

        /// <summary>
        /// Restores the default brush after a hover or a press, unless the machine is checked.
        /// </summary>
        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsChecked)
            {
                grdItem.Background = (Brush)MachineListView.MachineDefaultBackground;
            }
        }

        /// <summary>
        /// Re-entering with the button still held shows the pressed look again.
        /// </summary>
        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                if (!IsChecked)
                {
                    grdItem.Background = (Brush)MachineListView.MachineClickedBackground;
                }
            }
            else if (!IsChecked)
            {
                grdItem.Background = (Brush)MachineListView.MachineMouseOverBackground;
            }
        }

        /// <summary>
        /// Toggles by the current stack height: any positive height collapses the stack, otherwise
        /// it expands.
        /// </summary>
        private void btnExpandJobs_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            btnExpandJobs.Background = (Brush)MachineListView.MachineMouseOverBackground;
            if (stpJobs.Height > 0)
            {
                CollapseJobs();
            }
            else
            {
                ExpandJobs();
            }
        }

        private void btnExpandJobs_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            btnExpandJobs.Background = (Brush)MachineListView.MachineClickedBackground;
        }

        private void btnExpandJobs_MouseLeave(object sender, MouseEventArgs e)
        {
            btnExpandJobs.Background = (Brush)MachineListView.MachineDefaultBackground;
        }

        private void btnExpandJobs_MouseEnter(object sender, MouseEventArgs e)
        {
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                btnExpandJobs.Background = (Brush)MachineListView.MachineClickedBackground;
            }
            else
            {
                btnExpandJobs.Background = (Brush)MachineListView.MachineMouseOverBackground;
            }
        }
        #endregion


        /// <summary>
        /// The relative URI is resolved against the application's resources. OnLoad decodes the
        /// image fully when it loads, so the image holds no open stream afterwards.
        /// </summary>
        private BitmapImage LoadImage(string imagepath)
        {
            var uriSource = new Uri(imagepath, UriKind.Relative);
            var image = new BitmapImage(uriSource);
            image.CacheOption = BitmapCacheOption.OnLoad;
            return image;
        }

        /// <summary>
        /// BeginAnimation replaces any height animation still running, so reversing quickly
        /// continues from the current height.
        /// </summary>
        private void ExpandJobs()
        {
            DoubleAnimation heightAnimation = new DoubleAnimation(StackPanelHeight, DefaultAnimationDuration);
            stpJobs.BeginAnimation(StackPanel.HeightProperty, heightAnimation);

            BitmapImage bi = LoadImage("/RalmeVia;component/ButtonImages/UpArrow.png");
            imgExpand.Source = bi;
        }

        private void CollapseJobs()
        {
            DoubleAnimation heightAnimation = new DoubleAnimation(0, DefaultAnimationDuration);
            stpJobs.BeginAnimation(StackPanel.HeightProperty, heightAnimation);

            BitmapImage bi = LoadImage("/RalmeVia;component/ButtonImages/DownArrow.png");
            imgExpand.Source = bi;
        }

        private void grdNewToolkit_MouseEnter(object sender, MouseEventArgs e)
        {
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                grdNewToolkit.Background = (Brush)MachineListView.JobClickedBackground;
            }
            else
            {
                grdNewToolkit.Background = (Brush)MachineListView.JobMouseOverBackground;
            }
        }

        private void grdNewToolkit_MouseLeave(object sender, MouseEventArgs e)
        {
            grdNewToolkit.Background = (Brush)MachineListView.JobDefaultBackground;
        }

        private void grdNewToolkit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            grdNewToolkit.Background = (Brush)MachineListView.JobClickedBackground;
        }

        /// <summary>
        /// Restores the hover brush after the press, then asks ListView to raise the new-toolkit
        /// request for this machine.
        /// </summary>
        private void grdNewToolkit_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            grdNewToolkit.Background = (Brush)MachineListView.JobMouseOverBackground;
            ListView.RaiseNewToolkit(this);
        }

        /// <summary>
        /// Re-runs the expand animation so the height follows a changed job count. This also
        /// expands a collapsed stack and shows the up arrow.
        /// </summary>
        public void UpdateListviewSize()
        {
            ExpandJobs();
        }

        #region Search Events
        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Fewer than three non-space characters restores the full list.
            if (txtSearch.Text.Trim().Length < 3)
            {
                LoadListView(itemsCollection);
                SelectedJob = null;
                SelectedJobIndex = -1;
                RaiseJobClickEvent(null);
                return;
            }

            // The query is lowercased and escaped, then each escaped space "\ " becomes ".*". For
            // example, "big drill" becomes ".*big.*drill.*", which matches names containing those
            // words in that order. Both the query and the name are lowercased, so matching ignores
            // case.
            System.Text.RegularExpressions.Regex filter =
                new System.Text.RegularExpressions.Regex(".*" + (System.Text.RegularExpressions.Regex.Escape(txtSearch.Text.Trim().ToLower()).Replace("\\ ", ".*")) + ".*");
            // Filtered kits are renumbered from 0, so an item's Index refers to its place in the
            // visible list and not in ItemsCollection.
            LoadListView(itemsCollection.Where(toolkit => filter.IsMatch(toolkit.ToolkitName.ToLower())).ToArray());
            SelectedJob = null;
            SelectedJobIndex = -1;
            RaiseJobClickEvent(null);
        }

        /// <summary>
        /// Children.Clear also removes the XAML-defined search and new-toolkit grids, so they are
        /// added back first on each load. Null input leaves the stack empty and hides the expand
        /// button.
        /// </summary>
        private void LoadListView(JobListViewItem[] toolkits)
        {
            if(SelectedJob != null && SelectedJob.IsChecked)
            {
                ClearSelection();
            }
            stpJobs.Children.Clear();
            if (toolkits == null)
            {
                btnExpandJobs.Visibility = System.Windows.Visibility.Collapsed;
                grdItem.Margin = new Thickness(0, 0, 0, 0);
                return;
            }
            stpJobs.Children.Add(grdSearch);
            stpJobs.Children.Add(grdNewToolkit);
            int i = 0;
            foreach (JobListViewItem item in toolkits)
            {
                // Numbers from 0 and sets the back-reference to this machine on each job before
                // adding it.
                item.Index = i;
                item.MachineListViewItem = this;
                stpJobs.Children.Add(item);
                i++;
            }
        }
        #endregion
    }
}
