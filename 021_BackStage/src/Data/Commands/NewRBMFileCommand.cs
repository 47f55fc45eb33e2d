using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;

namespace BackStage.Data.Commands
{
    /// <summary>
    /// Starts the Strategy Manager (rbm.exe) on a new strategy.
    /// </summary>
    public class NewRBMFileCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            Process.Start(Path.Combine(BackStageConfig.CAMPath, "rbm.exe"));
        }
    }
}
