using BackStage.Data;
using BackStage.Properties;
using PDINet;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using ValriRix;
using Application = ValriRix.Application;

namespace BackStage.Data.Commands
{
    public class RecentFolderCommand : ICommand
    {
        private string FolderPath { get; set; }
        private Application Application { get; set; }

        public RecentFolderCommand(string folderPath, Application application)
        {
            this.FolderPath = folderPath;
            this.Application = application;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Always true; CanExecuteChanged is never raised.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            //check if the Folder actually exists
            if (!Directory.Exists(FolderPath))
            {
                //Folder doesn't exist for some reason; ask user to remove
                MessageBoxResult msgResult = MessageBox.Show(Resources.MRU_FOLDER_DOES_NOT_EXIST, "", MessageBoxButton.YesNo);
                if (msgResult == MessageBoxResult.Yes)
                {
                    //User wants to remove this folder
                    DataBaseIO.RecentFolder.DeleteRecentFolder(FolderPath, Application);
                }

                return;
            }

            //folder exists; continue procedure
            if (BackStageConfig.IsObtavexActive)
            {
                // Inside Obtavex the folder opens in the app's own Open dialog; otherwise it opens
                // in Explorer.
                OpenFolder();
            }
            else
            {
                Process.Start("explorer.exe", FolderPath);
            }
        }

        public void OpenFolder()
        {
            // The folder must be written to the PCI variable before the Open command runs, since
            // that dialog starts from it.
            PDINet.PDI.Write_PCI_Variable(new param_var
            {
                name = "!OpenFileDialogSelectedFolder",
                str = FolderPath
            });

            //Opens the file open dialog at the selected folder
            IntfaceInterop.ExecuteCommand((uint)BackStageConfig.ID_FILE_OPEN);
        }
    }
}
