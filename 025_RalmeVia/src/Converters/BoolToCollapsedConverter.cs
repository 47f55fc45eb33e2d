/*
 * One-way binding converter that hides an element when the bound value is true and shows it when
 * false.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace RalmeVia.Converters
{
    public class BoolToCollapsedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a boolean fails the unboxing cast here and throws; there is no
            // fallback.
            return (bool)value ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
