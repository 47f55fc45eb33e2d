using System.ComponentModel;
using Microsoft.Samples.Windows.Forms.Navigation;
using MidaNia.Data;

namespace TsAdmin.UI
{
    public class ImportDataProgressPage : ProgressPage
    {
        /// <summary>
        /// Passes the import title, heading and wait message to ProgressPage. The work and
        /// completion handlers are handed on unchanged.
        /// </summary>
        public ImportDataProgressPage(DoWorkEventHandler runFunc,
            RunWorkerCompletedEventHandler completedFunc, DbServer activeDbServer) : base(
            Properties.Resources.TSAUI_IMPORT_DATA_TITLE,
            Properties.Resources.TSAUI_IMPORT_PROGRESS_TITLE,
            Properties.Resources.TSAUI_IMPORT_PROGRESS_WAIT_MESSAGE, runFunc,
            completedFunc, activeDbServer)
        {
            this.PageEnter += new PageEventHandler(this.ImportDataProgressPage_PageEnter);
        }

        private void ImportDataProgressPage_PageEnter(object sender, PageEventArgs eventArgs)
        {
            // No link but help may be followed while the work runs.
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", null, false, null);
            Frame.AddNavPaneLink("TSAUI_IMPORT_DATA_TITLE", null, false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", null, false, null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", this.helpLink_Click, true, null);
        }
    }
}
