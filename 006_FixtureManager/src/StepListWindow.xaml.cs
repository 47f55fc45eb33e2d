/*
 * Modal dialog for editing an array of JawStep, held in the StepsSource dependency property and
 * shown in a data grid sorted by Index. ShowStepsEditorWindow puts one default step into an empty
 * array, shows the dialog and returns whatever StepsSource holds once it closes. When the window
 * loads, the starting steps are serialized to XML; cancelling deserializes that copy back into
 * StepsSource so edits are dropped. Saving closes only after the text boxes validate. Adding and
 * deleting build a new array and assign it, which reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using RalmeVia;
using ValriRix;
using MidaTra;


namespace FixtureManager
{
    /// <summary>
    /// Interaction logic for StepListWindow.xaml
    /// </summary>
    public partial class StepListWindow : Window
    {
        /// <summary>
        /// XML snapshot taken in Window_Loaded; imbCancel_Click deserializes it to restore the
        /// steps.
        /// </summary>
        string _XmlOriginalSteps;

        public JawStep[] StepsSource
        {
            // Gives an empty array instead of null when nothing was set, so LoadDataGrid and the
            // handlers can enumerate without a check.
            get { return (JawStep[])GetValue(StepsSourceProperty) ?? new JawStep[0]; }
            set
            {
                // Every assignment reloads the grid, so code that replaces the array needs no
                // separate refresh.
                SetValue(StepsSourceProperty, value);
                LoadDataGrid();
            }
        }
        public static readonly DependencyProperty StepsSourceProperty = DependencyProperty.Register("StepsSource", typeof(JawStep[]), typeof(StepListWindow));

        public StepListWindow(Window owner)
        {
            InitializeComponent();
            this.Owner = owner;
        }

        public static JawStep[] ShowStepsEditorWindow(Window owner, JawStep[] Steps)
        {
            StepListWindow win = new StepListWindow(owner);
            // An empty array becomes one default step whose Length and Height descriptions are
            // "10".
            if (Steps.Length < 1)
                Steps = new List<JawStep>() { new JawStep() { Length = new Measure() { Description = "10" }, Height = new Measure() { Description = "10" } } }.ToArray();
            win.StepsSource = Steps;
            // ShowDialog blocks until the window closes, so the value returned next reflects
            // either the saved edits or the restored snapshot.
            win.ShowDialog();
            return win.StepsSource;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Keep a copy of the original steps in case the user cancels the editor.
            //This will be used to restore the original, instead of having to deep clone the object via serialization/deserialization

            _XmlOriginalSteps = StepsSource.GetXml();

        }

        public void LoadDataGrid()
        {
            int SelectedIndex = dtg.SelectedIndex;

            // The grid gets a sorted copy, so row order can differ from StepsSource order; delete
            // therefore finds the selected item in StepsSource by reference.
            dtg.ItemsSource = StepsSource.OrderBy(step => step.Index).ToArray();
            // Keeps the prior selection; with none it selects the last row, e.g. 3 rows and
            // SelectedIndex -1 select row 2.
            dtg.SelectedIndex = SelectedIndex < 0 ? dtg.Items.Count - 1 : SelectedIndex;
        }

        private void imbAddStep_Click()
        {
            // The new step's Index equals the current row count, e.g. 3 steps give Index 3, so it
            // sorts last when indexes run 0..2.
            short StepIndex = Convert.ToInt16(((JawStep[])dtg.ItemsSource).Count());
            JawStep NewStep = new JawStep() { Index = StepIndex };
            List<JawStep> Steps = new List<JawStep>(StepsSource);
            Steps.Add(NewStep);
            StepsSource = Steps.ToArray();
            LoadDataGrid();

            dtg.SelectedIndex = StepsSource.Count() - 1;
        }

        private void dtg_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dtg.SelectedIndex > -1)
            {
                JawStep CurrentJawStep = (JawStep)dtg.SelectedItem;
            }
        }

        private void imbDelete_Click()
        {
            // Looks up the selected step in StepsSource by reference; no selection yields -1 and
            // returns early.
            int SelectedStepIndex = Array.IndexOf(StepsSource.ToArray(), (JawStep)dtg.SelectedItem);
            if (SelectedStepIndex < 0)
                return;
            List<JawStep> Steps = new List<JawStep>(StepsSource);
            Steps.RemoveAt(SelectedStepIndex);
            StepsSource = Steps.ToArray();
            LoadDataGrid();
        }

        #region Events Management

        private void dtg_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            double wheelDelta = e.Delta;

            double viewerVerticalOffset = scrVw.VerticalOffset;
            // Delta is positive when the wheel turns forward, so subtracting it scrolls the outer
            // scrVw up, passing wheel scrolling from the grid to that viewer.
            scrVw.ScrollToVerticalOffset((viewerVerticalOffset - wheelDelta));
        }


        /// <summary>
        /// Set on mouse down over the close button so a release closes only when the press began
        /// there; it also stops grdTitle from starting a drag during that press.
        /// </summary>
        bool bClosePressed = false;

        private void btnClose_MouseEnter(object sender, MouseEventArgs e)
        {
            btnClose.Fill = SystemColors.ControlLightBrush;
        }

        private void btnClose_MouseLeave(object sender, MouseEventArgs e)
        {
            btnClose.Fill = SystemColors.ControlDarkBrush;
        }

        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bClosePressed = true;
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (bClosePressed)
            {
                bClosePressed = false;
                imbCancel_Click();
            }
        }

        private void grdTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!bClosePressed)
                DragMove();
        }

        private void imbSave_Click()
        {
            // Closes only when Util.ValidateControls accepts the window's text boxes; the edited
            // StepsSource then becomes the dialog's result.
            if (Util.ValidateControls<TextBox>(this))
                this.Close();
        }

        private void imbCancel_Click()
        {
            // Restores the snapshot; the setter also reloads the grid before the window closes.
            StepsSource = _XmlOriginalSteps.GetObjectXml<JawStep[]>();
            this.Close();
        }
        #endregion   
    }
}
