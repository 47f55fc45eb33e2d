using System;
using System.Windows.Controls;
using System.Windows;
using MidaTra.Properties;
using System.Windows.Data;

namespace MidaTra.ValidationRules
{
    /// <summary>
    /// Validates that the string is mandatory if asked so.
    /// </summary>
    public class TextValidationRule : ValidationRule
    {
        #region Properties
        /// <summary>
        /// True if we mandate a value to be present, false otherwise
        /// </summary>
        public bool IsMandatory
        {
            get { return _IsMandatory; }
            set { _IsMandatory = value; }
        }
        /// <summary>
        /// A rule declared without setting IsMandatory rejects empty text.
        /// </summary>
        private bool _IsMandatory = true;   //Mandatory by default

        /// <summary>
        /// Message shown when we generate an error
        /// </summary>
        public string MessageIfMandatoryErrorOccurs
        {
            get { return _MessageIfMandatoryErrorOccurs; }
            set { _MessageIfMandatoryErrorOccurs = value; }
        }
        private string _MessageIfMandatoryErrorOccurs = Resources.MANDATORYERROR_DEFAULTMESSAGE;   //Default message
        /// <summary>
        /// Set by ForceError and kept until ClearForcedError empties it. Validate checks it only
        /// after the mandatory check passes.
        /// </summary>
        internal string _ForcedErrorMessage = "";
        #endregion

        #region Methods
        /// <summary>
        /// Forces an error on a given field (which contains this validation rule)
        /// </summary>
        /// <param name="ErrorMessage">Error message to be forced</param>
        /// <param name="DepObj">Dependency object to be flagged</param>
        /// <param name="DepProp">Overlying dependency property to the error message</param>
        public static void ForceError(string ErrorMessage, DependencyObject DepObj, DependencyProperty DepProp)
        {
            // The property must carry a Binding. Otherwise bnd is null and the loop throws.
            Binding bnd = BindingOperations.GetBinding(DepObj, DepProp);
            // Every TextValidationRule on the binding gets the message, including derived rules.
            // Nothing is re-validated here, so the error shows at the next validation.
            foreach (var oValidation in bnd.ValidationRules)
            {
                if (oValidation is TextValidationRule)
                    ((TextValidationRule)oValidation)._ForcedErrorMessage = ErrorMessage;
            }
        }//--------------------------------------------------------------------------------

        /// <summary>
        /// Clears a forced error, of there were any
        /// </summary>
        /// <param name="DepObj">Dependency object to be flagged</param>
        /// <param name="DepProp">Overlying dependency property to the error message</param>
        public static void ClearForcedError(DependencyObject DepObj, DependencyProperty DepProp)
        {
            Binding bnd = BindingOperations.GetBinding(DepObj, DepProp);
            // Fetched before the flags are cleared, so the same expression can be reset and re-run
            // below.
            BindingExpressionBase bex = BindingOperations.GetBindingExpressionBase(DepObj, DepProp);
            foreach (var oValidation in bnd.ValidationRules)
            {
                if (oValidation is TextValidationRule)
                    ((TextValidationRule)oValidation)._ForcedErrorMessage = "";
            }
            // The messages are cleared first, so the re-validation done by UpdateSource no longer
            // sees the forced error and only real errors come back.
            Validation.ClearInvalid(bex);
            bex.UpdateSource();
        }//--------------------------------------------------------------------------------
        #endregion


        /// <summary>
        /// Overrides the validate method in order to verify mandatory content of the textbox
        /// </summary>
        /// <param name="value">Value to be validated</param>
        /// <param name="cultureInfo">Information used for localization purpose</param>
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {   //We do the mandatory validation first
            if (IsMandatory)
            {
                // Whitespace-only text counts as empty. A non-null value that is not a string
                // always passes this check.
                if (value == null || (value is string && string.IsNullOrEmpty(((string)value).Trim())))
                    return new ValidationResult(false, MessageIfMandatoryErrorOccurs);
            }

            // A forced error fails even valid content until it is cleared.
            if (!string.IsNullOrEmpty(_ForcedErrorMessage))
                return new ValidationResult(false, _ForcedErrorMessage);

            return new ValidationResult(true, null);
        }//--------------------------------------------------------------------------------
    }//--------------------------------------------------------------------------------
}
