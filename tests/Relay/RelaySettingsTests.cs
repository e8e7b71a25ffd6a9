/*
 * Exercises the relay owner settings and the numbered message resources under the temporary
 * settings root that TestEnvironment prepares. The owner test writes a fresh service settings
 * file, saves two owners, lists them and reads one back, saves and reloads that owner's instance
 * state, then removes the owner; the resource test checks messages with their values filled in.
 */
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
            // Reading Home sets the settings root before any test reads or writes settings.
            Assert.NotNull(TestEnvironment.Home);
        }

        [Fact]
        public void OwnerSetting_WrittenListedReadBackAndRemoved()
        {
            // A fresh owner folder keeps owners saved by earlier tests out of the listing.
            TestEnvironment.WriteRelaySettings();
            INIOwnerSetting _Owner = new INIOwnerSetting("A01");
            _Owner.RelayType = INIOwnerSetting.RelayTypeCode.FirstMessage;
            _Owner.SelectType = INIOwnerSetting.SelectTypeCode.AllMessages;
            // The line break, quotes and backslashes check that the value comes back unchanged.
            _Owner.CommandArguments = "%OwnerCD%\r\n\"%Body_D2%\" C:\\tmp";
            _Owner.AcceptReturnCodeString = "0,2";
            _Owner.NotRelayReturnCodeString = "1";
            _Owner.Save();
            // Saved with defaults so the listing holds two owners, expected as A01 then B02.
            new INIOwnerSetting("B02").Save();

            INIOwnerSetting[] _Owners = INIOwnerSetting.GetINIOwnerSettings();
            Assert.Equal(new string[] { "A01", "B02" }, System.Array.ConvertAll(_Owners, o => o.OwnerCD));
            INIOwnerSetting _Read = _Owners[0];
            Assert.Equal(INIOwnerSetting.RelayTypeCode.BatchMessages_Compress, _Read.RelayType);
            Assert.Equal(INIOwnerSetting.SelectTypeCode.AllMessages, _Read.SelectType);
            Assert.Equal("%OwnerCD%\r\n\"%Body_D2%\" C:\\tmp", _Read.CommandArguments);
            // Accept codes 0,2 come first and the not-relay code 1 is appended, so index 2 carries
            // NotRelay.
            Assert.Equal(new int[] { 0, 2, 1 }, System.Array.ConvertAll(_Read.AcceptReturnCodes, r => r.ReturnCode));
            Assert.True(_Read.AcceptReturnCodes[2].NotRelay);

            // Saving the owner does not write the instance file; only the instance's own Save
            // does.
            Assert.False(_Read.INIOwnerInstance.INIFile.INIAttribute.Exists);
            _Read.INIOwnerInstance.LastMessageID = "M9";
            _Read.INIOwnerInstance.Save();
            Assert.True(_Read.INIOwnerInstance.INIFile.INIAttribute.Exists);
            // A new object reads the value from disk, which shows the instance Save persisted it.
            Assert.Equal("M9", new INIOwnerSetting("A01").INIOwnerInstance.LastMessageID);

            _Read.Remove();
            Assert.False(_Read.INIOwnerInstance.INIFile.INIAttribute.Exists);
            Assert.Equal("B02", Assert.Single(INIOwnerSetting.GetINIOwnerSettings()).OwnerCD);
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
