/*
 * xUnit tests drive the phrase-search window's file list through its controls and dialogs. They
 * cover adding chosen files, adding a folder by file kind with and without subfolders, removing
 * and clearing, and dropping files onto the list. Each test opens a fresh window and reads every
 * value it checks before Ui.CloseFind. It asserts only afterwards.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FindHotPhrase.Tests
{
    public class FileListTests
    {
        /// <summary>
        /// Cast&lt;string&gt; throws if any list item is not a string, so items are expected to be
        /// the path strings themselves.
        /// </summary>
        private static string[] Items(frmFind frm)
        {
            return Ui.Get<ListBox>(frm, "listBox1").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void AddListsChosenFilesOnce()
        {
            string strDir = Ui.TempDir();
            string a = Path.Combine(strDir, "a.txt");
            string b = Path.Combine(strDir, "b.txt");
            File.WriteAllText(a, "");
            File.WriteAllText(b, "");
            frmFind frm = Ui.OpenFind();
            OpenFileDialog dlg = Ui.Get<OpenFileDialog>(frm, "openFileDialog1");
            // The first pass gives both paths as one quoted, space-separated multi-select string.
            // The second gives a again, and the expected list a, b means the repeat is not added.
            Ui.Click(frm, "btnInput", Ui.File(dlg, "\"" + a + "\" \"" + b + "\""));
            Ui.Click(frm, "btnInput", Ui.File(dlg, a));
            string[] arr = Items(frm);
            Ui.CloseFind(frm);
            Assert.Equal(new[] { a, b }, arr);
        }

        [Fact]
        public void FolderAddsChosenKindsOnceAndRefusesMissingFolder()
        {
            string strDir = Ui.TempDir();
            // Five files of different kinds, where the .jpg matches no checkbox, plus one .txt in
            // a subfolder.
            foreach (string f in new[] { "a.txt", "b.doc", "c.docx", "d.pdf", "e.jpg" })
            {
                File.WriteAllText(Path.Combine(strDir, f), "");
            }
            Directory.CreateDirectory(Path.Combine(strDir, "sub"));
            File.WriteAllText(Path.Combine(strDir, "sub", "f.txt"), "");
            frmFind frm = Ui.OpenFind();
            // Pass one takes the top folder with all kinds. Pass two adds subfolders but unchecks
            // doc and pdf, so only sub/f.txt is new while a.txt must not repeat. Pass three names
            // a folder that does not exist.
            Ui.Click(frm, "btnFolder", f => Choose(f, strDir, false, true));
            string[] arrTop = Items(frm);
            Ui.Click(frm, "btnFolder", f => Choose(f, strDir, true, false));
            string[] arrSub = Items(frm);
            var seen = Ui.Click(frm, "btnFolder", f => Choose(f, Path.Combine(strDir, "none"), true, true));
            string[] arrNone = Items(frm);
            Ui.CloseFind(frm);

            string[] arrExpect = new[] { "a.txt", "b.doc", "c.docx", "d.pdf" }.Select(f => Path.Combine(strDir, f)).ToArray();
            //目录中文件的次序由系统决定
            Assert.Equal(arrExpect, arrTop.OrderBy(f => f));
            // After the common folder prefix, "d.pdf" and "sub\f.txt" compare 'd' with 's', so the
            // subfolder file sorts last.
            Assert.Equal(arrExpect.Concat(new[] { Path.Combine(strDir, "sub", "f.txt") }), arrSub.OrderBy(f => f));
            //消息之后对话框仍开着，随后被关闭（取消）
            Assert.Equal(new[] { "FrmFolder", "目录不存在，请重新选择！", "FrmFolder" }, seen);
            // The missing folder must add nothing, so the list equals the one after pass two.
            Assert.Equal(arrSub, arrNone);
        }

        /// <summary>
        /// chkTxt is left at its designer default of checked, so bAllKinds false narrows the pass
        /// to .txt files only.
        /// </summary>
        private static void Choose(Form f, string strDir, bool bSub, bool bAllKinds)
        {
            Ui.Get<TextBox>(f, "txtFolder").Text = strDir;
            Ui.Get<CheckBox>(f, "chkSub").Checked = bSub;
            Ui.Get<CheckBox>(f, "chkDoc").Checked = bAllKinds;
            Ui.Get<CheckBox>(f, "chkPdf").Checked = bAllKinds;
            Ui.Get<Button>(f, "btnOK").PerformClick();
        }

        [Fact]
        public void RemoveTakesSelectedAndClearAsksFirst()
        {
            frmFind frm = Ui.OpenFind();
            ListBox lst = Ui.Get<ListBox>(frm, "listBox1");
            lst.Items.AddRange(new[] { "a.txt", "b.txt" });
            lst.SelectedIndex = 0;
            // Index 0 is selected, so only a.txt may go.
            Ui.Click(frm, "btnRemove");
            string[] arrRemoved = Items(frm);
            // The clear confirmation is answered No first, which must keep b.txt, then Yes, which
            // must empty the list.
            var seen = Ui.Click(frm, "btnClear", Ui.Answer(DialogResult.No));
            string[] arrKept = Items(frm);
            Ui.Click(frm, "btnClear", Ui.Answer(DialogResult.Yes));
            string[] arrCleared = Items(frm);
            Ui.CloseFind(frm);
            Assert.Equal(new[] { "b.txt" }, arrRemoved);
            Assert.Equal(new[] { "确定清空文件列表吗？" }, seen);
            Assert.Equal(new[] { "b.txt" }, arrKept);
            Assert.Empty(arrCleared);
        }

        [Fact]
        public void DropTakesOnlyKnownKindsAndWarnsOnListedFile()
        {
            frmFind frm = Ui.OpenFind();
            ListBox lst = Ui.Get<ListBox>(frm, "listBox1");
            lst.Items.Add("a.txt");
            // a.txt is already listed, b.jpg has no accepted extension, and c.pdf is new.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { "a.txt", "b.jpg", "c.pdf" });
            // Copy is the only allowed effect and the effect starts at None, so the later check
            // for Copy shows the enter handler accepted a file drop.
            DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            // OnDragEnter and OnDragDrop are protected on Control, so reflection raises the list
            // box's DragEnter and DragDrop events without a real drag.
            MethodInfo miEnter = typeof(Control).GetMethod("OnDragEnter", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo miDrop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
            miEnter.Invoke(lst, new object[] { e });
            var seen = Ui.Run(() => miDrop.Invoke(lst, new object[] { e }));
            string[] arr = Items(frm);
            Ui.CloseFind(frm);
            Assert.Equal(DragDropEffects.Copy, e.Effect);
            // Only the already listed a.txt draws a warning. The .jpg is skipped silently and
            // c.pdf is appended after a.txt.
            Assert.Equal(new[] { "文件已经存在于列表中！" }, seen);
            Assert.Equal(new[] { "a.txt", "c.pdf" }, arr);
        }
    }
}
