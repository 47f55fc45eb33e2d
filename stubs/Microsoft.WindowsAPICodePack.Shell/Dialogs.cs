// Stand-in for Microsoft.WindowsAPICodePack.Dialogs: the common open dialog, shown here through the
// WinForms folder and file dialogs.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    public abstract class CommonFileDialog : IDisposable
    {
        /// <summary>The common dialogs need Windows Vista or later.</summary>
        public static bool IsPlatformSupported
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6; }
        }

        public string Title { get; set; }

        public string DefaultDirectory { get; set; }

        public bool EnsurePathExists { get; set; }

        /// <summary>
        /// Before ShowDialog has returned Ok, this stub gives null (or the path from an earlier
        /// accepted showing), where the Code Pack throws InvalidOperationException.
        /// </summary>
        public string FileName { get; protected set; }

        public abstract CommonFileDialogResult ShowDialog();

        public virtual void Dispose()
        {
        }
    }

    public class CommonOpenFileDialog : CommonFileDialog
    {
        public bool IsFolderPicker { get; set; }

        public override CommonFileDialogResult ShowDialog()
        {
            if (IsFolderPicker)
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.Description = Title;
                    dialog.SelectedPath = DefaultDirectory;
                    dialog.ShowNewFolderButton = !EnsurePathExists;
                    if (dialog.ShowDialog() != DialogResult.OK) return CommonFileDialogResult.Cancel;
                    FileName = dialog.SelectedPath;
                }
            }
            else
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Title = Title;
                    dialog.InitialDirectory = DefaultDirectory;
                    dialog.CheckPathExists = EnsurePathExists;
                    if (dialog.ShowDialog() != DialogResult.OK) return CommonFileDialogResult.Cancel;
                    FileName = dialog.FileName;
                }
            }
            return CommonFileDialogResult.Ok;
        }
    }
}
