using System;
using System.Collections.Generic;
using System.Windows.Data;

namespace MidaTra.BindingConverters.Materials
{
    /// <summary>
    /// The purpose of this converter is to do bind the hardness value to its description for UI purposes
    /// </summary>
    public class HardnessConverter: IValueConverter
    {
        /// <summary>
        /// Built once for each converter instance, when the converter is created.
        /// </summary>
        public Dictionary<MaterialHardness, string> dctHardnesses = MidaTra.Material.GetDictionaryMaterialHardness();
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or any value that is not a MaterialHardness gives null rather than an error.
            if (value == null || !(value is MaterialHardness))
                return null;
            // A hardness missing from the dictionary throws KeyNotFoundException.
            return dctHardnesses[(MaterialHardness)value];
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only, so this must not be used on a TwoWay binding.
            throw new NotImplementedException();
        }
    }
}
