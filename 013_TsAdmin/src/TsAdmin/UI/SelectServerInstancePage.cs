/*
 * Lists the SQL Server instances on this machine and lets the user pick one. On each page entry a
 * BackgroundWorker enumerates data sources with SqlDataSourceEnumerator and keeps the rows whose
 * server name matches the local host name. The completion handler then fills the large-icon list
 * on the UI thread. Mouse handlers track the hovered item to show a hand cursor. Clicking an item
 * tests the connection; on success the server is saved as the default and the page moves to
 * TsDbHomePage, otherwise a warning is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Sql;
using System.Windows.Forms;
using MidaNia.Data;
using Microsoft.Samples.Windows.Forms.Navigation;
using System.Drawing;
using System.Data;

namespace TsAdmin.UI
{
    public partial class SelectServerInstancePage : Page
    {
		/// <summary>
		/// Shared between the worker and the completion handler; both lock on the list itself.
		/// </summary>
		readonly List<String> LocalInstances = new List<String>();
		readonly BackgroundWorker BgThread = new BackgroundWorker();
        String MachineName;
        ListViewItem HoverItem;

        public SelectServerInstancePage (DbServer activeDbServer) :
										 base (activeDbServer)
        {
            InitializeComponent();

            // Used both as the filter for enumerated rows and as the machine part of the chosen
            // server.
            MachineName = System.Net.Dns.GetHostName();

            Text = Properties.Resources.TSAUI_SELECT_SERVER_INSTANCE_TITLE;
            machineNameLabel.Text = MachineName;

			PageEnter += new PageEventHandler (SelectServerInstancePage_PageEnter);

			// A single image at index 0 serves every item, including hover resets.
			ImageList imgList = new ImageList();
			imgList.ImageSize = new System.Drawing.Size (32,32);
			imgList.ColorDepth = ColorDepth.Depth32Bit;
			imgList.Images.Add (Properties.Resources.TSAR_IMG_Server_32_n_p);
			servInstList.LargeImageList = imgList;
			servInstList.View = View.LargeIcon;
			servInstList.MouseMove += new System.Windows.Forms.MouseEventHandler (servInstList_MouseMove);
			servInstList.MouseLeave += new EventHandler (servInstList_MouseLeave);
			servInstList.MouseClick += new System.Windows.Forms.MouseEventHandler (servInstList_ItemClick);

			BgThread.DoWork += new DoWorkEventHandler (QueryLocalInstances);
			BgThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler (QueryLocalInstancesComplete);
        }

		private void SelectServerInstancePage_PageEnter (Object sender, PageEventArgs eventArgs)
        {	
           Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE",
                                new LinkLabelLinkClickedEventHandler(tsDbLink_Click),
                                true,
                                null);
            Frame.AddNavPaneLink("TSAUI_SELECT_SERVER_INSTANCE_TITLE",
                                 null,
                                 false,
                                 "TSAUI_TS_DATABASES_TITLE");
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE",
                                 new LinkLabelLinkClickedEventHandler(activeTsDbLink_Click),
                                 true,
                                 null);
            Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP",
                                 new LinkLabelLinkClickedEventHandler(helpLink_Click),
                                 true,
                                 null);

			// Start First Query
			this.ParentForm.Cursor = Cursors.WaitCursor;

			// A query still running from an earlier entry fills the list when it completes.
			if (BgThread.IsBusy)
				return;

			// Clearing happens only when a new run starts, so re-entering while idle does not
			// duplicate items.
			servInstList.Clear();
			LocalInstances.Clear();
			BgThread.RunWorkerAsync();
        }

		// Runs on the Background thread
		void QueryLocalInstances (Object sender, DoWorkEventArgs eventArgs)
		{
			lock (LocalInstances)
			{
				// Initialise
				DataTable Instances = SqlDataSourceEnumerator.Instance.GetDataSources();

				// Get all SQL instances for current machine
				foreach (DataRow Row in Instances.Rows)
				{
					String ServName = Row["ServerName"].ToString();
					// For a default instance this is empty, since DBNull.ToString returns an empty
					// string.
					String InstName = Row["InstanceName"].ToString();
						
					// Case-insensitive match: host "Abc" keeps a row whose ServerName is "ABC".
					if (MachineName.ToLower() == ServName.ToLower())
						LocalInstances.Add (InstName);
				}
			}
		}

		// Runs on main thread once Background thread completes
		// Use to repopulate list and update UI
		void QueryLocalInstancesComplete (Object sender, RunWorkerCompletedEventArgs eventArgs)
		{
            // If background thread completed with error raise exception
            if (eventArgs.Error != null)
            {
                // An exception thrown in QueryLocalInstances arrives here as eventArgs.Error; the
                // warning is shown and the list stays empty.
                Exception ex = eventArgs.Error;
                MessageBox.Show (this, String.Format (Properties.Resources.TSAUI_ENUM_LOCAL_INSTANCES_FAIL, ex.Message),
                                 Properties.Resources.TSAUI_APPLICATION_TITLE,
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
			    lock (LocalInstances)
			    {
				    foreach (String Name in LocalInstances)
				    {
					    // A blank instance name is the default instance and is listed under its synonym.
					    {
						    // The default instance's empty name is displayed as the synonym text;
						    // the click handler maps it back to "".
						    ListViewItem listInst = new ListViewItem (Name != "" ? Name : Properties.Resources.TSAUI_DEF_SQL_INST_SYNONYM);
						    listInst.ImageIndex = 0;

						    servInstList.Items.Add (listInst);
					    }
					}
				}
            }

			// Restore cursor
			this.ParentForm.Cursor = Cursors.Default;

			// Icon spacing is applied after items are added, on every completion, including after
			// an error.
			UiUtils.ListViewSetIconSpacing (servInstList, 100, 100);
		}

		private void servInstList_MouseLeave (Object sender, EventArgs eventArgs)
		{
			// Resets only when an item was hovered, so repeated leaves do nothing.
			if (HoverItem != null)
			{
				this.Cursor           = Cursors.Arrow;
				HoverItem.ImageIndex  = 0;
				HoverItem             = null;   // stop updating colors
			}
		}

		// Moves the cursor over the ListView
		private void servInstList_MouseMove (Object sender, MouseEventArgs eventArgs)
		{
			// Coordinates are relative to the list, as the mouse event supplies them.
			ListViewHitTestInfo info = servInstList.HitTest (eventArgs.X, eventArgs.Y);

			if (info.Item != null)
			{
				HoverItem = info.Item;   // start updating background
				this.Cursor = Cursors.Hand;
			}
			else
			{
				if (HoverItem != null)
				{
					this.Cursor           = Cursors.Arrow;
					HoverItem             = null;   // stop updating colors
				}
			}
		}

		// User selects Instance, get name and set focus.
		private void servInstList_ItemClick (Object sender, MouseEventArgs eventArgs)
		{
			// Determine whether item is selected
			ListViewHitTestInfo info = servInstList.HitTest (eventArgs.X, eventArgs.Y);
			if (info.Item != null)
			{
				// Get and format selected row data 
				ListViewItem selectedListRow = info.Item;

				String selectedInstName = selectedListRow.Text;
				// Reverses the display mapping so the default instance connects with an empty
				// instance name.
				if (selectedInstName == Properties.Resources.TSAUI_DEF_SQL_INST_SYNONYM)
					selectedInstName = "";

				DbServer selectedServer = new DbServer (MachineName, selectedInstName);

				this.ParentForm.Cursor = Cursors.WaitCursor;
				// CanConnect runs synchronously on the UI thread, so the window is blocked under
				// the wait cursor until it returns.
				Boolean canConnect = selectedServer.CanConnect;
				this.ParentForm.Cursor = Cursors.Default;               

				if (canConnect == true)
				{
					// The default server is stored before navigating, so the next page and later
					// runs see the same choice.
					TsManager.SetDefaultServer (selectedServer);
					Go (new TsDbHomePage (selectedServer));
				}
				else
				{
					String errMsg = String.Format (Properties.Resources.TSAUI_SERVER_CONNECT_FAIL,
												   selectedServer.ServerSpec);
					
						MessageBox.Show (this, errMsg,
									 Properties.Resources.TSAUI_APPLICATION_TITLE,
									 MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
    }

    /// <summary>
    /// Carries only a message through to UiException.
    /// </summary>
    internal class SrvConnectFailException : UiException
    {
        public SrvConnectFailException (String errorMsg) :
            base(errorMsg)
        {
        }
    }
}
