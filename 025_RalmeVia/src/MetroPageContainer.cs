/*
 * A templated WPF page frame whose header text, back and forward visibility, button type and
 * bottom-bar content are dependency properties, with its default style keyed by its own type. When
 * the template is applied, it finds four named buttons, routes their clicks to events and hooks
 * the host window's KeyDown so that Escape closes the window. Back and forward clicks run one
 * handler only: back runs the handler added most recently that is still present, and forward keeps
 * just the last one set. Left and right clicks are ordinary multicast events that run every
 * subscriber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Input;

namespace RalmeVia
{
    public class MetroPageContainer : System.Windows.Controls.HeaderedContentControl
    {
        /// <summary>
        /// These are all registered in the static constructor. Changes to any of them re-measure
        /// the parent and re-render.
        /// </summary>
        public static readonly DependencyProperty HeaderTextProperty;
        public static readonly DependencyProperty ShowBackButtonProperty;
        public static readonly DependencyProperty ShowForwardButtonProperty;
        public static readonly DependencyProperty TypeButtonsProperty;
        public static readonly DependencyProperty ContentBottomButtonBarProperty;

        /// <summary>
        /// Every back handler that was added, in the order it was added. Only the last one in the
        /// list is invoked.
        /// </summary>
        private List<Action> _listBackButtonClickDelegates = new List<Action>();
        /// <summary>
        /// The handler OnBackButtonClick runs. It always equals the last element of the list, or
        /// null when the list is empty.
        /// </summary>
        private Action _ActiveBackButtonClickDelegate;
        private List<Action> _listForwardButtonClickDelegates = new List<Action>();
        private Action _ActiveForwardButtonClickDelegate;

        public bool ShowBackButton
        {
            get { return (bool)GetValue(ShowBackButtonProperty); }
            set { SetValue(ShowBackButtonProperty, value); }
        }
        public bool ShowForwardButton
        {
            get { return (bool)GetValue(ShowForwardButtonProperty); }
            set { SetValue(ShowForwardButtonProperty, value); }
        }
        public MetroSimpleMessageDialog_ButtonsType TypeButtons {
            get { return (MetroSimpleMessageDialog_ButtonsType)GetValue(TypeButtonsProperty); }
            set { SetValue(TypeButtonsProperty, value); }
        }

        /// <summary>
        /// Content which is shown at the bottom of the page next to the close button
        /// Usefull to add compare buttons or anything like that without messing the global frame
        /// </summary>
        public Object ContentBottomButtonBar {
            get { return GetValue(ContentBottomButtonBarProperty); }
            set { SetValue(ContentBottomButtonBarProperty,value); }
        }

        public string HeaderText
        {
            get { return (string)GetValue(HeaderTextProperty); }
            set { SetValue(HeaderTextProperty, value); }
        }

        /// <summary>
        /// Adding a handler pushes it and makes it active. Removing one falls back to the last
        /// remaining handler. For example, if page A adds a and page B adds b, then b runs; after b
        /// is removed, a runs again. List.Remove drops only the first equal entry.
        /// </summary>
        public event Action BackButtonClick
        {
            add
            {
                _listBackButtonClickDelegates.Add(value);
                _ActiveBackButtonClickDelegate = value;
            }
            remove
            {
                _listBackButtonClickDelegates.Remove(value);
                if (_listBackButtonClickDelegates.Count > 0)
                {
                    _ActiveBackButtonClickDelegate = _listBackButtonClickDelegates.Last();
                }
                else
                {
                    _ActiveBackButtonClickDelegate = null;
                }
            }
        }

        protected void OnBackButtonClick()
        {
            if (_ActiveBackButtonClickDelegate != null) _ActiveBackButtonClickDelegate();
        }

        /// <summary>
        /// Only one forward handler is held. Adding replaces the previous one, and removing clears
        /// the active handler whichever delegate is passed.
        /// </summary>
        public event Action ForwardButtonClick
        {
            add
            {
                _ActiveForwardButtonClickDelegate = value;
            }
            remove
            {
                _ActiveForwardButtonClickDelegate = null;
            }
        }

        protected void OnForwardButtonClick()
        {
            if (_ActiveForwardButtonClickDelegate != null) _ActiveForwardButtonClickDelegate();
        }

        private Action _leftButtonClickDelegate;
        public event Action LeftButtonClick
        {
            // Delegates are combined, so every subscriber runs in the order it subscribed.
            add { _leftButtonClickDelegate += value; }
            remove { _leftButtonClickDelegate -= value; }
        }

        private Action _rightButtonClickDelegate;
        public event Action RightButtonClick
        {
            add { _rightButtonClickDelegate += value; }
            remove { _rightButtonClickDelegate -= value; }
        }

        /// <summary>
        /// Runs once per type before first use, so the properties exist before any instance reads
        /// or sets them.
        /// </summary>
        static MetroPageContainer()
        {
            HeaderTextProperty = DependencyProperty.Register("HeaderText",
                typeof(string), typeof(MetroPageContainer),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

            ShowBackButtonProperty = DependencyProperty.Register("ShowBackButton",
                typeof(bool), typeof(MetroPageContainer),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

            ShowForwardButtonProperty = DependencyProperty.Register("ShowForwardButton",
                typeof(bool), typeof(MetroPageContainer),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

            TypeButtonsProperty = DependencyProperty.Register("TypeButtons",
                typeof(MetroSimpleMessageDialog_ButtonsType), typeof(MetroPageContainer),
                new FrameworkPropertyMetadata(MetroSimpleMessageDialog_ButtonsType.None, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

            ContentBottomButtonBarProperty = DependencyProperty.Register("ContentBottomButtonBar",
                typeof(Object), typeof(MetroPageContainer),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

            // Makes the control look up a style keyed by MetroPageContainer instead of inheriting
            // the base control's style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MetroPageContainer), new FrameworkPropertyMetadata(typeof(MetroPageContainer)));
        }

        /// <summary>
        /// Reloads the metro content control to replay its content effect
        /// </summary>
        public void RaiseReloadContentEffect()
        {
            // Needs the template to be applied and to contain a part with this name and this type,
            // because the result is cast and used directly.
            MahApps.Metro.Controls.MetroContentControl el = (MahApps.Metro.Controls.MetroContentControl)GetTemplateChild("PART_MetroContentControl");
            el.Reload();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // In the designer, wiring is skipped: there is no live window, and the template parts
            // are not needed there.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
                return;

            // The template must provide these four parts with these types, since each one is cast
            // and then subscribed to without a check.
            Button btnBack = (Button)GetTemplateChild("PART_btnBack");
            Button btnForward = (Button)GetTemplateChild("PART_btnForward");
            MetroButton btnLeft = (MetroButton)GetTemplateChild("PART_btnLeft");
            MetroButton btnRight = (MetroButton)GetTemplateChild("PART_btnRight");

            btnBack.Click += new RoutedEventHandler(PART_btnBack_Click);
            btnForward.Click += new RoutedEventHandler(PART_btnForward_Click);
            btnLeft.Click += new RoutedEventHandler(btnLeft_Click);
            btnRight.Click += new RoutedEventHandler(btnRight_Click);

            // Hooked on the window instead of on this control, so Escape works wherever focus is
            // inside that window.
            Window.GetWindow(this).KeyDown += new KeyEventHandler(MetroPageContainer_KeyDown);            
        }

        private void PART_btnBack_Click(object sender, RoutedEventArgs e)
        {
            OnBackButtonClick();            
        }

        private void PART_btnForward_Click(object sender, RoutedEventArgs e)
        {
            OnForwardButtonClick();            
        }

        private void btnLeft_Click(object sender, RoutedEventArgs e)
        {
            // The delegate is null when nothing has subscribed, so the check avoids a call on
            // null.
            if (_leftButtonClickDelegate != null) _leftButtonClickDelegate();
        }
        
        private void btnRight_Click(object sender, RoutedEventArgs e)
        {
            if (_rightButtonClickDelegate != null) _rightButtonClickDelegate();
        }

        private void MetroPageContainer_KeyDown(object sender, KeyEventArgs e)
        {
            // The window is looked up again when the key is pressed, and the null check stops
            // Close being called when the control is no longer in a window.
            Window window = Window.GetWindow(this);
            if (e.Key == Key.Escape && window != null) window.Close();
        }
    }
}
