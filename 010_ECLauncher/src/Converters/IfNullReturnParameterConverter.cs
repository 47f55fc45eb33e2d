/*
 * Passes a binding value through unchanged unless it is null, in which case the binding's
 * ConverterParameter is returned instead, giving a fallback for null values. Converting back is
 * not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ECLauncher.Converters
{
    public class IfNullReturnParameterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return parameter;
            }
            else
            {
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }
}
