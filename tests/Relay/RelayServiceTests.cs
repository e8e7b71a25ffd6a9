/*
 * Runs relay passes for owners through RelayHarness and checks what the recording command
 * received, where each owner's cursor (LastMessageID) ends, whether the owner stays enabled and
 * which event codes the service logged. Most tests first run a pass with no messages, after which
 * the owner's instance file exists, then add messages and run again. The last test starts the
 * service through its protected OnStart by reflection and waits for its worker threads to relay
 * every enabled owner before stopping it.
 */
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Json;
using lorrevia.com.UCS.Relay.Common;
using UCSAPIServer;
using Xunit;

namespace UCSRelay.Tests
{
    public class RelayServiceTests
    {
        [Fact]
        public void SingleMessage_OneRunPerMessageWithPlaceholdersNotificationsAndAllPages()
        {
            // GetMaximumCount=2 makes four messages arrive in two pages, so four runs show every
            // page was read; UseNotificationCheck is turned on for the notification placeholders.
            using (RelayHarness _Relay = new RelayHarness("UseNotificationCheck=True", "GetMaximumCount=2"))
            {
                INIOwnerSetting _Owner = _Relay.AddOwner("%OwnerCD% %MessageID% %Body_D2% %NodeCD% %MailNotification% %PhoneNotificationType%", INIOwnerSetting.RelayTypeCode.SingleMessage, true);
                // With Custom set, the MonitorType 900 message "custom third" is relayed as well,
                // as the third run shows.
                _Owner.Custom = true;
                _Relay.RunPass(_Owner);
                Assert.True(_Owner.INIOwnerInstance.INIFile.INIAttribute.Exists);

                string[] _IDs = _Relay.AddMessages(_Owner.OwnerCD, "first", "second", "custom third", "fourth");
                StubOwner _Server = _Relay.Server.Owners.Find(o => o.OwnerCD == _Owner.OwnerCD);
                // Two notifications for the first message give its run MailNotification True and
                // phone type 500; the second message has none and gets False and 0.
                _Server.Notifications = new StubNotification[] {
                    new StubNotification { MessageID = _IDs[0], Notification = new JsonMessageNotification { MailNotification = true, PhoneNotificationType = PhoneNotificationTypeCode.OnTheLine } },
                    new StubNotification { MessageID = _IDs[0], Notification = new JsonMessageNotification { PhoneNotificationType = PhoneNotificationTypeCode.Accept, PhoneIncidentID = "INC" } } };
                _Relay.Server.Save();
                _Relay.RunPass(_Owner);

                Assert.Equal(4, _Relay.Runs.Count);
                Assert.Equal(new string[] { _Owner.OwnerCD, _IDs[0], "first", "WEB01", "True", "500" }, _Relay.Runs[0].ToArray());
                Assert.Equal(new string[] { _Owner.OwnerCD, _IDs[1], "second", "WEB01", "False", "0" }, _Relay.Runs[1].ToArray());
                Assert.Equal("custom third", _Relay.Runs[2][2]);
                // The cursor ends on the last message, read back from a fresh owner setting.
                Assert.Equal(_IDs[3], new INIOwnerSetting(_Owner.OwnerCD).INIOwnerInstance.LastMessageID);

                _Relay.RunPass(_Owner);
                // A third pass with no new messages runs the command no more, so the count stays
                // at 4.
                Assert.Equal(4, _Relay.Runs.Count);
            }
        }

        [Fact]
        public void FirstMessage_OneRunForTheBatchAndTheCursorAtItsEnd()
        {
            using (RelayHarness _Relay = new RelayHarness())
            {
                // BatchMessages_Compress runs the command once for three messages with the first
                // message's ID and body, yet moves the cursor to the third.
                INIOwnerSetting _Owner = _Relay.AddOwner("%MessageID% %Body%", INIOwnerSetting.RelayTypeCode.BatchMessages_Compress, true);
                _Relay.RunPass(_Owner);
                string[] _IDs = _Relay.AddMessages(_Owner.OwnerCD, "one", "two", "three");
                _Relay.RunPass(_Owner);

                Assert.Equal(new string[] { _IDs[0], "one" }, Assert.Single(_Relay.Runs).ToArray());
                Assert.Equal(_IDs[2], _Owner.INIOwnerInstance.LastMessageID);
            }
        }

        [Fact]
        public void Batch_RelayFileOfAllMessagesRemovedAfter()
        {
            // %GUID% in RelayFileName gives each relay file its own name; the command copies the
            // file and records its path, so the test can read it and check it was removed
            // afterwards.
            using (RelayHarness _Relay = new RelayHarness("RelayFileName=batch_%GUID%.json"))
            {
                string _Copy = Path.Combine(_Relay.Folder.Path, "copy.json");
                INIOwnerSetting _Owner = _Relay.AddOwner("%RelayFile%", INIOwnerSetting.RelayTypeCode.Batch, true);
                _Owner.CommandPath = _Relay.Folder.File("copy.sh", "#!/bin/sh\ncp \"$1\" '" + _Copy + "'\necho \"$1\" > '" + _Relay.RecordPath + "'\n");
                System.Diagnostics.Process.Start("chmod", "+x \"" + _Owner.CommandPath + "\"").WaitForExit();
                _Relay.RunPass(_Owner);
                string[] _IDs = _Relay.AddMessages(_Owner.OwnerCD, "one", "two");
                _Relay.RunPass(_Owner);

                // TrimStart drops a leading byte order mark before parsing.
                JsonRelayMessages _File = JsonRelayMessages.GetObject(File.ReadAllText(_Copy).TrimStart('\uFEFF'));
                Assert.Equal(_Owner.OwnerCD, _File.OwnerCD);
                Assert.Equal(_IDs, System.Array.ConvertAll(_File.RelayMessages, m => m.MessageID));
                Assert.Equal("WEB01", _File.RelayMessages[1].NodeCD);
                Assert.False(File.Exists(File.ReadAllText(_Relay.RecordPath).Trim()));
                Assert.Equal(_IDs[1], _Owner.INIOwnerInstance.LastMessageID);
            }
        }

        [Fact]
        public void ReturnCodes_AcceptedNotRelayAndFailureDisables()
        {
            using (RelayHarness _Relay = new RelayHarness())
            {
                INIOwnerSetting _Owner = _Relay.AddOwner("%Body%", INIOwnerSetting.RelayTypeCode.SingleMessage, true);
                _Relay.RunPass(_Owner);
                long _FirstRelay = _Owner.INIOwnerInstance.LastRelayTimeNumber;
                // EXIT=0 is in the accept list and EXIT=1 in the Not Relay list; both move the
                // cursor, and LastRelayTimeNumber keeps the first pass's value.
                string[] _IDs = _Relay.AddMessages(_Owner.OwnerCD, "EXIT=0", "EXIT=1");
                _Relay.RunPass(_Owner);
                Assert.Equal(_IDs[1], _Owner.INIOwnerInstance.LastMessageID);
                Assert.Equal(_FirstRelay, _Owner.INIOwnerInstance.LastRelayTimeNumber);

                // EXIT=7 is in neither list: the owner is disabled, "after" never runs (3 runs in
                // all) and the cursor stays on the last message that passed.
                string[] _Failed = _Relay.AddMessages(_Owner.OwnerCD, "EXIT=7", "after");
                _Relay.RunPass(_Owner);
                Assert.False(_Owner.Enable);
                Assert.Equal(3, _Relay.Runs.Count);
                Assert.Equal(_IDs[1], _Owner.INIOwnerInstance.LastMessageID);
                // LoggedCodes returns every entry for the owner oldest first, so this fixes the
                // count and order of codes across both passes.
                Assert.Equal(new long[] { 3100, 3110, 3120, 3100, 8200 }, _Relay.LoggedCodes(_Owner.OwnerCD).ToArray());
            }
        }

        [Fact]
        public void StandardErrorMissingCommandAndUnknownOwner()
        {
            using (RelayHarness _Relay = new RelayHarness())
            {
                // Three owners: one checking standard error, one whose command file does not
                // exist, and one the server does not know; after the setup passes only the first
                // two get a message.
                INIOwnerSetting _Checked = _Relay.AddOwner("%Body%", INIOwnerSetting.RelayTypeCode.SingleMessage, true);
                _Checked.CheckStandardErrorOutput = true;
                INIOwnerSetting _Missing = _Relay.AddOwner("%Body%", INIOwnerSetting.RelayTypeCode.SingleMessage, true);
                _Missing.CommandPath = Path.Combine(_Relay.Folder.Path, "none.sh");
                INIOwnerSetting _Unknown = _Relay.AddOwner("%Body%", INIOwnerSetting.RelayTypeCode.SingleMessage, false);
                foreach (INIOwnerSetting _Owner in new INIOwnerSetting[] { _Checked, _Missing, _Unknown })
                {
                    _Relay.RunPass(_Owner);
                }
                _Relay.AddMessages(_Checked.OwnerCD, "STDERR");
                _Relay.AddMessages(_Missing.OwnerCD, "x");
                _Relay.RunPass(_Checked);
                _Relay.RunPass(_Missing);

                Assert.False(_Checked.Enable);
                Assert.Contains(8210L, _Relay.LoggedCodes(_Checked.OwnerCD));
                Assert.False(_Missing.Enable);
                Assert.Contains(8000L, _Relay.LoggedCodes(_Missing.OwnerCD));
                // The unknown owner had only its setup pass, which logs 3200 and disables it in
                // the saved file, as the fresh read below shows.
                Assert.Contains(3200L, _Relay.LoggedCodes(_Unknown.OwnerCD));
                Assert.False(new INIOwnerSetting(_Unknown.OwnerCD).Enable);
            }
        }

        [Fact]
        public void ServiceStart_RelaysEveryEnabledOwnerUntilStopped_RefusedWithoutFQDN()
        {
            // CheckEnqueueIntervalMilliSeconds=300 keeps the service's check interval short so the
            // waits below end quickly.
            using (RelayHarness _Relay = new RelayHarness("CheckEnqueueIntervalMilliSeconds=300"))
            {
                INIOwnerSetting[] _Enabled = new INIOwnerSetting[3];
                for (int _i = 0; _i < _Enabled.Length; _i++)
                {
                    _Enabled[_i] = _Relay.AddOwner("%Body%", INIOwnerSetting.RelayTypeCode.SingleMessage, true);
                }
                INIOwnerSetting _Disabled = _Relay.AddOwner("%Body%", INIOwnerSetting.RelayTypeCode.SingleMessage, true);
                _Disabled.Enable = false;
                // Saved so the owner file holds the disabled state before the service starts.
                _Disabled.Save();
                // BRGResource.ini (no FIPSMode) is read first by the worker threads, as in a new service process.
                typeof(INIResource).GetField("s_INIFile", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                // OnStart and OnStop are protected in ServiceBase, so they are reached by
                // reflection.
                MethodInfo _OnStart = typeof(ServiceBase).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance);
                _OnStart.Invoke(_Relay.Service1, new object[] { new string[] { BRGEnvironments_Service.Argument_QuickStart } });
                // Waits until each enabled owner has had its first pass, shown by its instance
                // file existing, before adding messages.
                WaitUntil(() => System.Array.TrueForAll(_Enabled, o => new INIOwnerSetting(o.OwnerCD).INIOwnerInstance.INIFile.INIAttribute.Exists));
                string[] _IDs = System.Array.ConvertAll(_Enabled, o => _Relay.AddMessages(o.OwnerCD, "relayed")[0]);
                WaitUntil(() => System.Array.TrueForAll(_Enabled, o => System.Array.IndexOf(_IDs, new INIOwnerSetting(o.OwnerCD).INIOwnerInstance.LastMessageID) >= 0));
                typeof(ServiceBase).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_Relay.Service1, null);

                for (int _i = 0; _i < _Enabled.Length; _i++)
                {
                    Assert.Equal(_IDs[_i], new INIOwnerSetting(_Enabled[_i].OwnerCD).INIOwnerInstance.LastMessageID);
                    // Each enabled owner logs exactly 1100, 3100 and 3110, while the disabled
                    // owner logs only 1110.
                    Assert.Equal(new long[] { 1100, 3100, 3110 }, _Relay.LoggedCodes(_Enabled[_i].OwnerCD).ToArray());
                }
                Assert.Equal(new long[] { 1110 }, _Relay.LoggedCodes(_Disabled.OwnerCD).ToArray());

                _Relay.Service1.INIRelayENV.FQDN = string.Empty;
                // MethodInfo.Invoke wraps the thrown exception in TargetInvocationException, so
                // the UserException is read from InnerException.
                Assert.IsType<UserException>(Assert.Throws<TargetInvocationException>(() => _OnStart.Invoke(_Relay.Service1, new object[] { new string[0] })).InnerException);
                // Every message contains the empty string, so this searches all of the service's
                // entries for 9000.
                Assert.Contains(9000L, _Relay.LoggedCodes(string.Empty));
            }
        }

        private static void WaitUntil(System.Func<bool> inCondition)
        {
            // Polls every 100 ms up to 200 times, about 20 seconds, and returns quietly on
            // timeout, so a condition that never holds surfaces as a failed assertion afterwards.
            for (int _i = 0; _i < 200 && !inCondition(); _i++)
            {
                Thread.Sleep(100);
            }
        }
    }
}
