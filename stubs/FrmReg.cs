// 替身：代替原作者的注册对话框。此处不提供注册方式，只告诉用户本软件未注册，不修改任何设置。
using System;
using System.Windows.Forms;

namespace FindHotPhrase
{
    public class FrmReg : Form
    {
        private Label lblInfo;
        private Button btnOK;

        public FrmReg()
        {
            this.lblInfo = new Label();
            this.btnOK = new Button();
            this.lblInfo.Location = new System.Drawing.Point(20, 20);
            this.lblInfo.Size = new System.Drawing.Size(260, 40);
            this.lblInfo.Text = "本软件未注册，当前为试用版。";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(110, 70);
            this.btnOK.Text = "确定";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(300, 110);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "重复内容分析工具 - 注册";
        }
    }
}
