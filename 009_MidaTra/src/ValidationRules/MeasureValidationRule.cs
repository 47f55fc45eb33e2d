using System.Windows.Controls;
using System.Windows;
using MidaTra.Properties;
using ValriRix;

namespace MidaTra.ValidationRules
{
    /// <summary>
    /// Validates that the string is mandatory if asked so.
    /// </summary>
    public class MeasureValidationRule : TextValidationRule
    {
        #region Properties
        /// <summary>
        /// Message shown when we generate an error
        /// </summary>
        public string MessageIfInvalidMeasureOccurs
        {
            get { return _MessageIfInvalidMeasureOccurs; }
            set { _MessageIfInvalidMeasureOccurs = value; }
        }
        private string _MessageIfInvalidMeasureOccurs = "";   //Default message

        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }//--------------------------------------------------------------------------------
        /// <summary>
        /// Passed to DimensionUnitsHandler along with the text. Empty by default.
        /// </summary>
        private string _Unit = "";


        /// <summary>
        /// Overrides the validate method in order to verify mandatory content of the textbox
        /// </summary>
        /// <param name="value">Value to be validated</param>
        /// <param name="cultureInfo">Information used for localization purpose</param>
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {   //We do the mandatory validation first
            // Mandatory and forced errors are reported first, each with its own message.
            ValidationResult oValResult = base.Validate(value, cultureInfo);
            if (!oValResult.IsValid)
                return oValResult;
            else
            {
                // Any non-null value goes on to conversion. When the rule is not mandatory, null
                // passes.
                if (value != null || (value is string && !string.IsNullOrEmpty((string)value)))
                {
                    try
                    {
                        // The converted value is discarded. Only whether the call throws matters.
                        DimensionUnitsHandler.EvalDimensionToMillimetres((string)value, Unit);
                    }
                    catch
                    {
                        // Any exception marks the value invalid, including the cast failing on a
                        // value that is not a string.
                        return new ValidationResult(false, MessageIfInvalidMeasureOccurs);
                    }
                }
            }
            

            return new ValidationResult(true, null);
        }//--------------------------------------------------------------------------------
        #endregion
    }//--------------------------------------------------------------------------------
}
