/*
 * Tests the monitor record classes: each record kind surviving its Base64-extension string form,
 * message codes, replacement strings, cleanup and byte-limit shrinking, merging later samples,
 * change-notification arguments, and reading older, shorter item lists with defaults. Records are
 * written with EncodeString and read back through the constructor that takes a BSTRX, and the
 * helpers Stored and RoundTrip wrap that pairing for every test. The constructor asserts that
 * TestEnvironment.Home is set, so the shared test environment is in place before any record is
 * built.
 */
using System;
using System.ServiceProcess;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;
using lorrevia.com.UCS.Monitor;
using Xunit;

namespace UCSRelay.Tests
{
    public class MonitorRecordTests
    {
        /// <summary>
        /// Fixed watch start and occurrence times, five minutes apart; the network checks turn this
        /// gap into WatchMinutes of 5 and totals of rate × 300 seconds.
        /// </summary>
        private static readonly UTCDateTime s_Start = new UTCDateTime(new DateTime(2026, 12, 13, 10, 0, 0));
        private static readonly UTCDateTime s_End = new UTCDateTime(new DateTime(2026, 12, 13, 10, 5, 0));
        /// <summary>
        /// Every record uses the same watcher type, so a round trip differs only in the record's
        /// own fields.
        /// </summary>
        private const WatcherTypeCode c_Windows = WatcherTypeCode.UCSWindowsWatcher;

        public MonitorRecordTests()
        {
            Assert.NotNull(TestEnvironment.Home);
        }

        /// <summary>
        /// Encodes a record and wraps the text as the BSTRX the reading constructors take, so a
        /// test can check exactly what survives storage.
        /// </summary>
        private static BSTRX Stored(MNTBase inRecord)
        {
            return new BSTRX(inRecord.EncodeString, BSTRX.StringStyle.Base64Extension);
        }

        /// <summary>
        /// The record read back from its string form gives the same string form.
        /// </summary>
        private static T RoundTrip<T>(T inRecord, Func<BSTRX, T> inRead) where T : MNTBase
        {
            string _Encoded = inRecord.EncodeString;
            T _Read = inRead(new BSTRX(_Encoded, BSTRX.StringStyle.Base64Extension));
            // The type is compared before the string, so a reader that builds the wrong kind fails
            // on the type rather than on a long string difference.
            Assert.Equal(inRecord.MonitorRecType, _Read.MonitorRecType);
            // Comparing the re-encoded string catches any field dropped or changed on reading
            // without checking each field by hand.
            Assert.Equal(_Encoded, _Read.EncodeString);
            return _Read;
        }

        [Fact]
        public void EveryRecordKind_ReadsBackFromItsStringForm()
        {
            // Only the CPU record also checks a field; the other kinds rely on the string equality
            // inside RoundTrip.
            Assert.Equal("CPU0", RoundTrip(new MNTCPUBusy(c_Windows, s_Start, "CPU0", 12.5f, s_End), b => new MNTCPUBusy(b)).CPUName);
            RoundTrip(new MNTCustom0(c_Windows, "O1", "OWN", "N1", s_End, s_Start, "order", "key", "value", "k1", "k2", "k3", "k4", "k5", CustomStatusCode.Warning, "0900-010", 3.5f, 1f, 6f), b => new MNTCustom0(b));
            RoundTrip(new MNTCustom1(c_Windows, s_End, s_Start, "order", "key", "value", "k1", "k2", "k3", "k4", CustomStatusCode.Normal, "0900-020", 2.5f, MNTCustom1.GraphTypeCode.Rate), b => new MNTCustom1(b));
            RoundTrip(new MNTDiskSpace(c_Windows, s_Start, "c:\\", "System", 1000, 400, s_End), b => new MNTDiskSpace(b));
            RoundTrip(new MNTDummy(c_Windows), b => new MNTDummy(b));
            RoundTrip(new MNTErrorMessage(c_Windows, "O1", "OWN", "N1", "0070-010-B", "subject", "body"), b => new MNTErrorMessage(b));
            RoundTrip(new MNTWarningMessage(c_Windows, "warning"), b => new MNTWarningMessage(b));
            RoundTrip(new MNTInformationMessage(c_Windows, "O1", "OWN", "info"), b => new MNTInformationMessage(b));
            RoundTrip(new MNTEventLog(c_Windows, new EventLogData { LogName = "Application", EntryType = 1, Source = "src", MessageCD = 1000, Message = "m", OccurredTime = s_End }, true, false), b => new MNTEventLog(b));
            RoundTrip(new MNTHttp(c_Windows, "O1", "OWN", "N1", "web", "http://127.0.0.1/", 3, 1, 10, 30, 20, "ok"), b => new MNTHttp(b));
            RoundTrip(new MNTPing(c_Windows, "O1", "OWN", "N1", "host", "127.0.0.1", 3, 1, 1, 3, 2, "ok"), b => new MNTPing(b));
            RoundTrip(new MNTTCPPort(c_Windows, "O1", "OWN", "N1", "db", new TCPPortInfo("db.example.com", 5432, "TCP"), 3, 0, 1, 3, 2, "ok"), b => new MNTTCPPort(b));
            RoundTrip(new MNTNetwork(c_Windows, s_Start, "eth0", 1000000, 100f, 50f, s_End), b => new MNTNetwork(b));
            RoundTrip(new MNTPhysicalMemory(c_Windows, s_Start, 8000, 2000, s_End), b => new MNTPhysicalMemory(b));
            RoundTrip(new MNTVirtualMemory(c_Windows, s_Start, 8000, 2000, s_End), b => new MNTVirtualMemory(b));
            RoundTrip(new MNTProcess(c_Windows, "O1", "OWN", "N1", "mono", 2, "Mono", s_End), b => new MNTProcess(b));
            RoundTrip(new MNTService(c_Windows, "svc", "Service", ServiceControllerStatus.Running), b => new MNTService(b));
            RoundTrip(new MNTTextLog(c_Windows, "/var/log", "app.log", "App log", "line", true, s_End), b => new MNTTextLog(b));
            RoundTrip(new MNTVMWatch_Amazon(c_Windows, "O1", "OWN", "N1", "ap-northeast-1", "i-0123", VMWatchStatusCode.Running, "running", false), b => new MNTVMWatch_Amazon(b));
            RoundTrip(new MNTVMWatch_Azure(c_Windows, "O1", "OWN", "N1", "cloud", "role", "deploy", VMWatchStatusCode.Stopped, "stopped", true), b => new MNTVMWatch_Azure(b));
            // The arguments hold a comma inside an item and an empty item, so the list encoding
            // must keep a separator within an item and an empty entry.
            RoundTrip(new MNTOperation(MNTOperation.FunctionCode.ChangeNotification, c_Windows, new string[] { "a,b", "" }), b => new MNTOperation(b));
        }

        [Fact]
        public void MessageCodes_DefaultByLinkAndExtensionCodes()
        {
            Assert.Equal("0070-010-A", new MNTCPUBusy(c_Windows, s_Start, "CPU0", 1f, s_End).MessageCD_A);
            // The warning's code depends on the constructor used: owner only gives "0110-040-C",
            // and adding a node ID gives "0110-030-C".
            Assert.Equal("0110-040-C", new MNTWarningMessage(c_Windows, "O1", "OWN", "text").GetMessageCD(SystemMessageVersionCode.Version1));
            Assert.Equal("0110-030-C", new MNTWarningMessage(c_Windows, "O1", "OWN", "N1", "text").GetMessageCD(SystemMessageVersionCode.Version1));

            // A code starting with 9901 is read as a center message code and counts as
            // customizable, while the FCM form just below does not.
            MNTErrorMessage _Center = new MNTErrorMessage(c_Windows, "O1", "OWN", "N1", "9901-600-A", s_End, new AlterString[] { new AlterString("%X%", "1") });
            Assert.Equal("9901-600-A", _Center.GetMessageCD(SystemMessageVersionCode.Version1));
            Assert.Equal(Code_MessageCD.MessageCDTypeCode.CenterMessageCD, _Center.MessageCDType);
            Assert.True(_Center.IsCustomizableMessage);
            Assert.False(new MNTErrorMessage(c_Windows, "O1", "OWN", "N1", "9901-FCM-A", "s", "b").IsCustomizableMessage);
            Code_MessageCD.MessageCDTypeCode _Type;
            // A middle group of two digits is a FormatError, while the three-digit form passes and
            // is typed as a general code.
            Assert.Equal(Code_MessageCD.CheckResultCode.FormatError, Code_MessageCD.Check("0070-10-A", out _Type));
            Assert.Equal(Code_MessageCD.CheckResultCode.OK, Code_MessageCD.Check("0070-010-B", out _Type));
            Assert.Equal(Code_MessageCD.MessageCDTypeCode.GeneralMessageCD, _Type);
        }

        [Fact]
        public void ReplacementStrings_OfTheRecords()
        {
            AlterString[] _CPU = new MNTCPUBusy(c_Windows, s_Start, "CPU0", 12.5f, s_End).GetAlterStrings();
            // The CPU record yields its name and then its busy percent, with 12.5 written as
            // "12.5".
            Assert.Equal(new string[] { "%CPUName%", "CPU0", "%CPUBusyPercent%", "12.5" }, new string[] { _CPU[0].Key, _CPU[0].Value, _CPU[1].Key, _CPU[1].Value });

            // Sizes are given in bytes (8 and 2 times 1024³), and the edited values come out as
            // "8.0 GB" and "2.0 GB".
            AlterString[] _Memory = new MNTPhysicalMemory(c_Windows, s_Start, 8L * 1024 * 1024 * 1024, 2L * 1024 * 1024 * 1024, s_End).GetAlterStrings();
            Assert.Equal("8.0 GB", Array.Find(_Memory, a => a.Key == "%TotalMemorySizeEdit%").Value);
            Assert.Equal("2.0 GB", Array.Find(_Memory, a => a.Key == "%FreeMemorySizeEdit%").Value);

            MNTErrorMessage _General = new MNTErrorMessage(c_Windows, "O1", "OWN", "N1", "0070-010-B", "s", "the body");
            // For a general code read back from storage, the first replacement value is the
            // message body.
            Assert.Equal("the body", new MNTErrorMessage(Stored(_General)).GetAlterStrings()[0].Value);
            MNTErrorMessage _Center = new MNTErrorMessage(c_Windows, "O1", "OWN", "N1", "9901-600-A", s_End, new AlterString[] { new AlterString("%Node%", "WEB\r\n01") });
            // Replacement values of a center message keep an embedded CR LF through storage.
            Assert.Equal("WEB\r\n01", new MNTErrorMessage(Stored(_Center)).AlterStrings[0].Value);
        }

        [Fact]
        public void CleanupAndShrink_ToTheByteLimit()
        {
            // The input mixes a tab, trailing CR LF, a bell, a NUL, spaces before a bare LF and a
            // leading space, to cover each cleanup case.
            MNTEventLog _Log = new MNTEventLog(c_Windows, new EventLogData { LogName = "App\tlication\r\n", EntryType = 2, Source = " src\u0007", MessageCD = 1, Message = "line 1\r\nline\u00002  \nline 3", OccurredTime = s_End }, false, false);
            _Log.CleanupData();
            // The tab becomes a space and the trailing line break is dropped.
            Assert.Equal("App lication", _Log.LogName);
            Assert.Equal("src", _Log.Source);
            // The NUL turns into a space, trailing spaces before the bare LF go, and that LF
            // becomes CR LF.
            Assert.Equal("line 1\r\nline 2\r\nline 3", _Log.Message);

            // The limit is inclusive: three bytes fit a limit of 3 unchanged.
            Assert.Equal("abc", ConvertMethod.ShrinkTextUseByteLength("abc", "...", 3));
            // Each "あ" is three UTF-8 bytes, so "ああ" is 6 bytes and fits a limit of 6 exactly.
            Assert.Equal("ああ", ConvertMethod.ShrinkTextUseByteLength("ああ", "...", 6));
            // "あああ" is 9 bytes, over 7, so one "あ" (3) plus "..." (3) makes 6; a second "あ" would
            // make 9.
            Assert.Equal("あ...", ConvertMethod.ShrinkTextUseByteLength("あああ", "...", 7));
            // A 300-character subject and 5000-character body of single-byte letters both exceed
            // the configured limits, so after ShrinkData the character length equals the byte
            // limit.
            MNTErrorMessage _Long = new MNTErrorMessage(c_Windows, "O1", "OWN", "N1", "0070-010-B", new string('s', 300), new string('b', 5000));
            _Long.ShrinkData();
            Assert.Equal(INIMonitorData.INIInstance.MaximumByteLengthInUTF8_Message_Subject, _Long.Subject.Length);
            Assert.EndsWith(INIMonitorData.INIInstance.OverflowString_Message_Subject, _Long.Subject);
            Assert.Equal(INIMonitorData.INIInstance.MaximumByteLengthInUTF8_Message_Body, _Long.MessageText.Length);
        }

        [Fact]
        public void AppendMonitor_AddsTheLaterSamples()
        {
            MNTCPUBusy _First = new MNTCPUBusy(c_Windows, s_Start, "CPU0", 10f, s_End);
            UTCDateTime _Later = new UTCDateTime(s_End.DateTime.AddMinutes(5));
            // The appended sample covers the next five minutes, so the merged record spans ten.
            _First.AppendMonitor(new MNTCPUBusy(c_Windows, s_End, "CPU0", 30f, _Later));
            // WatchCores holds one entry per sample, and the occurrence time moves to the appended
            // record's time.
            Assert.Equal(2, _First.WatchCores.Length);
            Assert.Equal(30f, _First.BusyPercent_Average);
            Assert.Equal(_Later.DateTime, _First.OccurredTime.DateTime);
            // The samples survive storage, so a stored merged record still reports two.
            Assert.Equal(2, new MNTCPUBusy(Stored(_First)).WatchCores.Length);

            // Records read back from their string form, and the older sixteen-item custom form
            // without samples, take later records too.
            MNTCPUBusy _Read = new MNTCPUBusy(Stored(_First));
            _Read.AppendMonitor(new MNTCPUBusy(c_Windows, _Later, "CPU0", 50f, _Later));
            Assert.Equal(3, _Read.WatchCores.Length);
            MNTCustom1 _Custom = new MNTCustom1(Stored(new MNTCustom1(c_Windows, s_End, s_Start, "o", "k", "v", "k1", "k2", "k3", "k4", CustomStatusCode.Normal, "0900-020", 2.5f, MNTCustom1.GraphTypeCode.Rate)));
            _Custom.AppendMonitor(new MNTCustom1(c_Windows, _Later, s_End, "o", "k", "v", "k1", "k2", "k3", "k4", CustomStatusCode.Normal, "0900-020", 4f, MNTCustom1.GraphTypeCode.Rate));
            // GettingValue of each sample is kept in the order appended.
            Assert.Equal(new float[] { 2.5f, 4f }, Array.ConvertAll(_Custom.WatchCores, c => c.GettingValue));
            // This constructor takes k5 and a minimum and maximum; appending raises the maximum
            // from 3 to 5 but keeps no samples, so WatchCoreFound stays false.
            MNTCustom1 _Sixteen = new MNTCustom1(c_Windows, s_End, s_Start, "o", "k", "v", "k1", "k2", "k3", "k4", "k5", CustomStatusCode.Normal, "0900-010", 2f, 1f, 3f, MNTCustom1.GraphTypeCode.Plain);
            _Sixteen.AppendMonitor(new MNTCustom1(c_Windows, _Later, s_End, "o", "k", "v", "k1", "k2", "k3", "k4", "k5", CustomStatusCode.Normal, "0900-010", 4f, 0f, 5f, MNTCustom1.GraphTypeCode.Plain));
            Assert.Equal(5f, _Sixteen.CustomValue_Maximum);
            Assert.False(_Sixteen.WatchCoreFound);

            // The network record keeps its watch start, so its minutes and totals cover the watch.
            MNTNetwork _Network = new MNTNetwork(Stored(new MNTNetwork(c_Windows, s_Start, "eth0", 1000000, 100f, 50f, s_End)));
            // Five minutes lie between s_Start and s_End; the comparison uses three decimals.
            Assert.Equal(5, _Network.WatchMinutes, 3);
            _Network.AppendMonitor(new MNTNetwork(c_Windows, s_End, "eth0", 1000000, 200f, 60f, _Later));
            // After the append the watch runs ten minutes from s_Start, and the total expected is
            // the latest rate 200 × 600 seconds.
            Assert.Equal(200 * 10 * 60, _Network.TotalReceivedBytesPerSec, 3);
            Assert.Equal(2, _Network.WatchCores_Sent.Length);
        }

        [Fact]
        public void ChangeNotification_ArgumentsBothWays()
        {
            // The three flags are WriteMessage, UseMail and UsePhone, in that order.
            MNTOperation_ChangeNotification _Change = new MNTOperation_ChangeNotification(c_Windows, true, false, true);
            // The arguments go through the plain MNTOperation and its string form before being
            // read as a change notification.
            MNTOperation_ChangeNotification _Read = new MNTOperation_ChangeNotification(new MNTOperation(Stored(_Change.MNTOperation)));
            Assert.True(_Read.WriteMessage);
            Assert.False(_Read.UseMail);
            Assert.True(_Read.UsePhone);
            Assert.Equal(c_Windows, _Read.WatcherType);
            // Wrapping a record that is not an MNTOperation throws InvalidCastException.
            Assert.Throws<InvalidCastException>(() => new MNTOperation_ChangeNotification((MNTBase)new MNTDummy(c_Windows)));
        }

        [Fact]
        public void OlderShorterRecords_ReadWithDefaults()
        {
            // A hand-built older item list with a base item count of 6, lacking node ID,
            // occurrence time, notification code and replacement strings.
            BSTRX _Old = new BSTRX(new string[] { ((int)MonitorRecTypeCode.ErrorMessage).ToString(), "6", "100", "01060100", "O1", "OWN", "old text" });
            MNTErrorMessage _Message = new MNTErrorMessage(_Old);
            Assert.Equal(6, _Message.BaseItemCount);
            // Missing fields default to empty strings, a null time and an empty replacement array,
            // and the message code falls back to "0110-020-A".
            Assert.Equal("", _Message.NodeID);
            Assert.Null(_Message.OccurredTime);
            Assert.Equal("old text", _Message.MessageText);
            Assert.Equal("OWN", _Message.NotificationOwnerCD);
            Assert.Equal("", _Message.NotificationCD);
            Assert.Empty(_Message.AlterStrings);
            Assert.Equal("0110-020-A", _Message.GetMessageCD(SystemMessageVersionCode.Version1));

            // An older network form with base item count 8 and no sample arrays.
            MNTNetwork _Network = new MNTNetwork(new BSTRX(new string[] { ((int)MonitorRecTypeCode.Network).ToString(), "8", "100", "01060100", "O1", "OWN", "N1",
                s_End.SaveDateTimeWithMillisec, s_Start.SaveDateTimeWithMillisec, "eth0", "1000000", "100", "50" }));
            Assert.Null(_Network.WatchCores_Received);
            Assert.Equal(100f, _Network.ReceivedBytesPerSec);
            // With no samples, the totals come from the single rate over the five-minute watch:
            // 100 × 300 and 50 × 300.
            Assert.Equal(100 * 5 * 60, _Network.TotalReceivedBytesPerSec, 3);
            Assert.Equal(50 * 5 * 60, _Network.TotalSentBytesPerSec, 3);

            // Encoding an older record keeps its base item count of 6 and its owner, so writing
            // does not change the older layout.
            MNTErrorMessage _Written = new MNTErrorMessage(new BSTRX(_Message.EncodeString, BSTRX.StringStyle.Base64Extension));
            Assert.Equal("OWN", _Written.NotificationOwnerCD);
            Assert.Equal(6, _Written.BaseItemCount);
        }
    }
}
