using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using ValriRix;

namespace BackStage.Data.Commands
{
    /// <summary>
    /// Starts a new part of one type. Inside Obtavex the host opens a new part and switches to the
    /// part's environment; otherwise Obtavex is started with the part type.
    /// </summary>
    public class NewPartCommand : ICommand
    {
        private NewPart.PartType Type { get; set; }

        public NewPartCommand(NewPart.PartType type)
        {
            Type = type;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            IntfaceInterop.ECEnvironment environment = Type == NewPart.PartType.Turn ? IntfaceInterop.ECEnvironment.Turn
                : Type == NewPart.PartType.Wire ? IntfaceInterop.ECEnvironment.Wire : IntfaceInterop.ECEnvironment.Mill;
            if (BackStageConfig.IsObtavexActive)
            {
                IntfaceInterop.ExecuteCommand((uint)BackStageConfig.ID_FILE_NEW);
                IntfaceInterop.ChangeEnvironment(environment);
            }
            else
            {
                // The part type goes as a switch (/Mill, /Turn, /Wire): a placeholder, as the CAM
                // program's command line is not in the tree.
                Process.Start(Path.Combine(BackStageConfig.CAMPath, "Obtavex.exe"), "/" + Type + (Configurations.OpenMRUFilesInWorkflow ? "" : " /toolbars"));
            }
        }
    }
}
