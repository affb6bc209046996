/*
 * xUnit tests that fix the exact output of the LogUtils and StrUtils helpers, including log
 * appending, ExportCVS quoting and padding, NUL removal within a byte range, and key lookup in
 * delimited strings.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Utils;
using Xunit;

namespace Utils.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void LogAppendsTimeAndMessageToNewFile()
        {
            // A fresh GUID name means the file cannot exist before the first call.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            LogUtils.log(path, "first");
            LogUtils.log(path, "second");
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith("  first", lines[0]);
            Assert.EndsWith("  second", lines[1]);
            // Parsing what is left before the two spaces and the message checks that the line
            // begins with a time; a bad prefix throws and fails the test.
            DateTime.Parse(lines[0].Substring(0, lines[0].Length - "  first".Length));
        }

        [Fact]
        public void ExportCVSWritesTrailingCommasBlanksAndEndLine()
        {
            DataTable table = new DataTable();
            table.Columns.Add("A");
            table.Columns.Add("B");
            table.Rows.Add("1", "");
            table.Rows.Add(DBNull.Value, "x");
            table.Rows.Add("1,5", "say \"hi\"\nbye");
            Assert.Equal("A,B,\n1, ,\n ,x,\n\"1,5\",\"say \"\"hi\"\"\nbye\",\n\n", LogUtils.ExportCVS(table));
        }

        [Fact]
        public void ExtractPIN2HonoursRangeAndDropsEveryNul()
        {
            byte[] buf = Encoding.Default.GetBytes("x\0A\0B\0y");
            // The range 1 to 5 leaves out x at index 0 and y at index 6, so only A and B remain
            // once NULs are dropped.
            Assert.Equal("AB", StrUtils.extractPIN2(buf, 1, 5));
        }

        [Theory]
        [InlineData("a", "3")]
        [InlineData("b", "2")]
        [InlineData("c", "none")]
        public void ExtractValueLastMatchWinsTrimsNewlineOrDefault(string key, string expected)
        {
            // Key a appears twice, so 3 shows the later match wins; b returns 2 without the
            // newline that follows it.
            Assert.Equal(expected, StrUtils.extractValue("a=1;b=2\n;a=3", ';', key, "none"));
        }

        [Fact]
        public void ExtractIntValueParsesDefaultsAndRejectsText()
        {
            Assert.Equal(7, StrUtils.extractIntValue("a=7;b=x", ';', "a", 5));
            Assert.Equal(5, StrUtils.extractIntValue("a=7;b=x", ';', "c", 5));
            Assert.Throws<FormatException>(() => StrUtils.extractIntValue("a=7;b=x", ';', "b", 5));
        }
    }
}
