using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using ObtavexPluginFramework;
using Xunit;

// The host's start: SetSearchPath, then GetPluginNames/ExecutePlugin and LoadEventsPlugins with
// the Execute*Event calls, on plug-in DLLs found in <base>cam\Plugins.
public class PluginLoaderTests : IDisposable
{
    /// <summary>
    /// There is one command plug-in named Echo and one events plug-in named EchoEvents, and each
    /// call appends a word to the log. Shutdown returns false, and Start locks unless
    /// PLUGIN_TEST_NOLOCK is set.
    /// </summary>
    const string Source = @"
using System; using System.IO; using ObtavexPluginFramework;
namespace Sample {
  public class EchoCommand : ObtavexPlugin {
    public override string Name { get { return ""Echo""; } }
    public EchoCommand() { Log(""new""); }
    public override bool Start() { Log(""start""); if (Environment.GetEnvironmentVariable(""PLUGIN_TEST_NOLOCK"") == null) LockPlugin(); return true; }
    internal static void Log(string s) { File.AppendAllText(Environment.GetEnvironmentVariable(""PLUGIN_TEST_LOG""), s + ""\n""); }
  }
  public class EchoEvents : ObtavexEvents {
    public override string Name { get { return ""EchoEvents""; } }
    public EchoEvents() {
      PreCommand += (v, n) => { EchoCommand.Log(""pre "" + v + "" "" + n); return true; };
      PostCommand += (v, n) => { EchoCommand.Log(""post "" + v + "" "" + n); return true; };
      MenuCommand += c => { EchoCommand.Log(""menu "" + c); return true; };
      StartUp += () => { EchoCommand.Log(""startup""); return true; };
      Shutdown += () => { EchoCommand.Log(""shutdown""); return false; };
    }
  }
}";

    /// <summary>
    /// A new GUID folder per test class instance keeps the DLLs and logs of different tests apart.
    /// Dispose deletes the folder again.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "plugins-" + Guid.NewGuid().ToString("N"));
    readonly string log;

    public PluginLoaderTests()
    {
        string folder = Path.Combine(root, @"cam\Plugins");
        Directory.CreateDirectory(folder);
        log = Path.Combine(root, "log.txt");
        var options = new CompilerParameters { OutputAssembly = Path.Combine(folder, "Sampleplugin.dll") };
        options.ReferencedAssemblies.Add("System.dll");
        // The framework assembly is referenced so the source can derive from ObtavexPlugin and
        // ObtavexEvents.
        options.ReferencedAssemblies.Add(typeof(PluginLoader).Assembly.Location);
        CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options, Source);
        // On a failed compile, the compiler's output becomes the assertion message.
        Assert.False(results.Errors.HasErrors, string.Join("\n", results.Output));
    }

    public void Dispose()
    {
        Directory.Delete(root, true);
    }

    // Runs the host stand-in, which drives PluginLoader in a process of its own as the host does.
    string Host(string commands, bool pluginLocks = true)
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObtavexHost.exe");
        // Only the base folder is quoted, so each word of commands reaches the host as its own
        // argument.
        var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + root + "\" " + commands)
        { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        start.EnvironmentVariables["PLUGIN_TEST_LOG"] = log;
        if (!pluginLocks)
            start.EnvironmentVariables["PLUGIN_TEST_NOLOCK"] = "1";
        using (Process process = Process.Start(start))
        {
            string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
            process.WaitForExit();
            // The host returns 2 on an unknown command, and the collected output becomes the
            // failure message.
            Assert.True(process.ExitCode == 0, output);
            return output;
        }
    }

    [Fact]
    public void FindsRunsAndRaisesEventsOfPluginsInTheSearchPath()
    {
        // Names match without regard to case: ECHO and echoevents are found. So the output reads
        // run True, False, True; then shutdown False (the handler's result) and True for the
        // missing plug-in.
        string output = Host("plugins run ECHO run Missing unload run Echo events startup EchoEvents " +
                             "pre echoevents 12 34 post EchoEvents 12 34 menu EchoEvents 7 shutdown EchoEvents shutdown NoSuchPlugin");
        Assert.Contains("plugins: Echo\n", output);
        Assert.Contains("run: True\nrun: False\nrun: True\n", output);
        Assert.Contains("events: EchoEvents\n", output);
        Assert.Contains("shutdown: False\nshutdown: True\n", output);
        // One instance is made while scanning, to read its name. The plug-in locked itself, so the
        // unload between its two runs kept the instance it runs in.
        Assert.Equal(new[] { "new", "new", "start", "start", "startup", "pre 12 34", "post 12 34", "menu 7", "shutdown" },
                     File.ReadAllLines(log));
    }

    [Fact]
    public void UnlockedPluginIsUnloadedAndMadeAfreshOnTheNextRun()
    {
        // Without the lock, the unload drops the instance, so the second run constructs it again
        // and logs a third "new".
        Host("plugins run Echo unload run Echo", pluginLocks: false);
        Assert.Equal(new[] { "new", "new", "start", "new", "start" }, File.ReadAllLines(log));
    }
}
