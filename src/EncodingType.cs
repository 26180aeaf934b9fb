/*
 * Guesses a text file's encoding from its whole contents. A UTF-8, UTF-16 little-endian or UTF-16
 * big-endian byte-order mark wins first. Otherwise, any byte at or above 0x80 that decodes as
 * strict UTF-8 means BOM-less UTF-8. Anything else, including pure ASCII or an empty file, falls
 * back to Encoding.Default.
 */
using System;
using System.IO;
using System.Text;

namespace FindHotPhrase
{
    class EncodingType
    {
        /// <summary>
        /// 判断文本文件的编码：先看BOM，再看是否为含多字节字符的UTF-8，否则用系统默认编码
        /// </summary>
        public static Encoding GetType(string strFile)
        {
            byte[] arrByte = File.ReadAllBytes(strFile);
            if (arrByte.Length >= 3 && arrByte[0] == 0xEF && arrByte[1] == 0xBB && arrByte[2] == 0xBF)
            {
                return Encoding.UTF8;
            }
            if (arrByte.Length >= 2 && arrByte[0] == 0xFF && arrByte[1] == 0xFE)
            {
                return Encoding.Unicode;
            }
            if (arrByte.Length >= 2 && arrByte[0] == 0xFE && arrByte[1] == 0xFF)
            {
                return Encoding.BigEndianUnicode;
            }
            if (Array.Exists(arrByte, b => b >= 0x80))
            {
                try
                {   //不合法的UTF-8会抛出异常
                    // The throwing decoder raises an ArgumentException subclass at the first
                    // invalid sequence, and the decoded string is discarded.
                    new UTF8Encoding(false, true).GetString(arrByte);
                    return Encoding.UTF8;
                }
                catch (ArgumentException)
                {
                }
            }
            return Encoding.Default;
        }
    }
}
