namespace FindHotPhrase
{
    partial class frmFind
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFind));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnInput = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnFind = new System.Windows.Forms.Button();
            this.txtKeys = new System.Windows.Forms.TextBox();
            this.rbInputFromTextbox = new System.Windows.Forms.RadioButton();
            this.txtRes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnOutFile = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.lblStep = new System.Windows.Forms.Label();
            this.BtnSaveKey = new System.Windows.Forms.Button();
            this.BtnImpKey = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnFolder);
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Controls.Add(this.btnInput);
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(735, 163);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "统计查找文件";
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(653, 52);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(75, 27);
            this.btnFolder.TabIndex = 5;
            this.btnFolder.Text = "目录添加";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(653, 130);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(76, 27);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(652, 97);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(76, 27);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "移除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnInput
            // 
            this.btnInput.Location = new System.Drawing.Point(652, 19);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(76, 27);
            this.btnInput.TabIndex = 2;
            this.btnInput.Text = "添加";
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // listBox1
            // 
            this.listBox1.AllowDrop = true;
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(3, 17);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(644, 143);
            this.listBox1.TabIndex = 0;
            this.listBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox1_DragDrop);
            this.listBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBox1_DragEnter);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Multiselect = true;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnFind);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 479);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(735, 34);
            this.pnlBottom.TabIndex = 12;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(324, 3);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(85, 23);
            this.btnFind.TabIndex = 0;
            this.btnFind.Text = "查找";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txtKeys
            // 
            this.txtKeys.Location = new System.Drawing.Point(12, 223);
            this.txtKeys.Multiline = true;
            this.txtKeys.Name = "txtKeys";
            this.txtKeys.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtKeys.Size = new System.Drawing.Size(635, 113);
            this.txtKeys.TabIndex = 13;
            this.txtKeys.TextChanged += new System.EventHandler(this.txtKeys_TextChanged);
            // 
            // rbInputFromTextbox
            // 
            this.rbInputFromTextbox.AutoSize = true;
            this.rbInputFromTextbox.Checked = true;
            this.rbInputFromTextbox.Location = new System.Drawing.Point(12, 201);
            this.rbInputFromTextbox.Name = "rbInputFromTextbox";
            this.rbInputFromTextbox.Size = new System.Drawing.Size(155, 16);
            this.rbInputFromTextbox.TabIndex = 14;
            this.rbInputFromTextbox.TabStop = true;
            this.rbInputFromTextbox.Text = "查找内容（每行一项）：";
            this.rbInputFromTextbox.UseVisualStyleBackColor = true;
            // 
            // txtRes
            // 
            this.txtRes.Location = new System.Drawing.Point(90, 389);
            this.txtRes.Name = "txtRes";
            this.txtRes.Size = new System.Drawing.Size(496, 21);
            this.txtRes.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 395);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "分析结果：";
            // 
            // BtnOutFile
            // 
            this.BtnOutFile.Location = new System.Drawing.Point(592, 386);
            this.BtnOutFile.Name = "BtnOutFile";
            this.BtnOutFile.Size = new System.Drawing.Size(75, 27);
            this.BtnOutFile.TabIndex = 16;
            this.BtnOutFile.Text = "保存为...";
            this.BtnOutFile.UseVisualStyleBackColor = true;
            this.BtnOutFile.Click += new System.EventHandler(this.BtnOutFile_Click);
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(39, 434);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(637, 23);
            this.lblStep.TabIndex = 19;
            this.lblStep.Text = "label1";
            this.lblStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnSaveKey
            // 
            this.BtnSaveKey.Location = new System.Drawing.Point(652, 300);
            this.BtnSaveKey.Name = "BtnSaveKey";
            this.BtnSaveKey.Size = new System.Drawing.Size(76, 23);
            this.BtnSaveKey.TabIndex = 21;
            this.BtnSaveKey.Text = "保存到";
            this.BtnSaveKey.UseVisualStyleBackColor = true;
            this.BtnSaveKey.Click += new System.EventHandler(this.BtnSaveKey_Click);
            // 
            // BtnImpKey
            // 
            this.BtnImpKey.Location = new System.Drawing.Point(653, 233);
            this.BtnImpKey.Name = "BtnImpKey";
            this.BtnImpKey.Size = new System.Drawing.Size(75, 23);
            this.BtnImpKey.TabIndex = 20;
            this.BtnImpKey.Text = "导入";
            this.BtnImpKey.UseVisualStyleBackColor = true;
            this.BtnImpKey.Click += new System.EventHandler(this.BtnImpKey_Click);
            // 
            // frmFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 513);
            this.Controls.Add(this.BtnSaveKey);
            this.Controls.Add(this.BtnImpKey);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.txtRes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BtnOutFile);
            this.Controls.Add(this.rbInputFromTextbox);
            this.Controls.Add(this.txtKeys);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFind";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form3";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFind_FormClosed);
            this.Load += new System.EventHandler(this.frmFind_Load);
            this.groupBox1.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnInput;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.TextBox txtKeys;
        private System.Windows.Forms.RadioButton rbInputFromTextbox;
        private System.Windows.Forms.TextBox txtRes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BtnOutFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lblStep;
        internal System.Windows.Forms.Button BtnSaveKey;
        internal System.Windows.Forms.Button BtnImpKey;
    }
}
