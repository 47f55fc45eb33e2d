namespace TsAdmin.UI
    {
    partial class RestoreTsBackupProgressPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreTsBackupProgressPage));
            this.SuspendLayout();
            // 
            // RestoreTsBackupProgressPage
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RestoreTsBackupProgressPage";
            this.ResumeLayout(false);
            }
        }
    }
