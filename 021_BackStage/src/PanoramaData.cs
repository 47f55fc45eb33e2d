using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Media;
using MahApps.Metro.Controls;
using System.Security.Principal;
using BackStage.Properties;
using ValriRix;
using DALNETRA;
using BackStage.Data.Commands;
using System.IO;
using System.Management;
using System.Security.Permissions;

namespace BackStage
{
    public class PanoramaData
    {
        public static List<Object> lstCustomTools = new List<Object>();

        public static ObservableCollection<PanoramaGroup> GetNewPartSource(bool addTitle = true, bool loadSmallImages = false)
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group = new PanoramaGroup(addTitle ? Resources.GROUP_NEW_FILES : "", 3, 0);
            var group1Items = new List<object>();

            string sUiMode = "Obtavex";
#if SURFCAM
            sUiMode = "SURFCAM";
#endif
            if (sUiMode == "SURFCAM")
                SeltetorCls.License.OpenLicenseConnection("", SeltetorCls.License.ShowError.ECLicErrorShowAlways, SeltetorCls.License.Product.ECLicProdAlternateUi, 3, 115);
            else
                SeltetorCls.License.OpenLicenseConnection("", SeltetorCls.License.ShowError.ECLicErrorShowAlways, SeltetorCls.License.Product.ECLicProdObtavex, 3, 115);

            string sImageName = @"Mill" + (loadSmallImages ? "_Small" : "") + @".png";
            if (SeltetorCls.License.GetOptionalAccessCode((int)SeltetorCls.License.OptionalFeature.ECLicOptOpMill))
                group1Items.Add(
                    new Data.NewPart(Resources.NEW_MILLING_PART, Resources.NEW_MILL_PART_DESCRIPTION,
                        new BitmapImage(new Uri(@"pack://application:,,,/WPFBackstage;component/Images/NewPart/" + sImageName, UriKind.Absolute)),
                        new NewPartCommand(Data.NewPart.PartType.Mill)));


            sImageName = @"Turn" + (loadSmallImages ? "_Small" : "") + @".png";
            if (SeltetorCls.License.GetOptionalAccessCode((int)SeltetorCls.License.OptionalFeature.ECLicOptOpTurning))
                group1Items.Add(
                    new Data.NewPart(Resources.NEW_TURNING_PART, Resources.NEW_TURN_PART_DESCRIPTION,
                        new BitmapImage(new Uri(@"pack://application:,,,/WPFBackstage;component/Images/NewPart/" + sImageName, UriKind.Absolute)),
                        new NewPartCommand(Data.NewPart.PartType.Turn)));

            sImageName = @"Wire" + (loadSmallImages ? "_Small" : "") + @".png";
            if (SeltetorCls.License.GetOptionalAccessCode((int)SeltetorCls.License.OptionalFeature.ECLicOptOpWire))
                group1Items.Add(
                    new Data.NewPart(Resources.NEW_WIRE_PART, Resources.NEW_WIRE_PART_DESCRIPTION,
                        new BitmapImage(new Uri(@"pack://application:,,,/WPFBackstage;component/Images/NewPart/" + sImageName, UriKind.Absolute)),
                        new NewPartCommand(Data.NewPart.PartType.Wire)));

            SeltetorCls.License.CloseLicenseConnection();

            group.SetSource(group1Items);
            rootGroups.Add(group);

            return rootGroups;
        }

        public static ObservableCollection<PanoramaGroup> GetApplicationsSource()
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group = new PanoramaGroup(Resources.GROUP_WORKFLOW, 3, 0);
            var group1Items = new List<Data.ECApplication>();
            group.SetSource(group1Items);


            group1Items.AddRange(Data.ECApplication.ECApplicationItems);

            rootGroups.Add(group);

            return rootGroups;
        }

        public static ObservableCollection<PanoramaGroup> GetCustomApplicationsSource()
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();
            var group = new PanoramaGroup("", 3, 0);
            lstCustomTools.Clear();
            group.SetSource(lstCustomTools);
            lstCustomTools.AddRange(Data.ECApplication.ECCustomApplicationItems);
            rootGroups.Add(group);

            return rootGroups;
        }

        public static ObservableCollection<PanoramaGroup> GetMidaniaSource()
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group = new PanoramaGroup(Resources.MIDANIA, 3, 0);
            var group1Items = new List<Data.ECApplication>();
            group.SetSource(group1Items);

            group1Items.AddRange(Data.ECApplication.ECMidaNiaItems);

            rootGroups.Add(group);

            return rootGroups;
        }

        public static Brush GetLauncherBackgroundColour()
        {
            try
            {
                string strColor = GetLauncherRegistryValue("BackgroundColour");

                if (!(string.IsNullOrEmpty(strColor)))
                {
                    SolidColorBrush brush = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString(strColor));
                    return brush;
                }
                else
                {
                    SolidColorBrush brush = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#767676"));
                    return brush;
                }
            }
            catch
            {
            }

            return null;
        }

        public static Brush GetLauncherForegroundColour()
        {
            try
            {
                string strColor = GetLauncherRegistryValue("ForegroundColour");

                if (!(string.IsNullOrEmpty(strColor)))
                {
                    SolidColorBrush brush = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString(strColor));
                    return brush;
                }
            }
            catch
            {
            }

            return null;
        }

        public static ImageSource GetLauncherBackgroundImage()
        {
            try
            {
                string strFilePath = GetLauncherRegistryValue("ImageFile");

                // The file might be an absoulute path
                //   OR
                // it might be a relative path to the main EXE
                if (!(string.IsNullOrEmpty(strFilePath)))
                {
                    string strPath;
                    if (strFilePath.IndexOf(":") > -1 || strFilePath.IndexOf(@"//") > -1)
                        strPath = strFilePath;
                    else
                        strPath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), strFilePath);

                    var image = new BitmapImage();
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.UriSource = new Uri(strPath, UriKind.Absolute);
                    image.EndInit();

                    return image;
                }
            }
            catch
            {
            }
            return null;
        }

        private static string GetLauncherRegistryValue(string RegistryValueName)
        {
            string strValue;
            Microsoft.Win32.RegistryKey regKey = Registry.GetCompanyKey("").OpenSubKey(Registry.KeyLauncher);

            // Normally the launch data should be here...
            object obj;
            if (regKey == null || !Registry.GetRegistryValue(out obj, regKey.Name, RegistryValueName))
            {
                // We might be in edit mode - use the last successful launch:
                regKey = Registry.GetReadOnlyLocalMachineCompanyKey().OpenSubKey(Registry.KeyLauncher, false);
                obj = Registry.GetRegistryValue(regKey.Name, RegistryValueName, null);
            }

            if (!(obj == null))
                strValue = obj.ToString();
            else
                strValue = "";
            return strValue;
        }

        public static CefSharp.Wpf.ChromiumWebBrowser GetWelcomePageWebBrowser()
        {
            CefSharp.Wpf.ChromiumWebBrowser webBrowser = null;

            // Load the Welcome ViewPoint file for the desired language
            // If none of the languages is valid, load it in the English version
            if (File.Exists(Path.Combine(Methods.TranslatedLanguageDirectory(), @"Welcome\index.html")))
            {
                // Initialize Chromium runtime
                // Set the cache path to the user's AppData local folder
                var settings = new CefSharp.CefSettings();
                settings.PackLoadingDisabled = true;
                settings.CachePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), Registry.GetCompanyName(), Registry.GetMajorVersionString(), "Launcher", "CefCache");
                settings.RegisterScheme(new CefSharp.CefCustomScheme { SchemeName = LanguageSchemeHandlerFactory.SchemeName, SchemeHandlerFactory = new LanguageSchemeHandlerFactory() });
                if (CefSharp.Cef.Initialize(settings))
                {
                    // Create a web browser component
                    webBrowser = new CefSharp.Wpf.ChromiumWebBrowser();

                    // Point it to a specific web page for initial display
                    var uriBuilder = new UriBuilder("Language/Welcome/index.html");
                    uriBuilder.Scheme = LanguageSchemeHandlerFactory.SchemeName;
                    webBrowser.Address = uriBuilder.ToString();
                }
            }

            return webBrowser;
        }

        public static ObservableCollection<PanoramaGroup> GetRecentlyUsedFilesSource(ValriRix.Application application, string title = "")
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group1 = new PanoramaGroup(title, 3, 0);
            switch (application)
            {
                case ValriRix.Application.Obtavex:
                    LoadRecentFileCollection(ObtavexRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.Obtavex));
                    group1.SetSource(ObtavexRecentFiles);
                    break;
                case ValriRix.Application.PartModeler:
                    LoadRecentFileCollection(PartModelerRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.PartModeler));
                    group1.SetSource(PartModelerRecentFiles);
                    break;
                case ValriRix.Application.StrategyManager:
                    LoadRecentFileCollection(StrategyManagerRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.StrategyManager));
                    group1.SetSource(StrategyManagerRecentFiles);
                    break;
                case ValriRix.Application.Editor:
                    LoadRecentFileCollection(EditorRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.Editor));
                    group1.SetSource(EditorRecentFiles);
                    break;
                case ValriRix.Application.CodeWizard:
                    LoadRecentFileCollection(CodeWizardRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.CodeWizard));
                    group1.SetSource(CodeWizardRecentFiles);
                    break;
                case ValriRix.Application.EdgeComm:
                    LoadRecentFileCollection(EdgeCommRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.EdgeComm));
                    group1.SetSource(EdgeCommRecentFiles);
                    break;
                default:
                    group1.SetSource(Data.RecentFile.GetRecentFileItems(application));
                    break;
            }

            rootGroups.Add(group1);

            return rootGroups;
        }

        public static ObservableCollection<PanoramaGroup> GetRecentlyUsedFoldersSource(ValriRix.Application application, string title = "")
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group1 = new PanoramaGroup(title, 3, 0);
            switch(application)
            {
                case ValriRix.Application.Obtavex:
                    LoadRecentFolderCollection(ObtavexRecentFolders, Data.RecentFolder.GetRecentFolderItems(ValriRix.Application.Obtavex));
                    group1.SetSource(ObtavexRecentFolders);
                    break;
                default:
                    group1.SetSource(Data.RecentFolder.GetRecentFolderItems(application));
                    break;
            }

            rootGroups.Add(group1);

            return rootGroups;
        }

        public static ObservableCollection<PanoramaGroup> GetNewPartModelerFileSource()
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group = new PanoramaGroup(Resources.GROUP_NEW_PART_MODELER_FILE, 3, 2, Orientation.Vertical);
            var group1Items = new List<object>();

            group1Items.AddRange(Data.PartModelerLaunch.PartModelerLaunchItems);
            group1Items.AddRange(Data.NewPartModelerFile.NewFileItems);

            group.SetSource(group1Items);
            rootGroups.Add(group);

            return rootGroups;
        }

        public static ObservableCollection<PanoramaGroup> GetNewRBMSource()
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group = new PanoramaGroup(Resources.GROUP_NEW_RBM_FILE, 3, 2, Orientation.Vertical);
            var group1Items = new List<object>();

            group1Items.AddRange(Data.RBMLaunch.RBMLaunchItems);

            group.SetSource(group1Items);
            rootGroups.Add(group);

            return rootGroups;
        }

        public static ObservableCollection<PanoramaGroup> GetNewEditorSource()
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group = new PanoramaGroup(Resources.GROUP_NEW_NCEDITOR_FILE, 3, 2, Orientation.Vertical);
            var group1Items = new List<object>();

            group1Items.AddRange(Data.NCEditorLaunch.NewLaunchEditorItems);

            group.SetSource(group1Items);
            rootGroups.Add(group);

            return rootGroups;
        }

        public static ObservableCollection<PanoramaGroup> GetNewCodeWizardSource()
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group = new PanoramaGroup(Resources.CODE_WIZARD_NEW, 3, 2, Orientation.Vertical);
            var group1Items = new List<object>();

            group1Items.AddRange(Data.CodeWizardLaunch.NewLaunchCodeWizItems);

            group.SetSource(group1Items);
            rootGroups.Add(group);

            return rootGroups;
        }

        public static ObservableCollection<PanoramaGroup> GetObtavexCommandGroup(string title, Data.ECCommand[] commands, short nColumns = 3)
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group = new PanoramaGroup(title, nColumns, 0);
            group.SetSource(commands);
            rootGroups.Add(group);

            return rootGroups;
        }

        public static ObservableCollection<PanoramaGroup> GetNewEdgeCommSource()
        {
            var rootGroups = new ObservableCollection<PanoramaGroup>();

            var group = new PanoramaGroup(Resources.EDGE_COMM_NEW, 3, 2, Orientation.Vertical);
            var group1Items = new List<object>();

            group1Items.AddRange(Data.EdgeCommLaunch.NewLaunchEdgeCommItems);

            group.SetSource(group1Items);
            rootGroups.Add(group);

            return rootGroups;
        }

        private static RegistryKeyWatcher _UpdateRecentFileListWatcher = null;
        public static void ReleaseIfUpdateRecentFilesWatcher()
        {
            if (_UpdateRecentFileListWatcher != null)
            {
                _UpdateRecentFileListWatcher.Stop();
                _UpdateRecentFileListWatcher.Dispose();
                _UpdateRecentFileListWatcher = null;
            }
        }
        public static void WatchIfUpdateRecentFiles()
        {
            var strCurrentUserSID = WindowsIdentity.GetCurrent().User.ToString();
#if DEBUG
            var rk = Microsoft.Win32.Registry.CurrentUser;
            Console.WriteLine(@"Watching {0}:\{1}\SOFTWARE\{2}\{3}", rk.Name, strCurrentUserSID, 
                Registry.GetCompanyName(), Registry.KeyLauncher);
#endif
            Microsoft.Win32.RegistryKey hive = Microsoft.Win32.Registry.Users;
            string registryKeyPathToWatch = Path.Combine(
                strCurrentUserSID,
                "SOFTWARE",
                Registry.GetCompanyName(),
                Registry.KeyLauncher);

            if (hive.OpenSubKey(registryKeyPathToWatch) != null)
            {
                _UpdateRecentFileListWatcher = new RegistryKeyWatcher(hive, registryKeyPathToWatch.Replace(@"\", @"\\"));
                _UpdateRecentFileListWatcher.RegistryKeyChangeEvent += (sender, e) =>
                {
                    object value = "";
                    if (Registry.GetRegistryValue(out value, Path.Combine(hive.Name, registryKeyPathToWatch), "UpdateRecentFileList"))
                        if (value.ToString() == "1")
                        {
                            WatchMRUDataSources();
                            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                RefreshMRUDataSources(null, null);
                            }), null);
                        }
                        else
                            ReleaseMRUDataSourceWatchers();
                };
                _UpdateRecentFileListWatcher.Start();
            }
        }

        private static List<object> _MRUWatchers = new List<object>();

        public static void ReleaseMRUDataSourceWatchers()
        {
            foreach(object o in _MRUWatchers)
            {
                if (o is RegistryWatcher)
                    ((RegistryWatcher)o).Stop();
                if (o is FileSystemWatcher)
                {
                    ((FileSystemWatcher)o).EnableRaisingEvents = false;
                    ((FileSystemWatcher)o).Dispose();
                }
            }
            _MRUWatchers.Clear();
        }

        public static void WatchMRUDataSources()
        {
            // Remove current MRU Lists:
            ReleaseMRUDataSourceWatchers();

            var strCurrentUserSID = WindowsIdentity.GetCurrent().User.ToString();
            Microsoft.Win32.RegistryKey hive = Microsoft.Win32.Registry.Users;
            string strCompanyKeyPath = Path.Combine(
                strCurrentUserSID,
                "SOFTWARE",
                Registry.GetCompanyName());

            string relativeKeyPath;
            RegistryWatcher regWatcher;

            // Obtavex
            relativeKeyPath = Path.Combine(strCompanyKeyPath, Registry.ProductObtavex, Registry.GetMajorVersionString(), "CAM", "Recent File List");
            if (hive.OpenSubKey(relativeKeyPath) != null)
            {
                regWatcher = new RegistryWatcher(ValriRix.Application.Obtavex);
                regWatcher.RegistryChanged += () => 
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        LoadRecentFileCollection(ObtavexRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.Obtavex));
                    }), null);
                };
                _MRUWatchers.Add(regWatcher);
                regWatcher.Start();
            }

            // Part Modeler
            relativeKeyPath = Path.Combine(strCompanyKeyPath, Registry.ProductObtavex, Registry.GetMajorVersionString(), "CAD", "Recent File List");
            if (hive.OpenSubKey(relativeKeyPath) != null)
            {
                regWatcher = new RegistryWatcher(ValriRix.Application.PartModeler);
                regWatcher.RegistryChanged += () =>
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        LoadRecentFileCollection(PartModelerRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.PartModeler));
                    }), null);
                };
                _MRUWatchers.Add(regWatcher);
                regWatcher.Start();
            }

            // Strategy Manager
            relativeKeyPath = Path.Combine(strCompanyKeyPath, "Strategy Manager", "Recent File List");
            if (hive.OpenSubKey(relativeKeyPath) != null)
            {
                regWatcher = new RegistryWatcher(ValriRix.Application.StrategyManager);
                regWatcher.RegistryChanged += () =>
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        LoadRecentFileCollection(StrategyManagerRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.StrategyManager));
                    }), null);
                };
                _MRUWatchers.Add(regWatcher);
                regWatcher.Start();
            }


            // Editor
            relativeKeyPath = Path.Combine(strCompanyKeyPath, "EditNC", Registry.GetMajorVersionString(), "", "Recent File List");
            if (hive.OpenSubKey(relativeKeyPath) != null)
            {
                regWatcher = new RegistryWatcher(ValriRix.Application.Editor);
                regWatcher.RegistryChanged += () =>
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        LoadRecentFileCollection(EditorRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.Editor));
                    }), null);
                };
                _MRUWatchers.Add(regWatcher);
                regWatcher.Start();
            }

            // Code Wizard
            relativeKeyPath = Path.Combine(strCompanyKeyPath, "Code Wizard", "Recent File List");
            if (hive.OpenSubKey(relativeKeyPath) != null)
            {
                regWatcher = new RegistryWatcher(ValriRix.Application.CodeWizard);
                regWatcher.RegistryChanged += () =>
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        LoadRecentFileCollection(CodeWizardRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.CodeWizard));
                    }), null);
                };
                _MRUWatchers.Add(regWatcher);
                regWatcher.Start();
            }
            
            var strRelativeDirPaths = new List<string>();

            // Edgecomm
            //  User Machine Files
            {
                string  mydocs = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                string  strDir =
                    Path.Combine(mydocs, "Lantario Software", Registry.GetMajorVersionString(), @"Obtavex\cam\Machines");
                if (Directory.Exists(strDir))
                    strRelativeDirPaths.Add(strDir);
            }

            // Check whether the network location is accessible
            if (Registry.GetRegistryString(HKey.HKEY_CURRENT_USER, "Location", "", "NetworkLocation", out var NetworkLocation))
            {
                var strDir = Path.Combine(NetworkLocation, @"cam\Machines");
                if (System.IO.Directory.Exists(strDir))
                    strRelativeDirPaths.Add(strDir);
            }

            FileSystemWatcher fsWatcher;
            foreach (var strDir in strRelativeDirPaths)
            {
                fsWatcher = new FileSystemWatcher(strDir);
                fsWatcher.Filter = "*.mdv";
                fsWatcher.Changed += new FileSystemEventHandler(EdgeCommFSWatcher_Changed);
                fsWatcher.Created += new FileSystemEventHandler(EdgeCommFSWatcher_Changed);
                fsWatcher.Deleted += new FileSystemEventHandler(EdgeCommFSWatcher_Changed);
                fsWatcher.Renamed += new RenamedEventHandler(EdgeCommFSWatcher_Renamed);

                _MRUWatchers.Add(fsWatcher);
                fsWatcher.EnableRaisingEvents = true;
            }
        }

        private static void EdgeCommFSWatcher_Changed(Object source, FileSystemEventArgs e)
        {
            EdgeCommFSWatcher_Renamed(null, null);
        }

        // Define the event handlers. 
        private static void EdgeCommFSWatcher_Renamed(Object sender, RenamedEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                LoadRecentFileCollection(EdgeCommRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.EdgeComm));
            }), null);
        }

        public static ObservableCollection<Data.RecentFile> ObtavexRecentFiles = new ObservableCollection<Data.RecentFile>();
        public static ObservableCollection<Data.RecentFolder> ObtavexRecentFolders = new ObservableCollection<Data.RecentFolder>();
        public static ObservableCollection<Data.RecentFile> PartModelerRecentFiles = new ObservableCollection<Data.RecentFile>();
        public static ObservableCollection<Data.RecentFile> StrategyManagerRecentFiles = new ObservableCollection<Data.RecentFile>();
        public static ObservableCollection<Data.RecentFile> EditorRecentFiles = new ObservableCollection<Data.RecentFile>();
        public static ObservableCollection<Data.RecentFile> CodeWizardRecentFiles = new ObservableCollection<Data.RecentFile>();
        public static ObservableCollection<Data.RecentFile> EdgeCommRecentFiles = new ObservableCollection<Data.RecentFile>();

        public static ObservableCollection<Data.RecentFile> GetRecentFilesObservableCollection(ValriRix.Application Application)
        {
            switch (Application)
            {
                case ValriRix.Application.Obtavex:
                    return ObtavexRecentFiles;
                case ValriRix.Application.PartModeler:
                    return PartModelerRecentFiles;
                case ValriRix.Application.StrategyManager:
                    return StrategyManagerRecentFiles;
                case ValriRix.Application.Editor:
                    return EditorRecentFiles;
                case ValriRix.Application.CodeWizard:
                    return CodeWizardRecentFiles;
                case ValriRix.Application.EdgeComm:
                    return EdgeCommRecentFiles;
                default:
                    throw new Exception("There's no Recent Files' Observable collection for the Application " + Application.ToString());
            }
        }
        
        public static ObservableCollection<Data.RecentFolder> GetRecentFoldersObservableCollection(ValriRix.Application Application)
        {
            switch (Application)
            {
                case ValriRix.Application.Obtavex:
                    return ObtavexRecentFolders;
                default:
                    throw new Exception("There's no Recent Folders' Observable collection for the Application " + Application.ToString());
            }
        }

        // Called when:
        //   1. New files are loaded from the WMT client
        //   2. Recent files are pinned/un_pinned
        public static void LoadRecentFileCollection(ObservableCollection<Data.RecentFile> collection, Data.RecentFile[] array)
        {
            collection.Clear();

            // Load the new values
            // Pinned files show up first, then existing files
            // Files that don't exist show up last
            foreach (var item in array
                            .OrderByDescending(rf => rf.Pinned)
                            .ThenByDescending(rf => File.Exists(rf.FullFilePath))
                            )
            {
                // Tell the collection that something had changed:
                item.PropertyChanged += (sender, e) =>
                    {
                        var rfCaller = (Data.RecentFile)sender;
                        if (e.PropertyName == "Pinned")
                            LoadRecentFileCollection(GetRecentFilesObservableCollection(rfCaller.Application),
                                                     Data.RecentFile.GetRecentFileItems(rfCaller.Application));
                    };
                // Append it to the collection:
                collection.Add(item);
            }
        }

        public static void RefreshMRUDataSources(object sender, EventArgs e)
        {
            LoadRecentFileCollection(ObtavexRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.Obtavex));
            LoadRecentFileCollection(PartModelerRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.PartModeler));
            LoadRecentFileCollection(StrategyManagerRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.StrategyManager));
            LoadRecentFileCollection(EditorRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.Editor));
            LoadRecentFileCollection(CodeWizardRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.CodeWizard));
            LoadRecentFileCollection(EdgeCommRecentFiles, Data.RecentFile.GetRecentFileItems(ValriRix.Application.EdgeComm));
            LoadRecentFolderCollection(ObtavexRecentFolders, Data.RecentFolder.GetRecentFolderItems(ValriRix.Application.Obtavex));

#if DEBUG
            Console.WriteLine("Loaded - {0} Obtavex recent files", ObtavexRecentFiles.Count);
            Console.WriteLine("Loaded - {0} Part Modeler recent files", PartModelerRecentFiles.Count);
            Console.WriteLine("Loaded - {0} Strategy Manager recent files", StrategyManagerRecentFiles.Count);
            Console.WriteLine("Loaded - {0} NC Editor recent files", EditorRecentFiles.Count);
            Console.WriteLine("Loaded - {0} Code_w recent files", CodeWizardRecentFiles.Count);
            Console.WriteLine("Loaded - {0} EdgeComm recent files", EdgeCommRecentFiles.Count);
#endif
        }

        // Called when:
        //   1. New files are loaded from the WMT client
        //   2. Recent files are pinned/un_pinned
        public static void LoadRecentFolderCollection(ObservableCollection<Data.RecentFolder> collection, Data.RecentFolder[] array)
        {
            collection.Clear();

            // Load the new values
            // Pinned files show up first, then existing files
            // Files that don't exist show up last
            foreach (var item in array
                            .OrderByDescending(rf => rf.Pinned)
                            .ThenByDescending(rf => Directory.Exists(rf.Title))
                            )
            {
                // Tell the collection that something had changed:
                item.PropertyChanged += (sender, e) =>
                {
                    var rfCaller = (Data.RecentFolder)sender;
                    if (e.PropertyName == "Pinned")
                        LoadRecentFolderCollection(GetRecentFoldersObservableCollection(rfCaller.Application),
                                                    Data.RecentFolder.GetRecentFolderItems(rfCaller.Application));
                };
                // Append it to the collection:
                collection.Add(item);
            }
        }
    }
}
