namespace TsAdmin.UI
{
    partial class AdminExistingTsHomePage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminExistingTsHomePage));
            this.label1 = new System.Windows.Forms.Label();
            this.serverLabel = new System.Windows.Forms.Label();
            this.dbNameLabel = new System.Windows.Forms.Label();
            this.deleteLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.renameLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.backupLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.restoreLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tsDbUnsupportedLabel = new System.Windows.Forms.Label();
            this.upgradeLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.tsDbOldSchemaLabel = new System.Windows.Forms.Label();
            this.importXmlLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.mergeLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.activeLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // serverLabel
            // 
            resources.ApplyResources(this.serverLabel, "serverLabel");
            this.serverLabel.Name = "serverLabel";
            // 
            // dbNameLabel
            // 
            resources.ApplyResources(this.dbNameLabel, "dbNameLabel");
            this.dbNameLabel.Name = "dbNameLabel";
            // 
            // deleteLink
            // 
            resources.ApplyResources(this.deleteLink, "deleteLink");
            this.deleteLink.Name = "deleteLink";
            this.deleteLink.TabStop = true;
            // 
            // renameLink
            // 
            resources.ApplyResources(this.renameLink, "renameLink");
            this.renameLink.Name = "renameLink";
            this.renameLink.TabStop = true;
            // 
            // backupLink
            // 
            resources.ApplyResources(this.backupLink, "backupLink");
            this.backupLink.Name = "backupLink";
            this.backupLink.TabStop = true;
            // 
            // restoreLink
            // 
            resources.ApplyResources(this.restoreLink, "restoreLink");
            this.restoreLink.Name = "restoreLink";
            this.restoreLink.TabStop = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TsAdmin.Properties.Resources.TSAR_IMG_Database_32_n_p;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // tsDbUnsupportedLabel
            // 
            this.tsDbUnsupportedLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tsDbUnsupportedLabel, "tsDbUnsupportedLabel");
            this.tsDbUnsupportedLabel.Name = "tsDbUnsupportedLabel";
            // 
            // upgradeLink
            // 
            resources.ApplyResources(this.upgradeLink, "upgradeLink");
            this.upgradeLink.Name = "upgradeLink";
            this.upgradeLink.TabStop = true;
            // 
            // tsDbOldSchemaLabel
            // 
            this.tsDbOldSchemaLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tsDbOldSchemaLabel, "tsDbOldSchemaLabel");
            this.tsDbOldSchemaLabel.Name = "tsDbOldSchemaLabel";
            // 
            // importXmlLink
            // 
            resources.ApplyResources(this.importXmlLink, "importXmlLink");
            this.importXmlLink.Name = "importXmlLink";
            this.importXmlLink.TabStop = true;
            // 
            // mergeLink
            // 
            resources.ApplyResources(this.mergeLink, "mergeLink");
            this.mergeLink.Name = "mergeLink";
            this.mergeLink.TabStop = true;
            this.mergeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mergeLink_LinkClicked);
            // 
            // activeLink
            // 
            resources.ApplyResources(this.activeLink, "activeLink");
            this.activeLink.Name = "activeLink";
            this.activeLink.TabStop = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // AdminExistingTsHomePage
            // 
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.activeLink);
            this.Controls.Add(this.mergeLink);
            this.Controls.Add(this.upgradeLink);
            this.Controls.Add(this.importXmlLink);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.restoreLink);
            this.Controls.Add(this.backupLink);
            this.Controls.Add(this.renameLink);
            this.Controls.Add(this.deleteLink);
            this.Controls.Add(this.dbNameLabel);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tsDbOldSchemaLabel);
            this.Controls.Add(this.tsDbUnsupportedLabel);
            this.Name = "AdminExistingTsHomePage";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.Label dbNameLabel;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel deleteLink;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel renameLink;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel backupLink;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel restoreLink;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label tsDbUnsupportedLabel;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel upgradeLink;
        private System.Windows.Forms.Label tsDbOldSchemaLabel;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel importXmlLink;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel mergeLink;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel activeLink;
        protected System.Windows.Forms.Button cancelButton;
    }
}
