/*
 * Restores a backup file chosen by the user under the name of an existing database, then upgrades
 * the restored schema where that is possible. Restore is enabled only while a path is typed. On
 * click, the backup is opened on the UI thread into MidaNiaBackup and its schema major version is
 * checked. A progress page is then handed RestoreTsDb as its work and RestoreTsDbComplete as its
 * completion callback. The work replaces TsDb with the restored database, and the completion
 * handler passes that database to the admin page.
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
    /// Replaces an existing database with the contents of a backup file, then upgrades its schema
    /// if it can be.
    /// </summary>
    public class RestoreTsBackupPage : Page
    {
        private MidaNiaDb TsDb;

        /// <summary>
        /// Opened on the UI thread when Restore is pressed, read by the worker.
        /// </summary>
        private TsBackup MidaNiaBackup;

        public RestoreTsBackupPage(DbServer activeDbServer, MidaNiaDb midaNiaDb) : base(activeDbServer)
        {
            InitializeComponent();
            TsDb = midaNiaDb;

            PageEnter += new PageEventHandler(RestoreTsBackupPage_PageEnter);
            Text = Properties.Resources.TSAUI_RESTORE_TS_DB_TITLE;
            serverLabel.Text = CurDbServer.ServerSpec;
            dbNameLabel.Text = TsDb.Name;
            browseBackupButton.Click += new EventHandler(browseBackupButton_Click);
            restoreButton.Click += new EventHandler(restoreButton_Click);
            backupFileTextBox.TextChanged += new EventHandler(backupFileTextBox_TextChanged);
            // Starts disabled because the path box starts empty.
            restoreButton.Enabled = false;
        }

        private void RestoreTsBackupPage_PageEnter(object sender, PageEventArgs eventArgs)
        {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", tsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_RESTORE_TS_DB_TITLE", null, false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", activeTsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", helpLink_Click, true, null);
        }

        private void backupFileTextBox_TextChanged(object sender, EventArgs eventArgs)
        {
            // Only emptiness is tested here. Whether the file exists or holds a usable backup is
            // found out only when TsBackup is constructed on Restore.
            restoreButton.Enabled = backupFileTextBox.TextLength > 0;
        }

        private void browseBackupButton_Click(object sender, EventArgs eventArgs)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Properties.Resources.TSAUI_TDB_TS_BACKUP_FILE_FILTER;
            // RestoreDirectory puts the process's current directory back once the dialog closes.
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A cancelled dialog leaves the box unchanged. Setting Text raises TextChanged,
                // which enables Restore.
                backupFileTextBox.Text = openFileDialog.FileName;
            }
        }

        private void restoreButton_Click(object sender, EventArgs eventArgs)
        {
            try
            {
                // Opening the backup here, before any page change, lets an unreadable or invalid
                // file be reported straight away while this page is still shown.
                MidaNiaBackup = new TsBackup(backupFileTextBox.Text, CurDbServer);
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_INVALID_TS_BACKUP, backupFileTextBox.Text, exc.Message),
                                Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Returning keeps the user on this page with the path intact, so it can be
                // corrected.
                return;
            }

            // The same schema limit as a new database made from a backup.
            if (MidaNiaBackup.SchemaMajorVer <= 47)
            {
                // For example, a backup at major version 47 goes on to the progress page, while
                // one at 48 gets the incompatible message and nothing is restored.
                Go(new RestoreTsBackupProgressPage(new DoWorkEventHandler(RestoreTsDb),
                                                   new RunWorkerCompletedEventHandler(RestoreTsDbComplete),
                                                   CurDbServer));
            }
            else
            {
                MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_INCOMPATIBLE_TS_BACKUP, backupFileTextBox.Text),
                                Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void RestoreTsDb(object sender, DoWorkEventArgs eventArgs)
        {
            lock (CurDbServer)
            {
                // The lock is held across both the restore and the upgrade. Other code that locks
                // the same server object therefore waits until both have finished.
                MidaNiaDb restoredDb = MidaNiaBackup.Restore(TsDb.Name, CurDbServer);
                if (restoredDb.UpgradableSchema)
                {
                    restoredDb.UpgradeSchemaToLatest();
                }
                // TsDb is switched only after the upgrade step. An exception from Restore or from
                // the upgrade leaves the old object in place and reaches the completion handler as
                // eventArgs.Error.
                TsDb = restoredDb;
            }
        }

        private void RestoreTsDbComplete(object sender, RunWorkerCompletedEventArgs eventArgs)
        {
            lock (CurDbServer)
            {
                if (eventArgs.Error != null)
                {
                    MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_RESTORE_TS_ERROR, backupFileTextBox.Text, eventArgs.Error.Message),
                                    Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Go(this) brings this same page instance back, so the chosen path is still in
                    // the box for another attempt.
                    Go(this);
                }
                else
                {
                    // TsDb here is the restored database assigned by RestoreTsDb, not the one the
                    // page was opened with.
                    Go(new AdminExistingTsHomePage(CurDbServer, TsDb));
                }
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Go(new AdminExistingTsHomePage(CurDbServer, TsDb));
        }

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.label1 = new Label();
            this.serverLabel = new Label();
            this.label2 = new Label();
            this.dbNameLabel = new Label();
            this.label3 = new Label();
            this.backupFileTextBox = new TextBox();
            this.browseBackupButton = new Button();
            this.restoreButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.titleLabel.ForeColor = Color.FromArgb(19, 112, 171);
            this.titleLabel.Location = new Point(20, 20);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = Properties.Resources.TSAUI_RESTORE_TS_DB_TITLE;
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
            this.label3.Location = new Point(20, 130);
            this.label3.Name = "label3";
            this.label3.Text = "Backup file:";
            this.backupFileTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.backupFileTextBox.Location = new Point(160, 127);
            this.backupFileTextBox.Name = "backupFileTextBox";
            this.backupFileTextBox.Size = new Size(250, 20);
            this.browseBackupButton.Location = new Point(416, 125);
            this.browseBackupButton.Name = "browseBackupButton";
            this.browseBackupButton.Size = new Size(75, 23);
            this.browseBackupButton.Text = "Browse...";
            this.restoreButton.Location = new Point(254, 175);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new Size(75, 23);
            this.restoreButton.Text = "Restore";
            this.cancelButton.Location = new Point(335, 175);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.restoreButton);
            this.Controls.Add(this.browseBackupButton);
            this.Controls.Add(this.backupFileTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dbNameLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titleLabel);
            this.Name = "RestoreTsBackupPage";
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
        private TextBox backupFileTextBox;
        private Button browseBackupButton;
        private Button restoreButton;
        private Button cancelButton;
    }
}
