/*
 * Launches the file or folder named by an ECApplication's FilePath, with its Parameters as
 * arguments. Shell links other than .url files are first resolved to their target path, and if
 * that target is missing the 32-bit Program Files prefix is swapped for the 64-bit one.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.WindowsAPICodePack.Shell;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;

namespace BackStage.Data.Commands
{
    public class ECApplicationCommand : ICommand
    {
        #region Private Properties

        private ECApplication ECApplication { get; set; }

        #endregion Private Properties

        public ECApplicationCommand(ECApplication ecApplication)
        {
            this.ECApplication = ecApplication;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            bool isFile = File.Exists(ECApplication.FilePath);
            bool isFolder = Directory.Exists(ECApplication.FilePath);

            // A path that is neither an existing file nor an existing folder is ignored silently,
            // so nothing is started and no error is raised.
            if (!isFile && !isFolder) return;

            string filePath = ECApplication.FilePath;
            if (isFile)
            {
                ShellFile file = (ShellFile)ShellObject.FromParsingName(ECApplication.FilePath);

                // Files ending in .url are left out here, so they are started as they are rather
                // than resolved like other links.
                if (!ECApplication.FilePath.EndsWith(".url") && file.IsLink)
                {
                    // If %ProgramW6432% is undefined, ExpandEnvironmentVariables returns the text
                    // unchanged and this check fails, so the link file itself is started
                    // unresolved.
                    if (Directory.Exists(Environment.ExpandEnvironmentVariables("%ProgramW6432%")))
                    {
                        dynamic shell = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")));
                        dynamic result = shell.CreateShortcut(filePath);
                        filePath = result.TargetPath;
                        if (!File.Exists(filePath) && !Directory.Exists(filePath))
                        {
                            // For example C:\Program Files (x86)\App\a.exe becomes C:\Program
                            // Files\App\a.exe; if that is still missing, nothing is started.
                            filePath = filePath.Replace(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Environment.ExpandEnvironmentVariables("%ProgramW6432%"));
                            if (!File.Exists(filePath) && !Directory.Exists(filePath))
                            {
                                return;
                            }
                        }

                    }

                }
            }

            // WorkingDirectory is the parent folder of the resolved path, so a folder target runs
            // in the folder that contains it.
            Process.Start(new ProcessStartInfo()
            {
                WorkingDirectory = Path.GetDirectoryName(filePath),
                Arguments = ECApplication.Parameters,
                FileName = filePath
            });
  
        }

    }
}
