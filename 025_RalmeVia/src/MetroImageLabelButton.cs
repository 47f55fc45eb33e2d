/*
 * A Button that carries an image source and a label as dependency properties for its template to
 * display. The static constructor sets the default style key to this type, so WPF looks up a style
 * keyed by MetroImageLabelButton instead of using the plain Button style.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace RalmeVia
{
    public class MetroImageLabelButton : Button
    {
        /// <summary>
        /// Changing either property invalidates the parent's measure and forces a re-render, since
        /// a new image or label can change the button's size.
        /// </summary>
        public static readonly DependencyProperty ButtonImageSourceProperty
            = DependencyProperty.Register("ButtonImageSource", typeof(ImageSource), typeof(MetroImageLabelButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty ButtonLabelProperty
            = DependencyProperty.Register("ButtonLabel", typeof(string), typeof(MetroImageLabelButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));


        public ImageSource ButtonImageSource
        {
            get { return (ImageSource)GetValue(ButtonImageSourceProperty); }
            set { SetValue(ButtonImageSourceProperty, value); }
        }

        public string ButtonLabel
        {
            get { return (string)GetValue(ButtonLabelProperty); }
            set { SetValue(ButtonLabelProperty, value); }
        }

        static MetroImageLabelButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MetroImageLabelButton), new FrameworkPropertyMetadata(typeof(MetroImageLabelButton)));
        }
    }
}
