namespace TsAdmin.UI
{
    partial class BackupTsPage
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupTsPage));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.backupButton = new System.Windows.Forms.Button();
            this.backupDestTextBox = new System.Windows.Forms.TextBox();
            this.browseBackupDestButton = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dbNameLabel = new System.Windows.Forms.Label();
            this.serverLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(112)))), ((int)(((byte)(171)))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(112)))), ((int)(((byte)(171)))));
            this.label2.Name = "label2";
            // 
            // backupButton
            // 
            resources.ApplyResources(this.backupButton, "backupButton");
            this.backupButton.Name = "backupButton";
            this.backupButton.UseVisualStyleBackColor = true;
            // 
            // backupDestTextBox
            // 
            this.backupDestTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.backupDestTextBox, "backupDestTextBox");
            this.backupDestTextBox.Name = "backupDestTextBox";
            // 
            // browseBackupDestButton
            // 
            resources.ApplyResources(this.browseBackupDestButton, "browseBackupDestButton");
            this.browseBackupDestButton.Name = "browseBackupDestButton";
            this.browseBackupDestButton.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TsAdmin.Properties.Resources.TSAR_IMG_Database_32_n_p;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // dbNameLabel
            // 
            resources.ApplyResources(this.dbNameLabel, "dbNameLabel");
            this.dbNameLabel.Name = "dbNameLabel";
            // 
            // serverLabel
            // 
            resources.ApplyResources(this.serverLabel, "serverLabel");
            this.serverLabel.Name = "serverLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // BackupTsPage
            // 
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dbNameLabel);
            this.Controls.Add(this.serverLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.browseBackupDestButton);
            this.Controls.Add(this.backupDestTextBox);
            this.Controls.Add(this.backupButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "BackupTsPage";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button backupButton;
        private System.Windows.Forms.TextBox backupDestTextBox;
        private System.Windows.Forms.Button browseBackupDestButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label dbNameLabel;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Button cancelButton;
    }
}
