using System;
using System.Windows.Forms;

using MidaNia.Data;

namespace TsAdmin.UI
{
    /// <summary>
    /// Base of every TsAdmin page: the database server the page works on, navigation through the
    /// hosting Explorer, and the handlers of the links every page puts in the navigation pane.
    /// </summary>
    public class Page : Microsoft.Samples.Windows.Forms.Navigation.Page
    {
        private readonly DbServer curDbServer;

        public Page(DbServer activeDbServer)
        {
            curDbServer = activeDbServer;
        }

        public DbServer CurDbServer
        {
            get { return curDbServer; }
        }

        private Explorer frame;

        /// <summary>
        /// The window hosting this page, as it was when the page was last entered; kept after the
        /// page is taken out of the window, so that its progress page's completion can go on.
        /// </summary>
        protected Explorer Frame
        {
            get { return frame; }
        }

        protected internal override void OnPageEnter(Microsoft.Samples.Windows.Forms.Navigation.PageEventArgs eventArgs)
        {
            frame = (Explorer)ParentForm;
            base.OnPageEnter(eventArgs);
        }

        /// <summary>
        /// Shows the given page in place of this one. Passing this page shows it again.
        /// </summary>
        public void Go(Page page)
        {
            Frame.Go(page);
        }

        /// <summary>
        /// The version text of the database engine, or an empty string when the server cannot be
        /// asked.
        /// </summary>
        protected string GetInstanceVersion()
        {
            if (CurDbServer.Disabled)
                return "";
            return CurDbServer.GetVersionString(TsManager.GetActiveTsDbCredentials());
        }

        protected void tsDbLink_Click(object sender, LinkLabelLinkClickedEventArgs eventArgs)
        {
            CurDbServer.CancelScanning = true;
            Go(new TsDbHomePage(CurDbServer));
        }

        protected void activeTsDbLink_Click(object sender, LinkLabelLinkClickedEventArgs eventArgs)
        {
            CurDbServer.CancelScanning = true;
            Go(new ChangeActiveTsDbPage(CurDbServer, false));
        }

        protected void helpLink_Click(object sender, LinkLabelLinkClickedEventArgs eventArgs)
        {
            MessageBox.Show(this, Properties.Resources.TSAUI_ACTIVE_TS_HELP,
                            Properties.Resources.TSAUI_APPLICATION_TITLE,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        protected void aboutLink_Click(object sender, LinkLabelLinkClickedEventArgs eventArgs)
        {
            MessageBox.Show(this, Properties.Resources.TSAUI_ABOUT + Environment.NewLine + Application.ProductVersion,
                            Properties.Resources.TSAUI_APPLICATION_TITLE,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Which install command started the upgrade wizard.
    /// </summary>
    public enum InstallUpgradeMethod
    {
        IUT_CLIENT_DB_UPGRADE,
        IUT_SERVER_DB_UPGRADE,
        ClientUpgrade = IUT_CLIENT_DB_UPGRADE,
        ServerUpgrade = IUT_SERVER_DB_UPGRADE
    }
}
