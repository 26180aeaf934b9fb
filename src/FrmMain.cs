/*
 * Start window whose only button opens the phrase-search window, passing itself and the button
 * caption, and then hides itself.
 */
using System;
using System.Windows.Forms;

namespace FindHotPhrase
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            //打开查找窗口，关闭时由frmFind重新显示主窗口
            frmFind frm = new frmFind(this, this.btnFind.Text);
            frm.Show();
            this.Hide();
        }
    }
}
