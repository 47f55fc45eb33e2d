/*
 * Adapts the upgrade page for use inside the install flow. Finishing the upgrade and pressing
 * cancel, which is relabeled as skip, both call the callback given to the constructor, so the
 * caller decides what happens next. The nav pane links back to the install home page, which
 * reopens with the same install type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Samples.Windows.Forms.Navigation;
using MidaNia.Data;

namespace TsAdmin.UI
{
    // Describes the two methods that an install or upgrade uses for requesting stop (of upgrade)
    public delegate void InstallDbUpgradedEventHandler ();

    public class InstallUpgradeTsPage : UpgradeTsPage
    {
        /// <summary>
        /// Called from both GoNextPage and cancel; passing null makes either step throw
        /// NullReferenceException.
        /// </summary>
        InstallDbUpgradedEventHandler DbUpgradeComplete;
        InstallUpgradeMethod InstallUpgradeType;
        private System.ComponentModel.IContainer components = null;

        public InstallUpgradeTsPage (DbServer activeDbServer,
                                     MidaNiaDb midaNiaDb,
                                     InstallDbUpgradedEventHandler dbUpgradeComplete,
                                    InstallUpgradeMethod installUpgradeType) :
                                    base (activeDbServer, midaNiaDb)
        {
            InitializeComponent();

            // Relabels the base page's cancel button after InitializeComponent has built the
            // layout.
            cancelButton.Text = Properties.Resources.TSAUI_UPGRADE_PAGE_CANCEL_BTN_SKIP_REPLACEMENT_TEXT;

            DbUpgradeComplete = dbUpgradeComplete;
            
            InstallUpgradeType = installUpgradeType;
        }

        /// <summary>
        /// Replaces the base page's nav pane entries. The upgrade entry has no click handler and is
        /// given the install title key as its fourth argument.
        /// </summary>
        protected override void UpgradeTsPage_PageEnter (Object sender, PageEventArgs eventArgs)
        {
            Frame.AddNavPaneLink("TSAUI_INSTALL_UPGRADE_TITLE",
                                  new LinkLabelLinkClickedEventHandler(tsInstallLink_Click),
                                  true,
                                  null);
            Frame.AddNavPaneLink("TSAUI_UPGRADE_TS_TITLE",
                                  null,
                                  false,
                                  "TSAUI_INSTALL_UPGRADE_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP",
                                  new LinkLabelLinkClickedEventHandler(helpLink_Click),
                                  true,
                                  null);
        }

        /// <summary>
        /// Does no navigation of its own; control passes entirely to the caller's callback.
        /// </summary>
        protected override void GoNextPage ()
        {
            DbUpgradeComplete();
        }

        protected override void cancelButton_Click (Object sender, EventArgs eventArgs)
        {
            DbUpgradeComplete();
        }

        protected void tsInstallLink_Click (Object sender, LinkLabelLinkClickedEventArgs eventArgs)
        {
            // Passes the stored install type so the home page reopens in the same mode.
            Go (new InstallUpgradeHomePage (CurDbServer, InstallUpgradeType));
        }

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent ()
        {
            this.SuspendLayout();
            this.Name = "InstallUpgradeTsPage";
            this.ResumeLayout(false);
        }
    }
}
