using System.ComponentModel;
using Microsoft.Samples.Windows.Forms.Navigation;
using MidaNia.Data;

namespace TsAdmin.UI
{
    public class CreateTsFromBackupProgressPage : ProgressPage
    {
        /// <summary>
        /// Passes the create-from-backup title, heading and wait message to ProgressPage. The work and
        /// completion handlers are handed on unchanged.
        /// </summary>
        public CreateTsFromBackupProgressPage(DoWorkEventHandler runFunc,
            RunWorkerCompletedEventHandler completedFunc, DbServer activeDbServer) : base(
            Properties.Resources.TSAUI_CREATE_TS_FROM_BACKUP_TITLE,
            Properties.Resources.TSAUI_TS_CREATING_FROM_BACKUP,
            Properties.Resources.TSAUI_TS_CREATING_FROM_BACKUP_WAIT_MESSAGE, runFunc,
            completedFunc, activeDbServer)
        {
            this.PageEnter += new PageEventHandler(this.CreateTsFromBackupProgressPage_PageEnter);
        }

        private void CreateTsFromBackupProgressPage_PageEnter(object sender, PageEventArgs eventArgs)
        {
            // No link but help may be followed while the work runs.
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", null, false, null);
            Frame.AddNavPaneLink("TSAUI_CREATE_TS_FROM_BACKUP_TITLE", null, false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", null, false, null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", this.helpLink_Click, true, null);
        }
    }
}
