using System.IO;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Relay.Common;
using lorrevia.com.UCS.Relay.Resource;
using lorrevia.com.UCS.Rest;
using Xunit;

namespace UCSRelay.Tests
{
    public class RelaySettingsTests
    {
        public RelaySettingsTests()
        {
            Assert.NotNull(TestEnvironment.Home);
        }

        [Fact]
        public void OwnerSetting_WrittenListedReadBackAndRemoved()
        {
            TestEnvironment.WriteRelaySettings();
            INIOwnerSetting _Owner = new INIOwnerSetting("A01");
            _Owner.RelayType = INIOwnerSetting.RelayTypeCode.FirstMessage;
            _Owner.SelectType = INIOwnerSetting.SelectTypeCode.AllMessages;
            _Owner.CommandArguments = "%OwnerCD%\r\n\"%Body_D2%\" C:\\tmp";
            _Owner.AcceptReturnCodeString = "0,2";
            _Owner.NotRelayReturnCodeString = "1";
            _Owner.Save();
            new INIOwnerSetting("B02").Save();

            INIOwnerSetting[] _Owners = INIOwnerSetting.GetINIOwnerSettings();
            Assert.Equal(new string[] { "A01", "B02" }, System.Array.ConvertAll(_Owners, o => o.OwnerCD));
            INIOwnerSetting _Read = _Owners[0];
            Assert.Equal(INIOwnerSetting.RelayTypeCode.BatchMessages_Compress, _Read.RelayType);
            Assert.Equal(INIOwnerSetting.SelectTypeCode.AllMessages, _Read.SelectType);
            Assert.Equal("%OwnerCD%\r\n\"%Body_D2%\" C:\\tmp", _Read.CommandArguments);
            Assert.Equal(new int[] { 0, 2, 1 }, System.Array.ConvertAll(_Read.AcceptReturnCodes, r => r.ReturnCode));
            Assert.True(_Read.AcceptReturnCodes[2].NotRelay);

            Assert.False(_Read.INIOwnerInstance.INIFile.INIAttribute.Exists);
            _Read.INIOwnerInstance.LastMessageID = "M9";
            _Read.INIOwnerInstance.Save();
            Assert.True(_Read.INIOwnerInstance.INIFile.INIAttribute.Exists);
            Assert.Equal("M9", new INIOwnerSetting("A01").INIOwnerInstance.LastMessageID);

            _Read.Remove();
            Assert.False(_Read.INIOwnerInstance.INIFile.INIAttribute.Exists);
            Assert.Equal("B02", Assert.Single(INIOwnerSetting.GetINIOwnerSettings()).OwnerCD);
        }

        [Fact]
        public void GetReturnCodes_RejectsBadTextAndCodesInBothLists()
        {
            Assert.False(Assert.Throws<ReturnCodeException>(() => INIOwnerSetting.GetReturnCodes("0, x", "")).NotRelay);
            Assert.True(Assert.Throws<ReturnCodeException>(() => INIOwnerSetting.GetReturnCodes("0", "1,")).NotRelay);
            ReturnCodeException _Both = Assert.Throws<ReturnCodeException>(() => INIOwnerSetting.GetReturnCodes("0, 3", "3"));
            Assert.True(_Both.NotRelay);
            Assert.Contains("3", _Both.Message);
            Assert.Equal(3, INIOwnerSetting.GetReturnCodes(" 0 ,3", "-1").Length);
        }

        [Fact]
        public void SampleOwnerFile_GivesTheDefaults()
        {
            TestEnvironment.WriteRelaySettings();
            string _Sample = Path.Combine(INISystem.INIFileFolderPath, INIOwnerSetting.c_SampleFileName);
            File.Delete(_Sample);
            INIOwnerSetting _Defaults = new INIOwnerSetting();
            Assert.False(_Defaults.INIFile.INIAttribute.Exists);
            Assert.True(_Defaults.Enable);
            Assert.Equal("0", _Defaults.AcceptReturnCodeString);

            File.WriteAllText(_Sample, "CommandPath=/usr/bin/relay\nRelayType=2\nEnable=False\n");
            INIOwnerSetting _FromSample = new INIOwnerSetting();
            Assert.Equal("/usr/bin/relay", _FromSample.CommandPath);
            Assert.Equal("/usr/bin", _FromSample.GetWorkingDirectoryPath());
            Assert.Equal(INIOwnerSetting.RelayTypeCode.Batch, _FromSample.RelayType);
            File.Delete(_Sample);
        }

        [Fact]
        public void RelayENV_SavedAndReadBackWithTheSecretEncoded()
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _Path = Path.Combine(_Folder.Path, "relay.ini");
                INIRelayENV _ENV = new INIRelayENV(_Path);
                Assert.Equal(string.Empty, _ENV.FQDN);
                _ENV.FQDN = "ucs.example.com";
                _ENV.Port = 8443;
                _ENV.AccessID = "OWNER0\\relay";
                _ENV.SecretAccessKey = "top-secret";
                _ENV.Save();
                Assert.DoesNotContain("top-secret", File.ReadAllText(_Path));

                INIRelayENV _Read = new INIRelayENV(new FileInfo(_Path));
                Assert.Equal(8443, _Read.Port);
                Assert.Equal("top-secret", _Read.SecretAccessKey);
                using (UCSRestClient _Client = _Read.GetUCSRestClient())
                {
                    Assert.Equal("OWNER0\\relay", _Client.AccessID);
                    Assert.False(_Client.BadRequest2Throw);
                }
            }
        }

        [Fact]
        public void Resources_ResolveMessagesByCodeWithValues()
        {
            Assert.Equal("Owner A01 is registered for relay.", new UCSRelayResource("UCSRelaySRV").GetMessage(1100, "A01"));
            Assert.Equal("Remove the 1,234 selected owner(s)?", new UCSRelayResource("UCSRelayControl").GetMessage(4100, "1,234"));
            Assert.Equal("Command path is required.", new ResourceBase("BridgeCommon").GetMessage((int)lorrevia.com.Bridge.WinForm.ResultDef.StatusCode.NecessaryDataNothing, "Command path"));
            Assert.Equal("(1) x / y", new UCSRelayResource("UCSRelayControl").GetMessage(1, "x", "y"));
        }
    }
}
