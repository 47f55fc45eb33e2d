/*
 * Lets the user name a new database on the current server and creates it in the background. The
 * name is checked on the UI thread when Create is clicked and copied into NewDbName. A
 * ProgressPage is then shown, with CreateTsDb as its work and CreateTsDbComplete as its
 * completion. CreateTsDb holds the lock on the shared DbServer object while it runs. The
 * completion shows either the databases home page or this same page again with an error.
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
    /// Creates a new, empty database with the latest schema on the current server.
    /// </summary>
    public class CreateTsDbPage : Page
    {
        /// <summary>
        /// Copied from the text box on the UI thread, read by the worker.
        /// </summary>
        private string NewDbName = "";

        public CreateTsDbPage(DbServer activeDbServer) : base(activeDbServer)
        {
            InitializeComponent();

            PageEnter += new PageEventHandler(CreateTsDbPage_PageEnter);
            Text = Properties.Resources.TSAUI_CREATE_TS_DATABASE_TITLE;
            serverLabel.Text = CurDbServer.ServerSpec;
            // Handlers are attached after InitializeComponent, so setting up the controls fires
            // none of them. The button starts disabled because the text box starts empty.
            dbNameTextBox.TextChanged += new EventHandler(dbNameTextBox_TextChanged);
            createButton.Click += new EventHandler(createButton_Click);
            createButton.Enabled = false;
        }

        private void CreateTsDbPage_PageEnter(object sender, PageEventArgs eventArgs)
        {
            // The pane is cleared on every entry, so the links are added again each time. The link
            // for this page is disabled and nested under the databases link.
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", tsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_CREATE_TS_DATABASE_TITLE", null, false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", activeTsDbLink_Click, true, null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", helpLink_Click, true, null);
        }

        private void dbNameTextBox_TextChanged(object sender, EventArgs eventArgs)
        {
            // Any non-empty text enables Create, even " " with length 1. Whether the name is
            // acceptable is left to the checks in createButton_Click.
            createButton.Enabled = dbNameTextBox.TextLength > 0;
        }

        private void createButton_Click(object sender, EventArgs eventArgs)
        {
            try
            {
                // The same checks, in the same order, as the other pages that make a database.
                if (CurDbServer.DbExists(dbNameTextBox.Text))
                {
                    // An existing name stops here, so ValidNewDbName is asked only about names not
                    // yet on the server.
                    MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_CREATE_DB_ALREADY_EXISTS, dbNameTextBox.Text),
                                    Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (!CurDbServer.ValidNewDbName(dbNameTextBox.Text))
                {
                    MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_INVALID_DB_NAME, dbNameTextBox.Text),
                                    Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // The name is copied before the progress page takes over, so the work handler
                    // reads this field rather than the text box.
                    NewDbName = dbNameTextBox.Text;
                    Go(new ProgressPage(Properties.Resources.TSAUI_CREATE_TS_DATABASE_TITLE,
                                        Properties.Resources.TSAUI_TS_CREATING,
                                        String.Format(Properties.Resources.TSAUI_TS_CREATING_WAIT_MESSAGE, "47.0"),
                                        new DoWorkEventHandler(CreateTsDb),
                                        new RunWorkerCompletedEventHandler(CreateTsDbComplete),
                                        CurDbServer));
                }
            }
            catch (Exception exc)
            {
                // Reports failures of the name checks and of starting the progress page, using the
                // typed name, and leaves this page in place.
                MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_CREATE_DB_ERROR, dbNameTextBox.Text, exc.Message),
                                Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void CreateTsDb(object sender, DoWorkEventArgs eventArgs)
        {
            // Locking the shared DbServer object makes this creation wait for, and block, other
            // code holding the same lock, such as the delete on DeleteTsPage.
            lock (CurDbServer)
            {
                // CreateTsDb(name) makes schema 47.0, the version the wait message names.
                CurDbServer.CreateTsDb(NewDbName);
            }
        }

        private void CreateTsDbComplete(object sender, RunWorkerCompletedEventArgs eventArgs)
        {
            if (eventArgs.Error != null)
            {
                MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_CREATE_DB_ERROR, NewDbName, eventArgs.Error.Message),
                                Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Frame still refers to the window although this page is no longer shown. This
                // puts the same instance back on screen, with its text box still holding the typed
                // name for another try.
                Go(this);
            }
            else
            {
                Go(new TsDbHomePage(CurDbServer));
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Shows a fresh databases home page; this page goes onto the back history like any
            // other.
            Go(new TsDbHomePage(CurDbServer));
        }

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.label1 = new Label();
            this.serverLabel = new Label();
            this.label2 = new Label();
            this.dbNameTextBox = new TextBox();
            this.createButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.titleLabel.ForeColor = Color.FromArgb(19, 112, 171);
            this.titleLabel.Location = new Point(20, 20);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = Properties.Resources.TSAUI_CREATE_TS_DATABASE_TITLE;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 70);
            this.label1.Name = "label1";
            this.label1.Text = "Database server:";
            this.serverLabel.AutoSize = true;
            this.serverLabel.Location = new Point(160, 70);
            this.serverLabel.Name = "serverLabel";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 105);
            this.label2.Name = "label2";
            this.label2.Text = "New database name:";
            this.dbNameTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.dbNameTextBox.Location = new Point(160, 102);
            this.dbNameTextBox.Name = "dbNameTextBox";
            this.dbNameTextBox.Size = new Size(250, 20);
            this.createButton.Location = new Point(254, 150);
            this.createButton.Name = "createButton";
            this.createButton.Size = new Size(75, 23);
            this.createButton.Text = "Create";
            this.cancelButton.Location = new Point(335, 150);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.dbNameTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titleLabel);
            this.Name = "CreateTsDbPage";
            this.Size = new Size(560, 480);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label titleLabel;
        private Label label1;
        private Label serverLabel;
        private Label label2;
        private TextBox dbNameTextBox;
        private Button createButton;
        private Button cancelButton;
    }
}
