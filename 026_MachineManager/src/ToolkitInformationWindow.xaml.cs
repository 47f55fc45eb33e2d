/*
 * Edits the descriptive fields of a Job in a dialog. LoadJobInformation keeps the Job and copies
 * its fields into text boxes. OK writes five of them back into that same instance before closing,
 * and Cancel or the Close button closes without writing. The Close button gives a pressed look by
 * reversing the direction of its gradient.
 */
using MidaTra;
using ValriRix;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;

namespace MachineManager
{
    /// <summary>
    /// Interaction logic for ToolkitInformationWindow.xaml
    /// </summary>
    public partial class ToolkitInformationWindow : Window
    {
        private Job selectedJob;

        internal Job SelectedJob
        {
            get { return selectedJob; }
        }

        public ToolkitInformationWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before OK is clicked, since btnOK_Click writes into selectedJob.
        /// </summary>
        internal void LoadJobInformation(Job job)
        {
            selectedJob = job;
            txtComment.Text = job.Comment;
            txtCustomer.Text = job.Customer;
            txtFamily.Text = job.Family;
            // Only the name goes through HandleDatabaseChar, and btnOK_Click never copies it back,
            // so the name is shown but not saved.
            txtName.Text = TsInterop.HandleDatabaseChar(job.Name);
            txtProgrammer.Text = job.Programmer;
            txtRevision.Text = job.Revision;
        }




        #region Navbar Buttons

        // Graphical stuff Close button
        private void btnClose_MouseLeave(object sender, MouseEventArgs e)
        {
            btnClose.Background = new LinearGradientBrush(((LinearGradientBrush)btnClose.Background).GradientStops, new Point(.5, 1), new Point(.5, 0));
        }

        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Swapping the start and end points flips the existing gradient stops, giving the
            // pressed look. MouseLeave and MouseUp swap them back.
            btnClose.Background = new LinearGradientBrush(((LinearGradientBrush)btnClose.Background).GradientStops, new Point(.5, 0), new Point(.5, 1));
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            btnClose.Background = new LinearGradientBrush(((LinearGradientBrush)btnClose.Background).GradientStops, new Point(.5, 1), new Point(.5, 0));
            this.Close();
        }


        #endregion Navbar Buttons




        #region Toolkit Information

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Writes into the Job passed to LoadJobInformation, so callers holding that object or
            // SelectedJob see the changes.
            selectedJob.Comment = txtComment.Text;
            selectedJob.Customer = txtCustomer.Text;
            selectedJob.Family = txtFamily.Text;
            selectedJob.Programmer = txtProgrammer.Text;
            selectedJob.Revision = txtRevision.Text;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion Toolkit Information
    }
}
