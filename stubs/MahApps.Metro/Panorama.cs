// Stand-in for the MahApps.Metro panorama and tiles (in-house fork), with only what the parts use:
// a panorama of tile groups side by side, each tile drawn with the panorama's ItemTemplate. A click
// on a tile runs its command; a right click toggles a selectable tile's selection.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;

namespace MahApps.Metro.Controls
{
    /// <summary>The data behind a tile.</summary>
    public interface IPanoramaTile
    {
        ICommand TileClickedCommand { get; set; }

        /// <summary>Set by a control inside the tile that has handled the press itself; the
        /// panorama then leaves that click alone.</summary>
        bool MouseHandled { get; set; }

        bool IsSelected { get; set; }

        bool IsSelectable { get; set; }
    }

    /// <summary>A titled group of tiles laid out in rows, MaxRows high, or stacked when vertical.</summary>
    public class PanoramaGroup
    {
        public PanoramaGroup(string header, int maxRows, int margin, Orientation orientation = Orientation.Horizontal)
        {
            Header = header;
            MaxRows = maxRows;
            Margin = margin;
            Orientation = orientation;
        }

        public string Header { get; private set; }

        public int MaxRows { get; private set; }

        public int Margin { get; private set; }

        public Orientation Orientation { get; private set; }

        public IEnumerable Tiles { get; private set; }

        public void SetSource(IEnumerable tiles)
        {
            Tiles = tiles;
        }
    }

    /// <summary>A button that shows its Title under its content (a pin box, say).</summary>
    public class Tile : Button
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(Tile));

        private static readonly ControlTemplate TitledTemplate = (ControlTemplate)XamlReader.Parse(
            "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' TargetType='Button'>" +
            "<Border Background='{TemplateBinding Background}' Padding='4'><DockPanel>" +
            "<TextBlock DockPanel.Dock='Bottom' Text='{Binding Title, RelativeSource={RelativeSource TemplatedParent}}' />" +
            "<ContentPresenter /></DockPanel></Border></ControlTemplate>");

        public Tile()
        {
            Template = TitledTemplate;
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
    }

    public class Panorama : ItemsControl
    {
        public delegate void TileClickedEventHandler();

        /// <summary>Raised for every tile click, before the tile's command or selection.</summary>
        public event TileClickedEventHandler PreviewTileClicked;

        /// <summary>Raised when a click changes a tile's selection.</summary>
        public event TileClickedEventHandler TileSelected;

        public Panorama()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(StackPanel)));
            ItemsPanel.VisualTree.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnTileClick));
        }

        public ObservableCollection<IPanoramaTile> SelectedTiles { get; } = new ObservableCollection<IPanoramaTile>();

        public bool HasItemsSelected
        {
            get { return SelectedTiles.Count > 0; }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ContentControl();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return false;
        }

        /// <summary>Each group is its header over its tiles; the tiles use this ItemTemplate.</summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            PanoramaGroup group = item as PanoramaGroup;
            if (group == null)
            {
                base.PrepareContainerForItemOverride(element, item);
                return;
            }
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(WrapPanel));
            panel.SetValue(WrapPanel.OrientationProperty, group.Orientation == Orientation.Horizontal ? Orientation.Vertical : Orientation.Horizontal);
            ItemsControl tiles = new ItemsControl
            {
                ItemsSource = group.Tiles,
                ItemTemplate = ItemTemplate,
                ItemsPanel = new ItemsPanelTemplate(panel),
            };
            StackPanel body = new StackPanel { Margin = new Thickness(group.Margin) };
            if (!string.IsNullOrEmpty(group.Header))
                body.Children.Add(new TextBlock { Text = group.Header, FontSize = 20 });
            body.Children.Add(tiles);
            ((ContentControl)element).Content = body;
        }

        private void OnTileClick(object sender, RoutedEventArgs e)
        {
            IPanoramaTile tile = (e.OriginalSource as FrameworkElement)?.DataContext as IPanoramaTile;
            if (tile == null) return;
            // A pin box pressed on the tile takes its own click alone.
            if (tile.MouseHandled)
            {
                tile.MouseHandled = false;
                return;
            }
            if (!(e.OriginalSource is Tile)) return;

            PreviewTileClicked?.Invoke();
            if (tile.TileClickedCommand != null && tile.TileClickedCommand.CanExecute(tile))
            {
                tile.TileClickedCommand.Execute(tile);
            }
        }

        /// <summary>A right click selects or deselects a selectable tile (a left click runs it).</summary>
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonUp(e);
            IPanoramaTile tile = (e.OriginalSource as FrameworkElement)?.DataContext as IPanoramaTile;
            if (tile == null || !tile.IsSelectable) return;

            tile.IsSelected = !tile.IsSelected;
            if (tile.IsSelected) SelectedTiles.Add(tile);
            else SelectedTiles.Remove(tile);
            TileSelected?.Invoke();
        }
    }
}
