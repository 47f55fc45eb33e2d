/*
 * Templated WPF control that wraps grid content with a toolbar of add, copy, edit, delete and
 * filter buttons, a filter text box and a side toolbar, and turns their input into plain events.
 * OnApplyTemplate looks up the named template parts, stores them in public fields and hooks their
 * events, and clicks are forwarded unchanged to Add, Copy, Edit and Delete. Filter is raised from
 * two places: the coercion callback of IsFiltering and text changes in the filter box. Hovering
 * the filter button shows the side toolbar and leaving it hides the toolbar, each after a 200 ms
 * delay run by one shared DispatcherTimer. The part fields stay null until the template has been
 * applied.
 */
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Media.Effects;
using System.ComponentModel;
using Action  = System.Action;
using System.Windows.Input;
using System.Windows.Threading;
using RalmeVia.Properties;

namespace RalmeVia
{
    public class WMTDataGrid : ContentControl
    {
        /// <summary>
        /// Delay in milliseconds between the pointer entering or leaving the filter button and the
        /// timer tick that shows or hides the side toolbar.
        /// </summary>
        private const double POPUP_DELAY = 200;
        
        /// <summary>
        /// Handler signature for Filter; the argument is the filtering state, taken either from the
        /// incoming IsFiltering value or computed from the filter box text.
        /// </summary>
        public delegate void OnFilter(bool filter);
        
        /// <summary>
        /// Raised with no arguments when the matching template button is clicked; a button missing
        /// from the template never raises its event.
        /// </summary>
        public event ucImageButton.OnClick Add;
        public event ucImageButton.OnClick Copy;
        public event ucImageButton.OnClick Edit;
        public event ucImageButton.OnClick Delete;
        public event OnFilter Filter;
        /// <summary>
        /// Raised at the end of OnApplyTemplate, after the part fields have been assigned, so
        /// handlers can already reach imbAdd, txtFilter and the other parts.
        /// </summary>
        public event Action AppliedTemplate;
        
        /// <summary>
        /// Slot for the grid itself, null by default. Like every property registered here it uses
        /// AffectsParentMeasure and AffectsRender, so a change remeasures the parent and redraws
        /// the control.
        /// </summary>
        public static readonly DependencyProperty DataGridContentProperty =
            DependencyProperty.Register("DataGridContent", typeof(object), typeof(WMTDataGrid), new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public object DataGridContent
        {
            get { return GetValue(DataGridContentProperty); }
            set { SetValue(DataGridContentProperty, value); }
        }
        
        /// <summary>
        /// Content for the side toolbar area; null by default.
        /// </summary>
        public static readonly DependencyProperty SideToolbarContentProperty =
          DependencyProperty.Register("SideToolbarContent", typeof(object), typeof(WMTDataGrid), new FrameworkPropertyMetadata(null,
              FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public object SideToolbarContent
        {
            get { return GetValue(SideToolbarContentProperty); }
            set { SetValue(SideToolbarContentProperty, value); }
        }

        public static readonly DependencyProperty ToolbarButtonContentProperty =
            DependencyProperty.Register("ToolbarButtonContent", typeof(object), typeof(WMTDataGrid), new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        public object ToolbarButtonContent
        {
            get { return GetValue(ToolbarButtonContentProperty); }
            set { SetValue(ToolbarButtonContentProperty, value); }
        }

        /// <summary>
        /// Registered with a coerce callback and no change callback, so the Filter notification for
        /// this property comes from ExampleCoerceValueCallBack. Default is false.
        /// </summary>
        public static readonly DependencyProperty IsFilteringProperty =
            DependencyProperty.Register("IsFiltering", typeof(bool), typeof(WMTDataGrid), new FrameworkPropertyMetadata(false,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender,
                null, new CoerceValueCallback(ExampleCoerceValueCallBack)));

        public bool IsFiltering
        {
            get
            {
                bool bFiltering = false;
                // Dispatcher.Invoke runs the read synchronously on the control's thread, so the
                // getter can be called from a worker thread, and the lambda has written bFiltering
                // before Invoke returns. The setter does not marshal, and SetValue from another
                // thread throws.
                Dispatcher.Invoke(new Action(() => bFiltering = (bool)GetValue(IsFilteringProperty)));
                return bFiltering;
            }
            set { SetValue(IsFilteringProperty, value); }
        }

        /// <summary>
        /// Each Show flag defaults to true, so every toolbar button starts visible until its flag
        /// is cleared.
        /// </summary>
        public static readonly DependencyProperty ShowAddButtonProperty =
             DependencyProperty.Register("ShowAddButton", typeof(bool), typeof(WMTDataGrid), new FrameworkPropertyMetadata(true,
                 FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));

        public bool ShowAddButton
        {
            get { return (bool)GetValue(ShowAddButtonProperty); }
            set { SetValue(ShowAddButtonProperty, value); }
        }

        public static readonly DependencyProperty ShowEditButtonProperty =
             DependencyProperty.Register("ShowEditButton", typeof(bool), typeof(WMTDataGrid), new FrameworkPropertyMetadata(true,
                 FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));

        public bool ShowEditButton
        {
            get { return (bool)GetValue(ShowEditButtonProperty); }
            set { SetValue(ShowEditButtonProperty, value); }
        }

        public static readonly DependencyProperty ShowCopyButtonProperty =
             DependencyProperty.Register("ShowCopyButton", typeof(bool), typeof(WMTDataGrid), new FrameworkPropertyMetadata(true,
                 FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));

        public bool ShowCopyButton
        {
            get { return (bool)GetValue(ShowCopyButtonProperty); }
            set { SetValue(ShowCopyButtonProperty, value); }
        }

        public static readonly DependencyProperty ShowDeleteButtonProperty =
            DependencyProperty.Register("ShowDeleteButton", typeof(bool), typeof(WMTDataGrid), new FrameworkPropertyMetadata(true,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));
        
        public bool ShowDeleteButton
        {
            get { return (bool)GetValue(ShowDeleteButtonProperty); }
            set { SetValue(ShowDeleteButtonProperty, value); }
        }
        
        public static readonly DependencyProperty ShowFilterButtonProperty =
            DependencyProperty.Register("ShowFilterButton", typeof(bool), typeof(WMTDataGrid), new FrameworkPropertyMetadata(true,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));

        public bool ShowFilterButton
        {
            get { return (bool)GetValue(ShowFilterButtonProperty); }
            set { SetValue(ShowFilterButtonProperty, value); }
        }
        
        /// <summary>
        /// Tooltip and watermark defaults are read from Properties.Resources once, when these
        /// static fields are initialised, so they reflect the resource culture at that moment and
        /// do not follow later culture changes.
        /// </summary>
        public static readonly DependencyProperty ToolTipAddButtonProperty =
            DependencyProperty.Register("ToolTipAddButton", typeof(object), typeof(WMTDataGrid), new FrameworkPropertyMetadata(Properties.Resources.DEFAULT_ADD_TOOLTIP,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));

        public object ToolTipAddButton
        {
            get { return GetValue(ToolTipAddButtonProperty); }
            set { SetValue(ToolTipAddButtonProperty, value); }
        }
        
        public static readonly DependencyProperty ToolTipEditButtonProperty =
            DependencyProperty.Register("ToolTipEditButton", typeof(object), typeof(WMTDataGrid), new FrameworkPropertyMetadata(Properties.Resources.DEFAULT_EDIT_TOOLTIP,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));
            

        public object ToolTipEditButton
        {
            get { return GetValue(ToolTipEditButtonProperty); }
            set { SetValue(ToolTipEditButtonProperty, value); }
        }

        public static readonly DependencyProperty ToolTipCopyButtonProperty =
            DependencyProperty.Register("ToolTipCopyButton", typeof(object), typeof(WMTDataGrid), new FrameworkPropertyMetadata(Properties.Resources.DEFAULT_COPY_TOOLTIP,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));
            
        public object ToolTipCopyButton
        {
            get { return GetValue(ToolTipCopyButtonProperty); }
            set { SetValue(ToolTipCopyButtonProperty, value); }
        }

        public static readonly DependencyProperty ToolTipDeleteButtonProperty =
            DependencyProperty.Register("ToolTipDeleteButton", typeof(object), typeof(WMTDataGrid), new FrameworkPropertyMetadata(Properties.Resources.DEFAULT_DELETE_TOOLTIP,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));

        public object ToolTipDeleteButton
        {
            get { return GetValue(ToolTipDeleteButtonProperty); }
            set { SetValue(ToolTipDeleteButtonProperty, value); }
        }

        /// <summary>
        /// Each IsEnabled flag defaults to true.
        /// </summary>
        public static readonly DependencyProperty IsEnabledAddButtonProperty =
            DependencyProperty.Register("IsEnabledAddButton", typeof(bool), typeof(WMTDataGrid), new FrameworkPropertyMetadata(true,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));
                
        public bool IsEnabledAddButton
        {
            get { return (bool)GetValue(IsEnabledAddButtonProperty); }
            set { SetValue(IsEnabledAddButtonProperty, value); }
        }
        
        public static readonly DependencyProperty IsEnabledEditButtonProperty =
            DependencyProperty.Register("IsEnabledEditButton", typeof(bool), typeof(WMTDataGrid), new FrameworkPropertyMetadata(true,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));

        public bool IsEnabledEditButton
        {
            get { return (bool)GetValue(IsEnabledEditButtonProperty); }
            set { SetValue(IsEnabledEditButtonProperty, value); }
        }

        public static readonly DependencyProperty IsEnabledCopyButtonProperty =
            DependencyProperty.Register("IsEnabledCopyButton", typeof(bool), typeof(WMTDataGrid), new FrameworkPropertyMetadata(true,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));
                
        public bool IsEnabledCopyButton
        {
            get { return (bool)GetValue(IsEnabledCopyButtonProperty); }
            set { SetValue(IsEnabledCopyButtonProperty, value); }
        }
      
        public static readonly DependencyProperty IsEnabledDeleteButtonProperty =
            DependencyProperty.Register("IsEnabledDeleteButton", typeof(bool), typeof(WMTDataGrid), new FrameworkPropertyMetadata(true,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));

        public bool IsEnabledDeleteButton
        {
            get { return (bool)GetValue(IsEnabledDeleteButtonProperty); }
            set { SetValue(IsEnabledDeleteButtonProperty, value); }
        }
       
        public static readonly DependencyProperty ToolTipFilterButtonProperty =
            DependencyProperty.Register("ToolTipFilterButton", typeof(object), typeof(WMTDataGrid), new FrameworkPropertyMetadata(Properties.Resources.DEFAULT_FILTER_TOOLTIP,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));

        public object ToolTipFilterButton
        {
            get { return GetValue(ToolTipFilterButtonProperty); }
            set { SetValue(ToolTipFilterButtonProperty, value); }
        }
        
        /// <summary>
        /// Typed as string, unlike the tooltip properties, which accept any object.
        /// </summary>
        public static readonly DependencyProperty WaterMarkMessageFilterTextBoxProperty =
           DependencyProperty.Register("WaterMarkMessageFilterTextBox", typeof(string), typeof(WMTDataGrid), new FrameworkPropertyMetadata(Properties.Resources.DEFAULT_FILTERTEXTBOX_WATERMARK,
               FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, null, null));

        public string WaterMarkMessageFilterTextBox
        {
            get { return (string)GetValue(WaterMarkMessageFilterTextBoxProperty); }
            set { SetValue(WaterMarkMessageFilterTextBoxProperty, value); }
        }
        
        /// <summary>
        /// Overriding DefaultStyleKey makes WPF look up the theme style keyed by this type, and
        /// that style supplies the template whose PART_ names OnApplyTemplate resolves.
        /// </summary>
        static WMTDataGrid()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WMTDataGrid), new FrameworkPropertyMetadata(typeof(WMTDataGrid)));
        }
        
        /// <summary>
        /// GetTemplateChild returns null for a name the template lacks, and the null checks below
        /// then leave that part unwired. A part of another type makes the explicit cast throw
        /// InvalidCastException.
        /// </summary>
        public override void OnApplyTemplate()
        {
            imbAdd = (ucImageButton)GetTemplateChild("PART_imbAdd");
            imbCopy = (ucImageButton)GetTemplateChild("PART_imbCopy");
            imbEdit = (ucImageButton)GetTemplateChild("PART_imbEdit");
            imbDelete = (ucImageButton)GetTemplateChild("PART_imbDelete");
            imbShowFilters = (ucImageButton)GetTemplateChild("PART_imbShowFilters");
            txtFilter = (ucFilterTextbox)GetTemplateChild("PART_txtFilter");
            sideToolbar = (SideToolbar)GetTemplateChild("PART_SideToolbar");

            if (imbAdd != null)
            {
                imbAdd.Click += imbAdd_Click;
            }

            if (imbCopy != null)
            {
                imbCopy.Click += imbCopy_Click;
            }

            if (imbEdit != null)
            {
                imbEdit.Click += imbEdit_Click;
            }

            if (imbDelete != null)
            {
                imbDelete.Click += imbDelete_Click;
            }

            // Only hover is handled for the filter button; its Click is not subscribed, so the
            // side toolbar responds to the pointer and not to clicks.
            if (imbShowFilters != null)
            {
                imbShowFilters.MouseEnter += imbShowFilters_MouseEnter;
                imbShowFilters.MouseLeave += imbShowFilters_MouseLeave;
            }

            if (txtFilter != null)
            {
                txtFilter.TextChanged += txtFilter_TextChanged;
            }

            base.OnApplyTemplate();

            // Raised last, after base.OnApplyTemplate, so listeners see every part field already
            // set.
            if (AppliedTemplate != null)
            {
                AppliedTemplate();
            }
        }

        /// <summary>
        /// Coercion hook used only to notify: it returns the value unchanged and, once the control
        /// is initialised and Filter has a handler, raises Filter with the incoming value. Coercion
        /// runs before the new value is stored, so a handler that reads IsFiltering during the call
        /// can still see the old value, while the argument carries the new one. Before
        /// IsInitialized, for example while XAML sets the property, nothing is raised.
        /// </summary>
        private static object ExampleCoerceValueCallBack(DependencyObject d, object value)
        {
            var dataGrid = (WMTDataGrid)d;
            if (dataGrid.IsInitialized && dataGrid.Filter != null)
            {
                dataGrid.Filter.Invoke(((bool)value));
            }
           
            return value;
        }

       
        /// <summary>
        /// Template parts, public so callers can reach them; null until OnApplyTemplate has run, or
        /// when the template has no part of that name.
        /// </summary>
        public ucImageButton imbAdd, imbCopy, imbEdit, imbDelete;
        public ucImageButton imbShowFilters;

        public ucFilterTextbox txtFilter;
        public SideToolbar sideToolbar;
        /// <summary>
        /// One timer shared by the show and hide delays, created on the first hover; each mouse
        /// handler stops it and re-attaches its own Tick handler before starting it.
        /// </summary>
        private DispatcherTimer _popupTimer;
        
        /**********************************************************************************************************
         * 
         * FILTER EVENTS
         * 
         *********************************************************************************************************/

        /// <summary>
        /// Description: Evento producido cuando el puntero del ratón abandona el control image button de filtrado
        /// </summary>
        private void imbShowFilters_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (!sideToolbar.IsToolbarVisible)
            {
                return;//Si el sidebar ya está oculto...entonces...nos vamos
            }

            // Stop cancels any countdown already running on the shared timer, and removing
            // HideToolbar_Event first keeps it attached only once. Repeated leaves therefore give
            // a single hide check 200 ms after the last one.
            if (_popupTimer == null)
            {
                _popupTimer = new DispatcherTimer(DispatcherPriority.Normal);
            }
            else
            {
                _popupTimer.Stop();
                _popupTimer.Tick -= HideToolbar_Event;
            }

            _popupTimer.Interval = TimeSpan.FromMilliseconds(POPUP_DELAY);
            _popupTimer.Tick += HideToolbar_Event;
            _popupTimer.Start();
        }

        /// <summary>
        /// Description: Evento producido cuando el puntero del ratón entra en el control image button de filtrado
        /// </summary>
        private void imbShowFilters_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            //Si el sidebar ya está visible...entonces...nos vamos
            if (sideToolbar.IsToolbarVisible)
            {
                return;
            }

            // Same reset as in MouseLeave but for ShowToolbar_Event: each enter restarts the 200
            // ms countdown, so a pointer that just passes over the button does not open the
            // toolbar at once.
            if (_popupTimer == null)
            {
                _popupTimer = new DispatcherTimer(DispatcherPriority.Normal);
            }
            else
            {
                _popupTimer.Stop();
                _popupTimer.Tick -= ShowToolbar_Event;
            }

            _popupTimer.Interval = TimeSpan.FromMilliseconds(POPUP_DELAY);
            _popupTimer.Tick += ShowToolbar_Event;
            _popupTimer.Start();
        }

        /// <summary>
        /// Tick handler for the show delay. If the pointer is still over the filter button, the
        /// toolbar opens and the timer is stopped and detached. Otherwise nothing changes and the
        /// timer keeps ticking every 200 ms, so the toolbar opens on the first later tick that
        /// finds the pointer back over the button.
        /// </summary>
        private void ShowToolbar_Event(object sender, EventArgs e)
        {
            if (imbShowFilters.IsMouseOver)
            {
                sideToolbar.ShowToolbar();
                _popupTimer.Stop();
                _popupTimer.Tick -= ShowToolbar_Event;
            }
        }

        /// <summary>
        /// One-shot tick handler for the hide delay. The toolbar closes only if the pointer is not
        /// over it, so moving from the button onto the toolbar within 200 ms keeps it open. The
        /// timer is stopped and detached in either case, so no further hide check runs until the
        /// next MouseLeave.
        /// </summary>
        private void HideToolbar_Event(object sender, EventArgs e)
        {
            if (!sideToolbar.IsMouseOver && sideToolbar.IsToolbarVisible)
            {
                sideToolbar.HideToolbar();
            }

            _popupTimer.Stop();
            _popupTimer.Tick -= HideToolbar_Event;
        }

        /// <summary>
        /// Handler for the filter box, wired in OnApplyTemplate and silent until the control is
        /// initialised. Example with IsFiltering false: text "  " gives false and text "abc" gives
        /// true. With IsFiltering true the result is true for any text.
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // Filter receives true while IsFiltering is on or the box holds any non-whitespace
            // text, so clearing the text keeps the filters that IsFiltering reports. IsFiltering
            // is not updated here.
            if (IsInitialized && Filter != null)
            {
                Filter.Invoke(IsFiltering || !String.IsNullOrWhiteSpace(txtFilter.Text));
            }
        }

        /// <summary>
        /// Current filter text; returns an empty string rather than null when the template has no
        /// filter box or has not been applied yet.
        /// </summary>
        public string FilterString
        {
            get
            {
                if (txtFilter == null)
                {
                    return "";
                }

                return txtFilter.Text;
            }
        }

     
        #region Button Events
        /// <summary>
        /// Click forwarders wired in OnApplyTemplate: each raises its public event with no
        /// arguments and does nothing when no handler is subscribed.
        /// </summary>
        void imbDelete_Click()
        {
            if (Delete != null)
            {
                Delete();
            }
        }

        void imbEdit_Click()
        {
            if (Edit != null)
            {
                Edit();
            }
        }

        void imbCopy_Click()
        {
          
            if (Copy != null)
            {
                Copy();
            }
        }
        
        void imbAdd_Click()
        {
            if (Add != null)
            {
                Add();
            }
        }

        #endregion
    }

}
