using System;
using System.Collections.Generic;
using System.Windows.Data;
using MidaTra.Inserts;

namespace MidaTra.BindingConverters.Inserts
{
    /// <summary>
    /// Convertir un enumerable InsertType a un string en forma textual legible al usuario. 
    /// </summary>
    public class TypeConverter : IValueConverter
    {
        /// <summary>
        /// Built once per converter instance from the insert catalogue.
        /// </summary>
        public Dictionary<InsertType, string> dctTypes =
        MidaTra.Inserts.Insert.GetDictionaryInsertType();

        /// <summary>
        /// Convierte un InsertType a su valor textual
        /// </summary>
        /// <param name="value">El InsertType a convertir</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // Revisamos que no sea vacío o NULO
            if (value == null || !(value is InsertType))
            {
                // Any value that is not an InsertType becomes null, so the bound control shows
                // nothing.
                return null;
            }

            // An InsertType missing from the dictionary throws KeyNotFoundException.
            return dctTypes[(InsertType)value];
        }

        /// <summary>
        /// One-way only: a two-way binding that writes back ends here and throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Esta función no se necesita, pero la incluimos para que no marque error
            throw new NotImplementedException();
        }
    }
}
