namespace TsAdmin.UI
{
    partial class InstallUpgradeCompletePage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallUpgradeCompletePage));
            this.dbServerLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.changeActiveTsLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.activeTsInvalidLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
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
            // changeActiveTsLink
            // 
            resources.ApplyResources(this.changeActiveTsLink, "changeActiveTsLink");
            this.changeActiveTsLink.Name = "changeActiveTsLink";
            this.changeActiveTsLink.TabStop = true;
            // 
            // activeTsInvalidLabel
            // 
            resources.ApplyResources(this.activeTsInvalidLabel, "activeTsInvalidLabel");
            this.activeTsInvalidLabel.MaximumSize = new System.Drawing.Size(500, 0);
            this.activeTsInvalidLabel.Name = "activeTsInvalidLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.MaximumSize = new System.Drawing.Size(500, 0);
            this.label3.Name = "label3";
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // InstallUpgradeCompletePage
            // 
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.changeActiveTsLink);
            this.Controls.Add(this.activeTsInvalidLabel);
            this.Controls.Add(this.dbServerLabel);
            this.Controls.Add(this.label1);
            this.Name = "InstallUpgradeCompletePage";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label dbServerLabel;
        private System.Windows.Forms.Label label1;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel changeActiveTsLink;
        private System.Windows.Forms.Label activeTsInvalidLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button closeButton;
    }
}
