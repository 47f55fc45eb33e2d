/*
 * Shows the server files an operation will work on in a tick-box tree, grouped under one folder
 * node per vault path, and writes each file node's tick back into its ServerFileInfo. Initialize
 * builds the tree from FileInfoArray, so the array must be set first. The AfterCheck handler then
 * keeps the data in step with the ticks and spreads a folder tick to its files.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EdgeVault
{
    /// <summary>
    /// Lists the server files an operation will work on, each with a tick box that sets its
    /// ServerFileInfo.Checked. FileInfoArray must be set before Initialize.
    /// </summary>
    public class VaultLocationTree : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeFiles;
        private ImageList m_folderIcons = new ImageList();

        private ServerFileInfoArray m_fileInfoArray;

        public ServerFileInfoArray FileInfoArray
        {
            get { return m_fileInfoArray; }
            set { m_fileInfoArray = value; }
        }

        public VaultLocationTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One node per file under a node for its vault path; each file starts ticked as its
        /// ServerFileInfo says.
        /// </summary>
        public void Initialize()
        {
            m_folderIcons.Images.Add(EdgeVault.Properties.Resources.foldericon);
            treeFiles.ImageList = m_folderIcons;
            // Clearing first makes a second call rebuild the tree instead of appending to it.
            treeFiles.Nodes.Clear();

            if (m_fileInfoArray == null)
            {
                return;
            }

            foreach (ServerFileInfo fileInfo in m_fileInfoArray)
            {
                // Nodes[key] finds an existing folder node by its path key; null means this is the
                // first file of that path. For example, two files under one path share a single
                // folder node with two children.
                TreeNode folderNode = treeFiles.Nodes[fileInfo.Path] ?? treeFiles.Nodes.Add(fileInfo.Path, fileInfo.Path);
                TreeNode fileNode = folderNode.Nodes.Add(fileInfo.File.Name);
                // The Tag lets AfterCheck tell file nodes from folder nodes and write the tick
                // back.
                fileNode.Tag = fileInfo;
                fileNode.Checked = fileInfo.Checked;
                // Setting Checked from code raises AfterCheck with the Unknown action, so the
                // folder branch there does not overwrite its files here.
                folderNode.Checked = folderNode.Nodes.Cast<TreeNode>().All(node => node.Checked);
            }

            treeFiles.ExpandAll();
        }

        private void treeFiles_AfterCheck(object sender, TreeViewEventArgs e)
        {
            ServerFileInfo fileInfo = e.Node.Tag as ServerFileInfo;
            if (fileInfo != null)
            {
                fileInfo.Checked = e.Node.Checked;
            }
            else if (e.Action != TreeViewAction.Unknown)
            {
                // A folder ticked by the user ticks or clears all its files.
                foreach (TreeNode node in e.Node.Nodes)
                {
                    // Each child raises its own AfterCheck, and the file branch of that call
                    // updates its ServerFileInfo.
                    node.Checked = e.Node.Checked;
                }
            }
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
        private void InitializeComponent()
        {
            this.treeFiles = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeFiles
            // 
            this.treeFiles.CheckBoxes = true;
            this.treeFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeFiles.Location = new System.Drawing.Point(0, 0);
            this.treeFiles.Name = "treeFiles";
            this.treeFiles.ShowNodeToolTips = true;
            this.treeFiles.Size = new System.Drawing.Size(395, 270);
            this.treeFiles.TabIndex = 0;
            this.treeFiles.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeFiles_AfterCheck);
            // 
            // VaultLocationTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeFiles);
            this.Name = "VaultLocationTree";
            this.Size = new System.Drawing.Size(395, 270);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
