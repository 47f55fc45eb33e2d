namespace BackStage.MacrosControls
{
    /// <summary>
    /// The command recording part of the macros page. The host's recording commands are not in
    /// this tree, so it only shows its heading and starts no command.
    /// </summary>
    public partial class CommandRecordingPage : MacroPage
    {
        public CommandRecordingPage()
        {
            InitializeComponent();
        }
    }
}
