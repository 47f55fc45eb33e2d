namespace BackStage.Data.Commands
{
    /// <summary>
    /// Starts the Strategy Manager (rbm.exe) on a new strategy.
    /// </summary>
    public class NewRBMFileCommand : LaunchCommand
    {
        public NewRBMFileCommand() : base(ValriRix.Application.StrategyManager)
        {
        }
    }
}
