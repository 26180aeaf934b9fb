/*
 * xUnit tests of the phrase box in trial mode. The default phrases load, while edits and imports
 * are refused with a message and the registration dialog. A stored registration flag is checked
 * again on load. Phrases can still be saved and the report path chosen.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FindHotPhrase.Tests
{
    public class PhraseTests
    {
        /// <summary>
        /// Default phrases shown in trial mode, one per line, separated by CRLF.
        /// </summary>
        private const string strTrial = "测试\r\ntest";

        [Fact]
        public void TrialEditIsRefusedAndTextComesBack()
        {
            frmFind frm = Ui.OpenFind();
            TextBox txt = Ui.Get<TextBox>(frm, "txtKeys");
            string strLoaded = txt.Text;
            // Setting Text directly must be refused: the trial message, then FrmReg, and the old
            // text back.
            var seen = Ui.Run(() => txt.Text = "abc");
            string strAfter = txt.Text;
            Ui.CloseFind(frm);
            Assert.Equal(strTrial, strLoaded);
            Assert.Equal(new[] { "试用版不能修改此内容！", "FrmReg" }, seen);
            Assert.Equal(strTrial, strAfter);
        }

        [Fact]
        public void StoredRegistrationIsCheckedAgainOnLoad()
        {
            // The expected false after loading shows the window checks registration again instead
            // of trusting the flag. The flag is then reset to false for other tests.
            Program.isReg = true;
            frmFind frm = Ui.OpenFind();
            bool bReg = Program.isReg;
            string strKeys = Ui.Get<TextBox>(frm, "txtKeys").Text;
            Program.isReg = false;
            Ui.CloseFind(frm);
            Assert.False(bReg);
            Assert.Equal(strTrial, strKeys);
        }

        [Fact]
        public void TrialImportIsRefused()
        {
            frmFind frm = Ui.OpenFind();
            var seen = Ui.Click(frm, "BtnImpKey");
            string strKeys = Ui.Get<TextBox>(frm, "txtKeys").Text;
            Ui.CloseFind(frm);
            Assert.Equal(new[] { "试用版不能使用此功能！", "FrmReg" }, seen);
            Assert.Equal(strTrial, strKeys);
        }

        [Fact]
        public void SaveToWritesPhrases()
        {
            string strFile = Path.Combine(Ui.TempDir(), "k.txt");
            frmFind frm = Ui.OpenFind();
            Ui.Click(frm, "BtnSaveKey", Ui.File(Ui.Get<SaveFileDialog>(frm, "saveFileDialog1"), strFile));
            Ui.CloseFind(frm);
            Assert.Equal(strTrial, File.ReadAllText(strFile));
        }

        [Fact]
        public void SaveAsSetsReportPath()
        {
            string strFile = Path.Combine(Ui.TempDir(), "r.htm");
            frmFind frm = Ui.OpenFind();
            Ui.Click(frm, "BtnOutFile", Ui.File(Ui.Get<SaveFileDialog>(frm, "saveFileDialog1"), strFile));
            string strRes = Ui.Get<TextBox>(frm, "txtRes").Text;
            Ui.CloseFind(frm);
            Assert.Equal(strFile, strRes);
        }
    }
}
