/*
 * Test helpers that drive the program's forms directly. Get reads private fields by reflection,
 * and the other helpers use it to reach buttons, list boxes and text boxes. OpenFind and CloseFind
 * open and close the find form through a new main form. Run executes an action while a timer
 * answers each modal window that appears during it. Find chains these helpers to search the given
 * files into a temporary report and return its parsed rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FindHotPhrase.Tests
{
    /// <summary>
    /// 测试辅助：按程序的方式打开frmFind，执行操作并应答其间弹出的模态窗口
    /// </summary>
    static class Ui
    {
        public static T Get<T>(object o, string strName)
        {
            // Walks up from the runtime type, because private fields of a base class are not
            // returned for a derived type. There is no end test, so a name that no type declares
            // throws once t becomes null past object.
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi != null) return (T)fi.GetValue(o);
            }
        }

        public static frmFind OpenFind()
        {
            FrmMain fMain = new FrmMain();
            fMain.Show();
            Get<Button>(fMain, "btnFind").PerformClick();
            // Last picks the most recently opened frmFind if an earlier one is still open.
            return Application.OpenForms.OfType<frmFind>().Last();
        }

        public static void CloseFind(frmFind frm)
        {
            // Uses the main form stored in frm, so the form that opened it is the one closed.
            FrmMain fMain = Get<FrmMain>(frm, "fMain");
            frm.Close();
            fMain.Close();
        }

        /// <summary>
        /// 执行act；其间出现的模态窗口依次交给answers处理（用完后直接关闭），返回各窗口的文字
        /// （消息框为其内容，其他窗口为类名）
        /// </summary>
        public static List<string> Run(Action act, params Action<Form>[] answers)
        {
            List<string> lstSeen = new List<string>();
            Queue<Action<Form>> q = new Queue<Action<Form>>(answers);
            Form fLast = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // The timer keeps firing while a dialog stays open. Comparing with fLast makes
                // each dialog get recorded and answered only once.
                Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dlg == null || dlg == fLast) return;
                fLast = dlg;
                // Dialogs with a private msgbox_text field record that text. For example, a
                // finished search records "查找完成！". Other dialogs record their class name.
                FieldInfo fi = dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                lstSeen.Add(fi != null ? (string)fi.GetValue(dlg) : dlg.GetType().Name);
                //应答放到计时器事件之外执行，应答中再弹出的窗口才能被下一次计时器事件处理
                Action<Form> a = q.Count > 0 ? q.Dequeue() : (f => f.Close());
                dlg.BeginInvoke(a, dlg);
            };
            timer.Start();
            try
            {
                act();
            }
            catch (Win32Exception)
            {   //Mono无法用默认程序打开报告，报告已写完
            }
            finally
            {
                // Disposed even if act throws, so the timer cannot answer dialogs from later
                // tests.
                timer.Dispose();
            }
            return lstSeen;
        }

        public static List<string> Click(Form frm, string strButton, params Action<Form>[] answers)
        {
            return Run(() => Get<Button>(frm, strButton).PerformClick(), answers);
        }

        public static Action<Form> Answer(DialogResult dr)
        {
            // Setting DialogResult on a modal form closes it and returns that result to
            // ShowDialog.
            return f => f.DialogResult = dr;
        }

        /// <summary>
        /// 在文件对话框中输入文件名并确定
        /// </summary>
        public static Action<Form> File(FileDialog dlg, string strName)
        {
            return f =>
            {
                // Works on the given FileDialog's private controls, not on the form passed in f.
                Get<ComboBox>(dlg, "fileNameComboBox").Text = strName;
                Get<Button>(dlg, "openSaveButton").PerformClick();
            };
        }

        public static string TempDir()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call creates a new
            // directory.
            string strDir = Path.Combine(Path.GetTempPath(), "fhp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            return strDir;
        }

        /// <summary>
        /// 报告表格的各行单元格（已解码HTML字符）
        /// </summary>
        public static List<string[]> Report(string strFile)
        {
            // Uses non-greedy matches for each row and then each th/td cell. "." does not match
            // newlines, so a row or cell split across lines is not found.
            return Regex.Matches(System.IO.File.ReadAllText(strFile), "<tr>(.*?)</tr>").Cast<Match>()
                .Select(m => Regex.Matches(m.Groups[1].Value, "<t[hd]>(.*?)</t[hd]>").Cast<Match>()
                    .Select(c => System.Net.WebUtility.HtmlDecode(c.Groups[1].Value)).ToArray()).ToList();
        }

        /// <summary>
        /// 用试用版的查找内容（测试、test）查找files，返回报告各行
        /// </summary>
        public static List<string[]> Find(params string[] files)
        {
            frmFind frm = OpenFind();
            string strRes = Path.Combine(TempDir(), "r.htm");
            Get<ListBox>(frm, "listBox1").Items.AddRange(files);
            Get<TextBox>(frm, "txtRes").Text = strRes;
            // Passes no answers, so every dialog is closed. The assertion below requires exactly
            // one dialog, the completion message.
            List<string> lstSeen = Click(frm, "btnFind");
            CloseFind(frm);
            Assert.Equal(new[] { "查找完成！" }, lstSeen);
            return Report(strRes);
        }
    }
}
