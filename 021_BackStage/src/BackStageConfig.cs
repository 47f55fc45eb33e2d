using BackStage.Data;
using PDINet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using ValriRix;
using WPFLoader;
using static BackStage.Data.DataBaseIO;
using Application = ValriRix.Application;
using HKey = ValriRix.HKey;

namespace BackStage
{
    /// <summary>
    /// Static settings shared by the Backstage pages, mostly read from and written to the registry.
    /// </summary>
    public static class BackStageConfig
    {

        #region Fields and Uninitialized Properties

        private static string _CAMPath = "";
        private static string _PartModelerPath = "";
        private static bool _IsInObtavex = true;
        /// <summary>
        /// Win32 message numbers sent through SendMessage; the ID_ values are command ids passed to
        /// the host application.
        /// </summary>
        public const uint WM_CLOSE = 0x0010;       //closes a Backstage page window
        public const uint WM_COMMAND = 0x0111;
        public const int ID_FILE_NEW = 57600;
        public const int ID_FILE_OPEN = 57601;
        public const int ID_FILE_SAVE = 57603;
        public const int ID_POINT_DATA = 50010;
        public const int ID_INSERT_PART = 50018;
        #endregion Fields and Uninitialized Properties

        #region Properties

        /// <summary>
        /// Maximum characters to display for a file's name on screen.
        /// </summary>
        public static int MaxCharsFileName { get { return 35; } }

        /// <summary>
        /// The Maximum characters to display for a folder's name on screen
        /// </summary>
        public static int MaxCharsFolderPath { get { return 35; } }

        /// <summary>
        /// The CAM installation folder
        /// </summary>
        public static string CAMPath
        {
            get
            {
                // Filled lazily from the folder of the executing assembly; a blank value is worked
                // out again on the next read.
                if (string.IsNullOrWhiteSpace(_CAMPath))
                {
                    _CAMPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
                }
                return _CAMPath;
            }
        }
        public static string PartModelerPath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_PartModelerPath))
                {
                    // Asked for again on every read while the result is null or whitespace.
                    _PartModelerPath = Configurations.GetApplicationFolder(Application.PartModeler);
                }
                return _PartModelerPath;
            }
        }
        public static bool IsObtavexActive
        {
            get { return _IsInObtavex; }
            set { _IsInObtavex = value; }
        }

        /// <summary>
        /// Setting to determine if the Welcome Dialog can be displayed on startup
        /// </summary>
        public static bool DisplayWelcomeDialog
        {
            get
            {
                string s;
                // The stored value is a string; only "1" counts as true, and a missing value
                // counts as true.
                if (!Registry.GetRegistryInt(HKey.HKEY_CURRENT_USER, @"CAM", @"Backstage", @"Display Welcome Dialog", out s))
                {
                    //if key doesn't exist; return true by default
                    return true;
                }

                return s == "1";
            }
            set
            {
                Registry.PutRegistryInt(HKey.HKEY_CURRENT_USER, @"CAM", @"Backstage", @"Display Welcome Dialog", value ? "1" : "0");
            }
        }

        /// <summary>
        /// Setting to determine if this is the first time running the applications.
        /// </summary>
        public static bool FirstRun
        {
            get
            {
                string s;
                // A missing value counts as a first run, so the first-run setup runs until
                // FirstRun is written.
                if (!Registry.GetRegistryString(ValriRix.Registry.KeyLauncher, "", "FirstRun", out s))
                {
                    return true;
                }
                return s == "1";
            }
            private set
            {
                // Convert.ToByte turns true into "1" and false into "0", the form the getter
                // compares with.
                Registry.PutRegistryString(ValriRix.Registry.KeyLauncher, "", "FirstRun", Convert.ToByte(value).ToString());
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds a file to the list of files in the registry
        /// this file list is used to create <seealso cref="ECApplication"/> class
        /// </summary>
        /// <param name="file">fullname of the file i.e. full path</param>
        /// <returns>returns true if file is added</returns>
        public static bool AddObtavexCustomTools(string file)
        {
            // Exact string match, so the same path with different case or spelling is added again
            // as a new entry.
            if (Registry.GetFileList(ValriRix.Registry.KeyLauncher, "ObtavexTools").Contains(file))
            {
                return false;
            }
            //Get the next index to use (end of list)
            int index = Registry.GetNextFileIndex(ValriRix.Registry.KeyLauncher, "ObtavexTools");

            //Add this index to the list
            Registry.PutRegistryString(ValriRix.Registry.KeyLauncher, "ObtavexTools", $"File{index}", file);

            return true;
        }
        /// <summary>
        /// Removes a file from the list of files in the registry.
        /// this file list is used to create a <seealso cref="ECApplication"/> class
        /// </summary>
        /// <param name="tool">tool whose file path is removed</param>
        public static void RemoveObtavexCustomTool(ECApplication tool)
        {
            //Get this index of this file
            int index = Registry.GetIndexOfFile(ValriRix.Registry.KeyLauncher, "ObtavexTools", tool.FilePath);

            //Remove this index from the list
            Registry.DeleteRegistryString(ValriRix.Registry.KeyLauncher, "ObtavexTools", $"File{index}");
        }
        /// <summary>
        /// gets list of the obtavex files currently stored in the registry.
        /// this file list is used to create a <seealso cref="ECApplication"/> class
        /// </summary>
        /// <returns></returns>
        public static string[] GetObtavexCustomTools() => Registry.GetFileList(ValriRix.Registry.KeyLauncher, "ObtavexTools");

        /// <summary>
        /// Determines if the app is running on Design Mode
        /// </summary>
        public static bool IsRunningInDesignMode()
        {
            DependencyProperty prop = DesignerProperties.IsInDesignModeProperty;
            // Reads the default value of the design-mode property's metadata, which the designer
            // overrides, rather than asking any one element.
            bool isInDesignMode = (bool)DependencyPropertyDescriptor.FromProperty(prop, typeof(FrameworkElement)).Metadata.DefaultValue;

            return isInDesignMode;
        }

        /// <summary>
        /// Closes the Backstage interface
        /// </summary>
        /// <param name="currentPage">Current Backstage page that is used to extract
        /// <see cref="IBackstagePage.DialogHandle"/></param>
        public static void CloseBackstagePage(IBackstagePage currentPage)
        {
            //SendMessage to the current backstage pages' handle to close
            SendMessage(currentPage.DialogHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Pinvoke method to access user32 method for sending messages to windows
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        public static void ConfigRegistryForFirstRun()
        {
            //now perform migrate.exe
            if (Configurations.RunMigrate && File.Exists(Path.Combine(CAMPath, "migrate.exe")))
            {
                // The flag is cleared before the process starts, so migrate runs at most once even
                // if it fails or the app closes.
                Configurations.RunMigrate = false;
                Process migratingProcess = Process.Start(Path.Combine(CAMPath, "migrate.exe"));
                // Blocks the UI thread until migrate exits, so the settings it writes are in place
                // before the recent lists are read.
                migratingProcess.WaitForExit();
            }

            // FirstRun is only cleared after seeding; an exception here leaves it set and the
            // whole setup runs again next start.
            CreateSampleMRUFiles();
            FirstRun = false;
        }

        /// <summary>
        /// If this is the first time this app runs, fill the recent file lists with sample files
        /// </summary>
        private static void CreateSampleMRUFiles()
        {
            List<string> fileNames = new List<string>();

            // The Obtavex and Code Generator samples come from the "CAM" subfolder, and the Part
            // Modeler samples from "CAD".
            string obtavex = Path.Combine(Configurations.GetApplicationFolder(Application.Obtavex), "CAM");
            string partModeler = Path.Combine(Configurations.GetApplicationFolder(Application.PartModeler), "CAD");

            fileNames.AddRange(Configurations.GetRecentUsedFiles(Application.Obtavex, true));

            //check if there are no recent parts in Obtavex
            if (fileNames.Count == 0)
            {
                //if no files exists in the folders, this will go through the process.
                if (Directory.Exists(Path.Combine(obtavex, "Examples", "Machined Parts")))
                {
                    List<string> fileList = new List<string>(Directory.GetFiles(Path.Combine(obtavex,
                    "Examples", "Machined Parts")).Where(f => Configurations.IsSupportedExtensionForMRUFile(f, Application.Obtavex)));

                    foreach (string item in fileList)
                    {
                        Configurations.AddRecentUsedFile(item, ValriRix.Application.Obtavex);
                    }
                }
            }
            else
            {
                // Clearing makes each Count check below see only that application's list; a
                // non-empty list is left alone.
                fileNames.Clear();
            }

            fileNames.AddRange(Configurations.GetRecentUsedFiles(Application.PartModeler, true));

            //check if there are no recent parts in parts modeler
            if (fileNames.Count == 0)
            {
                //if no files exists in the folders, this will go through the process.
                if (Directory.Exists(Path.Combine(partModeler, "Tutorial", "Files for Exercises")))
                {
                    List<string> fileList = new List<string>(Directory.GetFiles(Path.Combine(partModeler,
                    "Tutorial", "Files for Exercises")).Where(f => Configurations.IsSupportedExtensionForMRUFile(f, Application.PartModeler)));

                    foreach (string item in fileList)
                    {
                        Configurations.AddRecentUsedFile(item, ValriRix.Application.PartModeler);
                    }
                }
            }
            else
            {
                fileNames.Clear();
            }
            fileNames.AddRange(Configurations.GetRecentUsedFiles(Application.CodeWizard, true));
            if (fileNames.Count == 0)
            {
                if (Directory.Exists(Path.Combine(obtavex, "Examples", "Code Generator Documents")))
                {
                    List<string> fileList = new List<string>(Directory.GetFiles(Path.Combine(obtavex,
                                                    "Examples", "Code Generator Documents")).Where(f => Configurations.IsSupportedExtensionForMRUFile(f, Application.CodeWizard)));

                    foreach (string item in fileList)
                    {
                        Configurations.AddRecentUsedFile(item, ValriRix.Application.CodeWizard);
                    }
                }
            }
            else
            {
                fileNames.Clear();
            }
        }

        #endregion Methods

    }
}
