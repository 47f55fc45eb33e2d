namespace TsAdmin.UI
    {
    partial class InstallUpgradeHomePage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallUpgradeHomePage));
            this.label3 = new System.Windows.Forms.Label();
            this.dbServerLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.upgradeLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.warningPicture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.warningPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.MaximumSize = new System.Drawing.Size(444, 0);
            this.label3.Name = "label3";
            // 
            // dbServerLabel
            // 
            resources.ApplyResources(this.dbServerLabel, "dbServerLabel");
            this.dbServerLabel.Name = "dbServerLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.MaximumSize = new System.Drawing.Size(500, 0);
            this.label2.Name = "label2";
            // 
            // upgradeLink
            // 
            resources.ApplyResources(this.upgradeLink, "upgradeLink");
            this.upgradeLink.Name = "upgradeLink";
            this.upgradeLink.TabStop = true;
            // 
            // warningPicture
            // 
            this.warningPicture.Image = global::TsAdmin.Properties.Resources.TSAR_IMG_Warning_48_p;
            resources.ApplyResources(this.warningPicture, "warningPicture");
            this.warningPicture.Name = "warningPicture";
            this.warningPicture.TabStop = false;
            // 
            // InstallUpgradeHomePage
            // 
            this.Controls.Add(this.warningPicture);
            this.Controls.Add(this.upgradeLink);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dbServerLabel);
            this.Controls.Add(this.label1);
            this.Name = "InstallUpgradeHomePage";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.warningPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label dbServerLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel upgradeLink;
        private System.Windows.Forms.PictureBox warningPicture;
        }
    }
