using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls;
using MidaTra;
using MidaTra.ValidationRules;
using RalmeVia.Behaviours;
using ValriRix;

namespace RalmeVia
{
    /// <summary>
    /// Interaction/Binding logic for ucUnitTextbox.xaml
    /// </summary>
    public partial class ucUnitTextbox : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string PropertyName)
        {
            /// <summary>
            /// Called when the property value changes.
            /// </summary>
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
        }

        // Standard properties (identical to TextBox):
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        "Text", typeof(string), typeof(ucUnitTextbox), new PropertyMetadata(""));

        public static readonly DependencyProperty UnitProperty = DependencyProperty.Register(
        "Unit", typeof(string), typeof(ucUnitTextbox), new PropertyMetadata(""));

        public static readonly DependencyProperty IsMandatoryProperty = DependencyProperty.Register(
        "IsMandatory", typeof(bool), typeof(ucUnitTextbox), new PropertyMetadata(false));

        public static readonly DependencyProperty UnitPickerToolTipProperty = DependencyProperty.Register(
        "UnitPickerToolTip", typeof(object), typeof(ucUnitTextbox), new PropertyMetadata(RalmeVia.Properties.Resources.DEFAULT_UNITPICKER_TOOLTIP));

        // The kind of value the box holds, as the markup names it (029's fit-stock boxes: cctMatterScale); nothing reads it.
        public string ValueControlType { get; set; }

        // Need this to expose the TextChanged event:
        public event TextChangedEventHandler TextChanged;

        //The text, with all expressions solved (or not), depending on the EnableMathSolver and enabling the statement
        public string Text
        {
            get
            {
                // Only this getter solves the expression; the stored value keeps what the user
                // typed, which Expression returns unchanged.
                if (this.EnableMathSolver) return MathExpressionBehaviour.Solve((string)GetValue(TextProperty));
                else return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        //Regardless of the  EnableMathSolver and enabling the statement, just return the text as is
        public string Expression
        {
            get { return (string)GetValue(TextProperty); }
        }

        // Need this to expose the LostFocus event:
        public event RoutedEventHandler TextLostFocus;

        public string Unit
        {
            get
            {
                string s=(string)GetValue(ucUnitTextbox.UnitProperty);
                // A null unit reads as "", so unit comparisons in UpdateXmlModalValues never see
                // null.
                if (s == null) return "";
                else return s;
            }
            set
            {
                //validation will fire even if we set an empty value. Need to clear the error resulting from
                //this when another value is set.
                Binding binding = BindingOperations.GetBinding(txtText, TextBox.TextProperty);
                ((MeasureValidationRule)binding.ValidationRules[0]).Unit = value;
                // A blank unit still reaches the validation rule but is never stored, so the
                // picker keeps its previous unit.
                if (string.IsNullOrWhiteSpace(value)) return;
                SetValue(ucUnitTextbox.UnitProperty, value);
            }
        }

        public bool IsMandatory
        {
            get {return (bool)GetValue(ucUnitTextbox.IsMandatoryProperty);}
            set 
            {
                // This assumes the measure rule is the first rule on the text binding. The rule
                // keeps its own copy of IsMandatory, so both must be set together.
                Binding binding = BindingOperations.GetBinding(txtText, TextBox.TextProperty);
                ((MeasureValidationRule)binding.ValidationRules[0]).IsMandatory = value;
                SetValue(ucUnitTextbox.IsMandatoryProperty, value);
            }
        }

        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(ucUnitTextbox.TextAlignmentProperty); }
            set { SetValue(ucUnitTextbox.TextAlignmentProperty, value); }
        }

        public int MaxLength
        {
            get { return txtText.MaxLength; }
            set { txtText.MaxLength = value; }
        }


        public object UnitPickerToolTip
        {
            get { return GetValue(ucUnitTextbox.UnitPickerToolTipProperty); }
            set { SetValue(ucUnitTextbox.UnitPickerToolTipProperty, value); }
        }

        public string XmlModalValues
        {
            get { return (string)GetValue(ucUnitTextbox.XmlModalValuesProperty); }
            set { SetValue(ucUnitTextbox.XmlModalValuesProperty, value); }
        }

        public int MaxModalValues
        {
            get { return (int)GetValue(ucUnitTextbox.MaxModalValuesProperty); }
            set { SetValue(ucUnitTextbox.MaxModalValuesProperty, value); }
        }

        /// <summary>
        /// This is read in uc_Loaded to attach the solver behaviour, so it must be set before
        /// Loaded. The Text getter reads it on every call.
        /// </summary>
        public bool EnableMathSolver
        { get; set; }

        private bool _usingModalValues = false;

        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(ucUnitTextbox), new PropertyMetadata(TextAlignment.Right));

        public static readonly DependencyProperty XmlModalValuesProperty = DependencyProperty.Register("XmlModalValues", typeof(string), typeof(ucUnitTextbox), new PropertyMetadata(""));

        /// <summary>
        /// By default, ten remembered values are kept before the oldest is dropped.
        /// </summary>
        public static readonly DependencyProperty MaxModalValuesProperty = DependencyProperty.Register("MaxModalValues", typeof(int), typeof(ucUnitTextbox), new PropertyMetadata(10));

        public ucUnitTextbox()
        {
            this.InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The designer has no native library or remembered values to work with.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this)) return;

            UiUtilsInterop.ToObtavexDouble("0"); //to see if wmt.dll was loaded later, see qh 13958

            //prepare to use modal values if the list is not empty
            _usingModalValues = (!string.IsNullOrEmpty(this.XmlModalValues));
            // The mode is chosen once, here. Setting XmlModalValues later does not switch between
            // the combo and the text box.
            cmbModalValues.Visibility = _usingModalValues ? Visibility.Visible : Visibility.Collapsed;
            if (_usingModalValues)
            {
                //we want to sort by size, let's make a shallow copy and sort only 
                List<UnitTextBoxModalItem> copy = new List<UnitTextBoxModalItem>(this.listModalValues);
                // Compare ignores its instance, so any item can act as the comparer. Only the copy
                // is sorted, because listModalValues must stay oldest first for RemoveAt(0) and
                // Last() to work.
                copy.Sort(this.listModalValues[0]);
                cmbModalValues.ItemsSource = copy;
                // Hidden rather than Collapsed, so the text box keeps its layout space and its
                // binding with validation stays active.
                txtText.Visibility = System.Windows.Visibility.Hidden;
            }
            // XAML sets dependency properties through SetValue and skips the CLR setter, so the
            // rule is synced here instead.
            Binding binding = BindingOperations.GetBinding(txtText, TextBox.TextProperty);
            ((MeasureValidationRule)binding.ValidationRules[0]).IsMandatory = (bool)GetValue(ucUnitTextbox.IsMandatoryProperty);

            //make sure we capte any properties being set via XAML (to catch the later failures to parse our values in our rich text boxes) 
            if (_usingModalValues)
            {
                var dpd = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(TextProperty, typeof(ucUnitTextbox));
                // Picking an item makes the editable combo write the item's ToString, description
                // plus unit, into Text. For an item with Description "12" and Unit "mm", "12mm" is
                // replaced here by "12".
                _modalTextHandler = (sender, e) =>
                {
                    if (_LastModalItemSelected != null && _HandleCmbModalText)
                    {
                        // The flag is cleared before Text is reassigned, because the assignment
                        // raises this handler again.
                        _HandleCmbModalText = false;
                        this.Text = _LastModalItemSelected.Description; //make sure this is set
                    }
                };
                dpd.AddValueChanged(this, _modalTextHandler);
                this.Unloaded += (s, args) => dpd.RemoveValueChanged(this, _modalTextHandler);
            }
        }
        private EventHandler _modalTextHandler = null;
        private List<UnitTextBoxModalItem> _listModalValues = null;
        private List<UnitTextBoxModalItem> listModalValues
        {
            get
            {
                // The list is parsed once and cached. Later writes to XmlModalValues, including
                // those from UpdateXmlModalValues, are not parsed again.
                if (_listModalValues == null)
                {
                    if (!string.IsNullOrEmpty(this.XmlModalValues))
                        _listModalValues = ValriRix.ExtensionMethods.GetObjectXml<List<UnitTextBoxModalItem>>(this.XmlModalValues);
                    else
                        _listModalValues = new List<UnitTextBoxModalItem>();
                }
                return _listModalValues;
            }
        }

        /// <summary>
        /// Returns the content of the text box converted into a valid Measure object (i.e. WMTObject.Measure)
        /// </summary>
        /// <returns></returns>
        public Measure GetMeasure()
        {

            // Text is the solved value when the math solver is enabled.
            return new Measure()
            {
                Description = this.Text,
                Unit = this.Unit
            };
        }

        /// <summary>
        /// Forces an error on the object
        /// </summary>
        /// <param name="ErrorMessage"></param>
        public void ForceError(string ErrorMessage)
        {
            Binding binding = BindingOperations.GetBinding(txtText, TextBox.TextProperty);
            BindingExpressionBase be = BindingOperations.GetBindingExpressionBase(txtText, TextBox.TextProperty);
            MeasureValidationRule rule = (MeasureValidationRule)binding.ValidationRules[0];
            ValidationError exccolour = new ValidationError(rule, binding, ErrorMessage, null);
            // The error stays until ClearInvalid runs or the binding validates again.
            Validation.MarkInvalid(be, exccolour);
        }

        public void ClearInvalid()
        {
            BindingExpressionBase be = BindingOperations.GetBindingExpressionBase(txtText, TextBox.TextProperty);
            Validation.ClearInvalid(be);
        }

        private void txtText_LostFocus(object sender, RoutedEventArgs e)
        {
            //if user enter the unit in the input box
            string str_unit = DimensionUnitsHandler.GetInterfaceUnit(txtText.Text);
            if (!string.IsNullOrWhiteSpace(str_unit))
            {
                // The unit is set before the text is rewritten, so validating the stripped text
                // uses the new unit.
                this.Unit = str_unit;
                txtText.Text = DimensionUnitsHandler.GetValueString(txtText.Text);
            }

            if (this.TextLostFocus != null)
                this.TextLostFocus(this, e);
        }

        private void txtText_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only user edits are forwarded. Changes made through the binding, Reset or
            // SetLastModalValue while unfocused raise nothing.
            if (txtText.IsFocused || cmbModalValues.IsKeyboardFocusWithin)
            {
                if (this.TextChanged != null)
                    this.TextChanged(this, e);
            }
        }

        /// <summary>
        /// Reset the value of the unit textbox
        /// This method required to update ucUnitTextbox after new unit definition on setup dialog
        /// </summary>
        /// <param name="unit">definde unit</param>
        public void Reset(string unit)
        {
            txtText.Text = "";
            this.Unit = unit;
        }

        private void txtText_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Deferred so the mouse click that gave focus does not replace the selection with a
            // caret.
            txtText.Dispatcher.BeginInvoke(new Action(() =>
            {
                txtText.SelectAll();
            }));
        }

        private void uc_Loaded(object sender, RoutedEventArgs e)
        {
            if (EnableMathSolver)
            {
                MathExpressionBehaviour mathbehaviour = new MathExpressionBehaviour();
                mathbehaviour.Attach(this.txtText);
            }

            cmbUnits.ItemsSource = DimensionUnitsHandler.GetDistinctInterfaceUnits();

            if (_modalTextHandler != null)
            {
                var dpd = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(TextProperty, typeof(ucUnitTextbox));
                dpd.RemoveValueChanged(this, _modalTextHandler);
                dpd.AddValueChanged(this, _modalTextHandler);
            }
        }

        /// <summary>
        /// Handlers receive the unit combo as sender and null event args, so they must accept a
        /// null e.
        /// </summary>
        private void cmbUnits_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // call when list value changed
            if (this.TextChanged != null)
                this.TextChanged(sender, null);
        }

        private bool _HandleCmbModalText = false;
        private UnitTextBoxModalItem _LastModalItemSelected = null;
        private void cmbModalValues_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //called when user clicks on a modal value or focus is on control for Ctrl+Z
            if (e.AddedItems.Count == 0) return;
            // The unit is applied now. The description is applied by the value-changed handler
            // once the combo writes its text.
            this.Unit = ((UnitTextBoxModalItem)e.AddedItems[0]).Unit;
            _LastModalItemSelected = (UnitTextBoxModalItem)e.AddedItems[0];
            _HandleCmbModalText = true;
        }

        /// <summary>
        /// Saves the text and unit of this control as a modal value in the serializable Xml of this control
        /// (no action taken if text is empty or null)
        /// </summary>
        public void UpdateXmlModalValues()
        {
            string xml = this.XmlModalValues;
            if (!string.IsNullOrEmpty(this.Text))
            {
                //if the value / unit are already there - don't add
                if (listModalValues.Where(item => item.Description.ToLower() == this.Text.ToLower() && item.Unit == this.Unit).FirstOrDefault() == null)
                    this.listModalValues.Add(new UnitTextBoxModalItem()
                    {
                        Description = this.Text,
                        Unit = this.Unit
                    });
                else 
                { //we need the values updated (i.e. case change, and we want to show the original value...)
                    // A match ignores case on the description but needs the exact unit. The old
                    // entry is removed and re-added last, so it becomes the newest and shows the
                    // latest casing.
                    _listModalValues = new List<UnitTextBoxModalItem>(this.listModalValues.Where(item => item.Description.ToLower() != this.Text.ToLower() || item.Unit != this.Unit));
                    _listModalValues.Add(new UnitTextBoxModalItem()
                    {
                        Description = this.Text,
                        Unit = this.Unit
                    });
                }

                // The list is oldest first. Only one entry goes per call, so with a cap of 10 the
                // eleventh save drops the first.
                if (this.listModalValues.Count > this.MaxModalValues)
                    this.listModalValues.RemoveAt(0);
                // The field is filled by the listModalValues access above.
                xml = _listModalValues.GetXml(false);
            }

            this.XmlModalValues = xml;
        }

        public void SetLastModalValue()
        {
            if (this.listModalValues.Count > 0)
            {
                // The last item is the most recently saved value.
                this.Text = this.listModalValues.Last().Description;
                this.Unit = this.listModalValues.Last().Unit;
            }
        }
    }
}
