using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using static ValriRix.IntfaceInterop;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;

namespace ValriRix
{
    /// <summary>
    /// This is a static-only helper. Every member reads or writes shared registry, configuration
    /// record or PCI state, so callers share one global set of settings.
    /// </summary>
    public class Configurations
    {
        /// <summary>
        /// Id of PCI variable used to keep last known selected environment between sessions.
        /// </summary>
        private const String INITIAL_SELECTED_ENVIRONMENT_PCI_VARIABLE = "!checkInitialSelectedEnvironmentVariableName";
        /// <summary>
        /// Id of PCI variable used to indicate if environment needs to be determined automatically.
        /// </summary>
        public const String DETERMINE_ENVIRONMENT_PCI_VARIABLE = "!checkchbDetermEnvironment";
        /// <summary>
        /// Id of PCI variable used to indicate if it is necesary to auto align for Mill
        /// </summary>
        public const String AUTO_ALIGN_FOR_MILL_PCI_VARIABLE = "!checkchbAAFM";
        /// <summary>
        /// Id of PCI variable used to indicate if it is necesary to auto align for turn
        /// </summary>
        public const String AUTO_ALIGN_FOR_TURN_PCI_VARIABLE = "!checkAutoTurnAlignSolid";

        #region Dll Imports

        /// <summary>
        /// These native functions return pointers to ANSI strings. The wrappers below copy them
        /// with PtrToStringAnsi and never free the memory, so ownership stays with the native side.
        /// </summary>
        [DllImport("platform.dll", EntryPoint = "GetUserApplicationSettingsFolder", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetUserApplicationSettingsFolder();
        [DllImport("platform.dll", EntryPoint = "GetUserDocumentsFolder", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetUserDocumentsFolder();
        [DllImport("platform.dll", EntryPoint = "GetAllUsersDocumentsFolder", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetAllUsersDocumentsFolder();
        [DllImport("platform.dll", EntryPoint = "GetApplicationRootFolder", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetApplicationRootFolder();

        #endregion Dll Imports

        /// <summary>
        /// Gets or sets the default material to be used when create a new job.
        /// </summary>
        public static int DefaultMaterial
        {
            get
            {
                string sValue;
                // The current-user value is read first and takes priority. The machine-wide value
                // is only read when the user has none.
                if (Registry.GetProductRegInt(Registry.ProductObtavex, HKey.HKEY_CURRENT_USER, "Workflow", "", "DefaultMaterial", out sValue) ||
                    Registry.GetProductRegInt(Registry.ProductObtavex, HKey.HKEY_LOCAL_MACHINE, "Workflow", "", "DefaultMaterial", out sValue))
                {
                    // A value that is present but blank gives -1, the same as a missing value. A
                    // value that is not a number makes Convert.ToInt32 throw.
                    return !String.IsNullOrWhiteSpace(sValue) ? Convert.ToInt32(sValue) : -1;
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                // Writes go only to the current user, so the machine-wide value is kept as the
                // fallback.
                Registry.PutProductRegInt(Registry.ProductObtavex, HKey.HKEY_CURRENT_USER, "Workflow", "", "DefaultMaterial", value.ToString());
            }
        }

        /// <summary>
        /// Gets or sets the MInch Utils to be used in Workflow.
        /// </summary>
        public static string DefaultUnit
        {
            get
            {
                string value;
                // There are three fallbacks, checked in order. First the Workflow unit string,
                // then the numeric "Default Unit" from Location, and last a guess from the
                // defaults file name. The user hive is checked before the machine hive at each of
                // the first two steps.
                if (Registry.GetProductRegString(Registry.ProductObtavex, HKey.HKEY_CURRENT_USER, "Workflow", "", "DefaultUnit", out value) ||
                    Registry.GetProductRegString(Registry.ProductObtavex, HKey.HKEY_LOCAL_MACHINE, "Workflow", "", "DefaultUnit", out value))
                {
                    return value;
                }
                else if (Registry.GetProductRegInt(Registry.ProductObtavex, HKey.HKEY_CURRENT_USER, "Location", "", "Default Unit", out value) ||
                    Registry.GetProductRegInt(Registry.ProductObtavex, HKey.HKEY_LOCAL_MACHINE, "Location", "", "Default Unit", out value))
                {
                    // The stored number is turned into a unit string through
                    // DimensionUnitsHandler. A value outside the short range makes Convert.ToInt16
                    // throw.
                    return DimensionUnitsHandler.GetUnitString(Convert.ToInt16(value));
                }
                else if (Registry.GetProductRegString(Registry.ProductObtavex, HKey.HKEY_LOCAL_MACHINE, "Location", "", "Default Defaults File", out value))
                {
                    //classification of MM o Inches using Default File
                    if (value.ToLower().Contains("_mm"))
                    {
                        return "mm";
                    }
                    else if (value.ToLower().Contains("_in"))
                    {
                        return "in";
                    }
                }
                // Callers get an empty string, not null, when no source gives a unit.
                return "";
            }
            set
            {
                Registry.PutProductRegString(Registry.ProductObtavex, HKey.HKEY_CURRENT_USER, "Workflow", "", "DefaultUnit", value);
            }
        }

        /// <summary>
        /// Gets the MInch Utils to be used in the application.
        /// </summary>
        public static short DefaultUnitForECUse
        {
            get
            {
                String sUnitVal = DefaultUnit;
                // The unit string from DefaultUnit, possibly empty, is passed straight to
                // GetUnitType. The mapping to the numeric unit comes from UnitType.ECUnit.
                UnitType unitType = DimensionUnitsHandler.GetUnitType(sUnitVal, true);
                return unitType.ECUnit;
            }
        }

        /// <summary>
        /// Gets or sets the DefaultFile for operation
        /// </summary>
        public static string DefaultsFile
        {
            get
            {
                // DFT_FILE_CFG_REC is the configuration record id used by get_cfg_rec and put_cfg_rec for this
                // setting. The getter and setter must use the same id.
                return Registry.get_cfg_rec(Registry.DFT_FILE_CFG_REC);
            }
            set
            {
                Registry.put_cfg_rec(Registry.DFT_FILE_CFG_REC, value);
            }
        }

        /// <summary>
        /// Gets or sets the Obtavex current profile
        /// </summary>
        public static ObtavexProfile CurrentProfile
        {
            get
            {
                // A missing value becomes "", which falls to the default case.
                string value;
                if (!Registry.GetProductRegString(Registry.ProductObtavex, HKey.HKEY_CURRENT_USER, "CAM", "Settings", "CurrentProfile", out value) &&
                    !Registry.GetProductRegString(Registry.ProductObtavex, HKey.HKEY_LOCAL_MACHINE, "CAM", "Settings", "CurrentProfile", out value))
                    value = "";
                // The match ignores case. Any unknown or empty profile name counts as Mill.
                switch (value.ToLower())
                {
                    case "mill profile":
                        return ObtavexProfile.Mill;
                    case "millturn profile":
                        return ObtavexProfile.MillTurn;
                    case "wire profile":
                        return ObtavexProfile.Wire;
                    default:
                        return ObtavexProfile.Mill;
                }
            }
            set
            {
                string sValue;
                // The strings written here must match the lower-cased cases in the getter, or a
                // value that was written will read back as Mill.
                switch (value)
                {
                    case ObtavexProfile.Mill:
                        sValue = "Mill Profile";
                        break;
                    case ObtavexProfile.MillTurn:
                        sValue = "MillTurn Profile";
                        break;
                    case ObtavexProfile.Wire:
                        sValue = "Wire Profile";
                        break;
                    default:
                        sValue = "Mill Profile";
                        break;
                }

                Registry.PutProductRegString(Registry.ProductObtavex, HKey.HKEY_CURRENT_USER, "CAM", "Settings", "CurrentProfile", sValue);
            }
        }

        /// <summary>
        /// Gets or sets the 3d file document type to be used when openinng machining strategy.
        /// In some case Part Modeler requires the 3d file is a ".pdrw" and other cases requries a ".pmod"
        /// </summary>
        public static PartModelerDocumentType PartModelerStartupDocumentType
        {
            get
            {
                string value = "";
                // Only the exact, case-sensitive ".pmod" maps to Component. Any other stored value
                // reads as Drawing, while a missing value reads as Component.
                if (Registry.GetProductRegString("Part Modeler", HKey.HKEY_CURRENT_USER, "CAD", "Settings", "Startup Document Type", out value) ||
                    Registry.GetProductRegString("Part Modeler", HKey.HKEY_LOCAL_MACHINE, "Location", "", "Startup Document Type", out value))
                {
                    return value == ".pmod" ? PartModelerDocumentType.Component : PartModelerDocumentType.Drawing;
                }
                else
                {
                    return PartModelerDocumentType.Component;
                }
            }
            set
            {
                // The value is written as an extension string, the same form the getter compares
                // against.
                Registry.PutProductRegString("Part Modeler", HKey.HKEY_CURRENT_USER, "CAD", "Settings", "Startup Document Type", value == PartModelerDocumentType.Component ? ".pmod" : ".pdrw");
            }
        }

        /// <summary>
        /// Gets the number of DecimalPlaces to be used with Millimetres (mm).
        /// </summary>
        public static short MillimetresDecimalPlaces
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Gets the number of DecimalPlaces to be used with Inches (in).
        /// </summary>
        public static short InchesDecimalPlaces
        {
            get
            {
                return 4;
            }

        }

        /// <summary>
        /// Gets or sets the flag indicating if the MRU files are opened in Workflow application or in the external application (like Obtavex, Strategy Manager or Part Modeler). 
        /// </summary>
        public static bool OpenMRUFilesInWorkflow
        {
            get
            {
                // OPEN_IN_WORKFLOW_CFG_REC is the configuration record id. Only the
                // exact string "1" counts as true.
                String strVal = Registry.get_cfg_rec(Registry.OPEN_IN_WORKFLOW_CFG_REC);
                return strVal == "1";
            }
            set
            {
                // Convert.ToByte(bool) gives 1 or 0, so the stored text is "1" or "0", which the
                // getter reads back.
                Registry.put_cfg_rec(Registry.OPEN_IN_WORKFLOW_CFG_REC, Convert.ToByte(value).ToString());
            }
        }

        /// <summary>
        /// Gets or sets the flag indicating if the MRU files must be updated or remain as usual. 
        /// </summary>
        public static bool UpdateRecentFileList
        {
            get
            {
                string sValue;
                // A missing value means the list is updated. Only a stored value other than "1"
                // turns the update off.
                if (!Registry.GetRegistryString(Registry.KeyLauncher, "", "UpdateRecentFileList", out sValue))
                    return true;

                return sValue == "1";
            }
            set
            {
                Registry.PutRegistryString(Registry.KeyLauncher, "", "UpdateRecentFileList", Convert.ToByte(value).ToString());
            }
        }

        /// <summary>
        /// Gets or sets the flag indicating if software rendering is used. 
        /// </summary>
        public static bool UseSoftwareRender
        {
            get
            {
                string sValue;
                // A missing value is treated as "0", so software rendering is off by default.
                if (!Registry.GetProductRegInt(Registry.ProductObtavex, HKey.HKEY_CURRENT_USER, "OpenGL", "", "bSoftwareRender", out sValue))
                    sValue = "0";
                return sValue == "1";
            }
            set
            {
                Registry.PutProductRegInt(Registry.ProductObtavex, HKey.HKEY_CURRENT_USER, "OpenGL", "", "bSoftwareRender", Convert.ToByte(value).ToString());
            }
        }

        /// <summary>
        /// Gets or sets the selected environment.
        /// Used to keep last know selected environment between sessions. 
        /// </summary>
        public static ECEnvironment SelectedEnvironment
        {
            get
            {
                String strVal = PDIUtils.GetPCIVariable(INITIAL_SELECTED_ENVIRONMENT_PCI_VARIABLE);
                // An empty or missing variable gives Mill. A value that is not numeric makes
                // Convert.ToInt16 throw.
                return !string.IsNullOrWhiteSpace(strVal) ? (ECEnvironment)Convert.ToInt16(strVal) : ECEnvironment.Mill;
            }
            set
            {
                // The enum is stored as its short value, the same form the getter parses.
                PDIUtils.SetPCIVariable(INITIAL_SELECTED_ENVIRONMENT_PCI_VARIABLE, Convert.ToInt16(value).ToString());
            }
        }

        /// <summary>
        /// Gets a flag indicating if the "Determine Environment" feature needs to be activated. 
        /// </summary>
        public static bool IsAutomaticDetermineEnvironment
        {
            get
            {
                String val = PDIUtils.GetPCIVariable(DETERMINE_ENVIRONMENT_PCI_VARIABLE);
                // The stored value must parse as the integer 1. Other numbers count as false, and
                // text that is not numeric throws.
                bool automaticDetermineEnvironment = !(string.IsNullOrWhiteSpace(val)) && Convert.ToInt32(val) == 1;
                // The setting only takes effect when both the mill and turn licence checks pass,
                // so a single-licence install never determines the environment automatically.
                return automaticDetermineEnvironment && LicenseInterop.IsMillLicense() && LicenseInterop.IsTurnLicense();
            }
        }

        /// <summary>
        /// Gets a flag indicating if the "Automatic Align for Mill" feature needs to be activated. 
        /// </summary>
        public static bool IsAutomaticAlignForMill
        {
            get
            {
                String val = PDIUtils.GetPCIVariable(AUTO_ALIGN_FOR_MILL_PCI_VARIABLE);
                bool automaticAlignForMill = !(string.IsNullOrWhiteSpace(val)) && Convert.ToInt32(val) == 1;
                // Both the stored flag and the mill licence check are required.
                return automaticAlignForMill && LicenseInterop.IsMillLicense();
            }
        }

        /// <summary>
        /// Gets a flag indicating if the "Automatic Align for Turn" feature needs to be activated. 
        /// </summary>
        public static bool IsAutomaticAlignForTurn
        {
            get
            {
                String val = PDIUtils.GetPCIVariable(AUTO_ALIGN_FOR_TURN_PCI_VARIABLE);
                bool automaticAlignForMill = !(string.IsNullOrWhiteSpace(val)) && Convert.ToInt32(val) == 1;
                // Both the stored flag and the turn licence check are required.
                return automaticAlignForMill && LicenseInterop.IsTurnLicense();
            }
        }

        /// <summary>
        /// Gets if the current operating system is low resolution
        /// </summary>
        public static bool IsLowResolution
        {
            get
            {
                // The values are WPF device-independent units, not raw pixels. Either dimension
                // alone being below its limit is enough. For example, a 1366x768 screen counts as
                // low resolution because of its height.
                return System.Windows.SystemParameters.PrimaryScreenHeight < 850d ||
                       System.Windows.SystemParameters.PrimaryScreenWidth < 1280d;
            }
        }

        /// <summary>
        /// Get Product Code for LiveJobReports
        /// </summary>
        public static string LiveJobReportsProductCode
        {
            get
            {
                string value;

                if (Registry.GetProductRegString(Registry.ProductLiveJobReports, HKey.HKEY_LOCAL_MACHINE, "", "", "ProductCode", out value))
                {
                    return value;
                }

                // An empty string, not null, means the product code was not found.
                return "";
            }
        }

        ///<summary>
        /// Gets the LiveJobReports application installation folder.
        ///</summary>
        public static string LiveJobReportsInstallationFolder
        {
            get
            {
                return GetApplicationFolder(Application.LiveJobReports);
            }
        }

        /// <summary>
        /// Gets or sets the flag indicating if RunMigrate operation is enabled or not. 
        /// </summary>
        public static bool RunMigrate
        {
            get
            {
                //Workflow not executes RunMigrate operation because this operation was transferred to EdgeEntry.
                return false;
            }
            set
            {
                // Only a false value does anything. Setting true writes nothing.
                if (!value) //If it is necessary to suppress a flag.
                {
                    //The key is removed or added ... but with a null value.
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "CAM", "Registration", "Migrate", "Startup");    //There is no way to delete a registry key.  The only thing we can do is make it an empty string.
                }
            }

        }

        /// <summary>
        /// Flag used to control reset of defaults values in some features. 
        /// </summary>
        public static bool ResetDefaultsValues { get; set; }


        /// <summary>
        /// Gets recently used files from registry from the specified application.
        /// </summary>
        /// <param name="application">The Obtavex application(s).</param>
        /// <returns>A string(s) array with the recently used files.</returns>
        public static string[] GetRecentUsedFiles(Application application, bool pinned)
        {
            List<string> lstFiles = new List<string>();
            var appReg = "";
            switch (application)
            {
                case Application.Obtavex:
                    // SetRegistryProduct returns the product that was active before the switch.
                    // That value is restored at the end of the case so later registry calls go
                    // back to the caller's product.
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    lstFiles.AddRange(Registry.GetFileList(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List"));                    
                    // Add pinned files
                    if (pinned)
                        foreach (string file in Registry.GetFileList(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\Pinned").Except(lstFiles))
                        {
                            // AddRecentUsedFile switches and restores the registry product itself.
                            // This nests inside the switch made above, and the outer restore still
                            // runs afterwards.
                            AddRecentUsedFile(file, application);
                        }
                    Registry.SetRegistryProduct(appReg);
                    break;
                case Application.StrategyManager:
                    lstFiles.AddRange(Registry.GetFileList("Strategy Manager", "Recent File List"));
                    // Add pinned files
                    if (pinned)
                        foreach (string file in Registry.GetFileList("Strategy Manager", "Recent File List\\Pinned").Except(lstFiles))
                        {
                            AddRecentUsedFile(file, application);
                        }
                    break;
                case Application.CodeWizard:
                    lstFiles.AddRange(Registry.GetFileList("Code Wizard", "Recent File List"));
                    // Add pinned files
                    if (pinned)
                        foreach (string file in Registry.GetFileList("Code Wizard", "Recent File List\\Pinned").Except(lstFiles))
                        {
                            AddRecentUsedFile(file, application);
                        }
                    break;
                case Application.PartModeler:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    lstFiles.AddRange(Registry.GetFileList(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List"));
                    // Add pinned files
                    if (pinned)
                        foreach (string file in Registry.GetFileList(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\Pinned").Except(lstFiles))
                        {
                            AddRecentUsedFile(file, application);
                        }
                    Registry.SetRegistryProduct(appReg);
                    break;
                case Application.Editor:
                    appReg = Registry.SetRegistryProduct("EditNC"); // Set registry to EditNC registry                        
                    lstFiles.AddRange(Registry.GetFileList(HKey.HKEY_CURRENT_USER, "", "Recent File List"));
                    // Add pinned files
                    if (pinned)
                        foreach (string file in Registry.GetFileList(HKey.HKEY_CURRENT_USER, "", "Recent File List\\Pinned").Except(lstFiles))
                        {
                            AddRecentUsedFile(file, application);
                        }
                    Registry.SetRegistryProduct(appReg);
                    break;
                case Application.EdgeComm:

                    // For this application the recent list is built from the machine files found
                    // on disk, not read from the registry. Only the pinned list comes from
                    // registry values.
                    List<string> machineFiles = new List<string>();
                    List<FileInfo> lstFilesToCopy = new List<FileInfo>();
                    // SpecialFolder.Personal is the user's Documents folder, even though the
                    // variable name says otherwise. The company name and major version from the
                    // registry make up the subfolder path below it.
                    string localappDataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    string machDirectory = Path.Combine(localappDataPath, Registry.GetCompanyName(), Registry.GetMajorVersionString(), @"Obtavex\cam\Machines");
                    // collect machine files if the folder exists
                    if (Directory.Exists(machDirectory))
                    {
                        lstFilesToCopy.AddRange(Directory.GetFiles(machDirectory).Select(f => new System.IO.FileInfo(f)));
                    }
                    string networkPath;
                    // The network location is optional. When the value is absent, only the local
                    // machine folder is searched.
                    if(Registry.GetRegistryString(HKey.HKEY_CURRENT_USER, "Location", "", "NetworkLocation", out networkPath))
                    {
                        string networkMachinePath = Path.Combine(networkPath, @"cam\Machines");
                        if(Directory.Exists(networkMachinePath))
                        {
                            lstFilesToCopy.AddRange(Directory.GetFiles(networkMachinePath).Select(f => new System.IO.FileInfo(f)));
                        }
                    }
                    foreach (FileInfo file in lstFilesToCopy)
                    {
                        // The extension check is case-sensitive, so ".MDV" is not matched.
                        // machineFiles.Contains drops a path listed twice, but the same file name
                        // in the local and network folders has different full paths, so both are
                        // kept.
                        if (file.Extension == ".mdv" && !machineFiles.Contains(file.FullName))
                        {
                            machineFiles.Add(file.FullName);
                        }
                    }
                    // This switch runs after the disk scan, so only the pinned-file read needs the
                    // product set.
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex);
                    lstFiles.AddRange(machineFiles.ToArray());
                    // Add pinned files
                    if (pinned)
                        foreach (string file in Registry.GetFileList(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\Pinned").Except(lstFiles))
                        {
                            AddRecentUsedFile(file, application);
                        }
                    Registry.SetRegistryProduct(appReg);
                    break;
                default:
                    // An application with no recent list returns an empty array and never changes
                    // the registry product.
                    return new string[] { };
            }


            // Pinned entries are written back into the recent list rather than added to lstFiles,
            // so they show up here only on a later read. Distinct still removes repeats that the
            // registry list itself may hold.
            return lstFiles.Distinct().ToArray();
        }
        /// <summary>
        /// Method that allows to add a file in registry from the most recently used files list
        /// </summary>
        /// <param name="file">File to set in registry as most recently used</param>
        /// <param name="application">Application to set the file</param>
        public static void AddRecentUsedFile(string file, Application application)
        {
            int number;
            var appReg = "";
            switch (application)
            {
                case Application.Obtavex:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    // Each new file takes the next free File<n> value name, so entries stay in the
                    // order they were added. The same file added twice gets two entries.
                    number = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List", "File" + number, file);
                    break;
                case Application.StrategyManager:
                    number = Registry.GetNextFileIndex("Strategy Manager", "Recent File List");
                    Registry.PutRegistryString("Strategy Manager", "Recent File List", "File" + number, file);
                    break;
                case Application.CodeWizard:
                    number = Registry.GetNextFileIndex("Code Wizard", "Recent File List");
                    Registry.PutRegistryString("Code Wizard", "Recent File List", "File" + number, file);
                    break;
                case Application.PartModeler:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    number = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List", "File" + number, file);
                    break;
                case Application.Editor:
                    appReg = Registry.SetRegistryProduct("EditNC"); // Set registry to EditNC registry                        
                    number = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "", "Recent File List");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "", "Recent File List", "File" + number, file);
                    break;
                case Application.EdgeComm:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry 
                    number = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List", "File" + number, file);
                    break;
            }
            // Only the cases that switched products have a non-empty appReg, so StrategyManager,
            // CodeWizard and unknown applications leave the active product alone.
            if (appReg.Length > 0)
                Registry.SetRegistryProduct(appReg);
        }
        /// <summary>
        /// Method that allows to remove a file from registry of the most recently used files list
        /// </summary>
        /// <param name="file">File to remove from registry</param>
        /// <param name="application">Application to remove the file</param>
        public static void RemoveRecentUsedFile(string file, Application application)
        {
            int indexToRemove;
            var appReg = "";
            switch (application)
            {
                case Application.Obtavex:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    indexToRemove = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List", file);
                    // GetIndexOfFile returns -1 when the file is not listed. In that case nothing
                    // is deleted or renumbered.
                    if (indexToRemove > -1)
                    {
                        Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List", "File" + indexToRemove);
                        // The entry is deleted first, and then the higher File entries are shifted
                        // down by one to close the gap. The next-index lookup in AddRecentUsedFile
                        // depends on the numbering staying contiguous.
                        Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List", indexToRemove);
                    }
                    break;
                case Application.StrategyManager:
                    indexToRemove = Registry.GetIndexOfFile("Strategy Manager", "Recent File List", file);
                    if (indexToRemove > -1)
                    {
                        Registry.DeleteRegistryString("Strategy Manager", "Recent File List", "File" + indexToRemove);
                        Registry.DecrementFilesIndex("Strategy Manager", "Recent File List", indexToRemove);
                    }
                    break;
                case Application.CodeWizard:
                    indexToRemove = Registry.GetIndexOfFile("Code Wizard", "Recent File List", file);
                    if (indexToRemove > -1)
                    {
                        Registry.DeleteRegistryString("Code Wizard", "Recent File List", "File" + indexToRemove);
                        Registry.DecrementFilesIndex("Code Wizard", "Recent File List", indexToRemove);
                    }
                    break;
                case Application.PartModeler:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry
                    indexToRemove = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List", file);
                    if (indexToRemove > -1)
                    {
                        Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List", "File" + indexToRemove);
                        Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List", indexToRemove);
                    }
                    break;
                case Application.Editor:
                    appReg = Registry.SetRegistryProduct("EditNC"); // Set registry to EditNC registry                        
                    indexToRemove = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "", "Recent File List", file);
                    if (indexToRemove > -1)
                    {
                        Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "", "Recent File List", "File" + indexToRemove);
                        Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "", "Recent File List", indexToRemove);
                    }
                    break;
            }
            if (appReg.Length > 0)
                Registry.SetRegistryProduct(appReg);

            // When you remove a file you should remove it from pinned files
            RemovePinnedFile(file, application);
        }
        /// <summary>
        /// Method to remove all files of a specific folder in the MRU files list of registry
        /// </summary>
        /// <param name="folder">Folder to remove from registry</param>
        /// <param name="application">Application to apply the function</param>
        public static void RemoveRecentUsedFolder(string folder, Application application)
        {
            // Folders are compared on the whole directory name, ignoring case. A file in a
            // subfolder of folder is not removed. FileInfo throws on a malformed stored path,
            // which stops the whole removal.
            List<string> listFilesInFolder = GetRecentUsedFiles(application, false).Where(strFile => new FileInfo(strFile).DirectoryName.ToLower() == folder.ToLower()).ToList();
            foreach (var file in listFilesInFolder)
            {
                RemoveRecentUsedFile(file, application);
            }
        }
        /// <summary>
        /// Method that allows to add a file in registry of the pinned files
        /// </summary>
        /// <param name="file">File to add</param>
        /// <param name="application">Application to set the pinned file</param>
        public static void AddPinnedFile(string file, Application application)
        {
            int index = 0;
            var appReg = "";
            switch (application)
            {
                case Application.Obtavex:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry
                    index = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\Pinned");
                    // The value names use the same "File{n}" pattern as the recent list, so
                    // GetFileList, GetIndexOfFile and DecrementFilesIndex work unchanged on the
                    // Pinned subkey.
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\Pinned", string.Format("File{0}", index), file);
                    break;
                case Application.PartModeler:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry
                    index = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\Pinned");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\Pinned", string.Format("File{0}", index), file);
                    break;
                case Application.StrategyManager:
                    index = Registry.GetNextFileIndex("Strategy Manager", "Recent File List\\Pinned");
                    Registry.PutRegistryString("Strategy Manager", "Recent File List\\Pinned", string.Format("File{0}", index), file);
                    break;
                case Application.CodeWizard:
                    index = Registry.GetNextFileIndex("Code Wizard", "Recent File List\\Pinned");
                    Registry.PutRegistryString("Code Wizard", "Recent File List\\Pinned", string.Format("File{0}", index), file);
                    break;
                case Application.Editor:
                    appReg = Registry.SetRegistryProduct("EditNC"); // Set registry to EditNC registry                        
                    index = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "", "Recent File List\\Pinned");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "", "Recent File List\\Pinned", string.Format("File{0}", index), file);
                    break;
                case Application.EdgeComm:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry
                    index = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\Pinned");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\Pinned", string.Format("File{0}", index), file);
                    break;
            }
            if (appReg.Length > 0)
                Registry.SetRegistryProduct(appReg);
        }
        /// <summary>
        /// Method that allows to remove an specific file in registry of the pinned files
        /// </summary>
        /// <param name="file">File to remove</param>
        /// <param name="application">Application to remove the pinned file</param>
        public static void RemovePinnedFile(string file, Application application)
        {
            // editNCGuids is never read in this method.
            Dictionary<string, string> editNCGuids = new Dictionary<string, string>();
            var appReg = "";
            int index;
            switch (application)
            {
                case Application.Obtavex:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    index = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\Pinned", file);
                    if (index > -1)
                    {
                        Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\Pinned", string.Format("File{0}", index));
                        Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\Pinned", index);
                    }
                    break;
                case Application.PartModeler:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry
                    index = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\Pinned", file);
                    if (index > -1)
                    {
                        Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\Pinned", string.Format("File{0}", index));
                        Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\Pinned", index);
                    }
                    break;
                case Application.StrategyManager:
                    index = Registry.GetIndexOfFile("Strategy Manager", "Recent File List\\Pinned", file);
                    if (index > -1)
                    {
                        Registry.DeleteRegistryString("Strategy Manager", "Recent File List\\Pinned", string.Format("File{0}", index));
                        Registry.DecrementFilesIndex("Strategy Manager", "Recent File List\\Pinned", index);
                    }
                    break;
                case Application.CodeWizard:
                    index = Registry.GetIndexOfFile("Code Wizard", "Recent File List\\Pinned", file);
                    if (index > -1)
                    {
                        Registry.DeleteRegistryString("Code Wizard", "Recent File List\\Pinned", string.Format("File{0}", index));
                        Registry.DecrementFilesIndex("Code Wizard", "Recent File List\\Pinned", index);
                    }
                    break;
                case Application.Editor:
                    appReg = Registry.SetRegistryProduct("EditNC"); // Set registry to EditNC registry                        
                    index = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "", "Recent File List\\Pinned", file);
                    if (index > -1)
                    {
                        Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "", "Recent File List\\Pinned", string.Format("File{0}", index));
                        Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "", "Recent File List\\Pinned", index);
                    }
                    break;
                case Application.EdgeComm:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    index = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\Pinned", file);
                    if (index > -1)
                    {
                        Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\Pinned", string.Format("File{0}", index));
                        Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\Pinned", index);
                    }
                    break;
            }
            if (appReg.Length > 0)
                Registry.SetRegistryProduct(appReg);
        }
        /// <summary>
        /// Method that allows to know if a file is pinned in registry of pinned files
        /// </summary>
        /// <param name="file">File to check if is pinned</param>
        /// <param name="application">Application to check</param>
        public static bool IsFilePinned(string file, Application application)
        {
            var appReg = "";
            string[] filesNames;
            switch (application)
            {
                case Application.Obtavex:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex);//Obtavex
                    filesNames = Registry.GetFileList(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\Pinned");
                    break;
                case Application.PartModeler:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex);//Obtavex
                    filesNames = Registry.GetFileList(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\Pinned");
                    break;
                case Application.StrategyManager:
                    filesNames = Registry.GetFileList("Strategy Manager", "Recent File List\\Pinned");
                    break;
                case Application.CodeWizard:
                    filesNames = Registry.GetFileList("Code Wizard", "Recent File List\\Pinned");
                    break;
                case Application.Editor:
                    appReg = Registry.SetRegistryProduct("EditNC");
                    filesNames = Registry.GetFileList(HKey.HKEY_CURRENT_USER, "", "Recent File List\\Pinned");
                    break;
                case Application.EdgeComm:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex);//Obtavex
                    filesNames = Registry.GetFileList(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\Pinned");
                    break;
                default:
                    filesNames = new string[] { };
                    break;
                
            }
            // The product is restored before returning, so the check leaves the registry state as
            // it found it.
            if (appReg.Length > 0)
                Registry.SetRegistryProduct(appReg);
            // The match is exact and case-sensitive, so the stored path must match the caller's
            // path character for character.
            return filesNames.Contains(file); ;
        }
        /// <summary>
        /// Method that allows to add a folder in registry of the pinned folders
        /// </summary>
        /// <param name="folder">Folder to add</param>
        /// <param name="application">Application to set the pinned folder</param>
        public static void AddPinnedFolder(string folder, Application application)
        {
            int index = 0;
            var appReg = "";
            switch (application)
            {
                case Application.Obtavex:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    index = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\PinnedFolders");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\PinnedFolders", string.Format("File{0}", index), folder);
                    break;
                case Application.PartModeler:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry
                    index = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\PinnedFolders");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\PinnedFolders", string.Format("File{0}", index), folder);
                    break;
                case Application.StrategyManager:
                    index = Registry.GetNextFileIndex("Strategy Manager", "Recent File List\\PinnedFolders");
                    Registry.PutRegistryString("Strategy Manager", "Recent File List\\PinnedFolders", string.Format("File{0}", index), folder);
                    break;
                case Application.CodeWizard:
                    index = Registry.GetNextFileIndex("Code Wizard", "Recent File List\\PinnedFolders");
                    Registry.PutRegistryString("Code Wizard", "Recent File List\\PinnedFolders", string.Format("File{0}", index), folder);
                    break;
                case Application.Editor:
                    appReg = Registry.SetRegistryProduct("EditNC"); // Set registry to EditNC registry                        
                    index = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "", "Recent File List\\PinnedFolders");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "", "Recent File List\\PinnedFolders", string.Format("File{0}", index), folder);
                    break;
                case Application.EdgeComm:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    index = Registry.GetNextFileIndex(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\PinnedFolders");
                    Registry.PutRegistryString(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\PinnedFolders", string.Format("File{0}", index), folder);
                    break;
            }
            if (appReg.Length > 0)
                Registry.SetRegistryProduct(appReg);
        }
        /// <summary>
        /// Method that allows to remove an specific folder in registry of the pinned folders
        /// </summary>
        /// <param name="folder">Folder to remove</param>
        /// <param name="application">Application to remove the pinned folder</param>
        public static void RemovePinnedFolder(string folder, Application application)
        {
            Dictionary<string, string> editNCGuids = new Dictionary<string, string>();
            var appReg = "";
            int index;
            switch (application)
            {
                case Application.Obtavex:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    index = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\PinnedFolders", folder);
                    // No index check is made before the delete, unlike RemovePinnedFile.
                    Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\PinnedFolders", string.Format("File{0}", index));
                    Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\PinnedFolders", index);
                    break;
                case Application.PartModeler:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry
                    index = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\PinnedFolders", folder);
                    Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\PinnedFolders", string.Format("File{0}", index));
                    Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\PinnedFolders", index);
                    break;
                case Application.StrategyManager:
                    index = Registry.GetIndexOfFile("Strategy Manager", "Recent File List\\PinnedFolders", folder);
                    Registry.DeleteRegistryString("Strategy Manager", "Recent File List\\PinnedFolders", string.Format("File{0}", index));
                    Registry.DecrementFilesIndex("Strategy Manager", "Recent File List\\PinnedFolders", index);
                    break;
                case Application.CodeWizard:
                    index = Registry.GetIndexOfFile("Code Wizard", "Recent File List\\PinnedFolders", folder);
                    Registry.DeleteRegistryString("Code Wizard", "Recent File List\\PinnedFolders", string.Format("File{0}", index));
                    Registry.DecrementFilesIndex("Code Wizard", "Recent File List\\PinnedFolders", index);
                    break;
                case Application.Editor:
                    appReg = Registry.SetRegistryProduct("EditNC"); // Set registry to EditNC registry                        
                    index = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "", "Recent File List\\PinnedFolders", folder);
                    Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "", "Recent File List\\PinnedFolders", string.Format("File{0}", index));
                    Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "", "Recent File List\\PinnedFolders", index);
                    break;
                case Application.EdgeComm:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    index = Registry.GetIndexOfFile(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\PinnedFolders", folder);
                    Registry.DeleteRegistryString(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\PinnedFolders", string.Format("File{0}", index));
                    Registry.DecrementFilesIndex(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\PinnedFolders", index);
                    break;
            }
            if (appReg.Length > 0)
                Registry.SetRegistryProduct(appReg);
        }
        /// <summary>
        /// Method that allows to know if a folder is pinned in registry of pinned folders
        /// </summary>
        /// <param name="file">Folder to check if is pinned</param>
        /// <param name="application">Application to check</param>
        public static bool IsFolderPinned(string file, Application application)
        {
            // The match is an exact, case-sensitive string comparison against the stored folder
            // paths.
            return GetPinnedFolders(application).Contains(file);
        }
        /// <summary>
        /// Gets the folders of the application's recent files and its pinned folders, each once.
        /// </summary>
        public static string[] GetRecentUsedFolders(Application application)
        {
            return GetRecentUsedFiles(application, true).Select(f => Path.GetDirectoryName(f))
                .Where(d => !string.IsNullOrWhiteSpace(d))
                .Concat(GetPinnedFolders(application))
                .Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
        }
        private static string[] GetPinnedFolders(Application application)
        {
            var appReg = "";
            string[] filesNames;
            switch (application)
            {
                case Application.Obtavex:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    filesNames = Registry.GetFileList(HKey.HKEY_CURRENT_USER, "CAM", "Recent File List\\PinnedFolders");
                    break;
                case Application.PartModeler:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry
                    filesNames = Registry.GetFileList(HKey.HKEY_CURRENT_USER, "CAD", "Recent File List\\PinnedFolders");
                    break;
                case Application.StrategyManager:
                    filesNames = Registry.GetFileList("Strategy Manager", "Recent File List\\PinnedFolders");
                    break;
                case Application.CodeWizard:
                    filesNames = Registry.GetFileList("Code Wizard", "Recent File List\\PinnedFolders");
                    break;
                case Application.Editor:
                    appReg = Registry.SetRegistryProduct("EditNC"); // Set registry to EditNC registry                        
                    filesNames = Registry.GetFileList(HKey.HKEY_CURRENT_USER, "", "Recent File List\\PinnedFolders");
                    break;
                case Application.EdgeComm:
                    appReg = Registry.SetRegistryProduct(Registry.ProductObtavex); // Set registry to Obtavex registry                        
                    filesNames = Registry.GetFileList(HKey.HKEY_CURRENT_USER, "EdgeComm", "Recent File List\\PinnedFolders");
                    break;
                default:
                    filesNames = new string[] { };
                    break;
                
            }
            if (appReg.Length > 0)
                Registry.SetRegistryProduct(appReg);
            return filesNames;
        }

        /// <summary>
        /// Get the Application Folder of the application whitc ContstantsApplication receives
        /// </summary>
        public static String GetApplicationFolder(Application application)
        {
            string applicationFolder = "";

            switch (application)
            {
                case Application.Obtavex:
                    // An empty value name reads the key's default value. When the read fails, the
                    // out value becomes whatever the Registry helper assigns.
                    Registry.GetProductRegString(Registry.ProductObtavex, HKey.HKEY_LOCAL_MACHINE, "Installation", "", "", out applicationFolder);
                    break;
                case Application.PartModeler:
                    Registry.GetProductRegString("Part Modeler", HKey.HKEY_LOCAL_MACHINE, "Location", "", "Local Files", out applicationFolder);
                    break;
                case Application.LiveJobReports:
                    Registry.GetProductRegString(Registry.ProductLiveJobReports, HKey.HKEY_LOCAL_MACHINE, "Installation", "", "", out applicationFolder);
                    break;
                case Application.Adveon:
                    // The ProductVersion value is used as an install check. GetValue returns the
                    // "" default when the value is missing, but returns null when the key itself
                    // is absent, and both cases skip the InstallRoot read.
                    string sHKLM_valueExists = (string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Adveon\\Adveon\\1.0\\Client\\", "ProductVersion", "");
                    if (!string.IsNullOrEmpty(sHKLM_valueExists))
                    {
                        //adveon is installed read installroot
                        applicationFolder = (string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Adveon\\Adveon\\1.0\\", "InstallRoot", "");
                    }
                    break;
                default:
                    // An application with no known install location gives "".
                    return "";
            }

            return applicationFolder;
        }

        /// <summary>
        /// Checks if files has the correct extension for the operation to do
        /// </summary>
        /// <param name="file"></param>
        /// <param name="application"></param>
        public static bool IsSupportedExtensionForMRUFile(string file, Application application)
        {
            switch (application)
            {
                case Application.Obtavex:
                    // Only the extension is checked, ignoring case, and FileInfo does not need the
                    // file to exist. A path with illegal characters makes FileInfo throw.
                    return new FileInfo(file).Extension.ToLower() == ".ppf";
                case Application.PartModeler:
                    // Either of the two Part Modeler document extensions is accepted.
                    return new FileInfo(file).Extension.ToLower() == ".pmod" || new System.IO.FileInfo(file).Extension.ToLower() == ".pdrw";
                case Application.CodeWizard:
                    return new FileInfo(file).Extension.ToLower() == ".cgd";
                default:
                    // Applications without a listed extension, including Editor and EdgeComm,
                    // reject every file.
                    return false;
            }
        }

        /// <summary>
        /// Gets the default obtavex user documents sub folder.
        /// </summary>
        /// <returns>The path of the default obtavex user documents folder.</returns>
        public static string GetUserApplicationFolder()
        {
            // If you remove the "ANSI" part or change it to "Unicode," you lose the "empty" part.
            return Marshal.PtrToStringAnsi(_GetUserApplicationSettingsFolder());
        }

        /// <summary>
        /// Gets the default obtavex user documents folder.
        /// </summary>
        /// <returns>The path of the default obtavex user documents folder.</returns>
        public static string GetUserDocumentsFolder()
        {
            // If you remove the "ANSI" part or change it to "Unicode," you lose the "empty" part.
            return Marshal.PtrToStringAnsi(_GetUserDocumentsFolder());
        }

        /// <summary>
        /// Gets the default obtavex all users documents folder.
        /// </summary>
        /// <returns>The path of the default obtavex all users documents folder.</returns>
        public static string GetAllUsersDocumentsFolder()
        {
            // If you remove the "ANSI" part or change it to "Unicode," you lose the "empty" part.
            return Marshal.PtrToStringAnsi(_GetAllUsersDocumentsFolder());
        }

        /// <summary>
        /// Gets the Obtavex application root folder.
        /// </summary>
        /// <returns>The path of the Obtavex application root folder.</returns>
        public static string GetApplicationRootFolder()
        {
            // If you remove the "ANSI" part or change it to "Unicode," you lose the "empty" part.
            return Marshal.PtrToStringAnsi(_GetApplicationRootFolder());
        }
    }
}
