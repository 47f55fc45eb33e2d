/*
 * Holds the application's general settings as bindable properties, loaded from configuration and
 * registry values, with lists of materials, units, templates and themes. The list properties fill
 * themselves lazily the first time they are read while empty. setDefaultValues reloads every value
 * and then restarts a set of registry-key and folder watchers. Any change those watchers report
 * calls setDefaultValues again on the UI dispatcher, so the whole settings object is rebuilt after
 * each outside change. Watchers live in a shared list until ReleaseAllWatchers or Dispose tears
 * them down.
 */
using MahApps.Metro.Controls.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using MidaNia.Cam;
using MidaTra;
using ValriRix;

namespace CalveZa
{
    public class GeneralSettings : INotifyPropertyChanged, IDisposable
    {
        private List<Material> _Materials = new List<Material>();

        private int _DefaultMaterialID = -1;

        private List<object> _Units = new List<object>();

        private string _DefaultUnit = "";

        private List<string> _Templates = new List<string>();

        private string _MillingTemplate = "";

        private string _TurningTemplate = "";

        private string _WireTemplate = "";

        private List<object> _Themes = new List<object>();

        private string _DefaultTheme = "";

        private bool _UseSoftwareRenderOnly = true;

        private bool _UpdateRecentFileList = true;

        /// <summary>
        /// Holds both RegistryKeyWatcher and FileSystemWatcher instances, so ReleaseAllWatchers has
        /// to check the type of each entry before stopping it.
        /// </summary>
        private List<object> _Watchers = new List<object>();

        // Materials
        public List<Material> Materials
        {
            get
            {
                // Reloads whenever the list is empty, not only on first use. Setting an empty list
                // makes the next read fill it again. Only materials whose Visibility is true are
                // added.
                if(_Materials.Count() == 0)
                    _Materials.AddRange(Material.GetMaterials().Where(m => { return m.Visibility; }));

                return _Materials;
            }

            set
            {
                _Materials = value;
                OnPropertyChanged("Materials");
            }
        }
        public int DefaultMaterialID
        {
            get { return _DefaultMaterialID; }
            set { _DefaultMaterialID = value; OnPropertyChanged("DefaultMaterialID"); }
        }

        // Units
        public List<object> Units
        {
            get
            {
                // Each unit becomes an anonymous Key/Value pair. For example, a unit named
                // "Millimeter" with interface unit "mm" gives Key "Millimeter - mm" and Value
                // "mm", so DefaultUnit is compared against the interface unit.
                if (_Units.Count() == 0)
                {
                    var units = DimensionUnitsHandler.GetDefaultUnits();
                    foreach (var unit in units)
                        _Units.Add(new
                        {
                            Key = unit.Name + " - " + unit.InterfaceUnit,
                            Value = unit.InterfaceUnit
                        });
                }
                return _Units;
            }

            set
            {
                _Units = value;
                OnPropertyChanged("Units");
            }
        }
        public string DefaultUnit
        {
            get { return _DefaultUnit; }
            set { _DefaultUnit = value; OnPropertyChanged("DefaultUnit"); }
        }

        // Templates
        public List<string> Templates
        {
            get
            {
                // An empty result from GetTemplates, such as when no template folder exists,
                // leaves the list empty, so the folders are scanned again on every read.
                if (_Templates.Count() == 0)
                    _Templates = GetTemplates();

                return _Templates;
            }

            set
            {
                _Templates = value;
                OnPropertyChanged("Templates");
            }
        }
        public string MillingTemplate
        {
            get { return _MillingTemplate; }
            set { _MillingTemplate = value; OnPropertyChanged("MillingTemplate"); }
        }
        public string TurningTemplate
        {
            get { return _TurningTemplate; }
            set { _TurningTemplate = value; OnPropertyChanged("TurningTemplate"); }
        }
        public string WireTemplate
        {
            get { return _WireTemplate; }
            set { _WireTemplate = value; OnPropertyChanged("WireTemplate"); }
        }

        // Themes
        public List<object> Themes
        {
            get
            {
                if (_Themes.Count() == 0)
                {
                    _Themes = GetThemes();
                }
                return _Themes;
            }

            set
            {
                _Themes = value;
                OnPropertyChanged("Themes");
            }
        }
        public string DefaultTheme
        {
            get { return _DefaultTheme; }
            set { _DefaultTheme = value; OnPropertyChanged("DefaultTheme"); }
        }

        //CAM
        public bool UseSoftwareRenderOnly
        {
            get { return _UseSoftwareRenderOnly; }
            set { _UseSoftwareRenderOnly = value; OnPropertyChanged("UseSoftwareRenderOnly"); }
        }

        // Others
        public bool UpdateRecentFileList
        {
            get { return _UpdateRecentFileList; }
            set { _UpdateRecentFileList = value; OnPropertyChanged("UpdateRecentFileList"); }
        }

        // General configurations
        public GeneralSettings()
        {
            // Construction already starts the watchers, so each instance holds registry and file
            // watchers until Dispose is called.
            setDefaultValues();
        }

        public void setDefaultValues()
        {
            // Runs first because this method also runs again from watcher callbacks. Without it,
            // each reload would add another full set of watchers to the list.
            ReleaseAllWatchers();

            DefaultMaterialID = Configurations.DefaultMaterial;
            DefaultUnit = Configurations.DefaultUnit;

            MillingTemplate = Registry.get_cfg_rec(WMT_CFG_REC.MillingTemplatePath);
            TurningTemplate = Registry.get_cfg_rec(WMT_CFG_REC.TurningTemplatePath);
            WireTemplate = Registry.get_cfg_rec(WMT_CFG_REC.WireTemplatePath);

            // Lowercased so it matches the lowercased Value of the entries built by GetThemes.
            DefaultTheme = Registry.get_cfg_rec(WMT_CFG_REC.current_theme).ToLower();
            UseSoftwareRenderOnly = Configurations.UseSoftwareRender;

            new CamConfig();

            UpdateRecentFileList = Configurations.UpdateRecentFileList;

            // Refresh lists
            Themes = GetThemes();
            Templates = GetTemplates();

            // Watchers
            StartWatchers();
        }

        public void ReleaseAllWatchers()
        {
            foreach(object watcher in _Watchers)
            {
                if(watcher is RegistryKeyWatcher)
                {
                    ((RegistryKeyWatcher)watcher).Stop();
                    ((RegistryKeyWatcher)watcher).Dispose();
                }

                // Turning off EnableRaisingEvents before Dispose stops further events from
                // reaching FS_Changed while this object is being reset.
                if(watcher is FileSystemWatcher)
                {
                    ((FileSystemWatcher)watcher).EnableRaisingEvents = false;
                    ((FileSystemWatcher)watcher).Dispose();
                }
            }

            _Watchers.Clear();
        }

        public void StartWatchers()
        {
            var reg = Microsoft.Win32.Registry.Users;
            // Registry.Users is the HKEY_USERS hive, so the current user's SID is the first path
            // segment. This reaches the same data as the current user's own hive.
            string currentUserSID = WindowsIdentity.GetCurrent().User.ToString();
            // Path.Combine joins the segments with backslashes, which is also the registry's
            // separator. The result looks like SID\SOFTWARE\company\product\version.
            var baseRegKey = Path.Combine(currentUserSID, "SOFTWARE", Registry.GetCompanyName(), Registry.ProductObtavex, Registry.GetMajorVersionString());

            // General
            var key = Path.Combine(baseRegKey, "Location");

            // Only keys that already exist get a watcher. A key created later is not watched until
            // setDefaultValues runs again.
            if(reg.OpenSubKey(key) != null)
            {
                // The backslashes in the key path are doubled before it is passed to
                // RegistryKeyWatcher.
                RegistryKeyWatcher RegWatcher_Location = new RegistryKeyWatcher(reg, key.Replace("\\", "\\\\"));

                RegWatcher_Location.RegistryKeyChangeEvent +=
                   (sender, e) =>
                   {
                       // The change event is handled by calling Dispatcher.Invoke, which blocks
                       // until setDefaultValues has run on the UI thread. This lets the
                       // PropertyChanged notifications reach bound controls from the thread that
                       // owns them.
                       System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                       {
                           setDefaultValues();
                       }));
                   };

                _Watchers.Add(RegWatcher_Location);

                RegWatcher_Location.Start();
            }

            // Workflow
            key = Path.Combine(baseRegKey, "Workflow");

            if(reg.OpenSubKey(key) != null)
            {
                var RegWatcher_Workflow = new RegistryKeyWatcher(reg, key.Replace("\\", "\\\\"));

                RegWatcher_Workflow.RegistryKeyChangeEvent +=
                (sender, e) =>
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        setDefaultValues();
                    }));
                };

                _Watchers.Add(RegWatcher_Workflow);

                RegWatcher_Workflow.Start();
            }

            // OpenGL
            key = Path.Combine(baseRegKey , "OpenGL");

            if (reg.OpenSubKey(key) != null)
            {
                var RegWatcher_OpenGL = new RegistryKeyWatcher(reg, key.Replace("\\", "\\\\"));

                RegWatcher_OpenGL.RegistryKeyChangeEvent +=
                (sender, e) =>
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        setDefaultValues();
                    }));
                };

                _Watchers.Add(RegWatcher_OpenGL);

                RegWatcher_OpenGL.Start();
            }

            // Templates - Check changes in folders
            var folders = GetTemplateFolderPath();
            foreach(var folder in folders)
            {
                var fs = new FileSystemWatcher(folder);
                // The filter limits events to .dft files, the same extension GetTemplates lists.
                // Changes to other files in these folders do not trigger a reload.
                fs.Filter = "*.dft";

                fs.Changed += new FileSystemEventHandler(FS_Changed);
                fs.Created += new FileSystemEventHandler(FS_Changed);
                fs.Deleted += new FileSystemEventHandler(FS_Changed);
                // Renamed has its own handler type because its event args are RenamedEventArgs.
                fs.Renamed += new RenamedEventHandler(FS_Renamed);

                _Watchers.Add(fs);

                fs.EnableRaisingEvents = true;
            }
        }

        // FileSystemWatcher Events
        private void FS_Changed(object source, FileSystemEventArgs e)
        {
            // The event arguments are not used by FS_Renamed, so both handlers lead to the same
            // full reload.
            FS_Renamed(null, null);
        }
        private void FS_Renamed(object sender, RenamedEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                setDefaultValues();
            }));
        }

        // CAM
        public static List<string> GetThemesFolderPath()
        {
            var ret = new List<string>();

            // The first three paths are built by plain string concatenation, so they only point at
            // a "themes" subfolder if the base folder string ends with a separator. Missing
            // folders are dropped below.
            string[] folders = {
                                   // Users directory
                                   Configurations.GetUserDocumentsFolder() + "themes",

                                   // All Users Directory
                                   Configurations.GetAllUsersDocumentsFolder() + "themes",

                                   // Root directory
                                   Configurations.GetApplicationRootFolder() + "themes",

                                   // Custom directory
                                   Registry.get_file_cfg_rec(WMT_FILE_CFG_REC.CAM_PATH, @"themes")
                               };

            // Directory.Exists returns false for missing paths and for null, so only folders that
            // exist right now are returned, in the order listed.
            foreach (var folder in folders)
            {
                if (Directory.Exists(folder))
                    ret.Add(folder);
            }
            return ret;
        }

        public static List<string> GetTemplateFolderPath()
        {
            var ret = new List<string>();

            // The order of this list decides the order in which GetTemplates reads the folders.
            string[] folders = {
                                   // Custom directory - 1
                                   Registry.get_file_cfg_rec(WMT_FILE_CFG_REC.CAM_PATH, @"cam/support"),

                                   // Custom directory - 2
                                   Registry.get_file_cfg_rec(WMT_FILE_CFG_REC.LOCEDIT, "support"),

                                   // Obtavex support directory
                                   Registry.get_cfg_rec(WMT_CFG_REC.OBTAVEX_SUPPORT_PATH)
                               };

            foreach (var folder in folders)
            {
                if (Directory.Exists(folder))
                    ret.Add(folder);
            }

            return ret;
        }

        public static List<object> GetThemes()
        {
            var themes = new List<string>();
            var ret = new List<object>();

            var folders = GetThemesFolderPath();
            foreach(var folder in folders)
            {
                themes.AddRange(GetThemesFromFolder(folder));
            }

            // Duplicates are found ignoring case, and the first spelling seen wins. Because the
            // user folder is read first, "Dark" there and "dark" in the root folder give one entry
            // with Key "Dark" and Value "dark".
            foreach (var theme in themes.Distinct(StringComparer.OrdinalIgnoreCase))
            {
                ret.Add(new
                {
                    Key = theme,
                    Value = theme.ToLower()
                });
            }

            return ret;
        }

        public static List<string> GetTemplates()
        {
            var templates = new List<string>();
            var ret = new List<string>();

            var folders = GetTemplateFolderPath();
            foreach (var folder in folders)
            {
                // The extension check ignores case, but only file names are kept. The same file
                // name in two folders cannot be told apart afterwards.
                templates.AddRange(Directory.GetFiles(folder).Where(f => { return Path.GetExtension(f).ToLower() == ".dft"; }).Select(f => { return Path.GetFileName(f); }));
            }

            // Distinct here uses the default case-sensitive comparison. For example, "A.dft" and
            // "a.dft" from different folders both stay in the list.
            ret = templates.Distinct().ToList();
            return ret;
        }

        private static string[] GetThemesFromFolder(string Folder)
        {
            var themes = new List<string>();

            try
            {
                // Every subfolder name counts as a theme, whatever it contains.
                var dirs = new DirectoryInfo(Folder).GetDirectories();

                foreach (var dir in dirs)
                {
                    themes.Add(dir.Name);
                }
            }
            catch
            {
            }

            return themes.ToArray();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string property)
        {
            // Checking for null first lets setters run during construction, before anything has
            // subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        public void Dispose()
        {
            // Only the watchers need releasing. After this call no further reloads are triggered,
            // but the property values stay readable.
            ReleaseAllWatchers();
        }
    }
}
