namespace TsAdmin.UI
    {
    partial class UpgradeTsProgressPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpgradeTsProgressPage));
            this.SuspendLayout();
            // 
            // UpgradeTsProgressPage
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "UpgradeTsProgressPage";
            this.ResumeLayout(false);
            }
        }
    }
