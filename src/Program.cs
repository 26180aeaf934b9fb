/*
 * Entry point that runs the main window on a single-threaded apartment thread. It also holds
 * process-wide static state: the registration flag and code, and the last folder-dialog choices,
 * which FrmFolder writes when OK succeeds.
 */
using System;
using System.Windows.Forms;

namespace FindHotPhrase
{
    static class Program
    {
        public static bool isReg = false;        //是否已注册
        public static string strRegCode = "";    //保存的注册码
        //目录添加的设置，由FrmFolder写入
        public static string strAddFolder = "";
        public static bool bAddFolderSub = false;
        public static bool bAddFolderTxt = false;
        public static bool bAddFolderDoc = false;
        public static bool bAddFolderPdf = false;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
