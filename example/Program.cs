/*
 * Calls each LogUtils and StrUtils helper once and prints what it returns: a log line written to a
 * temporary file, a one-row table through ExportCVS, and values taken from a NUL-padded byte
 * buffer and a semicolon-separated key=value string.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Utils;

namespace Example
{
    class Program
    {
        static void Main()
        {
            string path = Path.Combine(Path.GetTempPath(), "utils-example.log");
            LogUtils.log(path, "hello");
            Console.WriteLine("log: " + File.ReadAllText(path).TrimEnd());
            // Removes the temporary log so a later run does not read this run's line.
            File.Delete(path);

            DataTable table = new DataTable();
            table.Columns.Add("name");
            table.Columns.Add("age");
            table.Rows.Add("Ann", "");
            Console.Write("ExportCVS:\n" + LogUtils.ExportCVS(table));

            byte[] buf = Encoding.Default.GetBytes("PIN\0123\0\0");
            Console.WriteLine("extractPIN2: " + StrUtils.extractPIN2(buf, 0, buf.Length));
            Console.WriteLine("extractValue: " + StrUtils.extractValue("user=ann;id=42\n", ';', "user", "?"));
            Console.WriteLine("extractIntValue: " + StrUtils.extractIntValue("user=ann;id=42\n", ';', "id", 0));
        }
    }
}
