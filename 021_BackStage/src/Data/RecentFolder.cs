using System.Linq;
using BackStage.Data.Commands;
using ValriRix;

namespace BackStage.Data
{
    /// <summary>
    /// A folder of an application's recent files or a pinned folder, shown as a tile that opens it
    /// when clicked. Both lists are kept by <see cref="Configurations"/>.
    /// </summary>
    public class RecentFolder : Tile
    {
        private bool _Pinned;

        /// <summary>
        /// Gets the full path of the folder.
        /// </summary>
        public string FolderPath { get; private set; }

        /// <summary>
        /// Gets the application whose recent files are in the folder.
        /// </summary>
        public ValriRix.Application Application { get; private set; }

        /// <summary>
        /// Whether the folder is pinned; setting it pins or unpins it in the registry.
        /// </summary>
        public bool Pinned
        {
            get { return _Pinned; }
            set
            {
                if (_Pinned == value) return;
                if (value)
                    Configurations.AddPinnedFolder(FolderPath, Application);
                else
                    Configurations.RemovePinnedFolder(FolderPath, Application);
                _Pinned = value;
                RaisePropertyChanged("Pinned");
            }
        }

        public RecentFolder(string folderPath, ValriRix.Application application)
        {
            FolderPath = folderPath;
            Application = application;
            Title = folderPath;
            TileClickedCommand = new RecentFolderCommand(folderPath, application);
            _Pinned = Configurations.IsFolderPinned(folderPath, application);
        }

        /// <summary>
        /// The folders of the application's recent files and its pinned folders, each once. The
        /// save-as page's folders (eSave_As) are those of the part files.
        /// </summary>
        public static RecentFolder[] GetRecentFolderItems(ValriRix.Application application)
        {
            ValriRix.Application filesOf = application == ValriRix.Application.eSave_As ? ValriRix.Application.Obtavex : application;
            return Configurations.GetRecentUsedFolders(filesOf).Select(d => new RecentFolder(d, filesOf)).ToArray();
        }

        public void CopyFullPathToClipboard()
        {
            RecentFile.CopyToClipboard(FolderPath);
        }
    }
}
