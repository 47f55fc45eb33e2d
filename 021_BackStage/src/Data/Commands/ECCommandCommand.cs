using System;
using System.Windows.Input;
using ValriRix;

namespace BackStage.Data.Commands
{
    /// <summary>
    /// Runs a host command by its id, then the tile's own action when it has one.
    /// </summary>
    public class ECCommandCommand : ICommand
    {
        private uint ID { get; set; }

        private Action Command { get; set; }

        public ECCommandCommand(uint id, Action command)
        {
            ID = id;
            Command = command;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            IntfaceInterop.ExecuteCommand(ID);
            if (Command != null)
            {
                Command();
            }
        }
    }
}
