/*
 * Converts between a double and its display string for WPF bindings. NaN, infinity and non-double
 * values are shown as an empty string.
 */
using System;
using System.Windows.Data;
using ValriRix;

namespace RalmeVia.Converters
{
    public class DoubleToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(value is double) || double.IsNaN((double)value) || double.IsInfinity((double)value))
                return "";

            return ((double)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Blank input returns the converter parameter, which must then be a boxed double.
            if (String.IsNullOrWhiteSpace((string)value)) return (double)parameter;
            return ((string)value).ToDouble(0);
        }
    }
}
