using System.Windows;
using System.Windows.Controls;
using MidaTra;

namespace FixtureManager
{
    /// <summary>
    /// The steps of one jaw in ucJawList (its DataContext is the ViceJaw): equal steps by number,
    /// or a list of steps edited in StepListWindow.
    /// </summary>
    public partial class ucStepsInformation : UserControl
    {
        public ucStepsInformation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The edited list replaces the jaw's steps; on cancel the editor hands back the original
        /// steps.
        /// </summary>
        private void btnListSteps_Click(object sender, RoutedEventArgs e)
        {
            ViceJaw jaw = (ViceJaw)DataContext;
            jaw.Steps = StepListWindow.ShowStepsEditorWindow(Window.GetWindow(this), jaw.Steps);
        }
    }
}
