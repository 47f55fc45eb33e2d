using System;
using System.Collections.Generic;
using System.Linq;
using BackStage.Utils;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using BackStage.Data.Commands;
using ValriRix;



namespace BackStage.Data
{
    /// <summary>
    /// Class representing a Toolkit or additional application that can be launched from the Start Page.
    /// </summary>
    public class ECApplication : Tile
    {
        /// <summary>
        /// Enum for the Workflow Applications
        /// </summary>
        public enum ECApplications
        {
            /// <summary>
            /// Code wizard.
            /// </summary>
            CodeWizard,
            /// <summary>
            /// Edit NC.
            /// </summary>
            Editor,
            /// <summary>
            /// Code generator.
            /// </summary>
            CodeGenerator,
            /// <summary>
            /// Adveon launcher
            /// </summary>
            Adveon,
            /// <summary>
            /// Classic ObtaVex
            /// </summary>
            ClassicObtavex,
            /// <summary>
            /// Midania.
            /// </summary>
            MidaNia_MidaNia,
            /// <summary>
            /// Technology Assistant.
            /// </summary>
            TechnologyAssistant,
            /// <summary>
            /// Toolkit Assistant.
            /// </summary>
            ToolkitAssistant,
            /// <summary>
            /// Job Manager.
            /// </summary>
            JobManager,
            /// <summary>
            /// Midania Administrator.
            /// </summary>
            MidaniaAdministrator,
            /// <summary>
            /// A Midania belonging to the Midania Applications group.
            /// </summary>
            MidaNia,
            /// <summary>
            /// Stock Manager.
            /// </summary>
            StockManager,
            /// <summary>
            /// Fixture Manager.
            /// </summary>
            FixtureManager,
            /// <summary>
            /// WMT Settings.
            /// </summary>
            Settings,
            /// <summary>
            /// Live Job Reports.
            /// </summary>
            LiveJobReports,
            /// <summary>
            /// Machine Manager.
            /// </summary>
            MachineManager,
            /// <summary>
            /// A Tool item in the tools folder.
            /// </summary>
            Custom,
        }

        /// <summary>
        /// Gets which application this ECApplication is.
        /// </summary>
        public ECApplications Application { get; private set; }

        /// <summary>
        /// Gets the full path to the application on disk.
        /// </summary>
        private string FileFullPath { get; set; }

        /// <summary>
        /// Gets the registered file path of the application
        /// </summary>
        public string FilePath
        {
            // Built-in tools resolve to a fixed executable name under the CAM folder or a
            // registered application folder; only the default branch uses the path given to the
            // constructor.
            get
            {
                switch (Application)
                {
                    case ECApplications.CodeGenerator:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "EdgeMPP.exe");
                    case ECApplications.CodeWizard:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "CodeWiz.exe");
                    case ECApplications.Editor:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "EditNC.exe");
                    case ECApplications.JobManager:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "JobManager.exe");
                    case ECApplications.TechnologyAssistant:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "TechnologyAssistant.exe");
                    case ECApplications.ToolkitAssistant:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "ToolkitAssistant.exe");
                    case ECApplications.MidaNia_MidaNia:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "Midania.exe");
                    case ECApplications.MidaniaAdministrator:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "TSAdmin.exe");
                    case ECApplications.ClassicObtavex:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "obtavex.exe");
                    case ECApplications.Settings:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "calveza.exe");
                    case ECApplications.LiveJobReports:
                        // Depends on the Live Job Reports folder being registered; if it is
                        // missing the combined path points relative to whatever folder the lookup
                        // returns.
                        return System.IO.Path.Combine(Configurations.GetApplicationFolder(ValriRix.Application.LiveJobReports), "JobReports.Manager.exe");
                    case ECApplications.Adveon:
                        return System.IO.Path.Combine(Configurations.GetApplicationFolder(ValriRix.Application.Adveon), @"Client\AP.Adveon.Presentation.Application.exe");
                    case ECApplications.StockManager:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "StockManager.exe");
                    case ECApplications.FixtureManager:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "FixtureManager.exe");
                    case ECApplications.MachineManager:
                        return System.IO.Path.Combine(BackStageConfig.CAMPath, "MachineManager.exe");
                    default:
                        // Custom tools and any member without a fixed executable, including the
                        // MidaNia group tile, fall back to the stored path, which is empty
                        // unless one was passed in.
                        return FileFullPath;
                }
            }
        }

        /// <summary>
        /// Gets the parameters that should be passed when starting the program.
        /// </summary>
        public string Parameters
        {
            // An empty string rather than null is returned for tools with no arguments, so callers
            // can pass it straight to a process start.
            get
            {
                switch (Application)
                {
                    case ECApplications.ClassicObtavex:
                        return "/toolbars";
                    case ECApplications.LiveJobReports:
                        return "/CallFromECLauncher /Hidden";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ECApplication"/> class.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="application">The application.</param>
        /// <param name="fileFullPath">The file full path.</param>
        public ECApplication(string title, ECApplications application, string fileFullPath = "")
        {
            // The command is created before Application is set, so it must not read Application in
            // its constructor.
            Title = title;
            TileClickedCommand = new ECApplicationCommand(this);
            FileFullPath = fileFullPath;
            Application = application;
            // Application and FileFullPath must be assigned before this call, because the icon
            // lookup reads both through FilePath.
            Image = GetApplicationIcon();
            // Only custom tools can be selected; built-in tiles only launch.
            IsSelectable = application == ECApplications.Custom;

            // The enum name is used as the registry key name, so renaming an enum member changes
            // which colour key is read.
            string strRegKeyName = application + "";

            // The five tools inside the Midania group share the colours stored under the
            // MidaNia key.
            if (application == ECApplications.JobManager ||
                application == ECApplications.TechnologyAssistant ||
                application == ECApplications.ToolkitAssistant ||
                application == ECApplications.MidaNia_MidaNia ||
                application == ECApplications.MidaniaAdministrator)
            {
                strRegKeyName = ECApplications.MidaNia + "";
            }

            string strBackground = GetLauncherTileRegistryValue("BackgroundColour", strRegKeyName);
            if (!string.IsNullOrEmpty(strBackground))
            {
                // The registry string must be a colour the converter accepts; an unparseable value
                // throws here and stops the tile from being built.
                BackgroundColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(strBackground));
            }

            strBackground = GetLauncherTileRegistryValue("ForegroundColour", strRegKeyName);
            if (!string.IsNullOrEmpty(strBackground))
            {
                ForegroundColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString(strBackground));
            }
        }

        /// <summary>
        /// Looks under Launcher\Tiles\KeyName in the company key first and falls back to the
        /// read-only machine-wide key; returns an empty string when neither holds the value.
        /// </summary>
        internal static string GetLauncherTileRegistryValue(string RegistryValueName, string KeyName)
        {
            string strKeyRegPath = Path.Combine(Registry.KeyLauncher, "Tiles", KeyName);

            Microsoft.Win32.RegistryKey objReg = Registry.GetCompanyKey("").OpenSubKey(strKeyRegPath);
            object objValue = null;

            // The fallback runs both when the user key is missing and when it exists but lacks
            // this value.
            if (objReg == null || !Registry.GetRegistryValue(out objValue, objReg.Name, RegistryValueName))
            {
                objReg = Registry.GetReadOnlyLocalMachineCompanyKey();
                if (objReg != null)
                {
                    objReg = objReg.OpenSubKey(strKeyRegPath);
                    if (objReg != null)
                    {
                        objValue = Registry.GetRegistryValue(objReg.Name, RegistryValueName, null);
                    }
                }
            }

            if (objValue != null)
            {
                return objValue.ToString();
            }

            return "";
        }

        /// <summary>
        /// Gets all the ECApplications avalible.
        /// </summary>
        public static ECApplication[] ECApplicationItems
        {
            // A new list of tiles is built on every read, so each access rereads the registry and
            // reloads icons.
            get
            {
                List<ECApplication> objList = new List<ECApplication>();

                objList.Add(new ECApplication(Properties.Resources.WORKFLOW_MACHINE_MANAGER, ECApplications.MachineManager));
                objList.Add(new ECApplication(Properties.Resources.WORKFLOW_FIXTURE_MANAGER, ECApplications.FixtureManager));
                objList.Add(new ECApplication(Properties.Resources.WORKFLOW_STOCK_MANAGER, ECApplications.StockManager));
                // The Live Job Reports tile is only added when its application folder is
                // registered.
                if (!string.IsNullOrWhiteSpace(Configurations.GetApplicationFolder(ValriRix.Application.LiveJobReports)))
                {
                    LiveJobReportsApplication objLJRApp = new LiveJobReportsApplication(Properties.Resources.LIVE_JOB_REPORTS, "");
                    objList.Add(objLJRApp);
                }
                objList.Add(new ECApplication(Properties.Resources.UTILITIES, ECApplications.Settings));
                objList.Add(new ECApplication(Properties.Resources.MIDANIA, ECApplications.MidaNia));
                // This brand test compares a fixed string, so its outcome does not change at run
                // time.
                if ("Lantario Software".ToUpper().Contains("OBTAVEX") && !string.IsNullOrWhiteSpace(Configurations.GetApplicationFolder(ValriRix.Application.Adveon)))
                {
                    objList.Add(new ECApplication(Properties.Resources.ADVEON, ECApplications.Adveon));
                }

                return objList.ToArray();
            }
        }

        /// <summary>
        /// Gets the Midania applications.
        /// </summary>
        public static ECApplication[] ECMidaNiaItems
        {
            // These five tiles all take their colours from the shared MidaNia registry key.
            get
            {
                return new List<ECApplication>()
                {
                new ECApplication(Properties.Resources.JOB_MANAGER, ECApplications.JobManager),
                new ECApplication(Properties.Resources.TECHNOLOGY_ASSISTANT, ECApplications.TechnologyAssistant),
                new ECApplication(Properties.Resources.TOOLKIT_ASSISTANT, ECApplications.ToolkitAssistant),
                new ECApplication(Properties.Resources.MIDANIA, ECApplications.MidaNia_MidaNia),
                new ECApplication(Properties.Resources.MIDANIA_ADMINISTRATOR, ECApplications.MidaniaAdministrator)
            }.ToArray();
            }
        }

        /// <summary>
        /// Gets the ECApplication items for the obtavex custom tools.
        /// </summary>
        public static ECApplication[] ECCustomApplicationItems
        {
            // Entries that are neither an existing file nor an existing folder are skipped, as are
            // those whose derived name is blank.
            get
            {
                List<ECApplication> applicationItems = new List<ECApplication>();

                foreach(string strFile in BackStageConfig.GetObtavexCustomTools())
                {
                    bool isFile = System.IO.File.Exists(strFile);
                    bool isDir = System.IO.Directory.Exists(strFile);

                    if (isFile || isDir)
                    {
                        string toolName = "";

                        if (isFile)
                        {
                            // A file entry is titled by its name without extension, so
                            // "C:\Tools\Probe.exe" becomes "Probe".
                            toolName = Path.GetFileNameWithoutExtension(strFile);
                        }
                        else
                        {
                            DirectoryInfo dir = new DirectoryInfo(strFile);
                            toolName = dir.Name;
                        }

                        if (!string.IsNullOrWhiteSpace(toolName))
                        {
                            applicationItems.Add(new ECApplication(toolName, ECApplications.Custom, strFile));
                        }
                    }
                }

                return applicationItems.ToArray();
            }
        }

        /// <summary>
        /// Attempts to get the application icon for a given file.
        /// </summary>
        public BitmapSource GetApplicationIcon()
        {
            // Only these tiles use a bundled image; all others take the icon from the file or
            // folder they point to.
            String imageFile = "";
            switch(Application)
            {
                case ECApplications.FixtureManager:
                    imageFile = "fixture.png";
                    break;
                case ECApplications.MachineManager:
                    imageFile = "machine.png";
                    break;
                case ECApplications.StockManager:
                    imageFile = "stock.png";
                    break;
                case ECApplications.MidaNia:
                    imageFile = "Midania.png";
                    break;
                case ECApplications.LiveJobReports:
                    imageFile = "ljr.png";
                    break;
                case ECApplications.Settings:
                    imageFile = "settings.png";
                    break;
            }

            if (!string.IsNullOrEmpty(imageFile))
            {
                return new BitmapImage(new Uri("pack://application:,,,/WPFBackstage;component/Images/Applications/" + imageFile, UriKind.Absolute));
            }
            else
            {
                //If No Image is specified then extract from .exe or use folder icon
                if (string.IsNullOrWhiteSpace(this.FilePath) || !(System.IO.File.Exists(this.FilePath) || System.IO.Directory.Exists(this.FilePath)))
                {
                    // Returning null leaves the tile without an image when the target path is
                    // empty or does not exist.
                    return null;
                }
                else
                {
                    return IconExtractor.GetIcon(this.FilePath, IconExtractor.IconSize.ExtraLarge);
                }
            }
        }

    }
}
