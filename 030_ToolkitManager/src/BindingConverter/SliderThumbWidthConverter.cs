/*
 * Multi-value converter that returns a quarter of the first bound value, or an empty string when
 * no value array arrives; converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ToolkitManager.BindingConverter
{
    class SliderThumbWidthConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return "";
            }
            // The first value must be a boxed double or the unboxing cast throws; for example,
            // 200.0 gives 50.0.
            return (double)value[0] / 4;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
