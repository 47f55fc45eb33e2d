/*
 * Defines two attached Brush properties that XAML styles and templates can set and read on
 * controls, here an arrow colour and a mouse-over background. Each property defaults to black and
 * is flagged AffectsRender, so a new value triggers a redraw. The static Get and Set pairs wrap
 * GetValue and SetValue so the XAML parser and designer recognise the attached properties.
 */
using System.Windows;
using System.Windows.Media;

namespace RalmeVia
{
    public class CustomOptions
    {
        /// <summary>
        /// The default black brush is created once in the metadata, so it is shared by every
        /// element without a local value. AffectsRender invalidates rendering whenever the brush
        /// changes.
        /// </summary>
        public static readonly DependencyProperty ArrowColorProperty =
         DependencyProperty.RegisterAttached("ArrowColor", typeof(Brush), typeof(CustomOptions),
             new FrameworkPropertyMetadata(new SolidColorBrush(Colors.Black), FrameworkPropertyMetadataOptions.AffectsRender));
        public static void SetArrowColor(System.Windows.Controls.ComboBox element, Brush value)
        {
            element.SetValue(ArrowColorProperty, value);
        }
        /// <summary>
        /// Limits where the designer offers this property to ComboBox elements.
        /// </summary>
        [System.Windows.AttachedPropertyBrowsableForType(typeof(System.Windows.Controls.ComboBox))]
        public static Brush GetArrowColor(System.Windows.Controls.ComboBox element)
        {
            return (Brush)element.GetValue(ArrowColorProperty);
        }

        public static readonly DependencyProperty MouseOverBackgroundColorProperty =
            DependencyProperty.RegisterAttached("MouseOverBackgroundColor", typeof(Brush), typeof(CustomOptions),
                new FrameworkPropertyMetadata(new SolidColorBrush(Colors.Black), FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// The accessors accept any FrameworkElement, although the designer attribute below
        /// advertises the property only for ComboBox.
        /// </summary>
        public static void SetMouseOverBackgroundColor(FrameworkElement element, Brush value)
        {
            element.SetValue(MouseOverBackgroundColorProperty, value);
        }
        [System.Windows.AttachedPropertyBrowsableForType(typeof(System.Windows.Controls.ComboBox))]
        public static Brush GetMouseOverBackgroundColor(FrameworkElement element)
        {
            return (Brush)element.GetValue(MouseOverBackgroundColorProperty);
        }
    }
}
