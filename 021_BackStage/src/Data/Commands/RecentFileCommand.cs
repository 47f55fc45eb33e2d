/*
 * Opens a file picked from a recent-files list in the program it belongs to. A path that no longer
 * exists triggers a prompt that can remove it from the list. An existing file is opened in the
 * running Obtavex session, or by starting the matching executable with the path as an argument.
 */
using System;
using System.Windows.Input;
using System.Diagnostics;
using System.IO;
using System.Windows;
using ValriRix;

namespace BackStage.Data.Commands
{
    /// <summary>
    /// Represents the command that handles a recent file being clicked.
    /// </summary>
    public class RecentFileCommand : ICommand
    {
        private string FilePath { get; set; }

        private ValriRix.Application Application { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecentFileCommand"/> class.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="application">The WMTApplication.</param>
        public RecentFileCommand(string filePath, ValriRix.Application application)
        {
            FilePath = filePath;
            Application = application;
        }

        /// <summary>
        /// <see cref="ICommand" />. Always returns true.
        /// </summary>
        public bool CanExecute(object parameter) { return true; }

        /// <summary>
        /// <see cref="ICommand"/>.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">The command parameter.</param>
        public void Execute(object parameter)
        {
            // A missing file ends the command whether or not the user agrees to remove it from the
            // list.
            if (!File.Exists(FilePath))
            {

                if (MessageBox.Show(Properties.Resources.MRU_FILE_DOES_NOT_EXIST, "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // User wants to remve the invalid file from the list.
                    RecentFile.DeleteRecentUsedFile(FilePath, this.Application);
                }
                return;
            }

            switch (Application)
            {
                case ValriRix.Application.Obtavex:
                    // If Obtavex is active the file is opened in the running session through
                    // OpenFile, and no new process is started.
                    if (BackStageConfig.IsObtavexActive)
                    {
                        RecentFileCommand.OpenFile(FilePath);                        
                    }
                    else
                    {
                        // The path is quoted so spaces stay in one argument, and " /toolbars" is
                        // added unless MRU files open in the workflow; for example, C:\Jobs\a b.x
                        // with that setting off gives "C:\Jobs\a b.x" /toolbars.
                        Process.Start(Path.Combine(BackStageConfig.CAMPath, "Obtavex.exe"), "\"" + FilePath + "\"" + (Configurations.OpenMRUFilesInWorkflow ? "" : " /toolbars"));
                    }
                    break;
                case ValriRix.Application.PartModeler:
                    Process.Start(Path.Combine(BackStageConfig.PartModelerPath, "CAD", "EdgeCAD.exe"), "\"" + FilePath + "\"");
                    break;
                case ValriRix.Application.StrategyManager:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "rbm.exe"), "\"" + FilePath + "\"");
                    break;
                case ValriRix.Application.VISUAL_CAD:
                    // Starts the file itself rather than a named executable.
                    Process.Start(FilePath);
                    break;
                case ValriRix.Application.Editor:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "EditNC.exe"), "\"" + FilePath + "\"");
                    break;
                case ValriRix.Application.EdgeComm:
                    Process.Start(Path.Combine(BackStageConfig.CAMPath, "edgecomm.exe"), "\"" + FilePath + "\"");
                    break;
                // Any other application value does nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the solid selection and writes the path into the !OpenFileDialogSelectedFile
        /// variable, then runs the file-open command; the variable is written first so the path is
        /// already set when the command executes.
        /// </summary>
        public static void OpenFile(string filePath)
        {
            DALNETRA.Methods.ClearSolidSelection();
            PDINet.PDI.Write_PCI_Variable(new PDINet.param_var { name = "!OpenFileDialogSelectedFile", str = filePath });
            IntfaceInterop.ExecuteCommand((uint)BackStageConfig.ID_FILE_OPEN);
        }
    }
}
