/*
 * Modal dialog that collects a folder, whether to include subfolders, and which of txt, doc/docx
 * and pdf to take. On OK it checks that the trimmed path exists. It then copies the choices into
 * Program's static fields and sets DialogResult.OK, which closes a modally shown form. Cancel
 * leaves those fields untouched.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FindHotPhrase
{
    public partial class FrmFolder : Form
    {
        /// <summary>
        /// bSub为“包含子目录”的初始状态
        /// </summary>
        public FrmFolder(bool bSub)
        {
            InitializeComponent();
            this.chkSub.Checked = bSub;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            //选择目录
            this.folderBrowserDialog1.SelectedPath = this.txtFolder.Text;
            if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtFolder.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty or whitespace-only box fails Directory.Exists, so the warning shows and the
            // dialog stays open.
            if (!Directory.Exists(this.txtFolder.Text.Trim()))
            {
                MessageBox.Show("目录不存在，请重新选择！", "重复内容分析工具", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //保存目录添加的设置
            Program.strAddFolder = this.txtFolder.Text.Trim();
            Program.bAddFolderSub = this.chkSub.Checked;
            Program.bAddFolderTxt = this.chkTxt.Checked;
            Program.bAddFolderDoc = this.chkDoc.Checked;
            Program.bAddFolderPdf = this.chkPdf.Checked;
            this.DialogResult = DialogResult.OK;
        }
    }
}
