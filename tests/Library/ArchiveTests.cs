/*
 * Tests the archive library end to end: each test builds a fixed source tree in a throwaway
 * TestFolder, selects the archive type through the settings file, builds an archive from the tree
 * and reads it back. UseArchiveType runs after MakeSource and before any ZIPArchive is created,
 * because it changes nothing but that file. AssertSameFiles compares extracted output byte for
 * byte with the source tree. For the Original type, the tests expect ORGRec_ID.CheckID to
 * recognise the archive and GetHeader to read its member list without the password. For the
 * IonicZip type, they reopen an existing zip and append to it.
 */
using System;
using System.IO;
using lorrevia.com.Bridge.Common;
using Xunit;

namespace UCSRelay.Tests
{
    public class ArchiveTests
    {
        /// <summary>
        /// Every test first checks TestEnvironment.Home, so a missing test environment fails here
        /// rather than deep inside archive code.
        /// </summary>
        public ArchiveTests()
        {
            Assert.NotNull(TestEnvironment.Home);
        }

        /// <summary>
        /// With no settings file present, the library is expected to build IonicZip archives, so
        /// only the Original case writes explicit settings.
        /// </summary>
        private static void UseArchiveType(INIBRGArchive.ArchiveTypeCode inType)
        {
            string _Path = Path.Combine(INISystem.INIFileFolderPath, INIBRGArchive.c_FileName);
            // File.Delete does not throw when the file is absent, so this is also safe on the
            // first run.
            File.Delete(_Path);
            if (inType == INIBRGArchive.ArchiveTypeCode.Original)
            {
                // A 4096-byte buffer is smaller than the 20000-byte b.bin, so that file is written
                // in five chunks (20000 / 4096 = 4.9). With compression starting at 1 byte, the
                // 0-byte empty.bin is the one member the header test expects stored as None.
                File.WriteAllText(_Path, "CreateArchiveType=100\nOriginalBufferSizeBytes=4096\nCompressRangeFromBytes=1\n");
            }
        }

        /// <summary>
        /// A folder "src" with a text file, a Japanese name, an empty file and binary data in a
        /// sub folder that spans several chunks.
        /// </summary>
        private static string MakeSource(TestFolder inFolder)
        {
            string _Source = Path.Combine(inFolder.Path, "src");
            Directory.CreateDirectory(Path.Combine(_Source, "sub"));
            // Joining 500 null strings gives 499 "\n" separators, and replacing each one yields
            // 499 copies of "line of text\n", which compresses well.
            File.WriteAllText(Path.Combine(_Source, "a.txt"), string.Join("\n", new string[500]).Replace("\n", "line of text\n"));
            File.WriteAllText(Path.Combine(_Source, "データ.txt"), "日本語");
            File.WriteAllBytes(Path.Combine(_Source, "sub", "empty.bin"), new byte[0]);
            byte[] _Random = new byte[20000];
            // A fixed seed gives the same bytes on every run, and random data barely compresses,
            // which exercises the chunked path with near-full-size blocks.
            new Random(7).NextBytes(_Random);
            File.WriteAllBytes(Path.Combine(_Source, "sub", "b.bin"), _Random);
            return _Source;
        }

        private static void AssertSameFiles(string inExpectedFolder, string inActualFolder)
        {
            // Only the expected tree is walked, so the count check on the next line is what
            // catches extra files in the output; empty folders are not compared.
            string[] _Files = Directory.GetFiles(inExpectedFolder, "*", SearchOption.AllDirectories);
            Assert.Equal(_Files.Length, Directory.GetFiles(inActualFolder, "*", SearchOption.AllDirectories).Length);
            foreach (string _File in _Files)
            {
                // The relative path is the part of the expected path after the expected folder,
                // appended to the actual folder.
                Assert.Equal(File.ReadAllBytes(_File), File.ReadAllBytes(inActualFolder + _File.Substring(inExpectedFolder.Length)));
            }
        }

        [Theory]
        [InlineData(INIBRGArchive.ArchiveTypeCode.Original)]
        [InlineData(INIBRGArchive.ArchiveTypeCode.IonicZip)]
        public void Archive_BuildAndExtractEachCompatibilityWithAndWithoutPassword(INIBRGArchive.ArchiveTypeCode inType)
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _Source = MakeSource(_Folder);
                UseArchiveType(inType);
                // Every compatibility code is paired with no password (empty string) and with a
                // password, and each pair gets its own file.
                foreach (ZIPArchive.CompatibilityTypeCode _Compatibility in Enum.GetValues(typeof(ZIPArchive.CompatibilityTypeCode)))
                {
                    foreach (string _Password in new string[] { "", "pass word" })
                    {
                        // The password length (0 or 9) in the name keeps the two files for one
                        // compatibility code apart.
                        string _Path = Path.Combine(_Folder.Path, _Compatibility + _Password.Length + ".arc");
                        using (ZIPArchive _Archive = ZIPArchive.GetZIPArchive(_Compatibility, ZIPArchive.CompressLevelCode.Default, _Password))
                        {
                            _Archive.AddFolder(_Source);
                            Assert.True(_Archive.SaveAs(_Path));
                        }
                        // Only Original archives carry the ID that CheckID detects; IonicZip
                        // output must not be mistaken for one.
                        Assert.Equal(inType == INIBRGArchive.ArchiveTypeCode.Original, ORGRec_ID.CheckID(_Path));
                        string _Extract = Path.Combine(_Folder.Path, "out" + _Compatibility + _Password.Length);
                        using (UnZIPArchive _UnZIP = UnZIPArchive.GetUnZIPArchive(_Path, _Password))
                        {
                            Assert.True(_UnZIP.UnZIP(_Extract));
                            // Four entries match the four files, so the folders themselves are not
                            // counted; AddFolder keeps the folder name, which gives entry names
                            // such as "src/sub/b.bin".
                            Assert.Equal(4, _UnZIP.GetZIPEntries().Length);
                            Assert.Equal(20000, _UnZIP.GetZIPEntry("src/sub/b.bin").UncompressedSize);
                        }
                        // Extraction recreates the "src" folder under the target, so the
                        // comparison starts one level down.
                        AssertSameFiles(_Source, Path.Combine(_Extract, "src"));
                    }
                }
            }
        }

        [Theory]
        [InlineData(INIBRGArchive.ArchiveTypeCode.Original)]
        [InlineData(INIBRGArchive.ArchiveTypeCode.IonicZip)]
        public void Archive_OneEntryWrongPasswordCancelAndDuplicates(INIBRGArchive.ArchiveTypeCode inType)
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _Source = MakeSource(_Folder);
                UseArchiveType(inType);
                string _Path = Path.Combine(_Folder.Path, "one.arc");
                // This overload binds the archive to a path, so Save is used below instead of
                // SaveAs.
                using (ZIPArchive _Archive = ZIPArchive.GetZIPArchive(_Path, ZIPArchive.CompatibilityTypeCode.BridgeStandard, ZIPArchive.CompressLevelCode.BestCompression, "secret"))
                {
                    _Archive.AddFolder(_Source);
                    // Adding the same folder a second time is a duplicate and is expected to throw
                    // UserException rather than add entries twice.
                    Assert.Throws<UserException>(() => _Archive.AddFolder(_Source));
                    // Cancelling at entry number 2 aborts the whole save, which Save reports as
                    // false.
                    _Archive.ZIPBeforeEntryEvent += (sender, e) => e.Cancel = e.EntriesNumber == 2;
                    Assert.False(_Archive.Save());
                }
                // A fresh archive at the same path must still save after the cancelled attempt.
                using (ZIPArchive _Archive = ZIPArchive.GetZIPArchive(_Path, ZIPArchive.CompatibilityTypeCode.BridgeStandard, ZIPArchive.CompressLevelCode.BestCompression, "secret"))
                {
                    _Archive.AddFolder(_Source);
                    Assert.True(_Archive.Save());
                }

                string _Extract = Path.Combine(_Folder.Path, "single");
                using (UnZIPArchive _UnZIP = UnZIPArchive.GetUnZIPArchive(_Path, "secret"))
                {
                    // An unknown entry name returns false instead of throwing.
                    Assert.False(_UnZIP.ExtractFile("src/none.txt", _Extract));
                    Assert.True(_UnZIP.ExtractFile("src/sub/b.bin", _Extract));
                }
                Assert.Equal(File.ReadAllBytes(Path.Combine(_Source, "sub", "b.bin")), File.ReadAllBytes(Path.Combine(_Extract, "src", "sub", "b.bin")));
                // ExtractFile writes only the requested entry, under its full entry path.
                Assert.Single(Directory.GetFiles(_Extract, "*", SearchOption.AllDirectories));

                // The lambda wraps both opening and extraction, so the bad-password exception may
                // come from either step.
                Assert.Throws<ZIPArchiveBadPasswordException>(() => { using (UnZIPArchive _UnZIP = UnZIPArchive.GetUnZIPArchive(_Path, "wrong")) { _UnZIP.UnZIP(Path.Combine(_Folder.Path, "bad")); } });
            }
        }

        [Fact]
        public void ORGArchive_IdAndHeaderReadWithoutThePassword()
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _Source = MakeSource(_Folder);
                UseArchiveType(INIBRGArchive.ArchiveTypeCode.Original);
                string _Path = Path.Combine(_Folder.Path, "header.arc");
                using (ZIPArchive _Archive = ZIPArchive.GetZIPArchive(ZIPArchive.CompatibilityTypeCode.BridgeStandard, ZIPArchive.CompressLevelCode.Default, "secret"))
                {
                    _Archive.AddFolder(_Source);
                    _Archive.SaveAs(_Path);
                }
                // The header is read from the file without a password, while the member data stays
                // encrypted.
                ORGRec_Header _Header = ORGRec_ID.GetHeader(_Path);
                Assert.Equal(ORGArchive.EncryptTypeCode.AES128, _Header.EncryptType);
                Assert.Equal(ORGArchive.CompressTypeCode.GZIP, _Header.CompressType);
                Assert.Contains(_Header.FileMemberList, m => m.EntryName == "src/sub/b.bin" && m.FileLength == 20000);
                // Find looks members up by bare file name, whereas EntryName holds the path inside
                // the archive.
                Assert.Equal(ORGArchive.CompressTypeCode.None, _Header.FileMemberList.Find(m => m.FileName == "empty.bin").CompressType);
                // Opening an encrypted Original archive with no password is expected to fail as a
                // bad password.
                Assert.Throws<ZIPArchiveBadPasswordException>(() => UnZIPArchive.GetUnZIPArchive(_Path));
                // A plain text file has no archive ID.
                Assert.False(ORGRec_ID.CheckID(Path.Combine(_Source, "a.txt")));
            }
        }

        [Fact]
        public void IonicArchive_OpensAnExistingZipAndAddsToIt()
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _Source = MakeSource(_Folder);
                UseArchiveType(INIBRGArchive.ArchiveTypeCode.IonicZip);
                string _Path = Path.Combine(_Folder.Path, "existing.zip");
                // No password is given here; Save creates the zip at the bound path.
                using (ZIPArchive _Archive = ZIPArchive.GetZIPArchive(_Path, ZIPArchive.CompatibilityTypeCode.JapaneseStandard))
                {
                    _Archive.AddFile(Path.Combine(_Source, "データ.txt"));
                    Assert.True(_Archive.Save());
                }
                using (ZIPArchive _Archive = ZIPArchive.GetZIPArchive(_Path, ZIPArchive.CompatibilityTypeCode.JapaneseStandard))
                {
                    // AddFile stores the file at the archive root under its own name.
                    Assert.True(_Archive.ContainsZIPEntry("データ.txt"));
                    _Archive.AddFileAsEntryName("docs/a.txt", Path.Combine(_Source, "a.txt"));
                    Assert.True(_Archive.Save());
                }
                using (UnZIPArchive _UnZIP = UnZIPArchive.GetUnZIPArchive(_Path))
                {
                    // The entry that already existed comes first, followed by the appended entry.
                    Assert.Equal(new string[] { "データ.txt", "docs/a.txt" }, Array.ConvertAll(_UnZIP.GetZIPEntries(), e => e.FileName));
                }

                // A file added under an entry name is not held open by an archive left unsaved.
                using (ZIPArchive _Archive = ZIPArchive.GetZIPArchive(ZIPArchive.CompatibilityTypeCode.JapaneseStandard))
                {
                    _Archive.AddFileAsEntryName("a.txt", Path.Combine(_Source, "a.txt"));
                }
                // Opening with FileShare.None succeeds only if no other handle on the file is
                // still open.
                File.Open(Path.Combine(_Source, "a.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
        }
    }
}
