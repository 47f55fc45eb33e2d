using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalmeVia
{
    /// <summary>
    /// A tab-like button that toggles IsChecked when clicked and then raises Click; setting
    /// IsChecked in code raises nothing. The callers uncheck the other buttons of the group.
    /// </summary>
    public class ucRadioButton : ContentControl
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(ucRadioButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

        private bool _Pressed;

        public event RoutedEventHandler Click;

        static ucRadioButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ucRadioButton), new FrameworkPropertyMetadata(typeof(ucRadioButton)));
        }

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            _Pressed = true;
            e.Handled = true;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            _Pressed = false;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (!_Pressed) return;
            _Pressed = false;
            e.Handled = true;
            IsChecked = !IsChecked;
            if (Click != null) Click(this, new RoutedEventArgs());
        }
    }
}
