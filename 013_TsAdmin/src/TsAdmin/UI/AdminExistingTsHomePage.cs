/*
 * Shows the administration page for one existing TS database on the current server, with links to
 * rename, delete, back up, restore, upgrade, merge, make active and import data. The constructor
 * decides which links are shown and enabled from the database's schema state and active status. It
 * also adds one import link per available translator, and each link carries its translator index
 * in Name. Each link handler navigates through Go to a page built from the same server and
 * database, and the import handler checks a license access code first. The nav pane links are
 * rebuilt on every PageEnter.
 */
using Microsoft.Samples.Windows.Forms.Navigation;
using System.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MidaNia.Data;

namespace TsAdmin.UI
{
    public partial class AdminExistingTsHomePage : Page
    {
        /// <summary>
        /// Created once per page. Its Translators list sets how many import links the constructor
        /// builds, and importXmlLink_Click indexes the same list.
        /// </summary>
        private MidaNia.Data.External.Translator.TranslatorMgr
          TranslatorMgr = new MidaNia.Data.External.Translator.TranslatorMgr();
        private MidaNiaDb TsDb;

        public AdminExistingTsHomePage(DbServer activeDbServer, MidaNiaDb midaNiaDb) : base(activeDbServer)
        {
            InitializeComponent();
            TsDb = midaNiaDb;

            this.Text = Properties.Resources.TSAUI_ADMIN_EXISTING_TS_DB_TITLE;

            this.serverLabel.Text = this.CurDbServer.ServerSpec;
            this.dbNameLabel.Text = this.TsDb.Name;

            this.PageEnter += new
              PageEventHandler(this.AdminExistingTsHomePage_PageEnter);
            this.renameLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.
              renameLink_Click);
            this.deleteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.
              deleteLink_Click);
            this.backupLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.
              backupLink_Click);
            this.restoreLink.LinkClicked += new
              LinkLabelLinkClickedEventHandler(this.
              restoreLink_Click);
            this.upgradeLink.LinkClicked += new
              LinkLabelLinkClickedEventHandler(
              this.upgradeLink_Click);
            this.importXmlLink.LinkClicked += new
              LinkLabelLinkClickedEventHandler(
              this.importXmlLink_Click);
            this.activeLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.
              activeLink_Click);

            // Activating is offered only when the database has the current major schema and is not
            // already the active one. Renaming is blocked for the active database.
            this.activeLink.Enabled = TsDb.CurrentMajorSchema &&
              false == TsDb.IsActiveMidania();
            this.renameLink.Enabled = false == (TsDb.IsActiveMidania());

            // Hidden by default. Only the final else branch below makes it visible again, and it
            // does so only when the schema is neither unsupported nor upgradable and at least one
            // translator exists.
            importXmlLink.Visible = false;

            // Check if Database Schema version is beyond range
            if (this.TsDb.UnsupportedSchema)
            {
                // An unsupported schema disables rename, backup, restore and import. Delete, merge
                // and activate keep the state they already had.
                this.tsDbUnsupportedLabel.Visible = true;

                this.renameLink.Enabled = false;
                this.backupLink.Enabled = false;
                this.restoreLink.Enabled = false;
                this.importXmlLink.Enabled = false;
            }
            else if (this.TsDb.UpgradableSchema)
            {
                // Check if Database Schema is still using an old schema
                this.tsDbOldSchemaLabel.Visible = true;

                // An upgradable schema shows the upgrade link and keeps import disabled.
                this.upgradeLink.Visible = true;
                this.importXmlLink.Enabled = false;
            }
            else
            {
                // Fill in the import possibilities
                if (TranslatorMgr.Translators.Count > 0)
                {
                    this.importXmlLink.Visible = true;

                    importXmlLink.Visible = true;
                    importXmlLink.Enabled = true;
                    importXmlLink.Text =
                      (string)(TranslatorMgr.Translators[0].GetResource(MidaNia.
                        Data.External.Translator.TranslatorResources.FILE_FILTER));
                    // Name holds the translator index as text, and importXmlLink_Click parses it
                    // back to pick the translator. The designer link takes index 0.
                    importXmlLink.Name = "0";

                    Point importXmlPoint = importXmlLink.Location;
                    // Each further translator gets its own link, placed lower by the link height
                    // plus 5 pixels. For example, with a height of 17 and three translators, the
                    // two extra links sit 22 and 44 pixels below the first.
                    for (int i = 1; i < TranslatorMgr.Translators.Count; i++)
                    {
                        importXmlPoint.Y += (importXmlLink.Height + 5);

                        Microsoft.Samples.Windows.Forms.Navigation.LinkLabel importLink =
                          new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
                        importLink.Visible = true;
                        importLink.Enabled = true;
                        importLink.Text =
                          (string)(TranslatorMgr.Translators[i].GetResource(MidaNia.Data.External.Translator.
                            TranslatorResources.FILE_FILTER));
                        importLink.Name = i.ToString();
                        importLink.Location = importXmlPoint;
                        importLink.AutoSize = true;
                        // All import links share one handler, and the sender's Name tells them
                        // apart.
                        importLink.LinkClicked += new
                          LinkLabelLinkClickedEventHandler(this.importXmlLink_Click);

                        this.Controls.Add(importLink);
                    }
                }
            }
        }

        private void AdminExistingTsHomePage_PageEnter(
          object sender, PageEventArgs eventArgs)
        {
            // Rebuilt on every page entry. The databases list link is a clickable parent, this
            // page's title is a non-clickable child beneath it, and the active database and help
            // links follow.
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE",
              new LinkLabelLinkClickedEventHandler(this.tsDbLink_Click),
              true, null);
            Frame.AddNavPaneLink("TSAUI_ADMIN_EXISTING_TS_DB_TITLE", null,
              false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE",
              new LinkLabelLinkClickedEventHandler(
              this.activeTsDbLink_Click), true, null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP",
              new LinkLabelLinkClickedEventHandler(
              this.helpLink_Click), true, null);
        }

        private void renameLink_Click(object sender,
          LinkLabelLinkClickedEventArgs eventArgs)
        {
            this.Go(new RenameTsDbPage(this.CurDbServer, this.TsDb));
        }

        private void deleteLink_Click(object sender,
          LinkLabelLinkClickedEventArgs eventArgs)
        {
            this.Go(new DeleteTsPage(this.CurDbServer, this.TsDb));
        }

        private void backupLink_Click(object sender,
          LinkLabelLinkClickedEventArgs eventArgs)
        {
            this.Go(new BackupTsPage(this.CurDbServer, this.TsDb));
        }

        private void restoreLink_Click(object sender,
          LinkLabelLinkClickedEventArgs eventArgs)
        {
            this.Go(new RestoreTsBackupPage(this.CurDbServer,
              this.TsDb));
        }

        private void upgradeLink_Click(object sender,
          LinkLabelLinkClickedEventArgs eventArgs)
        {
            this.Go(new UpgradeTsPage(this.CurDbServer, this.TsDb));
        }

        private void mergeLink_LinkClicked(object sender,
          LinkLabelLinkClickedEventArgs eventArgs)
        {
            this.Go(new MergeTsPage(this.CurDbServer, this.TsDb));
        }

        private void importXmlLink_Click(object sender,
          LinkLabelLinkClickedEventArgs eventArgs)
        {
            MidaNia.Cam.CamConfig
              config = new MidaNia.Cam.CamConfig();

            PlanitCls.License.Product
              product = PlanitCls.License.Product.
                TS_BASE;

            // The license product defaults to TS_BASE. It switches to SC_BASE only when the
            // configured product name equals the compared name, ignoring case.
            if (String.Compare(config.ProductName, "SurfCAM", true) == 0)
            {
                product = PlanitCls.License.Product.
                  SC_BASE;
            }
            // The connection is opened, one access code is queried, and the connection is closed
            // before any navigation, so the result is held in hasAccess. Without access the click
            // does nothing further.
            PlanitCls.License.OpenLicenseConnection("",
              PlanitCls.License.ShowError.
              ENABLE_UI_ELEMENTS,
              product,
              3,
              115);
            bool hasAccess = 
              PlanitCls.License.GetAccessCode(
              44);
            PlanitCls.License.CloseLicenseConnection();
            if (hasAccess)
            {
                // Works for the designer link and for the links built in the constructor, because
                // each carries its translator index in Name.
                System.Windows.Forms.LinkLabel importLink = (System.Windows.Forms.LinkLabel)sender;
                int index = Int16.Parse(importLink.Name);

                this.Go(new ImportDataPage(this.CurDbServer, this.TsDb,
                  this.TranslatorMgr.Translators[index]));
            }
        }

        private void activeLink_Click(object sender,
          LinkLabelLinkClickedEventArgs eventArgs)
        {
            // If setting the active database throws a DataException, a message is shown.
            // Navigation back to the databases home page happens either way.
            try
            {
                TsManager.SetActiveTsDb(TsDb.Server.MachineName,
                  TsDb.Server.InstanceName, TsDb.Name, TsManager.
                  GetActiveTsDbCredentials());
            }
            catch (MidaNia.Data.DataException e)
            {
                MessageBox.Show(this, String.Format(
                  Properties.Resources.TSAUI_INVALID_DATABASE_STRING,
                  e.Message),
                  Properties.Resources.TSAUI_APPLICATION_TITLE,
                  MessageBoxButtons.OK, MessageBoxIcon.
                  Exclamation);
            }

            this.Go(new TsDbHomePage(this.CurDbServer));
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Returns to the databases home page for the same server without changing anything.
            this.Go(new TsDbHomePage(this.CurDbServer));
        }
    }
}
