using System.Windows;
using Microsoft.Win32;
using PDINet;
using ValriRix;
using DALNETRA;

namespace BackStage.MacrosControls
{
    /// <summary>
    /// The command recording part of the macros page: the host records the commands given into
    /// the chosen file between the start and stop commands.
    /// </summary>
    public partial class CommandRecordingPage : MacroPage
    {
        // The host's verb, nouns and option modifiers of the recording commands are not in the
        // tree: these numbers are placeholders and must be checked against the host.
        private const short RECORD_VERB = 51;
        private const short SAVE_ON = 1, SAVE_OFF = 2, ADD_COMMENT = 3, DEFINE_ASKBOX = 4, ABORT = 5;
        private const short MOD_SAVE_AS_JSON = 15, MOD_AUTO_COMMENTS = 16;

        /// <summary>
        /// Setup the component.
        /// </summary>
        public CommandRecordingPage() : base()
        {
            InitializeComponent();
            btnHelp.HelpContext = (uint)HelpContexts.RecordMacro;
        }

        /// <summary>
        /// Only the buttons that apply while the host is (or is not) recording are enabled.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            bool Recording = EdgeKrnlInterop.PCIRecordingActive();
            btnSaveOn.IsEnabled = !Recording;
            btnSaveOff.IsEnabled = Recording;
            btnAddComment.IsEnabled = Recording;
            btnDefineAskbox.IsEnabled = Recording;
            btnAbort.IsEnabled = Recording;
        }

        /// <summary>
        /// For choosing the file the recording is saved to.
        /// </summary>
        private void btnBrowsePCI_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = Properties.Resources.MACROS_PCI_FILTER;
            if (save.ShowDialog() == true)
            {
                txtPCIFile.Text = save.FileName;
            }
        }

        /// <summary>
        /// Starts recording into the chosen file, with the two options; an empty file name starts
        /// nothing and the page stays open.
        /// </summary>
        private void btnSaveOn_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtPCIFile.Text))
            {
                RaiseCommandExecuted();
                int PamsCommand = PDI.Init_PAMS_Command_SW(0, RECORD_VERB, SAVE_ON);
                PDI.Set_Mod_Def_Value(PamsCommand, 14, txtPCIFile.Text, true);
                PDI.Set_Mod_Def_Value(PamsCommand, MOD_SAVE_AS_JSON, chkSaveAsJSON.IsChecked == true ? "1" : "0", true);
                PDI.Set_Mod_Def_Value(PamsCommand, MOD_AUTO_COMMENTS, chkAutoComments.IsChecked == true ? "1" : "0", true);
                PDI.Execute_PAMS_Command(PamsCommand);
            }
        }

        private void btnSaveOff_Click(object sender, RoutedEventArgs e)
        {
            ExecuteRecordingCommand(SAVE_OFF);
        }

        private void btnAddComment_Click(object sender, RoutedEventArgs e)
        {
            ExecuteRecordingCommand(ADD_COMMENT);
        }

        private void btnDefineAskbox_Click(object sender, RoutedEventArgs e)
        {
            ExecuteRecordingCommand(DEFINE_ASKBOX);
        }

        private void btnAbort_Click(object sender, RoutedEventArgs e)
        {
            ExecuteRecordingCommand(ABORT);
        }

        /// <summary>
        /// Closes the menu and sends the host's recording command of this noun.
        /// </summary>
        private void ExecuteRecordingCommand(short Noun)
        {
            RaiseCommandExecuted();
            PDI.Execute_PAMS_Command(PDI.Init_PAMS_Command_SW(0, RECORD_VERB, Noun));
        }
    }
}
