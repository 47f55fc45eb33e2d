using System.Windows.Controls;
using System.Windows.Media;

namespace BackStage.Data
{
    /// <summary>
    /// Class that represents an Item and its associated page when it is clicked.
    /// </summary>
    public class ListMenuItem
    {

        private VisualBrush _VisualIcon;
        private VisualBrush _UnselectedVisualIcon;

        /// <summary>
        /// Item's display label
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Item's displayed icon when it is Selected or Not Selected (unless there's an <see cref="UnselectedVisualIcon"/> visal icon)
        /// </summary>
        public VisualBrush VisualIcon
        {
            get { return _VisualIcon; }
            set { _VisualIcon = value; }
        }

        /// <summary>
        /// Item's Icon when it is unselected
        /// </summary>
        public VisualBrush UnselectedVisualIcon
        {
            get { return _UnselectedVisualIcon; }
            set { _UnselectedVisualIcon = value; }
        }

        /// <summary>
        /// Determines if we're using VIsualIcons
        /// </summary>
        public bool UsingVisualIcon { get { return VisualIcon != null; } }

        /// <summary>
        /// Determines if we're using UnselectedVisualICons
        /// </summary>
        public bool UsingUnselectedVisualIcon { get { return UnselectedVisualIcon != null; } }

        /// <summary>
        /// Item's displayed icon
        /// </summary>
        public ImageSource Icon { get; set; }

        /// <summary>
        /// Item's associated page that will be displayed when it is clicked
        /// </summary>
        public Page Page { get; set; }

        /// <summary>
        /// An event that will be invoked (if any) when the button is clicked
        /// </summary>
        public OnCommand Command { get; set; }

        /// <summary>
        /// Callback given the item that was clicked.
        /// </summary>
        public delegate void OnCommand(ListMenuItem item);

        public ListMenuItem(string title, VisualBrush visualIcon, Page itemPage = null, OnCommand command = null)
        {
            this.Title = title;
            this.VisualIcon = visualIcon;
            this.Page = itemPage;
            this.Command = command;
        }
        /// <summary>
        /// Use this overload to show a different icon when the item is not selected.
        /// </summary>
        public ListMenuItem(string title, VisualBrush visualIcon, VisualBrush unselectedVisualIcon, Page itemPage = null, OnCommand command = null)
        {
            this.Title = title;
            this.VisualIcon = visualIcon;
            this.UnselectedVisualIcon = unselectedVisualIcon;
            this.Page = itemPage;
            this.Command = command;
        }

        public ListMenuItem(string title, ImageSource icon, Page itemPage = null, OnCommand command = null)
        {
            this.Title = title;
            this.Icon = icon;
            this.Page = itemPage;
            this.Command = command;
        }

        /// <summary>
        /// Does nothing when the item has no command.
        /// </summary>
        public void ExecuteCommand()
        {
            if (Command != null)
            {
                Command.Invoke(this);
            }
        }
    }
}
