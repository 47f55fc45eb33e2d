using System;
using System.Globalization;
using System.Windows.Data;
using ValriRix;

namespace MidaTra.BindingConverters
{
    public class DoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not strings go back unchanged.
            if (value.GetType() != typeof(String))
            {
                return value;
            }
            return ((String)value).ToDouble(0);
        }
    }
}
