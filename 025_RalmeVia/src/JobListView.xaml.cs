/*
 * A WPF user control that stacks job items under a search bar, tracks one selected item and
 * filters the items by name. Setting ItemsCollection rebuilds the panel through LoadListView,
 * which numbers each item by its position and gives it a reference back to this control.
 * JobItemClicked updates the selection and raises JobClicked. Typing three or more characters in
 * the search box rebuilds the panel with only the matching items and checks the first one.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Text.RegularExpressions;

namespace RalmeVia
{
    /// <summary>
    /// Логика взаимодействия для JobListView.xaml
    /// </summary>
    public partial class JobListView : UserControl
    {
        /// <summary>
        /// Position of the selected item in the list last loaded, or -1 when nothing is selected.
        /// LoadListView renumbers the items, so after a search this index follows the filtered
        /// order.
        /// </summary>
        public int SelectedJobIndex = -1;
        public JobListViewItem SelectedJobItem;

        public ViewMode ViewMode {get; set; }

        public delegate void onJobClick(JobListViewItem sender);
        public event onJobClick JobClicked;
        
        public delegate void onLoaded();
        public event onLoaded ListViewLoaded;

        public bool ShowSearchBar
        {
            get { return grdSearch.Visibility == Visibility.Visible; }
            // Collapsed rather than Hidden, so the search grid takes no space when it is off.
            set { grdSearch.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        private JobListViewItem[] itemsCollection;
        public JobListViewItem[] ItemsCollection
        {
            get { return itemsCollection; }
            // The list is rebuilt before the field is stored, so handlers of ListViewLoaded still
            // see the previous array through ItemsCollection.
            set { LoadListView(value); itemsCollection = value; }
        }

        public Visibility LoadingScreenVisibility
        {
            get { return grdLoading.Visibility; }
            set { grdLoading.Visibility = value; }
        }

        public bool IsScrollbarEnabled
        {
            // ScrollableHeight is the extent minus the viewport, so this is true only when the
            // content is taller than the visible area.
            get { return scvContent.ScrollableHeight > 0; }
        }

        public JobListView()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// A new item becomes selected and the previous one is unchecked. Clicking the item already
        /// selected, or passing null, clears the selection. JobClicked is raised in both cases with
        /// the item that was passed.
        /// </summary>
        public void JobItemClicked(JobListViewItem item)
        {
            if (item != null && item != SelectedJobItem)
            {
                SelectedJobIndex = item.Index;
                if (SelectedJobItem != null) SelectedJobItem.IsChecked = false;
                SelectedJobItem = item;
            }
            else
            {
                SelectedJobIndex = -1;
                SelectedJobItem = null;
            }
            RaiseJobClickEvent(item);
        }

        /// <summary>
        /// Fires the JobClick event externally
        /// </summary>
        /// <param name="sender">The object who called this event</param>
        internal void RaiseJobClickEvent(JobListViewItem sender)
        {
            // With no subscribers the event is null, so calling it without this check would throw.
            if (JobClicked != null)
            {
                JobClicked(sender);
            }
        }

        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (itemsCollection == null) return;
            // After trimming, fewer than three characters restores the full list. For example,
            // "ab" or "  ab  " shows every item again.
            if (txtSearch.Text.Trim().Length < 3)
            {
                LoadListView(itemsCollection);
                // This checks the first item of the full array, if there is one.
                if (itemsCollection.Length > 0) itemsCollection[0].IsChecked = true;
                return;
            };
            // Spaces become ".*", so each word must appear in order with anything between, e.g.
            // "ab cd" gives ".*ab.*cd.*"; each word is otherwise matched literally.
            string pattern = ".*" + string.Join(".*", txtSearch.Text.Trim().ToLower().Split(' ').Select(Regex.Escape)) + ".*";
            Regex filter = new Regex(pattern);
            // Both the search text and ToolkitName are lowered, so matching ignores case. For
            // example, "ab cd" matches a name such as "XAB-YCD".
            JobListViewItem[] filtered = itemsCollection.Where(toolkit => filter.IsMatch(toolkit.ToolkitName.ToLower())).ToArray();
            LoadListView(filtered);
            // When nothing matches, no item is checked. LoadListView has already unchecked the
            // previous selection.
            if (filtered.Length > 0) filtered[0].IsChecked = true;
        }

        private void LoadListView(JobListViewItem[] items)
        {
            // The selected item is unchecked before the rebuild, since it may not be in the new
            // list. SelectedJobItem itself is kept.
            if (SelectedJobItem != null && SelectedJobItem.IsChecked)
                SelectedJobItem.IsChecked = false;

                stpItems.Children.Clear ();

                // Clear also removed the search grid, so it is added back as the first child to
                // keep it at the top.
                stpItems.Children.Add(grdSearch);


                int i = 0;
                foreach (JobListViewItem toolkitItem in items)
                {
                    // The index is the position in the array passed in, not in itemsCollection.
                    // For example, the third filtered item gets 2.
                    toolkitItem.Index = i;
                    toolkitItem.JobListViewContainer = this;
                    stpItems.Children.Add(toolkitItem);

                    i++;
                }
            // Raised after every rebuild, including each time the search text changes.
            if (ListViewLoaded != null) ListViewLoaded();
        }



    }
}
