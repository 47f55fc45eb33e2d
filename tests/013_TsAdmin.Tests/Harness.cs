using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MidaNia.Data;
using MidaNia.Data.Security;
using Xunit;

// CamConfig is pointed at each test's own file through one process-wide environment variable,
// so the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TsAdminTests
{
    /// <summary>
    /// A temporary CamConfig file (the stand-in for the host's configuration records and registry)
    /// with a language folder holding Culture.spec, made active for the life of the object. The
    /// default database server is a machine no resolver knows, so no server is ever found.
    /// </summary>
    public sealed class HostConfig : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "tsadmin_" + Guid.NewGuid().ToString("N"));

        public HostConfig()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "Culture.spec"), "<cultureSpec>en-US</cultureSpec>");
            File.WriteAllLines(Path.Combine(Folder, "cam.cfg"), new[] {
                "HKCU\\MidaNia\\Default Machine=nosuchhost.invalid",
                "HKCU\\MidaNia\\Default Instance=ECSQLEXPRESS",
                "TranslatedLanguageDirectory=" + Folder + Path.DirectorySeparatorChar });
            Environment.SetEnvironmentVariable("MIDANIA_CAM_CONFIG", Path.Combine(Folder, "cam.cfg"));
            TsManager.SetActiveTsDb("PC1", "ECSQLEXPRESS", "Active", new WorkgroupSqlSrvCredentials());
        }

        /// <summary>
        /// The default server as TsAdmin's start gets it: none answers, so it comes back disabled.
        /// </summary>
        public static DbServer NoServer()
        {
            DbServer server = new DbServer("nosuchhost.invalid", "ECSQLEXPRESS");
            server.Disabled = true;
            return server;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MIDANIA_CAM_CONFIG", null);
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Answers every message box the program shows on this thread, keeping its text, and hands
    /// any other window that opens to OnWindow.
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public Action<Form> OnWindow;
        private readonly Timer timer = new Timer { Interval = 50 };

        public MessageBoxes()
        {
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(Forms()))
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Texts.Add((string)text.GetValue(form));
                        form.DialogResult = DialogResult.OK;
                        form.Close();
                    }
                    else if (OnWindow != null && form.Visible)
                    {
                        OnWindow(form);
                    }
                }
            };
            timer.Start();
        }

        private static IEnumerable<Form> Forms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        /// <summary>
        /// Lets queued work (background completions, timers) run until the condition holds.
        /// </summary>
        public static void PumpUntil(Func<bool> done, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    public static class Ui
    {
        /// <summary>
        /// Runs the body on the tests' one single-threaded apartment thread, as TsAdmin's
        /// [STAThread] Main runs. One thread serves every test: WinForms under Mono marshals
        /// background completions to the first thread that used it.
        /// </summary>
        public static void OnStaThread(Action body)
        {
            Exception error = null;
            using (System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false))
            {
                Bodies.Add(delegate
                {
                    try { body(); }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                done.WaitOne();
            }
            if (error != null)
                throw new Exception(error.Message, error);
        }

        private static readonly System.Collections.Concurrent.BlockingCollection<Action> Bodies = StartStaThread();

        private static System.Collections.Concurrent.BlockingCollection<Action> StartStaThread()
        {
            System.Collections.Concurrent.BlockingCollection<Action> bodies = new System.Collections.Concurrent.BlockingCollection<Action>();
            System.Threading.Thread thread = new System.Threading.Thread(delegate()
            {
                // What Application.Run sets up: background work completes on this thread.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action body in bodies.GetConsumingEnumerable())
                    body();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            return bodies;
        }

        public static Control Find(Control root, string nameOrText)
        {
            foreach (Control child in root.Controls)
            {
                if (child.Name == nameOrText || child.Text == nameOrText)
                    return child;
                Control found = Find(child, nameOrText);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Clicks a link label or a button of the window as a user does.
        /// </summary>
        public static void Click(Control root, string nameOrText)
        {
            Control control = Find(root, nameOrText);
            Assert.True(control != null, nameOrText + " not found");
            if (control is LinkLabel link)
            {
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links.Count > 0 ? link.Links[0] : null) });
            }
            else
            {
                ((Button)control).PerformClick();
            }
        }
    }
}
