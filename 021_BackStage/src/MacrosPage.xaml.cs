/*
 * Hosts the run-macro and record-macro pages in two frames. Whenever either child page reports an
 * executed command, this page asks the backstage to close itself.
 */
using BackStage.MacrosControls;
using System.Windows;
using System.Windows.Controls;
using RalmeVia;
using WPFLoader;

namespace BackStage
{
    /// <summary>
    /// Lógica de interacción para MacrosPage.xaml
    /// </summary>
    public partial class MacrosPage : Page, IBackstagePage
    {
        public MacrosPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each Loaded event creates fresh child pages and subscribes to them, so the frames always
        /// show new instances.
        /// </summary>
        void Page_Loaded(object sender, RoutedEventArgs e)
        {
            CommandRecordingPage crp = new CommandRecordingPage();
            RunMacroPage rmp = new RunMacroPage();

            crp.CommandExecuted += new MacroPage.OnCommandExecuted(CommandExecuted);
            rmp.CommandExecuted += new MacroPage.OnCommandExecuted(CommandExecuted);

            frmRunMacros.Content = rmp;
            frmRecordMacros.Content = crp;
        }

        private void CommandExecuted()
        {
            BackStageConfig.CloseBackstagePage(this);
        }

        public override void OnApplyTemplate()
        {
            // The page is scaled before the base template is applied.
            WindowsHelper.ScaleElement(this, true);
            base.OnApplyTemplate();
        }
        #region IBackStagePage
        public System.IntPtr DialogHandle
        {
            get;
            set;
        }

        /// <summary>
        /// This page has nothing to disable, so the method is empty.
        /// </summary>
        public void Disable()
        {
            
        }
        #endregion
    }
}
