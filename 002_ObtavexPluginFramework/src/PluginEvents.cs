/*
 * Lets plugin code live in its own application domain and be called across that boundary.
 * ObtavexEvents is a reference-marshalled base class whose subclasses attach handlers to five
 * events, and the host fires them through the internal Raise methods, each of which returns true
 * when no handler is attached. PluginEvents records the type, assembly, path and domain, creates
 * the subclass instance inside that domain, keeps the proxy it gets back, and unloads the domain
 * when asked. LoadAssemblyProxy loads a file in whichever domain it is created in and reports the
 * full names of qualifying types, plus the assembly's full name, through its public fields.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

namespace ObtavexPluginFramework
{
    /// <summary>
    /// Because the class derives from MarshalByRefObject, a subclass created in a plugin domain is
    /// reached from the host through a proxy, and its handlers run in the plugin's domain.
    /// </summary>
    [Serializable]
    public abstract class ObtavexEvents : MarshalByRefObject, ObtavexEventInterface
    {
        /// <summary>
        /// Signature shared by the pre and post command events; the bool a handler returns becomes
        /// the result of the matching Raise method.
        /// </summary>
        public delegate bool OnECCommand ( UInt32 verb , UInt32 noun ) ;
        /// <summary>
        /// Each backing field holds the whole multicast invocation list for one event, or null when
        /// no handler is attached; the Raise methods read these fields directly.
        /// </summary>
        private OnECCommand _preCommand ;
        private OnECCommand _postCommand ;

        public delegate bool OnMenuCommand ( UInt32 cmd ) ;
        private OnMenuCommand _menuCommand ;

        public delegate bool OnStartUp ( ) ;
        /// <summary>
        /// _launch is the backing field for the StartUp event.
        /// </summary>
        private OnStartUp _launch ;

        public delegate bool OnShutdown ( ) ;
        private OnShutdown _shutdown ;

        /// <summary>
        /// name of plug in
        /// </summary>
        public abstract String Name
        {
            get ;
        }

        /// <summary>
        /// Every add and remove accessor here uses the same lock-free loop. It takes a snapshot of
        /// the field, builds a new delegate with Delegate.Combine or Delegate.Remove, and stores it
        /// with CompareExchange only if the field still holds the snapshot. If another thread
        /// changed the field in the meantime, the exchange returns a different value and the loop
        /// retries, so subscriptions made at the same time are not lost.
        /// </summary>
        public event OnECCommand PreCommand
        {
            add // +=
            {
                OnECCommand onecCommand ;
                OnECCommand cmp ;
                do
                {
                    onecCommand = _preCommand ;
                    cmp         = (OnECCommand) Delegate.Combine ( onecCommand , value );
                }
                while ( onecCommand != System.Threading.Interlocked.CompareExchange ( ref _preCommand , cmp , onecCommand ) ) ;
            }
            // Removing a handler that is not in the list leaves the list unchanged; removing the
            // last one sets the field back to null, after which RaisePreCommand returns true.
            remove // -=
            {
                OnECCommand onecCommand ;
                OnECCommand cmp ;
                do
                {
                    onecCommand = _preCommand ;
                    cmp         = (OnECCommand) Delegate.Remove ( onecCommand , value );
                }
                while ( onecCommand != System.Threading.Interlocked.CompareExchange ( ref _preCommand , cmp , onecCommand ) ) ;
            }
        }

        /// <summary>
        /// Same pattern as PreCommand, applied to _postCommand.
        /// </summary>
        public event OnECCommand PostCommand
        {
            add // +=
            {
                OnECCommand onecCommand ;
                OnECCommand cmp ;
                do
                {
                    onecCommand = _postCommand ;
                    cmp         = (OnECCommand) Delegate.Combine ( onecCommand , value );
                }
                while ( onecCommand != System.Threading.Interlocked.CompareExchange ( ref _postCommand , cmp , onecCommand ) ) ;
            }
            remove // -=
            {
                OnECCommand onecCommand ;
                OnECCommand cmp ;
                do
                {
                    onecCommand = _postCommand ;
                    cmp         = (OnECCommand) Delegate.Remove ( onecCommand , value );
                }
                while ( onecCommand != System.Threading.Interlocked.CompareExchange ( ref _postCommand , cmp , onecCommand ) ) ;
            }
        }

        /// <summary>
        /// Same pattern, applied to the single-argument menu delegate.
        /// </summary>
        public event OnMenuCommand MenuCommand
        {
            add // +=
            {
                OnMenuCommand onecCommand ;
                OnMenuCommand cmp ;
                do
                {
                    onecCommand = _menuCommand ;
                    cmp         = (OnMenuCommand) Delegate.Combine ( onecCommand , value );
                }
                while ( onecCommand != System.Threading.Interlocked.CompareExchange ( ref _menuCommand , cmp , onecCommand ) ) ;
            }
            remove // -=
            {
                OnMenuCommand onecCommand ;
                OnMenuCommand cmp ;
                do
                {
                    onecCommand = _menuCommand ;
                    cmp         = (OnMenuCommand) Delegate.Remove ( onecCommand , value );
                }
                while ( onecCommand != System.Threading.Interlocked.CompareExchange ( ref _menuCommand , cmp , onecCommand ) ) ;
            }
        }

        public event OnStartUp StartUp
        {
            add // +=
            {
                OnStartUp onecCommand ;
                OnStartUp cmp ;
                do
                {
                    onecCommand = _launch ;
                    cmp         = (OnStartUp) Delegate.Combine ( onecCommand , value );
                }
                while ( onecCommand != System.Threading.Interlocked.CompareExchange ( ref _launch , cmp , onecCommand ) ) ;
            }
            remove // -=
            {
                OnStartUp onecCommand ;
                OnStartUp cmp ;
                do
                {
                    onecCommand = _launch ;
                    cmp         = (OnStartUp) Delegate.Remove ( onecCommand , value );
                }
                while ( onecCommand != System.Threading.Interlocked.CompareExchange ( ref _launch , cmp , onecCommand ) ) ;
            }
        }

        /// <summary>
        /// Same pattern, applied to _shutdown.
        /// </summary>
        public event OnShutdown Shutdown
        {
            add // +=
            {
                OnShutdown onecCommand ;
                OnShutdown cmp ;
                do
                {
                    onecCommand = _shutdown ;
                    cmp         = (OnShutdown) Delegate.Combine ( onecCommand , value );
                }
                while ( onecCommand != System.Threading.Interlocked.CompareExchange ( ref _shutdown , cmp , onecCommand ) ) ;
            }
            remove // -=
            {
                OnShutdown onecCommand ;
                OnShutdown cmp ;
                do
                {
                    onecCommand = _shutdown ;
                    cmp         = (OnShutdown) Delegate.Remove ( onecCommand , value );
                }
                while ( onecCommand != System.Threading.Interlocked.CompareExchange ( ref _shutdown , cmp , onecCommand ) ) ;
            }
        }

        /// <summary>
        /// Invoking a multicast delegate runs every handler in order but returns only the last
        /// handler's result. For example, if one handler returns false and a later one returns
        /// true, the call yields true. With no handlers, the command is treated as allowed.
        /// </summary>
        internal bool RaisePreCommand ( UInt32 verb , UInt32 noun )
        {
            if ( _preCommand != null )
                return _preCommand ( verb , noun ) ;
            else
                return true ;
        }

        internal bool RaisePostCommand ( UInt32 verb , UInt32 noun )
        {
            if ( _postCommand != null )
                return _postCommand ( verb , noun ) ;
            else
                return true ;
        }

        /// <summary>
        /// Follows the same rule as RaisePreCommand: it returns true when no handler is attached,
        /// and otherwise the last handler's answer for the given command id.
        /// </summary>
        internal bool RaiseMenuCommand ( UInt32 cmd )
        {
            if ( _menuCommand != null )
                return _menuCommand ( cmd ) ;
            else
                return true ;
        }

        /// <summary>
        /// Fires StartUp through _launch and also returns true when nothing has subscribed.
        /// </summary>
        internal bool RaiseStartUp ( )
        {
            if ( _launch != null )
                return _launch ( ) ;
            else
                return true ;
        }

        internal bool RaiseShutdown ( )
        {
            if ( _shutdown != null )
                return _shutdown ( ) ;
            else
                return true ;
        }

        /// <summary>
        /// Returning null gives this remoting object an infinite lease, so the host's proxy to it
        /// does not expire while the plugin stays loaded.
        /// </summary>
        public override Object InitializeLifetimeService ( )
        {
            return null ; // http://msdn.microsoft.com/en-us/library/system.marshalbyrefobject.initializelifetimeservice(v=vs.110).aspx
        }
    }
    /// <summary>
    /// event plugin hosted in an app domain
    /// </summary>
    [Serializable]
    internal class PluginEvents : Plugin
    {
        /// <summary>
        /// event handler instance
        /// </summary>
        public ObtavexEventInterface ObtavexPluginEvents ;

        /// <summary>
        /// Leaves every field unset, so AssemblyName and TypeName must be assigned before
        /// Instantiate is called.
        /// </summary>
        public PluginEvents ( )
        {
        }

        /// <summary>
        /// creates
        /// </summary>
        /// <param name="typeName">type name</param>
        /// <param name="assemblyName">assembly name</param>
        /// <param name="path">path</param>
        /// <param name="domain">domain</param>
        public PluginEvents ( String typeName , String assemblyName , String path , AppDomain domain = null )
        {
            // Instantiate reads Domain, AssemblyName and TypeName, so these must be set before it
            // runs; a null domain causes a new one to be created.
            TypeName   = typeName ;
            AssemblyName = assemblyName ;
            PluginPath  = path ;
            Domain    = domain ;
            Instantiate ( ) ;
            // Name is read through the proxy, which means a cross-domain call into the plugin's
            // Name getter.
            Name      = ObtavexPluginEvents.Name ;
        }

        /// <summary>
        /// creates the event handler instance
        /// </summary>
        public void Instantiate ( )
        {
            // Returns early when an instance already exists, so repeated calls keep reusing one
            // proxy.
            if ( ObtavexPluginEvents != null )
                return ;
            // CreateAppDomain has to leave Domain non-null, because the next statement calls a
            // method on it.
            if ( Domain == null )
                CreateAppDomain ( ) ;
            // Creates the named type in the target domain using its parameterless constructor. For
            // MarshalByRefObject types such as ObtavexEvents subclasses, the caller gets back a
            // proxy. The cast throws if the type does not implement ObtavexEventInterface.
            ObtavexPluginEvents = (ObtavexEventInterface) Domain.CreateInstanceAndUnwrap ( AssemblyName,
                                                                                           TypeName ) ;
        }

        /// <summary>
        /// releases the instance and unloads the domain
        /// </summary>
        public void Unload ( )
        {
            // The proxy is dropped first, so nothing keeps using it after its domain is gone.
            ObtavexPluginEvents = null ;
            // A plugin placed in the host's own current domain is only dereferenced, and that
            // domain keeps running.
            if ( Domain != AppDomain.CurrentDomain )
                AppDomain.Unload ( Domain ) ;
            // Once both Domain and the proxy are null, a later Instantiate builds a fresh domain
            // and a new instance.
            Domain = null ;
        }
    }

    /// <summary>
    /// As a MarshalByRefObject, this class does its work in the domain it is created in, so the
    /// assembly it loads stays in that domain. Only a string array and a string come back to the
    /// caller.
    /// </summary>
    internal class LoadAssemblyProxy
    : MarshalByRefObject
    {
        /// <summary>
        /// types names
        /// </summary>
        public String[] TypesNames ;
        /// <summary>
        /// assembly full name
        /// </summary>
        public String AssemblyFullName ;

        /// <summary>
        /// prime
        /// </summary>
        public LoadAssemblyProxy ( )
        {
        }

        /// <summary>
        /// load assembly
        /// </summary>
        /// <param name="assFile">file</param>
        public void LoadAssembly ( String assFile )
        {
            // Matches are collected here and published only at the end, so TypesNames is never
            // null after a call, even when loading fails.
            List<String> typenames = new List<String> ( ) ;

            try
            {
                // LoadFrom loads the assembly by file path into the domain that is executing this
                // method.
                Assembly ass = Assembly.LoadFrom ( assFile ) ;

                foreach ( Type type in ass.GetTypes ( ) )
                {
                    // The interface is matched by simple name only, and the type must also derive
                    // from ObtavexPlugin.
                    if ( type.GetInterface ( typeof(ObtavexPluginInterface).Name ) != null
                         && type.IsSubclassOf ( typeof(ObtavexPlugin) ) )
                        typenames.Add ( type.FullName ) ;
                }
                // Set only after every type has been examined; if loading fails it keeps its
                // previous value, which is null on a fresh proxy.
                AssemblyFullName = ass.FullName ;
            }
            catch
            {
                // ignored
            }
            // If the load or GetTypes throws, the exception is swallowed and the array holds
            // whatever matched before the failure, often nothing.
            TypesNames = typenames.ToArray ( ) ;
        }

        /// <summary>
        /// load event assembly
        /// </summary>
        /// <param name="assFile">file</param>
        public void LoadEventAssembly ( String assFile )
        {
            // Performs the same steps as LoadAssembly with a different filter; its results
            // overwrite those of any earlier call on this proxy.
            List<String> typenames = new List<String> ( ) ;

            try
            {
                Assembly ass = Assembly.LoadFrom ( assFile ) ;

                foreach ( Type type in ass.GetTypes ( ) )
                {
                    // Event types must both expose an interface named ObtavexEventInterface and
                    // derive from ObtavexEvents.
                    if ( type.GetInterface ( typeof(ObtavexEventInterface).Name ) != null
                         && type.IsSubclassOf ( typeof(ObtavexEvents) ) )
                        typenames.Add ( type.FullName ) ;
                }
                AssemblyFullName = ass.FullName ;
            }
            catch
            {
                // ignored
            }
            // Always assigned, with an empty array when nothing matched or the load failed.
            TypesNames = typenames.ToArray ( ) ;
        }
    }
}
