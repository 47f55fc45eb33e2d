using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace RalmeVia
{
    /// <summary>
    /// Button whose colours, borders and label come from the properties below; the fallback brushes
    /// are set when the template is applied.
    /// </summary>
    public class MetroButton : Button
    {
        #region DependencyProperties
        /// <summary>
        /// Defaults to null. AffectsParentMeasure makes the parent re-measure when the label
        /// changes.
        /// </summary>
        public static readonly DependencyProperty ButtonLabelProperty = DependencyProperty.Register("ButtonLabel", typeof(string), typeof(MetroButton),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        // Du kan sätta ButtonLabel på din knapp i Xaml för att ändra texten på knappen.
        public static readonly DependencyProperty BackgroundOnMouseOverProperty = DependencyProperty.Register("BackgroundOnMouseOver", typeof(System.Windows.Media.Brush),
            typeof(MetroButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsParentMeasure));
        // Du kan sätta BackgroundOnMouseOver på din knapp i Xaml för att ändra Background-färgen på knappen när du hovrar med muspekaren över den. Standard är samma som Background.

        public static readonly DependencyProperty BackgroundIfFocusedProperty = DependencyProperty.Register("BackgroundIfFocused", typeof(System.Windows.Media.Brush),
            typeof(MetroButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsParentMeasure));
        // Du kan sätta BackgroundIfFocused på din knapp i Xaml för att ändra Background-färgen på knappen om du clickar på den. Standard är samma som Background.

        public static readonly DependencyProperty InnerBorderThicknessProperty = DependencyProperty.Register("InnerBorderThickness", typeof(Thickness), typeof(MetroButton),
            new FrameworkPropertyMetadata(new Thickness(2), FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsParentMeasure));
        // Du kan sätta InnerBorderThickness på din knapp i Xaml för att ändra hur bred den inre ramen på din knapp är. Standard är (2).

        public static readonly DependencyProperty OuterBorderThicknessProperty = DependencyProperty.Register("OuterBorderThickness", typeof(Thickness), typeof(MetroButton),
            new FrameworkPropertyMetadata(new Thickness(0), FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsParentMeasure));
        // Du kan sätta OuterBorderThickness på din knapp i Xaml för att ändra hur bred den yttre ramen på din knapp är. Standard är (0).

        public static readonly DependencyProperty OuterBorderBrushProperty = DependencyProperty.Register("OuterBorderBrush", typeof(System.Windows.Media.Brush),
            typeof(MetroButton), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsParentMeasure));
        // Du kan sätta OuterBorderBrush på din knapp i Xaml för att ändra färgen på den yttre ramen på din knapp.
        #endregion

        #region Accessors
        public string ButtonLabel
        {
            get { return (string)GetValue(ButtonLabelProperty); }
            set { SetValue(ButtonLabelProperty, value); }
        }

        public System.Windows.Media.Brush BackgroundIfFocused
        {
            get { return (System.Windows.Media.Brush)GetValue(BackgroundIfFocusedProperty); }
            set { SetValue(BackgroundIfFocusedProperty, value); }
        }

        public System.Windows.Media.Brush BackgroundOnMouseOver
        {
            get { return (System.Windows.Media.Brush)GetValue(BackgroundOnMouseOverProperty); }
            set { SetValue(BackgroundOnMouseOverProperty, value); }
        }

        public Thickness OuterBorderThickness
        {
            get { return (Thickness)GetValue(OuterBorderThicknessProperty); }
            set { SetValue(OuterBorderThicknessProperty, value); }
        }

        public Thickness InnerBorderThickness
        {
            get { return (Thickness)GetValue(InnerBorderThicknessProperty); }
            set { SetValue(InnerBorderThicknessProperty, value); }
        }

        public System.Windows.Media.Brush OuterBorderBrush
        {
            get { return (System.Windows.Media.Brush)GetValue(OuterBorderBrushProperty); }
            set { SetValue(OuterBorderBrushProperty, value); }
        }
        #endregion

        static MetroButton()
        {
            // Without this override WPF would look up the plain Button style instead of the
            // default style keyed to MetroButton.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MetroButton), new FrameworkPropertyMetadata(typeof(MetroButton)));
        }

        /// <summary>
        /// Call OnApplyTemplate in derived classes before you apply your own transformations.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // In the designer the fallbacks below are not set, so null hover and focus brushes
            // stay null there.
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            // The fallbacks copy the Background brush once, here. A later change to Background
            // does not update BackgroundIfFocused or BackgroundOnMouseOver.
            if (BackgroundIfFocused == null)
                BackgroundIfFocused = this.Background;

            if (BackgroundOnMouseOver == null)
                BackgroundOnMouseOver = this.Background;

            // Only a null BorderBrush is replaced with white; any brush set in XAML or a style is
            // kept.
            if (this.BorderBrush == null) this.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
        }
    }
}
