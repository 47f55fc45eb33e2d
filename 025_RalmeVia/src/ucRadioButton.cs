using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalmeVia
{
    /// <summary>
    /// A tab-like radio button: a click checks it and then raises Click; a click on the checked one
    /// leaves it checked and raises nothing, and setting IsChecked in code raises nothing. Checking
    /// one unchecks the other ucRadioButtons of the same panel.
    /// </summary>
    public class ucRadioButton : ContentControl
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(ucRadioButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, OnIsCheckedChanged));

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

        private static void OnIsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ucRadioButton button = (ucRadioButton)d;
            Panel group = button.Parent as Panel;
            if (!(bool)e.NewValue || group == null) return;
            foreach (ucRadioButton other in group.Children.OfType<ucRadioButton>().Where(b => b != button))
                other.IsChecked = false;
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
            if (IsChecked) return;
            IsChecked = true;
            if (Click != null) Click(this, new RoutedEventArgs());
        }
    }
}
