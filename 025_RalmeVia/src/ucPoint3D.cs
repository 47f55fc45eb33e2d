/*
 * Builds a row of three labelled text boxes whose text is bound to the control's own X, Y and Z
 * string properties, with a rule that each holds a double. Those properties bind two-way by
 * default, so a caller can bind them directly. When the DataContext becomes a Point3D, the control
 * binds them itself to its X_UI, Y_UI and Z_UI, and drops those bindings when the DataContext
 * stops being one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MidaTra.ValidationRules;
using ValriRix;

namespace RalmeVia
{
    /// <summary>
    /// Three number boxes for a point's X, Y and Z, as text. With a Point3D as DataContext they
    /// edit its X_UI, Y_UI and Z_UI; Validate checks that each holds a number.
    /// </summary>
    public class ucPoint3D : UserControl
    {
        /// <summary>
        /// Empty text by default, which is also what a property falls back to when its binding is
        /// cleared.
        /// </summary>
        public static readonly DependencyProperty XProperty = DependencyProperty.Register("X", typeof(string), typeof(ucPoint3D),
            new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty YProperty = DependencyProperty.Register("Y", typeof(string), typeof(ucPoint3D),
            new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty ZProperty = DependencyProperty.Register("Z", typeof(string), typeof(ucPoint3D),
            new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public ucPoint3D()
        {
            Grid grid = new Grid();
            AddCoordinate(grid, 0, Properties.Resources.POINT_X, XProperty);
            AddCoordinate(grid, 1, Properties.Resources.POINT_Y, YProperty);
            AddCoordinate(grid, 2, Properties.Resources.POINT_Z, ZProperty);
            Content = grid;
            DataContextChanged += ucPoint3D_DataContextChanged;
        }

        public string X
        {
            get { return (string)GetValue(XProperty); }
            set { SetValue(XProperty, value); }
        }

        public string Y
        {
            get { return (string)GetValue(YProperty); }
            set { SetValue(YProperty, value); }
        }

        public string Z
        {
            get { return (string)GetValue(ZProperty); }
            set { SetValue(ZProperty, value); }
        }

        /// <summary>True when X, Y and Z are numbers; the boxes that are not show their error.</summary>
        public bool Validate()
        {
            return Util.ValidateControls<TextBox>(this);
        }

        private void AddCoordinate(Grid grid, int column, string label, DependencyProperty property)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            TextBlock lbl = new TextBlock { Text = label, Margin = new Thickness(4, 0, 2, 0), VerticalAlignment = VerticalAlignment.Center };
            TextBox txt = new TextBox();
            // Bound to this control rather than the DataContext and updated on every keystroke.
            // The number check therefore runs as the user types, and a valid value reaches the
            // property and from there any binding on it.
            Binding binding = new Binding(property.Name) { Source = this, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            binding.ValidationRules.Add(new NumberValidationRule { NumberType = NumberValidationRule.NumberTypes.Double });
            txt.SetBinding(TextBox.TextProperty, binding);
            // Each coordinate takes two columns, an auto-width label then a star-width box: Z, at
            // column 2, uses columns 4 and 5.
            Grid.SetColumn(lbl, column * 2);
            Grid.SetColumn(txt, column * 2 + 1);
            grid.Children.Add(lbl);
            grid.Children.Add(txt);
        }

        private void ucPoint3D_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // These new bindings replace whatever was set before, including a caller's own
            // bindings on X, Y or Z.
            if (e.NewValue is Point3D)
            {
                SetBinding(XProperty, new Binding("X_UI"));
                SetBinding(YProperty, new Binding("Y_UI"));
                SetBinding(ZProperty, new Binding("Z_UI"));
            }
            else if (e.OldValue is Point3D)
            {
                // Cleared only when leaving a Point3D, so a caller's bindings survive other
                // DataContext changes.
                BindingOperations.ClearBinding(this, XProperty);
                BindingOperations.ClearBinding(this, YProperty);
                BindingOperations.ClearBinding(this, ZProperty);
            }
        }
    }
}
