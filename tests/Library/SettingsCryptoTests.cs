/*
 * Tests shared library pieces: CSV and BSTRX list encodings, CryptoP2 encryption and tamper
 * detection, WaitMutex blocking, INIConditionSRV defaults, saving and reloading, the AWS settings
 * file and region list, code format checks, RegWriter and UniversalName. The mutex and registry
 * tests build names from a new GUID so runs do not collide, and the constructor asserts that
 * TestEnvironment.Home is set before any settings are read.
 */
using System;
using System.IO;
using System.Threading;
using lorrevia.com.AWS.Common;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Mail;
using lorrevia.com.UCS.Common;
using Xunit;

namespace UCSRelay.Tests
{
    public class SettingsCryptoTests
    {
        public SettingsCryptoTests()
        {
            Assert.NotNull(TestEnvironment.Home);
        }

        [Fact]
        public void CSVAndBSTRX_RoundTripAnyText()
        {
            // The texts include a comma, quotes, CR LF, an empty string and items shaped like a
            // length prefix and a style tag, so content must not be read as syntax.
            string[] _Texts = new string[] { "a,b", "say \"hi\"", "two\r\nlines", "", "3:x", "[8]" };
            CSV _CSV = new CSV();
            _CSV.ItemList.AddRange(_Texts);
            Assert.Equal(_Texts, new CSV(_CSV.Plain).Items);
            // An empty string gives no items, while a lone comma gives two empty items.
            Assert.Empty(new CSV("").Items);
            Assert.Equal(new string[] { "", "" }, new CSV(",").Items);

            BSTRX _Inner = new BSTRX(_Texts);
            // The inner list's plain form is nested as one item beside a null and "x".
            BSTRX _Outer = new BSTRX(new string[] { _Inner.Plain, null, "x" });
            // Reading reverses both layers: decode the Base64 extension form, then parse the plain
            // form.
            BSTRX _Read = new BSTRX(new BSTRX(_Outer.Base64Extension, BSTRX.StringStyle.Base64Extension).Plain, BSTRX.StringStyle.Plain);
            Assert.StartsWith("[8]", _Outer.Base64Extension);
            Assert.Equal(_Texts, new BSTRX(_Read[0], BSTRX.StringStyle.Plain).Items);
            // The null item comes back as an empty string.
            Assert.Equal("", _Read[1]);
            Assert.Empty(new BSTRX("", BSTRX.StringStyle.Plain).Items);
            // "5:abc" declares five characters but holds three, so parsing throws UserException.
            Assert.Throws<UserException>(() => new BSTRX("5:abc", BSTRX.StringStyle.Plain));
        }

        [Fact]
        public void CryptoP2_EncodesAndRefusesAWrongKey()
        {
            CryptoP2 _Crypto = new CryptoP2("owner key");
            string _Cipher = _Crypto.Encode("secret text");
            Assert.NotEqual("secret text", _Cipher);
            Assert.Equal("secret text", new CryptoP2("owner key").Decode(_Cipher));
            // A wrong key throws DecodeException instead of returning wrong text.
            Assert.Throws<DecodeException>(() => new CryptoP2("other key").Decode(_Cipher));

            byte[] _Plain = new byte[1000];
            // Two encodings of equal-length input have equal length.
            Assert.Equal(_Crypto.Encode(_Plain).Length, _Crypto.Encode(new byte[1000]).Length);
            Assert.Equal(_Plain, _Crypto.Decode(_Crypto.Encode(_Plain)));
            byte[] _Tampered = _Crypto.Encode(_Plain);
            // Flipping one bit of the cipher bytes makes Decode throw.
            _Tampered[20] ^= 1;
            Assert.Throws<DecodeException>(() => _Crypto.Decode(_Tampered));
        }

        [Fact]
        public void WaitMutex_SecondHolderWaitsForTheFirst()
        {
            // Set on the second thread and read only after Join.
            bool _Entered = false;
            Thread _Thread;
            // A GUID in the name keeps this mutex apart from any other test run.
            string _Name = "lorrevia.test." + Guid.NewGuid().ToString("N");
            using (new WaitMutex(_Name))
            {
                _Thread = new Thread(() => { using (new WaitMutex(_Name)) { _Entered = true; } });
                _Thread.Start();
                // Gives the second thread time to reach WaitMutex; it must still be blocked.
                Thread.Sleep(300);
                Assert.False(_Entered);
            }
            // Leaving the using block frees the mutex, and Join waits up to five seconds for the
            // second holder.
            _Thread.Join(5000);
            Assert.True(_Entered);
        }

        [Fact]
        public void INIConditionSRV_DefaultsSaveOnlyChangesAndEncodedPasswords()
        {
            string _Path = Path.Combine(INISystem.INIFileFolderPath, INIConditionSRV.c_FileName);
            INIConditionSRV _INI = INIConditionSRV.INIInstance;
            // These are the defaults before any file is saved.
            Assert.Equal(10, _INI.ServiceStartWaitSeconds_Boot);
            Assert.Equal(25, _INI.SMTPPort);
            Assert.Equal(SendMail.SendTypeCode.SMTP, _INI.SMTPSendType);
            Assert.False(_INI.UseSMTP);

            _INI.SMTPPort = 587;
            _INI.SMTPUserName = "mailer";
            _INI.SMTPUserPassword = "pa55word";
            _INI.TroubleMailTos = new string[] { "a@example.com", "b@example.com" };
            // Save writes only values changed from their defaults, and the password is not stored
            // as given.
            _INI.Save();
            string _Text = File.ReadAllText(_Path);
            Assert.Contains("SMTPPort=587", _Text);
            Assert.DoesNotContain("pa55word", _Text);
            Assert.DoesNotContain("ServiceStartWaitSeconds_Boot", _Text);

            // A line added by hand; SMTPPort set to 1 only in memory is dropped by Reload, which
            // reads the file again.
            File.AppendAllText(_Path, "ServiceStartWaitSeconds_Boot=3\n");
            _INI.SMTPPort = 1;
            _INI.Reload();
            Assert.Equal(587, _INI.SMTPPort);
            Assert.Equal(3, _INI.ServiceStartWaitSeconds_Boot);
            Assert.Equal("pa55word", _INI.SMTPUserPassword);
            Assert.Equal(new string[] { "a@example.com", "b@example.com" }, _INI.TroubleMailTos);

            // Saving again after renaming the user must still leave the stored password readable.
            _INI.SMTPUserName = "renamed";
            _INI.Save();
            _INI.Reload();
            Assert.Equal("pa55word", _INI.SMTPUserPassword);
        }

        [Fact]
        public void AWS_RegionsAndSettingsFileWithDefaults()
        {
            // The file sets the S3 timeout and three endpoints in unsorted order, one with extra
            // fields.
            Directory.CreateDirectory(AWSEnvironments.BRGEnvironments.INIFileFolderPath);
            File.WriteAllText(Path.Combine(AWSEnvironments.BRGEnvironments.INIFileFolderPath, "AWSEnvironments.ini"),
                "S3_HTTPTimeoutMilliseconds=1000\nEndpoints=Asia Pacific (Tokyo),ap-northeast-1\nEndpoints=Test (Nowhere),xx-test-1,False,s3.example.com\nEndpoints=EU (Paris),eu-west-3\n");
            Assert.Equal(1000, INIAWSEnvironments.INIInstance.S3_HttpTimeoutMilliseconds);
            // Values absent from the file fall back to their defaults.
            Assert.Equal(90000, INIAWSEnvironments.INIInstance.EC2_HttpTimeoutMilliseconds);
            Assert.Equal("169.254.169.254", INIAWSEnvironments.INIInstance.EC2InstanceMetaData_FQDN);

            // Endpoints come back sorted by system name, not in file order.
            Assert.Equal(new string[] { "ap-northeast-1", "eu-west-3", "xx-test-1" }, Array.ConvertAll(AWSEndpoint.AWSEndpoints, e => e.SystemName));
            Assert.Equal(2, AWSEndpoint.AWSEndpoints_S3Standard.Length);
            // Lookup ignores case, and an unknown region returns the name as given.
            Assert.Equal("Asia Pacific (Tokyo)", AWSEndpoint.GetAWSRegionDisplayName("AP-NORTHEAST-1"));
            Assert.Equal("zz-none-9", AWSEndpoint.GetAWSRegionDisplayName("zz-none-9"));
            Assert.Equal("s3-eu-west-3.amazonaws.com", AWSEndpoint.GetAWSEndpoint("eu-west-3").S3Endpoint);
            // CSVString rebuilds the endpoint's line as it appeared in the file.
            Assert.Equal("Test (Nowhere),xx-test-1,False,s3.example.com", AWSEndpoint.GetAWSEndpoint("xx-test-1").CSVString);
        }

        [Fact]
        public void CodeChecks_OkEmptyOverflowAndFormat()
        {
            string _Out;
            // The code is trimmed and upper-cased on success.
            Assert.Equal(Code_ApplicationCD.CheckResultCode.OK, Code_ApplicationCD.Check(" ucs_relay1 ", out _Out));
            Assert.Equal("UCS_RELAY1", _Out);
            Assert.Equal(Code_ApplicationCD.CheckResultCode.Empty, Code_ApplicationCD.Check("  ", out _Out));
            Assert.Equal(Code_ApplicationCD.CheckResultCode.Overflow, Code_ApplicationCD.Check(new string('A', 33), out _Out));
            // Only 17 characters still overflow, so the limit counts bytes rather than characters.
            Assert.Equal(Code_ApplicationCD.CheckResultCode.Overflow, Code_ApplicationCD.Check("A" + new string('あ', 16), out _Out));
            // A leading digit is a FormatError.
            Assert.Equal(Code_ApplicationCD.CheckResultCode.FormatError, Code_ApplicationCD.Check("1ABC", out _Out));

            Assert.Equal(Code_AWSDBInstanceIdentifier.CheckResultCode.OK, Code_AWSDBInstanceIdentifier.Check("db-1", out _Out));
            // Two hyphens in a row are a FormatError, and 64 characters overflow.
            Assert.Equal(Code_AWSDBInstanceIdentifier.CheckResultCode.FormatError, Code_AWSDBInstanceIdentifier.Check("db--1", out _Out));
            Assert.Equal(Code_AWSDBInstanceIdentifier.CheckResultCode.Overflow, Code_AWSDBInstanceIdentifier.Check("d" + new string('b', 63), out _Out));
            Assert.Equal(Code_AWSDBSnapshotIdentifier.CheckResultCode.FormatError, Code_AWSDBSnapshotIdentifier.Check("snap-", out _Out));
            Assert.Equal(Code_AWSDBSnapshotIdentifier.CheckResultCode.Empty, Code_AWSDBSnapshotIdentifier.Check(null, out _Out));
            // Upper case is accepted; 12 hex digits after the prefix are too few and 18 overflow.
            Assert.Equal(Code_AWSEC2InstanceID.CheckResultCode.OK, Code_AWSEC2InstanceID.Check("I-0123456789ABCDEF0", out _Out));
            Assert.Equal(Code_AWSEC2InstanceID.CheckResultCode.FormatError, Code_AWSEC2InstanceID.Check("i-0123456789ab", out _Out));
            Assert.Equal(Code_AWSEC2InstanceID.CheckResultCode.Overflow, Code_AWSEC2InstanceID.Check("i-0123456789abcdef01", out _Out));
            Assert.Contains("hexadecimal", Code_AWSEC2InstanceID.Description);
        }

        [Fact]
        public void RegWriter_WritesValuesAsText()
        {
            string _Module = "Test" + Guid.NewGuid().ToString("N");
            using (RegWriter _Writer = new RegWriter(RegTypeCode.CurrentUser, "TEST", _Module))
            {
                // Each Save method stores its value as text.
                _Writer.SaveInt("Count", 42);
                _Writer.SaveBool("Enable", true);
                _Writer.SaveBase64ExtensionString("Text", "あ");
                _Writer.SaveUTCDateTime("Time", new UTCDateTime(new DateTime(2026, 1, 2, 3, 4, 5)));
                _Writer.SaveString("Gone", "x");
                _Writer.Delete("Gone");
                // Deleting a value that does not exist does not throw.
                _Writer.Delete("NeverThere");
            }
            using (RegBase _Reader = new RegBase(RegTypeCode.CurrentUser, "TEST", _Module, false))
            {
                // Values are read raw from the key to see the text form each Save method wrote.
                Assert.Equal("42", _Reader.RegistryKey.GetValue("Count"));
                Assert.Equal("True", _Reader.RegistryKey.GetValue("Enable"));
                Assert.Equal("[8]44GC", _Reader.RegistryKey.GetValue("Text"));
                Assert.Equal("20260102030405", _Reader.RegistryKey.GetValue("Time"));
                Assert.Null(_Reader.RegistryKey.GetValue("Gone"));
            }
            // Opening the parent key writable and deleting the module's subkey tree removes what
            // the test wrote.
            using (RegBase _System = new RegBase(RegTypeCode.CurrentUser, "TEST", true))
            {
                _System.RegistryKey.DeleteSubKeyTree(_Module);
            }
        }

        [Fact]
        public void UniversalName_LocalPathsComeBackAsGiven()
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _File = Path.Combine(_Folder.Path, "a.txt");
                // The ".." segment is resolved and a local path comes back unchanged.
                Assert.Equal(_File, UniversalName.GetUniversalFileName(Path.Combine(_Folder.Path, "sub", "..", "a.txt")));
                // A folder name comes back with a trailing separator.
                Assert.Equal(_Folder.Path + Path.DirectorySeparatorChar, UniversalName.GetUniversalFolderName(_Folder.Path));
                Assert.False(UniversalName.IsValidFilePath(_File));
            }
        }
    }
}
