/*
 * User control that lists a vice's jaws in the itJaws items control and reports edits through the
 * DataChanged event and the IsDataChanged flag. LoadControl must run first. It copies the vice's
 * jaws into a private list, pads the list to two jaws, sets which jaws can be fixed or offset for
 * the vice type, and subscribes to change notifications on each jaw and on its Length, Height and
 * XOffset. Adding or deleting a jaw updates indexes, raises DataChanged and rebinds the list.
 * Validate checks text boxes and step editors and fills blank X offsets with "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using RalmeVia;
using MidaTra;
using ValriRix;

namespace FixtureManager
{
    /// <summary>
    /// Interaction logic for ucJawList.xaml
    /// </summary>
    public partial class ucJawList : UserControl
    {
        /// <summary>
        /// Wrapper for a dependency property that defaults to false; LoadControl sets it true for
        /// self-centering vices.
        /// </summary>
        public bool SelfCenteringVice
        {
            get
            {
                return (bool)GetValue(SelfCenteringViceProperty);
            }
            set
            {
                SetValue(SelfCenteringViceProperty, value);
            }
        }

        private List<ViceJaw> _JawsSource;
        /// <summary>
        /// The getter returns a fresh array copy, so adding jaws must go through _JawsSource
        /// directly; the ViceJaw objects themselves are shared, so edits to elements do reach the
        /// list.
        /// </summary>
        public ViceJaw[] JawsSource 
        { 
            get
            {
                return _JawsSource.ToArray();
            }
            set
            {
                // The List constructor throws on a null value.
                _JawsSource = new List<ViceJaw>(value);
            }
        }

        public ucJawList()
        {
            InitializeComponent();
        }

        public event Action DataChanged;
        /// <summary>
        /// Set by any jaw edit, add or delete and cleared at the end of LoadControl; outside code
        /// can also reset it through IsDataChanged.
        /// </summary>
        private bool _IsDataChanged;
        public bool IsDataChanged
        {
            get
            {
                return _IsDataChanged;
            }
            set
            {
                _IsDataChanged = value;
            }
        }

        /// <summary>
        /// Shared handler for PropertyChanged on jaws and their measures: marks the data as changed
        /// and notifies listeners.
        /// </summary>
        private void Jaw_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _IsDataChanged = true;
            if (DataChanged != null)
                DataChanged();
        }

        public IHandleOverlayGrid ParentWindow { get; set; }
        public static readonly DependencyProperty SelfCenteringViceProperty = DependencyProperty.Register("SelfCenteringVice", typeof(bool), typeof(ucJawList), new PropertyMetadata(false));


        public void LoadControl(Vice vice, IHandleOverlayGrid ParentWindow)
        {
            JawsSource = vice.Jaws;
            this.ParentWindow = ParentWindow;
            SelfCenteringVice = vice.ViceType == ViceType.SelfCentering;

            // Pads the list to two jaws, e.g. a vice with one jaw gets a second with Index 1,
            // because the settings below address jaws 0 and 1.
            while (JawsSource.Length < 2)
            {
                _JawsSource.Add(new ViceJaw() { Index = (short)JawsSource.Length });
            }

            // Multiple-jaw vice: jaw 0 is fixed and can't be changed, jaw 1 starts movable with an
            // editable fixed flag, and both take an X offset.
            if (vice.ViceType == ViceType.MultipleJaws)
            {
                JawsSource[0].FixedIsEnabled = false;
                JawsSource[0].Fixed = true;
                JawsSource[1].FixedIsEnabled = true;
                JawsSource[1].Fixed = false;

                JawsSource[0].XOffsetIsEnabled = true;
                JawsSource[1].XOffsetIsEnabled = true;
            }

            // Self-centering vice: neither jaw is fixed, both flags are locked, and only jaw 0's X
            // offset is editable.
            if (vice.ViceType == ViceType.SelfCentering)
            {
                JawsSource[0].FixedIsEnabled = false;
                JawsSource[0].Fixed = false;
                JawsSource[1].FixedIsEnabled = false;
                JawsSource[1].Fixed = false;

                JawsSource[0].XOffsetIsEnabled = true;
                JawsSource[1].XOffsetIsEnabled = false;
            }



            foreach (ViceJaw JawSource in JawsSource)
            {

                JawSource.PropertyChanged += Jaw_PropertyChanged;
                JawSource.Length.PropertyChanged += Jaw_PropertyChanged;
                JawSource.Height.PropertyChanged += Jaw_PropertyChanged;
                JawSource.XOffset.PropertyChanged += Jaw_PropertyChanged;

                // Rewrites each Index to the jaw's array position so it matches the Tag that
                // delete reads.
                JawSource.Index = (short)Array.IndexOf(JawsSource, JawSource);
            }
            // Cleared last so setup, including Index changes made after subscribing, does not
            // leave the control marked as edited.
            _IsDataChanged = false;
            itJaws.ItemsSource = JawsSource;

        }


        public bool Validate()
        {
            bool Status = Util.ValidateControls<TextBox>(scrVw);
            // Short-circuits, so step editors are checked only when the text boxes pass.
            Status = Status && Util.ValidateControls<ucStepsInformation>(scrVw);

            // All is used only for its side effect; the lambda always returns true, so every jaw
            // is visited and blank X offsets become "0" whatever Status is.
            JawsSource.All(jaw =>
            {
                if (string.IsNullOrEmpty(jaw.XOffset.Description))
                    jaw.XOffset.Description = "0";
                return true;
            });

            return Status;

        }

        #region Events Management

        private void bntAddJaw_Click(object sender, RoutedEventArgs e)
        {
            // The new jaw takes the next index, e.g. 2 when two jaws exist, and starts with one
            // default step.
            ViceJaw newJaw = new ViceJaw() { Index = (short)JawsSource.Length,
                Steps = new MidaTra.JawStep[] { new MidaTra.JawStep() } };

            newJaw.PropertyChanged += Jaw_PropertyChanged;
            newJaw.Length.PropertyChanged += Jaw_PropertyChanged;
            newJaw.Height.PropertyChanged += Jaw_PropertyChanged;
            newJaw.XOffset.PropertyChanged += Jaw_PropertyChanged;
            _IsDataChanged = true;
            if (DataChanged != null)
                DataChanged();

            _JawsSource.Add(newJaw);
            // Assigns a fresh array copy so the items control shows the added jaw.
            itJaws.ItemsSource = JawsSource;
        }

        private void dtg_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            double wheelDelta = e.Delta;

            double viewerVerticalOffset = scrVw.VerticalOffset;
            scrVw.ScrollToVerticalOffset((viewerVerticalOffset - wheelDelta));
        }

        private void imbDelete_ClickCompleteArgs(object sender, RoutedEventArgs e)
        {
            // The button's Tag holds the jaw Index; First throws if no jaw has that index.
            _JawsSource.Remove(_JawsSource
                .Where(jaw => jaw.Index == Convert.ToInt16(((Button)sender).Tag))
                .First());
            // Renumbers the remaining jaws to 0..n-1 so Tags and the next added index stay in
            // step, e.g. deleting index 1 of three turns index 2 into 1.
            for (short i = 0; i < _JawsSource.Count(); i++)
            {
                _JawsSource[i].Index = i;
            }
            _IsDataChanged = true;
            if (DataChanged != null)
                DataChanged();
            itJaws.ItemsSource = JawsSource;
        }

        #endregion

        
    }
}
