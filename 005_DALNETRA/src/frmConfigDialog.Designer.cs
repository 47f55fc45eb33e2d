namespace DALNETRA
{
	partial class frmConfigDialog
	{
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigDialog));
			this.pAlignForMilling = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.chbAAFM = new System.Windows.Forms.CheckBox();
			this.pAlignForTurning = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.chbAAFT = new System.Windows.Forms.CheckBox();
			this.pDetermineEnvironment = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.chbDetermEnvironment = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.pMilling = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.pcbDatum = new System.Windows.Forms.PictureBox();
			this.label14 = new System.Windows.Forms.Label();
			this.grbZDatumPosition = new System.Windows.Forms.GroupBox();
			this.rdbZ_1 = new System.Windows.Forms.RadioButton();
			this.rdbZ_2 = new System.Windows.Forms.RadioButton();
			this.label15 = new System.Windows.Forms.Label();
			this.grbXYDatumPosition = new System.Windows.Forms.GroupBox();
			this.rdbXY_11 = new System.Windows.Forms.RadioButton();
			this.rdbXY_33 = new System.Windows.Forms.RadioButton();
			this.rdbXY_21 = new System.Windows.Forms.RadioButton();
			this.rdbXY_23 = new System.Windows.Forms.RadioButton();
			this.rdbXY_31 = new System.Windows.Forms.RadioButton();
			this.rdbXY_13 = new System.Windows.Forms.RadioButton();
			this.rdbXY_12 = new System.Windows.Forms.RadioButton();
			this.rdbXY_32 = new System.Windows.Forms.RadioButton();
			this.rdbXY_22 = new System.Windows.Forms.RadioButton();
			this.label16 = new System.Windows.Forms.Label();
			this.rdbFront = new System.Windows.Forms.RadioButton();
			this.rdbTop = new System.Windows.Forms.RadioButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.rdbAlignmentAxis_X = new System.Windows.Forms.RadioButton();
			this.rdbAlignmentAxis_Y = new System.Windows.Forms.RadioButton();
			this.rdbAlignmentAxis_Z = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.pAlignForMilling.SuspendLayout();
			this.pAlignForTurning.SuspendLayout();
			this.pDetermineEnvironment.SuspendLayout();
			this.panel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.pMilling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbDatum)).BeginInit();
			this.grbZDatumPosition.SuspendLayout();
			this.grbXYDatumPosition.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pAlignForMilling
			// 
			this.pAlignForMilling.Controls.Add(this.label4);
			this.pAlignForMilling.Controls.Add(this.chbAAFM);
			resources.ApplyResources(this.pAlignForMilling, "pAlignForMilling");
			this.pAlignForMilling.Name = "pAlignForMilling";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// chbAAFM
			// 
			resources.ApplyResources(this.chbAAFM, "chbAAFM");
			this.chbAAFM.Name = "chbAAFM";
			this.chbAAFM.UseVisualStyleBackColor = true;
			this.chbAAFM.CheckedChanged += new System.EventHandler(this.chbAAFM_CheckedChanged);
			// 
			// pAlignForTurning
			// 
			this.pAlignForTurning.Controls.Add(this.label3);
			this.pAlignForTurning.Controls.Add(this.chbAAFT);
			resources.ApplyResources(this.pAlignForTurning, "pAlignForTurning");
			this.pAlignForTurning.Name = "pAlignForTurning";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// chbAAFT
			// 
			resources.ApplyResources(this.chbAAFT, "chbAAFT");
			this.chbAAFT.Name = "chbAAFT";
			this.chbAAFT.UseVisualStyleBackColor = true;
			// 
			// pDetermineEnvironment
			// 
			this.pDetermineEnvironment.Controls.Add(this.label2);
			this.pDetermineEnvironment.Controls.Add(this.chbDetermEnvironment);
			resources.ApplyResources(this.pDetermineEnvironment, "pDetermineEnvironment");
			this.pDetermineEnvironment.Name = "pDetermineEnvironment";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// chbDetermEnvironment
			// 
			resources.ApplyResources(this.chbDetermEnvironment, "chbDetermEnvironment");
			this.chbDetermEnvironment.Name = "chbDetermEnvironment";
			this.chbDetermEnvironment.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.panel1);
			this.flowLayoutPanel1.Controls.Add(this.pDetermineEnvironment);
			this.flowLayoutPanel1.Controls.Add(this.pAlignForTurning);
			this.flowLayoutPanel1.Controls.Add(this.pAlignForMilling);
			this.flowLayoutPanel1.Controls.Add(this.pMilling);
			this.flowLayoutPanel1.Controls.Add(this.panel6);
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// pMilling
			// 
			this.pMilling.Controls.Add(this.panel2);
			this.pMilling.Controls.Add(this.label6);
			this.pMilling.Controls.Add(this.label5);
			this.pMilling.Controls.Add(this.pcbDatum);
			this.pMilling.Controls.Add(this.label14);
			this.pMilling.Controls.Add(this.grbZDatumPosition);
			this.pMilling.Controls.Add(this.label15);
			this.pMilling.Controls.Add(this.grbXYDatumPosition);
			this.pMilling.Controls.Add(this.label16);
			this.pMilling.Controls.Add(this.rdbFront);
			this.pMilling.Controls.Add(this.rdbTop);
			resources.ApplyResources(this.pMilling, "pMilling");
			this.pMilling.Name = "pMilling";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// pcbDatum
			// 
			resources.ApplyResources(this.pcbDatum, "pcbDatum");
			this.pcbDatum.Name = "pcbDatum";
			this.pcbDatum.TabStop = false;
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// grbZDatumPosition
			// 
			this.grbZDatumPosition.Controls.Add(this.rdbZ_1);
			this.grbZDatumPosition.Controls.Add(this.rdbZ_2);
			resources.ApplyResources(this.grbZDatumPosition, "grbZDatumPosition");
			this.grbZDatumPosition.Name = "grbZDatumPosition";
			this.grbZDatumPosition.TabStop = false;
			// 
			// rdbZ_1
			// 
			resources.ApplyResources(this.rdbZ_1, "rdbZ_1");
			this.rdbZ_1.BackColor = System.Drawing.Color.Transparent;
			this.rdbZ_1.Checked = true;
			this.rdbZ_1.Name = "rdbZ_1";
			this.rdbZ_1.TabStop = true;
			this.rdbZ_1.UseVisualStyleBackColor = false;
			this.rdbZ_1.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// rdbZ_2
			// 
			resources.ApplyResources(this.rdbZ_2, "rdbZ_2");
			this.rdbZ_2.BackColor = System.Drawing.Color.Transparent;
			this.rdbZ_2.Name = "rdbZ_2";
			this.rdbZ_2.UseVisualStyleBackColor = false;
			this.rdbZ_2.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// label15
			// 
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// grbXYDatumPosition
			// 
			this.grbXYDatumPosition.Controls.Add(this.rdbXY_11);
			this.grbXYDatumPosition.Controls.Add(this.rdbXY_33);
			this.grbXYDatumPosition.Controls.Add(this.rdbXY_21);
			this.grbXYDatumPosition.Controls.Add(this.rdbXY_23);
			this.grbXYDatumPosition.Controls.Add(this.rdbXY_31);
			this.grbXYDatumPosition.Controls.Add(this.rdbXY_13);
			this.grbXYDatumPosition.Controls.Add(this.rdbXY_12);
			this.grbXYDatumPosition.Controls.Add(this.rdbXY_32);
			this.grbXYDatumPosition.Controls.Add(this.rdbXY_22);
			resources.ApplyResources(this.grbXYDatumPosition, "grbXYDatumPosition");
			this.grbXYDatumPosition.Name = "grbXYDatumPosition";
			this.grbXYDatumPosition.TabStop = false;
			// 
			// rdbXY_11
			// 
			resources.ApplyResources(this.rdbXY_11, "rdbXY_11");
			this.rdbXY_11.BackColor = System.Drawing.Color.Transparent;
			this.rdbXY_11.Name = "rdbXY_11";
			this.rdbXY_11.UseVisualStyleBackColor = false;
			this.rdbXY_11.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// rdbXY_33
			// 
			resources.ApplyResources(this.rdbXY_33, "rdbXY_33");
			this.rdbXY_33.BackColor = System.Drawing.Color.Transparent;
			this.rdbXY_33.Name = "rdbXY_33";
			this.rdbXY_33.UseVisualStyleBackColor = false;
			this.rdbXY_33.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// rdbXY_21
			// 
			resources.ApplyResources(this.rdbXY_21, "rdbXY_21");
			this.rdbXY_21.BackColor = System.Drawing.Color.Transparent;
			this.rdbXY_21.Name = "rdbXY_21";
			this.rdbXY_21.UseVisualStyleBackColor = false;
			this.rdbXY_21.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// rdbXY_23
			// 
			resources.ApplyResources(this.rdbXY_23, "rdbXY_23");
			this.rdbXY_23.BackColor = System.Drawing.Color.Transparent;
			this.rdbXY_23.Name = "rdbXY_23";
			this.rdbXY_23.UseVisualStyleBackColor = false;
			this.rdbXY_23.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// rdbXY_31
			// 
			resources.ApplyResources(this.rdbXY_31, "rdbXY_31");
			this.rdbXY_31.BackColor = System.Drawing.Color.Transparent;
			this.rdbXY_31.Checked = true;
			this.rdbXY_31.Name = "rdbXY_31";
			this.rdbXY_31.TabStop = true;
			this.rdbXY_31.UseVisualStyleBackColor = false;
			this.rdbXY_31.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// rdbXY_13
			// 
			resources.ApplyResources(this.rdbXY_13, "rdbXY_13");
			this.rdbXY_13.BackColor = System.Drawing.Color.Transparent;
			this.rdbXY_13.Name = "rdbXY_13";
			this.rdbXY_13.UseVisualStyleBackColor = false;
			this.rdbXY_13.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// rdbXY_12
			// 
			resources.ApplyResources(this.rdbXY_12, "rdbXY_12");
			this.rdbXY_12.BackColor = System.Drawing.Color.Transparent;
			this.rdbXY_12.Name = "rdbXY_12";
			this.rdbXY_12.UseVisualStyleBackColor = false;
			this.rdbXY_12.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// rdbXY_32
			// 
			resources.ApplyResources(this.rdbXY_32, "rdbXY_32");
			this.rdbXY_32.BackColor = System.Drawing.Color.Transparent;
			this.rdbXY_32.Name = "rdbXY_32";
			this.rdbXY_32.UseVisualStyleBackColor = false;
			this.rdbXY_32.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// rdbXY_22
			// 
			resources.ApplyResources(this.rdbXY_22, "rdbXY_22");
			this.rdbXY_22.BackColor = System.Drawing.Color.Transparent;
			this.rdbXY_22.Name = "rdbXY_22";
			this.rdbXY_22.UseVisualStyleBackColor = false;
			this.rdbXY_22.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// rdbFront
			// 
			resources.ApplyResources(this.rdbFront, "rdbFront");
			this.rdbFront.Name = "rdbFront";
			this.rdbFront.TabStop = true;
			this.rdbFront.UseVisualStyleBackColor = true;
			// 
			// rdbTop
			// 
			resources.ApplyResources(this.rdbTop, "rdbTop");
			this.rdbTop.Checked = true;
			this.rdbTop.Name = "rdbTop";
			this.rdbTop.TabStop = true;
			this.rdbTop.UseVisualStyleBackColor = true;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.btnHelp);
			this.panel6.Controls.Add(this.btnCancel);
			this.panel6.Controls.Add(this.btnOK);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			// 
			// btnHelp
			// 
			resources.ApplyResources(this.btnHelp, "btnHelp");
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// rdbAlignmentAxis_X
			// 
			resources.ApplyResources(this.rdbAlignmentAxis_X, "rdbAlignmentAxis_X");
			this.rdbAlignmentAxis_X.Checked = true;
			this.rdbAlignmentAxis_X.Name = "rdbAlignmentAxis_X";
			this.rdbAlignmentAxis_X.TabStop = true;
			this.rdbAlignmentAxis_X.UseVisualStyleBackColor = true;
			// 
			// rdbAlignmentAxis_Y
			// 
			resources.ApplyResources(this.rdbAlignmentAxis_Y, "rdbAlignmentAxis_Y");
			this.rdbAlignmentAxis_Y.Name = "rdbAlignmentAxis_Y";
			this.rdbAlignmentAxis_Y.UseVisualStyleBackColor = true;
			// 
			// rdbAlignmentAxis_Z
			// 
			resources.ApplyResources(this.rdbAlignmentAxis_Z, "rdbAlignmentAxis_Z");
			this.rdbAlignmentAxis_Z.Name = "rdbAlignmentAxis_Z";
			this.rdbAlignmentAxis_Z.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.rdbAlignmentAxis_X);
			this.panel2.Controls.Add(this.rdbAlignmentAxis_Z);
			this.panel2.Controls.Add(this.rdbAlignmentAxis_Y);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// frmConfigDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.flowLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConfigDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Form1_Load);
			this.pAlignForMilling.ResumeLayout(false);
			this.pAlignForMilling.PerformLayout();
			this.pAlignForTurning.ResumeLayout(false);
			this.pAlignForTurning.PerformLayout();
			this.pDetermineEnvironment.ResumeLayout(false);
			this.pDetermineEnvironment.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.pMilling.ResumeLayout(false);
			this.pMilling.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbDatum)).EndInit();
			this.grbZDatumPosition.ResumeLayout(false);
			this.grbZDatumPosition.PerformLayout();
			this.grbXYDatumPosition.ResumeLayout(false);
			this.grbXYDatumPosition.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Panel pAlignForMilling;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chbAAFM;
		private System.Windows.Forms.Panel pAlignForTurning;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chbAAFT;
		private System.Windows.Forms.Panel pDetermineEnvironment;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chbDetermEnvironment;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Panel pMilling;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.PictureBox pcbDatum;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.GroupBox grbZDatumPosition;
		private System.Windows.Forms.RadioButton rdbZ_1;
		private System.Windows.Forms.RadioButton rdbZ_2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox grbXYDatumPosition;
		private System.Windows.Forms.RadioButton rdbXY_11;
		private System.Windows.Forms.RadioButton rdbXY_33;
		private System.Windows.Forms.RadioButton rdbXY_21;
		private System.Windows.Forms.RadioButton rdbXY_23;
		private System.Windows.Forms.RadioButton rdbXY_31;
		private System.Windows.Forms.RadioButton rdbXY_13;
		private System.Windows.Forms.RadioButton rdbXY_12;
		private System.Windows.Forms.RadioButton rdbXY_32;
		private System.Windows.Forms.RadioButton rdbXY_22;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.RadioButton rdbFront;
		private System.Windows.Forms.RadioButton rdbTop;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton rdbAlignmentAxis_X;
		private System.Windows.Forms.RadioButton rdbAlignmentAxis_Z;
		private System.Windows.Forms.RadioButton rdbAlignmentAxis_Y;
		private System.Windows.Forms.Label label6;
	}
}
