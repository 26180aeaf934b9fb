/*
 * Counts how many times each phrase, one per line of txtKeys, occurs in each listed .txt, .doc,
 * .docx or .pdf file, and writes the counts to an HTML table. Files reach listBox1 through the
 * open dialog, a folder scan or drag-and-drop. btnFind_Click reads the files in list order into
 * strF, starts one findWork thread per phrase, and waits for the shared iFinished counter to reach
 * the phrase count before going on to the next file. While Program.isReg is false, the phrase box
 * is held at a fixed sample text and phrase import is refused.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace FindHotPhrase
{
    public partial class frmFind : Form
    {
        public frmFind()
        {
            InitializeComponent();
        }
        private FrmMain fMain;
        private string strCaption;
        /// <summary>
        /// The FormClosed handler calls fMain.Show(), so the form needs to be built with this
        /// constructor; the parameterless one leaves fMain null.
        /// </summary>
        public frmFind(FrmMain f1,string caption)
            :this()
        {
            this.fMain = f1;
            this.strCaption = caption;
        }

        /// <summary>
        /// Sample phrases shown while unregistered; txtKeys_TextChanged compares against this exact
        /// string, including the CRLF.
        /// </summary>
        private const string strTestContent = "测试\r\ntest";
        private void frmFind_Load(object sender, EventArgs e)
        {
            this.Text = "重复内容分析工具 - " + this.strCaption;
            // A stored registered flag is checked again against Program.strRegCode, and the result
            // replaces the flag before the trial check below reads it.
            if (Program.isReg)
            {
                Program.isReg = clsPublic.VerifyReg3(Program.strRegCode);

            }
            if (!Program.isReg)
            {
                // Setting Text fires txtKeys_TextChanged, but the text then equals strTestContent,
                // so no trial prompt appears.
                txtKeys.Text=strTestContent;
            }
            this.lblStep.Text = "";
        }

        private void btnInput_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = "*.txt|*.txt";
            // Appends two more entries, giving three filters: txt, Word documents and PDF.
            this.openFileDialog1.Filter += "|*.doc;*.docx|*.doc;*.docx|*.pdf|*.pdf";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                for (int i = 0; i < this.openFileDialog1.FileNames.Length; i++)
                {
                    // Paths already in the list are skipped, so choosing a file twice never adds a
                    // duplicate row.
                    if (!this.listBox1.Items.Contains(this.openFileDialog1.FileNames[i]))
                    {
                        this.listBox1.Items.Add(this.openFileDialog1.FileNames[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Text of the file being searched; written only on the UI thread before that file's
        /// workers start, and only read by them.
        /// </summary>
        private string strF;
        private string[] arrKey;
        private int[,] arrResult;
        /// <summary>
        /// Number of workers done for the current file; reset to 0 per file and raised with
        /// Interlocked because the workers finish on separate threads.
        /// </summary>
        private volatile int iFinished;
        private int iFile;  //当前分析的文件编号
        /// <summary>
        /// Worker for one phrase index j. Splitting on the phrase and keeping empty pieces yields
        /// one more piece than the number of non-overlapping matches: "abab" split on "ab" gives
        /// three empty pieces, so 2; "aaa" split on "aa" gives 1.
        /// </summary>
        private void findWork(object obj)
        {
            int j = (int)obj;
            string[] strArr = { arrKey[j] };
            string[] ss = strF.Split(strArr,StringSplitOptions.None);
            // Each worker writes a distinct cell, and iFile does not change until all workers for
            // this file have counted in.
            arrResult[j, iFile] = ss.Length-1;
            Interlocked.Increment(ref iFinished);

        }


        private void btnFind_Click(object sender, EventArgs e)
        {
            Word.Application app = null;
            // Three checks, each of which returns without searching: no files, blank phrase text,
            // or no output path. The last one opens the save dialog, and Find must then be clicked
            // again.
            if (this.listBox1.Items.Count == 0)
            {
                MessageBox.Show("您还没有设置要查找重复项的文件，请先添加要查找文件！", "重复内容分析工具", MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }

            if (this.txtKeys.Text.Trim().Equals(""))
            {
                MessageBox.Show("请输入查找内容！", "重复内容分析工具", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtKeys.Focus();
                return;
            }
            if (this.txtRes.Text.Trim().Equals(""))
            {
                MessageBox.Show("请先设置重复内容查找统计结果输出保存文件！", "重复内容分析工具", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.BtnOutFile_Click(sender, e);
                return;
            }
            this.btnFind.Enabled = false;
            this.txtKeys.ReadOnly = true;
            // Locking the inputs keeps listBox1 indices and arrKey aligned with arrResult for the
            // whole run.
            this.groupBox1.Enabled = false;  //查找期间文件列表不能改动
            this.Cursor = Cursors.WaitCursor;
            string[] strArr = { "\r\n" };
            //获取用户输入的关键字
            arrKey = this.txtKeys.Text.Split(strArr, StringSplitOptions.RemoveEmptyEntries);

            // Rows are phrases and columns are files. New int arrays start at zero, so a file that
            // fails to read leaves a column of zeros.
            arrResult = new int[arrKey.Length, this.listBox1.Items.Count];
            for (iFile = 0; iFile < this.listBox1.Items.Count; iFile++)
            {
                this.lblStep.Text = "共" + this.listBox1.Items.Count.ToString() + "个文档，查找第" + (iFile + 1).ToString() + "个文档";
                Application.DoEvents();
                //根据文件扩展名，用不同的方法读取文件
                string f1 = Path.GetTempPath();
                // Makes sure the temp path ends in a backslash before the temp file name is
                // appended.
                if (!f1.Substring(f1.Length-1).Equals(@"\")) f1 += @"\";
                string strE = Path.GetExtension(this.listBox1.Items[iFile].ToString()).ToLower();
                // The extension is lower-cased here, so .PDF or .DOCX are converted; any other
                // extension is read as plain text.
                if (strE.Equals(".doc") || strE.Equals(".docx") || strE.Equals(".pdf"))
                {
                    try
                    {
                        if (strE.Equals(".pdf"))
                        {   //读取PDF文档
                            Spire.Pdf.PdfDocument pdf = new Spire.Pdf.PdfDocument();
                            StringBuilder sb = new StringBuilder();
                            try
                            {
                                pdf.LoadFromFile(this.listBox1.Items[iFile].ToString());
                                foreach (Spire.Pdf.PdfPageBase page in pdf.Pages)
                                {
                                    sb.Append(page.ExtractText());
                                }
                            }
                            finally
                            {   //结束释放对象资源
                                pdf.Close();
                            }
                            // Line breaks are removed from the PDF text, so a phrase wrapped
                            // across two lines still matches. Text from Word files and .txt files
                            // keeps its line breaks.
                            strF = sb.Replace("\r\n", "").ToString();
                        }
                        else
                        {   //读取doc,docx文件
                            // The temp file is named after the file index and deleted first, so
                            // the File.Exists check below can only see output from this run.
                            string f2 = f1 + "~" + iFile.ToString() + ".txt";
                            if (File.Exists(f2)) File.Delete(f2);
                            bool bWord = false;
                            try
                            {
                                // One Word automation instance is created on first need and reused
                                // for every later document; it is shut down after the loop.
                                if (app == null) app = new Word.ApplicationClass();
                                ClassPublicLib objLib = new ClassPublicLib();
                                bWord = objLib.Doc2Txt(app, this.listBox1.Items[iFile].ToString(), f2);
                            }
                            catch (Exception)
                            {
                            }
                            // If Word fails, returns false or produces no file, Aspose.Words
                            // writes the text file instead.
                            if (!bWord || !File.Exists(f2))
                            {   //Office转换失败，使用AspOse.Words转换
                                Aspose.Words.Document doc=new Aspose.Words.Document(this.listBox1.Items[iFile].ToString());
                                doc.Save(f2,Aspose.Words.SaveFormat.Text);
                            }
                            // Converted text is read with Encoding.Default, the system ANSI code
                            // page on the .NET Framework.
                            StreamReader sr = new StreamReader(f2, Encoding.Default);
                            strF = sr.ReadToEnd();
                            sr.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // Any read or conversion failure skips the file's search, and its counts
                        // stay zero.
                        strF = "";
                        continue;
                    }
                }
                else
                {
                    //读取TXT文件
                    StreamReader sr = new StreamReader(this.listBox1.Items[iFile].ToString(), EncodingType.GetType(this.listBox1.Items[iFile].ToString()));
                    strF = sr.ReadToEnd();
                    sr.Close();
                }
                // Starts one thread per phrase, then pumps the message loop until every thread has
                // counted in. For example, with 3 phrases the loop ends once iFinished reaches 3.
                iFinished = 0;
                for (int i2 = 0; i2 < arrKey.Length; i2++)
                {
                    Thread thFind = new Thread(new ParameterizedThreadStart(findWork));
                    thFind.Start(i2);
                }
                while (iFinished < arrKey.Length)
                {   //等待所有线程执行结束
                    Application.DoEvents();  //防止程序“卡死”
                }

            }

            // Quit takes three optional COM arguments, passed as Missing.Value. ReleaseComObject
            // then drops the runtime's reference to Word.
            if (app != null)
            {   //退出Word程序
                object missingValue = Missing.Value;
                app.Quit(ref missingValue, ref missingValue, ref missingValue);
                Marshal.ReleaseComObject(app);
            }


            this.lblStep.Text = "输出结果";
            Application.DoEvents();
            //分析完成，输出分析结果
            FileStream fs1 = new FileStream(this.txtRes.Text, FileMode.Create);
            StreamWriter sWriter = new StreamWriter(fs1, Encoding.UTF8);
            sWriter.Write("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            sWriter.WriteLine("</head>");
            sWriter.WriteLine("<body>");
            sWriter.WriteLine("<table border=\"1\" width=\"100%\">");
            // Picks the orientation with fewer columns. With 2 files and 5 phrases, the table gets
            // 5 phrase rows with 2 count columns; with 5 files and 2 phrases, it gets 5 file rows
            // with 2 phrase columns.
            if (this.listBox1.Items.Count < arrKey.Length)
            {   //文件数量比查找内容项目数量少，按文件分析关键字
                sWriter.Write("<tr><th>查找内容</th>");
                for (int i = 0; i < this.listBox1.Items.Count; i++)
                {
                    sWriter.Write("<th>“" + System.IO.Path.GetFileName(this.listBox1.Items[i].ToString()) + "”中次数</th>");
                }
                sWriter.WriteLine("</tr>");
                for (int i = 0; i < arrKey.Length; i++)
                {
                    // Phrases are HTML-encoded; file names are written as they are.
                    sWriter.Write("<tr><td>" + System.Net.WebUtility.HtmlEncode(arrKey[i]) + "</td>");
                    for (int j = 0; j < this.listBox1.Items.Count; j++)
                        sWriter.Write("<td>" + arrResult[i, j].ToString() + "</td>");
                    sWriter.WriteLine("</tr>");
                }

            }
            else
            {   //按查找内容分析文件
                sWriter.Write("<tr><th>文档</th>");
                for (int i = 0; i < arrKey.Length; i++)
                {
                    sWriter.Write("<th>" + System.Net.WebUtility.HtmlEncode(arrKey[i]) + "</th>");
                }
                sWriter.WriteLine("</tr>");
                // After the search loop, iFile equals the item count, so this covers every file.
                // The indices are swapped in the cells below because rows are files here.
                for (int i = 0; i < iFile; i++)
                {
                    sWriter.Write("<tr><td>" + System.IO.Path.GetFileName(this.listBox1.Items[i].ToString()) + "</td>");
                    for (int j = 0; j < arrKey.Length; j++)
                        sWriter.Write("<td>" + arrResult[j, i].ToString() + "</td>");
                    sWriter.WriteLine("</tr>");
                }

            }
            sWriter.WriteLine("</table>");
            sWriter.WriteLine("</body></html>");
            sWriter.Flush();
            sWriter.Close();
            fs1.Close();
            this.Cursor = Cursors.Default;
            this.lblStep.Text = "";
            this.txtKeys.ReadOnly = false;
            this.groupBox1.Enabled = true;
            MessageBox.Show("查找完成！", "重复内容分析工具", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // Opens the saved HTML through the shell with a file URI, so the default program for
            // .htm shows the result.
            System.Diagnostics.Process.Start("file:///" +this.txtRes.Text);

            // The Find button is enabled again only after the message box is closed and the result
            // file is opened.
            this.btnFind.Enabled = true;
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            //目录添加
            FrmFolder frm1 = new FrmFolder(false);
            // The folder path and the three include flags are read from Program once the folder
            // dialog returns OK.
            if (frm1.ShowDialog(this) == DialogResult.OK)
            {
                // Subfolders are searched only if Program.bAddFolderSub is set.
                SearchOption so = SearchOption.TopDirectoryOnly;
                if (Program.bAddFolderSub) so = SearchOption.AllDirectories;
                if (Program.bAddFolderTxt)
                {   //添加txt文件
                    string[] arr1 = Directory.GetFiles(Program.strAddFolder, "*.txt", so);
                    for (int i = 0; i < arr1.Length; i++)
                    {
                        // IndexOf below zero means the path is not listed yet; this is the same
                        // duplicate rule as in btnInput_Click.
                        if (this.listBox1.Items.IndexOf(arr1[i]) < 0)
                        {
                            this.listBox1.Items.Add(arr1[i]);
                        }
                    }

                }
                if (Program.bAddFolderDoc)
                {   //添加doc,docx
                    // The pattern "*.doc*" catches both .doc and .docx in one scan.
                    string[] arr1 = Directory.GetFiles(Program.strAddFolder, "*.doc*", so);
                    for (int i = 0; i < arr1.Length; i++)
                    {
                        if (this.listBox1.Items.IndexOf(arr1[i]) < 0)
                        {
                            this.listBox1.Items.Add(arr1[i]);
                        }
                    }

                }

                if (Program.bAddFolderPdf)
                {   //添加pdf文件
                    string[] arr1 = Directory.GetFiles(Program.strAddFolder, "*.pdf", so);
                    for (int i = 0; i < arr1.Length; i++)
                    {
                        if (this.listBox1.Items.IndexOf(arr1[i]) < 0)
                        {
                            this.listBox1.Items.Add(arr1[i]);
                        }
                    }

                }

            }

        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            //移除
            if (this.listBox1.SelectedIndex >= 0)
            {
                // Only the single selected entry is removed; with no selection nothing happens.
                this.listBox1.Items.RemoveAt(this.listBox1.SelectedIndex);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            //清空列表
            DialogResult dr = MessageBox.Show("确定清空文件列表吗？", "重复内容分析工具", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                this.listBox1.Items.Clear();
            }
        }

        private void frmFind_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form brings the main form back into view.
            this.fMain.Show();
        }

        private void BtnOutFile_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Filter = "html文件(*.htm)|*.htm";
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtRes.Text = this.saveFileDialog1.FileName;
            }
        }

        private void txtKeys_TextChanged(object sender, EventArgs e)
        {
            // While unregistered, any edit puts the sample text back after the registration form
            // closes. Restoring it fires this handler again, but that call passes the check, so
            // the handler does not loop.
            if (!Program.isReg && !this.txtKeys.Text.Equals(strTestContent))
            {   //试用版
                MessageBox.Show("试用版不能修改此内容！", "重复内容分析工具", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FrmReg frm = new FrmReg();
                frm.ShowDialog();
                this.txtKeys.Text=strTestContent;
            }
        }

        private void listBox1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops show the copy cursor; other drags keep the default no-drop
                // effect.
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void listBox1_DragDrop(object sender, DragEventArgs e)
        {
            string[] strFileList = (string[])e.Data.GetData(DataFormats.FileDrop);
            bool b1;
            foreach (string f1 in strFileList)
            {
                // The extension check is case-sensitive here, so names such as .TXT are ignored.
                // Unsupported files are dropped without a message, while duplicates get a message.
                b1 = Path.GetExtension(f1).Equals(".txt");
                b1 = b1 || Path.GetExtension(f1).Equals(".doc") || Path.GetExtension(f1).Equals(".docx")
                    || Path.GetExtension(f1).Equals(".pdf");
                if (b1 && this.listBox1.Items.IndexOf(f1) >= 0)
                {
                    MessageBox.Show("文件已经存在于列表中！", "重复内容分析工具", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    b1 = false;
                }
                if (b1)
                    this.listBox1.Items.Add(f1);
            }
        }

        private void BtnImpKey_Click(object sender, EventArgs e)
        {
            //导入关键字
            if (!Program.isReg)
            {
                MessageBox.Show("试用版不能使用此功能！", "重复内容分析工具", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FrmReg frm = new FrmReg();
                frm.ShowDialog();
                return;
            }
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = "文本文件(*.txt)|*.txt";
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //获取用户输入的关键字
                StreamReader sr = new StreamReader(this.openFileDialog1.FileName, EncodingType.GetType(this.openFileDialog1.FileName));
                txtKeys.Text=sr.ReadToEnd();
                sr.Close();
            }

        }

        private void BtnSaveKey_Click(object sender, EventArgs e)
        {
            //保存关键字
            this.saveFileDialog1.Filter = "文本文件(*.txt)|*.txt";
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Writes with the StreamWriter default, UTF-8 without a byte-order mark. This save
                // is not limited by registration, unlike import.
                StreamWriter sw = new StreamWriter(this.saveFileDialog1.FileName);
                sw.Write(txtKeys.Text);
                sw.Close();
            }
        }


    }
}
