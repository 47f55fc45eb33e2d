using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace RalmeVia.Converters
{
    /// <summary>
    /// True when any of the bound values is true: the "is filtering" of a set of filter
    /// controls. Values that are not true bools (null, unset) count as false.
    /// </summary>
    public class MultiBoolConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return values != null && values.Any(v => v is bool && (bool)v);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Whether a range end filters: false for null, NaN or an infinite (open) end, true for a
    /// number.
    /// </summary>
    public class DoubleIsNullOrInfinityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return false;
            double d = System.Convert.ToDouble(value, culture);
            return !(double.IsNaN(d) || double.IsInfinity(d));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Whether a combo selection filters. The parameter is { default index, result for null or
    /// the default }: a null or default selection gives that result, any other its opposite.
    /// </summary>
    public class ComboBoxIsNullOrDefaultConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object[] args = (object[])parameter;
            bool resultIfNullOrDefault = (bool)args[1];
            bool isNullOrDefault = value == null || object.Equals(value, args[0]);
            return isNullOrDefault ? resultIfNullOrDefault : !resultIfNullOrDefault;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
