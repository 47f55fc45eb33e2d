/*
 * Polls the recent-files list every 100 ms on the dispatcher thread and raises RegistryChanged
 * when it differs from a stored snapshot. Start takes the first snapshot and then creates and
 * starts the timer. Stop uses that timer, so it needs Start to have run first.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace BackStage
{
    public class RegistryWatcher
    {
        public ValriRix.Application App { get; private set; }

        public event Action RegistryChanged;

        public virtual void OnRegistryChanged()
        {
            if (RegistryChanged != null)
                RegistryChanged();
        }

        DispatcherTimer timer;
        /// <summary>
        /// Last list seen; compared against on each tick.
        /// </summary>
        List<string> _CurrentMRUFiles = new List<string>();


        public RegistryWatcher(ValriRix.Application App)
        {
            this.App = App;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            List<string> recentFiles = new List<string>(ValriRix.Configurations.GetRecentUsedFiles(App, true));
            // Counts are compared first; only equal-length lists go through the element loop.
            bool diff = recentFiles.Count != _CurrentMRUFiles.Count;
            if (!diff)
            {
                for (int i = 0; i < recentFiles.Count; i++)
                {
                    // Order matters: [a, b] against [b, a] differs at index 0, so a reordering
                    // counts as a change.
                    if (_CurrentMRUFiles[i] != recentFiles[i])
                    {
                        diff = true;
                        break;
                    }
                }
            }

            if (diff)
            {
                // Handlers run before the snapshot is refreshed, and the refresh reads the list
                // again rather than reusing recentFiles.
                OnRegistryChanged();
                _CurrentMRUFiles.Clear();
                _CurrentMRUFiles.AddRange(ValriRix.Configurations.GetRecentUsedFiles(App, true));
            }
        }

        public void Start()
        {
            // Filling the snapshot before the timer starts keeps the first tick from reporting the
            // existing list as a change.
            _CurrentMRUFiles.Clear();
            _CurrentMRUFiles.AddRange(ValriRix.Configurations.GetRecentUsedFiles(App, true));

            timer = new DispatcherTimer(DispatcherPriority.Send);
            // 100 milliseconds between polls.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }
    }
}
