/*
 * Appends timestamped lines to a text file and turns a DataTable into CSV text. log opens the file
 * on every call with the system default encoding and closes it in a finally block. ExportCVS
 * writes a header row of column names, then one line per DataRow, passing each non-empty field
 * through quoteCSV.
 */
using System;
using System.Text;
using System.Data;
using System.IO;

namespace Utils
{
    public sealed class LogUtils
    {
        /// <remarks> Static Commom Utilities</remarks>
        public LogUtils()
        {
        }

        #region 日志
        public static void log(string strfilepath, string mess)
        {

            // The true argument makes the writer append, creating the file when it is absent.
            StreamWriter logfile = new StreamWriter(strfilepath, true, System.Text.Encoding.Default);
            try
            {
                logfile.WriteLine(DateTime.Now.ToString() + "  " + mess);
            }
            finally
            {
                // Close runs even when WriteLine throws, so the file handle is released.
                logfile.Close();
            }

        }
        #endregion 日志

        #region 生成CSV格式数据
        public static string ExportCVS(System.Data.DataTable table)
        {
            string stringreturn = "";
            foreach (DataColumn col in table.Columns)
            {
                // Every field, the last included, is followed by a comma, so each line ends with a
                // trailing comma.
                stringreturn += quoteCSV(col.ColumnName) + ",";
            }
            stringreturn += "\n";
            foreach (DataRow row in table.Rows)
            {
                foreach (DataColumn col in table.Columns)
                {
                    // An empty value, DBNull included since its ToString is empty, is written as a
                    // single unquoted space.
                    if (row[col].ToString() == "")
                    {
                        stringreturn += " ,";
                    }
                    else
                    {
                        stringreturn += quoteCSV(row[col].ToString()) + ",";
                    }
                }
                stringreturn += "\n";
            }
            // A blank line follows the last row; for one column "a" and one row "x" the result is
            // "a,\nx,\n\n".
            stringreturn += "\n";
            return stringreturn;
        }

        // A field holding a comma, quote or line break is put in quotes, its quotes doubled.
        private static string quoteCSV(string field)
        {
            // For example, a,b becomes "a,b" and x"y becomes "x""y".
            if (field.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
                return field;
            return "\"" + field.Replace("\"", "\"\"") + "\"";
        }
        #endregion 生成CSV格式数据
    }
}
