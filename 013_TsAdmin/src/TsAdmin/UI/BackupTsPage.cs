/*
 * Lets the user pick a file path and back up one database on the current server through a progress
 * page. When Backup is clicked, the path is copied into backupDestPath, and the progress page is
 * given BackupTsDb as its work handler and BackupTsDbComplete as its completion handler. Both
 * handlers lock CurDbServer. On failure the page shows a message and goes back to itself; on
 * success it goes to the home page for the backed-up database.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using MidaNia;
using MidaNia.Data;
using Microsoft.Samples.Windows.Forms.Navigation;

namespace TsAdmin.UI
{
    public partial class BackupTsPage : Page
    {

        public BackupTsPage(DbServer activeDbServer, MidaNiaDb midaNiaDb)
            : base(activeDbServer)
        {
            InitializeComponent();

            // The same four navigation entries are registered on each entry to the page. The
            // backup entry is nested under the databases entry, disabled and with no handler.
            PageEnter += new PageEventHandler(BackupTsPage_PageEnter);
            this.Text = Properties.Resources.TSAUI_BACKUP_TS_DB_TITLE;
            TsDb = midaNiaDb;
            serverLabel.Text = CurDbServer.ServerSpec;
            dbNameLabel.Text = TsDb.Name;
            browseBackupDestButton.Click += new EventHandler(browseBackupDestButton_Click);
            backupButton.Click += new EventHandler(backupButton_Click);
            // Backup stays off until the destination box holds text, and the TextChanged handler
            // keeps it that way.
            backupButton.Enabled = false;
            backupDestTextBox.TextChanged += new EventHandler(backupDestTextBox_TextChanged);
        }

        private void BackupTsPage_PageEnter(object sender, PageEventArgs eventArgs)
        {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", tsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_BACKUP_TS_DB_TITLE", null, false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", activeTsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", helpLink_Click, true, null);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Go(new TsDbHomePage(CurDbServer));
        }

        private void backupDestTextBox_TextChanged(object sender, EventArgs eventArgs)
        {
            // Any text enables the button, even spaces only; the path is not checked here.
            if (backupDestTextBox.TextLength > 0)
            {
                backupButton.Enabled = true;
            }
            else
            {
                backupButton.Enabled = false;
            }
        }

        private void backupButton_Click(object sender, EventArgs eventArgs)
        {
            try
            {
                // The path is stored in a field because BackupTsDb receives only the sender and
                // DoWorkEventArgs, so it reads the path from here.
                backupDestPath = backupDestTextBox.Text;

                BackupTsProgressPage page = new BackupTsProgressPage(new DoWorkEventHandler(BackupTsDb),
                                                                     new RunWorkerCompletedEventHandler(BackupTsDbComplete),
                                                                     CurDbServer);
                this.Go(page);
            }
            catch (DataException e)
            {
                MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_BACKUP_TS_ERROR, TsDb.Name, e.Message), Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void browseBackupDestButton_Click(object sender, EventArgs eventArgs)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = Properties.Resources.TSAUI_TDB_TS_BACKUP_FILE_FILTER;
            saveFileDialog.RestoreDirectory = true;
            // Suggests the database name with a .tdb extension. Accepting the dialog sets the text
            // box, which enables Backup through TextChanged.
            saveFileDialog.FileName = TsDb.Name + ".tdb";

            DialogResult dialogResult = saveFileDialog.ShowDialog(this);
            if (DialogResult.OK == dialogResult)
            {
                backupDestTextBox.Text = saveFileDialog.FileName;
            }
        }


        private void BackupTsDb(Object sender, DoWorkEventArgs eventArgs)
        {
            // Locking the server object keeps the backup from running at the same time as the
            // completion handler or any other code that locks the same object.
            lock (CurDbServer)
            {
                TsDb.Backup(backupDestPath);
            }
        }

        private void BackupTsDbComplete(object sender, RunWorkerCompletedEventArgs eventArgs)
        {
            Exception error;

            lock (CurDbServer)
            {
                if (eventArgs.Error != null)
                {
                    error = eventArgs.Error;
                    MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_BACKUP_TS_ERROR, TsDb.Name, error.Message), Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Going to this same page leaves the user on the backup form to try again.
                    this.Go(this);

                }
                else
                {
                    this.Go(new AdminExistingTsHomePage(CurDbServer, TsDb));
                }
            }
        }

        MidaNiaDb TsDb;

        private string backupDestPath = "";
    }
}
