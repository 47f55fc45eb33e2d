/*
 * Runs each plugin type in its own application domain. PluginExec is first built against a
 * temporary domain only to read the plugin's Name, and leaves Domain null. Instantiate later
 * creates a dedicated full-trust domain and keeps a remote proxy to the plugin. Unload raises the
 * plugin's Ending event, drops the proxy and unloads that domain. ObtavexPlugin is the
 * MarshalByRefObject base that plugins derive from: it holds shared numeric constants, a lock flag
 * checked by the loader, and events for ending and for parent-window placement.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Policy;

namespace ObtavexPluginFramework
{
    /// <summary>
    /// Serializable rather than MarshalByRefObject, so a Plugin that crosses a domain boundary
    /// arrives as a copy and not as a proxy.
    /// </summary>
    [Serializable]
    public class Plugin
    {
        /// <summary>
        /// Null until CreateAppDomain runs, and reset to null by Unload.
        /// </summary>
        public AppDomain Domain;
        public string AssemblyName;
        public string TypeName;
        public string Name;
        /// <summary>
        /// Folder that Domain_AssemblyResolve searches for dependent assemblies.
        /// </summary>
        public string PluginPath;

        internal void CreateAppDomain()
        {
            AppDomainSetup domainSetup = new AppDomainSetup();
            domainSetup.ApplicationName = TypeName;
            // Copies the host's ApplicationBase, so assemblies beside the host also resolve in the
            // new domain.
            domainSetup.ApplicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            PermissionSet permSet = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);

            Domain = AppDomain.CreateDomain(TypeName, AppDomain.CurrentDomain.Evidence, domainSetup, permSet);
            // Assemblies that are not found through ApplicationBase are then looked up in
            // PluginPath.
            Domain.AssemblyResolve += new ResolveEventHandler(Domain_AssemblyResolve);
        }

        internal Assembly Domain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            int commaIndex = args.Name.IndexOf(',');
            string assemblyName = commaIndex < 0 ? args.Name : args.Name.Substring(0, commaIndex);
            string assemblyPath = Path.Combine(PluginPath, assemblyName + ".dll");

            if (File.Exists(assemblyPath))
            {
                Assembly assembly = Assembly.LoadFrom(assemblyPath);
                return assembly;
            }

            // Apart from the plugin folder, only a request for this assembly's exact full name is
            // answered, with the assembly already loaded; anything else returns null and
            // resolution fails.
            if (Assembly.GetExecutingAssembly().FullName != args.Name)
                return null;

            return Assembly.GetExecutingAssembly();
        }
    }

    [Serializable]
    public class PluginExec : Plugin
    {
        /// <summary>
        /// Proxy to the plugin inside Domain; null means not instantiated, and Instantiate, Unload
        /// and the loader all test it.
        /// </summary>
        public ObtavexPluginInterface ObtavexPlugin;

        public PluginExec()
        {
        }

        public PluginExec(string typeName, string assemblyName, string path, AppDomain tempDomain)
        {
            TypeName = typeName;
            AssemblyName = assemblyName;
            PluginPath = path;

            // The handler's target is this serializable object, so it runs on a copy in
            // tempDomain; PluginPath must therefore be set before this line.
            tempDomain.AssemblyResolve += new ResolveEventHandler(Domain_AssemblyResolve);
            // Throwaway instance, created only so that Name can be read across the domain
            // boundary.
            ObtavexPluginInterface plugin = (ObtavexPluginInterface)tempDomain.CreateInstanceAndUnwrap(AssemblyName, TypeName);
            Name = plugin.Name;
            Domain = null;
        }

        /// <summary>
        /// Returns at once if a proxy already exists, and reuses Domain if it is still set.
        /// </summary>
        public void Instantiate()
        {
            if (ObtavexPlugin != null)
                return;

            if (Domain == null)
                CreateAppDomain();

            ObtavexPlugin = (ObtavexPluginInterface)Domain.CreateInstanceAndUnwrap(AssemblyName, TypeName);
        }

        /// <summary>
        /// Does nothing when the plugin was never instantiated. Ending is raised while the proxy is
        /// still live, before the domain is unloaded.
        /// </summary>
        public void Unload()
        {
            if (ObtavexPlugin == null)
                return;

            ((ObtavexPluginFramework.ObtavexPlugin)ObtavexPlugin).RaisePluginEnding();
            ObtavexPlugin = null;
            // Unloading the domain invalidates the proxy, which is why the field is cleared first.
            AppDomain.Unload(Domain);
            Domain = null;
        }
    }

    [Serializable]
    public abstract class ObtavexPlugin : MarshalByRefObject, ObtavexPluginInterface
    {
        #region Constants
        // calibration macros
        public const short _FREEDIG = 241;
        public const short _ENTITYDIG = 242;
        public const short _FINISH = -3;
        public const short _ESCAPE = -2;
        public const short _ABORT = -1;
        public const short _DIG_ENTNODIG = 12;
        public const short _DIG_ENTNAME_DIG = 14;
        public const short _DIG_COORDSTR = 11;
        public const short _DIG_LOCATION = 1;
        public const short _DIG_WORLD = 2;
        public const short _DIG_VIEW = 3;
        public const short _DIG_SCREEN = 4;
        public const short _DIG_UVSURF = 9;
        public const short _DIG_PORTNUMBER = 7;
        public const short _DIG_ELEMENT = 8;
        public const short _DIG_CONSTRUCT_REF = 10;
        public const short _DIG_COMPONENT_INFO = 13;
        public const short _CMD_REFERENCE = 1;
        public const short _CMD_MIDPOINT = 2;
        public const short _CMD_CENTRE = 3;
        public const short _CMD_X_ON_ENT = 4;
        public const short _CMD_Y_ON_ENT = 5;
        public const short _CMD_INTOF = 6;
        public const short _CMD_LENGTH = 7;
        public const short _CMD_BISECT = 8;
        public const short _DIR_FORWARD = 0;
        public const short _DIR_REVERSE = 1;
        public const short _DIG_CHAIN = 2;
        public const short _DIG_3DSNAP = 1;
        public const short _TRUE = 1;
        public const short _FALSE = 0;
        public const short _DIG_2DSNAP = 0;
        public const short _DIG_REL_WORLD = 15;
        public const short _PROF_CLOSED = 3;
        public const short _PROF_OPEN = 6;

        // commands
        public const int _MB_OK = 0x00000000;
        public const int _MB_OKCANCEL = 0x00000001;
        public const int _MB_YESNOCANCEL = 0x00000003;
        public const int _MB_YESNO = 0x00000004;
        public const int _MB_ICONQUESTION = 0x00000020;
        public const int _MB_ICONINFORMATION = 0x00000040;
        /// <summary>
        /// 0x30 is _MB_ICONERROR | _MB_ICONQUESTION, so a bitwise test against either of those also
        /// matches a warning.
        /// </summary>
        public const int _MB_ICONWARNING = 0x00000030;
        public const int _MB_ICONERROR = 0x00000010;
        public const int _MB_DEFFBUTTON2 = 0x00000100;
        public const int _MB_DEFFBUTTON3 = 0x00000200;
        /// <summary>
        /// 0x300 is _MB_DEFFBUTTON2 | _MB_DEFFBUTTON3.
        /// </summary>
        public const int _MB_NODEFBUTTON = 0x00000300;
        public const int _MB_RIGHT = 0x00080000;
        public const int _MB_RET_OK = 1;
        public const int _MB_RET_CANCEL = 2;
        public const int _MB_RET_YES = 6;
        public const int _MB_RET_NO = 7;

        public const short _PROF_SIDE_DIGITISE = -1;
        public const short _PROF_SIDE_CENTRE = 0;
        public const short _PROF_SIDE_LEFT = 1;
        public const short _PROF_SIDE_RIGHT = 2;
        public const short _METRIC = 1;
        public const short _IMPERIAL = 0;

        public const short _MILL_ENV = 1;
        public const short _TURN_ENV = 2;
        public const short _COORD_CPL = 1;
        public const short _COORD_WORLD = 2;
        public const short _COORD_INITIAL_MACHINE = 3;

        // useful element information
        public const short _ETYPE_LINE = 1;
        public const short _ETYPE_ARC = 2;
        public const short _ETYPE_POINT = 4;
        public const short _ETYPE_CONIC = 5;
        public const short _ETYPE_BEZCURVE = 7;
        public const short _ETYPE_SPLCURVE = 8;
        public const short _ETYPE_BSPCURVE = 9;
        public const short _ETYPE_CONTIN = 10;
        public const short _ETYPE_GROUP = 11;
        public const short _ETYPE_BLOCK = 14;
        public const short _ETYPE_HOLE_FEATURE = 127;
        public const short _ETYPE_CON_ARC = 22;

        /// <summary>
        /// _DOCK_ANY is the OR of the four dock flags: 0x1000 | 0x2000 | 0x4000 | 0x8000 = 0xF000.
        /// </summary>
        public const int _DOCK_LEFT   = 0x00001000;
        public const int _DOCK_TOP    = 0x00002000;
        public const int _DOCK_RIGHT  = 0x00004000;
        public const int _DOCK_BOTTOM = 0x00008000;
        public const int _DOCK_ANY    = 0x0000F000;
        #endregion

        #region Public Methods (All plugins must implement these methods)
        //! This method is optional
        public delegate void OnEnd(ObtavexPlugin Sender);
        /// <summary>
        /// Raised by RaisePluginEnding, which PluginExec.Unload calls before the plugin's domain is
        /// torn down.
        /// </summary>
        public event OnEnd Ending;

        protected delegate void OnSetParentWindow(IntPtr hwndParent, int x, int y, int cx, int cy);
        /// <summary>
        /// Protected, so only derived plugins can subscribe; the host fires it through
        /// RaiseSetParentWindowEvent.
        /// </summary>
        protected event OnSetParentWindow SetParentWindow;

        public void RaiseSetParentWindowEvent(IntPtr hwndParent, int x, int y, int cx, int cy)
        {
            if (SetParentWindow != null)
                SetParentWindow(hwndParent, x, y, cx, cy);
        }

        /// <summary>
        /// When set, the loader skips this plugin in UnloadPlugin and UnloadDelayedPlugins, and it
        /// stays loaded until ReleasePlugin clears the flag.
        /// </summary>
        private bool IsLocked = false;
        public abstract string Name { get; }

        public bool Locked
        {
            get { return IsLocked; }
        }

        public void ReleasePlugin()
        {
            IsLocked = false;
        }

        /// <summary>
        /// Performs the command tasks for the plugin
        /// </summary>
        /// <returns>false if a failure occurs (e.g. the UI pane that should be shown was replaced with a different pane)</returns>
        public abstract bool Start();

        public void RaisePluginEnding()
        {
            if (Ending != null)
                Ending(this);
        }

        public void LockPlugin()
        {
            IsLocked = true;
        }

        /// <summary>
        /// CRITVAL : This method stops the object expiring on the remote appdomain when GC runs there
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // Returning null means no lease is created, so the object lives until its domain is
            // unloaded.
            return null;

        }
        #endregion
    }
}
