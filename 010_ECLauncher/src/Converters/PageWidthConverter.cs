/*
 * Turns an available width into a page width by multiplying it by a shared static fraction. For
 * example, 1000 gives 900 at the default 0.9. The value must be a boxed double or the cast throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ECLauncher.Converters
{
    public class PageWidthConverter : IValueConverter
    {
        public static double PageWidthPercentage = 0.9;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double width = (double)value;
            return width * PageWidthPercentage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
