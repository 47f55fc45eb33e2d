namespace TsAdmin.UI
    {
    partial class BackupTsProgressPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupTsProgressPage));
            this.SuspendLayout();
            // 
            // BackupTsProgressPage
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BackupTsProgressPage";
            this.ResumeLayout(false);
            }
        }
    }
