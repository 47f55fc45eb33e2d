namespace TsAdmin.UI
{
    partial class SelectServerInstancePage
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (SelectServerInstancePage));
			pictureBox1 = new System.Windows.Forms.PictureBox();
			label1 = new System.Windows.Forms.Label();
			machineNameLabel = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			servInstList = new System.Windows.Forms.ListView();
            this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			SuspendLayout();
			// 
			// pictureBox1
			// 
			pictureBox1.Image = global::TsAdmin.Properties.Resources.TSAR_IMG_Server_32_n_p;
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// machineNameLabel
			// 
			resources.ApplyResources(machineNameLabel, "machineNameLabel");
			machineNameLabel.Name = "machineNameLabel";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// servInstList
			// 
			servInstList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(servInstList, "servInstList");
			servInstList.Name = "servInstList";
			servInstList.UseCompatibleStateImageBehavior = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// SelectServerInstancePage
			// 
			this.Controls.Add(this.label3);
			this.Controls.Add(servInstList);
			this.Controls.Add(label2);
			this.Controls.Add(machineNameLabel);
			this.Controls.Add(label1);
			this.Controls.Add(pictureBox1);
			resources.ApplyResources(this, "$this");
			this.Name = "SelectServerInstancePage";
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }        
		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label machineNameLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView servInstList;
		private System.Windows.Forms.Label label3;
    }
}
