using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The host's start, through the host stand-in (stubs/ObtavexHost, 002's PluginLoader): the plug-in
// DLL is copied into <base>cam\Plugins, a folder of that literal name here.
public class EWSPluginTests : IDisposable
{
    readonly string root = Path.Combine(Path.GetTempPath(), "ews-" + Guid.NewGuid().ToString("N"));

    public EWSPluginTests()
    {
        string folder = Path.Combine(root, @"cam\Plugins");
        Directory.CreateDirectory(folder);
        // The copy gets a fixed file name in the plug-in folder.
        File.Copy(typeof(EWSPlugin.EmbedEWSPlugin).Assembly.Location, Path.Combine(folder, "EWSplugin.dll"));
    }

    public void Dispose()
    {
        Directory.Delete(root, true);
    }

    [Fact]
    public void HostFindsAndStartsTheEWSPlugin()
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObtavexHost.exe");
        // Only standard output is captured and checked. Standard error is not redirected and does
        // not reach the asserts.
        var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + root + "\" plugins run EWS events")
        { UseShellExecute = false, RedirectStandardOutput = true };
        using (Process host = Process.Start(start))
        {
            string output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            Assert.Equal(0, host.ExitCode);
            Assert.Contains("plugins: EWS\n", output);
            Assert.Contains("run: True\n", output);
            Assert.Contains("events: EWSPluginEvents\n", output);
        }
    }
}
