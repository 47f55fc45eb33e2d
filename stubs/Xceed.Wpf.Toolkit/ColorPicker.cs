// Stand-in for the Xceed Extended WPF Toolkit colour picker: a drop-down of named colour swatches
// (the available colours, then the standard and recent ones while they are shown) whose choice is
// SelectedColor. It has no advanced (free colour) mode.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    public class ColorItem
    {
        public ColorItem(Color color, string name)
        {
            Color = color;
            Name = name;
        }

        public Color Color { get; set; }

        public string Name { get; set; }
    }

    public class ColorPicker : ComboBox
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            "SelectedColor", typeof(Color), typeof(ColorPicker),
            new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((ColorPicker)d).SelectItemOf((Color)e.NewValue)));

        private ObservableCollection<ColorItem> _AvailableColors = new ObservableCollection<ColorItem>(
            typeof(Colors).GetProperties().Select(p => new ColorItem((Color)p.GetValue(null, null), p.Name)));
        private bool _ShowStandardColors = true;
        private bool _ShowRecentColors;

        public ColorPicker()
        {
            FrameworkElementFactory swatch = new FrameworkElementFactory(typeof(Rectangle));
            swatch.SetValue(Shape.FillProperty, new System.Windows.Data.Binding("Color") { Converter = new ColourToBrush() });
            swatch.SetValue(WidthProperty, 16.0);
            swatch.SetValue(HeightProperty, 16.0);
            swatch.SetValue(MarginProperty, new Thickness(0, 0, 4, 0));
            FrameworkElementFactory name = new FrameworkElementFactory(typeof(TextBlock));
            name.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding("Name"));
            FrameworkElementFactory row = new FrameworkElementFactory(typeof(StackPanel));
            row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            row.AppendChild(swatch);
            row.AppendChild(name);
            ItemTemplate = new DataTemplate { VisualTree = row };
            FillItems();
        }

        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        public ObservableCollection<ColorItem> AvailableColors
        {
            get { return _AvailableColors; }
            set { _AvailableColors = value; FillItems(); }
        }

        public ObservableCollection<ColorItem> StandardColors { get; } = new ObservableCollection<ColorItem>(
            new[] { Colors.Transparent, Colors.White, Colors.Black, Colors.Red, Colors.Green, Colors.Blue, Colors.Yellow, Colors.Orange, Colors.Purple, Colors.Gray }
                .Select(c => new ColorItem(c, c.ToString())));

        public ObservableCollection<ColorItem> RecentColors { get; } = new ObservableCollection<ColorItem>();

        /// <summary>
        /// This stub only stores the flag; the toolkit's picker shows its advanced button when it
        /// is true.
        /// </summary>
        public bool ShowAdvancedButton { get; set; }

        public bool ShowStandardColors
        {
            get { return _ShowStandardColors; }
            set { _ShowStandardColors = value; FillItems(); }
        }

        public bool ShowRecentColors
        {
            get { return _ShowRecentColors; }
            set { _ShowRecentColors = value; FillItems(); }
        }

        /// <summary>
        /// The three headers are only stored here; the toolkit's picker shows them above their
        /// sections of the drop-down.
        /// </summary>
        public string AvailableColorsHeader { get; set; }

        public string StandardColorsHeader { get; set; }

        public string RecentColorsHeader { get; set; }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            ColorItem item = SelectedItem as ColorItem;
            if (item != null) SelectedColor = item.Color;
        }

        /// <summary>The lists may have changed since they were set, so the drop-down reads them again.</summary>
        protected override void OnDropDownOpened(System.EventArgs e)
        {
            FillItems();
            base.OnDropDownOpened(e);
        }

        private void FillItems()
        {
            ItemsSource = _AvailableColors
                .Concat(_ShowStandardColors ? StandardColors : Enumerable.Empty<ColorItem>())
                .Concat(_ShowRecentColors ? RecentColors : Enumerable.Empty<ColorItem>())
                .ToList();
            SelectItemOf(SelectedColor);
        }

        private void SelectItemOf(Color colour)
        {
            if (ItemsSource == null) return;
            SelectedItem = ItemsSource.Cast<ColorItem>().FirstOrDefault(i => i.Color == colour);
        }

        private class ColourToBrush : System.Windows.Data.IValueConverter
        {
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return value is Color ? new SolidColorBrush((Color)value) : null;
            }

            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                return null;
            }
        }
    }
}
