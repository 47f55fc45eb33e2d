/*
 * Two text boxes separated by a dash each write their parsed value into the Min or Max dependency
 * property, so anything bound to those properties follows the typing. Values flow only from the
 * boxes to the properties: setting Min or Max in code does not change the text shown.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace RalmeVia
{
    /// <summary>
    /// A "from - to" pair of number boxes. An empty or unreadable box leaves its end open: Min
    /// is then negative infinity and Max positive infinity.
    /// </summary>
    public class ucRange : UserControl
    {
        public static readonly DependencyProperty MinProperty = DependencyProperty.Register("Min", typeof(double), typeof(ucRange),
            new FrameworkPropertyMetadata(double.NegativeInfinity));

        public static readonly DependencyProperty MaxProperty = DependencyProperty.Register("Max", typeof(double), typeof(ucRange),
            new FrameworkPropertyMetadata(double.PositiveInfinity));

        private readonly TextBox _txtMin = new TextBox { MinWidth = 50 };
        private readonly TextBox _txtMax = new TextBox { MinWidth = 50 };

        public ucRange()
        {
            // TextChanged fires on every keystroke, so text part-way through being typed, such as
            // "-", fails to parse and briefly opens that end.
            _txtMin.TextChanged += (s, e) => Min = ToDouble(_txtMin.Text, double.NegativeInfinity);
            _txtMax.TextChanged += (s, e) => Max = ToDouble(_txtMax.Text, double.PositiveInfinity);
            Grid grid = new Grid();
            // The two outer star columns split the spare width equally, and the auto column fits
            // the dash.
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            TextBlock dash = new TextBlock { Text = "-", Margin = new Thickness(4, 0, 4, 0), VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(dash, 1);
            // _txtMin has no column set, so it stays in column 0.
            Grid.SetColumn(_txtMax, 2);
            grid.Children.Add(_txtMin);
            grid.Children.Add(dash);
            grid.Children.Add(_txtMax);
            Content = grid;
        }

        public double Min
        {
            get { return (double)GetValue(MinProperty); }
            set { SetValue(MinProperty, value); }
        }

        public double Max
        {
            get { return (double)GetValue(MaxProperty); }
            set { SetValue(MaxProperty, value); }
        }

        private static double ToDouble(string text, double open)
        {
            double value;
            // Float allows a sign, a decimal point and an exponent but no group separators. Under
            // an en-US culture, "1e3" gives 1000 and "1,000" returns the open value.
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)) return value;
            return open;
        }
    }
}
