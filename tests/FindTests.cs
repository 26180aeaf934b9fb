/*
 * xUnit tests of a search run in the phrase-search window. They cover the checks made before a run
 * starts, the report table layout, the file list being locked during a run, and counts read from
 * text in three encodings, PDFs and Word files. Those Word files include upper-case extensions and
 * a damaged .docx. Expected counts come from sample files in the data folder and from text the
 * tests write themselves.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace FindHotPhrase.Tests
{
    public class FindTests
    {
        /// <summary>
        /// Samples are looked up in a data folder beside the test binaries, so they must be copied
        /// there with the build.
        /// </summary>
        private static string Data(string strName)
        {
            return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "data", strName);
        }

        [Fact]
        public void FindChecksFilesPhrasesAndReportPathFirst()
        {
            string strDir = Ui.TempDir();
            string strRes = Path.Combine(strDir, "r.htm");
            frmFind frm = Ui.OpenFind();
            TextBox txtRes = Ui.Get<TextBox>(frm, "txtRes");
            TextBox txtKeys = Ui.Get<TextBox>(frm, "txtKeys");
            txtRes.Text = strRes;
            // A report path is set but the file list is empty, so the missing-files message must
            // come first.
            var seenNoFile = Ui.Click(frm, "btnFind");
            // z.doc makes the list non-empty, so the next check, the empty report path, is
            // reached.
            Ui.Get<ListBox>(frm, "listBox1").Items.Add(Data("z.doc"));
            txtRes.Text = "";
            // Expected: the report-path message, then a form titled DialogForm. strChosen must
            // equal the path given for the save dialog.
            var seenNoRes = Ui.Click(frm, "btnFind", f => f.Close(), Ui.File(Ui.Get<SaveFileDialog>(frm, "saveFileDialog1"), strRes));
            string strChosen = txtRes.Text;
            // Registered mode lets txtKeys be emptied without the trial refusal shown in
            // PhraseTests, so the empty-phrase check is reached. The static flag is reset at once
            // so later tests start in trial mode.
            Program.isReg = true;
            txtKeys.Text = "";
            var seenNoKey = Ui.Click(frm, "btnFind");
            Program.isReg = false;
            Ui.CloseFind(frm);
            Assert.Equal(new[] { "您还没有设置要查找重复项的文件，请先添加要查找文件！" }, seenNoFile);
            Assert.Equal(new[] { "请先设置重复内容查找统计结果输出保存文件！", "DialogForm" }, seenNoRes);
            Assert.Equal(strRes, strChosen);
            Assert.Equal(new[] { "请输入查找内容！" }, seenNoKey);
            // None of the refused runs may have created the report file.
            Assert.False(File.Exists(strRes));
        }

        [Fact]
        public void FewerFilesThanPhrasesGiveRowPerPhrase()
        {
            string strFile = Path.Combine(Ui.TempDir(), "a.txt");
            File.WriteAllText(strFile, "测试test测试");
            // The default phrases are 测试 and test. With one file and two phrases the table has a
            // row per phrase and a column per file, and "测试test测试" gives 2 and 1.
            var rows = Ui.Find(strFile);
            Assert.Equal(new[] { "查找内容", "“a.txt”中次数" }, rows[0]);
            Assert.Equal(new[] { "测试", "2" }, rows[1]);
            Assert.Equal(new[] { "test", "1" }, rows[2]);
        }

        [Fact]
        public void FileListCannotChangeWhileFinding()
        {
            string strDir = Ui.TempDir();
            string strRes = Path.Combine(strDir, "r.htm");
            File.WriteAllText(Path.Combine(strDir, "a.txt"), "测试");
            File.WriteAllText(Path.Combine(strDir, "b.txt"), "test");
            frmFind frm = Ui.OpenFind();
            ListBox listBox1 = Ui.Get<ListBox>(frm, "listBox1");
            listBox1.Items.AddRange(new[] { Path.Combine(strDir, "a.txt"), Path.Combine(strDir, "b.txt") });
            Ui.Get<TextBox>(frm, "txtRes").Text = strRes;
            bool bFinding = false;
            //查找开始后按“移除”
            Timer timer = new Timer();
            // The tick runs on the UI thread at the next message pump. It records whether btnFind
            // is disabled and tries to remove the first file.
            timer.Interval = 1;
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                bFinding = !Ui.Get<Button>(frm, "btnFind").Enabled;
                listBox1.SelectedIndex = 0;
                Ui.Get<Button>(frm, "btnRemove").PerformClick();
            };
            timer.Start();
            // Sleeping past the 1 ms interval makes the tick due before the click, so it fires at
            // the first pump, which the test expects to happen mid-search.
            System.Threading.Thread.Sleep(50);
            var seen = Ui.Click(frm, "btnFind");
            timer.Dispose();
            //查找结束后又能移除
            listBox1.SelectedIndex = 0;
            Ui.Get<Button>(frm, "btnRemove").PerformClick();
            int iLeft = listBox1.Items.Count;
            Ui.CloseFind(frm);
            // A disabled btnFind mid-search, plus one item left after two removes, means only the
            // remove made after the run took effect.
            Assert.True(bFinding);
            Assert.Equal(1, iLeft);
            Assert.Equal(new[] { "查找完成！" }, seen);
            var rows = Ui.Report(strRes);
            // With two files the table has a row per file: a.txt holds 测试 once and b.txt holds
            // test once.
            Assert.Equal(new[] { "a.txt", "1", "0" }, rows[1]);
            Assert.Equal(new[] { "b.txt", "0", "1" }, rows[2]);
        }

        [Fact]
        public void TextFilesAreReadInTheirEncoding()
        {
            string strDir = Ui.TempDir();
            // Every encoding must give 测试 twice and test three times: "testtest" counts as two
            // matches and "tes t" as none.
            string strText = "测试 test testtest\r\n测试 tes t";
            // UTF-8 with a BOM, UTF-8 without one, so there is no marker to go by, and UTF-16
            // little-endian with a BOM.
            File.WriteAllText(Path.Combine(strDir, "u8bom.txt"), strText, new UTF8Encoding(true));
            File.WriteAllText(Path.Combine(strDir, "u8.txt"), strText, new UTF8Encoding(false));
            File.WriteAllText(Path.Combine(strDir, "u16.txt"), strText, Encoding.Unicode);
            var rows = Ui.Find(Path.Combine(strDir, "u8bom.txt"), Path.Combine(strDir, "u8.txt"), Path.Combine(strDir, "u16.txt"));
            // With three files the header switches to 文档 ("document") followed by one column per
            // phrase.
            Assert.Equal(new[] { "文档", "测试", "test" }, rows[0]);
            Assert.Equal(new[] { "u8bom.txt", "2", "3" }, rows[1]);
            Assert.Equal(new[] { "u8.txt", "2", "3" }, rows[2]);
            Assert.Equal(new[] { "u16.txt", "2", "3" }, rows[3]);
        }

        [Fact]
        public void PdfCountsAcrossLinesWhateverTheExtensionCase()
        {
            string strDir = Ui.TempDir();
            // The upper-case copy must be read the same as the original .pdf.
            string strUpper = Path.Combine(strDir, "X.PDF");
            File.Copy(Data("x.pdf"), strUpper);
            var rows = Ui.Find(Data("x.pdf"), strUpper);
            // Expected: no 测试 and three test for both names.
            Assert.Equal(new[] { "x.pdf", "0", "3" }, rows[1]);
            Assert.Equal(new[] { "X.PDF", "0", "3" }, rows[2]);
        }

        [Fact]
        public void WordFilesAreCountedAndDamagedOneKeepsZeros()
        {
            string strDir = Ui.TempDir();
            string strUpper = Path.Combine(strDir, "Y.DOCX");
            // bad.docx is plain text under a .docx name, so it cannot open as a Word package. Its
            // row must still appear, with zeros.
            string strBad = Path.Combine(strDir, "bad.docx");
            File.Copy(Data("y.docx"), strUpper);
            File.WriteAllText(strBad, "测试 test");
            var rows = Ui.Find(Data("y.docx"), Data("z.doc"), strBad, strUpper);
            Assert.Equal(new[] { "y.docx", "2", "3" }, rows[1]);
            Assert.Equal(new[] { "z.doc", "2", "3" }, rows[2]);
            Assert.Equal(new[] { "bad.docx", "0", "0" }, rows[3]);
            Assert.Equal(new[] { "Y.DOCX", "2", "3" }, rows[4]);
        }
    }
}
