// STAND-IN for the native CAM host (not the host itself): it starts plug-ins the way the host's
// bridge does, through ObtavexPluginFramework.PluginLoader, so plug-in DLLs can be run here.
// Usage: ObtavexHost.exe <base folder> [command ...]; the plug-ins are read from
// <base folder>/cam\Plugins (user, network and install paths all point at the base folder).
// Commands: plugins | run NAME | events | startup NAME | pre NAME VERB NOUN | post NAME VERB NOUN
//           | menu NAME CMD | shutdown NAME | unload
using System;
using ObtavexPluginFramework;

namespace ObtavexHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            string home = args[0].TrimEnd('/', '\\') + System.IO.Path.DirectorySeparatorChar;
            PluginLoader.SetSearchPath(home, home, home);
            for (int i = 1; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "plugins": Console.WriteLine("plugins: " + string.Join(",", PluginLoader.GetPluginNames())); break;
                    case "run": Console.WriteLine("run: " + new PluginLoader().ExecutePlugin(args[++i])); break;
                    case "events": PluginLoader.LoadEventsPlugins(); Console.WriteLine("events: " + string.Join(",", PluginLoader.GetEventsPluginsNames())); break;
                    case "startup": PluginLoader.ExecuteStartUpEvent(args[++i]); break;
                    case "pre": PluginLoader.ExecutePreCommandEvent(args[++i], uint.Parse(args[++i]), uint.Parse(args[++i])); break;
                    case "post": PluginLoader.ExecutePostCommandEvent(args[++i], uint.Parse(args[++i]), uint.Parse(args[++i])); break;
                    case "menu": PluginLoader.ExecuteMenuCommand(args[++i], uint.Parse(args[++i])); break;
                    case "shutdown": Console.WriteLine("shutdown: " + PluginLoader.ExecuteShutdownEvent(args[++i])); break;
                    case "unload": PluginLoader.UnloadDelayedPlugins(); break;
                    default: Console.Error.WriteLine("unknown command " + args[i]); return 2;
                }
            }
            PluginLoader.ForceUnloadPlugins();
            return 0;
        }
    }
}
