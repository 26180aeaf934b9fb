/*
 * Converts a .doc or .docx file to plain text through a Word instance that the caller supplies and
 * keeps: the file is opened read-only, saved in Word's text format and closed without saving
 * changes, and any exception gives false.
 */
using System;

namespace FindHotPhrase
{
    class ClassPublicLib
    {
        /// <summary>
        /// 用Word把doc,docx文件另存为纯文本文件，成功返回true
        /// </summary>
        public bool Doc2Txt(Word.Application app, string strDocFile, string strTxtFile)
        {
            try
            {
                object oFile = strDocFile;
                object oTxt = strTxtFile;
                // Missing.Value fills the optional ConfirmConversions argument, because COM calls
                // by reference need a real object for every argument before ReadOnly.
                object oMissing = System.Reflection.Missing.Value;
                object oTrue = true;
                object oFalse = false;
                object oFormat = Word.WdSaveFormat.wdFormatText;
                Word.Document doc = app.Documents.Open(ref oFile, ref oMissing, ref oTrue);
                doc.SaveAs(ref oTxt, ref oFormat);
                doc.Close(ref oFalse);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
