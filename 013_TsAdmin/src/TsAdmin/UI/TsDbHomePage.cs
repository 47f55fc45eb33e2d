#region Includes
//-----------------------------------------------------------------------
#region Using Directives

using System;
using System.Threading;
using System.Windows.Forms;
using MidaNia.Data;
using System.ComponentModel;
using Microsoft.Samples.Windows.Forms.Navigation;
using System.Drawing;
using MidaNia.Cam;

using AppResources = TsAdmin.Properties.Resources;

#endregion
//-----------------------------------------------------------------------
#endregion

namespace TsAdmin.UI
{
	public class TsDbHomePage : Page
	{
		/// <summary>
		/// Each member's value is a position in the image lists built in the constructor, so member
		/// order must match the order the images are added there. For example, TDI_DB_INACCESSIBLE
		/// is 4, the greyscale copy of image 0.
		/// </summary>
		enum TsDbImages
		{
			TDI_DB,
			TDI_DB_HOT,
			TDI_DB_ACTIVE,
			TDI_DB_ACTIVE_HOT,
			TDI_DB_INACCESSIBLE,
			TDI_DB_INVALID,
			TDI_DB_INVALID_HOT,
			TDI_DB_INVALID_ACTIVE,
			TDI_DB_INVALID_ACTIVE_HOT,
			TDI_DB_FUTURE,
			TDI_DB_FUTURE_HOT,
			TDI_DB_FUTURE_ACTIVE,
			TDI_DB_FUTURE_ACTIVE_HOT
		}

		System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label dbServerLabel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListView tsDbList;
		/// <summary>
		/// The item whose icon is currently swapped to its hot variant by the mouse handlers, or
		/// null when none is.
		/// </summary>
		ListViewItem HoverItem = null;
		private System.Windows.Forms.Label label4;
		private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel createTsLink;
		private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel migrateFfTsLink;
		private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel createTsFromBackupLink;
		private Button browseDbInstButton;
		private ComboBox comboListStyle;
		private TextBox txtInstanceVersion;

		/// <summary>
		/// Holds the value returned by GetTsDatabasesAsynchronous; it stays -1 until an enumeration
		/// starts. curDbServer_OnAdd compares it with the calling thread's ManagedThreadId.
		/// </summary>
		private int curWorkerThread = -1;
		
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
				
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TsDbHomePage));
			this.label1 = new System.Windows.Forms.Label();
			this.dbServerLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tsDbList = new System.Windows.Forms.ListView();
			this.label4 = new System.Windows.Forms.Label();
			this.createTsLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
			this.migrateFfTsLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
			this.createTsFromBackupLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
			this.browseDbInstButton = new System.Windows.Forms.Button();
			this.comboListStyle = new System.Windows.Forms.ComboBox();
			this.txtInstanceVersion = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// dbServerLabel
			// 
			resources.ApplyResources(this.dbServerLabel, "dbServerLabel");
			this.dbServerLabel.Name = "dbServerLabel";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// tsDbList
			// 
			this.tsDbList.AllowDrop = true;
			this.tsDbList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tsDbList.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.tsDbList, "tsDbList");
			this.tsDbList.Name = "tsDbList";
			this.tsDbList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.tsDbList.UseCompatibleStateImageBehavior = false;
			this.tsDbList.DragDrop += new System.Windows.Forms.DragEventHandler(this.tsDbList_DragDrop);
			this.tsDbList.DragEnter += new System.Windows.Forms.DragEventHandler(this.tsDbList_DragEnter);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// createTsLink
			// 
			resources.ApplyResources(this.createTsLink, "createTsLink");
			this.createTsLink.Name = "createTsLink";
			this.createTsLink.TabStop = true;
			// 
			// migrateFfTsLink
			// 
			resources.ApplyResources(this.migrateFfTsLink, "migrateFfTsLink");
			this.migrateFfTsLink.Name = "migrateFfTsLink";
			this.migrateFfTsLink.TabStop = true;
			// 
			// createTsFromBackupLink
			// 
			resources.ApplyResources(this.createTsFromBackupLink, "createTsFromBackupLink");
			this.createTsFromBackupLink.Name = "createTsFromBackupLink";
			this.createTsFromBackupLink.TabStop = true;
			// 
			// browseDbInstButton
			// 
			resources.ApplyResources(this.browseDbInstButton, "browseDbInstButton");
			this.browseDbInstButton.Name = "browseDbInstButton";
			this.browseDbInstButton.UseVisualStyleBackColor = true;
			// 
			// comboListStyle
			// 
			this.comboListStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboListStyle.FormattingEnabled = true;
			resources.ApplyResources(this.comboListStyle, "comboListStyle");
			this.comboListStyle.Name = "comboListStyle";
			this.comboListStyle.SelectedIndexChanged += new System.EventHandler(this.comboListStyle_SelectedIndexChanged);
			// 
			// txtInstanceVersion
			// 
			resources.ApplyResources(this.txtInstanceVersion, "txtInstanceVersion");
			this.txtInstanceVersion.Name = "txtInstanceVersion";
			this.txtInstanceVersion.ReadOnly = true;
			// 
			// TsDbHomePage
			// 
			this.Controls.Add(this.txtInstanceVersion);
			this.Controls.Add(this.comboListStyle);
			this.Controls.Add(this.browseDbInstButton);
			this.Controls.Add(this.createTsFromBackupLink);
			this.Controls.Add(this.migrateFfTsLink);
			this.Controls.Add(this.createTsLink);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tsDbList);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.dbServerLabel);
			this.Controls.Add(this.label1);
			this.Name = "TsDbHomePage";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Wires the page to the server's enumeration events, builds the icon lists and restores
		/// the saved view style. The database list itself is filled later, on PageEnter.
		/// </summary>
		public TsDbHomePage(DbServer activeDbServer) : base(activeDbServer)
		{
			InitializeComponent();

            // AddDatabase passes this delegate to Invoke when an OnAdd event arrives off the UI
            // thread.
            m_AddDatabaseDelegate = new DelegateAddDatabase(AddDatabase);

			// The OnStart and OnEnd handlers are empty; only OnAdd adds items to the list.
			CurDbServer.OnStart += new DbServerEventHandler(curDbServer_OnStart);
			CurDbServer.OnAdd += new DbServerEventHandler(curDbServer_OnAdd);
			CurDbServer.OnEnd += new DbServerEventHandler(curDbServer_OnEnd);

			PageEnter += new PageEventHandler(TsDbHomePage_PageEnter);

			Text = AppResources.TSAUI_TS_DATABASES_TITLE;

			// event handlers.
			createTsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(createEmptyTsLink_Click);
			migrateFfTsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(migrateFfTsLink_Click);
			createTsFromBackupLink.LinkClicked += new LinkLabelLinkClickedEventHandler(createTsFromBackupLink_Click);

			// event handler for browse instance button
			browseDbInstButton.Click += new EventHandler(browseDbInstButton_Click);

			// display server name
			dbServerLabel.Text = CurDbServer.ServerSpec;

			// image list.
			ImageList largeImageList = new ImageList();
			// The 13 images are added in the same order as the TsDbImages members, so an item's
			// ImageIndex can be set from the enum.
			largeImageList.ImageSize = new Size(32, 32);
			largeImageList.ColorDepth = ColorDepth.Depth32Bit;
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_32_n_p);
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_32_h_p);
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_selected_32_n_p);
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_selected_32_h_p);
			// The inaccessible icon is built at run time as a greyscale copy of the plain database
			// image, not loaded as its own resource.
			largeImageList.Images.Add((Image)UiUtils.ConvertBmpToGreyscale(AppResources.TSAR_IMG_Database_32_n_p));
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_invalid_32_n_p);
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_invalid_32_h_p);
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_invalid_selected_32_n_p);
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_invalid_selected_32_h_p);
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_future_32_n_p);
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_future_32_h_p);
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_future_selected_32_n_p);
			largeImageList.Images.Add((Image)AppResources.TSAR_IMG_Database_future_selected_32_h_p);
			tsDbList.LargeImageList = largeImageList;

			// The small list holds the same 13 images in the same order, so one ImageIndex works
			// in both views. ImageList scales each image to 16x16 when it is added.
			ImageList smallImageList = new ImageList();
			smallImageList.ImageSize = new Size(16, 16);
			smallImageList.ColorDepth = ColorDepth.Depth32Bit;
			foreach(Image image in largeImageList.Images) {
				smallImageList.Images.Add(image);
			}

			tsDbList.SmallImageList = smallImageList;

			// Combo positions 0 and 1 match the cases in comboListStyle_SelectedIndexChanged and
			// the index saved to the registry.
			comboListStyle.Items.Add(AppResources.TSAUI_LARGE_ICON_VIEW);
			comboListStyle.Items.Add(AppResources.TSAUI_SMALL_ICON_VIEW);

			tsDbList.View = View.LargeIcon;

			CamConfig reference = new CamConfig();
			string str = reference.GetRegistryString(CamConfig.HKEY_CURRENT_USER, "MidaNia", "TS View Style");
			// The handler is already hooked up in InitializeComponent, so setting SelectedIndex
			// here fires comboListStyle_SelectedIndexChanged. That applies the view and writes the
			// same value back. An empty registry string falls back to 0, the large-icon view.
			comboListStyle.SelectedIndex = ((str.Length > 0) ? int.Parse(str) : 0);

			tsDbList.MouseMove += new MouseEventHandler(tsDbList_MouseMove);
			tsDbList.MouseLeave += new EventHandler(tsDbList_MouseLeave);
			tsDbList.MouseClick += new MouseEventHandler(tsDbList_ItemClick);

			// Sets icon spacing to 80 by 80, after the view and image lists are in place.
			UiUtils.ListViewSetIconSpacing(tsDbList, 80, 80);
			
			// disable UI elements if the type of server doesn't allow database open
            if (CurDbServer.Disabled)
            {
                // When the server is disabled, every control that acts on its databases is turned
                // off. LoadDatabases also returns early in this case, so the list stays empty.
                createTsLink.Enabled = false;
                migrateFfTsLink.Enabled = false;
                createTsFromBackupLink.Enabled = false;
                tsDbList.Enabled = false;
                comboListStyle.Enabled = false;
				return;
            }
		}

		/// <summary>
		/// Runs on each visit to the page, so the nav pane links, the version text and the database
		/// list are all rebuilt every time.
		/// </summary>
		void TsDbHomePage_PageEnter(object sender, PageEventArgs eventArgs)
		{
			Frame.AddNavPaneLink("TSAUI_TS_DATABASES_TITLE", new LinkLabelLinkClickedEventHandler(tsDbLink_Click), false, null);
			Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_DATABASE_TITLE", new LinkLabelLinkClickedEventHandler(activeTsDbLink_Click), true, null);
			Frame.AddNavPaneLink("TSAUI_ACTIVE_TS_HELP", new LinkLabelLinkClickedEventHandler(helpLink_Click), true, null);
			Frame.AddNavPaneLink("TSAUI_ABOUT", new LinkLabelLinkClickedEventHandler(aboutLink_Click), true, null);

			// set instance version number
			txtInstanceVersion.Text = GetInstanceVersion();

			// reload the database list
			LoadDatabases();
		}

		/// <summary>
		/// Catches only exceptions raised while the enumeration is being started. Results and
		/// per-database errors come back later through curDbServer_OnAdd.
		/// </summary>
		private void LoadDatabases()
		{
			// Don't scan if we have no permission to see the database info.
            if (CurDbServer.Disabled)
            {
				return;
            }

			try
			{
				// Enumerate asynchronously the MidaNia databases installed.
				EnumerateTsDbs();
			}
			catch(Exception exception)
			{
				// EnumerateTsDbs throws this exception type with an empty message, so a dedicated
				// text naming the server is shown instead of exception.Message.
				if (exception is SrvConnectFailException)
				{
					MessageBox.Show(this, String.Format(AppResources.TSAUI_SERVER_CONNECT_FAIL, CurDbServer.ServerSpec), AppResources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show(this, String.Format(AppResources.TSAUI_TS_DB_ENUMERATION_FAILED, CurDbServer.ServerSpec, exception.Message), AppResources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Swaps the hovered item's icon to its hot variant and shows the hand cursor. When the
		/// pointer moves off all items, the icon is swapped back and HoverItem is cleared. Icons
		/// with no listed hot mapping, such as TDI_DB_INACCESSIBLE, keep their image.
		/// </summary>
		private void tsDbList_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			ListViewHitTestInfo hit = tsDbList.HitTest(eventArgs.X, eventArgs.Y);
			if (hit.Item != null)
			{
				HoverItem = hit.Item;
				Cursor = Cursors.Hand;
				// Example: an active database shows image 2 (TDI_DB_ACTIVE). Hovering it changes
				// the index to 3 (TDI_DB_ACTIVE_HOT).
				if (HoverItem.ImageIndex == (int)TsDbImages.TDI_DB)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_HOT;
				}
				else if ((int) TsDbImages.TDI_DB_FUTURE == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_FUTURE_HOT;
				}
				else if ((int) TsDbImages.TDI_DB_INVALID == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_INVALID_HOT;
				}
				else if ((int) TsDbImages.TDI_DB_ACTIVE == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_ACTIVE_HOT;
				}
				else if ((int) TsDbImages.TDI_DB_FUTURE_ACTIVE == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_FUTURE_ACTIVE_HOT;
				}
				else if ((int) TsDbImages.TDI_DB_INVALID_ACTIVE == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_INVALID_ACTIVE_HOT;
				}
			}
			else if (HoverItem != null)
			{
				// This branch is the exact reverse of the mapping above, so each hot index returns
				// to the index it came from.
				Cursor = Cursors.Arrow;
				if ((int) TsDbImages.TDI_DB_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB;
				}
				else if ((int) TsDbImages.TDI_DB_FUTURE_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_FUTURE;
				}
				else if ((int) TsDbImages.TDI_DB_INVALID_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_INVALID;
				}
				else if ((int) TsDbImages.TDI_DB_ACTIVE_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_ACTIVE;
				}
				else if ((int) TsDbImages.TDI_DB_FUTURE_ACTIVE_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_FUTURE_ACTIVE;
				}
				else if ((int) TsDbImages.TDI_DB_INVALID_ACTIVE_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_INVALID_ACTIVE;
				}
				// Clearing HoverItem means a later move over empty space does nothing until
				// another item is hovered.
				HoverItem = null;
			}
		}

		/// <summary>
		/// Does the same restore as the off-item branch of tsDbList_MouseMove, for when the pointer
		/// leaves the list entirely.
		/// </summary>
		private void tsDbList_MouseLeave(System.Object sender, System.EventArgs eventArgs)
		{
			if (HoverItem != null)
			{
				Cursor = Cursors.Arrow;
				if ((int) TsDbImages.TDI_DB_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB;
				}
				else if ((int) TsDbImages.TDI_DB_FUTURE_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_FUTURE;
				}
				else if ((int) TsDbImages.TDI_DB_INVALID_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_INVALID;
				}
				else if ((int) TsDbImages.TDI_DB_ACTIVE_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_ACTIVE;
				}
				else if ((int) TsDbImages.TDI_DB_FUTURE_ACTIVE_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_FUTURE_ACTIVE;
				}
				else if ((int) TsDbImages.TDI_DB_INVALID_ACTIVE_HOT == HoverItem.ImageIndex)
				{
					HoverItem.ImageIndex = (int) TsDbImages.TDI_DB_INVALID_ACTIVE;
				}
				HoverItem = null;
			}
		}

		/// <summary>
		/// Each navigation handler on this page sets CancelScanning on the shared server before
		/// calling Go.
		/// </summary>
		private void createEmptyTsLink_Click(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs eventArgs)
		{
			// if we're here then cancel db enumeration on the current DB server (thread should be finished already)
			CurDbServer.CancelScanning = true;
			Go(new CreateTsDbPage(CurDbServer));
		}

		private void migrateFfTsLink_Click(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs eventArgs)
		{
			CurDbServer.CancelScanning = true;
			Go(new MigrateFfTsPage(CurDbServer));
		}

		private void createTsFromBackupLink_Click(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs eventArgs)
		{
			CurDbServer.CancelScanning = true;
			Go(new CreateTsFromBackupPage(CurDbServer));
		}

		/// <summary>
		/// Acts on the clicked item only. A click on empty space in the list does nothing.
		/// </summary>
		private void tsDbList_ItemClick(System.Object sender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			// hit-test
			ListViewHitTestInfo hit = tsDbList.HitTest(eventArgs.X, eventArgs.Y);
			if (hit.Item != null)
			{
				ListViewItem item = hit.Item;
				// The Tag is a MidaNiaDb for reachable databases and an Exception for
				// inaccessible ones; any other Tag is ignored.
				if (item.Tag is MidaNiaDb)
				{
					// Opens the administration page for this database. Scanning is cancelled
					// first, as in the link handlers.
					MidaNiaDb tsdb = (MidaNiaDb)item.Tag;
					CurDbServer.CancelScanning = true;
					Go(new AdminExistingTsHomePage(CurDbServer, tsdb));
				}
				else if (item.Tag is Exception) // otherwise, error on connecting
				{
					// The exception stored by AddDatabase is shown with the server spec, so the
					// user sees why that database could not be reached.
					Exception exception = (Exception)item.Tag;
					MessageBox.Show(this, String.Format(AppResources.TSAUI_COULD_NOT_CONNECT_TO_SERVER, CurDbServer.ServerSpec, exception.Message), AppResources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Throws SrvConnectFailException before touching the list if the server cannot be
		/// connected. Otherwise it empties the list and starts an asynchronous scan using the
		/// active database's credentials.
		/// </summary>
		private void EnumerateTsDbs()
		{
			// Because the throw comes before Clear, a failed connect leaves the previous list
			// contents in place.
			if (!CurDbServer.CanConnect)
				throw new SrvConnectFailException("");

			// Clear all items in list view
			tsDbList.Clear();

			// Get admin credentials
			MidaNia.Data.Security.ISqlSrvCredentials credentials = TsManager.GetActiveTsDbCredentials();

			// Asynchronously contacts each database in the database list, attempting to open a connection.
			curWorkerThread = CurDbServer.GetTsDatabasesAsynchronous(credentials);
		}
	
		// callbacks for tsdb enumeration
		private void curDbServer_OnStart(Object sender, DbServerEventArgs e)
		{
		}

        /// <summary>
        /// Matches AddDatabase's signature so Invoke can call it with the event args as its single
        /// argument.
        /// </summary>
        private delegate void DelegateAddDatabase(DbServerEventArgs e);
        private DelegateAddDatabase m_AddDatabaseDelegate = null;

		private void curDbServer_OnAdd(Object sender, DbServerEventArgs e)
		{
			// Only events raised on the thread recorded in curWorkerThread are handled. Events
			// from any other thread, such as an earlier scan, are dropped.
			if (Thread.CurrentThread.ManagedThreadId == curWorkerThread)
			{
				AddDatabase(e);
			}
		}
		private void curDbServer_OnEnd(Object sender, DbServerEventArgs e)
		{
		}

		/// <summary>
		/// Turns one enumeration result into a list item. A reachable database gets its MidaNiaDb
		/// as Tag. A failed one gets an inaccessible icon with the Exception as Tag.
		/// tsDbList_ItemClick relies on these two Tag types.
		/// </summary>
		private void AddDatabase(DbServerEventArgs e)
		{
			// Controls may only be changed on the UI thread, so off-thread calls re-enter this
			// method through Invoke with the same args and then return.
			if (this.InvokeRequired == true)
			{
                this.Invoke(m_AddDatabaseDelegate, new object[] { e });
				return;
			}

			if (e.exception == null)
			{
				// get active tsdb spec.
                SqlDatabaseSpec activeTsDbSpec = TsManager.GetActiveTsDbSpec();

				MidaNiaDb tsdb = e.db;
				// The list sorts ascending, so items appear ordered by name whatever order the
				// scan delivers them.
				ListViewItem item = new ListViewItem(tsdb.Name);
				item.Tag = tsdb;

				// this is the active db; hilite it!
				if (CurDbServer.ServerSpec.ToLower() == activeTsDbSpec.ServerSpec.ToLower() &&
					 activeTsDbSpec.DatabaseName.ToLower() == tsdb.Name.ToLower())
				{
					// The icon is chosen by checking CurrentMajorSchema first, then NewerSchema,
					// with anything else counted as invalid. The active branch picks the ACTIVE
					// variants of the same three icons.
					if (tsdb.CurrentMajorSchema)
					{
						item.ImageIndex = (int)TsDbImages.TDI_DB_ACTIVE;
					}
					else if (tsdb.NewerSchema)
					{
						item.ImageIndex = (int)TsDbImages.TDI_DB_FUTURE_ACTIVE;
					}
					else
					{
						item.ImageIndex = (int)TsDbImages.TDI_DB_INVALID_ACTIVE;
					}
				}
				else
				{
					if (tsdb.CurrentMajorSchema)
					{
						item.ImageIndex = (int)TsDbImages.TDI_DB;
					}
					else if (tsdb.NewerSchema)
					{
						item.ImageIndex = (int)TsDbImages.TDI_DB_FUTURE;
					}
					else
					{
						item.ImageIndex = (int)TsDbImages.TDI_DB_INVALID;
					}
				}

				if (this.InvokeRequired == true)
				{
                    this.Invoke(m_AddDatabaseDelegate, new object[] { e });
					return;
				}

				tsDbList.Items.Add(item);

				return;
			}
			else
			{
				// An error with no database name gets a plain message box and no list item, since
				// there is nothing to label the item with.
				if (e.strName.Length == 0)
				{
					MessageBox.Show(e.exception.Message);
					return;
                }
            }

			// Reached only when e.exception is set and a name is present. The item is clickable,
			// and clicking it shows the stored error.
			ListViewItem errorItem = new ListViewItem(e.strName);
			errorItem.ImageIndex = (int)TsDbImages.TDI_DB_INACCESSIBLE;
			errorItem.Tag = e.exception;
			tsDbList.Items.Add(errorItem);
		}

		private void browseDbInstButton_Click(System.Object sender, System.EventArgs eventArgs)
		{
			CurDbServer.CancelScanning = true;
			Go(new SelectServerInstancePage(CurDbServer));
		}

		/// <summary>
		/// Shows a drop effect only if the dropped data contains at least one file whose last four
		/// characters, compared lowercased, are ".tdb". For example, "Sales.TDB" qualifies.
		/// </summary>
		private void tsDbList_DragEnter(Object sender, DragEventArgs e)
		{
			// only allow .tdb files to be dragged into the ts db list.
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				// FileDrop data is an array of full paths, one per dropped file.
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

				foreach(string file in files)
				{
					string extension = file.Substring(file.Length - 4).ToLower();
					if (extension == ".tdb")
					{
						e.Effect = DragDropEffects.All;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Restores every dropped .tdb file in turn as a database on this server, then reloads the
		/// list once after all files are done.
		/// </summary>
		private void tsDbList_DragDrop(Object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			foreach(string file in files)
			{
				// Uses the same extension test as tsDbList_DragEnter. Other files in the drop are
				// skipped silently.
				string extension = file.Substring(file.Length - 4).ToLower();
				if (extension == ".tdb")
				{
					try
					{
						// Locking on the server object means two restores that also lock it cannot
						// run at the same time.
						lock(CurDbServer) // serialize with other backup/restores
						{
							// create a tsdb backup object, using filename.
							MidaNiaDb tsdb = null;
							TsBackup tsbackup = new TsBackup(file, CurDbServer);

							string dbName = tsbackup.DatabaseName;

							// If the backup's database name is already taken, it is restored under
							// a generated name instead, so an existing database is never the
							// target.
							if (CurDbServer.DbExists(dbName))
							{
								dbName = CurDbServer.GenUniqueDbName(dbName);
							}

							// restore backup to database.
							tsdb = tsbackup.Restore(dbName, CurDbServer); // restore locks database and loads settings

							// A restored database with an older but upgradable schema is brought
							// to the latest schema straight away, inside the same lock.
							if (tsdb.UpgradableSchema)
							{
								// if restored tsdb is upgradable, upgrade schema to latest.
								tsdb.UpgradeSchemaToLatest();
							}
						}
					}
					catch(DataException exception)
					{
						// Each file's failure is reported separately and the loop carries on with
						// the next file. The DataException and general Exception branches show the
						// same message.
						MessageBox.Show(this, String.Format(AppResources.TSAUI_RESTORE_TS_ERROR, file, exception.Message), AppResources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					catch(Exception exception)
					{
						MessageBox.Show(this, String.Format(AppResources.TSAUI_RESTORE_TS_ERROR, file, exception.Message), AppResources.TSAUI_APPLICATION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}

			// reload.
			LoadDatabases();
		}

		/// <summary>
		/// Applies the selected view and stores the index as a string under "TS View Style". The
		/// constructor reads that value back on the next start.
		/// </summary>
		private void comboListStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// set list view to large icon or list
			int selectedIndex;
			selectedIndex = comboListStyle.SelectedIndex;
			switch (selectedIndex)
			{
				// Index 0 is the large-icon view and 1 is View.List; any other index leaves the
				// view unchanged but is still saved.
				case 0: tsDbList.View = View.LargeIcon;	break;
				case 1: tsDbList.View = View.List;			break;
			}

			// save list style setting to registry
			CamConfig config = new CamConfig();
			string key = selectedIndex.ToString();
			config.PutRegistryString(CamConfig.HKEY_CURRENT_USER, "MidaNia", "TS View Style", key);
		}
	}
}
