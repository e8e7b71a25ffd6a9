/*
 * Covers log headers and filters, the temp-folder and development settings files, release codes
 * read from a CSV, setup repository discovery and account encoding. Settings are supplied by
 * writing files into INISystem.INIFileFolderPath before the objects that read them are
 * constructed. The Git test points FileServer at a TestFolder and builds remote, work and refs
 * trees with .git folders, then checks which projects SetupInfo finds from a vdproj's SourcePath
 * lines.
 */
using System;
using System.IO;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Git;
using lorrevia.com.LB4.Common;
using Xunit;

namespace UCSRelay.Tests
{
    public class LogGitAccountTests
    {
        public LogGitAccountTests()
        {
            Assert.NotNull(TestEnvironment.Home);
        }

        [Fact]
        public void BRGLogHeader_EncodedInBothFormsAndReadBack()
        {
            // The two format values choose the header forms whose prefixes are asserted below:
            // "=BGLog=" for bridge logs and "[8]" for event logs.
            File.WriteAllText(Path.Combine(INISystem.INIFileFolderPath, INIBRGLogSetting.c_FileName), "BRGLogHeadFormat=100\nEventLogHeadFormat=200\n");
            UTCDateTime _Time = new UTCDateTime(new DateTime(2026, 12, 13, 1, 2, 3, 456));
            // The CR LF in the module name checks that the encoded header stays on one line yet
            // gives the line break back when read.
            BRGLogHeader _Bridge = new BRGLogHeader("UCS", "Relay\r\nModule", _Time);
            Assert.StartsWith("=BGLog=", _Bridge.EncodeString);
            Assert.DoesNotContain("\n", _Bridge.EncodeString);
            BRGLogHeader _BridgeRead = new BRGLogHeader(_Bridge.EncodeString);
            Assert.Equal("Relay\r\nModule", _BridgeRead.ModuleName);
            Assert.Equal(BRGLogHeader.LogTypeCode.BridgeLog, _BridgeRead.LogType);
            Assert.Equal(_Time.DateTime, _BridgeRead.TimeStamp.DateTime);

            BRGLogHeader _Event = new BRGLogHeader(BRGLogHeader.LogTypeCode.EventLog, "UCS", "Relay", _Time);
            Assert.StartsWith("[8]", _Event.EncodeString);
            BRGLogHeader _EventRead = new BRGLogHeader(_Event.EncodeString);
            Assert.Equal(BRGLogHeader.LogTypeCode.EventLog, _EventRead.LogType);
            Assert.Equal(BridgeLogFormatCode.Base64Extension, _EventRead.BridgeLogFormat);
            // The event header records the machine it was made on.
            Assert.Equal(Environment.MachineName, _EventRead.ComputerName);
            // A string with the right prefix but a different first field is rejected.
            Assert.Throws<UserException>(() => new BRGLogHeader("=BGLog=" + new BSTRX(new string[] { "Other File", "", "", "", "", "" }).Plain));
        }

        [Fact]
        public void BRGLogFilter_MatchesRecords()
        {
            BRGLogRecord _Record = new BRGLogRecord(BRGLogRecord.LogRecTypeCode.Error, "Worker", "A01", 8200, "The command failed");
            // The first field is matched case-insensitively as a pattern against the module name
            // passed to CheckFilter, as "^ucsrelay" matches "UCSRelaySRV" but not "Other".
            BRGLogFilter _Filter = new BRGLogFilter("^ucsrelay,,a0.,300,8200,COMMAND,True");
            Assert.True(_Filter.CheckFilter("UCSRelaySRV", _Record));
            Assert.False(_Filter.CheckFilter("Other", _Record));
            // The same filter with False in its last field no longer matches the record.
            Assert.False(new BRGLogFilter("^ucsrelay,,a0.,300,8200,COMMAND,False").CheckFilter("UCSRelaySRV", _Record));
            Assert.False(new BRGLogFilter("UCS,,,100").CheckFilter("UCSRelaySRV", _Record));
            // An empty filter matches nothing.
            Assert.False(new BRGLogFilter("").CheckFilter("UCSRelaySRV", _Record));
            // Missing trailing fields are filled with empty values and True when written back.
            Assert.Equal("UCS,,,,8200,,True", new BRGLogFilter("UCS,,,,8200").CSVString);
        }

        [Fact]
        public void Git_TempFolderReleaseCodesAndSetupRepository()
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _Remote = Path.Combine(_Folder.Path, "remote");
                Directory.CreateDirectory(_Remote);
                File.WriteAllText(Path.Combine(INISystem.INIFileFolderPath, DevelopENV.c_FileName),
                    "FileServer=" + _Folder.Path + "\nRemoteRepositoryPath=%FileServer%/remote\nWorkSpaceFolderPath=%FileServer%/work\nRefsSpaceFolderPath=%FileServer%/refs\n");

                INITempFolder _Temp = new INITempFolder();
                // These are the defaults when no temp-folder settings have been saved.
                Assert.Equal(@"\\%net114146%\Temp\", _Temp.TempFolderPath);
                Assert.Equal(150, _Temp.SaveDays);
                _Temp.TempFolderPath = "%FileServer%/temp";
                _Temp.SaveDays = 30;
                _Temp.Save();
                INITempFolder _Read = new INITempFolder();
                // %FileServer% is expanded from the development settings file; slashes are
                // normalised so the comparison holds on any platform.
                Assert.Equal(Path.Combine(_Folder.Path, "temp").Replace('\\', '/'), _Read.TempFolderPath.Replace('\\', '/'));
                Assert.Equal(30, _Read.SaveDays);

                File.WriteAllText(Path.Combine(_Remote, "ReleaseCode.csv"), "2026-01,First release\n\n2026-02,\"Second, with comma\"\n");
                ReleaseExcel _Release = new ReleaseExcel();
                // The blank line is skipped, and "0000-00" is listed first even though the file
                // does not contain it.
                Assert.Equal(new string[] { "0000-00", "2026-01", "2026-02" }, Array.ConvertAll(_Release.ReleaseMembers, m => m.ReleaseCode));
                // A quoted field keeps its comma.
                Assert.Equal("Second, with comma", _Release.FindReleaseMember("2026-02").ReleaseTitle);
                File.AppendAllText(Path.Combine(_Remote, "ReleaseCode.csv"), "26-3,Bad\n");
                // "26-3" does not have the four-digit-year, two-digit-month shape, so the whole
                // file is rejected.
                Assert.Contains("Invalid Release Code", Assert.Throws<UserException>(() => new ReleaseExcel()).Message);

                string _Setup = Path.Combine(_Folder.Path, "work", "Setup", "RelaySetup");
                Directory.CreateDirectory(Path.Combine(_Setup, ".git"));
                Directory.CreateDirectory(Path.Combine(_Setup, "RelaySetup"));
                File.WriteAllText(Path.Combine(_Setup, "RelaySetup.sln"), "");
                // Only the UCS.Relay.exe and Tools.brgzip lines lead to repositories below;
                // BRGInstaller.exe and Other\x.dll add no path.
                File.WriteAllText(Path.Combine(_Setup, "RelaySetup", "RelaySetup.vdproj"),
                    "\"SourcePath\" = \"8:..\\\\..\\\\EXEs\\\\UCS.Relay.exe\"\n  \"SourcePath\" = \"8:..\\\\EXEs\\\\BRGInstaller.exe\"\n\"SourcePath\" = \"8:..\\\\Setups\\\\_Compress\\\\Tools.brgzip\"\n\"SourcePath\" = \"8:..\\\\Other\\\\x.dll\"\n");
                Directory.CreateDirectory(Path.Combine(_Folder.Path, "work", "Command", "UCS.Relay", ".git"));
                Directory.CreateDirectory(Path.Combine(_Folder.Path, "refs", "Job", "Tools", ".git"));

                // The setup project lives in the workspace tree, so its own path is a WorkSpace
                // path.
                SetupInfo _Info = new SetupInfo("Setup/RelaySetup");
                Assert.Equal(SpaceTypeCode.WorkSpace, _Info.GitPath.SpaceType);
                GitPath[] _Paths = _Info.GetGitPaths();
                Assert.Equal(new string[] { "Command/UCS.Relay", "Job/Tools" }, Array.ConvertAll(_Paths, p => p.ProjectType + "/" + p.ProjectName));
                // Tools exists only under refs, so its path is found in RefsSpace.
                Assert.Equal(SpaceTypeCode.RefsSpace, _Paths[1].SpaceType);
                // A project that is not under Setup cannot be opened as setup info.
                Assert.Contains("セットアップ以外", Assert.Throws<UserException>(() => new SetupInfo("Command/UCS.Relay")).Message);
            }
        }

        [Fact]
        public void AccountInfo4Process_EncodedAndDecodedAndLogonReportsItsError()
        {
            using (AccountInfo4Process _Account = new AccountInfo4Process())
            {
                _Account.UserName = "relay";
                _Account.Password = "p@ss";
                _Account.Domain = "CORP";
                // The task code is read back trimmed and upper-cased.
                _Account.TaskCD = " job01 ";
                _Account.LoadEnvironment = false;
                string _Encoded = _Account.EncodeString;
                // The encoded form must not carry the password as plain text, although decoding
                // restores it.
                Assert.DoesNotContain("p@ss", _Encoded);
                using (AccountInfo4Process _Read = new AccountInfo4Process(_Encoded))
                {
                    Assert.Equal("relay", _Read.UserName);
                    Assert.Equal("p@ss", _Read.Password);
                    Assert.Equal("CORP", _Read.Domain);
                    Assert.Equal("JOB01", _Read.TaskCD);
                    Assert.False(_Read.LoadEnvironment);
                    // LoadProfile was never set and reads back as true.
                    Assert.True(_Read.LoadProfile);
                    // Logon with this made-up account fails, and the failure is reported through
                    // LogonErrorMessage, not by an exception.
                    Assert.False(_Read.Logon());
                    Assert.NotEmpty(_Read.LogonErrorMessage);
                }
                // A Base64 string that is not an encoded account is rejected with DecodeException.
                Assert.Throws<DecodeException>(() => new AccountInfo4Process("bm90IGVuY29kZWQ="));
            }
        }
    }
}
