/*
 * A WPF user control that works as an image button with an optional label. Its dependency
 * properties carry the label, image, visual, sizes, alignments and colours for the XAML to bind
 * to. Mouse handlers on the inner grid raise Click and ClickCompleteArgs only when a left press
 * and its release both happen inside the grid. Storyboards taken from resources spin the visual
 * and animate the background. The highlight and restore methods share one storyboard field and the
 * saved background colour, so StartHighlightAnimation must run before
 * StartRestoreBackgroundAnimation for the restore to return to the colour that was there before.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;

namespace RalmeVia
{
    /// <summary>
    /// Interaction logic for ucImageButton.xaml
    /// </summary>
    public partial class ucImageButton : UserControl
    {
        /// <summary>
        /// The properties registered with AffectsParentMeasure and AffectsRender make the parent
        /// re-measure and this control re-render when they change. The ones registered with
        /// AffectsRender alone only trigger a re-render.
        /// </summary>
        public static readonly DependencyProperty ButtonLabelProperty =
                               DependencyProperty.Register("ButtonLabel", typeof(String), typeof(ucImageButton),
                               new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty LabelFontSizeProperty =
                           DependencyProperty.Register("LabelFontSize", typeof(Double), typeof(ucImageButton),
                           new FrameworkPropertyMetadata(12.0, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ButtonImageProperty =
                                DependencyProperty.Register("ButtonImage", typeof(ImageSource), typeof(ucImageButton),
                                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ButtonVisualProperty =
                               DependencyProperty.Register("ButtonVisual", typeof(Visual), typeof(ucImageButton),
                               new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// StartRotateButtonVisual uses half of ImageWidth and ImageHeight as the spin centre. If
        /// these are left at the default of -1.0, the centre is (-0.5, -0.5) instead of the middle
        /// of the image.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty =
                                DependencyProperty.Register("ImageWidth", typeof(Double), typeof(ucImageButton),
                                new FrameworkPropertyMetadata(-1.0, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ImageHeightProperty =
                                DependencyProperty.Register("ImageHeight", typeof(Double), typeof(ucImageButton),
                                new FrameworkPropertyMetadata(-1.0, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ImageMarginProperty =
                                DependencyProperty.Register("ImageMargin", typeof(Thickness), typeof(ucImageButton),
                                new FrameworkPropertyMetadata(new Thickness(), FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty BitmapScalingModeProperty =
                                DependencyProperty.Register("BitmapScalingMode", typeof(BitmapScalingMode), typeof(ucImageButton),
                                new FrameworkPropertyMetadata(BitmapScalingMode.NearestNeighbor, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// A metadata default is a single object, so every instance that does not set
        /// DisabledColour shares this one black brush.
        /// </summary>
        public static readonly DependencyProperty DisabledColourProperty =
                                DependencyProperty.Register("DisabledColour", typeof(Brush), typeof(ucImageButton),
                                new FrameworkPropertyMetadata(new SolidColorBrush(Colors.Black), FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ImageHorizontalAlignmentProperty =
                               DependencyProperty.Register("ImageHorizontalAlignment", typeof(HorizontalAlignment), typeof(ucImageButton),
                               new FrameworkPropertyMetadata(HorizontalAlignment.Left, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ImageVerticalAlignmentProperty =
                                DependencyProperty.Register("ImageVerticalAlignment", typeof(VerticalAlignment), typeof(ucImageButton),
                                new FrameworkPropertyMetadata(VerticalAlignment.Center, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty LabelHorizontalAlignmentProperty =
                               DependencyProperty.Register("LabelHorizontalAlignment", typeof(HorizontalAlignment), typeof(ucImageButton),
                               new FrameworkPropertyMetadata(HorizontalAlignment.Right, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty LabelVerticalAlignmentProperty =
                                DependencyProperty.Register("LabelVerticalAlignment", typeof(VerticalAlignment), typeof(ucImageButton),
                                new FrameworkPropertyMetadata(VerticalAlignment.Center, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty StackPanelContainerOrientationProperty =
                                DependencyProperty.Register("StackPanelContainerOrientation", typeof(Orientation), typeof(ucImageButton),
                                new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty HighlightProperty =
                               DependencyProperty.Register("Highlight", typeof(SolidColorBrush), typeof(ucImageButton),
                               new FrameworkPropertyMetadata(new SolidColorBrush(Colors.Blue), FrameworkPropertyMetadataOptions.AffectsRender));

        public String ButtonLabel
        {
            get { return (String)GetValue(ButtonLabelProperty); }
            set { SetValue(ButtonLabelProperty, value); }
        }


        public ImageSource ButtonImage
        {
            get { return (ImageSource)GetValue(ButtonImageProperty); }
            set { SetValue(ButtonImageProperty, value); }
        }

        public Visual ButtonVisual
        {
            get { return (Visual)GetValue(ButtonVisualProperty); }
            set { SetValue(ButtonVisualProperty, value); }
        }

        public Double ImageWidth
        {
            get { return (Double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public Double ImageHeight
        {
            get { return (Double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        public Thickness ImageMargin
        {
            get { return (Thickness)GetValue(ImageMarginProperty); }
            set { SetValue(ImageMarginProperty, value); }
        }

        public BitmapScalingMode BitmapScalingMode
        {
            get { return (BitmapScalingMode)GetValue(BitmapScalingModeProperty); }
            set { SetValue(BitmapScalingModeProperty, value); }
        }

        public Double LabelFontSize
        {
            get { return (Double)GetValue(LabelFontSizeProperty); }
            set { SetValue(LabelFontSizeProperty, value); }
        }

        public Brush DisabledColour
        {
            get { return (Brush)GetValue(DisabledColourProperty); }
            set { SetValue(DisabledColourProperty, value); }
        }

        public HorizontalAlignment ImageHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(ImageHorizontalAlignmentProperty); }
            set { SetValue(ImageHorizontalAlignmentProperty, value); }
        }

        public VerticalAlignment ImageVerticalAlignment
        {
            get { return (VerticalAlignment)GetValue(ImageVerticalAlignmentProperty); }
            set { SetValue(ImageVerticalAlignmentProperty, value); }
        }

        public HorizontalAlignment LabelHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(LabelHorizontalAlignmentProperty); }
            set { SetValue(LabelHorizontalAlignmentProperty, value); }
        }

        public VerticalAlignment LabelVerticalAlignment
        {
            get { return (VerticalAlignment)GetValue(LabelVerticalAlignmentProperty); }
            set { SetValue(LabelVerticalAlignmentProperty, value); }
        }

        public Orientation StackPanelContainerOrientation
        {
            get { return (Orientation)GetValue(StackPanelContainerOrientationProperty); }
            set { SetValue(StackPanelContainerOrientationProperty, value); }
        }

        public SolidColorBrush Highlight
        {
            get { return (SolidColorBrush)GetValue(HighlightProperty); }
            set { SetValue(HighlightProperty, value); }
        }

        /// <summary>
        /// Set when the left button goes down on the grid. It is cleared when the release fires the
        /// events or when the mouse leaves. A release therefore only counts as a click when its
        /// press also happened inside.
        /// </summary>
        private bool Clicked = false;
        /// <summary>
        /// Cached after the first lookup, so repeated starts reuse and reconfigure the same
        /// storyboard. StopRotateButtonVisual clears it, so the next start looks it up again.
        /// </summary>
        private Storyboard _stbRotateVisual = null;
        /// <summary>
        /// Captured by StartHighlightAnimation and used as the target colour by
        /// StartRestoreBackgroundAnimation.
        /// </summary>
        private Color _BackgroundColorBeforeHighlight;
        /// <summary>
        /// Holds whichever background storyboard, highlight or restore, is running now. A null
        /// value means none is running, which lets StartHighlightAnimation begin again.
        /// </summary>
        private Storyboard _stbHighlight = null;

        public delegate void OnClick();  // the prototype of a call-back event (method)
        private OnClick _click;    // an event callback
        private RoutedEventHandler _clickCompleteArgs;    // an event callback

        /// <summary>
        /// The explicit add and remove store handlers in a private delegate, so the grid handler
        /// can invoke the subscribers directly.
        /// </summary>
        public event OnClick Click
        {
            add { _click += value; }
            remove { _click -= value; }
        }

        public event RoutedEventHandler ClickCompleteArgs
        {
            add { _clickCompleteArgs += value; }
            remove { _clickCompleteArgs -= value; }
        }


        public ucImageButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies the template and takes the highlight colour from the style resources
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            System.Windows.ResourceDictionary StyleResource = new System.Windows.ResourceDictionary();
            // The dictionary is loaded again from the application's style resources each time the
            // template is applied.
            StyleResource.Source = new Uri("/RalmeVia;component/Styles/WhiteNonMetro.xaml", UriKind.RelativeOrAbsolute);
            // This overwrites Highlight on every template application, so a value set before that
            // point is replaced by the style's ButtonHighlightedColor.
            Highlight = (SolidColorBrush)StyleResource["ButtonHighlightedColor"];
        }

        /// <summary>
        /// Begins a rotation/spin animation of the CONTROL VISUAL
        /// </summary>
        /// <param name="ClockWise">True for rotation left to right</param>
        /// <param name="Time">Time to complete one cycle</param>
        public void StartRotateButtonVisual(Boolean ClockWise = true, TimeSpan? Time = null)
        {
            if (_stbRotateVisual == null)
                _stbRotateVisual = (Storyboard)FindResource("RotateButtonVisualStoryboard");

            // The cast below assumes RectVisual carries a RotateTransform as its RenderTransform.
            // With any other transform the cast throws.
            Rectangle RectVisual = Util.FindChild<Rectangle>(this, "RectVisual");
            RotateTransform r = (RotateTransform)RectVisual.RenderTransform;
            // The centre is half the image size. For example, with ImageWidth 32 and ImageHeight
            // 24 the spin is around (16, 12).
            r.SetValue(RotateTransform.CenterXProperty, ImageWidth / 2);
            r.SetValue(RotateTransform.CenterYProperty, ImageHeight / 2);

            // The first child of the storyboard is taken to be the DoubleAnimation that drives the
            // angle. It is reconfigured on every call before Begin, so a second start applies the
            // new direction and duration.
            Storyboard.SetTarget(_stbRotateVisual, RectVisual);
            DoubleAnimation da = (DoubleAnimation)_stbRotateVisual.Children[0];
            // An end angle of +360 turns clockwise and -360 turns the other way. Together with
            // RepeatBehavior.Forever, each cycle makes one full turn.
            da.To = (Double)(ClockWise ? 360 : -360);
            // With no Time given, one turn takes one second.
            da.Duration = Time == null ? new Duration(TimeSpan.FromSeconds(1)) : Time.Value;
            da.RepeatBehavior = RepeatBehavior.Forever;
            _stbRotateVisual.Begin();
        }

        /// <summary>
        /// Stops the rotation animation of the CONTROL VISUAL if it was previously started
        /// </summary>
        public void StopRotateButtonVisual()
        {
            // If the rotation was never started there is nothing to stop. After stopping, the
            // cached storyboard is cleared so the next start fetches and targets it afresh.
            if (_stbRotateVisual == null) return;
            _stbRotateVisual.Stop();
            _stbRotateVisual = null;
        }


        /// <summary>
        /// Highlight the background of the button
        /// </summary>
        /// <param name="Time">Time to complete one cycle</param>
        public void StartHighlightAnimation(TimeSpan? Time = null)
        {
            // A highlight or restore is already running. Because restore also uses this field, a
            // highlight request during a restore is ignored.
            if (_stbHighlight != null) return; 

            _stbHighlight = (Storyboard)btnGeneral.FindResource("HighlightBackgroundStoryboard"); 

            ColorAnimation ca = (ColorAnimation)_stbHighlight.Children[0];
            // The duration is only overwritten when Time is given. Otherwise the animation keeps
            // whatever duration it already holds.
            if (Time != null) ca.Duration = Time.Value;

            // A transparent solid brush ensures there is a colour both to animate and to save. A
            // Background that is some other kind of Brush would make the cast below throw.
            if (Background == null)
                Background = new SolidColorBrush(Colors.Transparent);

            // The colour is saved before the animation changes it, so a later restore can animate
            // back to it.
            _BackgroundColorBeforeHighlight = ((SolidColorBrush)Background).Color;

            // The completion handler clears the shared field and unhooks itself, which allows the
            // next highlight or restore to start.
            _stbHighlight.Completed += _stbHighlight_Completed;
            _stbHighlight.Begin();
        }

        /// <summary>
        /// Runs when either background storyboard finishes. It detaches from the finished clock and
        /// clears _stbHighlight so the next request is not blocked.
        /// </summary>
        private void _stbHighlight_Completed(object sender, EventArgs e)
        { 
            ((Clock)sender).Completed -= _stbHighlight_Completed;
            _stbHighlight = null;
        }

        /// <summary>
        /// Restore the background of the button to before we animated it
        /// </summary>
        /// <param name="Time">Time to complete one cycle</param>
        public void StartRestoreBackgroundAnimation(TimeSpan? Time = null)
        {
            // A running highlight is stopped first, so the two colour animations never run
            // together on the background.
            if (_stbHighlight != null)
            {
                _stbHighlight.Stop();
                _stbHighlight = null;
            }

            _stbHighlight = (Storyboard)btnGeneral.FindResource("RestoreBackgroundStoryboard");  

            ColorAnimation ca = (ColorAnimation)_stbHighlight.Children[0];
            if (Time != null) ca.Duration = Time.Value;

            // The restore ends at the colour saved by StartHighlightAnimation. If no highlight has
            // run, this is the field's default colour.
            ca.To = _BackgroundColorBeforeHighlight;

            _stbHighlight.Completed += _stbHighlight_Completed;
            _stbHighlight.Begin(); 
        }

        //IF NOT USING THIS, MUST HANDLE CLICK with custom Click or ClickCompleteArgs so as to stop double calling on click event
        void Grid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Fires only after a press inside the grid that has not been cancelled by the mouse
            // leaving. After firing, the flag is cleared so one press yields one click.
            if (Clicked)
            {
                if (_click != null) _click();
                // ClickCompleteArgs subscribers receive this control as the sender and null
                // instead of event arguments.
                if (_clickCompleteArgs != null) _clickCompleteArgs(this, null);
                Clicked = false;
            }

            // Marking the release as handled stops it bubbling further, so a parent that also
            // listens for the click does not react a second time.
            e.Handled = true;
        }

        void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Records the press that the matching release must see. The event is marked handled so
            // parents do not also process the press.
            Clicked = true;
            e.Handled = true;
        }

        void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the grid cancels a pending press, so pressing, leaving and coming back
            // before releasing raises no click.
            Clicked = false;
        }
    }

}
