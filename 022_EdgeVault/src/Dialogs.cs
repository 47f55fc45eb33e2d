/*
 * Five modal Windows Forms dialogs for vault work: adding a file, opening a file, check-out,
 * check-in and log-in. Each is built in its own InitializeComponent and checks its input on OK.
 * Results go back through objects the caller reads after ShowDialog returns OK: the ServerFileInfo
 * or VaultLogin passed in, which the dialog changes, and a fresh options object exposed as
 * Options. The add and open dialogs also record the chosen folder's id on the helper as
 * PreviousFolderSel. Values are written only from the OK handlers and, in the open dialog, the
 * working-folder button.
 */
using System;
using System.Windows.Forms;

namespace EdgeVault
{
    #region AddFileDialog
    /// <summary>
    /// Lets the user pick the vault folder and name for a new file, and a comment. The choice is
    /// left in the ServerFileInfo handed in and in Options after OK.
    /// </summary>
    public class AddFileDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private vaultBrowserCtrl vaultBrowser;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.TextBox textComment;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private VaultClientHelper m_helper;
        private ServerFileInfo m_fileInfo;
        /// <summary>
        /// Created with the field, so Options is never null; after Cancel it still holds its
        /// defaults.
        /// </summary>
        private AddFileOptions m_options = new AddFileOptions();

        public AddFileOptions Options
        {
            get { return m_options; }
        }

        public AddFileDialog(VaultClientHelper helper, ServerFileInfo fileInfo)
        {
            InitializeComponent();
            m_helper = helper;
            m_fileInfo = fileInfo;
            // The browser gets the same ServerFileInfo object, and Initialize is called only after
            // the helper, file info and mode are in place. The OK handler reads Folder from this
            // shared object, which this dialog never sets itself.
            vaultBrowser.Helper = helper;
            vaultBrowser.ServerFileInfo = fileInfo;
            vaultBrowser.Mode = TaskMode.Add;
            vaultBrowser.Initialize();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A folder must be selected and a name given.
            m_fileInfo.Filename = vaultBrowser.Filename.Trim();
            // The trimmed name is stored before the check, so a rejected OK still leaves it in the
            // file info. A name of only spaces becomes empty and is rejected.
            if (m_fileInfo.Folder == null || m_fileInfo.Filename.Length == 0)
            {
                MessageBox.Show(EdgeVault.Properties.Resources.NoFilesSelected);
                return;
            }

            m_options.Comment = textComment.Text;
            m_helper.PreviousFolderSel = m_fileInfo.Folder.Id;

            // Setting DialogResult ends ShowDialog with OK; Close is posted with BeginInvoke so it
            // runs after this click handler has returned.
            DialogResult = DialogResult.OK;
            BeginInvoke(new MethodInvoker(Close));
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            HelpInfo.ShowHelp(this, HelpInfo.AddFileHelpId);
        }

        /// <summary>
        /// components is disposed only when it exists; base disposal always runs.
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
        /// The browser fills the top 574 by 315, the comment row sits below it and the three
        /// buttons share the bottom row. AcceptButton makes Enter run the OK handler, and Cancel's
        /// DialogResult closes the dialog as Cancel with no handler of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.vaultBrowser = new EdgeVault.vaultBrowserCtrl();
            this.labelComment = new System.Windows.Forms.Label();
            this.textComment = new System.Windows.Forms.TextBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // vaultBrowser
            // 
            this.vaultBrowser.Location = new System.Drawing.Point(0, 0);
            this.vaultBrowser.Name = "vaultBrowser";
            this.vaultBrowser.Size = new System.Drawing.Size(574, 315);
            this.vaultBrowser.TabIndex = 0;
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(4, 324);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(51, 13);
            this.labelComment.TabIndex = 1;
            this.labelComment.Text = "Comment";
            // 
            // textComment
            // 
            this.textComment.Location = new System.Drawing.Point(70, 321);
            this.textComment.Name = "textComment";
            this.textComment.Size = new System.Drawing.Size(500, 20);
            this.textComment.TabIndex = 2;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(297, 354);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(87, 27);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(390, 354);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(483, 354);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 27);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // AddFileDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(574, 387);
            this.Controls.Add(this.vaultBrowser);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.textComment);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFileDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add to Vault";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion

    #region OpenFromVaultDialog
    /// <summary>
    /// Lets the user pick a server file to open, read-only or checked out, and set the local working
    /// folder of this vault. The choice is left in the ServerFileInfo handed in and in Options after OK.
    /// </summary>
    public class OpenFromVaultDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private vaultBrowserCtrl vaultBrowser;
        private System.Windows.Forms.RadioButton radioReadOnly;
        private System.Windows.Forms.RadioButton radioCheckout;
        private System.Windows.Forms.Button buttonWorkingFolder;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private VaultClientHelper m_helper;
        private ServerFileInfo m_fileInfo;
        private CheckoutOptions m_options = new CheckoutOptions();

        public CheckoutOptions Options
        {
            get { return m_options; }
        }

        public OpenFromVaultDialog(VaultClientHelper helper, ServerFileInfo fileInfo)
        {
            InitializeComponent();
            m_helper = helper;
            m_fileInfo = fileInfo;
            radioReadOnly.Text = EdgeVault.Properties.Resources.OpenReadOnly;
            radioCheckout.Text = EdgeVault.Properties.Resources.OpenCheckout;
            vaultBrowser.Helper = helper;
            vaultBrowser.ServerFileInfo = fileInfo;
            vaultBrowser.Mode = TaskMode.Open;
            // A double-click on a file runs the same OK checks and closing as the OK button.
            vaultBrowser.DoubleClickFile += new vaultBrowserCtrl.DoubleClickFileEvent(OnDoubleClickFile);
            vaultBrowser.Initialize();
        }

        private void OnDoubleClickFile()
        {
            buttonOK_Click(this, EventArgs.Empty);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Opening needs a file, not only a folder, so a selection without a file is refused
            // with the same message as the add dialog.
            if (m_fileInfo.File == null)
            {
                MessageBox.Show(EdgeVault.Properties.Resources.NoFilesSelected);
                return;
            }

            // Read-only is checked in the layout by default, so Checkout is false unless the user
            // changes it.
            m_options.Checkout = radioCheckout.Checked;
            m_helper.PreviousFolderSel = m_fileInfo.Folder.Id;

            DialogResult = DialogResult.OK;
            BeginInvoke(new MethodInvoker(Close));
        }

        /// <summary>The folder chosen is remembered for this server and vault.</summary>
        private void buttonWorkingFolder_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog whether or not a folder is chosen; Cancel leaves
            // both the helper and the stored folders unchanged.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = EdgeVault.Properties.Resources.SetWorkingFolderDesc;
                dialog.SelectedPath = m_helper.GetDefaultWorkingFolder();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_helper.UserDefinedWorkingFolder = dialog.SelectedPath;
                    // The folder is stored under the server and vault of the static
                    // VaultClientHelper.Login, not under anything on the helper instance passed
                    // in.
                    WorkingFolders.Store(VaultClientHelper.Login.Server, VaultClientHelper.Login.Vault, dialog.SelectedPath);
                }
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            HelpInfo.ShowHelp(this, HelpInfo.OpenFileHelpId);
        }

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
        /// Same frame as the add dialog, with the two radio buttons and the working-folder button
        /// in place of the comment row; the radio buttons' texts are set from resources in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vaultBrowser = new EdgeVault.vaultBrowserCtrl();
            this.radioReadOnly = new System.Windows.Forms.RadioButton();
            this.radioCheckout = new System.Windows.Forms.RadioButton();
            this.buttonWorkingFolder = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // vaultBrowser
            // 
            this.vaultBrowser.Location = new System.Drawing.Point(0, 0);
            this.vaultBrowser.Name = "vaultBrowser";
            this.vaultBrowser.Size = new System.Drawing.Size(574, 315);
            this.vaultBrowser.TabIndex = 0;
            // 
            // radioReadOnly
            // 
            this.radioReadOnly.AutoSize = true;
            this.radioReadOnly.Checked = true;
            this.radioReadOnly.Location = new System.Drawing.Point(7, 323);
            this.radioReadOnly.Name = "radioReadOnly";
            this.radioReadOnly.Size = new System.Drawing.Size(200, 17);
            this.radioReadOnly.TabIndex = 1;
            this.radioReadOnly.TabStop = true;
            // 
            // radioCheckout
            // 
            this.radioCheckout.AutoSize = true;
            this.radioCheckout.Location = new System.Drawing.Point(220, 323);
            this.radioCheckout.Name = "radioCheckout";
            this.radioCheckout.Size = new System.Drawing.Size(200, 17);
            this.radioCheckout.TabIndex = 2;
            // 
            // buttonWorkingFolder
            // 
            this.buttonWorkingFolder.Location = new System.Drawing.Point(7, 354);
            this.buttonWorkingFolder.Name = "buttonWorkingFolder";
            this.buttonWorkingFolder.Size = new System.Drawing.Size(120, 27);
            this.buttonWorkingFolder.TabIndex = 6;
            this.buttonWorkingFolder.Text = "Working folder...";
            this.buttonWorkingFolder.UseVisualStyleBackColor = true;
            this.buttonWorkingFolder.Click += new System.EventHandler(this.buttonWorkingFolder_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(297, 354);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(87, 27);
            this.buttonHelp.TabIndex = 5;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(390, 354);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(483, 354);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 27);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // OpenFromVaultDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(574, 387);
            this.Controls.Add(this.vaultBrowser);
            this.Controls.Add(this.radioReadOnly);
            this.Controls.Add(this.radioCheckout);
            this.Controls.Add(this.buttonWorkingFolder);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenFromVaultDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Open from Vault";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion

    #region CheckoutDialog
    /// <summary>
    /// Lets the user pick which files to check out, and whether to get the latest version first.
    /// The choice is read from Options after OK.
    /// </summary>
    public class CheckoutDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private VaultLocationTree vaultLocationTree;
        private System.Windows.Forms.CheckBox checkGetLatest;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private CheckoutOptions m_options = new CheckoutOptions();

        public CheckoutOptions Options
        {
            get { return m_options; }
        }

        /// <summary>
        /// The tree takes the caller's ServerFileInfoArray; the OK handler reads each item's
        /// Checked flag from it.
        /// </summary>
        public CheckoutDialog(VaultClientHelper helper, ServerFileInfoArray fileInfoArray)
        {
            InitializeComponent();
            vaultLocationTree.FileInfoArray = fileInfoArray;
            vaultLocationTree.Initialize();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // At least one item must be ticked: for example, three files with none ticked shows
            // the message and keeps the dialog open.
            if (!vaultLocationTree.FileInfoArray.Exists(fileInfo => fileInfo.Checked))
            {
                MessageBox.Show(EdgeVault.Properties.Resources.NoFilesSelected);
                return;
            }

            // Checkout is always true here; GetLatest starts ticked from the layout.
            m_options.Checkout = true;
            m_options.GetLatest = checkGetLatest.Checked;

            DialogResult = DialogResult.OK;
            BeginInvoke(new MethodInvoker(Close));
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            HelpInfo.ShowHelp(this, HelpInfo.CheckoutHelpId);
        }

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
        /// The tree is docked to the top. This layout sets no AcceptButton, so Enter does not run
        /// OK, while Esc still cancels.
        /// </summary>
        private void InitializeComponent()
        {
            this.vaultLocationTree = new EdgeVault.VaultLocationTree();
            this.checkGetLatest = new System.Windows.Forms.CheckBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // vaultLocationTree
            // 
            this.vaultLocationTree.Dock = System.Windows.Forms.DockStyle.Top;
            this.vaultLocationTree.Location = new System.Drawing.Point(0, 0);
            this.vaultLocationTree.Name = "vaultLocationTree";
            this.vaultLocationTree.Size = new System.Drawing.Size(395, 270);
            this.vaultLocationTree.TabIndex = 0;
            // 
            // checkGetLatest
            // 
            this.checkGetLatest.AutoSize = true;
            this.checkGetLatest.Checked = true;
            this.checkGetLatest.Location = new System.Drawing.Point(12, 288);
            this.checkGetLatest.Name = "checkGetLatest";
            this.checkGetLatest.Size = new System.Drawing.Size(200, 17);
            this.checkGetLatest.TabIndex = 1;
            this.checkGetLatest.Text = "Get latest version";
            this.checkGetLatest.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(118, 326);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(87, 27);
            this.buttonHelp.TabIndex = 4;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(211, 326);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(304, 326);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 27);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // CheckoutDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(395, 357);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.checkGetLatest);
            this.Controls.Add(this.vaultLocationTree);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckoutDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Check Out";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion

    #region CheckinDialog
    /// <summary>
    /// Lets the user pick which files to check in, with a comment, and whether to keep them checked
    /// out or delete the local copies. The choice is read from Options after OK.
    /// </summary>
    public class CheckinDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private VaultLocationTree vaultLocationTree;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.TextBox textComment;
        private System.Windows.Forms.CheckBox checkKeepCheckedOut;
        private System.Windows.Forms.CheckBox checkDeleteLocal;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private CheckinOptions m_options = new CheckinOptions();

        public CheckinOptions Options
        {
            get { return m_options; }
        }

        public CheckinDialog(VaultClientHelper helper, ServerFileInfoArray fileInfoArray)
        {
            InitializeComponent();
            vaultLocationTree.FileInfoArray = fileInfoArray;
            vaultLocationTree.Initialize();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!vaultLocationTree.FileInfoArray.Exists(fileInfo => fileInfo.Checked))
            {
                MessageBox.Show(EdgeVault.Properties.Resources.NoFilesSelected);
                return;
            }

            // The two boxes are read independently; nothing here stops both being ticked.
            m_options.Comment = textComment.Text;
            m_options.KeepCheckedOut = checkKeepCheckedOut.Checked;
            m_options.DeleteLocalCopies = checkDeleteLocal.Checked;

            DialogResult = DialogResult.OK;
            BeginInvoke(new MethodInvoker(Close));
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            HelpInfo.ShowHelp(this, HelpInfo.CheckinHelpId);
        }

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
        /// Like the check-out layout, with the comment row and two check boxes between the tree and
        /// the buttons; both boxes start unticked.
        /// </summary>
        private void InitializeComponent()
        {
            this.vaultLocationTree = new EdgeVault.VaultLocationTree();
            this.labelComment = new System.Windows.Forms.Label();
            this.textComment = new System.Windows.Forms.TextBox();
            this.checkKeepCheckedOut = new System.Windows.Forms.CheckBox();
            this.checkDeleteLocal = new System.Windows.Forms.CheckBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // vaultLocationTree
            // 
            this.vaultLocationTree.Dock = System.Windows.Forms.DockStyle.Top;
            this.vaultLocationTree.Location = new System.Drawing.Point(0, 0);
            this.vaultLocationTree.Name = "vaultLocationTree";
            this.vaultLocationTree.Size = new System.Drawing.Size(395, 220);
            this.vaultLocationTree.TabIndex = 0;
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(9, 231);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(51, 13);
            this.labelComment.TabIndex = 1;
            this.labelComment.Text = "Comment";
            // 
            // textComment
            // 
            this.textComment.Location = new System.Drawing.Point(70, 228);
            this.textComment.Name = "textComment";
            this.textComment.Size = new System.Drawing.Size(315, 20);
            this.textComment.TabIndex = 2;
            // 
            // checkKeepCheckedOut
            // 
            this.checkKeepCheckedOut.AutoSize = true;
            this.checkKeepCheckedOut.Location = new System.Drawing.Point(12, 262);
            this.checkKeepCheckedOut.Name = "checkKeepCheckedOut";
            this.checkKeepCheckedOut.Size = new System.Drawing.Size(200, 17);
            this.checkKeepCheckedOut.TabIndex = 3;
            this.checkKeepCheckedOut.Text = "Keep files checked out";
            this.checkKeepCheckedOut.UseVisualStyleBackColor = true;
            // 
            // checkDeleteLocal
            // 
            this.checkDeleteLocal.AutoSize = true;
            this.checkDeleteLocal.Location = new System.Drawing.Point(12, 288);
            this.checkDeleteLocal.Name = "checkDeleteLocal";
            this.checkDeleteLocal.Size = new System.Drawing.Size(200, 17);
            this.checkDeleteLocal.TabIndex = 4;
            this.checkDeleteLocal.Text = "Close files and delete working copies";
            this.checkDeleteLocal.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(118, 326);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(87, 27);
            this.buttonHelp.TabIndex = 7;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(211, 326);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(304, 326);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 27);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // CheckinDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(395, 357);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.textComment);
            this.Controls.Add(this.checkKeepCheckedOut);
            this.Controls.Add(this.checkDeleteLocal);
            this.Controls.Add(this.vaultLocationTree);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckinDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Check In";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion

    #region VaultLoginDialog
    /// <summary>
    /// Asks for the server, vault and account, or Windows authentication instead of an account.
    /// OK copies them into the VaultLogin handed in.
    /// </summary>
    public class VaultLoginDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelServer;
        private System.Windows.Forms.TextBox textServer;
        private System.Windows.Forms.Label labelVault;
        private System.Windows.Forms.TextBox textVault;
        private System.Windows.Forms.GroupBox groupAccount;
        private System.Windows.Forms.CheckBox checkWindowsAuth;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.TextBox textUser;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// The caller's login object; only the OK handler writes to it.
        /// </summary>
        private VaultLogin m_login;

        public VaultLoginDialog(VaultLogin login)
        {
            InitializeComponent();
            m_login = login;
            groupAccount.Text = EdgeVault.Properties.Resources.VaultAccount;
            checkWindowsAuth.Text = EdgeVault.Properties.Resources.WindowsAuthentication;
            textServer.Text = login.Server;
            textVault.Text = login.Vault;
            textUser.Text = login.User;
            textPassword.Text = login.Password;
            checkWindowsAuth.Checked = login.WindowsAuth;
            // Called once by hand because setting Checked to its current value, false, raises no
            // CheckedChanged, so the account fields' enabled state would not be set otherwise.
            checkWindowsAuth_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only the text boxes are disabled; their values are still copied on OK.
        /// </summary>
        private void checkWindowsAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Windows authentication signs in as the Windows user, so no account is asked for.
            textUser.Enabled = !checkWindowsAuth.Checked;
            textPassword.Enabled = !checkWindowsAuth.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Server, vault and user name are trimmed, while the password is copied as typed,
            // spaces included. No field is checked, so empty values are accepted.
            m_login.Server = textServer.Text.Trim();
            m_login.Vault = textVault.Text.Trim();
            m_login.User = textUser.Text.Trim();
            m_login.Password = textPassword.Text;
            m_login.WindowsAuth = checkWindowsAuth.Checked;

            DialogResult = DialogResult.OK;
            BeginInvoke(new MethodInvoker(Close));
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            HelpInfo.ShowHelp(this, HelpInfo.LoginHelpId);
        }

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
        /// groupAccount holds the authentication box and account fields and has its layout
        /// suspended and resumed along with the form; the password box masks its text with the
        /// system password character.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelServer = new System.Windows.Forms.Label();
            this.textServer = new System.Windows.Forms.TextBox();
            this.labelVault = new System.Windows.Forms.Label();
            this.textVault = new System.Windows.Forms.TextBox();
            this.groupAccount = new System.Windows.Forms.GroupBox();
            this.checkWindowsAuth = new System.Windows.Forms.CheckBox();
            this.labelUser = new System.Windows.Forms.Label();
            this.textUser = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelServer
            // 
            this.labelServer.AutoSize = true;
            this.labelServer.Location = new System.Drawing.Point(12, 15);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new System.Drawing.Size(38, 13);
            this.labelServer.TabIndex = 0;
            this.labelServer.Text = "Server";
            // 
            // textServer
            // 
            this.textServer.Location = new System.Drawing.Point(90, 12);
            this.textServer.Name = "textServer";
            this.textServer.Size = new System.Drawing.Size(290, 20);
            this.textServer.TabIndex = 1;
            // 
            // labelVault
            // 
            this.labelVault.AutoSize = true;
            this.labelVault.Location = new System.Drawing.Point(12, 41);
            this.labelVault.Name = "labelVault";
            this.labelVault.Size = new System.Drawing.Size(31, 13);
            this.labelVault.TabIndex = 2;
            this.labelVault.Text = "Vault";
            // 
            // textVault
            // 
            this.textVault.Location = new System.Drawing.Point(90, 38);
            this.textVault.Name = "textVault";
            this.textVault.Size = new System.Drawing.Size(290, 20);
            this.textVault.TabIndex = 3;
            // 
            // groupAccount
            // 
            this.groupAccount.Controls.Add(this.checkWindowsAuth);
            this.groupAccount.Controls.Add(this.labelUser);
            this.groupAccount.Controls.Add(this.textUser);
            this.groupAccount.Controls.Add(this.labelPassword);
            this.groupAccount.Controls.Add(this.textPassword);
            this.groupAccount.Location = new System.Drawing.Point(12, 68);
            this.groupAccount.Name = "groupAccount";
            this.groupAccount.Size = new System.Drawing.Size(368, 106);
            this.groupAccount.TabIndex = 4;
            this.groupAccount.TabStop = false;
            // 
            // checkWindowsAuth
            // 
            this.checkWindowsAuth.AutoSize = true;
            this.checkWindowsAuth.Location = new System.Drawing.Point(9, 20);
            this.checkWindowsAuth.Name = "checkWindowsAuth";
            this.checkWindowsAuth.Size = new System.Drawing.Size(250, 17);
            this.checkWindowsAuth.TabIndex = 0;
            this.checkWindowsAuth.UseVisualStyleBackColor = true;
            this.checkWindowsAuth.CheckedChanged += new System.EventHandler(this.checkWindowsAuth_CheckedChanged);
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Location = new System.Drawing.Point(6, 49);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(55, 13);
            this.labelUser.TabIndex = 1;
            this.labelUser.Text = "User name";
            // 
            // textUser
            // 
            this.textUser.Location = new System.Drawing.Point(78, 46);
            this.textUser.Name = "textUser";
            this.textUser.Size = new System.Drawing.Size(280, 20);
            this.textUser.TabIndex = 2;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(6, 75);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(53, 13);
            this.labelPassword.TabIndex = 3;
            this.labelPassword.Text = "Password";
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(78, 72);
            this.textPassword.Name = "textPassword";
            this.textPassword.Size = new System.Drawing.Size(280, 20);
            this.textPassword.TabIndex = 4;
            this.textPassword.UseSystemPasswordChar = true;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(107, 186);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(87, 27);
            this.buttonHelp.TabIndex = 7;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(200, 186);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(293, 186);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 27);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // VaultLoginDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(392, 222);
            this.Controls.Add(this.labelServer);
            this.Controls.Add(this.textServer);
            this.Controls.Add(this.labelVault);
            this.Controls.Add(this.textVault);
            this.Controls.Add(this.groupAccount);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VaultLoginDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log In to Vault";
            this.groupAccount.ResumeLayout(false);
            this.groupAccount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion
}
