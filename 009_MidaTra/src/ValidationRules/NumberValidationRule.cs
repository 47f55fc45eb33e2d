/*
 * Validates text input as a number. After the base text validation passes, an empty string is
 * accepted when the field is not mandatory. Otherwise the value must parse as the selected number
 * type and then fall within the optional MinValue and MaxValue bounds. The first failing check
 * returns its resource message, and bounds are inclusive, so a value equal to a bound passes.
 */
using System;
using System.Windows.Controls;
using System.Globalization;

namespace MidaTra.ValidationRules
{
    public class NumberValidationRule : TextValidationRule
    {
        private Double? _MaxValue = null;
        private Double? _MinValue = null;
        private NumberTypes _NumberType;

        /// <summary>
        /// Any has the same underlying value as Double, so choosing Any runs the Double check. An
        /// unset NumberType defaults to Integer, the zero value.
        /// </summary>
        public enum NumberTypes
        {
            Integer,
            Double,
            Any = Double
        }

        public NumberTypes NumberType
        {
            get
            {
                return _NumberType;
            }
            set
            {
                _NumberType = value;
            }
        }

        public Double? MaxValue
        {
            get
            {
                return _MaxValue;
            }
            set
            {
                _MaxValue = value;
            }
        }

        public Double? MinValue
        {
            get
            {
                return _MinValue;
            }
            set
            {
                _MinValue = value;
            }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            //Valida que el dato no sea nulo
            ValidationResult _validationResult = base.Validate(value, cultureInfo);
            // A failure from the base rule is returned as is, before any numeric check runs.
            if (_validationResult.IsValid == false)
                return _validationResult;

            //Valida que si el valor es igual a vacio y no es obligatorio no continue con la validacion siguiente
            if ((value is String) && ((String)value == String.Empty & this.IsMandatory == false))
                return new ValidationResult(true, null);

            //Valida que el valor ingresado sea numerico de acuerdo al tipo de parametro ingresado
            long _LongValue = 0;

            if (value != null)
            {
                switch (_NumberType)
                {
                    // Int64.TryParse rejects decimals, so "3.5" fails here. A non-string value
                    // makes the cast throw, and the catch turns that into the same integer
                    // message.
                    case NumberTypes.Integer:
                        {
                            try
                            {
                                _LongValue = 0;
                                if (!Int64.TryParse((String)value, out _LongValue))
                                    return new ValidationResult(false, Properties.Resources.MESSAGE_INVALIDNUMBER_INTEGER);
                            }
                            catch
                            {
                                return new ValidationResult(false, Properties.Resources.MESSAGE_INVALIDNUMBER_INTEGER);
                            }
                            break;
                        }
                    case NumberTypes.Double:
                        {
                            try
                            {
                                // The conversion result is discarded; only whether it throws
                                // matters here.
                                Convert.ToDouble(value);
                            }

                            catch (Exception)
                            {
                                return new ValidationResult(false, Properties.Resources.MESSAGE_INVALIDNUMBER_DOUBLE);
                            }
                            break;
                        }
                }
            }

            //Valida que el valor ingresado no sea superior al indicdo en el maximo
            Double _CurrentValue = Convert.ToDouble(value);
            if (this._MaxValue.HasValue)
            {
                if (_CurrentValue > this._MaxValue)
                    return new ValidationResult(false, String.Format(Properties.Resources.MESSAGE_INVALIDNUMBER_MAXRANGE, _MaxValue.ToString()));
            }

            //Valida que el valor ingresado no sea inferior al indicado en el mínimo
            if (this._MinValue.HasValue)
            {
                if (_CurrentValue < this._MinValue)
                    return new ValidationResult(false, String.Format(Properties.Resources.MESSAGE_INVALIDNUMBER_MINRANGE, _MinValue.ToString()));
            }

            return new ValidationResult(true, null);
        }


    }
}
