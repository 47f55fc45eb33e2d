using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalmeVia
{
    /// <summary>
    /// The buttons a MetroSimpleMessageDialog shows: the left one (OK or Yes) and, for YesNo, the
    /// right one (No). Ok is the same value as OK.
    /// </summary>
    public enum MetroSimpleMessageDialog_ButtonsType
    {
        None,
        OK,
        Ok = OK,
        YesNo
    }

    /// <summary>
    /// A message shown over the window's content, in the grid cell(s) the dialog is placed in,
    /// until one of its buttons is clicked. Hidden until Show.
    /// </summary>
    public class MetroSimpleMessageDialog : UserControl
    {
        private readonly TextBlock _txtMessage;
        private readonly Button _btnLeft;
        private readonly Button _btnRight;

        /// <summary>Raised after the dialog hides on a click of the left button (OK or Yes).</summary>
        public event Action LeftButtonClick;

        /// <summary>Raised after the dialog hides on a click of the right button (No).</summary>
        public event Action RightButtonClick;

        public MetroSimpleMessageDialog()
        {
            Visibility = Visibility.Collapsed;
            _txtMessage = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(10), Foreground = Brushes.White, FontSize = 14 };
            _btnLeft = new Button { MinWidth = 80, Margin = new Thickness(5) };
            _btnRight = new Button { MinWidth = 80, Margin = new Thickness(5) };
            _btnLeft.Click += (s, e) => Close(LeftButtonClick);
            _btnRight.Click += (s, e) => Close(RightButtonClick);

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(_btnLeft);
            buttons.Children.Add(_btnRight);
            StackPanel body = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Background = new SolidColorBrush(Color.FromRgb(0x41, 0x41, 0x41)) };
            body.Children.Add(_txtMessage);
            body.Children.Add(buttons);
            Content = new Grid { Background = new SolidColorBrush(Color.FromArgb(0x80, 0, 0, 0)), Children = { body } };
        }

        public void Show(string Message, MetroSimpleMessageDialog_ButtonsType TypeButtons)
        {
            _txtMessage.Text = Message;
            _btnLeft.Content = TypeButtons == MetroSimpleMessageDialog_ButtonsType.YesNo ? Properties.Resources.YES : Properties.Resources.OK;
            _btnRight.Content = Properties.Resources.NO;
            _btnLeft.Visibility = TypeButtons == MetroSimpleMessageDialog_ButtonsType.None ? Visibility.Collapsed : Visibility.Visible;
            _btnRight.Visibility = TypeButtons == MetroSimpleMessageDialog_ButtonsType.YesNo ? Visibility.Visible : Visibility.Collapsed;
            Visibility = Visibility.Visible;
            Panel.SetZIndex(this, int.MaxValue);
            _btnLeft.Focus();
        }

        public void Hide()
        {
            Visibility = Visibility.Collapsed;
        }

        private void Close(Action clicked)
        {
            Hide();
            if (clicked != null) clicked();
        }
    }
}
