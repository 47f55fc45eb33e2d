/*
 * Search box that debounces typing. Each text change restarts a 500 ms timer, and TextChanged is
 * raised only after the text has stayed unchanged that long. Text reads and writes the inner text
 * box directly, and the watermark message is a dependency property so it can be bound.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Media.Effects;
using RalmeVia;
using RalmeVia.Properties;
using System.Windows.Threading;

namespace RalmeVia
{
    /// <summary>
    /// Interaction logic for ucFilterTextbox.xaml
    /// </summary>
    public partial class ucFilterTextbox : System.Windows.Controls.UserControl
    {
        #region Dependency properties
        /// <summary>
        /// The default watermark comes from the resource strings. Changing it remeasures the parent
        /// and redraws the control.
        /// </summary>
        public static readonly DependencyProperty WaterMarkMessageProperty =
            DependencyProperty.Register("WaterMarkMessage", typeof(string), typeof(ucFilterTextbox),
            new FrameworkPropertyMetadata(RalmeVia.Properties.Resources.DEFAULT_FILTERTEXTBOX_WATERMARK,
            FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));
        #endregion

        #region Public fields

        public string WaterMarkMessage
        {
            get { return (string)GetValue(WaterMarkMessageProperty); }
            set { SetValue(WaterMarkMessageProperty, value); }
        }

        public string Text
        {
            get { return txtSearch.Text; }
            set { txtSearch.Text = value; }
        }

        #endregion

        #region Events
        public event EventHandler TextChanged;
        #endregion

        public ucFilterTextbox()
        {
            InitializeComponent();
            timer.Interval = TimeSpan.FromMilliseconds(500);
            timer.Tick += new EventHandler(RaiseTextChanged);
        }

        private DispatcherTimer timer = new DispatcherTimer(DispatcherPriority.Normal);

        /// <summary>
        /// Example: keys pressed at 0, 200 and 400 ms each restart the timer, so TextChanged fires
        /// once, at about 900 ms.
        /// </summary>
        private void txtSearch_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            //Text is being typed
            timer.Stop();
            timer.Start();
        }

        private void RaiseTextChanged(object sender, EventArgs e)
        {
            // text is no longer being typed
            timer.Stop();

            // The timer is stopped first so one pause raises only one event. The sender passed on
            // is the timer, not this control.
            if (TextChanged != null)
                TextChanged(sender, e);
        }

    }
}
