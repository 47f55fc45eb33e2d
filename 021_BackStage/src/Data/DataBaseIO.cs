using ValriRix;

namespace BackStage.Data
{
    /// <summary>
    /// Changes to the recent lists kept in the registry.
    /// </summary>
    public static class DataBaseIO
    {
        public static class RecentFolder
        {
            /// <summary>
            /// Removes the folder's files from the application's recent list, and its pin.
            /// </summary>
            public static void DeleteRecentFolder(string folderPath, Application application)
            {
                Configurations.RemoveRecentUsedFolder(folderPath, application);
                if (Configurations.IsFolderPinned(folderPath, application))
                    Configurations.RemovePinnedFolder(folderPath, application);
            }
        }
    }
}
