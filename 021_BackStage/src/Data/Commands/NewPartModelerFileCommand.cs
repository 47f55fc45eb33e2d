/*
 * Command that, when run, records a chosen document type as the startup type and then launches an
 * executable under the configured modeler path. The type is fixed at construction. Execute first
 * selects the registry product, then writes the startup type, and only then starts the process.
 */
using System;
using System.Windows.Input;
using System.Windows.Controls;
using System.Diagnostics;
using System.IO;
using ValriRix;

namespace BackStage.Data.Commands
{
    public class NewPartModelerFileCommand : ICommand
    {
        private NewPartModelerFile.FileType Type { get; set; }

        public NewPartModelerFileCommand(NewPartModelerFile.FileType type)
        {
            Type = type;
        }

        #region ICommand Members

        /// <summary>
        /// Never raised here, because CanExecute always returns true.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // select the Part Modeler registry product
            Registry.SetRegistryProduct("Part Modeler");

            // set startup window type
            switch(Type)
            {
                // Only Component and Drawing write a startup type; any other value leaves the
                // previously stored setting unchanged.
                case NewPartModelerFile.FileType.Component:
                    Configurations.PartModelerStartupDocumentType = PartModelerDocumentType.Component;
                    break;
                case NewPartModelerFile.FileType.Drawing:
                    Configurations.PartModelerStartupDocumentType = PartModelerDocumentType.Drawing;
                    break;
            }
            // Builds PartModelerPath\CAD\EdgeCAD.exe.
            Process.Start(Path.Combine(BackStageConfig.PartModelerPath, "CAD", "EdgeCAD.exe"));
        }

        #endregion
    }
}
