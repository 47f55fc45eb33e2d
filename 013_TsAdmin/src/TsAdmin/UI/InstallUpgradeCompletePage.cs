/*
 * Final page of an install or upgrade. It shows the chosen server, and for a server upgrade it
 * checks the active TS database. The change-active link and the invalid-database warning are
 * hidden only when that database exists on its server and is on the current major schema. For any
 * other install type both are hidden straight away. Any failure during the check is swallowed and
 * leaves them visible. Close exits the application.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Samples.Windows.Forms.Navigation;
using MidaNia.Data;

namespace TsAdmin.UI
{
	public partial class InstallUpgradeCompletePage : Page
    {
        public InstallUpgradeCompletePage (DbServer activeDbServer, InstallUpgradeMethod installUpgradeType) :
                                           base (activeDbServer)
        {
            InitializeComponent();
            this.Text = Properties.Resources.TSAUI_INSTALL_UPGRADE_TITLE;

            PageEnter += new PageEventHandler(InstallUpgradeCompletePage_PageEnter);

            // CurDbServer is set by the Page base constructor from activeDbServer, which has
            // already run at this point.
            dbServerLabel.Text = CurDbServer.ServerSpec;

            // Any exception in the check is caught and ignored, so the link and warning stay in
            // whatever visibility they had reached.
            try
            {
                if (installUpgradeType == InstallUpgradeMethod.ServerUpgrade)
                {
                    SqlDatabaseSpec activeTsDbSpec = TsManager.GetActiveTsDbSpec();

				    // A blank machine or instance name skips the check, leaving the link and
				    // warning visible.
				    if (!String.IsNullOrEmpty(activeTsDbSpec.MachineName) &&
					    !String.IsNullOrEmpty(activeTsDbSpec.InstanceName))
				    {
					    DbServer activeTsServer = new DbServer (activeTsDbSpec.MachineName,
						    activeTsDbSpec.InstanceName);

					    if (activeTsServer.DbExists(activeTsDbSpec.DatabaseName))
					    {
						    List<MidaNiaDb> databases = activeTsServer.GetTsDatabases();

						    foreach (MidaNiaDb db in databases)
						    {
							    // Names are compared case-insensitively by lowercasing both sides;
							    // a match that is not on the current major schema keeps the
							    // warning.
							    if (db.Name.ToLower() == activeTsDbSpec.DatabaseName.ToLower() &&
								     db.CurrentMajorSchema)
							    {
								     changeActiveTsLink.Visible = false;
								     activeTsInvalidLabel.Visible = false;
							    }
						    }
					    }
				    }
                }
                else
                {
				    changeActiveTsLink.Visible = false;
				    activeTsInvalidLabel.Visible = false;
                }
            }
            catch (Exception)
            {
            }

            changeActiveTsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(changeActiveTsLink_Click);
            closeButton.Click += new EventHandler(closeButton_Click);
        }

        void InstallUpgradeCompletePage_PageEnter (Object sender, PageEventArgs eventArgs)
        {
            // Nav pane entries are added each time the page is entered, not once in the
            // constructor.
            Frame.AddNavPaneLink("TSAUI_INSTALL_UPGRADE_TITLE",
                                  new LinkLabelLinkClickedEventHandler(tsDbLink_Click),
                                  false,
                                  null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP",
                                  new LinkLabelLinkClickedEventHandler(helpLink_Click),
                                  true,
                                  null);
        }

        void changeActiveTsLink_Click (Object sender, LinkLabelLinkClickedEventArgs eventArgs)
        {
            // Navigates to the change-active page with the current server and false as its second
            // argument.
            Go (new ChangeActiveTsDbPage (CurDbServer, false));
        }

        void closeButton_Click (Object sender, EventArgs eventArgs)
        {
            // Exits the whole application rather than navigating back.
            Application.Exit();
        }
    }
}
