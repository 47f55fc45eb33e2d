// STAND-IN for the native CAM host (not the host itself): it starts plug-ins the way the host's
// bridge does, through ObtavexPluginFramework.PluginLoader, so plug-in DLLs can be run here, and
// plays the bridge's other calls: EdgeVault's VaultClient (its dialogs wait for the user) and the
// JSONPCI recorder the host feeds while it records a macro or a process.
// Usage: ObtavexHost.exe <base folder> [command ...]; the plug-ins are read from
// <base folder>/cam\Plugins (user, network and install paths all point at the base folder).
// Commands: plugins | run NAME | events | startup NAME | pre NAME VERB NOUN | post NAME VERB NOUN
//           | menu NAME CMD | shutdown NAME | unload | parent HWND X Y CX CY | unloadplugin NAME
// Vault:    registrypath PATH | helpfile PATH | login | reconnect | add FILE | refresh FILE
//           | status FILE | gotovault | logout
// Recorder: command NAME VERB NOUN | modifier ID VALUE COMMENT | entnopick ENTNO DIR SNAP
//           | entnotopologypick ENTNO DIR SNAP TOPOLOGY | entnamepick NAME DIR SNAP
//           | entnametopologypick NAME DIR SNAP TOPOLOGY | finishpick KEY | locationpick SNAP X Y Z
//           | worldpick X Y Z | relworldpick X Y Z | viewpick X Y Z | screenpick X Y Z | portpick PORT
//           | elementpick ELEMENT DIR | uvsurfpick U V W | coordstringpick COORD SNAP
//           | topologypick TOPOLOGY | finishcommand | savejson FILE
// Process:  process | processcommand NAME VERB NOUN | modifierdefinition ID NAME TYPE DEFAULT V1,V2,...
//           | genericpick TYPE | finishdefinition | saveprocess FILE
using System;
using EdgeVault;
using JSONPCI;
using ObtavexPluginFramework;

namespace ObtavexHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string home = args[0].TrimEnd('/', '\\') + System.IO.Path.DirectorySeparatorChar;
            PluginLoader.SetSearchPath(home, home, home);
            for (int i = 1; i < args.Length; i++)
            {
                CoordPoint Point() => new CoordPoint { x = double.Parse(args[++i]), y = double.Parse(args[++i]), z = double.Parse(args[++i]) };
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
                    case "parent": PluginLoader.SetParentWindow(new IntPtr(long.Parse(args[++i])), int.Parse(args[++i]), int.Parse(args[++i]), int.Parse(args[++i]), int.Parse(args[++i])); break;
                    case "unloadplugin": PluginLoader.UnloadPlugin(args[++i]); break;
                    case "registrypath": VaultClientFactory.GetClient().SetRegistryPath(args[++i]); break;
                    case "helpfile": VaultClientFactory.GetClient().SetHelpFilepath(args[++i]); break;
                    case "login": Console.WriteLine("login: " + VaultClientFactory.GetClient().LoginDialog()); break;
                    case "reconnect": Console.WriteLine("reconnect: " + VaultClientFactory.GetClient().Reconnect()); break;
                    case "add": Console.WriteLine("add: " + VaultClientFactory.GetClient().AddFile(args[++i])); break;
                    case "refresh": Console.WriteLine("refresh: " + VaultClientFactory.GetClient().RefreshFromVault(args[++i])); break;
                    case "status": Console.WriteLine("status: " + VaultClientFactory.GetClient().GetLocalFileStatus(args[++i])); break;
                    case "gotovault": VaultClientFactory.GetClient().LaunchVaultExplorer(); break;
                    case "logout": VaultClientFactory.FreeClient(); break;
                    case "command": Command.InitCommand(args[++i], short.Parse(args[++i]), short.Parse(args[++i])); break;
                    case "modifier": Command.AddModifier(short.Parse(args[++i]), args[++i], args[++i]); break;
                    case "entnopick": Command.AddEntNoPick(int.Parse(args[++i]), short.Parse(args[++i]), short.Parse(args[++i])); break;
                    case "entnotopologypick": Command.AddEntNoTopologyPick(int.Parse(args[++i]), short.Parse(args[++i]), short.Parse(args[++i]), int.Parse(args[++i])); break;
                    case "entnamepick": Command.AddEntNamePick(args[++i], short.Parse(args[++i]), short.Parse(args[++i])); break;
                    case "entnametopologypick": Command.AddEntNameTopologyPick(args[++i], short.Parse(args[++i]), short.Parse(args[++i]), int.Parse(args[++i])); break;
                    case "finishpick": Command.AddFinishPick(short.Parse(args[++i])); break;
                    case "locationpick": Command.AddLocationPick(short.Parse(args[++i]), Point()); break;
                    case "worldpick": Command.AddWorldPick(Point()); break;
                    case "relworldpick": Command.AddRelWorldPick(Point()); break;
                    case "viewpick": Command.AddViewPick(Point()); break;
                    case "screenpick": Command.AddScreenPick(Point()); break;
                    case "portpick": Command.AddPortNumberPick(short.Parse(args[++i])); break;
                    case "elementpick": Command.AddElementPick(int.Parse(args[++i]), short.Parse(args[++i])); break;
                    case "uvsurfpick": Command.AddUVSurfPick(Point()); break;
                    case "coordstringpick": Command.AddCoordStringPick(args[++i], short.Parse(args[++i])); break;
                    case "topologypick": Command.AddTopologyPick(int.Parse(args[++i])); break;
                    case "finishcommand": Command.FinishCommand(); break;
                    case "savejson": Console.WriteLine("savejson: " + Command.SaveJSONToFile(args[++i])); break;
                    case "process": Process.CreateProcess(); break;
                    case "processcommand": Process.AddCommandToProcess(args[++i], short.Parse(args[++i]), short.Parse(args[++i])); break;
                    case "modifierdefinition": Process.AddModifierDefinition(args[++i], args[++i], args[++i], args[++i], args[++i].Split(',')); break;
                    case "genericpick": Process.AddGenericPick(args[++i]); break;
                    case "finishdefinition": Process.FinishCommandDefinition(); break;
                    case "saveprocess": Process.SaveProcessJSONToFile(args[++i]); break;
                    default: Console.Error.WriteLine("unknown command " + args[i]); return 2;
                }
            }
            PluginLoader.ForceUnloadPlugins();
            return 0;
        }
    }
}
