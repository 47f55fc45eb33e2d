/*
 * Tests the DALNETRA settings plug-in as PluginLoader loads it from a per-test temporary folder,
 * and the component-setup trigger as a separate host process runs it. The constructor copies the
 * plug-in assembly into the plug-in folder and points every loader search path at the root, and
 * Dispose unloads the plug-ins before deleting that root. Dialog values travel through named PDI
 * variables, which the tests seed with Write and check with Read. One dialog test drives the modal
 * form from a second thread that waits for the plug-in's AppDomain and its visible form. The host
 * tests run ObtavexHost.exe under mono and assert on its standard output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DALNETRA;
using ObtavexPluginFramework;
using PDINet;
using Xunit;

// The host's start: 002's PluginLoader over <base>cam\Plugins (a folder of that literal name
// here), in this process or in the host stand-in (stubs/ObtavexHost). The host's PDI calls are
// served by the native host stand-in (stubs/PDIInterop), one per process.
public class DALNETRATests : IDisposable
{
    /// <summary>
    /// A GUID in "N" format (32 hex digits, no dashes) gives each test instance its own root, so
    /// runs never share plug-in folders or leftovers.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "wmt-" + Guid.NewGuid().ToString("N"));
    readonly string folder;

    public DALNETRATests()
    {
        folder = Path.Combine(root, @"cam\Plugins");
        Directory.CreateDirectory(folder);
        // SettingsPlugin's own assembly goes in as WMTplugin.dll, and it is the only file in the
        // folder until RunHost adds a second one.
        File.Copy(typeof(SettingsPlugin).Assembly.Location, Path.Combine(folder, "WMTplugin.dll"));
        // The same root, with its trailing separator, is passed as all three search paths, so each
        // is a prefix the loader's plug-in folder name can follow.
        string home = root + Path.DirectorySeparatorChar;
        PluginLoader.SetSearchPath(home, home, home);
    }

    public void Dispose()
    {
        // Unloading comes first so the copied assemblies are released by the loader before the
        // recursive delete removes them and the root.
        PluginLoader.ForceUnloadPlugins();
        Directory.Delete(root, true);
    }

    static void Write(string name, string value)
    {
        // PCI variables hold strings, so flags and choices are written as text such as "0", "1" or
        // a radio button's name.
        PDI.Write_PCI_Variable(new param_var { name = name, str = value });
    }

    static string Read(string name)
    {
        var variable = new param_var { name = name };
        // The variable is passed by ref, and its str field carries the stored value back.
        PDI.Read_PCI_Variable(ref variable);
        return variable.str;
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        // Searches nested containers too, and Single throws when the name is missing or appears
        // twice, so a renamed control fails the test instead of yielding null.
        return (T)form.Controls.Find(name, true).Single();
    }

    [Fact]
    public void SettingsPluginSavesWhatTheDialogChanges()
    {
        // AAFM starts unchecked, so the later "1" can only come from the dialog saving the box the
        // user thread checks.
        Write("!checkchbAAFM", "0");
        Write("!textgrbXYDatumPosition", "rdbXY_13");
        Write("!textgrbZDatumPosition", "rdbZ_1");
        Assert.Equal(new[] { "DALNETRA Settings" }, PluginLoader.GetPluginNames());

        // The user, on the dialog the plug-in shows modally in its own domain.
        var user = new Thread(() => PluginDomain("DALNETRA Settings").DoCallBack(CheckAAFMAndPressOK));
        // The thread starts before ExecutePlugin because that call blocks while the dialog is
        // modal, and only the thread's click on OK lets it return.
        user.Start();
        Assert.True(new PluginLoader().ExecutePlugin("DALNETRA Settings"));
        // Join ensures the clicking thread has finished before the saved values are read back.
        user.Join();

        Assert.Equal("1", Read("!checkchbAAFM"));
        // The expected characters are the digits of the seeded rdbXY_13 and rdbZ_1, which the
        // dialog left as they were.
        Assert.Equal(new[] { '1', '1', '3' }, Methods.GetDefaultDatumPosition());
    }

    static AppDomain PluginDomain(string name)
    {
        // Reads the loader's private static list by reflection, so renaming lstPlugins makes
        // GetField return null and this line throw.
        var plugins = (List<PluginExec>)typeof(PluginLoader).GetField("lstPlugins", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        PluginExec plugin = plugins.Single(p => p.Name == name);
        // Polls at most 600 times at 100 ms, about a minute, for the domain to appear once
        // ExecutePlugin runs the plug-in, and returns null if it never does.
        for (int i = 0; i < 600 && plugin.Domain == null; i++)
            Thread.Sleep(100);
        return plugin.Domain;
    }

    static void CheckAAFMAndPressOK()
    {
        Form dialog = null;
        // Runs inside the plug-in's domain through DoCallBack, so Application.OpenForms lists that
        // domain's forms, and the same one-minute budget applies while waiting for one that has a
        // handle and is visible.
        for (int i = 0; i < 600 && dialog == null; i++)
        {
            Thread.Sleep(100);
            dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
        }
        // Invoke moves the work onto the dialog's own thread, because the polling thread may not
        // touch its controls, and the box is checked before OK so the saved value includes it.
        dialog.Invoke((MethodInvoker)delegate
        {
            Find<CheckBox>(dialog, "chbAAFM").Checked = true;
            Find<Button>(dialog, "btnOK").PerformClick();
        });
    }

    [Fact]
    public void DialogRestoresTheSavedSettingsAndShowsTheirDatumImage()
    {
        // All four variables are seeded, and an alignment axis of "2" is expected to select
        // rdbAlignmentAxis_Z.
        Write("!checkchbAAFM", "1");
        Write("!textgrbXYDatumPosition", "rdbXY_22");
        Write("!textgrbZDatumPosition", "rdbZ_2");
        Write("!radioMillAlignmentAxis", "2");

        // Constructing the form directly, without the loader, is enough to restore the stored
        // values; the using block disposes it together with its image.
        using (var dialog = new frmConfigDialog())
        {
            Assert.True(Find<RadioButton>(dialog, "rdbXY_22").Checked);
            Assert.True(Find<RadioButton>(dialog, "rdbZ_2").Checked);
            Assert.True(Find<RadioButton>(dialog, "rdbAlignmentAxis_Z").Checked);
            Assert.NotNull(Find<PictureBox>(dialog, "pcbDatum").Image);
        }
    }

    /// <summary>
    /// Runs the host stand-in over this test's base folder, with PartSolids among its plug-ins.
    /// </summary>
    string RunHost(string commands)
    {
        // The test assembly holds PartSolids, so it becomes the host's second plug-in, and
        // File.Copy without overwrite means RunHost can run only once per test instance.
        File.Copy(typeof(DALNETRATests).Assembly.Location, Path.Combine(folder, "PartSolidsplugin.dll"));
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObtavexHost.exe");
        // The exe path and root are quoted, while the command words stay unquoted so that each one
        // reaches the host as a separate argument.
        var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + root + "\" " + commands)
        { UseShellExecute = false, RedirectStandardOutput = true };
        using (Process host = Process.Start(start))
        {
            // All output is read before WaitForExit so a full pipe can't stall the child, and a
            // nonzero exit code fails the test.
            string output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            Assert.Equal(0, host.ExitCode);
            return output;
        }
    }

    [Fact]
    public void PostCommandStartsComponentSetupOnceThePartHasSolids()
    {
        // The first post comes before PartSolids has set a solid count and must not execute; the
        // post after "run PartSolids" must.
        string output = RunHost("events post WMTEvents 28 3 plugins run PartSolids post WMTEvents 28 3");
        Assert.Contains("events: WMTEvents\n", output);
        // Multiline anchors ^ at a line start, so "run: True" has to open a line and the execute
        // line must follow it immediately.
        Assert.Matches(new Regex(@"^run: True\nPDI stand-in: execute 0 50 712\n", RegexOptions.Multiline), output);
        // Exactly one execute proves the first post, made before any solids existed, did nothing.
        Assert.Single(Regex.Matches(output, "execute 0 50 712").Cast<Match>());
    }

    [Fact]
    public void FileOpenSetsTheViewAndStartsComponentSetupOnceThePartHasSolids()
    {
        string output = RunHost("events plugins run PartSolids post WMTEvents 3 3");
        // No part is open in the stand-in, so the discipline isn't milling and the view is the front one.
        Assert.EndsWith("PDI stand-in: change view " + (uint)ValriRix.IntfaceInterop.ECView.Front + "\nPDI stand-in: zoom extents\n"
            + "PDI stand-in: 3D view command " + (uint)ValriRix.IntfaceInterop.C3DViewCommonCommand.Rendered + "\nPDI stand-in: execute 0 50 712\n", output);
    }
}

/// <summary>
/// Plays the host's part of counting the part's solids (&amp;NUMBEROFSOLIDS) in the host stand-in.
/// </summary>
public class PartSolids : ObtavexPlugin
{
    public override string Name
    {
        get { return "PartSolids"; }
    }

    public override bool Start()
    {
        // Sets the solid count to "1" in the host's process and reports success; that write is all
        // this plug-in does.
        PDI.Write_PCI_Variable(new param_var { name = "&NUMBEROFSOLIDS", str = "1" });
        return true;
    }
}
