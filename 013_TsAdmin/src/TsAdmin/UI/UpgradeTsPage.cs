/*
 * Shows a database's server, name and schema version. On Upgrade, it runs the upgrade to the
 * latest schema as the work of a progress page, while holding a lock on the server object. The
 * completion handler either reports the error and returns to this page or calls the virtual
 * GoNextPage. Derived pages change the flow through the protected virtual members: the nav pane
 * links, the next page and Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Samples.Windows.Forms.Navigation;

using MidaNia.Data;

namespace TsAdmin.UI
{
    /// <summary>
    /// Upgrades a database on an older schema to the latest one. The install flow derives from it
    /// and changes where it goes next.
    /// </summary>
    public class UpgradeTsPage : Page
    {
        protected MidaNiaDb TsDb;

        public UpgradeTsPage(DbServer activeDbServer, MidaNiaDb midaNiaDb) : base(activeDbServer)
        {
            InitializeComponent();
            TsDb = midaNiaDb;

            // Bound to the virtual handler, so a derived page's override is the one called.
            PageEnter += new PageEventHandler(UpgradeTsPage_PageEnter);
            Text = Properties.Resources.TSAUI_UPGRADE_TS_TITLE;
            serverLabel.Text = CurDbServer.ServerSpec;
            dbNameLabel.Text = TsDb.Name;
            // For example, major version 3 with minor version 12 shows as "3.12".
            schemaLabel.Text = TsDb.SchemaMajorVer + "." + TsDb.SchemaMinorVer;
            upgradeButton.Click += new EventHandler(upgradeButton_Click);
        }

        protected virtual void UpgradeTsPage_PageEnter(object sender, PageEventArgs eventArgs)
        {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", tsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_UPGRADE_TS_TITLE", null, false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", activeTsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", helpLink_Click, true, null);
        }

        /// <summary>
        /// Where the page goes once the upgrade has succeeded.
        /// </summary>
        protected virtual void GoNextPage()
        {
            Go(new AdminExistingTsHomePage(CurDbServer, TsDb));
        }

        protected virtual void cancelButton_Click(object sender, EventArgs eventArgs)
        {
            // In this class, Cancel goes to the same page as a successful upgrade. Overriding
            // GoNextPage does not change Cancel, so a derived page must override each one
            // separately.
            Go(new AdminExistingTsHomePage(CurDbServer, TsDb));
        }

        private void upgradeButton_Click(object sender, EventArgs eventArgs)
        {
            Go(new UpgradeTsProgressPage(new DoWorkEventHandler(UpgradeTsDb),
                                         new RunWorkerCompletedEventHandler(UpgradeTsDbComplete),
                                         CurDbServer));
        }

        private void UpgradeTsDb(object sender, DoWorkEventArgs eventArgs)
        {
            lock (CurDbServer)
            {
                // The lock keeps the upgrade from overlapping other work that locks the same
                // server object, as the rename and restore pages do.
                TsDb.UpgradeSchemaToLatest();
            }
        }

        /// <summary>
        /// On failure the message is shown and this page comes back; on success the next page.
        /// </summary>
        private void UpgradeTsDbComplete(object sender, RunWorkerCompletedEventArgs eventArgs)
        {
            if (eventArgs.Error != null)
            {
                MessageBox.Show(this, Properties.Resources.TSAUI_TS_DB_UPGRADE_ERROR + Environment.NewLine + eventArgs.Error.Message,
                                Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Go(this) shows this page again. The schema label still shows the version read in
                // the constructor.
                Go(this);
            }
            else
            {
                GoNextPage();
            }
        }

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.label1 = new Label();
            this.serverLabel = new Label();
            this.label2 = new Label();
            this.dbNameLabel = new Label();
            this.label3 = new Label();
            this.schemaLabel = new Label();
            this.upgradeButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.titleLabel.ForeColor = Color.FromArgb(19, 112, 171);
            this.titleLabel.Location = new Point(20, 20);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = Properties.Resources.TSAUI_UPGRADE_TS_TITLE;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 70);
            this.label1.Name = "label1";
            this.label1.Text = "Database server:";
            this.serverLabel.AutoSize = true;
            this.serverLabel.Location = new Point(160, 70);
            this.serverLabel.Name = "serverLabel";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 95);
            this.label2.Name = "label2";
            this.label2.Text = "Database name:";
            this.dbNameLabel.AutoSize = true;
            this.dbNameLabel.Location = new Point(160, 95);
            this.dbNameLabel.Name = "dbNameLabel";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 120);
            this.label3.Name = "label3";
            this.label3.Text = "Schema version:";
            this.schemaLabel.AutoSize = true;
            this.schemaLabel.Location = new Point(160, 120);
            this.schemaLabel.Name = "schemaLabel";
            this.upgradeButton.Location = new Point(254, 165);
            this.upgradeButton.Name = "upgradeButton";
            this.upgradeButton.Size = new Size(75, 23);
            this.upgradeButton.Text = "Upgrade";
            this.cancelButton.Location = new Point(335, 165);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.upgradeButton);
            this.Controls.Add(this.schemaLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dbNameLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titleLabel);
            this.Name = "UpgradeTsPage";
            this.Size = new Size(560, 480);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label titleLabel;
        private Label label1;
        private Label serverLabel;
        private Label label2;
        private Label dbNameLabel;
        private Label label3;
        private Label schemaLabel;
        private Button upgradeButton;
        /// <summary>
        /// Protected, unlike the other controls, so that derived pages can reach the Cancel button.
        /// </summary>
        protected Button cancelButton;
    }
}
