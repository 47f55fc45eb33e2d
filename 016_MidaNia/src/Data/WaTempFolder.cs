using System;
using System.IO;

namespace MidaNia.Data
{
    /// <summary>
    /// A new, empty folder of its own under the user's temp folder, made by the constructor.
    /// FolderPath ends with a directory separator, so a file name can be appended to it directly.
    /// </summary>
    public class WaTempFolder
    {
        private string folderPath;

        public WaTempFolder()
        {
            folderPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folderPath);
        }

        public string FolderPath
        {
            get { return folderPath; }
        }

        /// <summary>
        /// Removes the folder with everything in it. A folder that is already gone is no error.
        /// </summary>
        public void Delete()
        {
            if (Directory.Exists(folderPath))
            {
                Directory.Delete(folderPath, true);
            }
        }
    }
}
