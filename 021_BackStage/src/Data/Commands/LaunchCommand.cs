/*
 * Maps an application value to an executable under a BackStageConfig folder and starts it with
 * Process.Start. The Launch tiles and NewRBMFileCommand pass in the application, and no other
 * state is kept.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;

namespace BackStage.Data.Commands
{
    /// <summary>
    /// Starts an application of the suite with no file, from the same folders the recent-file
    /// command opens files with.
    /// </summary>
    public class LaunchCommand : ICommand
    {
        private ValriRix.Application Application { get; set; }

        public LaunchCommand(ValriRix.Application application)
        {
            Application = application;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Always true, so a tile bound to this command is never disabled by it.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // Only the six listed applications start anything; any other value falls through the
            // switch, and Execute returns without starting a process.
            switch (Application)
            {
                case ValriRix.Application.Obtavex:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "Obtavex.exe"));
                    break;
                case ValriRix.Application.PartModeler:
                    // Unlike the other cases, this one uses PartModelerPath and its CAD subfolder:
                    // a PartModelerPath of X gives X\CAD\EdgeCAD.exe.
                    Process.Start(Path.Combine(BackStageConfig.PartModelerPath, "CAD", "EdgeCAD.exe"));
                    break;
                case ValriRix.Application.StrategyManager:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "rbm.exe"));
                    break;
                case ValriRix.Application.CodeWizard:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "CodeWiz.exe"));
                    break;
                case ValriRix.Application.Editor:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "EditNC.exe"));
                    break;
                case ValriRix.Application.EdgeComm:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "edgecomm.exe"));
                    break;
            }
        }
    }
}
