using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Security;
using System.Security.Policy;
using System.Runtime.InteropServices;
using System.Linq;

namespace ObtavexPluginFramework
{
    /// <summary>
    /// All lists are static and shared, so every member works on one set of plugins however many
    /// instances exist.
    /// </summary>
    [Serializable()]
    public class PluginLoader : MarshalByRefObject
    {
        /// <summary>
        /// Plugins found by scanning the search paths; filled once and kept until
        /// ForceUnloadPlugins clears it.
        /// </summary>
        static List<PluginExec> lstPlugins = new List<PluginExec>();
        /// <summary>
        /// Plugins loaded one DLL at a time by LoadPlugin; ExecutePlugin looks here when a name is
        /// not found in lstPlugins.
        /// </summary>
        static List<PluginExec> lstNamedPlugins = new List<PluginExec>();
        static List<PluginEvents> lstEventsPlugins = new List<PluginEvents>();
        static List<string> Paths = new List<string>();        

        [DllImport("EdgeGen.dll", EntryPoint = "error", CallingConvention = CallingConvention.Cdecl)]
        private static extern void error(string szErrorMessage, short nMessageType);

        const string PLUGIN_FILTER = "*plugin.dll";

        /// <summary>
        /// Returns an array of all the plugin names.
        /// </summary>
        public static String[] PluginsNames
        {
            get
            {
                if (lstPlugins.Count == 0)
                    return new String[] { };

                return lstPlugins.Select((p) => p.Name).ToArray();
            }
        }

        private static void ReportException(Exception e, String location)
        {
            String excstr = "'" + e.Message + "' exception in " + location;
            error(excstr, 0);
        }

        /// <summary>
        /// Builds the search list for the plugin assemblies.
        /// </summary>
        /// <param name="userPath">The user path.</param>
        /// <param name="networkPath">The network path.</param>
        /// <param name="ecInstallPath">The ec install path.</param>
        public static void SetSearchPath(String userPath, String networkPath, String ecInstallPath)
        {
            // Order matters: network first, then user, then install. The first type found under a
            // given type name wins, so later folders cannot replace it.
            Paths.Clear();
            // Each base path is joined directly to the subfolder, so it has to end with a
            // backslash.
            Paths.Add(networkPath + @"cam\Plugins");
            Paths.Add(userPath + @"cam\Plugins");
            Paths.Add(ecInstallPath + @"cam\Plugins");
        }

        /// <summary>
        /// Instatiates all the known plugins.
        /// </summary>
        public static void LoadPlugIns()
        {
            GetAssemblyNames();

            // Instantiate returns early for a plugin that already has an instance, so calling this
            // again starts nothing twice.
            lstPlugins.ForEach((plugin) => plugin.Instantiate());
        }

        /// <summary>
        /// Unloads the named plugin. This only works if the plugin is not locked.
        /// </summary>
        /// <param name="PluginName">Name of the plugin.</param>
        public static void UnloadPlugin(String PluginName)
        {
            try
            {
                PluginExec plugin = lstPlugins.FirstOrDefault(delegate(PluginExec p)
                {
                    // A locked plugin is never matched here, so a locked plugin stays loaded and
                    // the call returns quietly.
                    return p.Name.ToLower() == (PluginName.ToLower()) && !((ObtavexPlugin)p.ObtavexPlugin).Locked;
                });

                if (plugin == null)
                    return;
                
                plugin.Unload();
            }
            catch (Exception e)
            {
                ReportException(e, "UnloadPlugin(" + PluginName + ")");
            }
        }

        /// <summary>
        /// Forces the unloading of all the plugins.
        /// </summary>
        public static void ForceUnloadPlugins()
        {
            try
            {
                // Unload is called whether or not a plugin is locked; a plugin that is not
                // instantiated is skipped inside Unload.
                lstPlugins.ForEach((plugin) =>
                                       {
                                           plugin.Unload();
                                       });

                lstPlugins.Clear();

                // If any unload throws, the rest of this block is skipped and the lists are not
                // cleared.
                lstEventsPlugins.ForEach((plugin) => plugin.Unload());
                lstEventsPlugins.Clear();
            }
            catch (Exception e)
            {
                ReportException(e, "ForceUnloadPlugins");
            }
        }

        /// <summary>
        /// Executes the plugin named by its parameter.
        /// </summary>
        /// <param name="PluginName">Name of the plugin.</param>
        public bool ExecutePlugin(String PluginName)
        {
            try
            {
                PluginExec plugin = lstPlugins.FirstOrDefault(delegate(PluginExec p)
                                                              {
                                                                  // Names are compared without regard to case, and the
                                                                  // first match wins.
                                                                  return p.Name.ToLower() == (PluginName.ToLower());
                                                              });

                if (plugin == null)
                {
                    plugin = lstNamedPlugins.FirstOrDefault(delegate(PluginExec p)
                                                            {
                                                                return p.Name.ToLower() == (PluginName.ToLower());
                                                            });
                }

                if (plugin == null)
                    return false;

                // Instantiate creates the plugin's own domain only when needed, so an existing
                // instance is reused.
                plugin.Instantiate();
                return plugin.ObtavexPlugin.Start();
            }
            catch (Exception e)
            {
                ReportException(e, "ExecutePlugin(" + PluginName + ")");
                return false;
            }
        }

        /// <summary>
        /// Gets the assemblies and types and builds a list of plugins from this information.
        /// Once this is done the appdomain is unloaded
        /// </summary>
        private static void GetAssemblyNames()
        {
            // Unlocked plugins are unloaded on every scan, so only locked ones stay running across
            // rescans.
            Culture.ConfigureCulture(); 
            UnloadDelayedPlugins();

            // Scanning is done only once: once lstPlugins holds entries, later calls keep the
            // existing list and do not pick up new files.
            if (lstPlugins.Count() > 0)
                return;

            AppDomainSetup domainSetup = new AppDomainSetup();
            domainSetup.ApplicationName = "TempDomain";
            domainSetup.ApplicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            PermissionSet permSet = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);

            // A throwaway domain is used to read type names, so the plugin assemblies are not
            // loaded into the host domain.
            AppDomain tempDomain =
            AppDomain.CreateDomain("TempDomain", AppDomain.CurrentDomain.Evidence, domainSetup, permSet);


            foreach (string path in Paths)
            {
                // Avoid exceptions if path doesn't exist
                if (Directory.Exists(path))
                {
                    // Get a list of the files which adhere to the file naming conventions
                    string[] files = Directory.GetFiles(path, PLUGIN_FILTER);

                    foreach (string file in files)
                    {
                        // The proxy type has to live in the assembly named ObtavexPluginInterface
                        // for this call to succeed.
                        LoadAssemblyProxy assemblyLoadProxy = (LoadAssemblyProxy)tempDomain.CreateInstanceAndUnwrap("ObtavexPluginInterface", typeof(LoadAssemblyProxy).FullName);
                        assemblyLoadProxy.LoadAssembly(file);
                        
                        // A type name already in the list is skipped, which is how earlier search
                        // paths take priority.
                        foreach(String TypeName in assemblyLoadProxy.TypesNames)
                            if(lstPlugins.Where(plugin => plugin.TypeName == TypeName).Count() == 0)
                            lstPlugins.Add(new PluginExec(TypeName, assemblyLoadProxy.AssemblyFullName, path, tempDomain));
                     }
                }
            }

            // Each PluginExec keeps only names and a path; its own domain is made later in
            // Instantiate.
            AppDomain.Unload(tempDomain);
        }

        /// <summary>
        /// Loads the named plugin.
        /// </summary>
        /// <param name="dllName">Name of the DLL.</param>
        /// <param name="pluginName">Name of the plugin name.</param>
        public static void LoadPlugin(String dllName, String pluginName)
        {
            Culture.ConfigureCulture();

            // we need to register the executing assembly's path 
            // so that the generated plugin assemblies can resolve against it
            Paths.Add(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName));

            // and a new app domain
            AppDomain loaderDomain = AppDomain.CreateDomain(dllName,
                                                            AppDomain.CurrentDomain.Evidence,
                                                            new AppDomainSetup { ApplicationName = dllName });
            foreach (string path in Paths)
            {
                if (Directory.Exists(path))
                {
                    String[] files = Directory.GetFiles(path);
                    // The file name has to match exactly, including case.
                    if (files.Where(f => Path.GetFileName(f) == dllName).Count() != 0)
                    {
                        LoadAssemblyProxy assemblyLoadProxy =
                            (LoadAssemblyProxy)loaderDomain.CreateInstanceAndUnwrap("ObtavexPluginInterface", typeof(LoadAssemblyProxy).FullName);
                        assemblyLoadProxy.LoadAssembly(path + @"\" + dllName);

                        foreach(string TypeName in assemblyLoadProxy.TypesNames)
                            if (lstNamedPlugins.Where(plugin => plugin.TypeName == TypeName).Count() == 0)
                            {
                                // These entries are built from the current domain, so the type and
                                // its dependencies are loaded into the host domain.
                                PluginExec plugin = new PluginExec(TypeName, assemblyLoadProxy.AssemblyFullName, path, AppDomain.CurrentDomain);
                                // Only the plugin named by the caller is created now; the others
                                // from the same DLL wait until they are executed.
                                if (plugin.Name.ToLower() == pluginName.ToLower())
                                    plugin.Instantiate();
                                lstNamedPlugins.Add(plugin);
                            }

                        assemblyLoadProxy.LoadEventAssembly(path + @"\" + dllName);

                        // TypesNames is read again after LoadEventAssembly, so it now holds the
                        // event types rather than the command types.
                        foreach (string TypeName in assemblyLoadProxy.TypesNames)
                            if (lstEventsPlugins.Where(plugin => plugin.TypeName == TypeName).Count() == 0)
                            {
                                PluginEvents plugin = new PluginEvents(TypeName, assemblyLoadProxy.AssemblyFullName, path, AppDomain.CurrentDomain);
                                lstEventsPlugins.Add(plugin);
                            }
                    }
                }
            }

            AppDomain.Unload(loaderDomain);
        }

        /// <summary>
        /// Loads the event plugins.
        /// </summary>
        public static void LoadEventsPlugins()
        {
            // Unlike GetAssemblyNames, this is not guarded by an existing list and can be called
            // again, with already known type names skipped.
            Culture.ConfigureCulture();
            AppDomainSetup domainSetup = new AppDomainSetup();
            domainSetup.ApplicationName = "TempDomain";

            AppDomain tempDomain =
            AppDomain.CreateDomain("TempDomain", AppDomain.CurrentDomain.Evidence, domainSetup);

            foreach (string path in Paths)
            {
                // Avoid exceptions if path doesn't exist
                if (Directory.Exists(path))
                {
                    // Get a list of the files which adhere to the file naming conventions
                    string[] files = Directory.GetFiles(path, PLUGIN_FILTER);

                    foreach (string file in files)
                    {
                        LoadAssemblyProxy assemblyLoadProxy = (LoadAssemblyProxy)tempDomain.CreateInstanceAndUnwrap("ObtavexPluginInterface", typeof(LoadAssemblyProxy).FullName);
                        assemblyLoadProxy.LoadEventAssembly(file);

                        foreach(string TypeName in assemblyLoadProxy.TypesNames)
                            if (lstEventsPlugins.Where(plugin => plugin.TypeName == TypeName).Count() == 0)
                                lstEventsPlugins.Add(new PluginEvents(TypeName, assemblyLoadProxy.AssemblyFullName, path, null));
                    }
                }
            }

            AppDomain.Unload(tempDomain);
        }

        /// <summary>
        /// Gets the plugin names.
        /// </summary>
        /// <returns></returns>
        public static string[] GetPluginNames()
        {
            GetAssemblyNames();
            return lstPlugins.Select((p) => p.Name).ToArray();
        }

        /// <summary>
        /// Gets the events plugins names.
        /// </summary>
        /// <returns>array of names</returns>
        public static string[] GetEventsPluginsNames()
        {
            return lstEventsPlugins.Select((plugin) => plugin.Name).ToArray();
        }
      

        /// <summary>
        /// Sets the parent window.
        /// </summary>
        /// <param name="hwndParent">The HWND parent.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="cx">The cx.</param>
        /// <param name="cy">The cy.</param>
        public static void SetParentWindow(IntPtr hwndParent, int x, int y, int cx, int cy)
        {
            foreach (PluginExec plugin in lstPlugins)
            {
                if (plugin.ObtavexPlugin != null)
                {
                    ((ObtavexPlugin)plugin.ObtavexPlugin).RaiseSetParentWindowEvent(hwndParent, x, y, cx, cy);
                }
            }
        }

        /// <summary>
        /// Executes the pre command event.
        /// </summary>
        /// <param name="pluginName">Name of the plugin.</param>
        /// <param name="verb">The verb.</param>
        /// <param name="noun">The noun.</param>
        public static void ExecutePreCommandEvent(string pluginName, uint verb, uint noun)
        {
            // An unknown name does nothing; when several match, the first one found is used.
            PluginEvents pluginEvents = lstEventsPlugins.Where(p => p.Name.ToLower() == pluginName.ToLower()).FirstOrDefault();
            try
            {
                if (pluginEvents != null)
                {
                    ((ObtavexEvents)pluginEvents.ObtavexPluginEvents).RaisePreCommand(verb, noun);
                }
            }
            catch (Exception e)
            {
                ReportException(e, "Plugin[" + pluginName + "] PreCommandEvent");
            }
        }

        /// <summary>
        /// Executes the post command event.
        /// </summary>
        /// <param name="pluginName">Name of the plugin.</param>
        /// <param name="verb">The verb.</param>
        /// <param name="noun">The noun.</param>
        public static void ExecutePostCommandEvent(string pluginName, uint verb, uint noun)
        {
            PluginEvents pluginEvents = lstEventsPlugins.Where(p => p.Name.ToLower() == pluginName.ToLower()).FirstOrDefault();
            try
            {
                if (pluginEvents != null)
                {
                    ((ObtavexEvents)pluginEvents.ObtavexPluginEvents).RaisePostCommand(verb, noun);
                }
            }
            catch (Exception e)
            {
                ReportException(e, "Plugin[" + pluginName + "] PostCommandEvent");
            }
        }

        /// <summary>
        /// Executes the menu command.
        /// </summary>
        /// <param name="pluginName">Name of the plugin.</param>
        /// <param name="cmd">The CMD.</param>
        public static void ExecuteMenuCommand(string pluginName, uint cmd)
        {
            PluginEvents pluginEvents = lstEventsPlugins.Where(p => p.Name.ToLower() == pluginName.ToLower()).FirstOrDefault();
            try
            {
                if (pluginEvents != null)
                {
                    ((ObtavexEvents)pluginEvents.ObtavexPluginEvents).RaiseMenuCommand(cmd);
                }
            }
            catch (Exception e)
            {
                ReportException(e, "Plugin[" + pluginName + "] MenuCommand");
            }
        }

        /// <summary>
        /// Executes the start up event.
        /// </summary>
        /// <param name="pluginName">Name of the plugin.</param>
        public static void ExecuteStartUpEvent(string pluginName)
        {
            PluginEvents pluginEvents = lstEventsPlugins.Where(p => p.Name.ToLower() == pluginName.ToLower()).FirstOrDefault();
            try
            {
                if (pluginEvents != null)
                {
                    ((ObtavexEvents)pluginEvents.ObtavexPluginEvents).RaiseStartUp();
                }
            }
            catch (Exception e)
            {
                ReportException(e, "Plugin[" + pluginName + "] StartUpEvent");
            }
        }

        /// <summary>
        /// Executes the shutdown event.
        /// </summary>
        /// <param name="pluginName">Name of the plugin.</param>
        /// <returns></returns>
        public static bool ExecuteShutdownEvent(string pluginName)
        {
            // Returns true when no event plugin matches or the handler throws, so an error never
            // blocks shutdown.
            PluginEvents pluginEvents = lstEventsPlugins.Where(p => p.Name.ToLower() == pluginName.ToLower()).FirstOrDefault();
            try
            {
                if (pluginEvents != null)
                {
                    return ((ObtavexEvents)pluginEvents.ObtavexPluginEvents).RaiseShutdown();
                }
            }
            catch (Exception e)
            {
                ReportException(e, "Plugin[" + pluginName + "] ShutDownEvent");
            }
            return true;
        }

        /// <summary>
        /// Unloads the delayed plugins. Only affects plugins that are not locked.
        /// </summary>
        public static void UnloadDelayedPlugins()
        {
            // Runs until no unlocked instantiated plugin is left. Unload sets ObtavexPlugin to
            // null, so each pass finds a new plugin and the loop ends.
            PluginExec plugin;
            do
            {
                plugin = lstPlugins.FirstOrDefault(delegate(PluginExec p)
                {
                    return ((ObtavexPlugin)p.ObtavexPlugin) != null && !((ObtavexPlugin)p.ObtavexPlugin).Locked;
                });

                if (plugin != null)
                    plugin.Unload();
            } while (plugin != null);
        }
    }
}
