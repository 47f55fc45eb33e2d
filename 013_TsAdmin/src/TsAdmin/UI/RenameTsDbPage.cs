/*
 * Lets the user give one database on the current server a new name. The constructor fills the
 * labels from the server and the database, wires the handlers and disables Rename. The TextChanged
 * handler then enables Rename only for a non-empty name that differs from the current one. On
 * click, the name is checked against existing databases and then against the server's naming
 * rules. Only then does the rename run, while holding a lock on the server object, and the page
 * moves to TsDbHomePage. Cancel returns to the database's admin page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Samples.Windows.Forms.Navigation;

using MidaNia.Data;

namespace TsAdmin.UI
{
    /// <summary>
    /// Gives an existing database a new name on the same server.
    /// </summary>
    public class RenameTsDbPage : Page
    {
        private MidaNiaDb TsDb;

        public RenameTsDbPage(DbServer activeDbServer, MidaNiaDb midaNiaDb) : base(activeDbServer)
        {
            InitializeComponent();
            TsDb = midaNiaDb;

            PageEnter += new PageEventHandler(RenameTsDbPage_PageEnter);
            Text = Properties.Resources.TSAUI_RENAME_EXISTING_TS_TITLE;
            serverLabel.Text = CurDbServer.ServerSpec;
            dbNameLabel.Text = TsDb.Name;
            newNameTextBox.Text = TsDb.Name;
            newNameTextBox.TextChanged += new EventHandler(newNameTextBox_TextChanged);
            renameButton.Click += new EventHandler(renameButton_Click);
            // Starts disabled because the text box opens holding the current name, which the
            // TextChanged rule rejects.
            renameButton.Enabled = false;
        }

        private void RenameTsDbPage_PageEnter(object sender, PageEventArgs eventArgs)
        {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", tsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_RENAME_EXISTING_TS_TITLE", null, false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", activeTsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", helpLink_Click, true, null);
        }

        private void newNameTextBox_TextChanged(object sender, EventArgs eventArgs)
        {
            // The comparison is case-sensitive, so "Sales" changed to "sales" enables the button,
            // while retyping the exact current name disables it again.
            renameButton.Enabled = newNameTextBox.TextLength > 0 && newNameTextBox.Text != TsDb.Name;
        }

        private void renameButton_Click(object sender, EventArgs eventArgs)
        {
            string newName = newNameTextBox.Text;
            try
            {
                // The checks run in order: a name already in use is reported before validity is
                // tested. Either message leaves the page open with the typed name so it can be
                // edited.
                if (CurDbServer.DbExists(newName))
                {
                    MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_RENAME_DB_ALREADY_EXISTS, newName),
                                    Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (!CurDbServer.ValidNewDbName(newName))
                {
                    MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_INVALID_DB_NAME, newName),
                                    Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // The lock keeps the rename from overlapping other code that locks the same
                    // server object, as the restore and upgrade pages do around their work.
                    lock (CurDbServer)
                    {
                        TsDb.Rename(newName);
                    }
                    // The list is read again, so it shows the database under its new name.
                    Go(new TsDbHomePage(CurDbServer));
                }
            }
            catch (Exception exc)
            {
                // Any exception from the two checks or from the rename lands here, and the page
                // stays open for another try.
                MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_RENAME_TS_DB_FAILED, TsDb.Name, exc.Message),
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
            this.label3 = new Label();
            this.newNameTextBox = new TextBox();
            this.renameButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.titleLabel.ForeColor = Color.FromArgb(19, 112, 171);
            this.titleLabel.Location = new Point(20, 20);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = Properties.Resources.TSAUI_RENAME_EXISTING_TS_TITLE;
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
            this.label3.Text = "New name:";
            this.newNameTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.newNameTextBox.Location = new Point(160, 127);
            this.newNameTextBox.Name = "newNameTextBox";
            this.newNameTextBox.Size = new Size(250, 20);
            this.renameButton.Location = new Point(254, 175);
            this.renameButton.Name = "renameButton";
            this.renameButton.Size = new Size(75, 23);
            this.renameButton.Text = "Rename";
            this.cancelButton.Location = new Point(335, 175);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.renameButton);
            this.Controls.Add(this.newNameTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dbNameLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titleLabel);
            this.Name = "RenameTsDbPage";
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
        private TextBox newNameTextBox;
        private Button renameButton;
        private Button cancelButton;
    }
}
