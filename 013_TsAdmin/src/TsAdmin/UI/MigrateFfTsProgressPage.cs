using System.ComponentModel;
using Microsoft.Samples.Windows.Forms.Navigation;
using MidaNia.Data;

namespace TsAdmin.UI
{
    public class MigrateFfTsProgressPage : ProgressPage
    {
        /// <summary>
        /// Passes the migration title, heading and wait message to ProgressPage. The work and
        /// completion handlers are handed on unchanged.
        /// </summary>
        public MigrateFfTsProgressPage(DoWorkEventHandler runFunc,
            RunWorkerCompletedEventHandler completedFunc, DbServer activeDbServer) : base(
            Properties.Resources.TSAUI_MIGRATE_MDB_TS_TITLE,
            Properties.Resources.TSAUI_TS_MIGRATING_MDB,
            Properties.Resources.TSAUI_TS_MIGRATING_WAIT_MESSAGE, runFunc,
            completedFunc, activeDbServer)
        {
            this.PageEnter += new PageEventHandler(this.MigrateFfTsProgressPage_PageEnter);
        }

        private void MigrateFfTsProgressPage_PageEnter(object sender, PageEventArgs eventArgs)
        {
            // No link but help may be followed while the work runs.
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", null, false, null);
            Frame.AddNavPaneLink("TSAUI_MIGRATE_MDB_TS_TITLE", null, false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", null, false, null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", this.helpLink_Click, true, null);
        }
    }
}
