/*
 * Settings page of a WPF application that binds a GeneralSettings object as its DataContext. When
 * Save is pressed, it writes the edited values into Configurations and the Registry helper, then
 * closes the window it was given. The other buttons each launch a companion executable from the
 * assembly's folder on a background thread. While a tool runs, a "loading" overlay is shown;
 * exeProcess_Exited hides it when the process ends, or StartTool hides it when the process cannot
 * start. The bound settings object is disposed when the hosting window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Management;
using System.IO;
using ValriRix;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace CalveZa
{
    /// <summary>
    /// Interaction logic for MainPage.xaml
    /// </summary>
    public partial class MainPage : Page
    {
        #region Variables

        /// <summary>
        /// Holds the most recently constructed page; each constructor call overwrites it, and it is
        /// null until the first one runs.
        /// </summary>
        static MainPage _mainpage;
        private Window _parent;

        #endregion

        #region Properties
        public static MainPage GetMainPage
        {
            get { return _mainpage; }
        }

        /// <summary>
        /// The parent window is kept only so that Save can close it.
        /// </summary>
        public MainPage(Window parent)
        {
            InitializeComponent();
            _mainpage = this;
            _parent = parent;
        }
        #endregion

        #region Page Events

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            this.SetDefaultSource();
            // Hooking the hosting window's Closed event ties the lifetime of the GeneralSettings
            // bound just above to that window.
            Window.GetWindow(this).Closed += new System.EventHandler(MainPage_Closed);
        }

        /// <summary>
        /// The cast relies on SetDefaultSource having bound a GeneralSettings; it throws if
        /// anything else was assigned as DataContext.
        /// </summary>
        void MainPage_Closed(object sender, System.EventArgs e)
        {
            ((GeneralSettings)this.DataContext).Dispose();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The first call creates the bound settings object; later calls keep the same instance and
        /// only reset its values, so existing bindings stay attached to it.
        /// </summary>
        private void SetDefaultSource()
        {
            if (this.DataContext == null)
            {
                GeneralSettings settings = new GeneralSettings();
                this.DataContext = settings;
            }
            else
            {
                ((GeneralSettings)this.DataContext).setDefaultValues();
            }
        }

        #endregion

        #region Save
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Reads the edited values from the object bound as DataContext, which Page_Loaded must
            // already have set.
            GeneralSettings settings = (GeneralSettings)this.DataContext;
            Configurations.DefaultMaterial = settings.DefaultMaterialID;
            Configurations.DefaultUnit = settings.DefaultUnit;
            //------------- Update Theme ------------------------------------------------
            string _lastTheme = Registry.get_cfg_rec((short)DataType.COLOR_THEME).ToLower();
            /// update theme restart if it has changed by setting RefreshTheme to 1.
            Registry.PutRegistryInt(HKey.HKEY_LOCAL_MACHINE, "CAM", "Settings", "RefreshTheme", _lastTheme == settings.DefaultTheme ? "0" : "1");

            // The old theme was read before this write; reversing the order would make the
            // comparison always match and RefreshTheme always "0". The stored value is lowercased
            // before comparing, so a stored "Dark" against a DefaultTheme of "dark" gives "0".
            Registry.put_cfg_rec((short)DataType.COLOR_THEME, settings.DefaultTheme);
            //------------- Templates --------------------------------------------------
            Registry.put_cfg_rec((short)DataType.DEFAULT_MILL_TEMPLATE, settings.MillingTemplate);
            Registry.put_cfg_rec((short)DataType.DEFAULT_TURN_TEMPLATE, settings.TurningTemplate);
            Registry.put_cfg_rec((short)DataType.DEFAULT_WIRE_TEMPLATE, settings.WireTemplate);

            Configurations.UseSoftwareRender = settings.UseSoftwareRenderOnly;
            Configurations.UpdateRecentFileList = settings.UpdateRecentFileList;

            // Resets the bound values before the window is closed, so the same settings instance
            // carries defaults afterwards.
            this.SetDefaultSource();
            _parent.Close();
        }
        #endregion

        #region Folders
        private void btnFileLocations_Click(object sender, RoutedEventArgs e)
        {
             new Thread(() =>
                        {
                        // UI elements belong to the dispatcher thread, so the overlay is shown by
                        // queuing work there rather than by setting it from this worker thread.
                        this.Dispatcher.BeginInvoke(new Action(() => { this.loading.Visibility = Visibility.Visible; }));
                        using (Process exeProcess = new Process())
                        {
                            // The tool is resolved next to this assembly's file, not the current
                            // working directory. If it is missing, Start throws on this worker
                            // thread and Exited never fires, so the overlay is hidden where Start is called.
                            exeProcess.StartInfo.FileName = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName, "folders.exe");
                        // Without EnableRaisingEvents the Exited event would never be raised, and
                        // the overlay would stay visible after the tool ends.
                        exeProcess.EnableRaisingEvents = true;
                        exeProcess.Exited += this.exeProcess_Exited;
                        if (!this.StartTool(exeProcess))
                            return;
                        // Blocking here keeps the Process object alive until the tool exits; only
                        // this worker thread waits, so the page stays responsive.
                        exeProcess.WaitForExit();
                        exeProcess.Close();
                        }
                        }).Start();
        }

        /// <summary>
        /// Starts a tool with its Exited handler attached. A tool that is missing or cannot start
        /// never raises Exited, so the handler is detached and the overlay hidden here.
        /// </summary>
        bool StartTool(Process exeProcess)
        {
            try
            {
                // Only a Win32Exception, which Start throws when the file is missing or cannot be
                // run, is caught; the caller's worker thread returns as soon as this yields false.
                exeProcess.Start();
                return true;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Removing the handler keeps it attached only to processes that actually started.
                exeProcess.Exited -= this.exeProcess_Exited;
                this.Dispatcher.BeginInvoke(new Action(() => { this.loading.Visibility = Visibility.Collapsed; }));
                return false;
            }
        }

        /// <summary>
        /// If the executed procces has exited 
        /// then the main window get unblocked.
        /// </summary>
        /// <param name="sender"> Object .exe Process. </param>
        /// <param name="e"></param>
        void exeProcess_Exited(object sender, EventArgs e)
        {
            // Exited is raised off the UI thread, so the handler marshals to the dispatcher;
            // Invoke waits until the handler is detached and the overlay is hidden.
            this.Dispatcher.Invoke(new Action(() =>
            {
                ((Process)sender).Exited -= this.exeProcess_Exited;
                this.loading.Visibility = Visibility.Collapsed;
            }));
        }
        #endregion

        /// <summary>
        /// Runs edgeutil.exe with the /language switch, following the same thread, overlay and exit
        /// pattern as btnFileLocations_Click.
        /// </summary>
        private void btnLanguage_Click(object sender, RoutedEventArgs e)
        {
            
            new Thread(() =>
                        {
                        this.Dispatcher.BeginInvoke(new Action(() => { this.loading.Visibility = Visibility.Visible; }));
                        using (Process exeProcess = new Process())
                        {
                        exeProcess.StartInfo.FileName = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName, "edgeutil.exe");
                        exeProcess.StartInfo.Arguments = " /language";
                        exeProcess.EnableRaisingEvents = true;
                        exeProcess.Exited += this.exeProcess_Exited;
                        if (!this.StartTool(exeProcess))
                            return;
                        exeProcess.WaitForExit();
                        exeProcess.Close();
                        }
                        }).Start();
        }

        /// <summary>
        /// Same launch pattern with edgeutil.exe and the /reset switch; the page does not reload
        /// its settings after the tool exits.
        /// </summary>
        private void btnRestoreFactoryDefaults_Click(object sender, RoutedEventArgs e)
        {

            new Thread(() =>
                        {
                        this.Dispatcher.BeginInvoke(new Action(() => { this.loading.Visibility = Visibility.Visible; }));
                        using (Process exeProcess = new Process())
                        {
                            exeProcess.StartInfo.FileName = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName, "edgeutil.exe");
                        exeProcess.StartInfo.Arguments = " /reset";
                        exeProcess.EnableRaisingEvents = true;
                        exeProcess.Exited += this.exeProcess_Exited;
                        if (!this.StartTool(exeProcess))
                            return;
                        exeProcess.WaitForExit();
                        exeProcess.Close();
                        }
                        }).Start();
        }

        /// <summary>
        /// Launches ThreadEditor.exe from the assembly folder with no arguments, using the same
        /// overlay handling.
        /// </summary>
        private void btnThreadEditor_Click(object sender, RoutedEventArgs e)
        {
            new Thread(() =>
            {
                this.Dispatcher.BeginInvoke(new Action(() => { this.loading.Visibility = Visibility.Visible; }));
                using (Process exeProcess = new Process())
                {
                    exeProcess.StartInfo.FileName = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName, "ThreadEditor.exe");
                    exeProcess.EnableRaisingEvents = true;
                    exeProcess.Exited += this.exeProcess_Exited;
                    if (!this.StartTool(exeProcess))
                        return;
                    exeProcess.WaitForExit();
                    exeProcess.Close();
                }
            }).Start();
        }

        /// <summary>
        /// Launches Migrate.exe the same way; each click starts its own thread, so several tools
        /// can run at once, each showing and hiding the one shared overlay.
        /// </summary>
        private void btnMigrate_Click(object sender, RoutedEventArgs e)
        {
            new Thread(() =>
            {
                this.Dispatcher.BeginInvoke(new Action(() => { this.loading.Visibility = Visibility.Visible; }));
                using (Process exeProcess = new Process())
                {
                    exeProcess.StartInfo.FileName = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName, "Migrate.exe");
                    exeProcess.EnableRaisingEvents = true;
                    exeProcess.Exited += this.exeProcess_Exited;
                    if (!this.StartTool(exeProcess))
                        return;
                    exeProcess.WaitForExit();
                    exeProcess.Close();
                }
            }).Start();
        }
    }
}
