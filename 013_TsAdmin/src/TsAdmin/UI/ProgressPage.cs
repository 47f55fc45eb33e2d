/*
 * Runs a caller-supplied job on a BackgroundWorker while showing a title, subtitle, wait message
 * and marquee progress bar. Entering the page sets a wait cursor on the parent form, blocks
 * leaving and starts the job. Leaving the page restores the default cursor. CanLeave stays false
 * from page entry until the worker reports completion.
 */
using System.ComponentModel;
using System.Windows.Forms;

using MidaNia.Data;

namespace TsAdmin.UI
{
    public partial class ProgressPage : Page
    {
        #region Properties

        /// <summary>
        /// Write-only. The constructor hides the label, and it becomes visible on the first
        /// assignment.
        /// </summary>
        public string StatusText {
            set {
                this.statusTextLabel.Visible = true;
                this.statusTextLabel.Text = value;
            }
        }

        #endregion

        #region Constructors

        BackgroundWorker BgThread = new BackgroundWorker();

        public ProgressPage(string title, string subtitle, string waitMessage,
            DoWorkEventHandler runFunc, RunWorkerCompletedEventHandler completedFunc,
            DbServer activeDbServer)
            : base(activeDbServer)
        {
            InitializeComponent();

            this.Text = title;
            this.subtitleLabel.Text = subtitle;
            this.waitMessageLabel.Text = waitMessage;

            BgThread.DoWork += runFunc;
            // This handler is attached before completedFunc, and a multicast delegate calls
            // handlers in subscription order. So canLeave is already true by the time the caller's
            // completion handler runs.
            BgThread.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(BgThread_RunWorkerCompleted);
            BgThread.RunWorkerCompleted += completedFunc;

            PageEnter += new Microsoft.Samples.Windows.Forms.Navigation.PageEventHandler(RunConvertPage_PageEnter);
            PageLeave += new Microsoft.Samples.Windows.Forms.Navigation.PageEventHandler(RunConvertPage_PageLeave);

            this.statusTextLabel.Visible = false;
            this.progressBar.Style = ProgressBarStyle.Marquee;
        }

        #endregion

        #region Functions

        public override bool CanLeave()
        {
            return this.canLeave;
        }

        private void RunConvertPage_PageEnter(
            object sender, Microsoft.Samples.Windows.Forms.Navigation.PageEventArgs eventArgs)
        {
            this.ParentForm.Cursor = Cursors.WaitCursor;
            // This is reset on every entry, so navigation stays blocked until this run's
            // RunWorkerCompleted sets it back to true.
            this.canLeave = false;
            BgThread.RunWorkerAsync();
        }

        private void RunConvertPage_PageLeave(
            object sender, Microsoft.Samples.Windows.Forms.Navigation.PageEventArgs eventArgs)
        {
            this.ParentForm.Cursor = Cursors.Default;
        }

        private bool canLeave = false;
        private void BgThread_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs eventArgs)
        {
            this.canLeave = true;
        }

        #endregion
    }
}
