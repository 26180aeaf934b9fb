// 替代品：代替Aspose.Words（需付费授权），只有frmFind用到的成员。
// docx由DocumentFormat.OpenXml读取，doc（Word 97-2003）由OpenMcdf读取复合文件后按片段表取出正文。
// 读不了的文件抛出异常。
using System;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using OpenMcdf;

namespace Aspose.Words
{
    public enum SaveFormat
    {
        Text
    }

    public class Document
    {
        private string[] arrPara;   //各段落文本

        /// <summary>
        /// Only the extension decides the reader here: .docx, in any letter case, goes to OpenXml
        /// and every other name to the Word 97-2003 reader, whereas Aspose.Words detects the format
        /// from the file's content.
        /// </summary>
        public Document(string strFile)
        {
            if (Path.GetExtension(strFile).ToLower().Equals(".docx"))
            {
                using (WordprocessingDocument doc = WordprocessingDocument.Open(strFile, false))
                {
                    this.arrPara = doc.MainDocumentPart.Document.Body
                        .Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>()
                        .Select(p => p.InnerText).ToArray();
                }
            }
            else
            {
                this.arrPara = ReadDoc(strFile).Split('\r');
            }
        }

        /// <summary>
        /// 读取doc文件的正文：段落之间以'\r'分隔
        /// </summary>
        private static string ReadDoc(string strFile)
        {
            using (RootStorage root = RootStorage.OpenRead(strFile, StorageModeFlags.None))
            {
                byte[] arrWord = ReadAll(root.OpenStream("WordDocument"));
                //FIB：fWhichTblStm决定表流名称，ccpText为正文字符数，fcClx/lcbClx为片段表位置
                bool b1Table = (BitConverter.ToUInt16(arrWord, 0x0A) & 0x0200) != 0;
                int iText = BitConverter.ToInt32(arrWord, 0x4C);
                int iClx = BitConverter.ToInt32(arrWord, 0x01A2);
                byte[] arrTable = ReadAll(root.OpenStream(b1Table ? "1Table" : "0Table"));
                int iPos = iClx;
                while (arrTable[iPos] == 0x01)
                {   //跳过Prc
                    iPos += 3 + BitConverter.ToInt16(arrTable, iPos + 1);
                }
                int iLen = BitConverter.ToInt32(arrTable, iPos + 1);
                iPos += 5;
                int iCount = (iLen - 4) / 12;
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < iCount && sb.Length < iText; i++)
                {
                    int iStart = BitConverter.ToInt32(arrTable, iPos + i * 4);
                    int iEnd = BitConverter.ToInt32(arrTable, iPos + (i + 1) * 4);
                    uint iFc = BitConverter.ToUInt32(arrTable, iPos + (iCount + 1) * 4 + i * 8 + 2);
                    if ((iFc & 0x40000000) != 0)
                    {   //压缩：每字符一个字节
                        sb.Append(Encoding.GetEncoding(1252).GetString(arrWord, (int)((iFc & 0x3FFFFFFF) / 2), iEnd - iStart));
                    }
                    else
                    {
                        sb.Append(Encoding.Unicode.GetString(arrWord, (int)iFc, (iEnd - iStart) * 2));
                    }
                }
                return sb.ToString(0, Math.Min(sb.Length, iText));
            }
        }

        private static byte[] ReadAll(Stream s)
        {
            using (s)
            {
                MemoryStream ms = new MemoryStream();
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 每段一行，UTF-8（带BOM）保存
        /// </summary>
        public void Save(string strFile, SaveFormat format)
        {
            // The format argument is ignored and plain text is always written, whereas
            // Aspose.Words saves in the SaveFormat passed.
            File.WriteAllText(strFile, string.Join("\r\n", this.arrPara), new UTF8Encoding(true));
        }
    }
}
