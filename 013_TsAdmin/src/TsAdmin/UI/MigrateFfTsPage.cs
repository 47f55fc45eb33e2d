/*
 * Lets the user pick a file-based TS database, choose a name, and migrate its contents into a new
 * TS database on the current server. Picking a file builds an MdbMidaNia, rejects schemas below
 * 65, lists the files it refers to and proposes a valid name. Clicking migrate checks the name,
 * records it under a lock, and hands MigrateMdb and MigrateComplete to a progress page that runs
 * the work in the background. Progress messages pass from the worker through Invoke to the UI
 * thread, which updates the progress page's status text.
 */
using Microsoft.Samples.Windows.Forms.Navigation;
using System.IO;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MidaNia.Data;

namespace TsAdmin.UI
{
    public partial class MigrateFfTsPage : Page
    {
        /// <summary>
        /// The selected source. It is null until a file with schema 65 or above has been opened,
        /// and the instance also serves as the lock object shared by the click handler and the
        /// worker.
        /// </summary>
        private MidaNia.Data.MdbMidaNia ffMidaNia = null;
        private MigrateFfTsProgressPage ProgressPage;

        /// <summary>
        /// Written on the UI thread in the migrate click handler and read by the background
        /// migration worker, both under a lock on ffMidaNia.
        /// </summary>
        private string NewDbName = "";
        /// <summary>
        /// Raised only through Invoke, so its handler MigrateProgress runs on the UI thread and can
        /// touch the progress page.
        /// </summary>
        private event DataProgressEventHandler ProgressEvent;

        public MigrateFfTsPage(DbServer activeDbServer) : base(activeDbServer)
        {
            InitializeComponent();
            System.Resources.ResourceManager resources =
              new System.Resources.ResourceManager(
              "TsAdmin.Properties.Resources",
              System.Reflection.Assembly.GetExecutingAssembly()
            );

            this.Text = Properties.Resources.TSAUI_MIGRATE_MDB_TS_TITLE;
            this.PageEnter +=
              new PageEventHandler(MigrateFfTsPage_PageEnter);
            this.selectFfDbLink.LinkClicked +=
              new LinkLabelLinkClickedEventHandler(
              this.selectFfDbLink_Click);
            this.dbNameTextBox.TextChanged +=
              new EventHandler(this.dbNameTextBox_TextChanged);
            this.migrateButton.Click += new EventHandler(this.
              migrateButton_Click);
            // Stays disabled until dbNameTextBox_TextChanged sees both a loaded source and a
            // non-empty name.
            this.migrateButton.Enabled = false;
        }

        private void MigrateFfTsPage_PageEnter(object sender,
          PageEventArgs eventArgs)
        {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE",
              new LinkLabelLinkClickedEventHandler(this.tsDbLink_Click),
              true, null);
            Frame.AddNavPaneLink("TSAUI_MIGRATE_MDB_TS_TITLE", null, false,
              "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE",
              new LinkLabelLinkClickedEventHandler(
              this.activeTsDbLink_Click), true, null);

            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP",
              new LinkLabelLinkClickedEventHandler(
              this.helpLink_Click), true, null);

            // Built on each page entry: one 32-by-48 image at index 0, which both list items use.
            ImageList smallImages = new ImageList();
            smallImages.ImageSize = new Size(32, 48);
            smallImages.ColorDepth = ColorDepth.Depth32Bit;
            smallImages.Images.Add(
              Properties.Resources.TSAR_IMG_Database_padded_32_n_p);
            ffDbList.SmallImageList = smallImages;
            ffDbList.HeaderStyle = System.Windows.Forms.
              ColumnHeaderStyle.None;
            ColumnHeader columnOne = new ColumnHeader();
            // The single column, which has no header, spans the list width minus a vertical
            // scrollbar, so its text still fits when a scrollbar appears.
            columnOne.Width = ffDbList.ClientSize.Width -
              SystemInformation.VerticalScrollBarWidth;
            ffDbList.Columns.Add(columnOne);
        }

        private void selectFfDbLink_Click(object sender,
          LinkLabelLinkClickedEventArgs eventArgs)
        {
            OpenFileDialog selectFfDbFileDlg = new OpenFileDialog();
            DialogResult result;

            try
            {
                selectFfDbFileDlg.Filter =
                  Properties.Resources.TSAUI_MDB_TS_FILE_FILTER;
                selectFfDbFileDlg.RestoreDirectory = true;
                result = selectFfDbFileDlg.ShowDialog(this);

                if (DialogResult.OK == result)
                {
                    // If opening the file throws, this assignment does not take place and one of
                    // the catch blocks below reports the error.
                    ffMidaNia = new MdbMidaNia(selectFfDbFileDlg.
                      FileName);

                    // Files below schema 65 are rejected here and ffMidaNia is reset to null, so
                    // migration can never start from them.
                    if (ffMidaNia.TsSchemaVersion >= 65)
                    {
                        // The list is cleared so it shows only the latest selection. That is the
                        // main file, plus a second entry when TsJbiMdbFile is not null.
                        ffDbList.Items.Clear();

                        ListViewItem item1 = new
                          ListViewItem(ffMidaNia.TsMdbFile);
                        item1.SubItems.Add(ffMidaNia.TsJbiMdbFile);
                        item1.ImageIndex = 0;
                        ffDbList.Items.Add(item1);

                        ListViewItem item2;
                        if (ffMidaNia.TsJbiMdbFile != null)
                        {
                            item2 = new ListViewItem(ffMidaNia.
                              TsJbiMdbFile);
                            item2.SubItems.Add(ffMidaNia.TsJbiMdbFile);
                            item2.ImageIndex = 0;
                            ffDbList.Items.Add(item2);
                        }

                        // Generate a default TS DB name which is the TS
                        // filename minus the extension.
                        string tsDbName = Path.GetFileNameWithoutExtension(
                              ffMidaNia.TsMdbFile);

                        // For example, a file named X.mdb proposes X. If the server rejects X as a
                        // new name, ConvertValidDbName rewrites it before it is shown.
                        if (false == CurDbServer.ValidNewDbName(tsDbName))
                        {
                            // Remove invalid characters
                            tsDbName = CurDbServer.ConvertValidDbName(
                              tsDbName);
                        }

                        // Setting Text raises TextChanged, which enables the migrate button
                        // because ffMidaNia is now set.
                        dbNameTextBox.Text = tsDbName;
                    }
                    else
                    {
                        MessageBox.Show(this, String.Format(
                          Properties.Resources.TSAUI_TS_MDB_PRE_65_NO_MIGRATE,
                          selectFfDbFileDlg.FileName),
                          Properties.Resources.TSAUI_APPLICATION_TITLE,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Exclamation);
                        ffMidaNia = null;
                    }
                }
            }
            catch (FileNotFoundException fnfe)
            {
                MessageBox.Show(this, String.Format(
                  Properties.Resources.TSAUI_OPEN_FILE_ERROR, fnfe.
                  FileName), Properties.Resources.TSAUI_APPLICATION_TITLE,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Exclamation);
            }
            catch (Exception)
            {
                MessageBox.Show(this, String.Format(
                  Properties.Resources.TSAUI_INVALID_TS_MDB,
                  selectFfDbFileDlg.FileName),
                  Properties.Resources.TSAUI_APPLICATION_TITLE,
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void dbNameTextBox_TextChanged(object sender,
          EventArgs eventArgs)
        {
            // Both conditions are needed: a name is useless without a loaded source, and a source
            // cannot migrate without a non-empty name.
            if (ffMidaNia != null && dbNameTextBox.TextLength > 0)
            {
                migrateButton.Enabled = true;
            }
            else
            {
                migrateButton.Enabled = false;
            }
        }

        // Migrate the MDB contents to a new MSDB TS DB
        private void migrateButton_Click(object sender, EventArgs e)
        {
            MdbMidaNia localFfTs;

            try
            {
                // The name is checked first for an existing database and then for validity on the
                // server. Either failure shows a message and leaves the page as it is.
                if (CurDbServer.DbExists(dbNameTextBox.Text))
                {
                    MessageBox.Show(this, String.Format(
                      Properties.Resources.TSAUI_CREATE_DB_ALREADY_EXISTS,
                      dbNameTextBox.Text),
                      Properties.Resources.TSAUI_APPLICATION_TITLE,
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (false == CurDbServer.ValidNewDbName(
                  dbNameTextBox.Text))
                {
                    MessageBox.Show(this, String.Format(
                      Properties.Resources.TSAUI_INVALID_DB_NAME,
                      dbNameTextBox.Text),
                      Properties.Resources.TSAUI_APPLICATION_TITLE,
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The lock object is the current source instance, the same one MigrateMdb locks
                // when it reads NewDbName.
                lock (localFfTs = this.ffMidaNia)
                {
                    this.NewDbName = dbNameTextBox.Text;
                }

                // The progress page receives MigrateMdb as the work to run and MigrateComplete as
                // the callback for when it ends. MigrateProgress is subscribed so that status
                // messages raised during the work have a handler.
                this.ProgressPage =
                  new MigrateFfTsProgressPage(this.MigrateMdb,
                  this.MigrateComplete, this.CurDbServer);
                this.ProgressEvent += this.MigrateProgress;
                this.Go(this.ProgressPage);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, String.Format(
                  Properties.Resources.TSAUI_MIGRATE_MDB_TS_DB_ERROR,
                  dbNameTextBox.Text, ex.Message),
                  Properties.Resources.TSAUI_APPLICATION_TITLE,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Runs as the background work of the progress page and catches no exceptions. With a
        /// BackgroundWorker, any exception thrown here arrives in MigrateComplete as
        /// eventArgs.Error.
        /// </summary>
        private void MigrateMdb(object sender, DoWorkEventArgs eventArgs)
        {
            string msdbTsName = "";
            MdbMidaNia ffTs;
            MidaNiaDb newTS = null;

            // Extract the members being used inside a critical section
            lock (ffTs = this.ffMidaNia)
            {
                msdbTsName = this.NewDbName;
                ffTs = this.ffMidaNia;
            }

            // Create a new TS DB using information extracted from the old TS
            this.Invoke(this.ProgressEvent, this, new DataProgressEventArgs(
              Properties.Resources.TSAUI_PM_MIG_CREATING_DB));
            // The target database is created before MigrateFfTs is called with its name.
            // DataProgress forwards each progress message to the UI thread.
            newTS = this.CurDbServer.CreateTsDb(msdbTsName, 13, 0);

            this.CurDbServer.MigrateFfTs(ffTs, msdbTsName,
              this.DataProgress);

            // If the database schema is old, upgrade it
            if (newTS.UpgradableSchema)
            {
                // After migration, the new database is brought to the latest schema when it was
                // created at an upgradable one.
                newTS.UpgradeSchemaToLatest();
            }
        }

        private void MigrateComplete(object sender,
          RunWorkerCompletedEventArgs eventArgs)
        {
            // On failure the error text is shown and Go(this) stays on this page, with ffMidaNia
            // and the name box still set. On success the page returns to the databases home page.
            if (eventArgs.Error != null)
            {
                Exception asyncEx = eventArgs.Error;

                MessageBox.Show(this, String.Format(
                  Properties.Resources.TSAUI_MIGRATE_MDB_TS_DB_ERROR,
                  dbNameTextBox.Text, asyncEx.Message),
                  Properties.Resources.TSAUI_APPLICATION_TITLE,
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                this.Go(this);
                return;
            }

            this.Go(new TsDbHomePage(this.CurDbServer));
        }

        private void DataProgress(object sender, DataProgressEventArgs
          eventArgs)
        {
            // Called from the migration on the worker thread. Invoke marshals the message to the
            // UI thread and blocks until MigrateProgress has run.
            this.Invoke(this.ProgressEvent, this, eventArgs);
        }

        private void MigrateProgress(object sender,
          DataProgressEventArgs eventArgs)
        {
            // Each new message replaces the previous status text, so only the latest one is shown.
            this.ProgressPage.StatusText = eventArgs.ProgressMessage;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Returns to the databases home page without migrating.
            this.Go(new TsDbHomePage(this.CurDbServer));
        }
    }
}
