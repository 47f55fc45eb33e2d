/*
 * Lets the user pick a backup file, loads it into a TsBackup for the current server, and restores
 * it as a new database on a progress page. Browsing sets the MidaNiaBackup field and both text
 * boxes, and the TextChanged handlers use that field and the text lengths to decide which controls
 * are enabled. The create handler checks the name and the backup's schema version, then hands
 * CreateTsDb and CreateTsDbComplete to a progress page as background-worker handlers. Both
 * handlers lock CurDbServer, and the completion handler either reloads this page after an error or
 * returns to the home page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Samples.Windows.Forms.Navigation;

using MidaNia.Data;

namespace TsAdmin.UI {
    public class CreateTsFromBackupPage : Page {
        /// <summary>
        /// Backup loaded by the last successful browse; stays null until then, and a failed load
        /// keeps the previous value because the assignment never runs.
        /// </summary>
        private TsBackup MidaNiaBackup;

        public CreateTsFromBackupPage(DbServer activeDbServer) : base(activeDbServer) {
            InitializeComponent();

            // Runs on every entry to the page, so the nav links are rebuilt each time it is shown.
            PageEnter += new PageEventHandler(CreateTsFromBackupPage_PageEnter);

            Text = Properties.Resources.TSAUI_CREATE_TS_FROM_BACKUP_TITLE;

            // Set controls
            serverLabel.Text = CurDbServer.ServerSpec;

            browseBackupButton.Click += new EventHandler(browseBackupButton_Click);
            createButton.Click += new EventHandler(createButton_Click);
            dbNameTextBox.TextChanged += new EventHandler(dbNameTextBox_TextChanged);
            backupFileTextBox.TextChanged += new EventHandler(backupFileTextBox_TextChanged);

            // Enabled only once a backup is loaded and a name is typed; see
            // dbNameTextBox_TextChanged.
            createButton.Enabled = false;
        }

        private void CreateTsFromBackupPage_PageEnter(object sender, PageEventArgs eventArgs) {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE",
                                 new LinkLabelLinkClickedEventHandler(tsDbLink_Click),
                                 true, null);

            // The entry for this page gets no click handler and passes false and the databases
            // entry's key, unlike the other entries.
            Frame.AddNavPaneLink("TSAUI_CREATE_TS_FROM_BACKUP_TITLE",
                                 null, false, "TSAUI_TS_DATABASES_TITLE");

            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE",
                                 new LinkLabelLinkClickedEventHandler(activeTsDbLink_Click),
                                 true, null);

            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP",
                                 new LinkLabelLinkClickedEventHandler(helpLink_Click),
                                 true, null);
        }

        private void browseBackupButton_Click(object sender, EventArgs eventArgs) {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Properties.Resources.TSAUI_TDB_TS_BACKUP_FILE_FILTER;
            openFileDialog.RestoreDirectory = true;

            DialogResult result = openFileDialog.ShowDialog(this);

            try {
                if(result == DialogResult.OK) {
                    // The field is assigned before the text boxes, so the TextChanged handlers
                    // fired by the next two lines already see the loaded backup and enable Create.
                    MidaNiaBackup = new TsBackup(openFileDialog.FileName, CurDbServer);
                    backupFileTextBox.Text = openFileDialog.FileName;
                    // Proposes the database name stored in the backup; the user may overwrite it.
                    dbNameTextBox.Text = MidaNiaBackup.DatabaseName;
                }
            }
            catch(Exception exc) {
                // Reached if the TsBackup constructor throws; the field and both text boxes keep
                // their previous contents.
                MessageBox.Show(this,
                                string.Format(Properties.Resources.TSAUI_INVALID_TS_BACKUP,
                                              openFileDialog.FileName, exc.Message),
                                Properties.Resources.TSAUI_APPLICATION_TITLE,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
        }

        private void dbNameTextBox_TextChanged(object sender, EventArgs eventArgs) {
            // Example: with a backup loaded and the name "Tools", Create is enabled; clearing the
            // name disables it again.
            createButton.Enabled = MidaNiaBackup != null && dbNameTextBox.TextLength > 0;
        }

        private void backupFileTextBox_TextChanged(object sender, EventArgs eventArgs) {
            // Typing a path by hand only enables the name box; it does not load a backup, so the
            // field is unchanged.
            dbNameTextBox.Enabled = backupFileTextBox.TextLength > 0;
            dbNameTextBox_TextChanged(sender, eventArgs);
        }

        private void createButton_Click(object sender, EventArgs eventArgs) {
            try {
                // Checks run in order (name already exists, invalid name, then backup version),
                // and only the first failure is reported.
                if(CurDbServer.DbExists(dbNameTextBox.Text)) {
                    MessageBox.Show(this,
                                    string.Format(Properties.Resources.TSAUI_CREATE_DB_ALREADY_EXISTS,
                                                  dbNameTextBox.Text),
                                    Properties.Resources.TSAUI_APPLICATION_TITLE,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                } else if(!CurDbServer.ValidNewDbName(dbNameTextBox.Text)) {
                    MessageBox.Show(this,
                                    string.Format(Properties.Resources.TSAUI_INVALID_DB_NAME,
                                                  dbNameTextBox.Text),
                                    Properties.Resources.TSAUI_APPLICATION_TITLE,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                } else if(null != MidaNiaBackup) {
                    // A backup with SchemaMajorVer 47 or lower proceeds; 48 or above gets the
                    // incompatible-backup message instead.
                    if(MidaNiaBackup.SchemaMajorVer <= 47) {
                        // Create TS db from backup with progress page
                        CreateTsFromBackupProgressPage progressPage =
                            new CreateTsFromBackupProgressPage(new DoWorkEventHandler(CreateTsDb),
                                                               new RunWorkerCompletedEventHandler(CreateTsDbComplete),
                                                               CurDbServer);
                        // The progress page receives CreateTsDb as the work handler and
                        // CreateTsDbComplete as the completion handler.
                        Go(progressPage);
                    } else {
                        MessageBox.Show(this,
                                        string.Format(Properties.Resources.TSAUI_INCOMPATIBLE_TS_BACKUP, backupFileTextBox.Text),
                                        Properties.Resources.TSAUI_APPLICATION_TITLE,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch(Exception exc) {
                // Covers exceptions from the name checks and from building the progress page;
                // failures during the restore itself arrive in CreateTsDbComplete through
                // eventArgs.Error.
                MessageBox.Show(this, string.Format(Properties.Resources.TSAUI_CREATE_DB_ERROR,
                                                    dbNameTextBox.Text, exc.Message),
                                Properties.Resources.TSAUI_APPLICATION_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Work handler: restores the backup under the entered name, then upgrades the schema when
        /// the restored database reports it as upgradable. Any exception ends up in the completion
        /// handler's eventArgs.Error.
        /// </summary>
        private void CreateTsDb(object sender, DoWorkEventArgs eventArgs) {
            // Locks the same server object that the completion handler and ImportDataPage's work
            // methods lock.
            lock(CurDbServer) {
                MidaNiaDb midaNiaDb =
                    MidaNiaBackup.Restore(dbNameTextBox.Text, CurDbServer);
                if(midaNiaDb.UpgradableSchema) {
                    midaNiaDb.UpgradeSchemaToLatest();
                }
            }
        }

        private void CreateTsDbComplete(object sender, RunWorkerCompletedEventArgs eventArgs) {
            lock(CurDbServer) {
                // Check for upgrade exception
                if(null != eventArgs.Error) {
                    // A failed restore or upgrade is shown with the entered name, and the page is
                    // reloaded so the user can retry.
                    Exception ex = eventArgs.Error;

                    MessageBox.Show(this, string.Format(Properties.Resources.TSAUI_CREATE_DB_ERROR,
                            dbNameTextBox.Text, ex.Message),
                        Properties.Resources.TSAUI_APPLICATION_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    // Reload same page
                    Go(this);
                } else {
                    // Return to TsDb Home page
                    Go(new TsDbHomePage(CurDbServer));
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateTsFromBackupPage));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.createButton = new System.Windows.Forms.Button();
            this.dbNameTextBox = new System.Windows.Forms.TextBox();
            this.serverLabel = new System.Windows.Forms.Label();
            this.backupFileTextBox = new System.Windows.Forms.TextBox();
            this.browseBackupButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(112)))), ((int)(((byte)(171)))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(112)))), ((int)(((byte)(171)))));
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // createButton
            // 
            resources.ApplyResources(this.createButton, "createButton");
            this.createButton.Name = "createButton";
            this.createButton.UseVisualStyleBackColor = true;
            // 
            // dbNameTextBox
            // 
            this.dbNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.dbNameTextBox, "dbNameTextBox");
            this.dbNameTextBox.Name = "dbNameTextBox";
            // 
            // serverLabel
            // 
            resources.ApplyResources(this.serverLabel, "serverLabel");
            this.serverLabel.Name = "serverLabel";
            // 
            // backupFileTextBox
            // 
            this.backupFileTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.backupFileTextBox, "backupFileTextBox");
            this.backupFileTextBox.Name = "backupFileTextBox";
            // 
            // browseBackupButton
            // 
            resources.ApplyResources(this.browseBackupButton, "browseBackupButton");
            this.browseBackupButton.Name = "browseBackupButton";
            this.browseBackupButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // CreateTsFromBackupPage
            // 
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.browseBackupButton);
            this.Controls.Add(this.backupFileTextBox);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.dbNameTextBox);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "CreateTsFromBackupPage";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.TextBox dbNameTextBox;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.TextBox backupFileTextBox;
        private System.Windows.Forms.Button browseBackupButton;
        protected System.Windows.Forms.Button cancelButton;

        protected override void Dispose(bool disposing) {
            // components is initialised to null and never assigned in this class, so only the base
            // disposal runs.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Leaves without restoring; any loaded backup is simply dropped with the page.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e) {
            // Return to TsDb Home page
            Go(new TsDbHomePage(CurDbServer));
        }
    }
}
