/*
 * Provides a Windows Forms browser for folders and files on a vault server, a dialog that collects
 * undo-checkout options, and per-user registry storage of working folders. The browser control
 * needs its Helper, ServerFileInfo and Mode set before Initialize runs, since Initialize reads the
 * service manager and the shared file info. It then fills a folder tree whose deeper levels are
 * fetched on double-click. Each folder selection lists that folder's latest files and records the
 * folder, and later the chosen file, in the ServerFileInfo object the host also holds. The dialog
 * and the WorkingFolders helper work independently of the browser.
 */
using BlackFox.Win32;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Win32;

using Autodesk.Connectivity.WebServices;
using Autodesk.Connectivity.WebServicesTools;

namespace EdgeVault
{
    #region vaultBrowserCtrl UserControl

    /// <summary>
    /// Hosts a folder tree on the left and a file list on the right, with a filename box below; the
    /// host reads the chosen folder and file back through ServerFileInfo and Filename.
    /// </summary>
    public class vaultBrowserCtrl: UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listFiles;
        private System.Windows.Forms.TreeView treeViewFolders;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textFilename;

        /// <summary>
        /// Both helper fields are assigned only through the Helper setter; any server call made
        /// before that setter runs has no service manager to use.
        /// </summary>
        private VaultClientHelper m_helper;
        private Autodesk.Connectivity.WebServicesTools.WebServiceManager m_serviceMgr;
        /// <summary>
        /// Holds the single folder image at index 0, which the root node refers to.
        /// </summary>
        private ImageList m_folderIcons = new ImageList();
        /// <summary>
        /// Shared with the host: SetActiveFolder resets it and sets Folder, and a file selection
        /// sets File.
        /// </summary>
        private ServerFileInfo m_serverFileInfo;
        private TaskMode m_mode;
        /// <summary>
        /// Cache of small file-type icons keyed by file extension, filled as folders are listed.
        /// </summary>
        private System.Windows.Forms.ImageList m_fileTypeIcons = new ImageList();

        public VaultClientHelper Helper
        {
            set
            {
                // The service manager is taken from the helper at assignment time, so a later
                // change inside the helper is not seen here.
                m_helper = value;
                m_serviceMgr = m_helper.ServiceManager;
            }
        }   
        
        public delegate void FileSelectionChangeEvent();
        /// <summary>
        /// Raised after a file selection has updated ServerFileInfo.File and the filename box; it
        /// carries no arguments, so handlers read ServerFileInfo.
        /// </summary>
        public event FileSelectionChangeEvent FileSelChange;

        public delegate void DoubleClickFileEvent();
        /// <summary>
        /// Raised on any double-click in the file list, whether or not a file is selected.
        /// </summary>
        public event DoubleClickFileEvent DoubleClickFile;

        public ServerFileInfo ServerFileInfo
        {
            get { return m_serverFileInfo; }
            set { m_serverFileInfo = value; }
        }

        /// <summary>
        /// Returns the text box contents, which the user may edit, so this can differ from
        /// ServerFileInfo.File.Name.
        /// </summary>
        public string Filename
        {
            get { return textFilename.Text; }
        }

        public TaskMode Mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }

        public vaultBrowserCtrl()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            listFiles.AllowColumnReorder = true;
            listFiles.FullRowSelect = true;
            listFiles.MultiSelect = false;

            // A width of -2 sizes each column to its header at first; both widths are then
            // overridden below.
            listFiles.Columns.Add(EdgeVault.Properties.Resources.FileCaption, -2, HorizontalAlignment.Left);
            listFiles.Columns.Add(EdgeVault.Properties.Resources.StatusCaption, -2, HorizontalAlignment.Left);
            listFiles.Columns[1].Width = 120;
            // The name column takes the remaining width, e.g. a 383-pixel list gives 383 - 120 - 2
            // = 261.
            listFiles.Columns[0].Width = listFiles.Width - listFiles.Columns[1].Width - 2;

            m_folderIcons.Images.Add(EdgeVault.Properties.Resources.foldericon);
            treeViewFolders.ImageList = m_folderIcons;
            listFiles.SmallImageList = m_fileTypeIcons;

            if (Mode == TaskMode.Add)
            {
                // In Add mode the box is prefilled from the shared file info, and list selections
                // later leave it untouched.
                textFilename.Text = m_serverFileInfo.Filename;
            }

            AddFolders();

            //  expand last active folder if possible
            if (m_helper.PreviousFolderSel != -1)
            {
                try
                {
                    Folder folder = 
                        m_serviceMgr.DocumentService.GetFolderById(m_helper.PreviousFolderSel);
                    SetActiveFolder(folder);
                    // Only folders already loaded in the tree can be found and expanded; a deeper
                    // folder still gets its files listed by SetActiveFolder.
                    ExpandFolder(folder);
                }
                catch
                {
                }
            }
            else
            {
                Folder rootFolder = m_serviceMgr.DocumentService.GetFolderRoot();
                SetActiveFolder(rootFolder);
            }

            // At this point the top level holds just the root node, so this shows its first-level
            // children.
            for (int i = 0; i < treeViewFolders.Nodes.Count; i++)
            {
                treeViewFolders.Nodes[i].Expand();
            }
        }

        /// <summary>
        /// Rebuilds the tree with the root and its direct children only; deeper levels are loaded
        /// lazily by treeViewFolders_DoubleClick.
        /// </summary>
        public void AddFolders()
        {
            treeViewFolders.Nodes.Clear();
            Folder rootFolder = m_serviceMgr.DocumentService.GetFolderRoot();                
            TreeNode rootNode = new TreeNode();
            // Each node's Name is the folder id and its Tag the Folder object, which the select
            // and expand handlers cast back.
            rootNode.Name = rootFolder.Id.ToString();
            rootNode.Text = "($)";
            rootNode.Tag = rootFolder;
            rootNode.ImageIndex = 0;
            treeViewFolders.Nodes.Add(rootNode);

            Folder[] folders = m_serviceMgr.DocumentService.GetFoldersByParentId(rootFolder.Id, false);
            foreach (Folder subFolder in folders)
            {          
                TreeNode newNode = new TreeNode();
                newNode.Name = subFolder.Id.ToString();
                newNode.Text = subFolder.Name;
                newNode.Tag = subFolder;                              
                rootNode.Nodes.Add(newNode);
            }
        }

        /// <summary>
        /// Resets the shared file info, records the folder, and fills the list with the folder's
        /// latest files; any server error is shown in a message box and the list is left as far as
        /// it got.
        /// </summary>
        public void SetActiveFolder(Folder folder)
        {                        
            try
            {
                m_serverFileInfo.Reset();
                m_serverFileInfo.Folder = folder;

                listFiles.Items.Clear();
                int defaultItem = 0;

                File[] files = m_serviceMgr.DocumentService.GetLatestFilesByFolderId(folder.Id, false);
                if (files != null)
                {
                    foreach(File file in files)
                    {
                        ListViewItem item = listFiles.Items.Add(file.Name);                            
                        string statusText = "";
                        string extension = System.IO.Path.GetExtension(file.Name);

                        // An extension is looked up in the system only once; for example, the
                        // first ".txt" file adds its icon and later ones reuse the cached key.
                        if (m_fileTypeIcons.Images.Keys.Contains(extension))
                        {
                            item.ImageKey = extension;
                        }
                        else
                        {
                            Icon icon = Icons.IconFromExtension(extension, Icons.SystemIconSize.Small);
                            // When no icon is returned the item simply has no image.
                            if (icon != null)
                            {
                                m_fileTypeIcons.Images.Add(extension, icon);
                                item.ImageKey = extension;
                            }
                        }

                        if (file.CheckedOut == true)
                        {
                            statusText = GetCheckOutUserName(file);
                        }

                        item.Tag = file;

                        // Only checked-out files get a status sub-item holding the user name and a
                        // blue name; other rows have no second sub-item.
                        if (file.CheckedOut == true)
                        {
                            item.ForeColor = Color.FromArgb(25,25,250);
                            ListViewItem.ListViewSubItem subItem = item.SubItems.Add(statusText);
                            subItem.Font = new Font(listFiles.Font, FontStyle.Regular);
                            subItem.ForeColor = Color.FromArgb(0,0,0);
                        }
                    }
                }

                // Every file added an item, so index 0 exists; selecting it raises
                // SelectedIndexChanged, which records the file and fires FileSelChange outside Add
                // mode.
                if (files != null && files.GetLength(0) > 0)
                {
                    listFiles.Items[defaultItem].Selected = true;
                    listFiles.Focus();
                }                    
            }
            catch(System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            SizeColumns();
        }

        /// <summary>
        /// Returns an empty string if the user lookup throws, so the status column shows a blank
        /// name.
        /// </summary>
        private string GetCheckOutUserName(File file)
        {
            string userName = "";

            try
            {
                User user = m_serviceMgr.AdminService.GetUserByUserId(file.CkOutUserId);
                userName = user.Name;
            }
            catch (System.Exception)
            {
            }
            return userName;
        }

        private void ExpandFolder(Folder folder)
        {
            Expand(folder.Id, treeViewFolders.Nodes);
        }
        /// <summary>
        /// Depth-first search over the loaded nodes; on a match it expands the node and every
        /// ancestor so the folder becomes visible.
        /// </summary>
        private void Expand(long folderId, TreeNodeCollection nodes)
        {
            foreach(TreeNode node in nodes)
            {
                Folder folder = (Folder)node.Tag;
                if (folder.Id == folderId)
                {
                    node.Expand();
                    TreeNode tempNode = node.Parent;
                    while(tempNode != null)
                    {
                        tempNode.Expand();
                        tempNode = tempNode.Parent;
                    }                        
                    break;
                }
                Expand(folderId, node.Nodes);
            }
        }

        private void treeViewFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = treeViewFolders.SelectedNode;
            Folder folder = (Folder)node.Tag;
            SetActiveFolder(folder);
        }

        /// <summary>
        /// Queries the server on each double-click but adds children only to a node that has none
        /// yet, so repeated double-clicks add no duplicates and an already-filled node is not
        /// refreshed.
        /// </summary>
        private void treeViewFolders_DoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Folder folder = (Folder)e.Node.Tag;
            Folder[] folders = m_serviceMgr.DocumentService.GetFoldersByParentId(folder.Id, false);            
            if(folders != null && e.Node.Nodes.Count <= 0)
            {
                foreach (Folder subFolder in folders)
                {          
                    TreeNode newNode = new TreeNode();
                    newNode.Name = subFolder.Id.ToString();
                    newNode.Text = subFolder.Name;
                    newNode.Tag = subFolder;
                    e.Node.Nodes.Add(newNode);                               
                }
                e.Node.Expand();
            }
        }

        private void listFiles_SelectedIndexChanged(object sender, EventArgs e)
        {

            // In Add mode the user is naming a new file, so a list selection must not overwrite
            // the filename or ServerFileInfo.File.
            if (Mode == TaskMode.Add)
            {
                return;
            }

            try
            {
                // MultiSelect is off, so the count is 0 or 1; a 0 while the selection moves is
                // ignored.
                if (listFiles.SelectedIndices.Count == 1)
                {
                    int index = listFiles.SelectedIndices[0];
                    ListViewItem item = listFiles.Items[index];
                    m_serverFileInfo.File = (File)item.Tag;

                    textFilename.Text = m_serverFileInfo.File.Name;

                    if (FileSelChange != null)
                    {
                        FileSelChange();
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void listFiles_dblClick(object sender, EventArgs e)
        {
            if (DoubleClickFile != null)
            {
                DoubleClickFile();
            }
        }

        private void VaultBrowser_resize(object sender, EventArgs e)
        {
        }

        private void SizeColumns()
        {
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region private void InitializeComponent()
        /// <summary>
        /// NodeMouseDoubleClick is used for the tree so the handler receives the clicked node in
        /// its event args.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewFolders = new System.Windows.Forms.TreeView();
            this.listFiles = new System.Windows.Forms.ListView();
            this.label2 = new System.Windows.Forms.Label();
            this.textFilename = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewFolders);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listFiles);
            this.splitContainer1.Size = new System.Drawing.Size(574, 266);
            this.splitContainer1.SplitterDistance = 187;
            this.splitContainer1.TabIndex = 1;
            // 
            // treeViewFolders
            // 
            this.treeViewFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewFolders.HideSelection = false;
            this.treeViewFolders.Location = new System.Drawing.Point(0, 0);
            this.treeViewFolders.Name = "treeViewFolders";
            this.treeViewFolders.Size = new System.Drawing.Size(187, 266);
            this.treeViewFolders.TabIndex = 0;
            this.treeViewFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewFolders_AfterSelect);
            this.treeViewFolders.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewFolders_DoubleClick);
            // 
            // listFiles
            // 
            this.listFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listFiles.HideSelection = false;
            this.listFiles.Location = new System.Drawing.Point(0, 0);
            this.listFiles.Name = "listFiles";
            this.listFiles.ShowItemToolTips = true;
            this.listFiles.Size = new System.Drawing.Size(383, 266);
            this.listFiles.TabIndex = 0;
            this.listFiles.UseCompatibleStateImageBehavior = false;
            this.listFiles.View = System.Windows.Forms.View.Details;
            this.listFiles.SelectedIndexChanged += new System.EventHandler(this.listFiles_SelectedIndexChanged);
            this.listFiles.DoubleClick += new System.EventHandler(this.listFiles_dblClick);
            this.listFiles.Resize += new System.EventHandler(this.VaultBrowser_resize);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 275);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Filename";
            // 
            // textFilename
            // 
            this.textFilename.Location = new System.Drawing.Point(70, 274);
            this.textFilename.Name = "textFilename";
            this.textFilename.Size = new System.Drawing.Size(500, 20);
            this.textFilename.TabIndex = 11;
            // 
            // vaultBrowserCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textFilename);
            this.Controls.Add(this.splitContainer1);
            this.Name = "vaultBrowserCtrl";
            this.Size = new System.Drawing.Size(574, 297);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
    #endregion

    #region UndoCheckoutDialog
    /// <summary>
    /// Lets the user tick vault files for undo checkout and choose whether working copies are
    /// deleted; after OK the caller reads Options.
    /// </summary>
    public class UndoCheckoutDialog : Form
    {
        #region Controls and members
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.CheckBox checkDeleteLocal;
        private VaultLocationTree vaultLocationTree;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;

        private VaultClientHelper m_helper;
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region private void InitializeComponent()
        private void InitializeComponent()
        {
            this.buttonHelp = new System.Windows.Forms.Button();
            this.checkDeleteLocal = new System.Windows.Forms.CheckBox();
            this.vaultLocationTree = new EdgeVault.VaultLocationTree();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(118, 326);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(87, 27);
            this.buttonHelp.TabIndex = 12;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // checkDeleteLocal
            // 
            this.checkDeleteLocal.AutoSize = true;
            this.checkDeleteLocal.Location = new System.Drawing.Point(12, 288);
            this.checkDeleteLocal.Name = "checkDeleteLocal";
            this.checkDeleteLocal.Size = new System.Drawing.Size(200, 17);
            this.checkDeleteLocal.TabIndex = 11;
            this.checkDeleteLocal.Text = "Close files and delete working copies";
            this.checkDeleteLocal.UseVisualStyleBackColor = true;
            // 
            // vaultLocationTree
            // 
            this.vaultLocationTree.Dock = System.Windows.Forms.DockStyle.Top;
            this.vaultLocationTree.FileInfoArray = null;
            this.vaultLocationTree.Location = new System.Drawing.Point(0, 0);
            this.vaultLocationTree.Name = "vaultLocationTree";
            this.vaultLocationTree.Size = new System.Drawing.Size(395, 270);
            this.vaultLocationTree.TabIndex = 10;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(304, 326);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 27);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(211, 326);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // UndoCheckoutDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 357);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.checkDeleteLocal);
            this.Controls.Add(this.vaultLocationTree);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UndoCheckoutDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Undo Checkout";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Members
        public UndoCheckoutOptions Options
        {
            get { return m_options; }
        }
        #endregion

        /// <summary>
        /// Options keep their defaults unless OK passes validation; Cancel closes through the
        /// button's DialogResult without touching them.
        /// </summary>
        private UndoCheckoutOptions m_options = new UndoCheckoutOptions();

        public UndoCheckoutDialog(VaultClientHelper helper, ServerFileInfoArray fileInfoArray)
        {
            InitializeComponent();
            m_helper = helper;
            // The file array is assigned before the tree's Initialize call so it is in place when
            // that runs.
            vaultLocationTree.FileInfoArray = fileInfoArray;
            vaultLocationTree.Initialize();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Refuses to close when no entry is checked and leaves the dialog open.
            if (!ValidateForm())
            {
                MessageBox.Show(EdgeVault.Properties.Resources.NoFilesSelected);
                return;
            }

            m_options.DeleteLocalCopies = checkDeleteLocal.Checked;

            DialogResult = DialogResult.OK;
            // Posts Close to run after this click handler has returned, once DialogResult is set.
            BeginInvoke(new MethodInvoker(Close));
        }

        /// <summary>
        /// True as soon as one entry is checked; an empty array yields false.
        /// </summary>
        private bool ValidateForm()
        {
            bool result = false;

            foreach (ServerFileInfo fileInfo in vaultLocationTree.FileInfoArray)
            {
                if (fileInfo.Checked)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // With no help file configured the Help button does nothing.
            if (HelpInfo.HelpFilepath.Length == 0)
            {
                return;
            }

            Help.ShowHelp(this, HelpInfo.HelpFilepath,
                HelpNavigator.TopicId,
                HelpInfo.UndoCheckoutHelpId.ToString());
        }
    }
    #endregion

    /// <summary>
    /// Keeps one working folder per server and vault pair as a value under the WorkingFolders
    /// subkey of HKEY_CURRENT_USER\RegistryPath.
    /// </summary>
    class WorkingFolders
    {
        /// <summary>
        /// Returns "" when no registry path is configured, when the key or value is missing, or on
        /// any error, for example a key that cannot be opened or a value that is not a string.
        /// </summary>
        public static string Lookup(string server, string vault)
        {
            if (VaultClientHelper.RegistryPath.Length == 0)
            {
                return "";
            }

            string result = "";
            try
            {
                RegistryKey workingFoldersKey = Registry.CurrentUser.OpenSubKey(VaultClientHelper.RegistryPath + "\\WorkingFolders");

                // The value name joins server and vault with a caret, e.g. "srv" and "main" give
                // "srv^main".
                string workingFolder = (string)workingFoldersKey.GetValue(server +"^" + vault);
                if (workingFolder != null)
                {
                    result = workingFolder;
                }                
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// CreateSubKey opens the key or creates it; errors are swallowed, so a failed store leaves
        /// Lookup returning the old value or "".
        /// </summary>
        public static void Store(string server, string vault, string workingFolder)
        {
            if (VaultClientHelper.RegistryPath.Length == 0)
            {
                return;
            }

            try
            {
                RegistryKey workingFoldersKey = Registry.CurrentUser.CreateSubKey(VaultClientHelper.RegistryPath + "\\WorkingFolders");
                workingFoldersKey.SetValue(server + "^" + vault, workingFolder);
            }
            catch
            {
            }

        }
    }
}
