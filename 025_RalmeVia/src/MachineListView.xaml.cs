/*
 * Shows a vertical list of machine items in a stack panel and keeps at most one of them selected.
 * Assigning ItemsCollection rebuilds the panel, numbers each item, gives it a back reference to
 * this list and then raises ListViewLoaded. MachineItemChanged swaps or clears the selection and
 * then raises MachineClicked. RaiseNewToolkit forwards to NewToolkit. The static gradient brushes
 * for machine and job rows are shared by all instances.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ValriRix;

namespace RalmeVia
{
    /// <summary>
    /// Interaction logic for MachineListView.xaml
    /// </summary>
    public partial class MachineListView : UserControl
    {
        /// <summary>
        /// Mouse-over brush for machine rows. It runs top to bottom from white to light grey and
        /// reaches the grey at 85% of the height, so the bottom band is flat.
        /// </summary>
        internal static GradientStopCollection MachineMouseOverGradients =
            new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(255, 255, 255, 255), 0.0),
                                       new GradientStop(Color.FromArgb(255, 210, 210, 210), 0.85)});
        internal static LinearGradientBrush MachineMouseOverBackground = new LinearGradientBrush(MachineMouseOverGradients, new Point(0.5, 0), new Point(0.5, 1));

        /// <summary>
        /// The pressed brushes start at (0.5,1) and end at (0.5,0), so the gradient runs bottom to
        /// top, the reverse of the default and mouse-over brushes.
        /// </summary>
        internal static GradientStopCollection MachineClickedGradients =
            new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(255, 225, 225, 225), 0.0),
                                       new GradientStop(Color.FromArgb(255, 210, 210, 210), 1.0)});
        internal static LinearGradientBrush MachineClickedBackground = new LinearGradientBrush(MachineClickedGradients, new Point(0.5, 1), new Point(0.5, 0));

        internal static GradientStopCollection MachineDefaultGradients =
            new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(255, 255, 255, 255), 0.0),
                                       new GradientStop(Color.FromArgb(255, 240, 240, 240), 1.0)});
        internal static LinearGradientBrush MachineDefaultBackground = new LinearGradientBrush(MachineDefaultGradients, new Point(0.5, 0), new Point(0.5, 1));


        /// <summary>
        /// Job brushes use the same three-state scheme as the machine brushes but with darker
        /// greys, e.g. 200 to 150 on mouse-over against 255 to 210 for machines.
        /// </summary>
        internal static GradientStopCollection JobMouseOverGradients =
            new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(255, 200, 200, 200), 0.0),
                                       new GradientStop(Color.FromArgb(255, 150, 150, 150), 0.85)});
        internal static LinearGradientBrush JobMouseOverBackground = new LinearGradientBrush(JobMouseOverGradients, new Point(0.5, 0), new Point(0.5, 1));

        internal static GradientStopCollection JobClickedGradients =
            new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(255, 170, 170, 170), 0.0),
                                       new GradientStop(Color.FromArgb(255, 150, 150, 150), 1.0)});
        internal static LinearGradientBrush JobClickedBackground = new LinearGradientBrush(JobClickedGradients, new Point(0.5, 1), new Point(0.5, 0));

        internal static GradientStopCollection JobDefaultGradients =
            new GradientStopCollection(new GradientStop[] { new GradientStop(Color.FromArgb(255, 200, 200, 200), 0.0),
                                       new GradientStop(Color.FromArgb(255, 175, 175, 175), 1.0)});
        internal static LinearGradientBrush JobDefaultBackground = new LinearGradientBrush(JobDefaultGradients, new Point(0.5, 0), new Point(0.5, 1));

        public ViewMode ViewMode { get; set; }
        #region Events

        public delegate void onMachineClick(MachineListViewItem sender);
        public event onMachineClick MachineClicked;
        public delegate void onLoaded();
        public event onLoaded ListViewLoaded;
        public event onMachineClick NewToolkit;
        #endregion



        /// <summary>
        /// Setting the items removes every child of the stack panel first. Each item's Index
        /// becomes its position in the array (0, 1, 2...), which MachineItemChanged compares with
        /// SelectedIndex. ListViewLoaded fires only after the new array is stored, so handlers that
        /// read ItemsCollection see the new items.
        /// </summary>
        public MachineListViewItem[] ItemsCollection
        {
            get { return this.itemsCollection; }
            set
            {
                this.stpItems.Children.Clear();
                int ix = 0;
                foreach (MachineListViewItem item in value)
                {
                    item.Index = ix;
                    item.ListView = this;
                    this.stpItems.Children.Add(item);
                    ix++;
                }
                this.itemsCollection = value;

                if (ListViewLoaded != null)
                {
                    ListViewLoaded();
                }
            }
        }

        public Visibility LoadingScreenVisibility
        {
            get { return this.grdLoading.Visibility; }
            set { this.grdLoading.Visibility = value; }
        }

        private MachineListViewItem[] itemsCollection;
        /// <summary>
        /// -1 means nothing is selected. MachineItemChanged and ClearSelection keep it in step with
        /// SelectedMachineItem.
        /// </summary>
        public int SelectedIndex = -1;
        public MachineListViewItem SelectedMachineItem;

        public MachineListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the content is taller than the scroll viewer, i.e. when ScrollableHeight is
        /// above zero.
        /// </summary>
        public bool IsScrollbarEnabled
        {
            get
            {
                return (this.scvContent.ScrollableHeight > 0);
            }
        }
        /// <summary>
        /// Toggles the selection. An item whose Index differs from SelectedIndex becomes selected
        /// and the previously selected item is unchecked. A null item, or the already selected one,
        /// clears the selection: with item 2 selected, passing item 2 sets SelectedIndex to -1.
        /// MachineClicked is raised in both cases with the passed item, so handlers must check
        /// SelectedMachineItem to tell a select from a deselect.
        /// </summary>
        public void MachineItemChanged(MachineListViewItem item)
        {
            if (item != null && item.Index != this.SelectedIndex)
            {
                this.SelectedIndex = item.Index;
                if (SelectedMachineItem != null)
                {
                    SelectedMachineItem.IsChecked = false;
                }
                this.SelectedMachineItem = item;
            }
            else
            {
                this.SelectedIndex = -1;
                SelectedMachineItem.IsChecked = false;
                SelectedMachineItem = null;
            }

            RaiseMachineClickedEvent(item);
        }

        internal void RaiseMachineClickedEvent(MachineListViewItem sender)
        {
            if (MachineClicked != null)
            {
                MachineClicked(sender);
            }
        }


        /// <summary>
        /// Does nothing when no item is selected. Otherwise it unchecks the item and resets the
        /// index to -1 without raising MachineClicked.
        /// </summary>
        public void ClearSelection()
        {
            if (SelectedMachineItem == null) return;
            SelectedMachineItem.IsChecked = false;
            this.SelectedIndex = -1;
            SelectedMachineItem = null;
        }

        /// <summary>
        /// Forwards a toolkit request for the given item to NewToolkit subscribers. Nothing happens
        /// if there are none.
        /// </summary>
        internal void RaiseNewToolkit(MachineListViewItem sender)
        {
            if (NewToolkit != null)
            {
                this.NewToolkit(sender);      
            }
        }
    }
}
