using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Net.NetworkInformation;
using System.Management;
using System.Security.Principal;
using System.Windows.Threading;

namespace ValriRix
{
    public class UnitType
    {
        private string _Name = "";
        private string _Unit = "";
        private short _ECUnit = 0;
        private double _UnitConvertValue = 0;
        private string _InterfaceUnit = "";
        private bool _IsDefaultOption = false;

        /// <summary>
        /// Gets or Sets the Unit Name
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Unit (mm, m, in, etc)
        /// </summary>
        public string Unit
        {
            get
            {
                return _Unit;
            }
            set
            {
                _Unit = value;
            }
        }

        /// <summary>
        /// Gets or Sets the ECUnit - Values: (0 = IN, 1 = MM).
        /// </summary>
        public short ECUnit
        {
            get
            {
                return _ECUnit;
            }
            set
            {
                _ECUnit = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Value to convert from 1 unit to MM.
        /// </summary>
        public double UnitConvertValue
        {
            get
            {
                return _UnitConvertValue;
            }
            set
            {
                _UnitConvertValue = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Unit string to be used on interface.
        /// </summary>
        public string InterfaceUnit
        {
            get
            {
                return _InterfaceUnit;
            }
            set
            {
                _InterfaceUnit = value;
            }
        }

        /// <summary>
        /// True if this unit is a Default Option.
        /// </summary>
        public bool IsDefaultOption
        {
            get
            {
                return _IsDefaultOption;
            }
            set
            {
                _IsDefaultOption = value;
            }
        }
    }

    /// <summary>
    /// A class for handling dimensions(all dimensions are assumed to be in millimetres when it comes to calclations).
    /// </summary>
    public class DimensionUnitsHandler
    {
        /// <summary>
        /// List of units handled.
        /// </summary>
        private static List<UnitType> lstUnits = new List<UnitType> {
            new UnitType { Name = Properties.Resources.DIMENSION_MILLIMETRE_UNIT_NAME, Unit = "mm", UnitConvertValue = 1, ECUnit = 1, InterfaceUnit = "mm", IsDefaultOption = true },
            new UnitType { Name = Properties.Resources.DIMENSION_CENTIMETRE_UNIT_NAME, Unit = "cm", ECUnit = 1, UnitConvertValue = 10, InterfaceUnit = "cm", IsDefaultOption = true },
            new UnitType { Name = Properties.Resources.DIMENSION_METRE_UNIT_NAME, Unit = "m", ECUnit = 1, UnitConvertValue = 1000, InterfaceUnit = "m", IsDefaultOption = true },

            new UnitType { Name = Properties.Resources.DIMENSION_INCH_UNIT_NAME, Unit = "in", ECUnit = 0, UnitConvertValue = 25.4, InterfaceUnit = "in", IsDefaultOption = true },
            new UnitType { Name = Properties.Resources.DIMENSION_INCH_UNIT_NAME, Unit = "inch", ECUnit = 0, UnitConvertValue = 25.4, InterfaceUnit = "in" },
            new UnitType { Name = Properties.Resources.DIMENSION_INCH_UNIT_NAME, Unit = "inches",  ECUnit = 0, UnitConvertValue = 25.4, InterfaceUnit = "in" },
            new UnitType { Name = Properties.Resources.DIMENSION_INCH_UNIT_NAME, Unit = "''",  ECUnit = 0, UnitConvertValue = 25.4, InterfaceUnit = "in" },
            new UnitType { Name = Properties.Resources.DIMENSION_INCH_UNIT_NAME, Unit = "\"",  ECUnit = 0, UnitConvertValue = 25.4, InterfaceUnit = "in" }
        };

        #region Original Functions
        /// <summary>
        /// Interpret the engineering dimension (specific for Obtavex applications).
        /// </summary>
        /// <param name="Dimension">Dimension</param>
        /// <param name="unit">provide a unit if needed</param>
        /// <returns></returns>
        public static double EvalDimensionToMillimetres(String Dimension, string unit = "")
        {
            // Blank input is 0; an explicit unit overrides whatever unit is written in the text.
            if (string.IsNullOrWhiteSpace(Dimension)) return 0;
            var value = DimensionUnitsHandler.GetDimensionValue(Dimension);
            string dimUnit = string.IsNullOrWhiteSpace(unit) ? DimensionUnitsHandler.GetDimensionUnit(Dimension) : unit;

            // Text with no unit is returned as-is, meaning it is taken as millimetres.
            if (string.IsNullOrWhiteSpace(dimUnit)) return value; //means that does not have a unit on the string.

            return DimensionUnitsHandler.ConvertDimensionToMillimetres(value, dimUnit);
        }

        public static double EvalMillimetreToUnit(double value, string unit)
        {
            // The match is exact and case-sensitive; an unknown unit yields 0, not the input
            // value.
            var u = lstUnits.Where(ut => ut.Unit == unit).FirstOrDefault();
            if (u == null) return 0;
            // UnitConvertValue gives millimetres per unit, so dividing turns mm into that unit:
            // 2540 mm to "in" is 100.
            return value / u.UnitConvertValue;
        }

        public static double EvalInchToUnit(double value, string unit)
        {
            // Inches become millimetres (times 25.4), then the target unit as in
            // EvalMillimetreToUnit: 1.5 in to "mm" is 38.1.
            var u = lstUnits.Where(ut => ut.Unit == unit).FirstOrDefault();
            if (u == null) return 0;
            return value * 25.4 / u.UnitConvertValue;
        }

        /// <summary>
        /// Converts a double (DimensionValue) passed and a string (DimensionUnit) passed of a value into a dimension in milimetres.
        /// </summary>
        /// <param name="DimensionValue"></param>
        /// <param name="DimensionUnit"></param>
        /// <returns></returns>
        private static double ConvertDimensionToMillimetres(double DimensionValue, String DimensionUnit)
        {
            // A zero value short-circuits to 0 without looking up the unit.
            if (DimensionValue == 0 || string.IsNullOrWhiteSpace(DimensionUnit)) return 0;

            UnitType type = GetUnitType(DimensionUnit, true);

            // An unknown unit leaves the value unscaled instead of failing.
            if (type == null) return DimensionValue;
            return DimensionValue * type.UnitConvertValue;
        }

        /// <summary>
        /// Returns the UnitType data based in the string passed.
        /// </summary>
        /// <param name="Unit">The String Unit will is the comp</param>
        /// <param name="returnDefaultUnitIfEmptyUnit">Default result is true; means that if you don't pass a string unit it will returns the default unit.</param>
        /// <returns></returns>
        public static UnitType GetUnitType(string Unit, bool returnDefaultUnitIfEmptyUnit = true)
        {
            // An empty unit is resolved through the configured default unit, but only when
            // requested; otherwise the lookup runs and finds no match.
            if (string.IsNullOrEmpty(Unit))
                if (returnDefaultUnitIfEmptyUnit)
                    return GetUnitType(Configurations.DefaultUnit);

            // The match is case-sensitive, so "MM" is not recognised.
            return lstUnits.FirstOrDefault(ut => ut.Unit == Unit.Trim());

        }

        /// <summary>
        /// Returns a numerical value of a dimension as a double.
        /// </summary>
        /// <param name="Dimension"></param>
        /// <returns></returns>
        internal static double GetDimensionValue(String Dimension)
        {
            var dimValueText = GetValueString(Dimension);

            if (string.IsNullOrWhiteSpace(dimValueText)) return 0;
            return EvalValue(dimValueText);
        }

        /// <summary>
        /// Get the String from the dimension.
        /// </summary>
        /// <param name="Dimension"></param>
        /// <returns></returns>
        public static string GetValueString(String Dimension)
        {
            // Keeps digits, dots, hyphens, spaces and slashes, so "1 1/2in" becomes "1 1/2".
            return Regex.Replace(Dimension, @"[^0-9.\- /]", "");
        }

        /// <summary>
        /// Evaluates a String that will be used to get a double value.
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private static double EvalValue(String Value)
        {
            // Parts separated by spaces are added together, so "1 1/2" evaluates to 1.5.
            String[] words = Value.Trim().Split(' ');
            double value = 0;

            var result = 0d;
            try
            {
                foreach (String word in words)
                {
                    var temp = word;
                    // The current culture's decimal separator is the one counted here.
                    char DecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

                    // Every separator after the first is removed, so "1.2.3" becomes "1.23".
                    while (temp.Count(c => c == DecimalSeparator) > 1)
                        temp = temp.Remove(temp.IndexOf(DecimalSeparator, temp.IndexOf(DecimalSeparator) + 1), 1);

                    // A zero denominator makes the fraction count as zero instead of dividing by
                    // zero.
                    if (temp.Contains('/'))
                    {
                        //It is a fraction.
                        if (temp.Split('/')[1].ToDouble() == 0) value += 0;
                        else value += temp.Split('/')[0].ToDouble() / temp.Split('/')[1].ToDouble();
                    }
                    else
                        value += temp.ToDouble();
                }
                result = value;
            }
            catch { result = 0; }
            return result;
        }

        /// <summary>
        /// Function that get the Unit part from a dimension.
        /// </summary>
        /// <param name="Dimension"></param>
        /// <returns></returns>
        private static string GetDimensionUnit(String Dimension)
        {
            // The unit is whatever remains after removing digits, commas, dots, spaces and
            // slashes; a minus sign stays in it.
            return Regex.Replace(Dimension, @"[0-9,. /]", "");
        }

        /// <summary>
        /// Gets the Interface Unit from a dimension.
        /// </summary>
        /// <param name="Dimension"></param>
        /// <returns></returns>
        public static string GetInterfaceUnit(string Dimension)
        {
            string dimUnit = GetDimensionUnit(Dimension);

            UnitType type = GetUnitType(dimUnit, false);

            if (type == null) return "";
            return type.InterfaceUnit;
        }

        /// <summary>
        /// Returns a string array containing all distinct interface units for current units (i.e. if using mm,cm,m or in, inch, inches, '' and " not repeats).
        /// </summary>
        /// <returns></returns>
        public static string[] GetDistinctInterfaceUnits()
        {
            // Distinct collapses the inch aliases, leaving mm, cm, m and in.
            return lstUnits.Select(u => u.InterfaceUnit).Distinct().ToArray();
        }

        /// <summary>
        /// Get all the units considered default option.
        /// </summary>
        /// <returns>An array of Units that are considered default options.</returns>
        public static UnitType[] GetDefaultUnits()
        {
            return lstUnits.Where(u => u.IsDefaultOption).ToArray();
        }

        public static string HandleInterfaceDimension(string value, string unit)
        {
            if (string.IsNullOrWhiteSpace(value)) return "";

            value += unit;
            return value;
        }

        public static string GetUnitString(short unit)
        {
            switch (unit)
            {
                // These codes match ECUnit: 0 is inches and 1 is millimetres.
                case 0:
                    return "in";
                case 1:
                    return "mm";
                default:
                    return "";
            }
        }
        #endregion
    }
}
