/*
 * Runs the test executable itself as a child process through TestFolder.RunMono to check argument
 * parsing by its printed "key=value" or "error=" lines and its exit code. Also covers the
 * library's own TextWriter and TextReader (aliased over the System.IO types), reading an embedded
 * resource, Shift_JIS, JIS and EBCDIC encodings, and StringTable sorting.
 */
using System.IO;
using System.Text;
using lorrevia.com.Bridge.Common;
using Xunit;
using TextReader = lorrevia.com.Bridge.Common.TextReader;
using TextWriter = lorrevia.com.Bridge.Common.TextWriter;

namespace UCSRelay.Tests
{
    public class FoundationTests
    {
        /// <summary>
        /// The argument tests launch this executable from the test output folder.
        /// </summary>
        internal static readonly string s_ThisExe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "UCSRelay.Tests.exe");

        [Fact]
        public void EXEArguments_ReadKeywordsWithDefaultsAndCheckPaths()
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _In = _Folder.File("input.txt", "x");
                string _NewFolder = Path.Combine(_Folder.Path, "made");
                int _ExitCode;
                // The input is passed without its last four characters (".txt"), and the output
                // shows "in=input.txt", so the extension is expected to be added. The bare
                // "result" becomes "result.log" in the same way, and the missing -folder path is
                // created.
                string _Output = TestFolder.RunMono(s_ThisExe,
                    "-in \"" + _In.Substring(0, _In.Length - 4) + "\" -out \"" + Path.Combine(_Folder.Path, "result") + "\" -folder \"" + _NewFolder + "\"", out _ExitCode);

                Assert.Equal(0, _ExitCode);
                // No mode keyword is passed, so the printed mode is its default text.
                Assert.Contains("mode=default mode", _Output);
                Assert.Contains("in=input.txt", _Output);
                Assert.Contains("out=result.log", _Output);
                Assert.Contains("folder=True", _Output);
                Assert.True(Directory.Exists(_NewFolder));
            }
        }

        [Fact]
        public void EXEArguments_RejectMissingInputExistingOutputAndUnknownValues()
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _Out = _Folder.File("result.log", "x");
                int _ExitCode;
                // A missing input file is reported with exit code 1.
                Assert.Contains("error=Not Found File -in", TestFolder.RunMono(s_ThisExe, "-in \"" + Path.Combine(_Folder.Path, "none.txt") + "\"", out _ExitCode));
                Assert.Equal(1, _ExitCode);
                // An output path that already exists is rejected.
                Assert.Contains("error=File Exists -out", TestFolder.RunMono(s_ThisExe, "-in \"" + _Folder.File("a.txt", "") + "\" -out \"" + _Out + "\"", out _ExitCode));
                // A word with no keyword in front of it is an invalid argument.
                Assert.Contains("error=Invalid Argument : stray", TestFolder.RunMono(s_ThisExe, "stray -in x", out _ExitCode));
                // Giving the same keyword twice is an error, not a case where the last value wins.
                Assert.Contains("error=Argument Keyword duplicated : -in", TestFolder.RunMono(s_ThisExe, "-in a -in b", out _ExitCode));
            }
        }

        [Fact]
        public void TextWriterAndReader_CreateAppendAndReadLines()
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _Path = Path.Combine(_Folder.Path, "lines.txt");
                using (TextWriter _Writer = new TextWriter(_Path, Encoding.UTF8))
                {
                    _Writer.Write("one");
                }
                using (TextWriter _Writer = new TextWriter(_Path, FileShare.Read, FileMode.Append, Encoding.UTF8))
                {
                    _Writer.Write("two");
                    // Count covers only the lines written through this writer, not those already
                    // in the file.
                    Assert.Equal(1, _Writer.Count);
                }
                using (TextReader _Reader = new TextReader(_Path, Encoding.UTF8))
                {
                    Assert.True(_Reader.Read());
                    Assert.Equal("one", _Reader.Line);
                    Assert.True(_Reader.Read());
                    Assert.Equal("two", _Reader.Line);
                    Assert.False(_Reader.Read());
                    Assert.True(_Reader.EOF);
                    // Reading Line after end of file throws rather than returning the last line.
                    Assert.Throws<UserException>(() => { string _Line = _Reader.Line; });
                }
                Assert.Throws<UserException>(() => new TextWriter(_Path, FileShare.None, FileMode.Append, Encoding.UTF8));
            }
        }

        [Fact]
        public void TextReader_ReadsEmbeddedResource()
        {
            // The resource name is the assembly's default namespace followed by the file name.
            string _Text = TextReader.ReadToEnd(typeof(Program).Assembly, "UCSRelay.Tests.Resource.txt", Encoding.UTF8);
            Assert.Equal("first line\nzweite Zeile\n", _Text);
        }

        [Fact]
        public void TextEncode_JapaneseAndEbcdic()
        {
            // In Shift_JIS, "あ" is the two bytes 0x82 0xA0; in EBCDIC, "A" is the single byte
            // 0xC1.
            Assert.Equal(new byte[] { 0x82, 0xA0 }, TextEncode.Shift_JIS.GetBytes("あ"));
            Assert.Equal("あ", TextEncode.JIS.GetString(TextEncode.JIS.GetBytes("あ")));
            Assert.Equal(new byte[] { 0xC1 }, TextEncode.EBCDIC.GetBytes("A"));
        }

        [Fact]
        public void StringTable_SortsRowsAndTables()
        {
            StringTable _Table = new StringTable(new string[] { "b", "c", "a" });
            // This call sorts a single table's items by column 0 in descending order.
            _Table.Sort(0, StringTableSortParam.SortOrderType.Descending);
            Assert.Equal(new string[] { "c", "b", "a" }, _Table.Items);
            // A sort parameter given only a column sorts ascending, which reverses the previous
            // order.
            _Table.Sort(new StringTableSortParam[] { new StringTableSortParam(0) });
            Assert.Equal(new string[] { "a", "b", "c" }, _Table.Items);

            StringTable[] _Tables = new StringTable[] {
                new StringTable(new string[] { "1", "y" }),
                new StringTable(new string[] { "2", "x" }) };
            // Sorting by column 1 compares "y" with "x", so the table holding "2" moves to the
            // front.
            StringTable.Sort(_Tables, 1);
            Assert.Equal("2", _Tables[0][0]);
        }
    }
}
