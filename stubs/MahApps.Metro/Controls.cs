// Stand-in for the MahApps.Metro window and flyout controls (in-house fork), with only what the
// parts use: a plain Window that overlays its flyouts, flyouts opened through IsOpen, a content
// control whose Reload replays its fade-in, and the app-bar button.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;

// The parts' XAML names the controls by MahApps' XML namespace.
[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
        private FlyoutsControl _Flyouts = new FlyoutsControl();
        private Grid _Root;

        /// <summary>The flyouts shown over the window's content; set whole or filled item by item.</summary>
        public FlyoutsControl Flyouts
        {
            get { return _Flyouts; }
            set { _Flyouts = value ?? new FlyoutsControl(); }
        }

        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);
            if (_Flyouts.Count == 0) return;
            // The content and the flyouts share one grid, the flyouts on top at their sides.
            object content = Content;
            Content = null;
            _Root = new Grid();
            if (content is UIElement element) _Root.Children.Add(element);
            else _Root.Children.Add(new ContentPresenter { Content = content });
            foreach (Flyout flyout in _Flyouts)
                _Root.Children.Add(flyout);
            Content = _Root;
        }
    }

    /// <summary>The flyouts of a MetroWindow, in order.</summary>
    public class FlyoutsControl : ObservableCollection<Flyout>
    {
    }

    public enum Position
    {
        Left,
        Right,
        Top,
        Bottom
    }

    public class Flyout : ContentControl
    {
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            "IsOpen", typeof(bool), typeof(Flyout),
            new FrameworkPropertyMetadata(false, (d, e) => ((Flyout)d).Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed));

        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(
            "Position", typeof(Position), typeof(Flyout),
            new FrameworkPropertyMetadata(Position.Left, (d, e) => ((Flyout)d).Dock((Position)e.NewValue)));

        public Flyout()
        {
            Visibility = Visibility.Collapsed;
            Dock(Position.Left);
        }

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        public Position Position
        {
            get { return (Position)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        private void Dock(Position position)
        {
            HorizontalAlignment = position == Position.Left ? HorizontalAlignment.Left
                : position == Position.Right ? HorizontalAlignment.Right : HorizontalAlignment.Stretch;
            VerticalAlignment = position == Position.Top ? VerticalAlignment.Top
                : position == Position.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Stretch;
        }
    }

    public class AppBarButton : Button
    {
    }

    /// <summary>Content that fades in when it is loaded, and again on Reload.</summary>
    public class MetroContentControl : ContentControl
    {
        public MetroContentControl()
        {
            Loaded += (s, e) => Reload();
        }

        public void Reload()
        {
            BeginAnimation(OpacityProperty, new DoubleAnimation(0, 1, new Duration(System.TimeSpan.FromMilliseconds(300))));
        }
    }
}
