using System;
using System.Text;

namespace Utils
{
    public sealed class StrUtils
    {
        /// <remarks> Static Commom Utilities</remarks>
        public StrUtils()
        {
        }


        #region 从数据中解析出相应的字符串
        public static string extractPIN2(byte[] buf, int start, int count)
        {
            string aString = "";
            // Uses the system ANSI code page, so the output depends on machine settings.
            char[] ch = System.Text.Encoding.Default.GetChars(buf, start, count);
            
            // Multi-byte characters can make the char count differ from the byte count.
            count = ch.Length;
            // NUL characters are dropped wherever they occur, not only at the end.
            for (int i = 0; i < count; ++i)
                if (ch[i] != 0)
                    aString += ch[i].ToString();
            return aString;
        }
        public static string extractValue(string data, char sp, string key, string defaultValue)
        {
            string[] entries, pair;
            entries = data.Split(sp);
            foreach (string entry in entries)
            {
                // Split at the first '=' only, so a value may itself hold '='.
                pair = entry.Split('=', 2);
                // There is no break, so the last matching key wins; with no match the default is
                // returned. An entry with no '=' holds no value and is passed over.
                if (pair[0] == key && pair.Length > 1)
                {
                    defaultValue = pair[1].TrimEnd('\n');
                }
            }
            return defaultValue;
        }
        public static int extractIntValue(string data, char sp, string key, int defaultValue)
        {
            return int.Parse(extractValue(data, sp, key, defaultValue.ToString()));
        }
        #endregion 从数据中解析出相应的字符串
    }
}
