/*
 * A ProgressPage for merging TS databases. It gives the base the merge title, heading and wait
 * message from resources, along with the caller's work handler, completion handler and server. On
 * each page entry it fills the nav pane, and only the help entry gets a click handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Samples.Windows.Forms.Navigation;
using MidaNia.Data;

namespace TsAdmin.UI
{
    public partial class MergeTsProgressPage : ProgressPage
    {
        public MergeTsProgressPage (DoWorkEventHandler runFunc,
                                    RunWorkerCompletedEventHandler completedFunc,
                                    DbServer activeDbServer) :
                                    base (Properties.Resources.TSAUI_MERGE_TS_TITLE,
                                          Properties.Resources.TSAUI_TS_MERGING,
                                          Properties.Resources.TSAUI_TS_MERGING_WAIT_MESSAGE,
                                          runFunc,
                                          completedFunc,
                                          activeDbServer)
        {
            // Subscribed in the constructor so the nav pane is rebuilt on every entry to the page.
            PageEnter += new PageEventHandler(MergeTsProgressPage_PageEnter);
        }

        private void MergeTsProgressPage_PageEnter (Object sender, PageEventArgs eventArgs)
        {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE",
                                  null,
                                  false,
                                  null);
            // The merge entry names the databases entry as its fourth argument, the same pattern
            // other pages use for nested entries.
            Frame.AddNavPaneLink("TSAUI_MERGE_TS_TITLE",
                                  null,
                                  false,
                                  "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE",
                                  null,
                                  false,
                                  null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP",
                                  new LinkLabelLinkClickedEventHandler(helpLink_Click),
                                  true,
                                  null);
        }
    }
}
