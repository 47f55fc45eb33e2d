namespace TsAdmin.UI
{
    partial class MigrateFfTsPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrateFfTsPage));
            this.label1 = new System.Windows.Forms.Label();
            this.ffDbList = new System.Windows.Forms.ListView();
            this.selectFfDbLink = new Microsoft.Samples.Windows.Forms.Navigation.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.serverLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dbNameTextBox = new System.Windows.Forms.TextBox();
            this.migrateButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(112)))), ((int)(((byte)(171)))));
            this.label1.Name = "label1";
            // 
            // ffDbList
            // 
            this.ffDbList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.ffDbList, "ffDbList");
            this.ffDbList.MultiSelect = false;
            this.ffDbList.Name = "ffDbList";
            this.ffDbList.UseCompatibleStateImageBehavior = false;
            this.ffDbList.View = System.Windows.Forms.View.Details;
            // 
            // selectFfDbLink
            // 
            resources.ApplyResources(this.selectFfDbLink, "selectFfDbLink");
            this.selectFfDbLink.Name = "selectFfDbLink";
            this.selectFfDbLink.TabStop = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(112)))), ((int)(((byte)(171)))));
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // serverLabel
            // 
            resources.ApplyResources(this.serverLabel, "serverLabel");
            this.serverLabel.Name = "serverLabel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // dbNameTextBox
            // 
            this.dbNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.dbNameTextBox, "dbNameTextBox");
            this.dbNameTextBox.Name = "dbNameTextBox";
            // 
            // migrateButton
            // 
            resources.ApplyResources(this.migrateButton, "migrateButton");
            this.migrateButton.Name = "migrateButton";
            this.migrateButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // MigrateFfTsPage
            // 
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.migrateButton);
            this.Controls.Add(this.dbNameTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.selectFfDbLink);
            this.Controls.Add(this.ffDbList);
            this.Controls.Add(this.label1);
            this.Name = "MigrateFfTsPage";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView ffDbList;
        private Microsoft.Samples.Windows.Forms.Navigation.LinkLabel selectFfDbLink;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox dbNameTextBox;
        private System.Windows.Forms.Button migrateButton;
        protected System.Windows.Forms.Button cancelButton;
    }
}
