/*
 * A dialog for picking a SQL Server instance and then a database hosted on it, using selectable
 * credentials. On construction it stores the credentials through SelectedCredentials and
 * enumerates servers on the network into sqlServers. It then fills dbServerList with one item per
 * machine/instance pair. Selecting a server flags any running scan to cancel and starts an
 * asynchronous DbServer scan. The scan's OnAdd callbacks are filtered by worker thread id and
 * marshalled onto the UI thread to add database items. Picking a listed database fills selectedDb
 * and enables the Select button. Changing the authentication type, or refreshing with custom
 * credentials, rescans the selected server.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Sql;
using System.Drawing;
using System.Windows.Forms;

using MidaNia.Data;
using Security = MidaNia.Data.Security;

using C5;

namespace TsAdmin.UI
{
    public partial class TsDbBrowserDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only through the SelectedCredentials property, so the combo box and text boxes
        /// always reflect this object's type and values.
        /// </summary>
        private Security.ISqlSrvCredentials selectedCredentials;
        /// <summary>
        /// Stays null with the two-argument constructor. The three-argument constructor assigns it
        /// only after the chained constructor has already built the server list.
        /// </summary>
        private SqlDatabaseSpec InitialDb;
        private Control ParentControl;
        /// <summary>
        /// The parts are overwritten in place by the selection handlers and never replaced.
        /// SelectedDb therefore hands out this same object, with all three parts empty whenever no
        /// usable database is selected.
        /// </summary>
        private SqlDatabaseSpec selectedDb =
            new SqlDatabaseSpec("", "", "");
        /// <summary>
        /// Maps each machine name to the instance names found on it. An empty instance name stands
        /// for the default instance.
        /// </summary>
        C5.IDictionary<string, C5.IList<string>> sqlServers =
            new C5.HashDictionary<string, C5.IList<string>>();

        /// <summary>
        /// Handlers are wired only after SelectedCredentials is set and the list is built. As a
        /// result, the setter's change of authTypeComboBox.SelectedIndex does not trigger
        /// authTypeComboBox_SelectedIndexChanged, which would replace the given credentials with
        /// new ones and start a scan.
        /// </summary>
        public TsDbBrowserDialog(Control parent,
            Security.ISqlSrvCredentials initialCredentials)
        {
            // Must be set before BuildDbServerList, which sets this control's cursor. A null
            // parent would throw there.
            this.ParentControl = parent;
            InitializeComponent();
            // AddDatabase passes this delegate to Invoke when it is called from a worker thread.
            this.m_AddDatabaseDelegate = new DelegateAddDatabase(this.AddDatabase);

            this.SelectedCredentials = initialCredentials;

            BuildDbServerList();

            this.dbServerList.SelectedIndexChanged +=
                new System.EventHandler(this.dbServerList_ItemClick);

            this.tsDbList.SelectedIndexChanged +=
                new System.EventHandler(this.tsDbList_ItemClick);

            this.authTypeComboBox.SelectedIndexChanged +=
                new System.EventHandler(this.authTypeComboBox_SelectedIndexChanged);

            this.userNameTextBox.TextChanged +=
                new System.EventHandler(this.authTextBoxes_TextChanged);
            this.passwordTextBox.TextChanged +=
                new System.EventHandler(this.authTextBoxes_TextChanged);

            this.refreshTsDbsButton.Click +=
                new EventHandler(this.refreshTsDbsButton_Click);
        }

        public TsDbBrowserDialog(Control parent, SqlDatabaseSpec initialDb,
            Security.ISqlSrvCredentials initialCredentials)
            : this(parent, initialCredentials) 
        {
            // The server list already exists at this point, so preselection is done by scanning
            // its items rather than inside BuildDbServerList.
            this.InitialDb = initialDb;
            // Check if initial db settings was specified.
            if (!String.IsNullOrEmpty(InitialDb.MachineName))
            {
                foreach (ListViewItem lvi in this.dbServerList.Items)
                {
                    // Every item's Tag holds the (machine, instance) pair set in
                    // BuildDbServerList. Matching uses this pair, not the displayed text.
                    C5.Rec<string, string> r = (C5.Rec<string, string>)lvi.Tag;

                    // The comparison is case-insensitive through ToLower. An empty InstanceName
                    // matches the default-instance entry, whose instance name is also empty.
                    if (r.X1.ToLower() == InitialDb.MachineName.ToLower() &&
                        r.X2.ToLower() == InitialDb.InstanceName.ToLower())
                    {
                        // We found the matching server.
                        // Select this server in the list.
                        this.dbServerList.EnsureVisible(lvi.Index);
                        this.dbServerList.TopItem = lvi;
                        // The SelectedIndexChanged handler is already attached, so this selection
                        // starts a scan of the server. AddDatabase then preselects the database
                        // named in InitialDb when it arrives.
                        lvi.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the live object that the selection handlers keep updating.
        /// </summary>
        public SqlDatabaseSpec SelectedDb
        {
            get
            {
                return selectedDb;
            }
        }

        /// <summary>
        /// The setter maps the credentials' runtime type to a combo box index and enables the user
        /// name and password boxes only for custom credentials. A null or unrecognised type falls
        /// through to the exception.
        /// </summary>
        public Security.ISqlSrvCredentials SelectedCredentials
        {
            set
            {
                selectedCredentials = value;

                if (selectedCredentials is Security.DomainSqlSrvCredentials)
                {
                    this.authTypeComboBox.SelectedIndex =
                        (int)SqlSrvAuthType.DomainAuthentication;

                    this.userNameTextBox.Enabled = false;
                    this.passwordTextBox.Enabled = false;
                }
                else if (selectedCredentials is Security.WorkgroupSqlSrvCredentials)
                {
                    this.authTypeComboBox.SelectedIndex =
                        (int)SqlSrvAuthType.WorkgroupAuthentication;

                    this.userNameTextBox.Enabled = false;
                    this.passwordTextBox.Enabled = false;
                }
                else if (selectedCredentials is Security.CustomSqlSrvCredentials)
                {
                    this.authTypeComboBox.SelectedIndex =
                        (int)SqlSrvAuthType.CustomAuthentication;

                    this.userNameTextBox.Enabled = true;
                    this.passwordTextBox.Enabled = true;
                }
                else
                {
                    throw new UiException("Unknown credentials state!");
                }

                this.userNameTextBox.Text = this.SelectedCredentials.Username;
                this.passwordTextBox.Text = this.SelectedCredentials.Password;

                this.refreshTsDbsButton.Enabled = false;
            }

            get
            {
                return selectedCredentials;
            }
        }
        /// <summary>
        /// The values are combo box indices and must follow the order of the three items the
        /// designer adds.
        /// </summary>
        private enum SqlSrvAuthType
        {
            DomainAuthentication = 0,
            WorkgroupAuthentication = 1,
            CustomAuthentication = 2
        }

        /// <summary>
        /// GetDataSources runs synchronously on the calling thread, which here is the UI thread
        /// during construction. For example, rows (A, ""), (A, X) and (B, Y) give A → ["", X] and B
        /// → [Y]. A DBNull column becomes an empty string through ToString.
        /// </summary>
        private void QuerySqlServers()
        {
            SqlDataSourceEnumerator sqlDataSourceEnumInstance =
                SqlDataSourceEnumerator.Instance;

            DataTable dataTable = sqlDataSourceEnumInstance.GetDataSources();

            foreach (DataRow sqlServerRow in dataTable.Rows)
            {
                string machineName = sqlServerRow["ServerName"].ToString();
                string instanceName = sqlServerRow["InstanceName"].ToString();

                // Named instances and the default instance (an empty InstanceName) are both
                // recorded.
                {
                    // The first row for a machine creates its list, and later rows append to it.
                    if (sqlServers.Contains(machineName))
                    {
                        sqlServers[machineName].Add(instanceName);
                    }
                    else
                    {
                        C5.IList<string> ls = new C5.LinkedList<string>();
                        ls.Add(instanceName);

                        sqlServers.Add(machineName, ls);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the wait cursor on both the dialog and the parent while the network enumeration
        /// runs. It then adds one list item per machine/instance pair, all using image index 0.
        /// </summary>
        private void BuildDbServerList()
        {
            this.Cursor = Cursors.WaitCursor;
            this.ParentControl.Cursor = Cursors.WaitCursor;

            // Initialize the ListView column header.
            this.dbServerList.HeaderStyle = ColumnHeaderStyle.None;

            ColumnHeader FirstCol = new ColumnHeader();
            // The column is sized to the client width minus a scroll bar's width, so that the text
            // fills the view without a horizontal scroll bar once a vertical one appears.
            FirstCol.Width = this.dbServerList.ClientSize.Width
                - SystemInformation.VerticalScrollBarWidth;

            this.dbServerList.Columns.Add(FirstCol);

            this.dbServerList.Sorting = SortOrder.Ascending;

            // Initialize the ImageList item.
            ImageList SServerImageList = new ImageList();
            SServerImageList.ImageSize =
                new System.Drawing.Size(20, 20);

            SServerImageList.ColorDepth = ColorDepth.Depth32Bit;

            SServerImageList.Images.Add(Properties.Resources.TSAR_IMG_Server_20_n_p);

            this.dbServerList.SmallImageList = SServerImageList;

            // Query the list of SQL Server Instances.
            QuerySqlServers();

            // Then fill up the list.
            foreach (C5.KeyValuePair<string, C5.IList<string>> srvr in sqlServers)
            {
                string machineName = srvr.Key;

                foreach (string instanceName in srvr.Value)
                {
                    string listItemText = "";

                    C5.Rec<string, string> r =
                        new C5.Rec<string, string>(machineName, instanceName);

                    // If Express Edition, display the MachineName only.
                    if (srvr.Value.Count == 1 && instanceName == "ECSQLEXPRESS")
                    {
                        // For example, if machine M reports only ECSQLEXPRESS, the item shows "M".
                        // If M also has a default instance, both items keep bracketed instance
                        // names.
                        listItemText = machineName;
                    }
                    else if (String.IsNullOrEmpty(instanceName))
                    {
                        // The default instance is shown as "M [synonym]", where the synonym comes
                        // from the resources.
                        listItemText = machineName + " [" +
                            Properties.Resources.TSAUI_DEF_SQL_INST_SYNONYM + "]";
                    }
                    else
                    {
                        listItemText = machineName + " [" + instanceName + "]";
                    }

                    ListViewItem lvi = new ListViewItem(listItemText);
                    lvi.SubItems.Add(listItemText);
                    lvi.ImageIndex = 0;
                    // The display text cannot be parsed back reliably, so every later lookup reads
                    // the (machine, instance) pair from the Tag.
                    lvi.Tag = r;

                    this.dbServerList.Items.Add(lvi);

                    if (this.InitialDb != null)
                    {
                        if (machineName.ToLower() == InitialDb.MachineName.ToLower() &&
                            instanceName.ToLower() == InitialDb.InstanceName.ToLower())
                        {
                            // We found the matching server.
                            // Select this server in the list.
                            this.dbServerList.EnsureVisible(lvi.Index);
                            this.dbServerList.TopItem = lvi;
                            lvi.Selected = true;
                        }
                    }
                }
            }

            this.Cursor = Cursors.Default;
            this.ParentControl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Holds the most recently started scanner, so that a new selection or the Select button
        /// can flag it to stop.
        /// </summary>
        DbServer curDbServer; // Used when aborting a scan.
        /// <summary>
        /// Holds the managed thread id returned by GetTsDatabasesAsynchronous. Callbacks from any
        /// other thread belong to an abandoned scan and are dropped.
        /// </summary>
        int curWorkerThread;
        
        /// <summary>
        /// This handler is also called by the authentication and refresh handlers to rescan with
        /// new credentials. It always resets the chosen database, because the database list is
        /// about to be rebuilt.
        /// </summary>
        private void dbServerList_ItemClick(object sender, EventArgs eventArgs)
        {
            // Turn off the current scan if any.
            // This situation might happen when the user rapidly skip amongst
            // DB Servers.
            if (curDbServer != null)
            {
                // Cancellation is only a flag the scan checks. The old scan may still raise OnAdd,
                // and the thread id check filters those calls out.
                curDbServer.CancelScanning = true;
            }

            if (this.dbServerList.SelectedItems.Count == 1)
            {
                // Get the selected db server instance
                ListViewItem lvi = this.dbServerList.SelectedItems[0];
                C5.Rec<string, string> r = (C5.Rec<string, string>)lvi.Tag;

                // And build a list of TimeSaver DBs it hosts.
                BuildTsDbList(r.X1, r.X2);
            }
            else
            {
                // Resetting this means late callbacks from the abandoned scan no longer match, and
                // the database list is emptied.
                curWorkerThread = 0;
                this.tsDbList.Clear();
            }

            this.selectedDbLabel.Text = "";
            this.selectedDb.MachineName = "";
            this.selectedDb.InstanceName = "";
            this.selectedDb.DatabaseName = "";
            this.selectButton.Enabled = false;
        }

        private void curDbServer_OnStart(object sender, DbServerEventArgs e)
        {
        }

        /// <summary>
        /// This relies on OnAdd being raised on the thread whose id GetTsDatabasesAsynchronous
        /// returned. Results from an earlier, cancelled scan arrive on another thread and are
        /// ignored.
        /// </summary>
        private void curDbServer_OnAdd(object sender, DbServerEventArgs e)
        {
            if (System.Threading.Thread.CurrentThread.ManagedThreadId != curWorkerThread)
            {
                return; // Abandon processing.
            }
            else AddDatabase(e);
        }

        delegate void DelegateAddDatabase(DbServerEventArgs e);
        DelegateAddDatabase m_AddDatabaseDelegate;
        /// <summary>
        /// When called from a worker thread, this forwards itself to the UI thread and returns. On
        /// the UI thread it adds one item, but only while exactly one server is selected.
        /// </summary>
        private void AddDatabase(DbServerEventArgs e) {
            if (this.InvokeRequired) {
                // Invoke is synchronous, so the worker waits until the UI thread has added the
                // item. On that second call InvokeRequired is false.
                this.Invoke(this.m_AddDatabaseDelegate, e);
                return;
            }
                // The server selection may have been cleared while the callback was in flight. In
                // that case the result is discarded.
                if (this.dbServerList.SelectedItems.Count != 1) {
                    return;
                }
                // Get the selected db server instance
                ListViewItem lvi = this.dbServerList.SelectedItems[0];
                C5.Rec<string, string> r = (C5.Rec<string, string>)lvi.Tag;

                if (e.exception == null) {
                    // Only databases whose CurrentMajorSchema is true are listed. Others are
                    // skipped without any notice.
                    if (e.db.CurrentMajorSchema) {
                        ListViewItem lviDb = new ListViewItem(e.db.Name);
                        lviDb.ImageIndex = 0;
                        this.tsDbList.Items.Add(lviDb);

                        // Selecting the item fires tsDbList_ItemClick, which fills selectedDb and
                        // enables Select exactly as a user click would.
                        if (this.InitialDb != null) {
                            if (r.X1.ToLower() == InitialDb.MachineName.ToLower() &&
                                r.X2.ToLower() == InitialDb.InstanceName.ToLower() &&
                                e.db.Name.ToLower() == InitialDb.DatabaseName.ToLower()) {
                                // We found the matching Timesaver Database.
                                // Select this DB in the list.
                                lviDb.Selected = true;
                                this.tsDbList.EnsureVisible(lviDb.Index);
                            }
                        }
                    }
                }
                else {
                    // Database couldnt be opened.
                    if (e.strName.Length == 0) {    // Db name is empty for an unspecified error.
                        // An empty name marks an error not tied to a database, so it is reported
                        // and no list item is added.
                        System.Windows.Forms.MessageBox.Show(e.exception.Message);
                        return;
                    }

                    ListViewItem lviDb = new ListViewItem(e.strName);
                    // Index 1 is the greyscale icon added in BuildTsDbList. The exception stored
                    // in the Tag is how tsDbList_ItemClick recognises a database that could not be
                    // opened.
                    lviDb.ImageIndex = 1;
                    // Tag it as inoperative Db.
                    lviDb.Tag = e.exception;

                    this.tsDbList.Items.Add(lviDb);
                }
        }

        /// <summary>
        /// ListView.Clear removes columns as well as items, which is why the header and image list
        /// are rebuilt on every scan.
        /// </summary>
        private void BuildTsDbList(string machineName, string instanceName)
        {
            this.tsDbList.Clear();

            // Initialize the ListView column header.
            this.tsDbList.HeaderStyle = ColumnHeaderStyle.None;

            ColumnHeader FirstCol = new ColumnHeader();
            FirstCol.Width = this.tsDbList.ClientSize.Width
                - SystemInformation.VerticalScrollBarWidth;

            this.tsDbList.Columns.Add(FirstCol);

            this.tsDbList.Sorting = SortOrder.Ascending;

            // Initialize the ImageList item.
            ImageList TsDb_ImageList = new ImageList();
            TsDb_ImageList.ImageSize =
                new System.Drawing.Size(20, 20);

            TsDb_ImageList.ColorDepth = ColorDepth.Depth32Bit;

            // Item zero is the normal looking icon and item 1 is its greyscale
            // companion, used for databases that could not be opened.
            TsDb_ImageList.Images.Add(Properties.Resources.TSAR_IMG_Database_20_n_p);
            // Index 0 is the normal icon and index 1 its greyscale copy, matching the ImageIndex
            // values set in AddDatabase.
            TsDb_ImageList.Images.Add(UiUtils.ConvertBmpToGreyscale(Properties.Resources.TSAR_IMG_Database_20_n_p));

            this.tsDbList.SmallImageList = TsDb_ImageList;

            // Query the SQL Server Instance for TS Databases.
            try {
                // A new scanner is created for each selection. Handlers left on earlier scanners
                // are neutralised by the thread id check, not detached.
                curDbServer = new DbServer(machineName, instanceName);
                curDbServer.OnStart += curDbServer_OnStart;
                curDbServer.OnAdd += curDbServer_OnAdd;
                curDbServer.OnEnd += curDbServer_OnEnd;
                // The scan uses whatever SelectedCredentials holds at this moment. The returned
                // thread id is what curDbServer_OnAdd compares against.
                curWorkerThread = curDbServer.GetTsDatabasesAsynchronous(SelectedCredentials);
            }
            catch (MidaNia.Data.DataException dataEx) {
                // The server is named as it would be written in a connection string. For example,
                // M with instance X gives "M\X", and M with the default instance gives "M".
                string s = "";
                if (String.IsNullOrEmpty(instanceName)) {
                    s = machineName;
                }
                else {
                    s = machineName + @"\" + instanceName;
                }

                this.Cursor = Cursors.Default;
                MessageBox.Show(this,
                    String.Format(Properties.Resources.TSAUI_COULD_NOT_CONNECT_TO_SERVER,
                    s, dataEx.Message),
                    Properties.Resources.TSAUI_APPLICATION_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void curDbServer_OnEnd(object sender, DbServerEventArgs e)
        {
        }

        /// <summary>
        /// This reads dbServerList.SelectedItems[0], relying on database items existing only while
        /// one server is selected. dbServerList_ItemClick clears this list whenever the server
        /// selection is not exactly one item.
        /// </summary>
        private void tsDbList_ItemClick(object sender, EventArgs eventArgs)
        {
            if (this.tsDbList.SelectedItems.Count == 1)
            {
                // Get the currently selected db instance
                ListViewItem lvi = this.dbServerList.SelectedItems[0];
                C5.Rec<string, string> r = (C5.Rec<string, string>)lvi.Tag;

                selectedDb.MachineName = r.X1;
                selectedDb.InstanceName = r.X2;

                selectedDb.DatabaseName = this.tsDbList.SelectedItems[0].Text;

                // A null Tag means the database opened during the scan. An exception in the Tag
                // means it did not.
                if (this.tsDbList.SelectedItems[0].Tag == null ) {
                    // No error attached, so this database can be applied.
                    this.selectedDbLabel.Text = selectedDb.SqlDbSpec;
                    this.selectButton.Enabled = true;
                }
                else
                {
                    // The db is there, but it could not be opened.
                    Exception dataEx =(Exception) this.tsDbList.SelectedItems[0].Tag;

                    // Reports the stored failure for this server, then clears the selection so
                    // that Select stays disabled.
                    MessageBox.Show(this,
                        String.Format(Properties.Resources.TSAUI_COULD_NOT_CONNECT_TO_SERVER,
                        selectedDb.ServerSpec, dataEx.Message),
                        Properties.Resources.TSAUI_APPLICATION_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    this.selectedDbLabel.Text = "";
                    this.selectedDb.MachineName = "";
                    this.selectedDb.InstanceName = "";
                    this.selectedDb.DatabaseName = "";
                    this.selectButton.Enabled = false;
                }
            }
            else
            {
                // MultiSelect is off, so this branch means nothing is selected. The selection is
                // cleared to match.
                this.selectedDbLabel.Text = "";
                this.selectedDb.MachineName = "";
                this.selectedDb.InstanceName = "";
                this.selectedDb.DatabaseName = "";
                this.selectButton.Enabled = false;
            }
        }

        /// <summary>
        /// Domain and workgroup modes rescan immediately with fresh credentials. Custom mode waits
        /// until the user types a user name and presses refresh, because the setter leaves that
        /// button disabled. No selection (index -1) reaches the exception.
        /// </summary>
        private void authTypeComboBox_SelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            if (this.authTypeComboBox.SelectedIndex ==
                (int)SqlSrvAuthType.DomainAuthentication)
            {
                this.SelectedCredentials = new Security.DomainSqlSrvCredentials();
                dbServerList_ItemClick(sender, eventArgs);
            }
            else if (this.authTypeComboBox.SelectedIndex ==
                (int)SqlSrvAuthType.WorkgroupAuthentication)
            {
                this.SelectedCredentials = new Security.WorkgroupSqlSrvCredentials();
                dbServerList_ItemClick(sender, eventArgs);
            }
            else if (this.authTypeComboBox.SelectedIndex ==
                (int)SqlSrvAuthType.CustomAuthentication)
            {
                this.SelectedCredentials = new Security.CustomSqlSrvCredentials();
            }
            else
            {
                throw new UiException("Unsupported Authentication ComboBox item.");
            }
        }

        /// <summary>
        /// A non-empty user name is enough to enable refresh, and an empty password is accepted.
        /// </summary>
        private void authTextBoxes_TextChanged(object sender, EventArgs eventArgs)
        {
            if (this.userNameTextBox.Text.Length > 0)
            {
                this.refreshTsDbsButton.Enabled = true;
            }
            else
            {
                this.refreshTsDbsButton.Enabled = false;
            }
        }

        private void refreshTsDbsButton_Click(object sender, EventArgs eventArgs)
        {
            // The typed values are written into the existing credentials object. The text boxes
            // are enabled only in custom mode, so only custom credentials are changed here.
            this.selectedCredentials.Username = this.userNameTextBox.Text;
            this.selectedCredentials.Password = this.passwordTextBox.Text;

            // Rescans the selected server with the updated credentials. Nothing happens if no
            // server is selected apart from clearing the database list.
            this.dbServerList_ItemClick(sender, eventArgs);
            this.refreshTsDbsButton.Enabled = false;
        }
        /// <summary>
        /// The button's DialogResult is OK, so the dialog closes after this runs. Here the only
        /// step is flagging the running scan to stop.
        /// </summary>
        private void selectButton_Click(object sender, EventArgs e) {
            // Tell the scan to terminate if it's still running.
            if (curDbServer != null) {
                curDbServer.CancelScanning = true;
            }
        }
    }
}
