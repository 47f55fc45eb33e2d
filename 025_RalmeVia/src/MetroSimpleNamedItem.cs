/*
 * A WPF content control that shows an image, a name and a description, and holds a toggle button
 * from its template. Each setting is a dependency property whose CLR setter also raises
 * PropertyChanged. The static constructor makes WPF look up the default style by this type. Once
 * the template is applied, OnApplyTemplate hooks the PART_ToggleButton's Checked, Unchecked and
 * Click events. The handlers re-raise them as this control's own events with the control as
 * sender, and pass Checked and Unchecked on only while Checkable is true.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace RalmeVia
{
    public class MetroSimpleNamedItem : ContentControl, INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there is at least one subscriber, so setting a property with
        /// no listeners does nothing beyond SetValue.
        /// </summary>
        void RaisePropertyChanged(string property) {
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(property)); }
        }


        // ImageSource
        public static readonly DependencyProperty ImageSourceProperty = 
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(MetroSimpleNamedItem), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Each setter passes its property name, so listeners receive
        /// "ImageSource"; the other properties here do the same. Bindings and styles set the
        /// dependency property directly and skip this setter, so no PropertyChanged is raised for
        /// them.
        /// </summary>
        public ImageSource ImageSource { get { return (ImageSource)GetValue(ImageSourceProperty); } set { SetValue(ImageSourceProperty, value); RaisePropertyChanged("ImageSource"); } }

        // ImageWidth
        public static readonly DependencyProperty ImageWidthProperty = 
            DependencyProperty.Register("ImageWidth", typeof(double), typeof(MetroSimpleNamedItem), new FrameworkPropertyMetadata((double)64, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Defaults to 64. Like every property here it is registered with AffectsParentMeasure and
        /// AffectsRender, so a change makes the parent re-measure its layout and this control
        /// redraw.
        /// </summary>
        public double ImageWidth { get { return (double)GetValue(ImageWidthProperty); } set { SetValue(ImageWidthProperty, value); RaisePropertyChanged("ImageWidth"); } }

        // ImageHeight
        public static readonly DependencyProperty ImageHeightProperty = 
            DependencyProperty.Register("ImageHeight", typeof(double), typeof(MetroSimpleNamedItem), new FrameworkPropertyMetadata((double)64, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        public double ImageHeight { get { return (double)GetValue(ImageHeightProperty); } set { SetValue(ImageHeightProperty, value); RaisePropertyChanged("ImageHeight"); } }

        // NameText
        public static readonly DependencyProperty NameTextProperty = 
            DependencyProperty.Register("NameText", typeof(string), typeof(MetroSimpleNamedItem), new FrameworkPropertyMetadata("Name Text", FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Until it is set, this reads the placeholder "Name Text"; DescriptionText likewise
        /// defaults to "Description Text".
        /// </summary>
        public string NameText { get { return (string)GetValue(NameTextProperty); } set { SetValue(NameTextProperty, value); RaisePropertyChanged("NameText"); } }
        
        // DescriptionText
        public static readonly DependencyProperty DescriptionTextProperty = 
            DependencyProperty.Register("DescriptionText", typeof(string), typeof(MetroSimpleNamedItem), new FrameworkPropertyMetadata("Description Text", FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        public string DescriptionText { get { return (string)GetValue(DescriptionTextProperty); } set { SetValue(DescriptionTextProperty, value); RaisePropertyChanged("DescriptionText"); } }

        // Checkable
        public static readonly DependencyProperty CheckableProperty = 
            DependencyProperty.Register("Checkable", typeof(bool), typeof(MetroSimpleNamedItem), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Defaults to false. It gates only the forwarding in the Checked and Unchecked handlers;
        /// the button can still toggle, IsChecked still follows it, and Click is still forwarded.
        /// </summary>
        public bool Checkable { get { return (bool)GetValue(CheckableProperty); } set { SetValue(CheckableProperty, value); RaisePropertyChanged("Checkable"); } }

        // IsChecked
        public static readonly DependencyProperty IsCheckedProperty = 
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(MetroSimpleNamedItem), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Once the template is applied it contains a ToggleButton named PART_ToggleButton.
        /// The getter reads that button, or IsCheckedProperty before the template is applied. The
        /// setter stores the value, notifies, then pushes it to the button if present, which raises
        /// Checked or Unchecked; the template binds the button to the stored value.
        /// </summary>
        public bool IsChecked { get { ToggleButton button = GetTemplateChild("PART_ToggleButton") as ToggleButton; return button != null ? button.IsChecked.Value : (bool)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); RaisePropertyChanged("IsChecked"); ToggleButton button = GetTemplateChild("PART_ToggleButton") as ToggleButton; if (button != null) { button.IsChecked = value; } } }


        // Checked Event
        public event RoutedEventHandler Checked;

        // Click Event
        public event RoutedEventHandler Click;

        // UnChecked Event
        public event RoutedEventHandler Unchecked;

        // MetroSimpleNamedItem Constructor
        static MetroSimpleNamedItem() {
            // Without this override the control would resolve ContentControl's default style. With
            // it, WPF looks for a style keyed by typeof(MetroSimpleNamedItem) to supply the
            // template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MetroSimpleNamedItem), new FrameworkPropertyMetadata(typeof(MetroSimpleNamedItem)));
        }

        // OnApplyTemplate Override
        public override void OnApplyTemplate () {
            // The base call runs first, and GetTemplateChild then reads the template applied to
            // this control.
            base.OnApplyTemplate();
            // In the designer no handlers are attached, so Checked, Unchecked and Click are never
            // forwarded there.
            if (DesignerProperties.GetIsInDesignMode(this)) { return; }
            (GetTemplateChild("PART_ToggleButton") as ToggleButton).Checked += new RoutedEventHandler(MetroSimpleNamedItem_Checked);
            (GetTemplateChild("PART_ToggleButton") as ToggleButton).Unchecked += new RoutedEventHandler(MetroSimpleNamedItem_Unchecked);
            (GetTemplateChild("PART_ToggleButton") as ToggleButton).Click += new RoutedEventHandler(MetroSimpleNamedItem_Click);
        }

        // MetroSimpleNamedItem_Click Method
        void MetroSimpleNamedItem_Click(object sender, RoutedEventArgs e) {
            // The button's RoutedEventArgs are passed on unchanged, so e.Source and
            // e.OriginalSource still refer to the button. These are plain CLR events, so only
            // handlers attached to this control receive them, and they do not bubble.
            if (Click != null) { Click(this, e); }
        }

        // MetroSimpleNamedItem_Unchecked Method
        void MetroSimpleNamedItem_Unchecked(object sender, RoutedEventArgs e) {
            // Reached both by user clicks and by the IsChecked setter, which pushes its value to
            // the button. For example, with Checkable false a click raises Click, but subscribers
            // see no Unchecked.
            if (!Checkable) { return; }
            if (Unchecked != null) { Unchecked(this, e); }
        }

        // MetroSimpleNamedItem_Checked Method
        void MetroSimpleNamedItem_Checked(object sender, RoutedEventArgs e) {
            // Checked mirrors the Unchecked handler: it is forwarded only while Checkable is true,
            // and a programmatic IsChecked = true raises it just as a click does.
            if (!Checkable) { return; }
            if (Checked != null) { Checked(this, e); }
        }
    }
}
