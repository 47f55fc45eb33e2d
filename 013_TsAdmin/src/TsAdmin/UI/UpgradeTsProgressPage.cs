/*
 * A progress page for upgrading a TS database. The constructor passes the upgrade title, status
 * text and wait message, along with the caller's work handler, completion handler and active
 * server, to ProgressPage. It then hooks PageEnter, so each entry to the page rebuilds its
 * navigation pane links.
 */
using System.Data.SqlClient;
using System.ComponentModel;
using Microsoft.Samples.Windows.Forms.Navigation;
using MidaNia.Data;

namespace TsAdmin.UI
    {
    public partial class UpgradeTsProgressPage : ProgressPage
        {
        public UpgradeTsProgressPage(DoWorkEventHandler runFunc,
            RunWorkerCompletedEventHandler completedFunc, DbServer activeDbServer) : base(
            Properties.Resources.TSAUI_UPGRADE_TS_TITLE,
            Properties.Resources.TSAUI_TS_UPGRADING,
            Properties.Resources.TSAUI_TS_UPGRADING_WAIT_MESSAGE, runFunc,
            completedFunc, activeDbServer)
            {
            #region Rabbit: Auto-wired validation event handler: PageEnter.
            // Subscribing in the constructor means the handler below runs on every PageEnter this
            // instance raises.
            this.PageEnter +=
                new PageEventHandler(
                    this.UpgradeTsProgressPage_PageEnter);
            #endregion
            }

        #region Rabbit: Auto-generated event handler: UpgradeTsProgressPage_PageEnter.
        private void UpgradeTsProgressPage_PageEnter(object sender,
            PageEventArgs eventArgs)
            {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", null, false, null);
            // The last argument names the databases link added on the line above, which this
            // upgrade link is placed under.
            Frame.AddNavPaneLink("TSAUI_UPGRADE_TS_TITLE", null, false,
                "TSAUI_TS_DATABASES_TITLE");

            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", null,
                false, null);

            // Only the help link gets a click handler and true as its third argument; the other
            // three pass null and false.
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", this.helpLink_Click,
                true, null);
            }
        #endregion
        }
    }
