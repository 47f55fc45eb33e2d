/*
 * Evaluates arithmetic typed into a text box. On each text change the behaviour hands the text to
 * Solve, which runs a recursive-descent Parser over it and puts the result in the tooltip. The
 * Parser keeps one read position that Sum, Product, Factor and Accept all advance, skipping
 * whitespace before each token. Precedence comes from how those calls nest, and operators of the
 * same level fold left to right. Text that can't be fully parsed, or that comes to NaN or
 * infinity, is left as it is.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace RalmeVia.Behaviours
{
    /// <summary>
    /// Lets a text box take a simple arithmetic expression (+ - * /, brackets) for a number:
    /// while attached, the box's tooltip shows what the expression comes to, and Solve gives
    /// the result for the text.
    /// </summary>
    public class MathExpressionBehaviour : Behavior<TextBox>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            // Unsubscribed in OnDetaching, so a detached behaviour no longer writes the box's
            // tooltip.
            AssociatedObject.TextChanged += AssociatedObject_TextChanged;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.TextChanged -= AssociatedObject_TextChanged;
            base.OnDetaching();
        }

        private void AssociatedObject_TextChanged(object sender, TextChangedEventArgs e)
        {
            string text = AssociatedObject.Text;
            string solved = Solve(text);
            // A tooltip appears only when the result differs from the text: "2+3*4" shows "= 14",
            // while "14" or unparseable text clears it.
            AssociatedObject.ToolTip = solved != text ? "= " + solved : null;
        }

        /// <summary>
        /// The value of the expression in the current culture's format, or the text unchanged
        /// when it is empty, a plain number, or not an expression that can be worked out.
        /// </summary>
        public static string Solve(string expression)
        {
            // Text without any operator or bracket can't be an expression, so it is returned
            // without parsing.
            if (string.IsNullOrWhiteSpace(expression) || expression.IndexOfAny(new[] { '+', '-', '*', '/', '(', ')' }) < 0)
                return expression;
            try
            {
                Parser parser = new Parser(expression);
                double value = parser.Sum();
                // Leftover input rejects the whole text: "2+3x" parses to 5 but stops at "x", and
                // "1/0" gives infinity, so both return the text unchanged.
                if (!parser.AtEnd || double.IsNaN(value) || double.IsInfinity(value)) return expression;
                return value.ToString(CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                // Raised by a missing ")" or by double.Parse on an empty or malformed number, such
                // as the empty operand in "2+" or a number with two decimal separators.
                return expression;
            }
        }

        /// <summary>Recursive descent over sum := product (('+'|'-') product)*,
        /// product := factor (('*'|'/') factor)*, factor := ['-'|'+'] (number | '(' sum ')').</summary>
        private class Parser
        {
            private readonly string _Text;
            private int _Pos;

            public Parser(string text)
            {
                _Text = text;
            }

            public bool AtEnd
            {
                get { SkipSpaces(); return _Pos == _Text.Length; }
            }

            public double Sum()
            {
                double value = Product();
                while (true)
                {
                    if (Accept('+')) value += Product();
                    else if (Accept('-')) value -= Product();
                    else return value;
                }
            }

            private double Product()
            {
                double value = Factor();
                while (true)
                {
                    if (Accept('*')) value *= Factor();
                    else if (Accept('/')) value /= Factor();
                    else return value;
                }
            }

            private double Factor()
            {
                // Unary signs recurse, so "--2" is 2 and "-(1+2)" is -3.
                if (Accept('-')) return -Factor();
                if (Accept('+')) return Factor();
                if (Accept('('))
                {
                    double value = Sum();
                    if (!Accept(')')) throw new FormatException();
                    return value;
                }
                SkipSpaces();
                int start = _Pos;
                string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                // Takes digits and any character of the culture's decimal separator. Because the
                // parse allows only a decimal point, signs, exponents and group separators are not
                // part of a number.
                while (_Pos < _Text.Length && (char.IsDigit(_Text[_Pos]) || separator.IndexOf(_Text[_Pos]) >= 0))
                    _Pos++;
                return double.Parse(_Text.Substring(start, _Pos - start), NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture);
            }

            private bool Accept(char c)
            {
                SkipSpaces();
                if (_Pos < _Text.Length && _Text[_Pos] == c)
                {
                    _Pos++;
                    return true;
                }
                return false;
            }

            private void SkipSpaces()
            {
                while (_Pos < _Text.Length && char.IsWhiteSpace(_Text[_Pos])) _Pos++;
            }
        }
    }
}
