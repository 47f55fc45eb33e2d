using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using BackStage.Data.Commands;
using ValriRix;

namespace BackStage.Data
{
    /// <summary>
    /// A file of an application's recent file list, shown as a tile that opens it when clicked. The
    /// list and its pinned files are kept in the registry by <see cref="Configurations"/>.
    /// </summary>
    public class RecentFile : Tile
    {
        private bool _Pinned;

        /// <summary>
        /// Gets the full path to the file on disk.
        /// </summary>
        public string FullFilePath { get; private set; }

        /// <summary>
        /// Gets the application whose recent list holds the file.
        /// </summary>
        public ValriRix.Application Application { get; private set; }

        /// <summary>
        /// Whether the file is pinned to the list; setting it pins or unpins it in the registry.
        /// </summary>
        public bool Pinned
        {
            get { return _Pinned; }
            set
            {
                if (_Pinned == value) return;
                if (value)
                    Configurations.AddPinnedFile(FullFilePath, Application);
                else
                    Configurations.RemovePinnedFile(FullFilePath, Application);
                _Pinned = value;
                RaisePropertyChanged("Pinned");
            }
        }

        public RecentFile(string fullFilePath, ValriRix.Application application)
        {
            FullFilePath = fullFilePath;
            Application = application;
            Title = Path.GetFileName(fullFilePath);
            Description = Path.GetDirectoryName(fullFilePath);
            TileClickedCommand = new RecentFileCommand(fullFilePath, application);
            _Pinned = Configurations.IsFilePinned(fullFilePath, application);

            string strColour = GetLauncherTileRegistryValue("BackgroundColour", application);
            if (!string.IsNullOrEmpty(strColour))
            {
                BackgroundColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(strColour));
            }
            strColour = GetLauncherTileRegistryValue("ForegroundColour", application);
            if (!string.IsNullOrEmpty(strColour))
            {
                ForegroundColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(strColour));
            }
        }

        /// <summary>
        /// The recent files of the application, pinned ones included.
        /// </summary>
        public static RecentFile[] GetRecentFileItems(ValriRix.Application application)
        {
            return Configurations.GetRecentUsedFiles(application, true).Select(f => new RecentFile(f, application)).ToArray();
        }

        /// <summary>
        /// Removes the file from the application's recent list (and unpins it).
        /// </summary>
        public static void DeleteRecentUsedFile(string fullFilePath, ValriRix.Application application)
        {
            Configurations.RemoveRecentUsedFile(fullFilePath, application);
        }

        /// <summary>
        /// A launcher tile setting stored under the application's name (Launcher\Tiles\&lt;name&gt;).
        /// </summary>
        public static string GetLauncherTileRegistryValue(string RegistryValueName, ValriRix.Application application)
        {
            return ECApplication.GetLauncherTileRegistryValue(RegistryValueName, application.ToString());
        }

        public void OpenFileLocation()
        {
            Process.Start("explorer.exe", "/select,\"" + FullFilePath + "\"");
        }

        public void Delete()
        {
            DeleteRecentUsedFile(FullFilePath, Application);
        }

        public void CopyFullPathToClipboard()
        {
            CopyToClipboard(FullFilePath);
        }

        public void CopyFileNameToClipboard()
        {
            CopyToClipboard(Path.GetFileName(FullFilePath));
        }

        /// <summary>
        /// The clipboard may be held by another program; the user is told when the copy fails.
        /// </summary>
        internal static void CopyToClipboard(string text)
        {
            try
            {
                Clipboard.SetText(text);
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.COPY_TO_CLIPBOARD_NOT_POSSIBLE);
            }
        }
    }
}
