// 替代品：代替Spire.PDF（包源中没有此包），只有frmFind用到的成员，PDF的读取交给PdfPig。
using System.Collections.Generic;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace Spire.Pdf
{
    public class PdfDocument
    {
        private UglyToad.PdfPig.PdfDocument pdf;
        private List<PdfPageBase> lstPage = new List<PdfPageBase>();

        /// <summary>
        /// A plain List here, whereas Spire.PDF exposes its pages as a PdfPageCollection.
        /// </summary>
        public List<PdfPageBase> Pages
        {
            get { return this.lstPage; }
        }

        public void LoadFromFile(string strFile)
        {
            this.pdf = UglyToad.PdfPig.PdfDocument.Open(strFile);
            foreach (Page page in this.pdf.GetPages())
            {
                this.lstPage.Add(new PdfPageBase(page));
            }
        }

        public void Close()
        {
            this.pdf?.Dispose();
        }
    }

    public class PdfPageBase
    {
        private Page page;

        internal PdfPageBase(Page page)
        {
            this.page = page;
        }

        /// <summary>
        /// 页面文本，各行之间用"\r\n"分隔
        /// </summary>
        public string ExtractText()
        {
            return ContentOrderTextExtractor.GetText(this.page).Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
    }
}
