/*
 * Confirms and performs the deletion of one database, given as a MidaNiaDb. Delete runs directly
 * on the UI thread under the lock on the shared DbServer. Success leads to the databases home
 * page, failure to a message while the page stays, and Cancel returns to the page for that
 * database.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Samples.Windows.Forms.Navigation;

using MidaNia.Data;

namespace TsAdmin.UI
{
    /// <summary>
    /// Asks once more, then drops the database from its server.
    /// </summary>
    public class DeleteTsPage : Page
    {
        /// <summary>
        /// Set once in the constructor and used for the label, the deletion, the error text and the
        /// way back on Cancel.
        /// </summary>
        private MidaNiaDb TsDb;

        public DeleteTsPage(DbServer activeDbServer, MidaNiaDb midaNiaDb) : base(activeDbServer)
        {
            InitializeComponent();
            TsDb = midaNiaDb;

            PageEnter += new PageEventHandler(DeleteTsPage_PageEnter);
            Text = Properties.Resources.TSAUI_DELETE_TS_TITLE;
            serverLabel.Text = CurDbServer.ServerSpec;
            dbNameLabel.Text = TsDb.Name;
            deleteButton.Click += new EventHandler(deleteButton_Click);
        }

        private void DeleteTsPage_PageEnter(object sender, PageEventArgs eventArgs)
        {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", tsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_DELETE_TS_TITLE", null, false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", activeTsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", helpLink_Click, true, null);
        }

        private void deleteButton_Click(object sender, EventArgs eventArgs)
        {
            try
            {
                // Held only around Delete, so this click waits while creation work holds the same
                // DbServer lock. Navigation happens after the lock is released.
                lock (CurDbServer)
                {
                    TsDb.Delete();
                }
                Go(new TsDbHomePage(CurDbServer));
            }
            catch (Exception exc)
            {
                // Navigation is skipped when Delete throws, so the user stays on this page and may
                // try again.
                MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_DELETE_TS_ERROR, TsDb.Name, exc.Message),
                                Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
            this.warningLabel = new Label();
            this.deleteButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.titleLabel.ForeColor = Color.FromArgb(19, 112, 171);
            this.titleLabel.Location = new Point(20, 20);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = Properties.Resources.TSAUI_DELETE_TS_TITLE;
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
            this.warningLabel.Location = new Point(20, 130);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new Size(390, 40);
            this.warningLabel.Text = "The database and all its data will be removed from the server. This cannot be undone.";
            this.deleteButton.Location = new Point(254, 180);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new Size(75, 23);
            this.deleteButton.Text = "Delete";
            this.cancelButton.Location = new Point(335, 180);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.warningLabel);
            this.Controls.Add(this.dbNameLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titleLabel);
            this.Name = "DeleteTsPage";
            this.Size = new Size(560, 480);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label titleLabel;
        private Label label1;
        private Label serverLabel;
        private Label label2;
        private Label dbNameLabel;
        private Label warningLabel;
        private Button deleteButton;
        private Button cancelButton;
    }
}
