// 替身：代替Microsoft Word的COM接口（Word为宿主程序，此处无法运行）。
// 只有frmFind和ClassPublicLib.Doc2Txt用到的成员；创建ApplicationClass时抛出COMException，
// 与没有安装Word的机器一样，frmFind随后改用Aspose.Words读取。
using System;
using System.Runtime.InteropServices;

namespace Word
{
    public enum WdSaveFormat
    {
        wdFormatText = 2
    }

    public interface Document
    {
        void SaveAs(ref object FileName, ref object FileFormat);
        void Close(ref object SaveChanges);
    }

    public interface Documents
    {
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly);
    }

    public interface Application
    {
        Documents Documents { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            // Always throws here, unlike the Word interop class, which starts a Word instance;
            // callers must handle the COMException.
            throw new COMException("没有安装Microsoft Word");
        }

        public Documents Documents
        {
            get { throw new NotSupportedException(); }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }
}
