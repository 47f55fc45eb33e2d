using System;
using Microsoft.Win32;

namespace TsAdmin.UI
{
    public partial class TsDbBrowserDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TsDbBrowserDialog));
            this.selectButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.dbServerList = new System.Windows.Forms.ListView();
            this.tsDbList = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.selectedDbLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.authTypeComboBox = new System.Windows.Forms.ComboBox();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.refreshTsDbsButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // selectButton
            // 
            resources.ApplyResources(this.selectButton, "selectButton");
            this.selectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.selectButton.Name = "selectButton";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // dbServerList
            // 
            resources.ApplyResources(this.dbServerList, "dbServerList");
            this.dbServerList.HideSelection = false;
            this.dbServerList.MultiSelect = false;
            this.dbServerList.Name = "dbServerList";
            this.dbServerList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.dbServerList.UseCompatibleStateImageBehavior = false;
            this.dbServerList.View = System.Windows.Forms.View.Details;
            // 
            // tsDbList
            // 
            resources.ApplyResources(this.tsDbList, "tsDbList");
            this.tsDbList.HideSelection = false;
            this.tsDbList.MultiSelect = false;
            this.tsDbList.Name = "tsDbList";
            this.tsDbList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.tsDbList.UseCompatibleStateImageBehavior = false;
            this.tsDbList.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // selectedDbLabel
            // 
            resources.ApplyResources(this.selectedDbLabel, "selectedDbLabel");
            this.selectedDbLabel.Name = "selectedDbLabel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // authTypeComboBox
            // 
            resources.ApplyResources(this.authTypeComboBox, "authTypeComboBox");
            this.authTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.authTypeComboBox.FormattingEnabled = true;
            this.authTypeComboBox.Items.AddRange(new object[] {
            resources.GetString("authTypeComboBox.Items"),
            resources.GetString("authTypeComboBox.Items1"),
            resources.GetString("authTypeComboBox.Items2")});
            this.authTypeComboBox.Name = "authTypeComboBox";
            // 
            // userNameTextBox
            // 
            resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
            this.userNameTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.userNameTextBox.Name = "userNameTextBox";
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // refreshTsDbsButton
            // 
            resources.ApplyResources(this.refreshTsDbsButton, "refreshTsDbsButton");
            this.refreshTsDbsButton.Name = "refreshTsDbsButton";
            this.refreshTsDbsButton.UseVisualStyleBackColor = true;
            // 
            // TsDbBrowserDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.refreshTsDbsButton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.authTypeComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.selectedDbLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tsDbList);
            this.Controls.Add(this.dbServerList);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.selectButton);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TsDbBrowserDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ListView dbServerList;
        private System.Windows.Forms.ListView tsDbList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label selectedDbLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox authTypeComboBox;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button refreshTsDbsButton;
    }
}
