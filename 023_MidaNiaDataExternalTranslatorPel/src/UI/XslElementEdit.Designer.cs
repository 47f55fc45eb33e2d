namespace MidaNia.Data.External.Translator.Pelvavel.UI
{
    partial class XslElementEdit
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.labelExpr1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelExpr2 = new System.Windows.Forms.Label();
            this.comboRelation = new System.Windows.Forms.ComboBox();
            this.comboExpr1 = new System.Windows.Forms.ComboBox();
            this.textBoxExpr2 = new System.Windows.Forms.TextBox();
            this.intellisenseListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(460, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(460, 35);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // labelExpr1
            // 
            this.labelExpr1.AutoSize = true;
            this.labelExpr1.Location = new System.Drawing.Point(12, 9);
            this.labelExpr1.Name = "labelExpr1";
            this.labelExpr1.Size = new System.Drawing.Size(42, 13);
            this.labelExpr1.TabIndex = 5;
            this.labelExpr1.Text = "Column";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(351, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Operand";
            // 
            // labelExpr2
            // 
            this.labelExpr2.AutoSize = true;
            this.labelExpr2.Location = new System.Drawing.Point(12, 49);
            this.labelExpr2.Name = "labelExpr2";
            this.labelExpr2.Size = new System.Drawing.Size(34, 13);
            this.labelExpr2.TabIndex = 7;
            this.labelExpr2.Text = "Value";
            // 
            // comboRelation
            // 
            this.comboRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRelation.FormattingEnabled = true;
            this.comboRelation.Items.AddRange(new object[] {
            "=",
            "<",
            "<=",
            ">",
            ">=",
            "!="});
            this.comboRelation.Location = new System.Drawing.Point(354, 25);
            this.comboRelation.Name = "comboRelation";
            this.comboRelation.Size = new System.Drawing.Size(44, 21);
            this.comboRelation.TabIndex = 1;
            this.comboRelation.Leave += new System.EventHandler(this.comboRelation_Leave);
            // 
            // comboExpr1
            // 
            this.comboExpr1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboExpr1.FormattingEnabled = true;
            this.comboExpr1.Location = new System.Drawing.Point(11, 25);
            this.comboExpr1.Name = "comboExpr1";
            this.comboExpr1.Size = new System.Drawing.Size(337, 21);
            this.comboExpr1.TabIndex = 0;
            this.comboExpr1.SelectedIndexChanged += new System.EventHandler(this.comboExpr1_SelectedIndexChanged);
            // 
            // textBoxExpr2
            // 
            this.textBoxExpr2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpr2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.textBoxExpr2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxExpr2.Location = new System.Drawing.Point(11, 65);
            this.textBoxExpr2.Multiline = true;
            this.textBoxExpr2.Name = "textBoxExpr2";
            this.textBoxExpr2.Size = new System.Drawing.Size(524, 254);
            this.textBoxExpr2.TabIndex = 8;
            this.textBoxExpr2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.intellisnap_MouseMove);
            this.textBoxExpr2.Leave += new System.EventHandler(this.textBoxExpr2_Leave);
            this.textBoxExpr2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxExpr2_KeyUp);
            // 
            // intellisenseListBox
            // 
            this.intellisenseListBox.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuPopup;
            this.intellisenseListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.intellisenseListBox.FormattingEnabled = true;
            this.intellisenseListBox.IntegralHeight = false;
            this.intellisenseListBox.Location = new System.Drawing.Point(276, 155);
            this.intellisenseListBox.Name = "intellisenseListBox";
            this.intellisenseListBox.Size = new System.Drawing.Size(194, 96);
            this.intellisenseListBox.Sorted = true;
            this.intellisenseListBox.TabIndex = 9;
            this.intellisenseListBox.TabStop = false;
            this.intellisenseListBox.UseTabStops = false;
            this.intellisenseListBox.Visible = false;
            this.intellisenseListBox.Enter += new System.EventHandler(this.intellisnap_Enter);
            this.intellisenseListBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.intellisnap_MouseMove);
            // 
            // XslElementEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 331);
            this.Controls.Add(this.intellisenseListBox);
            this.Controls.Add(this.textBoxExpr2);
            this.Controls.Add(this.comboExpr1);
            this.Controls.Add(this.comboRelation);
            this.Controls.Add(this.labelExpr2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelExpr1);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.btnOK);
            this.MinimumSize = new System.Drawing.Size(500, 150);
            this.Name = "XslElementEdit";
            this.Text = "XslElementEdit";
            this.Load += new System.EventHandler(this.XslElementEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Label labelExpr1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelExpr2;
        private System.Windows.Forms.ComboBox comboRelation;
        private System.Windows.Forms.ComboBox comboExpr1;
        private System.Windows.Forms.TextBox textBoxExpr2;
        private System.Windows.Forms.ListBox intellisenseListBox;
    }
}
