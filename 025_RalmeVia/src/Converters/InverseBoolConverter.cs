/*
 * One-way binding converter that negates a boolean value; ConvertBack is not supported.
 */
using System;
using System.Windows.Data;
using System.Globalization;


namespace RalmeVia.Converters
{
    public class InverseBoolConverter : IValueConverter
    {
       
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value that is not a boolean, null included, converts to false instead of
            // throwing.
            if (!(value is Boolean))
                return false;

            return !((Boolean)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
