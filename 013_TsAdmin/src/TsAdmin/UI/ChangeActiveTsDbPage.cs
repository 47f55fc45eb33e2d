/*
 * Lets the user replace the active database. The constructor wires the buttons and starts with OK
 * disabled. Entering the page adds its navigation links and shows the current active database.
 * Browse opens TsDbBrowserDialog, and an OK result there stores the chosen database and
 * credentials. OK hands that choice to TsManager.SetActiveTsDb. A successful OK and Cancel both
 * end in Done, which closes the window or hands a TsDbHomePage to Go.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Samples.Windows.Forms.Navigation;

using MidaNia.Data;
using MidaNia.Data.Security;

namespace TsAdmin.UI
{
    /// <summary>
    /// Picks the database the CAM program uses (the active database): a server, instance and
    /// database chosen in TsDbBrowserDialog, with the credentials given there.
    /// </summary>
    public class ChangeActiveTsDbPage : Page
    {
        /// <summary>
        /// True when the page is the whole program (/ChangeActiveTs): it closes the window once
        /// the choice is made or dropped, instead of returning to the database list.
        /// </summary>
        private bool CloseWhenDone;

        /// <summary>
        /// Both are set together, and only when the browser dialog returns OK. okButton_Click reads
        /// them, and OK is enabled only in browseButton_Click after they are set, so they are never
        /// read unset.
        /// </summary>
        private SqlDatabaseSpec SelectedDb;
        private ISqlSrvCredentials SelectedCredentials;

        public ChangeActiveTsDbPage(DbServer activeDbServer, bool closeWhenDone) : base(activeDbServer)
        {
            InitializeComponent();
            CloseWhenDone = closeWhenDone;

            PageEnter += new PageEventHandler(ChangeActiveTsDbPage_PageEnter);
            Text = Properties.Resources.TSAUI_CHANGE_ACTIVE_TS_DB_TITLE;
            helpLabel.Text = Properties.Resources.TSAUI_ACTIVE_TS_HELP;
            browseButton.Click += new EventHandler(browseButton_Click);
            okButton.Click += new EventHandler(okButton_Click);
            // OK stays disabled until a picked database has a name, so okButton_Click cannot run
            // on an empty selection.
            okButton.Enabled = false;
        }

        private void ChangeActiveTsDbPage_PageEnter(object sender, PageEventArgs eventArgs)
        {
            Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", tsDbLink_Click, !CloseWhenDone, null);
            Frame.AddNavPaneLink("TSAUI_CHANGE_ACTIVE_TS_DB_TITLE", null, false, "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", helpLink_Click, true, null);

            // The label is refreshed on every entry, so it shows the active database after a
            // change made elsewhere.
            activeDbLabel.Text = TsManager.GetActiveTsDbSpec().SqlDbSpec;
        }

        private void browseButton_Click(object sender, EventArgs eventArgs)
        {
            TsDbBrowserDialog dialog;
            try
            {
                // The dialog lists the SQL Server instances of the network as it opens.
                dialog = new TsDbBrowserDialog(this, TsManager.GetActiveTsDbSpec(),
                                               TsManager.GetActiveTsDbCredentials());
            }
            catch (Exception ex)
            {
                ParentForm.Cursor = Cursors.Default;
                MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_ENUM_LOCAL_INSTANCES_FAIL, ex.Message),
                                Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Leaving here keeps any earlier selection and the state of OK as they were.
                return;
            }
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SelectedDb = dialog.SelectedDb;
                SelectedCredentials = dialog.SelectedCredentials;
                selectedDbLabel.Text = SelectedDb.SqlDbSpec;
                // SelectedDb and its label are replaced even when the choice has no database name.
                // In that case OK is disabled again until a later choice has one.
                okButton.Enabled = !String.IsNullOrEmpty(SelectedDb.DatabaseName);
            }
        }

        private void okButton_Click(object sender, EventArgs eventArgs)
        {
            try
            {
                // Only MidaNia DataException is caught. The page then stays open so the user can
                // browse again, and any other exception propagates.
                TsManager.SetActiveTsDb(SelectedDb.MachineName, SelectedDb.InstanceName,
                                        SelectedDb.DatabaseName, SelectedCredentials);
            }
            catch (MidaNia.Data.DataException e)
            {
                MessageBox.Show(this, String.Format(Properties.Resources.TSAUI_INVALID_DATABASE_STRING, e.Message),
                                Properties.Resources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Done();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Done();
        }

        private void Done()
        {
            // CloseWhenDone is fixed at construction and decides where both OK and Cancel lead.
            if (CloseWhenDone)
                ParentForm.Close();
            else
                Go(new TsDbHomePage(CurDbServer));
        }

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.helpLabel = new Label();
            this.label1 = new Label();
            this.activeDbLabel = new Label();
            this.label2 = new Label();
            this.selectedDbLabel = new Label();
            this.browseButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.titleLabel.ForeColor = Color.FromArgb(19, 112, 171);
            this.titleLabel.Location = new Point(20, 20);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Text = Properties.Resources.TSAUI_CHANGE_ACTIVE_TS_DB_TITLE;
            this.helpLabel.Location = new Point(20, 50);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new Size(470, 20);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 85);
            this.label1.Name = "label1";
            this.label1.Text = "Active database:";
            this.activeDbLabel.AutoSize = true;
            this.activeDbLabel.Location = new Point(160, 85);
            this.activeDbLabel.Name = "activeDbLabel";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 115);
            this.label2.Name = "label2";
            this.label2.Text = "New active database:";
            this.selectedDbLabel.AutoSize = true;
            this.selectedDbLabel.Location = new Point(160, 115);
            this.selectedDbLabel.Name = "selectedDbLabel";
            this.browseButton.Location = new Point(416, 110);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new Size(75, 23);
            this.browseButton.Text = "Browse...";
            this.okButton.Location = new Point(335, 160);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.cancelButton.Location = new Point(416, 160);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.selectedDbLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.activeDbLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.titleLabel);
            this.Name = "ChangeActiveTsDbPage";
            this.Size = new Size(560, 480);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label titleLabel;
        private Label helpLabel;
        private Label label1;
        private Label activeDbLabel;
        private Label label2;
        private Label selectedDbLabel;
        private Button browseButton;
        private Button okButton;
        private Button cancelButton;
    }
}
