/*
 * Restricts a TextBox to numeric input by rewriting its text on every change. When attached, it
 * clears any validation error on the Text binding. It then keeps only the allowed characters and
 * moves the caret back by the number removed. NumberType decides whether decimal separators are
 * kept.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Interactivity;
using MidaTra.ValidationRules;

namespace RalmeVia.Behaviours
{
    public class OnlyNumberTextBoxBehaviour : Behavior<TextBox>
    {
        private NumberValidationRule.NumberTypes _NumberType;
        public NumberValidationRule.NumberTypes NumberType
        {
            get { return _NumberType; }
            set { _NumberType = value; }
        }
        
        protected override void OnAttached()
        {

            base.OnAttached();
            this.AssociatedObject.TextChanged += (sender, e) =>
            {
                // Clears the binding's error so an earlier failed validation does not stay shown
                // while the text is rewritten.
                BindingExpression be = BindingOperations.GetBindingExpression((TextBox)sender,TextBox.TextProperty);
                if(be != null)
                    Validation.ClearInvalid(be);

                      string str = ((TextBox)sender).Text;

                int count = ((TextBox)sender).CaretIndex;


                        int removedCount = 0;
                        StringBuilder sn = new StringBuilder();
                        for (int i = 0; i < str.Length; i++)
                        {
                    char c = str[i];

                            // Allows digits and a leading minus sign. '.' and ',' are allowed only
                            // when NumberType is Any. The minus check uses the index in the
                            // original text.
                            if ((char.IsNumber(c)) || (c == '-' && i == 0) || (NumberType == NumberValidationRule.NumberTypes.Any && (c == '.' || c == ',')))
                            {
                                sn.Append(c);
                            }
                            else
                            {
                                removedCount++;
                            }
                        }

                   ((TextBox)sender).Text = sn.ToString();
                       ((TextBox)sender).CaretIndex = Math.Max(0, count - removedCount);
            };
        }

    }

}
