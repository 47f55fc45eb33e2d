/*
 * A start page for upgrading the TS databases on one server. It loads the upgradable databases
 * when it is constructed and refuses to open if there are none. When the upgrade link is clicked,
 * it walks that list one database at a time. Each InstallUpgradeTsPage receives
 * PromptUpgradeNextDb as its completion callback, so finishing one database opens the page for the
 * next. After the last database, the complete page is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Samples.Windows.Forms.Navigation;
using TsAdmin.Properties;
using MidaNia.Data;

namespace TsAdmin.UI
    {
    public partial class InstallUpgradeHomePage : Page
        {
        List<MidaNiaDb> UpgradeTsDbs;
        InstallUpgradeMethod InstallUpgradeType;

        /// <summary>
        /// Starts at -1 so that the first increment in PromptUpgradeNextDb selects index 0.
        /// </summary>
        int CurTsDbNum = -1;

        public InstallUpgradeHomePage(DbServer activeDbServer,
            InstallUpgradeMethod installUpgradeType) : base(activeDbServer)
            {
            InitializeComponent();

            UpgradeTsDbs = CurDbServer.GetUpgradableTsDatabases();
            InstallUpgradeType = installUpgradeType;

            // With an empty list, the first click would go straight to the complete page; the
            // constructor throws instead.
            if (UpgradeTsDbs.Count == 0)
                throw new UiException("Cannot launch Install upgrade page when no databases for upgrade exist.");

            Text = Resources.TSAUI_INSTALL_UPGRADE_TITLE;

            PageEnter +=
                new PageEventHandler(
                    InstallUpgradeHomePage_PageEnter);

            dbServerLabel.Text = CurDbServer.ServerSpec;

            upgradeLink.LinkClicked += new LinkLabelLinkClickedEventHandler(upgradeLink_Click);
            }

        void InstallUpgradeHomePage_PageEnter(object sender,
            PageEventArgs eventArgs)
            {
            Frame.AddNavPaneLink(
                "TSAUI_INSTALL_UPGRADE_TITLE",
                tsDbLink_Click, false, null);

            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", helpLink_Click, true, null);
            }

        void upgradeLink_Click(object sender, LinkLabelLinkClickedEventArgs eventArgs)
            {
            PromptUpgradeNextDb();
            }

        void PromptUpgradeNextDb()
            {
            // Example with two databases: the click sets 0 and opens the first page. Its
            // completion sets 1 for the second. The next completion sets 2, which fails the check
            // and opens the complete page.
            CurTsDbNum++;
            if (CurTsDbNum < UpgradeTsDbs.Count)
                {
                InstallDbUpgradedEventHandler onComplete = new InstallDbUpgradedEventHandler(PromptUpgradeNextDb);
                Go(new InstallUpgradeTsPage(CurDbServer, UpgradeTsDbs[CurTsDbNum], onComplete, InstallUpgradeType));
                return;
                }
            Go(new InstallUpgradeCompletePage(CurDbServer, InstallUpgradeType));
            }
        }
    }
