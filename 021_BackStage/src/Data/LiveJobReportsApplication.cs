using System.Diagnostics;
using System.Windows.Controls;
using BackStage.Data.Commands;
using JobReports.Util;

namespace BackStage.Data
{
    /// <summary>
    /// The Live Job Reports tile. A click starts Live Job Reports, or, when sites are pinned in Live
    /// Job Reports, opens a menu of Live Job Reports and the pinned sites.
    /// </summary>
    public class LiveJobReportsApplication : ECApplication
    {
        /// <summary>
        /// The menu the tile opens; its Tag is the tile.
        /// </summary>
        public ContextMenu ContextMenu { get; private set; }

        public LiveJobReportsApplication(string title, string fileFullPath)
            : base(title, ECApplications.LiveJobReports, fileFullPath)
        {
            ContextMenu = new ContextMenu();
            TileClickedCommand = new LiveJobReportsApplicationCommand(this);
        }

        /// <summary>
        /// Fills the menu with Live Job Reports and the pinned sites, and returns how many items it
        /// holds.
        /// </summary>
        public int LoadContextMenu()
        {
            ContextMenu.Items.Clear();

            MenuItem launch = new MenuItem() { Header = Properties.Resources.LIVE_JOB_REPORTS };
            launch.Click += (sender, e) => new ECApplicationCommand(new ECApplication(Properties.Resources.LIVE_JOB_REPORTS, ECApplications.LiveJobReports)).Execute(null);
            ContextMenu.Items.Add(launch);

            foreach (PinnedSite site in PinnedSite.GetPinnedSites())
            {
                MenuItem item = new MenuItem() { Header = site.UI };
                string url = site.Url;
                item.Click += (sender, e) => Process.Start(url);
                ContextMenu.Items.Add(item);
            }

            return ContextMenu.Items.Count;
        }
    }
}
